/*
 * Base for price-table handlers. Each subclass supplies its form, a table type code, and its own
 * load, fill-check, change and save logic. The base turns that form into a hidden, non-top-level
 * control and provides empty hooks that subclasses may override. One FrmMainControl is created
 * lazily and held in a static field, so every subclass shares it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BidPrice.Common;

namespace WELRITEC.BidPrice
{
    public abstract class BidPriceBase : IBidPrice, WELRITEC.EditorPlugins.IPluginInterfaceBase
    {
        /// <summary>
        /// Created on first access and reused afterwards; because the backing field is static, all
        /// handlers of every subclass see the same instance.
        /// </summary>
        protected static FrmMainControl FrmMainControl
        {
            get { return frmMainControl ?? (frmMainControl = new FrmMainControl()); }
        }
        private static FrmMainControl frmMainControl;
        public abstract string BidTableType { get; }

        public abstract Form ShowForm { get; }
        public abstract bool isChangeData { get; }
        public virtual void Create()
        {
            // With TopLevel cleared, the form can be placed inside another container as a child
            // control; it stays hidden until it is shown explicitly.
            ShowForm.TopLevel = false;
            ShowForm.Visible = false;
        }

        public abstract BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent { get; set; }
        public abstract void LoadData();
        public abstract void InitShowForm();
        public abstract bool IsFillData();

        /// <summary>
        /// These virtual hooks do nothing by default; a subclass overrides only those it needs,
        /// such as forwarding a total price to its form.
        /// </summary>
        public virtual void SetCodeDataValue(Dictionary<string, string> dataDict)
        {

        }
        public virtual void ModifyTotalPrice(string totalPrice)
        {

        }
        public abstract bool SaveData();
        public virtual void LostFocus()
        {

        }
        public virtual void CreateTempTotalGridXmlToPriceXml()
        {

        }
        #region  IEditorPlugin接口，为了兼容编辑器

        public void SendMessage(WELRITEC.EditorPlugins.BroadcastMsg msg)
        {
            throw new NotImplementedException();
        }

        public string PluginName
        {
            get;
            private set;
        }

        public event WELRITEC.EditorPlugins.ReceiveMessageHandle ReceiveMessage;

        public bool InitData(string editBufferPath, WELRITEC.BaseModel.BidFileIndexItem docStru, Dictionary<string, string> dic, WELRITEC.EditorPlugins.TransferMessageHandle transferMessage, object bidFileItemListObj = null)
        {

            return true;
        }

        public bool IsChangeData()
        {
            throw new NotImplementedException();
        }

        public object ExtraEditForm()
        {
            throw new NotImplementedException();
        }

        public int GetCurrentPage()
        {
            throw new NotImplementedException();
        }

        public bool ShowPageNum(int pageNum)
        {
            throw new NotImplementedException();
        }

        public void CloseDoc()
        {
            throw new NotImplementedException();
        }

        public string ShowRightToolBarItem()
        {
            throw new NotImplementedException();
        }

        public bool CancelSaveData()
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
