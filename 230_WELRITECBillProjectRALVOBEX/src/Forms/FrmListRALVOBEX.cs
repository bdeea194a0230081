/*
 * Embeds a ProjectMainForm inside pnlMain and keeps a bill index item at the front of
 * Consts.BillFileInfoList. SaveData then turns the bill into bill.xml and bill.pdf under
 * Consts.BidEditPath and reads a total price back. InitBillRALVOBEX must run first, because it
 * creates the embedded form that SaveData and GetTotalPriceFromRALVOBEXBill call into.
 * isCreateFinish is false only while SaveData is generating files, so other code can poll
 * IsCreateFinish.
 */
using Comm.Controls;
using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.Bill.RALVOBEX.DBUtility;
using WELRITEC.BaseLibrary;
using WELRITEC.FrmMessageBox;
using WELRITEC.BaseModel;
using WELRITEC.BillProject;
using WELRITEC.BillProject.RALVOBEX;
using WELRITEC.BidFileBaseData;
using WELRITEC.BidFileBaseData.View;
using WELRITEC.BidFileBaseData.View.Control;
using WELRITEC.ReportByFR;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;

namespace WELRITEC.BillProject.RALVOBEX.Forms
{
    public partial class FrmListRALVOBEX : Form
    {
        /// <summary>
        /// Created in InitBillRALVOBEX and null until then.
        /// </summary>
        private ProjectMainForm _projectMainForm = null;
        /// <summary>
        /// The bill entry shared with Consts.BillFileInfoList. It is either taken from that list,
        /// kept from an earlier call, or built by InitialBillFile.
        /// </summary>
        private BidFileIndexItem _billItem = null;

        private bool isCreateFinish = false;

        public FrmListRALVOBEX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化清单
        /// </summary>
        public void InitBillRALVOBEX()
        {
            this._projectMainForm = new ProjectMainForm();
            this._projectMainForm.InitProject(Consts.BidEditPath, Consts.RALVOBEXBillTemplateDBPath);
            this.EmbedControl(this._projectMainForm, this.pnlMain);
            this._projectMainForm.Show();
            this._projectMainForm.BringToFront();
            this._projectMainForm.Refresh();
            //--------------
            if (Consts.BillFileInfoList == null || Consts.BillFileInfoList.Count == 0)
            {
                // The list was null or empty. An item kept from an earlier call is reused before a
                // new one is built.
                Consts.BillFileInfoList = new List<BidFileIndexItem>();
                if (this._billItem != null)
                {
                    Consts.BillFileInfoList.Insert(0, this._billItem);
                }
                else
                {
                    InitialBillFile();
                }
            }
            else
            {
                // Only the first item whose Type matches "bill" in any letter case is taken. For
                // example, the "Bill" item built by InitialBillFile matches.
                foreach (var item in Consts.BillFileInfoList)
                {
                    if (item.Type.ToLower() == "bill")
                    {
                        this._billItem = item;
                        Consts.BillFileInfoList.Remove(item);
                        // The break must follow Remove at once. Going on with a foreach over a
                        // List that has just changed would throw.
                        break;
                    }
                }
                // Puts the found item back at index 0, so the bill always comes first in the list.
                if (this._billItem != null)
                {
                    Consts.BillFileInfoList.Insert(0, this._billItem);
                }
                else
                {
                    InitialBillFile();
                }
            }
        }

        /// <summary>
        /// 初始化清单信息
        /// </summary>
        private void InitialBillFile()
        {
            if (this._billItem == null)
            {
                this._billItem = new BidFileIndexItem
                {
                    Name = "工程量清单",
                    FileId = "bill",
                    Type = "Bill",
                    FileName = "清单文件.pdf",
                };
                // Only reached when the list already exists, which both callers make sure of.
                Consts.BillFileInfoList.Insert(0, this._billItem);
            }
        }

        /// <summary>
        /// 将一个窗体或控件置于一个父窗体或容器中
        /// </summary>
        /// <param name="control">要置于父窗体中的窗体</param>
        /// <param name="parentControl">父窗体或容器</param>
        public void EmbedControl(Control control, Control parentControl)
        {
            // A Form must stop being top-level before it can get a parent; WinForms rejects a
            // top-level control as a child. It is hidden while it is moved.
            if (control is Form)
            {
                ((Form)control).TopLevel = false;
                ((Form)control).FormBorderStyle = FormBorderStyle.None;
                control.Visible = false;
            }
            control.Parent = parentControl;
            control.Dock = DockStyle.Fill;
            control.Visible = true;
        }

        /// <summary>
        /// 完成初始化
        /// </summary>
        public bool IsCreateFinish
        {
            get { return isCreateFinish; }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public string SaveData()
        {
            // Stays "" when nothing changed and both files exist, and also when generation fails.
            // A caller gets a price only after a fresh generation.
            string totalPrice = "";
            // Marked finished up front, so the case where nothing is regenerated also reports
            // finished.
            this.isCreateFinish = true;
            //--------------
            string xmlFileName = Consts.BidEditPath + "\\bill.xml";
            string pdfFileName = Consts.BidEditPath + "\\bill.pdf";
            // 判断是否有改动，若没有改动，则直接返回
            if (_projectMainForm.GetIsChangeData() || !System.IO.File.Exists(pdfFileName) || !System.IO.File.Exists(xmlFileName))
            {
                // Both helper flags are set whenever regeneration starts, even if a later step
                // fails.
                BidFileIndexHelper.SetDocPropEncryptAttr(true);
                BidFileIndexHelper.SetIsGenerateAttr(true);
                //--------------
                this.isCreateFinish = false;
                CtrlTipsBox.Instance().InitTip("正在生成清单相关文件...");
                SetTip();
                try
                {
                    bool bRet = _projectMainForm.ExportXML();
                    if (!bRet)
                    {
                        FrmMessage.ShowModal("清单XML文件生成失败！");
                        // The finally block below still runs on this early return, hiding the tip
                        // box and setting isCreateFinish back to true.
                        return totalPrice;
                    }
                    //--------------
                    this._billItem.IsHaveWaterMark = "false";
                    this._billItem.IsHaveSignature = "false";

                    string dbFileName = Consts.BidEditPath + "\\bill.mdb";
                    string reportPath = WELRITEC.BaseLibrary.Application.GetApplicationReportPath() + @"\RALVOBEX"; // 单位工程对应的报表路径
                    FrmMain projectReportFrmMain = new FrmMain(dbFileName, reportPath, "02");
                    try
                    {
                        // The report steps run in order: open the database, load the report list,
                        // build the reports, then export the PDF. The finally closes and disposes
                        // the report form even when a step throws, and that exception then reaches
                        // the outer catch.
                        projectReportFrmMain.OpenDataBase();
                        projectReportFrmMain.LoadReportNaviView();
                        projectReportFrmMain.BatchBuildReport();
                        projectReportFrmMain.ExportToPDF(pdfFileName);
                    }
                    finally
                    {
                        projectReportFrmMain.CloseDataBase();
                        projectReportFrmMain.Dispose();
                    }
                    CtrlTipsBox.Instance().InitTip("生成清单相关文件成功!");
                    SetTip();

                    // Read only after a successful export.
                    totalPrice = GetTotalPrice(dbFileName);
                }
                catch (Exception ex)
                {
                    Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                    FrmMessage.ShowModal("清单PDF文件生成失败！" + ex.Message);
                }
                finally
                {
                    CtrlTipsBox.Instance().Visible = false;
                    this.isCreateFinish = true;
                }
            }
            //--------------
            return totalPrice;
        }

        /// <summary>
        /// 获取总报价
        /// </summary>
        private string GetTotalPrice(string billDBFile, string infoCode="GCGCZZJX")
        {
            // A missing or empty path gives "" without running the query.
            if (string.IsNullOrEmpty(billDBFile) || !System.IO.File.Exists(billDBFile))
            {
                return "";
            }
            //--------------
            string strSql = "select INFO_CONTENT from obe_project_Information where INFO_CODE = ?";
            // infoCode defaults to "GCGCZZJX"; a null value is sent as "".
            OleDbParameter[] odps = { new OleDbParameter("@INFO_CODE", infoCode ?? "") };
            object ret = AccessHelper.ExecuteScalar(strSql, odps);
            // No matching row, or a NULL INFO_CONTENT, gives "" rather than throwing.
            if (ret is DBNull || ret == null) return "";
            return ret.ToString();
        }

        /// <summary>
        /// 设置弹出框
        /// </summary>
        private void SetTip()
        {
            // Used after each InitTip call so the new message shows at once on top of the form.
            CtrlTipsBox.Instance().Visible = true;
            CtrlTipsBox.Instance().BringToFront();
            CtrlTipsBox.Instance().Refresh();
        }

        /// <summary>
        /// Reads the price through the embedded project form with the same info code that
        /// GetTotalPrice uses. It needs InitBillRALVOBEX to have run first.
        /// </summary>
        public string GetTotalPriceFromRALVOBEXBill()
        {
            return this._projectMainForm.GetTotalPriceFromRALVOBEXBill("GCGCZZJX");
        }
    }
}
