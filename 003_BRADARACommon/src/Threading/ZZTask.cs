/*
 * The task factory the programs start their background work with (ZZTask.Factory.StartNew).
 */
using System.Threading.Tasks;

namespace BRADARA.Common.Threading
{
    public static class ZZTask
    {
        public static readonly TaskFactory Factory = new TaskFactory();
    }
}
