/*
 * Shows, page by page, the notices for which experts can be drawn, and passes the chosen notice's
 * project details to a subscriber. Loading the control, the search button and page turns each
 * start a thread that runs getNoticelist. That method reads the search text on the UI thread,
 * fetches one page from the project service and pushes the row count and rows back through Invoke.
 * Clicking a row's operation cell sets loadingProject and starts getProjectInfo, which fills
 * _bidProjectInfo from the tender project details and raises labDelegateEvent on that worker
 * thread. The create-apply label raises the same event with two nulls.
 */
using WELRITEC.ExpertLibraryService.Model;
using WELRITEC.GlobalTimer;
using WELRITEC.PublicBiddingInfoService;
using WELRITEC.PublicBiddingInfoService.Model;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ExpertLib.Views
{
    public partial class CtrlExtractNotice : UserControl
    {
        /// <summary>
        /// Raised with (null, null) from the apply label, or with the filled project and apply info
        /// after a row is picked; that second call reaches subscribers on a background thread.
        /// </summary>
        public event labDelegate labDelegateEvent;

        /// <summary>
        /// Written through the service's out parameter and parsed into RecordCount only when it is
        /// non-empty.
        /// </summary>
        private string totalCount = "0";
        private string pageNo;
        private string pageSize;
        private string tendCode;
        private string NoticeName;
        private string NoticeId;
        private BidProjectInfo _bidProjectInfo = new BidProjectInfo();
        private ExtractApplyInfo _extractApplyInfo = new ExtractApplyInfo();
        private DateTime cdt = GlobalTimer._ServerTime;
        /// <summary>
        /// The current page's rows, replaced on every fetch and also read by the index column's
        /// getter.
        /// </summary>
        List<CountryNotice> CountryNoticeList;
        private readonly object noticeListLock = new object();
        /// <summary>
        /// Blocks further cell clicks while one detail lookup is running.
        /// </summary>
        private volatile bool loadingProject;

        public CtrlExtractNotice()
        {
            InitializeComponent();
            var na3 = new FlagRendererEx();
            // Every row shows the same flag and text, because the getter below always returns
            // ecoEdit.
            na3.Add(ExtractConditionOper.ecoEdit, new System.Drawing.Bitmap(ExpertLib.Properties.Resources.transparent), "申请抽取专家", System.Drawing.Color.Blue);
            clmoperation.Renderer = na3;
            clmoperation.AspectGetter = obj => ExtractConditionOper.ecoEdit;
            // Shows the row's 1-based position in the current page, found by NoticeId; for
            // example, the third notice in the list shows 3.
            clmindex.AspectGetter = rowObject => (CountryNoticeList.FindIndex(a => a.NoticeId == ((CountryNotice)rowObject).NoticeId)) + 1;
            // Page 1 with 10 rows per page; Load sets page 1 again before the first fetch.
            ctrlPage2.CurrentPageNumber = 1;
            ctrlPage2.PageSize = 10;
        }

        /// <summary>
        /// Refetches on a new thread using the pager's new page number.
        /// </summary>
        private void ctrlPage2_EventTurnPage()
        {
            System.Threading.Thread thread = new System.Threading.Thread(getNoticelist);
            thread.Start();
        }


        private void getNoticelist()
        {
            // Lets overlapping fetches from repeated clicks or page turns run one at a time, so
            // CountryNoticeList and totalCount are not written by two threads at once.
            lock (noticeListLock)
            {
                string message = "";
                string search = "";
                // Invoke waits for the UI thread to read the text, and the lock stays held
                // meanwhile.
                this.Invoke(new MethodInvoker(() => search = txtSearch.Text.Trim()));
                // ctrlPage2 is read from this worker thread; totalCount is written here and read
                // inside the Invoke below.
                CountryNoticeList = PublicBiddingInfoServiceFactory.GetProjectService().GetCanExpertNoticeList(FrmMain._userInfo.LoginAccount, "", FrmMain._userInfo.LoginAccountPassword, search, "", "", ctrlPage2.CurrentPageNumber.ToString(), ctrlPage2.PageSize.ToString(),
                out totalCount, ref message);

                this.Invoke(new MethodInvoker(() =>
                {
                    // A null or empty count leaves RecordCount unchanged; non-numeric text would
                    // make int.Parse throw.
                    if (totalCount != null && totalCount != "")
                    {
                        ctrlPage2.RecordCount = int.Parse(totalCount);
                    }
                    objectListViewF.Objects = CountryNoticeList;
                    if (CountryNoticeList == null && !string.IsNullOrEmpty(message))
                    {
                        MessageBox.Show(message);
                    }
                }));
            }

        }

        private void labExtractApply_Click(object sender, EventArgs e)
        {
            if (labDelegateEvent != null)
            {
                labDelegateEvent(null, null);
            }
        }

        private void objectListViewF_CellClick(object sender, CellClickEventArgs e)
        {
            // Acts only when the hit carries UserData 1 and no lookup is already running.
            if (e.HitTest.UserData != null && (int)e.HitTest.UserData == 1 && !loadingProject)
            {
                var curItem = e.Item.RowObject as CountryNotice;
                NoticeName = curItem.NoticeName;
                tendCode = curItem.TenderProjectCode;
                NoticeId = curItem.NoticeId;
                _bidProjectInfo = new BidProjectInfo();
                _bidProjectInfo.NoticeUrl = curItem.CmsBulletinUrl;
                // NoticeType "2" gives ExpertType "00"; any other value gives "01".
                if (curItem.NoticeType == "2")
                {
                    _extractApplyInfo.ExpertType = "00";
                }
                else
                {
                    _extractApplyInfo.ExpertType = "01";
                }
                System.Threading.Thread thread = new System.Threading.Thread(getProjectInfo);
                // Set before Start, so a second click cannot get in before the thread begins.
                loadingProject = true;
                thread.Start();
            }
        }

        /// <summary>
        /// Runs on a worker thread and reads tendCode, NoticeId and NoticeName, which the click set
        /// just before.
        /// </summary>
        private void getProjectInfo()
        {
            string message = "";
            var extList = PublicBiddingInfoServiceFactory.GetProjectService().GetTenderProjectDetailByCode(FrmMain._userInfo.LoginAccount, "", FrmMain._userInfo.LoginAccountPassword, tendCode, ref message);
            // If no details come back, the event still fires with only the clicked notice's URL set.
            if (extList != null)
            {
                _bidProjectInfo.TenderProjectNoticeId = NoticeId;
                _bidProjectInfo.TenderProjectCode = extList.ProjectCode;
                _bidProjectInfo.TenderProjectName = extList.TenderProjectName;
                _bidProjectInfo.NoticeName = NoticeName;
                _bidProjectInfo.TenderOrganizeType = extList.TenderOrganizeFormName;
                // Tenderer and agency fields stay empty when the details lack them.
                if (extList.TenderInfoList != null && extList.TenderInfoList.Any())
                {
                    _bidProjectInfo.TendererName = extList.TenderInfoList[0].TenderName;
                    _bidProjectInfo.TendererContacts = extList.TenderInfoList[0].TenderContactor;
                    _bidProjectInfo.TendererContactsInformation = extList.TenderInfoList[0].TenderPhoneNumber;
                    _bidProjectInfo.TendererCreditCode = extList.TenderInfoList[0].TenderCode;
                }
                if (extList.TenderAgencyInfo != null)
                {
                    _bidProjectInfo.TenderAgencyName = extList.TenderAgencyInfo.TenderAgencyName;
                    _bidProjectInfo.TenderAgencyContacts = extList.TenderAgencyInfo.TenderAgencyContactor;
                    _bidProjectInfo.TenderAgencyContactsInformation = extList.TenderAgencyInfo.TenderAgencyPhoneNumber;
                    _bidProjectInfo.TenderAgencyCreditCode = extList.TenderAgencyInfo.TenderAgencyCode;
                }
                _bidProjectInfo.TenderMode = extList.TenderMode;
                _bidProjectInfo.TenderModeName = extList.TenderModeName;

            }
            if (labDelegateEvent != null)
            {
                labDelegateEvent(_bidProjectInfo, _extractApplyInfo);
            }
            // Cleared only after the handler returns, so clicks stay blocked for as long as the
            // subscriber takes.
            loadingProject = false;
        }

        public delegate void labDelegate(BidProjectInfo bidProjectInfo, ExtractApplyInfo extractApplyInfo);

        private void btnCheck_Click(object sender, EventArgs e)
        {
            System.Threading.Thread thread = new System.Threading.Thread(getNoticelist);
            thread.Start();
        }

        private void CtrlExtractNotice_Load(object sender, EventArgs e)
        {
            // Every load begins again at the first page.
            ctrlPage2.CurrentPageNumber = 1;
            System.Threading.Thread thread = new System.Threading.Thread(getNoticelist);
            thread.Start();
        }
    }
}
