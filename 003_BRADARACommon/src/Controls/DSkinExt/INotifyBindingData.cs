using DSkin;

namespace BRADARA.Common.Controls.DSkinExt
{
    #region 类型声明

    /// <summary>
    /// 动态添加行委托
    /// </summary>
    /// <param name="item">待添加的对象</param>
    public delegate void ListItemAddHandle(object item);

    /// <summary>
    /// 动态修改行委托
    /// </summary>
    /// <param name="index">行Index</param>
    /// <param name="item">待修改的对象</param>
    /// <param name="propertyName">修改属性名称</param>
    public delegate void ListItemPropertyChangedHandle(int index, object item, string propertyName);

    /// <summary>
    /// DataGridView数据通知绑定接口
    /// </summary>
    /// <remarks>
    /// 为了在数据源的内务变更时能够动态仔DataGridView中添加或修改，
    /// 所以需要从ObservableCollection中派生，并通过实现该接口，来实现委托动态绑定和绑定通知，
    /// 从而解决：DataGridViewBinding的数据源，不能类DataGridView可以直接添加或修改，
    /// 而ObservableCollection的数据源有需要不断修改的问题。
    /// </remarks>
    public interface INotifyBindingData
    {

        /// <summary>
        /// 属性修改事件
        /// </summary>
        event ListItemPropertyChangedHandle OnListItemPropertyChanged;

        /// <summary>
        /// 添加新项
        /// </summary>
        event ListItemAddHandle OnListItemAdd;
    }
    #endregion
}
