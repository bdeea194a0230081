/*
 * Edits one chapter of a bid file: InitData loads the chapter's Word bookmarks and data items,
 * shows the chapter as a PDF in a preview control held in the static Consts.PDFEditorForFinish,
 * and builds one input panel per data item inside panelContent. Saving runs in a fixed order.
 * GetFromValue copies control values into the bookmark items, FrmSavePDF writes them into the
 * document and PDF, and SaveValueToLocal moves image and attachment files from filesTmp to files
 * and serializes the data items to <FileId>.xml. After that, the chapter's BidFileIndexItem flags
 * are updated and passed out through EventSaveBidFileIndexItem. Each control's Tag keeps the value
 * from the last save, and IsFormChangeData compares against it to detect edits. Chapters with
 * OperType "02" get a UCReplace control for importing a whole file instead of input fields, and
 * BroadDataItem messages carry bid security and price amounts between chapters through SendMessage
 * and SynchronousData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.EvaluationFactorsModels;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.FillBidFile.Common;
using WELRITEC.EditorPlugins;
using WELRITEC.FillBidFile.Controls;
using WELRITEC.FillBidFile.Model;
using WELRITEC.FillBidFile.Properties;
using WELRITEC.FrmMessageBox;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.PluginEvalFactorHelper;
using Newtonsoft.Json;
using RespItemInfo = WELRITEC.EvaluationFactorsModels.RespItemInfo;
using UCAttachmentList = WELRITEC.FillBidFile.Controls.UCHorizontalAttachmentList;
using FrmMoreFactorMemo = WELRITEC.PluginEvalFactorHelper.View.FrmMoreFactorMemo;
using LogHelper = Comm.Library.Log.LogHelper;
using Application = System.Windows.Forms.Application;


namespace WELRITEC.FillBidFile.View
{
    public partial class FrmFillBidFile : Form, IPluginInterfaceBase
    {
        /// <summary>
        /// InitData stores the host's status callback here. It receives strings such as
        /// "processing", "initfailed", "success" and "failed". It stays null until InitData runs,
        /// so every use checks for null or calls ?.Invoke.
        /// </summary>
        private TransferMessageHandle tMessage;//状态回传委托
        /// <summary>
        /// Raised with documentStruct whenever the chapter's flags, file name or FileId change, so
        /// the host can store the updated index item.
        /// </summary>
        public event SaveBidFileIndexItem EventSaveBidFileIndexItem;

        /// <summary>
        /// 发送消息
        /// </summary>
        public event ReceiveMessageHandle ReceiveMessage;
        #region 变量
        /// <summary>
        /// Bookmarks read from the chapter's Word document by LoadWordBookMark. GetFromValue and
        /// SetlistBookMarkItem write values and type codes into these items before FrmSavePDF uses
        /// them.
        /// </summary>
        private List<BookMarkItem> listBookMarkItem = new List<BookMarkItem>();
        /// <summary>
        /// Data items of this chapter. CreateFrmControl builds controls from them, SaveValueToLocal
        /// writes control values back into them, and the whole list is serialized to
        /// &lt;FileId&gt;.xml.
        /// </summary>
        private List<DataItem> listDataItem = new List<DataItem>();
        /// <summary>
        /// Set in InitData as EditBufferPath combined with docStru.FilePath. SendMessage rebuilds
        /// it from the broadcast path when it syncs another chapter.
        /// </summary>
        string wordFilePath = "";//正文-文件路径
        /// <summary>
        /// Working folder of the chapter. The generated PDF, the data-item xml, the filesTmp and
        /// files folders and the DocProps file are all resolved under it.
        /// </summary>
        string EditBufferPath = "";
        /// <summary>
        /// The host's index item for this chapter. It is mutated in place, so every flag change is
        /// seen by whoever holds the same reference.
        /// </summary>
        BidFileIndexItem documentStruct = null;
        /// <summary>
        /// Top-level chapters copied from the ArrayList passed to InitData. SaveData only uses them
        /// to find the child chapter whose ChapterType is "PriceFile".
        /// </summary>
        List<BidFileIndexItem> bidFileIndexItemList = null;//章节集合
        /// <summary>
        /// Turns a decimal amount into the uppercase money text placed after "(大写)" in the combined
        /// price string.
        /// </summary>
        RMBConvert rmbConvert = new RMBConvert();
        /// <summary>
        /// Read from configuration once, when the form is constructed, and passed to the bookmark
        /// and data-item loaders.
        /// </summary>
        string strNoBidEditType = SettingConfig.SystemConfigManager().GetNoBidEditType();

        /// <summary>
        /// Combined price item with id Consts.BidPriceALLDataItemId. It is created lazily by
        /// CreatePriceAllDataItem and is not part of listDataItem, so SaveAllSameDataItem receives
        /// it as a separate argument.
        /// </summary>
        private DataItem priceDataItem = null;//报价
        /// <summary>
        /// Combined bid security item with id Consts.BidBoundALLDataItemId, created by
        /// CreateBidBoundAllDataItem. Like priceDataItem, it lives outside listDataItem.
        /// </summary>
        private DataItem bidBoundDataItem = null;//投标保证金
        /// <summary>
        /// Evaluation memo text for this chapter type, loaded in FrmFillBidFile_Load and passed to
        /// the "more" window.
        /// </summary>
        string evalMemo = "";
        #endregion
        /// <summary>
        /// Stores and reads locally saved values. InitData hands this same instance to
        /// frmController, so the created controls and this form share one store.
        /// </summary>
        DataItemInfoController dataItemInfoController = new DataItemInfoController();//获取和保存局部数据
        FrmCreateController frmController = new FrmCreateController();//创建各种界面的控制器
        InitDataController initDataController = new InitDataController();//初始化数据的类
        /// <summary>
        /// When true, LoadPdfFile re-expands the side panel after a reload, and labFillData_Click
        /// will not collapse it. Expanding the panel through the click handler resets it to false.
        /// </summary>
        bool panelDataItemState = false;
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmFillBidFile()
        {
            // Only the designer layout is built here. Data loading and control creation wait for
            // InitData.
            InitializeComponent();
        }

        /// <summary>
        /// 填报信息
        /// </summary>
        private void labFillData_Click(object sender, EventArgs e)
        {
            // Toggles the input side panel. When the panel is visible and not pinned by
            // panelDataItemState, it is hidden and panelEx1 shrinks to the strip width. When it is
            // hidden, panelEx1 widens to the strip width plus the panel width; with the designer
            // sizes that is 26 + 257 = 283 pixels.
            if (panelDataItem .Visible )
            {
                if (!panelDataItemState)
                {
                    panelDataItem.Visible = false;
                    panelEx1.Width = panelEx2.Width;
                }
                
            }
            else
            {
                panelEx1.Width = panelEx2.Width + panelDataItem.Width;
                panelDataItem.Visible = true;
                panelDataItemState = false;
            }
        }

        private void labFillData_MouseMove(object sender, MouseEventArgs e)
        {
            // Highlights the strip icon while the mouse is over it.
            labFillData.BackColor = Color.FromArgb(255, 242, 157);
        }

        private void labFillData_MouseLeave(object sender, EventArgs e)
        {
            // Restores the icon background to the same grey the designer gives panelEx2, so the
            // icon blends back into the strip.
            labFillData.BackColor = Color.FromArgb(181, 181, 181);
        }
        #endregion 构造函数
        #region 接口
        /// <summary>
        /// Entry point the host must call before any other member. The steps run in order: store
        /// the callback, resolve paths, check the AsposeHelper licence, load bookmarks, load data
        /// items, prepare the local value store, show the PDF and build the controls. Any failing
        /// step shows a message, reports "initfailed" and ends the process through
        /// Environment.Exit.
        /// </summary>
        public bool InitData(string editBufferPath, BidFileIndexItem docStru, Dictionary<string, string> dict, TransferMessageHandle transferMessage, object bidFileItemListObj = null)
        {
            try
            {
                // The callback is stored first so that every later failure can report through it.
                tMessage = transferMessage;
                if (tMessage != null) {
                    tMessage("processing");
                }
                EditBufferPath = editBufferPath;
                // For example, a buffer folder "buf" and FilePath "ch1.docx" give "buf\ch1.docx".
                // PDF and xml files are named from FileId rather than from this path.
                wordFilePath = Path.Combine(editBufferPath, docStru. FilePath);
                documentStruct = docStru;
                // frmController receives the same index item and value controller, so the controls
                // it creates read from and save to the same objects this form uses.
                frmController.bidFileIndexItem = docStru;
                frmController.dataItemInfoController = dataItemInfoController;
                // The optional chapter list must be an ArrayList of BidFileIndexItem. Any other
                // type makes the cast throw, which the catch block below turns into "initfailed".
                if (bidFileItemListObj != null)
                {
                    bidFileIndexItemList = new List<BidFileIndexItem>();
                    ArrayList list = (ArrayList)bidFileItemListObj;
                    foreach (BidFileIndexItem item in list)
                    {
                        bidFileIndexItemList.Add(item);
                    }
                }
                initDataController.SetParameter(dict);
                // The licence is checked before any document is opened or converted, because the
                // later steps go through AsposeHelper.
                if (!AsposeHelper.AuthorizationLicense())
                {
                    FrmMessage.ShowModal("Asopse证书验证失败");
                    if (tMessage != null)
                    {
                        tMessage("initfailed");
                    }
                    System.Environment.Exit(0);
                    return false;
                }

                string errorMsg = "";
                // Bookmarks are loaded first because LoadDataItemList takes the filled
                // listBookMarkItem as an argument.
                if (!initDataController.LoadWordBookMark(listBookMarkItem, wordFilePath, documentStruct, strNoBidEditType, out errorMsg))
                {
                    if (tMessage != null)
                    {
                        tMessage("initfailed");
                    }
                    FrmMessage.ShowModal(errorMsg);
                    System.Environment.Exit(0);
                    return false;
                }
                if (!initDataController.LoadDataItemList(wordFilePath, documentStruct, listDataItem, listBookMarkItem, strNoBidEditType, out errorMsg))
                {
                    if (tMessage != null)
                    {
                        tMessage("initfailed");
                    }
                    FrmMessage.ShowModal(errorMsg);
                    System.Environment.Exit(0);
                    return false;
                }
                // The bid security item's display name loses its "(万元)" unit suffix. A name ending
                // in "(万元)" is shown without that suffix, and other names are left unchanged.
                DataItem bidDataBoundItem = listDataItem.Find(o => o.DataItemId == Consts.BidBoundDataItemId);
                if (bidDataBoundItem != null)
                {
                    bidDataBoundItem.DataItemName = bidDataBoundItem.DataItemName.Replace("(万元)", "");
                }
                // Prepares the local value store before CreateFrmControl. CreatePriceAllDataItem
                // and CreateBidBoundAllDataItem read from it through GetLocalValue while the
                // controls are built.
                dataItemInfoController.InitSaveDataItemValue(EditBufferPath);
                if (listBookMarkItem.Count < 0)
                {
                    if (tMessage != null)
                    {
                        tMessage("initfailed"); ;
                    }
                    FrmMessage.ShowModal("文档中没有可替换的书签");
                    System.Environment.Exit(0);
                    return false;
                }
                
                // The side panel starts collapsed, with panelEx1 reduced to the strip width, until
                // the user clicks the fill icon.
                panelDataItem.Visible = false;
                panelEx1.Width = panelEx2.Width;
                // LoadPdfFile may generate the PDF and assign a new FileId. It therefore runs
                // before CreateFrmControl, which hands FileId to the UCReplace control.
                LoadPdfFile();
                // Pumps pending window messages so the preview can paint before the input controls
                // are built.
                Application.DoEvents();
                if (!CreateFrmControl())
                {
                    if (tMessage != null)
                    {
                        tMessage("initfailed");
                    }
                    FrmMessage.ShowModal("动态创建控件失败");
                    System.Environment.Exit(0);
                    return false;
                }
                Application.DoEvents();
                if (tMessage != null)
                {
                    tMessage("initsuccess");
                }
                return true;
            }
            catch (Exception ex)
            {
                // The message uses the docStru parameter because documentStruct may not have been
                // assigned when the exception occurred.
                FrmMessage.ShowModal(docStru.Name + "编辑控件初始化失败。");
                LogHelper.WriteLog("InitData失败", ex);

                if (tMessage != null)
                {
                    tMessage("initfailed");
                }
                System.Environment.Exit(0);
                return false;
            }
            finally
            {
                if (tMessage != null)
                {
                    tMessage("initsuccess");
                }
            }
        }

        /// <summary>
        /// Saves the form values into the chapter document. The steps are: licence check, copy
        /// control values into bookmarks, close the preview, regenerate the document through
        /// FrmSavePDF, reload the PDF, persist the data items, and update the chapter flags and
        /// evaluation factors. It returns true only when the dialog reports OK and no exception is
        /// thrown; every failure reports "failed" and shows a message.
        /// </summary>
        public bool SaveData()
        {
            try
            {
                if (!AsposeHelper.AuthorizationLicense())
                {
                    FrmMessage.ShowModal("Asopse证书验证失败");
                    return false;
                }
                // Must run before ReplaceWordBookMark, because FrmSavePDF reads the bookmark
                // values this step fills in.
                GetFromValue();
                if (Consts.PDFEditorForFinish != null)
                {
                    // The preview's PDF is closed before FrmSavePDF regenerates the file at the
                    // same path.
                    Consts.PDFEditorForFinish.ClosePDFFile();
                }
                bool isSuccess = ReplaceWordBookMark();
                if (isSuccess)
                {
                    // Reloads the regenerated PDF, which also refreshes documentStruct.FileSize.
                    LoadPdfFile();
                    // SaveValueToLocal logs and rethrows its errors, so a failure here goes to the
                    // catch below and SaveData returns false.
                    SaveValueToLocal();
                    if (documentStruct != null)
                    {
                        documentStruct.IsHaveWaterMark = "false";
                        documentStruct.IsHaveSignature = "false";
                        // IsComplete is true only when no data item holds an empty string.
                        documentStruct.IsComplete = IsCompleteData();
                        documentStruct.IsNeedMerge = "true";
                        documentStruct.FileModifyTime = DateTime.Now;
                        documentStruct.IsFillSuccess = true;
                        // PageCount falls back to 0 when no preview control exists.
                        documentStruct.PageCount = Consts.PDFEditorForFinish == null ? 0 : Consts.PDFEditorForFinish.GetPageCount();
                        // Sets IsNeedEncrypt to true in the DocProps file of the buffer folder, if
                        // that file exists.
                        SetDocPropEncryptAttr(true);
                    }
                    // Snapshots the saved values into each control's Tag, so IsFormChangeData
                    // reports no change until the user edits again.
                    SetFromTagValue();
                    // Rebuilds the evaluation-factor file for this chapter. Its own errors are
                    // logged and do not fail the save.
                    AutoCreateItemEvaluationFactorList();
                    // Passes false as the last argument; the sync path in ReplaceBookMarkPDF
                    // passes true.
                    dataItemInfoController.SaveAllSameDataItem(EditBufferPath, listDataItem, priceDataItem, bidBoundDataItem,false);
                    if (EventSaveBidFileIndexItem != null)
                    {
                        EventSaveBidFileIndexItem(documentStruct);
                    }

                    //投标保证金同步到报价文件
                    if (documentStruct.ChapterType == "BidSecurityLetterOrTeleTransferCertificate")
                    {
                        BidFileIndexItem bidFileIndexItem = null;
                        // Searches each top-level chapter's children and stops at the first child
                        // with ChapterType "PriceFile". A null chapter list is treated as empty,
                        // so no broadcast is sent.
                        foreach (BidFileIndexItem item in bidFileIndexItemList ?? new List<BidFileIndexItem>())
                        {
                            bidFileIndexItem = item.BidFileIndexItemList.Find(c => !string.IsNullOrEmpty(c.ChapterType) && c.ChapterType == "PriceFile");
                            if (bidFileIndexItem != null)
                                break;
                        }
                        // The price file's document is looked up under the static
                        // Consts.EditBufferPath, not under this form's EditBufferPath field.
                        if (bidFileIndexItem != null && File.Exists(Path.Combine(Consts.EditBufferPath, bidFileIndexItem.FilePath)))
                        {
                            DataItem bidBoundItem = listDataItem.Find(o => o.DataItemId == Consts.BidBoundDataItemId);
                            if (bidBoundItem != null)
                            {
                                // The event is copied to a local variable first, so a handler
                                // removed between the null check and the call cannot cause a null
                                // invocation.
                                ReceiveMessageHandle receiveMessage = ReceiveMessage;
                                if (receiveMessage != null)
                                {
                                    BroadcastMsg broadcastMsg = new BroadcastMsg();
                                    broadcastMsg.Action = ActionTypeEnum.BroadDataItem;
                                    broadcastMsg.SenderName = "";
                                    // The JSON is built by hand with the keys bidBound and
                                    // bidEditPath. Backslashes in the path are doubled so the
                                    // receiver's JSON parser restores them; "C:\buf" is written as
                                    // "C:\\buf".
                                    broadcastMsg.Data = "{\"bidBound\":\"" + bidBoundItem.DataItemValue + "\",\"bidEditPath\":\"" + EditBufferPath.Replace("\\", "\\\\") + "\"}";
                                    // ObjectData carries the price file's index item. The
                                    // receiving form uses it when it has no documentStruct of its
                                    // own.
                                    broadcastMsg.ObjectData = bidFileIndexItem;
                                    receiveMessage(broadcastMsg);
                                }
                            }
                        }
                    }
                    tMessage?.Invoke("success");
                    return true;
                }

                // Reached when the FrmSavePDF dialog closes with any result other than OK.
                tMessage?.Invoke("failed");
                FrmMessage.ShowModal("将数据保存到pdf文件时出错");
                return false;
            }
            catch (Exception ex)
            {
                tMessage?.Invoke("failed");
                FrmMessage.ShowModal("保存小范本出错" + ex.Message);
                LogHelper.WriteLog("保存小范本出错", ex);
                return false;
            }
        }

        /// <summary>
        /// Tells the host whether the chapter has unsaved changes. A responseItem with value "00"
        /// (the "no" choice) always means no change. With OperType "01", the form is compared
        /// against its Tags; when the xml file already exists, this happens only if the chapter was
        /// filled successfully. With OperType "02", the answer is simply whether the chapter is
        /// still incomplete. Any other OperType returns false.
        /// </summary>
        public bool IsChangeData()
        {
            // The xml is looked up next to the Word file, which can be a subfolder of
            // EditBufferPath when FilePath contains a folder.
            string bufferPath = Path.GetDirectoryName(wordFilePath);
            string dataItemXmlFile = Path.Combine(bufferPath, documentStruct.FileId + ".xml");
            DataItem responseItem = listDataItem.Find(o => o.DataItemId == "responseItem");
            if (responseItem != null && responseItem.DataItemValue == "00")
            {
                return false;
            }
            if (File.Exists(dataItemXmlFile))
            {
                if (documentStruct.OperType == "01")
                {
                    if (documentStruct.IsFillSuccess)
                    {
                        return IsFormChangeData();
                    }
                    return false;
                }
                if (documentStruct.OperType == "02")
                {
                    return (!documentStruct.IsComplete);
                }
            }
            else
            {
                if (documentStruct.OperType == "01")
                {
                    return IsFormChangeData();
                }
                if (documentStruct.OperType == "02")
                {
                    return (!documentStruct.IsComplete);
                }
            }
            return false;
        }

        /// <summary>
        /// With OperType "01", returns true as soon as any data item other than table items and
        /// responseItem has a non-empty value. With OperType "02", it returns true only when the
        /// chapter is complete. Any other OperType returns false.
        /// </summary>
        public bool IsFillData()
        {
            if (documentStruct.OperType == "01")
            {
                foreach (DataItem item in listDataItem)
                {
                    if (!string.IsNullOrEmpty(item.DataItemValue) && item.DataType != "table" && item.DataItemId != "responseItem")
                    {
                        return true;
                    }
                }
                return false;
            }
            if (documentStruct.OperType == "02")
            {
                if (documentStruct.IsComplete)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reverts edited controls to the values stored in listDataItem. Only the direct children
        /// of each panel in panelContent are visited, and text boxes, combo boxes and date pickers
        /// are the only control types reverted. It always returns true.
        /// </summary>
        public bool CancelSaveData()
        {
            foreach (Control panelItem in panelContent.Controls)
            foreach (Control ctrl in panelItem.Controls)
            {
                if (ctrl is TextBox)
                {
                    TextBox txt = ctrl as TextBox;
                    // Uses the same change test as IsFormChangeData: a Tag that differs from Text,
                    // or a null Tag with non-empty text. A null Tag with empty text counts as
                    // unchanged.
                    if ((txt.Tag != null && txt.Tag.ToString() != txt.Text) || (txt.Tag == null && !string.IsNullOrEmpty(txt.Text)))
                    {
                        DataItem dtataItem = listDataItem.Find(o => (o.DataItemId == txt.Name));
                        if (dtataItem != null)
                        {
                            txt.Tag = dtataItem.DataItemValue;
                            // Tag and Text are both reset, so the control no longer counts as
                            // changed.
                            txt.Text = dtataItem.DataItemValue;
                        }
                    }
                }
                else if (ctrl is ComboBox)
                {
                    ComboBox combobox = ctrl as ComboBox;
                    if ((combobox.Tag != null && combobox.Tag.ToString() != combobox.Text) || (combobox.Tag == null && !string.IsNullOrEmpty(combobox.Text)))
                    {
                        DataItem dtataItem = listDataItem.Find(o => (o.DataItemId == combobox.Name));
                        if (dtataItem != null && !string.IsNullOrEmpty(dtataItem.DataItemValue))
                        {
                            // The stored value is reselected by its position in Items. If the
                            // value is not in the list, IndexOf returns -1 and the selection is
                            // cleared.
                            combobox.SelectedIndex = combobox.Items.IndexOf(dtataItem.DataItemValue);
                        }
                    }
                }
                else if (ctrl is DateTimePicker)
                {
                    DateTimePicker datetiempicker = ctrl as DateTimePicker;
                    if (datetiempicker.Tag != null && datetiempicker.Tag.ToString() != datetiempicker.Value.ToString(datetiempicker.CustomFormat))
                    {
                        DataItem dtataItem = listDataItem.Find(o => (o.DataItemId == datetiempicker.Name));
                        DateTime outDate;
                        // The picker is reset only when the stored value parses as a date. Its Tag
                        // is then rewritten with the item's FormatString, so the next comparison
                        // matches.
                        if (DateTime.TryParse(dtataItem.DataItemValue, out outDate))
                        {
                            datetiempicker.Value = outDate;
                            datetiempicker.Tag = outDate.ToString(dtataItem.FormatString);
                        }
                    }
                }
            }
            return true;
        }
        public void CloseDoc()
        {
            // Closes the shared preview so the host can release the chapter's PDF.
            if (Consts.PDFEditorForFinish != null)
            {
                Consts.PDFEditorForFinish.ClosePDFFile();
            }
        }
        public object ExtraEditForm()
        {
            // The host gets the side input panel for its own layout only when the panel has child
            // controls; otherwise it gets null.
            if (panelDataItem != null && panelDataItem.Controls.Count > 0)
            {
                return panelDataItem;
            }
            else
                return null;
        }

        public string ShowRightToolBarItem()
        {
            
            // Returns comma-separated toolbar tokens. The bind button is added only when the
            // configuration enables bound factors.
            if (SettingConfig.SystemConfigManager().GetAppSettingsIsHasBindFactor())
                return "ShowFillBtn,ShowBindBtn";
            else
                return "ShowFillBtn";
        }

        public int GetCurrentPage()
        {
            // Returns -1 when no preview exists.
            if (Consts.PDFEditorForFinish != null)
            {
                return Consts.PDFEditorForFinish.GetCurrPage();
            }
            return -1;
        }
        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="msg"></param>
        public void SendMessage(BroadcastMsg msg)
        {
            // LoadDocument reopens this chapter's PDF in the shared preview, but only when nothing
            // is open and the file exists. Errors are logged, not shown.
            if (msg.Action.Equals(ActionTypeEnum.LoadDocument))
            {
                try
                {
                    if (Consts.PDFEditorForFinish != null && !Consts.PDFEditorForFinish.GetPDFIsOpenning())
                    {
                        string pdfFilePath = System.IO.Path.Combine(this.EditBufferPath, this.documentStruct.FileId + ".pdf");
                        if (System.IO.File.Exists(pdfFilePath))
                        {
                            Consts.PDFEditorForFinish.LoadPDFFile(pdfFilePath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("打开范本文件PDF失败", ex);
                }
            }
            else if (msg.Action.Equals(ActionTypeEnum.BroadDataItem))
            {
                try
                {
                    String bidEditPath = "";
                    List<DataItem> list = new List<DataItem>();
                    // msg.Data must be a JSON object whose values are strings. A malformed payload
                    // throws, and the catch below reports a sync failure.
                    Dictionary<string, string> dic = JsonConvert.DeserializeObject<Dictionary<string, string>>(msg.Data);
                    // An empty lowercase price is ignored. If the value does not parse, priceXX
                    // stays 0 and the uppercase text is produced from 0.
                    if (dic.ContainsKey(Consts.BidPriceXXDataItemId) && !string.IsNullOrEmpty(dic[Consts.BidPriceXXDataItemId]))
                    {
                        decimal priceXX= 0;
                        decimal.TryParse(dic[Consts.BidPriceXXDataItemId].ToString(), out priceXX);
                        DataItem dataitem2 = new DataItem();
                        dataitem2.DataItemId = Consts.BidPriceXXDataItemId;
                        dataitem2.DataItemValue = dic[Consts.BidPriceXXDataItemId].ToString();
                        dataitem2.EditType = "edit";
                        dataitem2.DataType = "float";
                        dataitem2.DataType = "string";
                        list.Add(dataitem2);
                        if (priceDataItem == null)
                        {
                            // For an input of "1200", the combined value becomes "(小写)1200元, (大写)"
                            // followed by RMBMoney(1200). Because this string is neither empty nor
                            // "0", CreatePriceAllDataItem keeps it instead of reading the saved
                            // local value.
                            CreatePriceAllDataItem(string.Format("(小写){0}元, (大写){1}", dic[Consts.BidPriceXXDataItemId].ToString(), rmbConvert.RMBMoney(priceXX)));
                        }
                        else
                        {
                            priceDataItem.DataItemValue = string.Format("(小写){0}元, (大写){1}", dic[Consts.BidPriceXXDataItemId].ToString(), rmbConvert.RMBMoney(priceXX));
                        }
                    }
                    if (dic.ContainsKey(Consts.BidPriceDXDataItemId) && !string.IsNullOrEmpty(dic[Consts.BidPriceDXDataItemId]))
                    {
                        DataItem dataitem3 = new DataItem();
                        dataitem3.DataItemId = Consts.BidPriceDXDataItemId;
                        dataitem3.DataItemValue = dic[Consts.BidPriceDXDataItemId].ToString();
                        dataitem3.EditType = "edit";
                        dataitem3.DataType = "string";
                        dataitem3.DataType = "string";
                        list.Add(dataitem3);
                    }
                    // Unlike the price keys, the bid security key is used even when its value is
                    // empty.
                    if (dic.ContainsKey(Consts.BidBoundDataItemId))
                    {
                        DataItem dataitem = new DataItem();
                        dataitem.DataItemId = Consts.BidBoundDataItemId;
                        dataitem.DataItemValue = dic[Consts.BidBoundDataItemId].ToString();
                        dataitem.EditType = "rmbMoney";
                        dataitem.DataType = "string";
                        list.Add(dataitem);
                    }
                    // Without a bidEditPath key the path stays "", and Path.Combine then returns
                    // documentStruct.FilePath unchanged, as a relative path.
                    if (dic.ContainsKey("bidEditPath"))
                    {
                        bidEditPath = dic["bidEditPath"].ToString();
                    }
                    if (msg.ObjectData != null)
                    {
                        // The broadcast item is adopted only when this form has no chapter of its
                        // own, which means InitData was not called on this instance.
                        if (documentStruct == null)
                            documentStruct = (BidFileIndexItem)msg.ObjectData;
                        wordFilePath = System.IO.Path.Combine(bidEditPath, documentStruct.FilePath);
                        if (documentStruct!=null) 
                        {
                            if (string.IsNullOrEmpty(documentStruct.FileId))
                            {
                                // A chapter without an id gets a new GUID in "N" format (32 hex
                                // digits), which then names its PDF and xml files.
                                documentStruct.FileId = System.Guid.NewGuid().ToString("N");
                            }
                            string errorMsg = "";
                            // Reloads the data items from the target document, so the received
                            // values are matched against that document's items.
                            initDataController.LoadDataItemList(wordFilePath, documentStruct, listDataItem, listBookMarkItem, strNoBidEditType, out errorMsg);
                            // Syncing happens only when the document contains at least one of the
                            // three price item ids.
                            List<DataItem> rmbmoneyList = listDataItem.FindAll(o =>o.DataItemId == Consts.BidPriceDataItemId || o.DataItemId == Consts.BidPriceDXDataItemId || o.DataItemId == Consts.BidPriceXXDataItemId);
                            if (rmbmoneyList != null && rmbmoneyList.Count > 0)
                            {
                                bool isSucess = SynchronousData(bidEditPath, documentStruct, list );
                                if (!isSucess)
                                {
                                    FrmMessage.ShowModal("同步文档中的报价金额或保证金金额到报价函中失败！");
                                }
                                else
                                {
                                    // After a successful sync, the combined bid security and price
                                    // controls are disabled, so the synced amounts cannot be
                                    // edited here.
                                    Control[] bidboundALLDataItem = panelContent.Controls.Find(Consts.BidBoundALLDataItemId, true);
                                    if (bidboundALLDataItem != null && bidboundALLDataItem.Length > 0)
                                    {
                                        bidboundALLDataItem[0].Enabled = false;
                                    }
                                    Control[] bidPriceALLDataItem = panelContent.Controls.Find(Consts.BidPriceALLDataItemId, true);
                                    if (bidPriceALLDataItem != null && bidPriceALLDataItem.Length > 0)
                                    {
                                        bidPriceALLDataItem[0].Enabled = false;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    FrmMessage.ShowModal("同步文档中的报价金额或保证金金额到报价函中失败！");
                    LogHelper.WriteLog("同步文档中的报价金额或保证金金额到报价函中失败", ex);
                }

              
            }
        }

        public string PluginName
        {
            get
            {
                return "WELRITEC.FillBidFile";
            }
        }
       
        #endregion 接口

        #region 函数
        /// <summary>
        /// 页面跳转至对应页
        /// </summary>
        /// <param name="pageNum"></param>
        /// <returns></returns>
        public bool ShowPageNum(int pageNum)
        {
            try
            {
                Consts.PDFEditorForFinish.SetCurrentPage(pageNum);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 创建界面
        /// </summary>
        private bool CreateFrmControl()
        {
            // index is passed by ref through every creator call, so each new control gets the next
            // tab index in creation order.
            try
            {
                int x = 10;
                int y = 10;
                int index = 0;
                // Clearing first lets the form be rebuilt without duplicating the panels.
                panelContent.Controls.Clear();
                string strNoBidType = SettingConfig.SystemConfigManager().GetNoBidEditType();
                //选项信息
                if (!documentStruct.ItemNeedFill)
                {
                    // The yes/no radio panel is created only when the chapter does not require
                    // filling. radio_Click is attached before the panel is created, so the creator
                    // can hook it up.
                    frmController.radioClick = radio_Click;
                    panelContent.Controls.Add(frmController.CreateIsNeedFillControl(documentStruct, ref index));
                }
                if (documentStruct.OperType == "01")
                {
                    btnSave.Visible = true;
                    // Controls are grouped by DataItemType in the order types first appear. Each
                    // non-empty group gets a header panel before its controls, and responseItem
                    // never gets a control.
                    List<string> listDateItemType = GetDataItemType();
                    if (listDateItemType != null && listDateItemType.Count > 0)
                    {
                        foreach (string strType in listDateItemType)
                        {
                            List<DataItem> listItem = listDataItem.FindAll(o => o.DataItemType == strType && o.DataItemId != "responseItem");
                            if (listItem != null && listItem.Count > 0)
                            {
                                panelContent.Controls.Add(frmController.CreateGroupPanel(strType, ref index));
                                CreateControlByItemList(listItem, ref index);
                            }
                        }
                    }
                    else
                    {
                        // Reached only when listDataItem is empty, because GetDataItemType returns
                        // a type for every item.
                        CreateControlByItemList(listDataItem, ref index);
                    }
                }


                if (documentStruct.OperType == "02")
                {
                    // Replace mode: the save button is hidden, and the import control's events
                    // perform the save.
                    btnSave.Visible = false;
                    UCReplace replaceControl = new UCReplace();
                    replaceControl.Name = "repalceCtrl";
                    replaceControl.FileId = documentStruct.FileId;
                    replaceControl.DownLoadPath = wordFilePath;
                    replaceControl.UpLoadPath = EditBufferPath;
                    //替换文件的时候，下载文件名应该是正文文档的原始名（不是右侧章节名）
                    replaceControl.DownLoadFileName = (String)(documentStruct.Name);
                    // The success and failure events from the import control drive the chapter
                    // flags through the two handlers below.
                    replaceControl.EventRefresh += new UCReplace.RefreshEvent(replaceControl_EventRefresh);
                    replaceControl.FailedEventRefresh += ReplaceControl_FailedEventRefresh;
                    replaceControl.Location = new Point(x, y);
                    replaceControl.Size = new Size(210, 150);
                    replaceControl.TabIndex = index;
                    index++;
                    panelContent.Controls.Add(replaceControl);
                }
                // Restores the yes/no choice from IsSelectFillItem. The form is enabled or
                // disabled to match even when no radio panel exists.
                if (documentStruct.IsSelectFillItem)
                {
                    // Find with true searches nested panels, because the radios sit inside their
                    // own panel.
                    Control[] rd = panelContent.Controls.Find("radioT", true);
                    if (rd != null && rd.Length > 0)
                    {
                        RadioButton rb = rd[0] as RadioButton;
                        rb.Checked = true;
                        SetFormEnabled(true);
                    }
                    else
                    {
                        SetFormEnabled(true);
                    }
                }
                else
                {
                    Control[] rd = panelContent.Controls.Find("radioF", true);
                    if (rd != null && rd.Length > 0)
                    {
                        RadioButton rb = rd[0] as RadioButton;
                        rb.Checked = true;
                        SetFormEnabled(false);
                    }
                    else
                    {
                        SetFormEnabled(false);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal("创建表单失败" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Handles a failed import. The PDF is reloaded, the chapter is marked not filled and
        /// incomplete, the main item "01" is recreated, and the data items are saved. The host is
        /// then told "failed".
        /// </summary>
        private void ReplaceControl_FailedEventRefresh(string pdfFileId)
        {
            LoadPdfFile();
            if (documentStruct != null)
            {
                documentStruct.IsHaveWaterMark = "false";
                documentStruct.IsHaveSignature = "false";
                documentStruct.IsComplete = false;
                documentStruct.IsNeedMerge = "true";
                documentStruct.FileModifyTime = DateTime.Now;
                documentStruct.IsFillSuccess = false;
                // LoadPdfFile above assigns Consts.PDFEditorForFinish whenever it gets past the
                // licence check, so the page count is read from the reloaded file.
                documentStruct.PageCount = Consts.PDFEditorForFinish.GetPageCount();
                initDataController.CreateMainDataItem("01", listDataItem, documentStruct);
                try
                {
                    SaveValueToLocal();
                }
                catch (Exception)
                {
                    // Already logged; the chapter stays marked as not filled.
                }
                SetDocPropEncryptAttr(true);
                if (tMessage != null)
                {
                    tMessage("failed");
                }
                
            }
        }

        /// <summary>
        /// 是否投标
        /// </summary>
        private void radio_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.RadioButton rd = sender as System.Windows.Forms.RadioButton;
           
            // A sender that is not a RadioButton does nothing, and the event is not raised.
            if (rd != null)
            {
                string strNoBidType = SettingConfig.SystemConfigManager().GetNoBidEditType();
                string dataItemXmlFile = Path.Combine(EditBufferPath, documentStruct.FileId + ".xml");
                #region 选择是
                if (rd.Name == "radioT" && rd.Checked)
                {
                    // The chapter's file name is tied to the current FileId before saving.
                    documentStruct.FileName = documentStruct.FileId + ".pdf";
                    documentStruct.IsSelectFillItem = true;
                    initDataController.CreateMainDataItem("01", listDataItem, documentStruct);
                    if (documentStruct.OperType == "01")
                    {
                        FrmMessage.ShowModal(string.Format("您选择了{0}【{1}】,请核对信息。", rd.Text, documentStruct.Name));
                    }
                    else if (documentStruct.OperType == "02")
                    {
                        // In replace mode, choosing yes leaves the chapter incomplete until a file
                        // is imported.
                        documentStruct.IsComplete = false;
                    }
                    // The full save runs before the form is enabled, so the PDF reflects the "01"
                    // main item right away.
                    SaveData();
                    SetFormEnabled(true);
                 
                }
                #endregion
                #region 选择否
                else if (rd.Name == "radioF" && rd.Checked)
                {
                    documentStruct.IsSelectFillItem = false;
                    // This is a substring check against the configured no-bid type string, not an
                    // exact match on a list.
                    if (strNoBidType.Contains(documentStruct.ChapterType))
                    {
                        FrmMessage.ShowModal(string.Format("您选择了 【{0}】 将不允许进行投标操作！", rd.Text));
                    }
                    if (Consts.PDFEditorForFinish != null)
                    {
                        // The preview is closed before SaveWordsToDocument overwrites the PDF at
                        // the same path.
                        Consts.PDFEditorForFinish.ClosePDFFile();
                    }
                    initDataController.CreateMainDataItem("00", listDataItem, documentStruct);
                    bool isSuccess = false;
                    if (strNoBidType.Contains(documentStruct .ChapterType))
                    {
                        // The PDF is replaced by one line: the radio text for configured no-bid
                        // chapters, or "无" followed by the chapter name otherwise. WaringFunc is
                        // passed as the writer's warning callback.
                        isSuccess = AsposeHelper.SaveWordsToDocument(Path.Combine(EditBufferPath, documentStruct.FileId + ".pdf"),string.Format("{0}", rd.Text)
                            , WaringFunc);
                    }
                    else
                    {
                        isSuccess = AsposeHelper.SaveWordsToDocument(Path.Combine(EditBufferPath, documentStruct.FileId + ".pdf"), string.Format("无{0}", documentStruct.Name), WaringFunc);
                    } 
                    if (!isSuccess)
                    {
                        FrmMessage.ShowModal(string.Format("{0}", documentStruct.Name) + "文档生成失败");
                        if (tMessage != null)
                        {
                            tMessage("failed");
                        }
                    }
                    else
                    {
                        documentStruct.IsFillSuccess = true;
                        documentStruct.IsComplete = true;
                        LoadPdfFile();
                        // The data items, including the "00" main item that IsChangeData checks,
                        // are serialized straight to <FileId>.xml because SaveValueToLocal is not
                        // called in this branch.
                        XmlSerializerHelper.SerializerToFile(listDataItem, "dataItemList", dataItemXmlFile);
                        SetDocPropEncryptAttr(true);

                        SetFormEnabled(false);
                        if (tMessage != null)
                        {
                            tMessage("success");
                        }
                    }
                }

                #endregion
                // The index item is passed out after either choice, including when the "no"
                // document could not be written.
                if (EventSaveBidFileIndexItem != null)
                {
                    EventSaveBidFileIndexItem(documentStruct);
                }
            }

        }

        /// <summary>
        /// Warning callback for SaveWordsToDocument. It throws only for "ImageWaring" with a count
        /// below 2, so a count of 1 throws and a count of 2 does not. All other messages are
        /// ignored.
        /// </summary>
        private void WaringFunc(string msg, int count)
        {
            if (msg == "ImageWaring" && count < 2)
            {
                throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大");
            }
        }
        /// <summary>
        /// Runs after a file import succeeds. An imported PDF containing signatures is rejected and
        /// deleted. Otherwise the chapter is marked complete and filled, the main item "01" is
        /// recreated, the data items are saved, and the index item is passed out.
        /// </summary>
        private void replaceControl_EventRefresh(string pdfFileId)
        {
            //刷新正文内容到填报区域
            LoadPdfFile();
            // The preview was just reloaded, so the signature count refers to the imported file.
            if(Consts.PDFEditorForFinish.GetSignatureCount() > 0)
            {
                FrmMessage.ShowModal("您导入的文件中含有签章，需要导入无签章的文件，请您重新导入无签章的文件后再试。");
                //删除有章的文件
                string fileFullPath = this.EditBufferPath;
                string fileName = this.documentStruct.FileId + ".pdf";
                if (Consts.PDFEditorForFinish != null)
                {
                    // The preview is closed before the signed PDF is deleted from disk.
                    Consts.PDFEditorForFinish.ClosePDFFile();
                }
                try
                {
                    File.Delete(Path.Combine(fileFullPath, fileName)); //删除原路径文件
                }
                catch (Exception saveToEx)
                {
                    LogHelper.WriteLog("删除有章的文件失败：", saveToEx);
                }
                if (tMessage != null)
                {
                    tMessage("failed");
                }
                // With the PDF deleted, LoadPdfFile regenerates it from the Word document under a
                // new FileId.
                LoadPdfFile();
                // The import control receives the new FileId, so the next import targets the
                // regenerated file.
                Control[] ctrs = panelContent.Controls.Find("repalceCtrl", true);
                if (ctrs[0] != null && ctrs[0] is UCReplace)
                {
                    UCReplace replaceCtrl = ctrs[0] as UCReplace;
                    replaceCtrl.FileId = documentStruct.FileId;
                }
            }
            else
            {
                if (documentStruct != null)
                {
                    documentStruct.IsHaveWaterMark = "false";
                    documentStruct.IsHaveSignature = "false";
                    documentStruct.IsComplete = true;
                    documentStruct.IsNeedMerge = "true";
                    documentStruct.FileModifyTime = DateTime.Now;
                    documentStruct.IsFillSuccess = true;
                    documentStruct.PageCount = Consts.PDFEditorForFinish.GetPageCount();
                    initDataController.CreateMainDataItem("01", listDataItem, documentStruct);
                    SaveValueToLocal();
                    SetDocPropEncryptAttr(true);
                    FrmMessage.ShowModal("导入文件成功");
                    if (tMessage != null)
                    {
                        tMessage("success");
                    }
                    
                }
                if (EventSaveBidFileIndexItem != null)
                {
                    EventSaveBidFileIndexItem(documentStruct);
                }
            }
           
        }
        #endregion

        #region 创建界面
        /// <summary>
        /// 获取数据项的类型
        /// </summary>
        /// <returns></returns>
        private List<string> GetDataItemType()
        {
            // Returns each DataItemType once, in first-seen order; item types A, B, A, C yield [A,
            // B, C]. It returns null only when listDataItem itself is null.
            if (listDataItem != null)
            {
                List<string> rtnList = new List<string>();
                foreach (DataItem item in listDataItem)
                {
                    string strType = rtnList.Find(o => o == item.DataItemType);
                    if (strType == null)
                    {
                        rtnList.Add(item.DataItemType);
                    }
                }
                return rtnList;
            }
            return null;
        }

        /// <summary>
        /// Adds one panel per data item. responseItem and items whose control already exists are
        /// skipped, and an EditType matching none of the branches gets no panel. After each item,
        /// the raw price and bid security inputs are hidden and replaced by one combined amount
        /// panel each.
        /// </summary>
        private void CreateControlByItemList(List<DataItem> listItem, ref int index)
        {
            foreach (DataItem item in listItem)
            {
                if (item.DataItemId == "responseItem")
                {
                    continue;
                }
                // Find searches nested controls, so an item id already used by any control in
                // panelContent is never added twice.
                Control[] ctrls = panelContent.Controls.Find(item.DataItemId, true);
                if (ctrls != null)
                {
                    if (ctrls.Length > 0)
                    {
                        continue;
                    }
                }
                //文本输入
                if (item.EditType == "edit")
                {
                    panelContent.Controls.Add(frmController.CreateTextPanel(item, ref index));
                }
                else if (item.EditType == "dateTimePicker") //时间选择
                {
                    panelContent.Controls.Add(frmController.CreateDateTimePickerPanel(item, ref index));
                }
                else if (item.EditType == "dropdownlist") //下拉
                {
                    panelContent.Controls.Add(frmController.CreateDropdownlistPanel(item, ref index));
                }
                else if (item.EditType == "editorDropdownlist") //组合框
                {
                    panelContent.Controls.Add(frmController.CreateComboBoxPanel(item, ref index));
                }
                else if (item.EditType == "union") //组合项
                {
                    panelContent.Controls.Add(frmController.CreateCombinationPanel(item, ref index));
                }
                else if (item.EditType == "image") //图片
                {
                    panelContent.Controls.Add(frmController.CreateImagePanel(item, ref index, EditBufferPath));
                }
                else if (item.EditType == "idCardImage") //身份扫描图片
                {
                    panelContent.Controls.Add(frmController.CreateIdCardImage(item, ref index, EditBufferPath));
                }
                else if (item.EditType == "checkBox") //复选框
                {
                    panelContent.Controls.Add(frmController.CreateCheckBox(item, ref index));
                }
                else if (item.EditType == "attachment") //附件
                {
                    panelContent.Controls.Add(frmController.CreateAttachmentPanel(item, ref index, EditBufferPath));
                }
                else if (item.EditType == "rmbMoney") //价钱
                {
                    panelContent.Controls.Add(frmController.CreateRmbMoneyPanel(item, ref index));
                }
                else if (item.EditType == "table") //表格
                {
                    // Table controls call tablecontrol_EventSaveTable when their table should be
                    // edited and saved.
                    frmController.tableSave = tablecontrol_EventSaveTable;
                    panelContent.Controls.Add(frmController.CreateTableControl(documentStruct, item, ref index, EditBufferPath));
                }

                #region 投标函报价函绑定

                // The raw price, lowercase price and uppercase price inputs are hidden by hiding
                // their parent panel. The values stay in the data items.
                Control[] ctrlbidprice = panelContent.Controls.Find(Consts.BidPriceDataItemId, true);
                if (ctrlbidprice != null && ctrlbidprice.Length>0)
                {
                    if (ctrlbidprice[0].Parent != null)
                    {
                        ctrlbidprice[0].Parent.Visible = false;
                    }
                }
                Control[] ctrlbidpriceXX = panelContent.Controls.Find(Consts.BidPriceXXDataItemId, true);
                if (ctrlbidpriceXX != null && ctrlbidpriceXX.Length > 0)
                {
                    if (ctrlbidpriceXX[0].Parent != null)
                    {
                        ctrlbidpriceXX[0].Parent.Visible = false;
                    }
                }
                Control[] ctrlbidpriceDX = panelContent.Controls.Find(Consts.BidPriceDXDataItemId, true);
                if (ctrlbidpriceDX != null && ctrlbidpriceDX.Length > 0)
                {
                    if (ctrlbidpriceDX[0].Parent != null)
                    {
                        ctrlbidpriceDX[0].Parent.Visible = false;
                    }
                }

                Control[] ctrlbidpriceALL = panelContent.Controls.Find(Consts.BidPriceALLDataItemId, true);
                // The combined price panel is added once: only when it does not exist yet and at
                // least one raw price input exists. The panel is disabled because its value
                // arrives through BroadDataItem sync.
                if ((ctrlbidpriceALL == null || ctrlbidpriceALL.Length==0) && (ctrlbidprice!=null && ctrlbidprice.Length>0 || ctrlbidpriceXX!=null && ctrlbidpriceXX.Length>0 || ctrlbidpriceDX!=null && ctrlbidpriceDX.Length>0 )) 
                {
                    if (priceDataItem == null)
                    {
                        CreatePriceAllDataItem();
                    }
                    System.Windows.Forms.Panel pnlRmbmoneyPrice = frmController.CreateRmbMoneyPanel(priceDataItem, ref index);
                    pnlRmbmoneyPrice.Enabled = false;
                    panelContent.Controls.Add(pnlRmbmoneyPrice);
                }

                Control[] ctrlbidbound = panelContent.Controls.Find(Consts.BidBoundDataItemId, true);
                Control[] ctrlbidbound2 = panelContent.Controls.Find(Consts.BidBoundDataItemId_2, true);
                Control[] ctrlbiddXie = panelContent.Controls.Find(Consts.BidBoundDataItemId_DaXie, true);
                Control[] bidBoundALLDataItem = panelContent.Controls.Find(Consts.BidBoundALLDataItemId, true);
                // The combined bid security panel is added once in the same way, but stays
                // editable. An existing bidBoundDataItem is refreshed from the local store first.
                if ((bidBoundALLDataItem == null || bidBoundALLDataItem.Length == 0) && (ctrlbidbound2 != null && ctrlbidbound2.Length > 0 || ctrlbidbound != null && ctrlbidbound.Length > 0 || ctrlbiddXie != null && ctrlbiddXie.Length > 0))
                {
                    if (bidBoundDataItem == null)
                    {
                        bidBoundDataItem = CreateBidBoundAllDataItem();
                    }
                    else
                    {
                        bidBoundDataItem.DataItemValue =dataItemInfoController.GetLocalValue(bidBoundDataItem.DataItemId);
                    }
                    System.Windows.Forms.Panel pnlRmbmoneyPrice = frmController.CreateRmbMoneyPanel(bidBoundDataItem, ref index);
                    panelContent.Controls.Add(pnlRmbmoneyPrice);
                }
                // The lookup is repeated because the combined control may have just been added.
                // Whenever a raw bid security text box exists, the block above has made sure a
                // combined control exists, so index 0 is present.
                bidBoundALLDataItem = panelContent.Controls.Find(Consts.BidBoundALLDataItemId, true);
                if (ctrlbidbound != null && ctrlbidbound.Length > 0&&ctrlbidbound[0].Parent !=null && ctrlbidbound[0] is System.Windows.Forms.TextBox)
                {
                    ctrlbidbound[0].Parent.Visible = false;
                    System.Windows.Forms.TextBox txtctrl = ctrlbidbound[0] as System.Windows.Forms.TextBox;
                    UCAmountControl ctrl = bidBoundALLDataItem[0] as UCAmountControl;
                    // Raw bid security inputs are hidden and mirror the combined control: the two
                    // lowercase inputs take MoneyX, and the uppercase input takes MoneyD.
                    txtctrl.Text = ctrl.MoneyX.ToString();
                }
                if (ctrlbidbound2 != null && ctrlbidbound2.Length > 0 && ctrlbidbound2[0].Parent != null && ctrlbidbound2[0] is System.Windows.Forms.TextBox)
                {
                    ctrlbidbound2[0].Parent.Visible = false;
                    System.Windows.Forms.TextBox txtctrl = ctrlbidbound2[0] as System.Windows.Forms.TextBox;
                    UCAmountControl ctrl = bidBoundALLDataItem[0] as UCAmountControl;
                    txtctrl.Text = ctrl.MoneyX.ToString();
                }
                if (ctrlbiddXie != null && ctrlbiddXie.Length > 0 && ctrlbiddXie[0].Parent != null && ctrlbiddXie[0] is System.Windows.Forms.TextBox)
                {
                    ctrlbiddXie[0].Parent.Visible = false;
                    System.Windows.Forms.TextBox txtctrl = ctrlbiddXie[0] as System.Windows.Forms.TextBox;
                    UCAmountControl ctrl = bidBoundALLDataItem[0] as UCAmountControl;
                    txtctrl.Text = ctrl.MoneyD;
                }
                #endregion
            }
        }

        /// <summary>
        /// 表格保存
        /// </summary>
        /// <param name="tableXmlPath"></param>
        /// <param name="tableType"></param>
        /// <param name="tableName"></param>
        private void tablecontrol_EventSaveTable(string tableXmlPath, string tableType, string tableName)
        {
            // Opens the table editor as a modal dialog. Only an OK result triggers a full
            // SaveData, which puts the table back into the PDF.
            WELRITEC.FillBidFile.Controls.FrmFillTable frmFillTable = new WELRITEC.FillBidFile.Controls.FrmFillTable(EditBufferPath, tableXmlPath, tableType, tableName);
            if (frmFillTable.ShowDialog() == DialogResult.OK)
            {
                SaveData();
            }
        }

        /// <summary>
        /// Enables or disables the direct children of every panel except pnlRadio, so the yes/no
        /// choice always stays clickable. Controls for which frmController.GetControlEnabled
        /// returns false stay disabled whatever flag is passed. Every control in panelTitle,
        /// including the save button, is enabled or greyed out to match.
        /// </summary>
        private void SetFormEnabled(bool flag)
        {
            foreach (Control panelItem in panelContent.Controls)
            {
                if (panelItem.Name != "pnlRadio")
                {
                    foreach (Control childCtrl in panelItem.Controls)
                    {
                        if (!frmController.GetControlEnabled(childCtrl.Name))
                        {
                            childCtrl.Enabled = false;
                        }
                        else
                        {
                            childCtrl.Enabled = flag;
                        }
                    }
                }
            }
            if (panelTitle != null)
            {
                foreach (Control ctrl in panelTitle.Controls)
                {
                    if (flag)
                    {
                        ctrl.BackColor = Color.FromArgb(18, 67, 133);
                    }
                    else
                    {
                        ctrl.BackColor = Color.DarkGray;
                    }
                    ctrl.Enabled = flag;
                }
            }
        }
        #endregion

        #region 保存数据

        /// <summary>
        /// Copies control values into bookmark items before FrmSavePDF runs. The combined bid
        /// security values are handled first, then every direct child of each panel is matched to a
        /// bookmark by control name. The type codes written are: "01" for text, combo, date, union
        /// and amount; "02" image; "03" checkbox; "04" attachments; "05" table; "06" ID card.
        /// </summary>
        private void GetFromValue()
        {
            Control[] ctrlbidbound = panelContent.Controls.Find(Consts.BidBoundALLDataItemId, true);
            if (ctrlbidbound != null && ctrlbidbound.Length > 0 && ctrlbidbound[0] is UCAmountControl)
            {
                UCAmountControl ctrl = ctrlbidbound[0] as UCAmountControl;
                // Find returns the first bookmark matching either bid security id, so only one of
                // the two lowercase bookmarks receives MoneyX.
                BookMarkItem bookMarkItem2 = listBookMarkItem.Find(o => (Consts.BidBoundDataItemId == o.DataId) || (Consts.BidBoundDataItemId_2 == o.DataId));
                if (bookMarkItem2 != null)
                {
                    bookMarkItem2.BookMarkValue = ctrl.MoneyX.ToString();
                    bookMarkItem2.BookMarkType = "01";
                }
                BookMarkItem bookMarkItem = listBookMarkItem.Find(o => Consts.BidBoundDataItemId_DaXie == o.DataId);
                if (bookMarkItem != null)
                {
                    bookMarkItem.BookMarkValue = ctrl.MoneyD.ToString();
                    bookMarkItem.BookMarkType = "01";
                }
            }

            var enumer = panelContent.Controls.GetEnumerator();
            while (enumer.MoveNext())
            {
                Control panelItem = (Control)enumer.Current;

                foreach (Control ctrl in panelItem.Controls)
                {
                    // Bid security controls are skipped here because the block above already
                    // filled their bookmarks from the combined control.
                    if (ctrl.Name == Consts.BidBoundDataItemId || ctrl.Name == Consts.BidBoundDataItemId_2 || ctrl.Name == Consts.BidBoundDataItemId_DaXie || ctrl.Name == Consts.BidBoundALLDataItemId)
                    {

                    }
                    else
                    {
                        BookMarkItem bookMarkItem = null;
                        if (ctrl.Name == "union")
                        {
                            // A control named "union" matches the first bookmark whose DataId
                            // starts with "union", by comparing the first five characters of the
                            // DataId.
                            bookMarkItem = listBookMarkItem.Find(o => (o.DataId.Substring(0, 5) == ctrl.Name));
                        }
                        else
                        {
                            bookMarkItem = listBookMarkItem.Find(o => (o.DataId == ctrl.Name));
                        }
                        if (bookMarkItem != null)
                        {
                            if (ctrl is TextBox)
                            {
                                TextBox txtctrl = ctrl as TextBox;
                                bookMarkItem.BookMarkValue = txtctrl.Text;
                                bookMarkItem.BookMarkType = "01";
                            }
                            else if (ctrl is ComboBox)
                            {
                                ComboBox combobox = ctrl as ComboBox;
                                bookMarkItem.BookMarkValue = combobox.Text;
                                bookMarkItem.BookMarkType = "01";
                            }
                            else if (ctrl is DateTimePicker)
                            {
                                DateTimePicker combobox = ctrl as DateTimePicker;
                                if (!string.IsNullOrEmpty(combobox.CustomFormat))
                                {
                                    // CustomFormat is used when set; otherwise the value falls
                                    // back to the default DateTime.ToString text.
                                    bookMarkItem.BookMarkValue = combobox.Value.ToString(combobox.CustomFormat.ToString());
                                }
                                else
                                {
                                    bookMarkItem.BookMarkValue = combobox.Value.ToString();
                                }
                                bookMarkItem.BookMarkType = "01";
                            }
                            else if (ctrl is UCCombination)
                            {
                                UCCombination combobox = ctrl as UCCombination;
                                // Names are joined with commas, so ["A","B"] becomes "A,B". The
                                // type code is set only when the joined text is non-empty.
                                List<string> items = combobox.GetCombinationNames();
                                if (items != null)
                                {
                                    bookMarkItem.BookMarkValue = "";
                                    foreach (string item in items)
                                    {
                                        bookMarkItem.BookMarkValue += item + ",";
                                    }
                                    if (bookMarkItem.BookMarkValue.Length > 0)
                                    {
                                        bookMarkItem.BookMarkValue = bookMarkItem.BookMarkValue.Substring(0, bookMarkItem.BookMarkValue.Length - 1);
                                        bookMarkItem.BookMarkType = "01";
                                    }
                                }
                            }
                            else if (ctrl is UCImageEdit)
                            {
                                //图片
                                UCImageEdit ucControl = ctrl as UCImageEdit;
                                // A chosen image is copied into filesTmp under the file name of
                                // the first '|' segment of GuidPath, and FilePath is repointed to
                                // that copy. For GuidPath "files\x.png|…", the copy is
                                // filesTmp\x.png. SaveValueToLocal later copies it from there into
                                // files.
                                if (!string.IsNullOrEmpty(ucControl.FilePath))
                                {
                                    bookMarkItem.BookMarkValue = ucControl.GuidPath;
                                    bookMarkItem.BookMarkType = "02";
                                    string newpath = Path.Combine(EditBufferPath, "filesTmp");
                                    if (!Directory.Exists(newpath))
                                    {
                                        Directory.CreateDirectory(newpath);
                                    }
                                    string[] guidpaths = ucControl.GuidPath.Split('|');
                                    if (guidpaths.Length > 0)
                                    {
                                        if (!string.IsNullOrEmpty(ucControl.FilePath) && !string.IsNullOrEmpty(guidpaths[0]))
                                        {
                                            File.Copy(ucControl.FilePath, Path.Combine(newpath, Path.GetFileName(guidpaths[0])), true);
                                            ucControl.FilePath = Path.Combine(newpath, Path.GetFileName(guidpaths[0]));
                                        }
                                    }
                                }
                                else
                                {
                                    bookMarkItem.BookMarkValue = ucControl.GuidPath;
                                    bookMarkItem.BookMarkType = "02";
                                }
                            }
                            else if (ctrl is UCIDCardImage)
                            {
                                //身份证扫描图
                                UCIDCardImage ucControl = ctrl as UCIDCardImage;
                                // GuidPath and FilePath are parallel comma-separated lists, one
                                // entry per card side, and paths needs at least as many entries as
                                // guidpaths. Sides without a file keep an empty slot. With the
                                // first side empty and the second "b.jpg", the result is
                                // ",…filesTmp\b.jpg," and the trailing comma is trimmed.
                                if (!string.IsNullOrEmpty(ucControl.FilePath) && ucControl.FilePath.Length > 2)
                                {
                                    bookMarkItem.BookMarkValue = ucControl.GuidPath;
                                    bookMarkItem.BookMarkType = "06";
                                    string newpath = Path.Combine(EditBufferPath, "filesTmp");
                                    if (!Directory.Exists(newpath))
                                    {
                                        Directory.CreateDirectory(newpath);
                                    }
                                    string guidpath = "";
                                    string[] guidpaths = ucControl.GuidPath.Split(',');
                                    string[] paths = ucControl.FilePath.Split(',');
                                    for (int i = 0; i < guidpaths.Length; i++)
                                    {
                                        string[] gids = guidpaths[i].Split('|');
                                        if (gids.Length > 0)
                                        {
                                            if (!string.IsNullOrEmpty(paths[i]) && !string.IsNullOrEmpty(gids[0]) && paths[i].Length > 0)
                                            {
                                                File.Copy(paths[i], Path.Combine(newpath, Path.GetFileName(gids[0])), true);
                                                guidpath += Path.Combine(newpath, Path.GetFileName(gids[0])) + ",";
                                            }
                                            else
                                            {
                                                guidpath += ",";
                                            }
                                        }
                                    }
                                    // The trailing comma is trimmed only when the text is longer
                                    // than two characters.
                                    if (guidpath.Length > 2)
                                    {
                                        guidpath = guidpath.Substring(0, guidpath.Length - 1);
                                    }
                                    ucControl.FilePath = guidpath;
                                }
                                else
                                {
                                    bookMarkItem.BookMarkValue = ucControl.GuidPath;
                                    bookMarkItem.BookMarkType = "06";
                                }
                            }
                            else if (ctrl is CheckBox)
                            {
                                //CheckBox
                                CheckBox ucControl = ctrl as CheckBox;
                                if (ucControl.Checked)
                                {
                                    // The value is the checkbox text prefixed by "R$" when checked
                                    // or "£$" when unchecked, with type code "03".
                                    bookMarkItem.BookMarkValue = "R$" + ucControl.Text;
                                    bookMarkItem.BookMarkType = "03";
                                }
                                else
                                {
                                    bookMarkItem.BookMarkValue = "£$" + ucControl.Text;
                                    bookMarkItem.BookMarkType = "03";
                                }
                            }
                            else if (ctrl is UCAttachmentList)
                            {
                                //附件
                                UCAttachmentList ucControl = ctrl as UCAttachmentList;
                                // Attachments are processed only when the list reports existing
                                // files. Each attachment's source is copied into filesTmp and its
                                // SourceFilePath is repointed there.
                                if (!string.IsNullOrEmpty(ucControl.ExistFiles))
                                {
                                    foreach (Control ctrlitem in ucControl.flpAttList.Controls)
                                    {
                                        if (ctrlitem is UCAttachmentControl)
                                        {
                                            UCAttachmentControl attctrlControl = ctrlitem as UCAttachmentControl;
                                            string newpath = Path.Combine(EditBufferPath, "filesTmp");
                                            if (!Directory.Exists(newpath))
                                            {
                                                Directory.CreateDirectory(newpath);
                                            }
                                            string[] guidpaths = attctrlControl.GuidPath.Split('|');
                                            if (guidpaths.Length > 0)
                                            {
                                                if (!string.IsNullOrEmpty(attctrlControl.SourceFilePath) && !string.IsNullOrEmpty(guidpaths[0]))
                                                {
                                                    File.Copy(attctrlControl.SourceFilePath, Path.Combine(newpath, Path.GetFileName(guidpaths[0])), true);
                                                    attctrlControl.SourceFilePath = Path.Combine(newpath, Path.GetFileName(guidpaths[0]));
                                                }
                                            }
                                        }
                                    }
                                    bookMarkItem.BookMarkValue = ucControl.ExistFiles;
                                    bookMarkItem.BookMarkType = "04";
                                }
                            }
                            else if (ctrl is UCAmountControl)
                            {
                                UCAmountControl ucControl = ctrl as UCAmountControl;
                                // The bookmark uses MoneyValue, while SetFromTagValue stores
                                // MoneyX in the Tag.
                                bookMarkItem.BookMarkValue = ucControl.MoneyValue;
                                bookMarkItem.BookMarkType = "01";
                            }
                            else if (ctrl is UCTableControl)
                            {
                                UCTableControl ucControl = ctrl as UCTableControl;
                                // A table bookmark holds "xmlPath|type|name".
                                bookMarkItem.BookMarkValue = ucControl.TableXmlPath + "|" + ucControl.TableType + "|" + ucControl.TableName;
                                bookMarkItem.BookMarkType = "05";
                            }
                        }
                    }

                }
            }
        }
        /// <summary>
        /// 设置From的Tag值，用来判断数据否修改
        /// </summary>
        private void SetFromTagValue()
        {
            foreach (Control panelItem in panelContent.Controls)
            {

                foreach (Control ctrl in panelItem.Controls)
                {
                    if (ctrl is TextBox)
                    {
                        TextBox txtctrl = ctrl as TextBox;
                        txtctrl.Tag = txtctrl.Text;
                    }
                    else if (ctrl is ComboBox)
                    {
                        ComboBox combobox = ctrl as ComboBox;
                        combobox.Tag = combobox.Text;
                    }
                    else if (ctrl is DateTimePicker)
                    {
                        DateTimePicker combobox = ctrl as DateTimePicker;
                        if (!string.IsNullOrEmpty(combobox.CustomFormat))
                        {
                            combobox.Tag = combobox.Value.ToString(combobox.CustomFormat.ToString());
                        }
                    }
                    else if (ctrl is UCCombination)
                    {
                        UCCombination combobox = ctrl as UCCombination;
                        List<string> items = combobox.GetCombinationNames();
                        if (items != null)
                        {
                            // The Tag keeps the list object returned here; IsFormChangeData
                            // compares the count and membership of this list.
                            combobox.Tag = items;
                        }
                    }
                    else if (ctrl is UCImageEdit)
                    {
                        //图片
                        UCImageEdit ucControl = ctrl as UCImageEdit;
                        ucControl.Tag = ucControl.GuidPath;
                    }
                    else if (ctrl is UCIDCardImage)
                    {
                        //身份证扫描图
                        UCIDCardImage ucControl = ctrl as UCIDCardImage;
                        ucControl.Tag = ucControl.GuidPath;
                    }
                    else if (ctrl is CheckBox)
                    {
                        //CheckBox
                        CheckBox ucControl = ctrl as CheckBox;
                        ucControl.Tag = ucControl.Checked;
                    }
                    else if (ctrl is UCAttachmentList)
                    {
                        //附件
                        UCAttachmentList ucControl = ctrl as UCAttachmentList;
                        ucControl.Tag = ucControl.ExistFiles;
                    }
                    else if (ctrl is UCAmountControl)
                    {
                        //金额
                        UCAmountControl ucControl = ctrl as UCAmountControl;
                        ucControl.Tag = ucControl.MoneyX;
                    }
                }
            }
        }

        /// <summary>
        /// 保存书签
        /// </summary>
        private bool ReplaceWordBookMark()
        {
            // The modal FrmSavePDF writes the bookmark values into the document and PDF. Only
            // DialogResult.OK counts as success, and the dialog is disposed on both paths.
            using (FrmSavePDF frmSavePDF = new FrmSavePDF(listBookMarkItem, wordFilePath, EditBufferPath, documentStruct))
            if (frmSavePDF.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saves only when something changed, or when no <FileId>.xml exists yet, which is the
            // case for a chapter that has never been saved.
            string bufferPath = Path.GetDirectoryName(wordFilePath);
            string dataItemXmlFile = Path.Combine(bufferPath, documentStruct.FileId + ".xml");
            if (IsChangeData() || !File.Exists(dataItemXmlFile))
            {
                SaveData();
            }
        }

        /// <summary>
        /// 加载pdf文件
        /// </summary>
        public void LoadPdfFile()
        {
            // Generates the PDF from the Word document when <FileId>.pdf is missing, then records
            // its size. It ensures the shared preview exists, closes whatever it showed, sizes it
            // to panelMain and loads this chapter's PDF into it.
            string bufferPath = EditBufferPath;
            string filePath = documentStruct.FileId + ".pdf";
            if (!File.Exists(Path.Combine(bufferPath, filePath)))
            {
                LogHelper .WriteLog("创建PDF开始");
                //生成唯一性GUID值
                documentStruct.FileId = System.Guid.NewGuid().ToString("N");
                documentStruct.IsHaveSignature = "false";
                documentStruct.IsHaveWaterMark = "false";
                documentStruct.FileName = documentStruct.FileId + ".pdf";
                //转换成PDF
                if (!AsposeHelper.AuthorizationLicense())
                {
                    FrmMessage.ShowModal("Asopse证书验证失败");
                    // On a licence failure the method returns before the preview is touched.
                    DialogResult = DialogResult.Cancel;
                    return;
                }
                LogHelper.WriteLog("Word转PDF");
                AsposeHelper.WordToPdf(wordFilePath, Path.Combine(bufferPath, documentStruct.FileId + ".pdf"));
                LogHelper.WriteLog("创建PDF结束");
                // The host learns about the new FileId and file name right away.
                if (EventSaveBidFileIndexItem != null)
                {
                    EventSaveBidFileIndexItem(documentStruct);
                }
                LogHelper.WriteLog("调用时间刷新BidFileItemIndex");
            }
            FileInfo fileInfo = new FileInfo(Path.Combine(bufferPath, documentStruct.FileId + ".pdf"));
            documentStruct.FileSize = fileInfo.Length;
            LogHelper.WriteLog("开始创建PDF控件");
            //创建PDF控件
            if (Consts.PDFEditorForFinish == null)
            {
                Consts.PDFEditorForFinish = new CtrlPDFPreview();
            }
            if (Consts.PDFEditorForFinish != null)
            {
                Consts.PDFEditorForFinish.ClosePDFFile();
                
                // When the side panel is pinned, it is re-expanded to the strip width plus the
                // panel width after the reload.
                if (panelDataItemState)
                {
                    panelEx1.Width = panelEx2.Width + panelDataItem.Width;
                    panelEx1.Visible = true;
                    panelDataItem.Visible = true;
                    panelContent.Visible = true;
                    Consts.PDFEditorForFinish.Size = panelMain.Size;
                    Consts.PDFEditorForFinish.Dock = DockStyle.Fill;
                }
                else
                {
                    Consts.PDFEditorForFinish.Size = panelMain.Size;
                    Consts.PDFEditorForFinish.Dock = DockStyle.Fill;
                }
                LogHelper.WriteLog("加载PDF文件："+ Path.Combine(bufferPath, documentStruct.FileId + ".pdf"));
                Consts.PDFEditorForFinish.LoadPDFFile(Path.Combine(bufferPath, documentStruct.FileId + ".pdf"));
                LogHelper.WriteLog("加载PDF文件结束");
                // Consts.PDFEditorForFinish is static, so the same preview control serves every
                // form. Adding it here moves it into this form's panelMain if another parent held
                // it.
                if (!panelMain.Controls.Contains(Consts.PDFEditorForFinish))
                {
                    panelMain.Controls.Add(Consts.PDFEditorForFinish);
                }
                LogHelper.WriteLog("结束创建PDF控件");
            }

        }

        /// <summary>
        /// 判断数据是否完整
        /// </summary>
        /// <returns></returns>
        private bool IsCompleteData()
        {
            // Returns false as soon as any item, including table items and responseItem, holds
            // exactly "". A null value is not equal to "", so it counts as filled.
            foreach (DataItem item in listDataItem)
            {
                if (item.DataItemValue == "")
                {

                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Compares each direct child of each panel with the Tag snapshot from SetFromTagValue and
        /// returns true at the first difference. Text boxes and combo boxes also count as changed
        /// when the Tag is null and the text is non-empty. The other control types count as changed
        /// only when a Tag exists.
        /// </summary>
        private bool IsFormChangeData()
        {
            foreach (Control panelItem in panelContent.Controls)
            {
                foreach (Control ctrl in panelItem.Controls)
                {
                    if (ctrl is TextBox)
                    {
                        TextBox txtctrl = ctrl as TextBox;
                        if ((txtctrl.Tag != null && txtctrl.Tag.ToString() != txtctrl.Text) || (txtctrl.Tag == null && !string.IsNullOrEmpty(txtctrl.Text)))
                        {
                            return true;
                        }
                    }
                    else if (ctrl is ComboBox)
                    {
                        ComboBox combobox = ctrl as ComboBox;
                        if ((combobox.Tag != null && combobox.Tag.ToString() != combobox.Text) || (combobox.Tag == null && !string.IsNullOrEmpty(combobox.Text)))
                        {
                            return true;
                        }
                    }
                    else if (ctrl is DateTimePicker)
                    {
                        DateTimePicker combobox = ctrl as DateTimePicker;
                        if (combobox.Tag != null && combobox.Tag.ToString() != combobox.Value.ToString(combobox.CustomFormat))
                        {
                            return true;
                        }
                    }
                    else if (ctrl is UCCombination)
                    {
                        UCCombination combobox = ctrl as UCCombination;
                        List<string> items = combobox.GetCombinationNames();
                        List<string> oldItems = new List<string>();
                        if (combobox.Tag != null)
                        {
                            oldItems = combobox.Tag as List<string>;
                        }
                        // Union items are compared by count and membership, so a different order
                        // is not a change. [A,B] against [B,A] is unchanged; [A,B] against [A,C]
                        // is changed.
                        if (oldItems != null && items != null)
                        {
                            if (oldItems.Count != items.Count)
                            {
                                return true;
                            }
                            foreach (string name in oldItems)
                            {
                                string item1 = items.Find(o => o.Equals(name));
                                if (item1 == null)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                    else if (ctrl is UCImageEdit)
                    {
                        //图片
                        UCImageEdit ucControl = ctrl as UCImageEdit;
                        if (ucControl.Tag != null && ucControl.Tag.ToString() != ucControl.GuidPath)
                        {
                            return true;
                        }
                    }
                    else if (ctrl is UCIDCardImage)
                    {
                        //身份证扫描图
                        UCIDCardImage ucControl = ctrl as UCIDCardImage;
                        if (ucControl.Tag != null && ucControl.Tag.ToString() != ucControl.GuidPath)
                        {
                            return true;
                        }
                    }
                    else if (ctrl is CheckBox)
                    {
                        //CheckBox
                        CheckBox ucControl = ctrl as CheckBox;
                        // The Tag holds a bool, so the comparison uses the same "True"/"False"
                        // text that Checked.ToString() produces.
                        if (ucControl.Tag != null && ucControl.Tag.ToString() != ucControl.Checked.ToString())
                        {
                            return true;
                        }
                    }
                    else if (ctrl is UCAttachmentList)
                    {
                        //附件
                        UCAttachmentList ucControl = ctrl as UCAttachmentList;
                        if (ucControl.Tag != null && ucControl.Tag.ToString() != ucControl.ExistFiles.ToString())
                        {
                            return true;
                        }
                    }
                    else if (ctrl is UCAmountControl)
                    {
                        //金额
                        UCAmountControl ucControl = ctrl as UCAmountControl;
                        // The combined price control is left out because its value only changes
                        // through BroadDataItem sync.
                        if (ucControl.Tag != null && ucControl.Tag.ToString() != ucControl.MoneyX.ToString() && ucControl.Name !=Consts.BidPriceALLDataItemId)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Tries to open the file for read/write with FileShare.None. Any failure, including a
        /// missing file, returns true; only a successful exclusive open returns false.
        /// </summary>
        public static bool IsFileLocked(string fileName)
        {
            bool returnValue = true;
            FileStream fs = null;
            try
            {
                fs = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                returnValue = false;
            }
            catch
            {
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
            return returnValue;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveValueToLocal()
        {
            // Writes control values into listDataItem and serializes the list to <FileId>.xml next
            // to the Word file. Image, ID card and attachment files move from filesTmp into files,
            // and the files referenced by the previous values are deleted first.
            try
            {
                //价格
                Control[] bidboundALLDataItem = panelContent.Controls.Find(Consts.BidBoundALLDataItemId, true);
 
                // The combined bid security control sets both raw items: lowercase from MoneyX,
                // uppercase from MoneyD. bidBoundDataItem receives MoneyValue; that object exists
                // because CreateControlByItemList built this control from it.
                if (bidboundALLDataItem != null && bidboundALLDataItem.Length > 0 && bidboundALLDataItem[0] is UCAmountControl)
                {
                    UCAmountControl ctrl = bidboundALLDataItem[0] as UCAmountControl;
                    DataItem dataItem = listDataItem.Find(o => (o.DataItemId == Consts.BidBoundDataItemId || o.DataItemId == Consts.BidBoundDataItemId_2));
                    if (dataItem != null)
                    {
                        dataItem.DataItemValue = ctrl.MoneyX.ToString();
                    }
                    DataItem dataItem2 = listDataItem.Find(o => o.DataItemId == Consts.BidBoundDataItemId_DaXie);
                    if (dataItem2 != null)
                    {
                        dataItem2.DataItemValue = ctrl.MoneyD.ToString();
                    }
                    bidBoundDataItem.DataItemValue = ctrl.MoneyValue;
                }

                string bufferPath = Path.GetDirectoryName(wordFilePath);
                string dataItemXmlFile = Path.Combine(bufferPath, documentStruct.FileId + ".xml");
                //界面数据
                var enumer = panelContent.Controls.GetEnumerator();
                while (enumer.MoveNext())
                {
                    Control panelItem = (Control)enumer.Current;

                    foreach (Control ctrl in panelItem.Controls)
                    {
                        // Bid security controls are skipped because the block above already
                        // handled them.
                        if (ctrl.Name == Consts.BidBoundDataItemId || ctrl.Name == Consts.BidBoundDataItemId_2 || ctrl.Name == Consts.BidBoundDataItemId_DaXie || ctrl.Name == Consts.BidBoundALLDataItemId)
                        {
                            continue;
                        }
                        DataItem dataItem = listDataItem.Find(o => (o.DataItemId == ctrl.Name));
                        if (dataItem != null)
                        {
                            if (ctrl is TextBox)
                            {
                                TextBox txtctrl = ctrl as TextBox;
                                dataItem.DataItemValue = txtctrl.Text;
                            }
                            else if (ctrl is ComboBox)
                            {
                                ComboBox combobox = ctrl as ComboBox;
                                dataItem.DataItemValue = combobox.Text;
                            }
                            else if (ctrl is DateTimePicker)
                            {
                                DateTimePicker combobox = ctrl as DateTimePicker;
                                if (!string.IsNullOrEmpty(combobox.CustomFormat))
                                {
                                    dataItem.DataItemValue = combobox.Value.ToString(combobox.CustomFormat);
                                }
                            }
                            else if (ctrl is UCCombination)
                            {
                                UCCombination combobox = ctrl as UCCombination;
                                List<string> items = combobox.GetCombinationNames();
                                if (items != null)
                                {
                                    dataItem.DataItemValue = "";
                                    foreach (string item in items)
                                    {
                                        dataItem.DataItemValue = dataItem.DataItemValue + item + ",";
                                    }
                                    if (dataItem.DataItemValue.Length > 0)
                                    {
                                        dataItem.DataItemValue = dataItem.DataItemValue.Substring(0, dataItem.DataItemValue.Length - 1);
                                    }
                                }
                            }
                            else if (ctrl is UCImageEdit)
                            {
                                //图片
                                UCImageEdit ucControl = ctrl as UCImageEdit;
                                string newpath = Path.Combine(EditBufferPath, "filesTmp");
                                string newReplacePath = Path.Combine(EditBufferPath, "files");
                                if (!Directory.Exists(newReplacePath))
                                {
                                    Directory.CreateDirectory(newReplacePath);
                                }
                                // The file named by the first '|' segment of the stored value is
                                // deleted first. For "files\a.png|…", that is buf\files\a.png.
                                // GetFromValue already repointed FilePath to the filesTmp copy, so
                                // this deletion does not remove the source copied below.
                                string oldPath = Path.Combine(EditBufferPath, dataItem.DataItemValue.Split('|')[0]);
                                if (File.Exists(oldPath))
                                {
                                    File.Delete(oldPath);
                                }
                                string[] guidpaths = ucControl.GuidPath.Split('|');
                                if (guidpaths.Length > 0)
                                {
                                    if (!string.IsNullOrEmpty(ucControl.FilePath) && !string.IsNullOrEmpty(guidpaths[0]))
                                    {
                                        // The filesTmp copy is promoted into files under the
                                        // GuidPath file name and then deleted from filesTmp.
                                        File.Copy(ucControl.FilePath, Path.Combine(newReplacePath, Path.GetFileName(guidpaths[0])), true);
                                        ucControl.FilePath = Path.Combine(newReplacePath, Path.GetFileName(guidpaths[0]));
                                        File.Delete(Path.Combine(newpath, Path.GetFileName(guidpaths[0])));
                                    }
                                }
                                dataItem.DataItemValue = ucControl.GuidPath;

                            }
                            else if (ctrl is UCIDCardImage)
                            {
                                //身份证扫描图
                                UCIDCardImage ucControl = ctrl as UCIDCardImage;
                                string newpath = Path.Combine(EditBufferPath, "filesTmp");
                                string newReplacePath = Path.Combine(EditBufferPath, "files");
                                if (!Directory.Exists(newReplacePath))
                                {
                                    Directory.CreateDirectory(newReplacePath);
                                }

                                // Every old card-side file in the comma-separated stored value is
                                // deleted before the new sides are copied.
                                string[] dataItemValue = dataItem.DataItemValue.Split(',');
                                foreach (string path in dataItemValue)
                                {
                                    string path1 = Path.Combine(EditBufferPath, path.Split('|')[0]);
                                    if (File.Exists(path1))
                                    {
                                        File.Delete(path1);
                                    }
                                }
                                string guidpath = "";
                                string[] guidpaths = ucControl.GuidPath.Split(',');
                                string[] paths = ucControl.FilePath.Split(',');
                                for (int i = 0; i < guidpaths.Length; i++)
                                {
                                    string[] gids = guidpaths[i].Split('|');
                                    if (gids.Length > 0)
                                    {
                                        if (!string.IsNullOrEmpty(paths[i]) && !string.IsNullOrEmpty(gids[0]))
                                        {
                                            File.Copy(paths[i], Path.Combine(newReplacePath, Path.GetFileName(gids[0])), true);
                                            guidpath += Path.Combine(newReplacePath, Path.GetFileName(gids[0])) + ",";
                                            File.Delete(Path.Combine(newpath, Path.GetFileName(gids[0])));
                                        }
                                        else
                                        {
                                            guidpath += ",";
                                        }
                                    }
                                }
                                // FilePath becomes the new local paths without the trailing comma,
                                // while the data item stores GuidPath.
                                if (!string.IsNullOrEmpty(guidpath) && guidpath.Length > 2)
                                {
                                    ucControl.FilePath = guidpath.Substring(0, guidpath.Length - 1);
                                }
                                dataItem.DataItemValue = ucControl.GuidPath;
                            }
                            else if (ctrl is CheckBox)
                            {
                                //CheckBox
                                CheckBox ucControl = ctrl as CheckBox;
                                // The checkbox state is stored as "True" or "False".
                                dataItem.DataItemValue = ucControl.Checked.ToString();
                            }
                            else if (ctrl is UCAttachmentList)
                            {
                                //附件
                                UCAttachmentList ucControl = ctrl as UCAttachmentList;
                                string newpath = Path.Combine(EditBufferPath, "filesTmp");
                                string newReplacePath = Path.Combine(EditBufferPath, "files");
                                if (!Directory.Exists(newReplacePath))
                                {
                                    Directory.CreateDirectory(newReplacePath);
                                }

                                string oldPath = "";
                                // Every previously attached file is deleted before the current
                                // list is copied from its sources into files.
                                string[] files = dataItem.DataItemValue.Split(',');
                                foreach (string path in files)
                                {
                                    oldPath = Path.Combine(EditBufferPath, path.Split('|')[0]);

                                    if (File.Exists(oldPath))
                                    {
                                        File.Delete(oldPath);
                                    }
                                }


                                foreach (Control ctrlitem in ucControl.flpAttList.Controls)
                                {
                                    if (ctrlitem is UCAttachmentControl)
                                    {
                                        UCAttachmentControl attctrlControl = ctrlitem as UCAttachmentControl;
                                        string[] guidpaths = attctrlControl.GuidPath.Split('|');
                                        if (guidpaths.Length > 0)
                                        {
                                            if (!string.IsNullOrEmpty(attctrlControl.SourceFilePath) && !string.IsNullOrEmpty(guidpaths[0]))
                                            {
                                                File.Copy(attctrlControl.SourceFilePath, Path.Combine(newReplacePath, Path.GetFileName(guidpaths[0])), true);
                                                attctrlControl.SourceFilePath = Path.Combine(newReplacePath, Path.GetFileName(guidpaths[0]));
                                                File.Delete(Path.Combine(newpath, Path.GetFileName(guidpaths[0])));
                                            }
                                        }
                                    }
                                }
                                dataItem.DataItemValue = ucControl.ExistFiles;
                            }
                            // This is a plain if rather than else-if; since an amount control is
                            // none of the types above, at most one branch applies per control.
                            if (ctrl is UCAmountControl)
                            {
                                UCAmountControl ucControl = ctrl as UCAmountControl;
                                dataItem.DataItemValue = ucControl.MoneyValue;
                            }

                        }
                    }

                }
                // The whole list is written under the root name "dataItemList", including items
                // that have no control.
                XmlSerializerHelper.SerializerToFile(listDataItem, "dataItemList", dataItemXmlFile);
            }
            catch (Exception ex)
            {
                // Errors are logged and rethrown, so SaveData reports the failure.
                LogHelper.WriteLog("保存模板数据出错", ex);
                throw;
            }
        }


        /// <summary>
        /// 设置配置文件中是否加密
        /// </summary>
        /// <param name="isNeedEncrypt"></param>
        private void SetDocPropEncryptAttr(bool isNeedEncrypt)
        {
            // Does nothing when the DocProps file is missing. Otherwise it deserializes the file,
            // sets IsNeedEncrypt and writes it back.
            string docPropsXmlPath = Path.Combine(EditBufferPath, Consts.DocPropsFileName);
            if (!File.Exists(docPropsXmlPath))
            {
                return;
            }
            DocProps docProps = XmlSerializerHelper.DeserializerFromFile<WELRITEC.BaseModel.DocProps>(docPropsXmlPath);
            if (docProps != null)
            {
                docProps.IsNeedEncrypt = isNeedEncrypt;
            }
            XmlSerializerHelper.SerializerToFile<DocProps>(docProps, docPropsXmlPath);
        }
        #region 响应点和评审因素

        /// <summary>
        /// 自动创建响应点
        /// </summary>
        /// <returns></returns>
        private List<RespItemInfo> AutoCreateResItem()
        {
            // Asks the helper for the response items of this chapter type. Errors are logged and
            // null is returned.
            try
            {
                List<RespItemInfo> list = PluginAutoRespItemHelper.Instance(EditBufferPath).AutoAddRespItem(documentStruct.ChapterType, (string)documentStruct.Name,
                    documentStruct.FileId, (string)documentStruct.FileName, 1);
                return list;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("自动生成响应点失败", ex);
                return null;
            }
        }

       

        /// <summary>
        /// Writes "EvaluationFactors&lt;FileId&gt;.xml" in the buffer folder with the factors of
        /// this chapter type. Each factor that has matching response items gets its list replaced
        /// by them; other factors keep their lists. Any error is logged and swallowed.
        /// </summary>
        private void AutoCreateItemEvaluationFactorList()
        {
            string fileName = Path.Combine(EditBufferPath, "EvaluationFactors" + documentStruct.FileId + ".xml");
            try
            {
                List<RespItemInfo> listresp = AutoCreateResItem();
                List<Factor> listFactor = PluginAutoRespItemHelper.Instance(EditBufferPath).GetFactorByChapterType(documentStruct.ChapterType);

                if (listFactor != null)
                {
                    foreach (Factor factor in listFactor)
                    {
                        // A response item matches when its EvalFactorId equals either the factor's
                        // Id or its Code. A factor with Id "f1" and Code "c1" takes items with
                        // "f1" or "c1".
                        List<RespItemInfo> list = listresp.FindAll(o => o.EvalFactorId == factor.Id || o.EvalFactorId == factor.Code);
                        if (list != null && list.Count > 0)
                        {
                            factor.RespItemsList.Clear();
                            factor.RespItemsList.AddRange(list);
                        }
                    }
                }
                XmlSerializerHelper.SerializerToFile(listFactor, fileName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
        #endregion
        #region 评分项内容
        /// <summary>
        /// 查看更多内容
        /// </summary>
        private void labMore_Click(object sender, EventArgs e)
        {
            // Opens a non-modal window showing the evaluation memo loaded at form load.
            FrmMoreFactorMemo frmMemo = new FrmMoreFactorMemo(evalMemo);
            frmMemo.Show();
        }
        #endregion
        private void FrmFillBidFile_Load(object sender, EventArgs e)
        {
            // The memo is looked up by chapter type. When it is empty, the summary bar is hidden;
            // otherwise its text is shown in labMemo.
            evalMemo = PluginAutoRespItemHelper.Instance(EditBufferPath).GetEvalMemoByChapterType(documentStruct.ChapterType);
            if (string.IsNullOrEmpty(evalMemo))
            {
                pnlSignUpSummary.Visible = false;
                return;
            }
            else
                labMemo.Text = evalMemo;
        }

        private void panelMain_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the shared preview filling panelMain after a resize.
            if (Consts.PDFEditorForFinish != null)
            {
                Consts.PDFEditorForFinish.Size = panelMain.Size;
                Consts.PDFEditorForFinish.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// 用于顶部选项卡切换界面的操作（显示界面操作）
        /// </summary>
        private void FrmFillBidFile_VisibleChanged(object sender, EventArgs e)
        {
            // The preview is shared between forms, so it is resized and docked again whenever this
            // form becomes visible.
            if (Consts.PDFEditorForFinish != null)
            {
               
                Consts.PDFEditorForFinish.Size = panelMain.Size;
                Consts.PDFEditorForFinish.Dock = DockStyle.Fill;
            }
        }

        #region  报价函和投标保证金
        /// <summary>
        /// 拆分包报价同步
        /// </summary>
        /// <param name="editBufferPath">小范本文件夹路径</param>
        /// <param name="docStru">信息项</param>
        /// <param name="recvlist">数据项列表</param>
        /// <returns></returns>
        public bool SynchronousData(string editBufferPath, BidFileIndexItem docStru, List<DataItem> recvlist)
        {
            // Applies received amounts to this chapter's document and regenerates its PDF. The
            // steps are: reload the bookmarks, copy each received value onto the data item with
            // the same id (unmatched values are ignored), and rebuild the combined price text.
            // SetlistBookMarkItem then fills the bookmarks and ReplaceBookMarkPDF writes the file.
            // Returns false if the bookmarks cannot be loaded or the write fails.
            String errorMsg="";
            if (!initDataController.LoadWordBookMark(listBookMarkItem, wordFilePath, documentStruct, strNoBidEditType, out errorMsg))
            {
                FrmMessage.ShowModal("同步数据时," + errorMsg);
                return false;
            }
            foreach (DataItem recvItem in recvlist)
            {
                DataItem item = listDataItem.Find(o => o.DataItemId == recvItem.DataItemId);
                if (item != null)
                {
                    item.DataItemValue = recvItem.DataItemValue;
                }
            }

            // When both a received lowercase price and a combined price item exist, the combined
            // item is rewritten as an "edit" item. Its text has the form "(小写)<value>元,
            // (大写)<uppercase>", and an unparseable value yields the uppercase text for 0.
            DataItem price = recvlist.Find(o => o.DataItemId == Consts.BidPriceXXDataItemId);
            DataItem prince2 = listDataItem.Find(o => o.DataItemId == Consts.BidPriceDataItemId);
            if (prince2 != null && price !=null)
            {
                decimal priceXX = 0;
                decimal.TryParse(price.DataItemValue, out priceXX);
                prince2.EditType = "edit";
                prince2.DataItemValue = string.Format("(小写){0}元, (大写){1}", price.DataItemValue, rmbConvert.RMBMoney(priceXX));
            }
            SetlistBookMarkItem(listDataItem, editBufferPath);
            bool success = ReplaceBookMarkPDF(listBookMarkItem, wordFilePath, editBufferPath, docStru);
            return success;
        }


        /// <summary>
        /// 将数据项的值设置到书签中
        /// </summary>
        /// <param name="dataList">数据项列表</param>
        /// <param name="eidtPath">编辑系统路径</param>
        public void SetlistBookMarkItem(List<DataItem> dataList, string eidtPath)
        {
            // For every bookmark whose DataId matches a data item, this sets the type code from
            // the item's EditType and copies the item's value verbatim. Bookmarks without a
            // matching item keep their old values. Files referenced by image, ID card and
            // attachment items are copied into filesTmp, where FrmSavePDF reads them.
            foreach (BookMarkItem bookMarkItem in listBookMarkItem)
            {
                DataItem item = dataList.Find(o => o.DataItemId == bookMarkItem.DataId);
                if (item != null)
                {
                    if (item.EditType == "edit")
                    {
                        bookMarkItem.BookMarkType = "01";
                    }
                    else if (item.EditType == "dateTimePicker")
                    {
                        bookMarkItem.BookMarkType = "01";
                    }
                    else if (item.EditType == "dropdownlist") //下拉
                    {
                        bookMarkItem.BookMarkType = "01";
                    }
                    else if (item.EditType == "editorDropdownlist") //组合框
                    {
                        bookMarkItem.BookMarkType = "01";
                    }
                    else if (item.EditType == "union") //组合项
                    {
                        bookMarkItem.BookMarkType = "01";
                    }
                    else if (item.EditType == "image") //图片
                    {
                        bookMarkItem.BookMarkType = "02";
                        string newpath = Path.Combine(eidtPath, "filesTmp");
                        //创建文件值,注意：文件名应为存储的值
                        if (!Directory.Exists(newpath))
                        {
                            Directory.CreateDirectory(newpath);
                        }
                        // Each comma entry's first '|' segment is a path relative to eidtPath.
                        // "files\a.pdf|x,files\b.pdf|y" copies a.pdf and b.pdf into filesTmp, and
                        // missing files are skipped.
                        string[] files = item.DataItemValue.Split(',');
                        foreach (string file in files)
                        {
                            string[] guidpaths = file.Split('|');
                            if (guidpaths.Length > 0)
                            {
                                //原始路径
                                string path = Path.Combine(eidtPath, guidpaths[0]);
                                if (File.Exists(path))
                                {
                                    File.Copy(path, Path.Combine(newpath, Path.GetFileName(guidpaths[0])), true);
                                }
                            }
                        }
                    }
                    else if (item.EditType == "idCardImage") //身份扫描图片
                    {
                        bookMarkItem.BookMarkType = "06";
                        string newpath = Path.Combine(eidtPath, "filesTmp");
                        //创建文件值,注意：文件名应为存储的值
                        if (!Directory.Exists(newpath))
                        {
                            Directory.CreateDirectory(newpath);
                        }
                        string[] files = item.DataItemValue.Split(',');
                        foreach (string file in files)
                        {
                            string[] guidpaths = file.Split('|');
                            if (guidpaths.Length > 0)
                            {
                                //原始路径
                                string path = Path.Combine(eidtPath, guidpaths[0]);
                                if (File.Exists(path))
                                {
                                    File.Copy(path, Path.Combine(newpath, Path.GetFileName(guidpaths[0])), true);
                                }
                            }
                        }
                    }
                    else if (item.EditType == "checkBox") //复选框
                    {
                        bookMarkItem.BookMarkType = "03";
                    }
                    else if (item.EditType == "attachment") //附件
                    {
                        bookMarkItem.BookMarkType = "04";
                        string newpath = Path.Combine(eidtPath, "filesTmp");
                        //创建文件值,注意：文件名应为存储的值
                        if (!Directory.Exists(newpath))
                        {
                            Directory.CreateDirectory(newpath);
                        }
                        string[] files = item.DataItemValue.Split(',');
                        foreach (string file in files)
                        {
                            string[] guidpaths = file.Split('|');
                            if (guidpaths.Length > 0)
                            {
                                //原始路径
                                string path = Path.Combine(eidtPath, guidpaths[0]);
                                if (File.Exists(path))
                                {
                                    File.Copy(path, Path.Combine(newpath, Path.GetFileName(guidpaths[0])), true);
                                }
                            }
                        }
                    }
                    else if (item.EditType == "rmbMoney") //价钱
                    {
                        bookMarkItem.BookMarkType = "01";
                    }
                    else if (item.EditType == "table") //表格
                    {
                        bookMarkItem.BookMarkType = "05";
                    }

                    // Price and bid security items are always written as plain text with code
                    // "01", overriding the code from their EditType.
                    if (item.DataItemId == Consts.BidPriceDataItemId || item.DataItemId == Consts.BidPriceXXDataItemId || item.DataItemId == Consts.BidPriceDXDataItemId || item.DataItemId == Consts.BidBoundDataItemId)
                    {
                        bookMarkItem.BookMarkType = "01";
                    }
                    bookMarkItem.BookMarkValue = item.DataItemValue;
                }
            }
            
        }
        /// <summary>
        /// 替换书签并生成PDF
        /// </summary>
        /// <param name="listBookMarkItem">书签列表</param>
        /// <param name="wordFilePath">富文本路径</param>
        /// <param name="editBufferPath">小范本路径</param>
        /// <param name="documentStruct">数据</param>
        /// <returns></returns>
        public bool ReplaceBookMarkPDF(List<BookMarkItem> listBookMarkItem, string wordFilePath, string editBufferPath, BidFileIndexItem documentStruct)
        {
            try
            {
                // The preview is closed when the PDF cannot be opened exclusively, so FrmSavePDF
                // can rewrite it. IsFileLocked also returns true for a missing file.
                if (IsFileLocked(Path.Combine(editBufferPath, documentStruct.FileId + ".pdf")))
                {
                    Consts.PDFEditorForFinish.ClosePDFFile();
                }
                // On OK the method serializes the data items, deletes the temp copies, marks the
                // chapter filled and reports "success". On any other result it deletes the PDF,
                // clears FileId and marks the chapter not filled. If an exception is thrown, it
                // deletes both the xml and the PDF but keeps FileId.
                using (FrmSavePDF frmSavePDF = new FrmSavePDF(listBookMarkItem, wordFilePath, editBufferPath, documentStruct))
                if (frmSavePDF.ShowDialog() == DialogResult.OK)
                {
                    string dataItemXmlFile = Path.Combine(editBufferPath, documentStruct.FileId + ".xml");
                    XmlSerializerHelper.SerializerToFile(listDataItem, "dataItemList", dataItemXmlFile);
                    DeleteAttTmpFile(editBufferPath); //删除附件
                    if (documentStruct != null)
                    {
                        documentStruct.FileName = documentStruct.FileId + ".pdf";
                        documentStruct.IsHaveWaterMark = "false";
                        documentStruct.IsHaveSignature = "false";
                        documentStruct.IsComplete = IsCompleteData();
                        documentStruct.IsNeedMerge = "true";
                        documentStruct.FileModifyTime = DateTime.Now;
                        documentStruct.IsFillSuccess = true;
                        // PageCount is 0 when no preview exists.
                        int pageCount = Consts.PDFEditorForFinish == null ? 0 : Consts.PDFEditorForFinish.GetPageCount();
                        documentStruct.PageCount = pageCount;
                        if (tMessage != null)
                        {
                            tMessage("success");
                        }
                    }
                    // Passes true here, where SaveData passes false for the same argument.
                    dataItemInfoController.SaveAllSameDataItem(editBufferPath, listDataItem,priceDataItem,bidBoundDataItem, true);
                    return true;
                }
                string  filePathTo = Path.Combine(editBufferPath, documentStruct.FileId + ".pdf");
                if (File.Exists(filePathTo))
                {
                    File.Delete(filePathTo);
                }
                // With FileId cleared, the next LoadPdfFile finds no PDF and regenerates it under
                // a new GUID.
                documentStruct.FileId = "";
                documentStruct.IsHaveWaterMark = "false";
                documentStruct.IsHaveSignature = "false";
                documentStruct.IsComplete = false;
                documentStruct.IsNeedMerge = "true";
                documentStruct.FileModifyTime = DateTime.Now;
                documentStruct.IsFillSuccess = false;
                documentStruct.PageCount = 0;
                FrmMessage.ShowModal(string.Format("信息同步到{0}中失败,请重新填写该节点下的数据。", documentStruct.Name));
                return false;
            }
            catch (Exception)
            {
                string dataItemXmlFile = Path.Combine(editBufferPath, documentStruct.FileId + ".xml");
                if (File.Exists(dataItemXmlFile))
                {
                    File.Delete(dataItemXmlFile);
                }
                string  filePathTo = Path.Combine(editBufferPath, documentStruct.FileId + ".pdf");
                if (File.Exists(filePathTo))
                {
                    File.Delete(filePathTo);
                }
                documentStruct.IsHaveWaterMark = "false";
                documentStruct.IsHaveSignature = "false";
                documentStruct.IsComplete = false;
                documentStruct.IsNeedMerge = "true";
                documentStruct.FileModifyTime = DateTime.Now;
                documentStruct.IsFillSuccess = false;
                documentStruct.PageCount = 0;
                FrmMessage.ShowModal(string.Format("信息同步到{0}中失败,请重新填写该节点下的数据。", documentStruct.Name));
                return false;
            }
            finally
            {
                // The DocProps encrypt flag is set on every outcome, including failures.
                SetDocPropEncryptAttr(true);
            }
        }

        /// <summary>
        /// 删除附件和图片的临时文件
        /// </summary>
        /// <param name="editPath"></param>
        public void DeleteAttTmpFile(string editPath)
        {
            // For each image, ID card or attachment item, the filesTmp copy of every referenced
            // file is deleted, but only when the original under editPath still exists. Copies
            // whose original is missing stay in filesTmp. The filesTmp folder is created if
            // absent.
            foreach (DataItem item in listDataItem)
            {
                //附件
                if (item.EditType == "idCardImage" || item.EditType == "image" || item.EditType == "attachment")
                {
                    string newpath = Path.Combine(editPath, "filesTmp");
                    //创建文件值,注意：文件名应为存储的值
                    if (!Directory.Exists(newpath))
                    {
                        Directory.CreateDirectory(newpath);
                    }
                    string[] files = item.DataItemValue.Split(',');
                    foreach (string file in files)
                    {
                        string[] guidpaths = file.Split('|');
                        if (guidpaths.Length > 0)
                        {
                            //原始路径
                            string path = Path.Combine(editPath, guidpaths[0]);
                            if (File.Exists(path))
                            {
                                if (File.Exists(Path.Combine(newpath, Path.GetFileName(guidpaths[0])))) 
                                {
                                    File.Delete(Path.Combine(newpath, Path.GetFileName(guidpaths[0])));
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region 创建合并金额的数据项报价与投标保证金
        public void CreatePriceAllDataItem(string priceXX="0")
        {
            // Replaces priceDataItem on every call. A missing or "0" argument is swapped for the
            // locally saved value of BidPriceALLDataItemId, so a fresh form shows the last saved
            // combined price.
            priceDataItem = new DataItem();
            priceDataItem.DataItemId = Consts.BidPriceALLDataItemId;
            if (string.IsNullOrEmpty(priceXX) || priceXX == "0")
            {
                priceXX = dataItemInfoController.GetLocalValue(priceDataItem.DataItemId);
            }
            priceDataItem.DataItemValue = priceXX;
            priceDataItem.EditType = "rmbMoney";
            priceDataItem.DataType = "string";
            priceDataItem.DataItemName ="投标总报价(需报价表同步)";
        }
        public DataItem CreateBidBoundAllDataItem(string bidBoundXX = "0")
        {
            // Replaces bidBoundDataItem on every call and returns the new object. A missing or "0"
            // argument loads the locally saved combined bid security value.
            bidBoundDataItem = new DataItem();
            bidBoundDataItem.DataItemId = Consts.BidBoundALLDataItemId;
            if (string.IsNullOrEmpty(bidBoundXX) ||bidBoundXX=="0")
            {
                bidBoundXX = dataItemInfoController.GetLocalValue(bidBoundDataItem.DataItemId);
            }
            bidBoundDataItem.DataItemValue = bidBoundXX;
            bidBoundDataItem.EditType = "rmbMoney";
            bidBoundDataItem.DataType = "string";
            bidBoundDataItem.DataItemName = "投标保证金金额";
            return bidBoundDataItem;
        }
        #endregion

        public delegate void RadioCheckHandle(object sender, EventArgs e);
        /// <summary>
        /// Handler type of EventSaveBidFileIndexItem; it receives the chapter's updated index item.
        /// </summary>
        public delegate void SaveBidFileIndexItem(BidFileIndexItem docStru);
        public delegate void TableSaveHandle(string tableXmlPath, string tableType, string tableName);
    }
}
