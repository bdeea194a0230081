namespace WELRITEC.FrmMessageBox
{
    /// <summary>
    /// FrmMessageBox 的按钮样式
    /// </summary>
    public enum FrmMessageBoxType
    {
        OK = 0,
        OKCancel = 1,
        YesNo = 2
    }

    /// <summary>
    /// FrmMessageBox 的图片：imageList1 中 0 为不开心图片，1 为开心图片
    /// </summary>
    public enum FrmMessageBoxImageType
    {
        unhappy = 0,
        happy = 1
    }
}
