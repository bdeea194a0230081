using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using WELRITEC.BidFileMaker.Common;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.BidFileMaker
{
    /// <summary>
    /// 清单页（清单类型 01，河北版本清单）：编辑目录中的 bill.mdb 由 119 的清单项目（BillForm.ProjectMainForm，
    /// 模板在 Consts.BillTemplateDBPath）编辑；保存时生成 bill.xml 和清单文件 bill.pdf，总价取自工程信息
    /// </summary>
    public class FrmListBridato : Form
    {
        private readonly BillForm.ProjectMainForm projectMainForm;
        private BidFileIndexItem billItem;
        private bool isCreateFinish = false;

        public FrmListBridato()
        {
            projectMainForm = new BillForm.ProjectMainForm(Consts.BidEditPath, Consts.BillTemplateDBPath);
            projectMainForm.TopLevel = false;
            projectMainForm.FormBorderStyle = FormBorderStyle.None;
            projectMainForm.Dock = DockStyle.Fill;
            projectMainForm.Parent = this;
            projectMainForm.Visible = true;
            InitBill();
        }

        /// <summary>
        /// 记录清单节点（放在清单文件列表的第一位）
        /// </summary>
        private void InitBill()
        {
            if (Consts.BillFileInfoList == null)
            {
                Consts.BillFileInfoList = new List<BidFileIndexItem>();
            }
            billItem = Consts.BillFileInfoList.Find(o => o.Type != null && o.Type.ToLower() == "bill");
            if (billItem != null)
            {
                Consts.BillFileInfoList.Remove(billItem);
            }
            else
            {
                billItem = new BidFileIndexItem { Name = "工程量清单", FileId = "bill", Type = "Bill", FileName = "清单文件.pdf" };
            }
            Consts.BillFileInfoList.Insert(0, billItem);
        }

        /// <summary>
        /// 清单文件是否已生成
        /// </summary>
        public bool IsCreateFinish
        {
            get { return isCreateFinish; }
        }

        /// <summary>
        /// 保存：清单有改动或清单文件不全时导出 bill.xml，并按报表目录的清单报表生成 bill.pdf
        /// </summary>
        public void SaveData()
        {
            isCreateFinish = true;
            string xmlFileName = Path.Combine(Consts.BidEditPath, "bill.xml");
            string pdfFileName = Path.Combine(Consts.BidEditPath, "bill.pdf");
            if (!projectMainForm.GetIsChangeData() && File.Exists(xmlFileName) && File.Exists(pdfFileName))
            {
                return;
            }
            isCreateFinish = false;
            try
            {
                if (!projectMainForm.ExportXML())
                {
                    FrmMessage.ShowModal("清单XML文件生成失败！");
                    return;
                }
                billItem.IsHaveWaterMark = "false";
                billItem.IsHaveSignature = "false";
                WELRITEC.ReportByFR.FrmMain report = new WELRITEC.ReportByFR.FrmMain(Path.Combine(Consts.BidEditPath, "bill.mdb"), WELRITEC.BaseLibrary.Application.GetApplicationReportPath() + @"\Bridato", "02");
                try
                {
                    report.OpenDataBase();
                    report.LoadReportNaviView();
                    report.BatchBuildReport();
                    report.ExportToPDF(pdfFileName);
                }
                finally
                {
                    report.CloseDataBase();
                    report.Dispose();
                }
                isCreateFinish = true;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                FrmMessage.ShowModal("清单PDF文件生成失败！" + ex.Message);
            }
        }

        /// <summary>
        /// 清单的投标总价
        /// </summary>
        public string GetTotalPrice()
        {
            return projectMainForm.GetProjectInfo("GCGCZZJX");
        }
    }
}
