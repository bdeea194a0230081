namespace AxNorvaRix
{
    /// <summary>
    /// 控件的事件：GetHashSign（NorvaRix._DBJCAPdfSealEvents）和PDF.BeiJingCA订阅的签章、删除签章事件
    /// </summary>
    public partial class AxMINETIAPdfSeal
    {
        public event System.EventHandler GetHashSign;

        public event _DBJCAPdfSealEvents_PdfSignedEventEventHandler PdfSignedEvent;

        public event _DBJCAPdfSealEvents_PdfRemovedEventEventHandler PdfRemovedEvent;

        internal void RaiseOnGetHashSign(object sender, System.EventArgs e)
        {
            if ((this.GetHashSign != null))
            {
                this.GetHashSign(sender, e);
            }
        }
    }

    public partial class AxMINETIAPdfSealEventMulticaster
    {
        public virtual void GetHashSign()
        {
            this.parent.RaiseOnGetHashSign(this.parent, new System.EventArgs());
        }
    }

    public class _DBJCAPdfSealEvents_PdfSignedEventEvent
    {
    }

    public class _DBJCAPdfSealEvents_PdfRemovedEventEvent
    {
    }

    public delegate void _DBJCAPdfSealEvents_PdfSignedEventEventHandler(object sender, _DBJCAPdfSealEvents_PdfSignedEventEvent e);

    public delegate void _DBJCAPdfSealEvents_PdfRemovedEventEventHandler(object sender, _DBJCAPdfSealEvents_PdfRemovedEventEvent e);
}
