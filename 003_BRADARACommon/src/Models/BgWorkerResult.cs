/*
 * Plain holder for a background job's operation code, error state and result object.
 */
namespace BRADARA.Common.Models
{
    public class BgWorkerResult
    {
        public int Opt { get; set; }
        public bool HasError { get; set; }
        public string ErrorMsg { get; set; }
        public object Result { get; set; }
    }
}
