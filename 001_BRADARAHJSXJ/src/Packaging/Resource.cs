/*
 * The address the footer link shows and opens.
 */
namespace BRADARA.HJSXJ.Packaging
{
    public static class Resource
    {
        public static readonly string SourceCodeAddress = "https://example.com/BRADARA.HJSXJ";
    }
}
