namespace AxNorvaRix
{
    /// <summary>
    /// 扫码签章所用的控件方法（235 的公告签章：设置印章图片、取文档摘要、合入签名值），转交给控件
    /// </summary>
    public partial class AxMINETIAPdfSeal
    {
        public virtual int SetStampPic(string strPicBuf)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetStampPic", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SetStampPic(strPicBuf);
            return retVal;
        }

        public virtual string GetHash()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetHash", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetHash();
            return retVal;
        }

        public virtual int Pdf_Pack(string strBase64SignData)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pdf_Pack", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Pdf_Pack(strBase64SignData);
            return retVal;
        }
    }
}
