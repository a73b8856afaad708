/*
 * Declares one delegate type for handlers that receive AsyncCompletedEventArgs.
 */
namespace BRADARA.HJSXJ
{
    /// <summary>
    /// Handlers can check e.Cancelled and e.Error to tell the outcomes apart.
    /// </summary>
    public delegate void AsyncRequestCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
