namespace WELRITEC.BidFileMaker.Controls
{
    /// <summary>
    /// 单价改变委托包装
    /// </summary>
    /// <param name="index">序号</param>
    /// <param name="price">单价</param>
    public delegate void SinglepriceChangeDelegate(int index, double price);

    /// <summary>
    /// 单价改变委托包装
    /// </summary>
    public delegate void SinglepriceChangeDelegate2();
}
