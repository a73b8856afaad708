namespace BRADARA.Common.Libs
{
    #region delegate CompareForm

    /// <summary>
    /// 搜索窗体通用委托
    /// </summary>
    /// <typeparam name="T">泛型类型</typeparam>
    /// <param name="t">泛型类型对象</param>
    /// <returns>布尔值：true-匹配、false-不匹配</returns>
    public delegate bool CompareForm<T>(T t);
    #endregion
}
