namespace WELRITEC.BidFileMaker.Controls
{
    /// <summary>
    /// 币种改变委托
    /// </summary>
    /// <param name="CurrencyName">币种名称</param>
    /// <param name="CurrencyCode">币种编码</param>
    public delegate void CurrencySelectedChanged(string CurrencyName, string CurrencyCode);

    /// <summary>
    /// 报价表对象总价发生改变时执行的委托包装
    /// </summary>
    /// <param name="tableId">单价表格Id</param>
    /// <param name="price">总价</param>
    public delegate void TotalpriceChangeDelegate(string tableId, double price);
}
