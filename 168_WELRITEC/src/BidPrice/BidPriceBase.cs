/*
 * Abstract base for price-table plugins: a subclass supplies its form, type codes, loading, saving
 * and fill check, and the base fills in the remaining members of IBidPrice and
 * IPluginInterfaceBase with fixed results or empty bodies. Create takes the subclass's ShowForm,
 * makes it a non-top-level form and hides it so it can be embedded in another container and shown
 * later by InitShowForm. IsChangeData and LoseFocus forward to the abstract isChangeData and the
 * virtual LostFocus, so subclasses override those rather than the interface-named members.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using WELRITEC.BidPrice.Common;
using WELRITEC.EditorPlugins;

namespace WELRITEC.BidPrice
{
    public abstract class BidPriceBase : IBidPrice,IPluginInterfaceBase
    {
        public string PluginName { get; private set; }
        public event ReceiveMessageHandle ReceiveMessage;

        /// <summary>
        /// Static, so one FrmMainControl is shared by every subclass instance; it is created on the
        /// first read of the FrmMainControl property and reused after that.
        /// </summary>
        private static FrmMainControl frmMainControl;
        protected static FrmMainControl FrmMainControl
        {
            get
            {
                if (frmMainControl == null)
                {
                    frmMainControl = new FrmMainControl();
                }
                return frmMainControl;
            }
        }

        public abstract string BidTableType { get; }
        public abstract string CalPriceMethodType { get; }
        public abstract Form ShowForm { get; }
        public abstract bool isChangeData { get; }

        public abstract BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent { get; set; }

        /// <summary>
        /// Reads ShowForm twice, so a subclass whose ShowForm creates its form lazily gets it
        /// created here.
        /// </summary>
        public virtual void Create()
        {
            // A Form must have TopLevel set to false before it can be added as a child control of
            // another container; Visible false keeps it hidden until it is shown.
            ShowForm.TopLevel = false;
            ShowForm.Visible = false;
        }

        /// <summary>
        /// Ignores every argument and always reports success; the tables read their inputs in
        /// LoadData instead.
        /// </summary>
        public bool InitData(string editBufferPath, BidFileIndexItem docStru, Dictionary<string, string> dic,
            TransferMessageHandle transferMessage, object bidFileItemListObj = null)
        {
            return true;
        }

        public abstract void LoadData();
        public abstract void InitShowForm();

        public abstract bool IsFillData();

        public virtual void SetCodeDataValue(Dictionary<string, string> dataDict) { }

        public virtual void ModifyTotalPrice(string totalPrice) { }

        public virtual void LostFocus()
        {
        }

        public abstract bool SaveData();

        public virtual void SetRevisePriceVisible(bool isShow) { }

        public virtual bool IsExceedBidPrice(double bidPrice)
        {
            return false;
        }

        public virtual bool IsCheckSecondPrice(double bidPrice)
        {
            return false;
        }

        public virtual bool IsCheckTotalPrice()
        {
            return true;
        }

        public virtual void CreateTempTotalGridXmlToPriceXml() { }

        public virtual bool CheckMulAndTotalIsMust()
        {
            return true;
        }

        // The members of the two interfaces that the price tables leave to this base: the price page
        // (FrmPrice) is the editor the bid-file builder talks to, a table only shows in it.
        public bool IsGeneratePDF { get; set; }

        /// <summary>
        /// 失去焦点（接口的名称，同 LostFocus；不含税单价表以此名重写）
        /// </summary>
        public virtual void LoseFocus()
        {
            LostFocus();
        }

        public virtual string ShowRightToolBarItem()
        {
            return "";
        }

        /// <summary>
        /// Starts as an empty list, so callers can add to it without a null check.
        /// </summary>
        public List<IPluginInterfaceBase> editorList { get; set; } = new List<IPluginInterfaceBase>();

        public bool LoadControl()
        {
            return true;
        }

        /// <summary>
        /// Bridges the interface's method form to the abstract isChangeData property that each
        /// table implements.
        /// </summary>
        public bool IsChangeData()
        {
            return isChangeData;
        }

        public object ExtraEditForm()
        {
            return null;
        }

        public int GetCurrentPage()
        {
            return 0;
        }

        public bool ShowPageNum(int pageNum)
        {
            return false;
        }

        public void CloseDoc()
        {
        }

        public void SendMessage(BroadcastMsg msg)
        {
        }

        public bool CancelSaveData()
        {
            return true;
        }

        public void SetReceiveMessageAction(Action<BroadcastMsg> receiveMessage)
        {
        }
    }
}
