/*
 * Lets the user pick one of two packaging options for the tender in Constants.tenderId, saves that
 * choice, and then shows the matching child control. RefreshData and btnGo_Click both go through
 * StartAsyncPool. Its loader calls AsyncLoadData to do the work, then AsyncLoadDataComplete to
 * update the screen, and the LoaderPool value chooses the branch in each. The string _packStatus
 * is shared by every step: the option click handlers set it to "00" or "01", and the save,
 * completion handlers, SavePackageInfo and OnReturnDefaultForm read it. CtrlBidSection and
 * CtrlSetCeilingPrice are each created and embedded once, then only brought to front.
 */
using Comm.Library.Asynchronous;
using WELRITEC.BaseLibrary;

namespace WELRITEC.ProjectManage.Views
{
    #region Using Directives

    using System;
    using System.Windows.Forms;
    using Comm.Library;
    using WELRITEC.BaseModel;
    using WELRITEC.ProjectManage.Common;

    #endregion

    public partial class CtrlPackage : UserControl
    {
        #region Construction

        public CtrlPackage()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Shows the loading picture and starts a query for the stored packaging status.
        /// AsyncInitializePackageFormDisplayComplete handles the result and hides the picture
        /// again.
        /// </summary>
        public void RefreshData()
        {
            picLoading.Visible = true;
            LoaderObject loaderObject = new LoaderObject
            {
                Pool = LoaderPool.AsyncInitializePackageFormDisplay,
            };

            StartAsyncPool(loaderObject);
        }

        #endregion

        #region Private Method

        /// <param name="loaderObject"></param>
        private void StartAsyncPool(LoaderObject loaderObject)
        {
            // Each call builds a new loader, so a refresh and a save each get their own instance.
            // Removing the handlers before adding them leaves one subscription per event.
            _asynchLoader = new AsynchLoader();
            _asynchLoader.InvokeParameterizedMethod -= AsyncLoadData;
            _asynchLoader.InvokeParameterizedMethodCompleted -= AsyncLoadDataComplete;
            _asynchLoader.InvokeParameterizedMethod += AsyncLoadData;
            _asynchLoader.InvokeParameterizedMethodCompleted += AsyncLoadDataComplete;
            _asynchLoader.ParentControl = this;
            _asynchLoader.Start(loaderObject);
        }

        /// <param name="loaderObject"></param>
        private void AsyncLoadData(ref LoaderObject loaderObject)
        {
            // Only these two pools are handled; for any other pool, Data is left unchanged.
            switch (loaderObject.Pool)
            {
                case LoaderPool.AsyncInitializePackageFormDisplay:
                    loaderObject.Data = AsyncInitializePackageFormDisplay();
                    break;
                case LoaderPool.AsyncSaveTenderProjectIsPack:
                    loaderObject.Data = AsyncSaveTenderProjectIsPack();
                    break;
            }
        }

        /// <param name="loaderObject"></param>
        private void AsyncLoadDataComplete(ref LoaderObject loaderObject)
        {
            switch (loaderObject.Pool)
            {
                case LoaderPool.AsyncInitializePackageFormDisplay:
                    AsyncInitializePackageFormDisplayComplete(ref loaderObject);
                    break;
                case LoaderPool.AsyncSaveTenderProjectIsPack:
                    AsyncSaveTenderProjectIsPackComplete(ref loaderObject);
                    break;
            }
        }

        /// <summary>
        /// Returns the status string from the manager query. An empty result is reported to the
        /// user and logged with the returned error text, and the empty string is still returned.
        /// </summary>
        private string AsyncInitializePackageFormDisplay()
        {
            string strErrorMsg = string.Empty;
            string strPackStatus = String.Empty;
            strPackStatus = FrmMainControl.Manager.QueryTenderProjectIsPack(Constants.tenderId, ref strErrorMsg);                 
            if (strPackStatus=="")
            {
                FrmMessage.Show("查询项目的分包状态异常，" + strErrorMsg);
                LogHelper.WriteLog("查询项目是否分包异常，" + strErrorMsg);
            }
            return strPackStatus;
        }

        /// <param name="loaderObject"></param>
        private void AsyncInitializePackageFormDisplayComplete(ref LoaderObject loaderObject)
        {
            try
            {                
                picLoading.Visible = false;
                // If Data is null, the code falls back to the "00" option by running its click
                // handler, which only updates the option visuals and _packStatus.
                if (loaderObject.Data== null)
                {
                    picPackageNo_Click(null, null);
                }
                else
                {
                    _packStatus = loaderObject.Data as string;
                    // The stored status decides which child control covers this one. The first
                    // time each child is needed, it is created, hooked to OnReturnDefaultForm so
                    // it can return here, and embedded without clearing this control's existing
                    // children.
                    if (_packStatus == "01")
                    {
                        if (_ctrlBidSection == null)
                        {
                            _ctrlBidSection = new CtrlBidSection();
                            _ctrlBidSection.OnReturnPackageMainForm += OnReturnDefaultForm;
                            FrmMainControl.Manager.EmbedControlNoClear(_ctrlBidSection, this);
                        }
                        _ctrlBidSection.BringToFront();
                        _ctrlBidSection.RefreshData();
                    }
                    else if (_packStatus == "00")
                    {
                        if (_ctrlSetCeilingPrice == null)
                        {
                            _ctrlSetCeilingPrice = new CtrlSetCeilingPrice();
                            _ctrlSetCeilingPrice.OnReturnPackageMainForm += OnReturnDefaultForm;
                            FrmMainControl.Manager.EmbedControlNoClear(_ctrlSetCeilingPrice, this);
                        }
                        _ctrlSetCeilingPrice.BringToFront();
                        _ctrlSetCeilingPrice.RefreshData();
                    }
                    else
                    {
                        // Any other status, including the empty one from a failed query, leaves
                        // the option panel on screen with the loading picture hidden.
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors while building or refreshing a child are only logged, and the current
                // view stays.
                LogHelper.WriteLog("初始化加载包件窗体异常，", ex);
            }          
           
        }

        /// <summary>
        /// Acts only when the choice is "00" and the ceiling price control already exists;
        /// otherwise nothing is saved.
        /// </summary>
        public void SavePackageInfo()
        {
            if (_packStatus == "00")
            {
                if (_ctrlSetCeilingPrice != null)
                    _ctrlSetCeilingPrice.SaveLimitedPriceInfo();
            }
        }

        /// <summary>
        /// Sends the current _packStatus for the tender. On failure, the message and log carry the
        /// manager's error text, and false goes to the completion handler.
        /// </summary>
        private bool AsyncSaveTenderProjectIsPack()
        {
            string strErrorMsg = string.Empty;
            bool blState = FrmMainControl.Manager.SaveTenderProjectIsPack(Constants.tenderId, _packStatus, ref strErrorMsg);            
            if (!blState)
            {
                FrmMessage.Show("保存项目的分包信息异常，" + strErrorMsg);
                LogHelper.WriteLog("保存项目的分包信息异常，" + strErrorMsg);
            }
            return blState;
        }

        /// <param name="loaderObject"></param>
        private void AsyncSaveTenderProjectIsPackComplete(ref LoaderObject loaderObject)
        {
            if (loaderObject != null)
            {
                bool blState = (bool)loaderObject.Data;
                // Only a successful save switches the view; after a failure the option panel stays
                // so the user can choose again.
                if (blState)
                {
                    if (_packStatus == "01")
                    {
                        if (_ctrlBidSection == null)
                        {
                            _ctrlBidSection = new CtrlBidSection();
                            _ctrlBidSection.OnReturnPackageMainForm += OnReturnDefaultForm;
                            FrmMainControl.Manager.EmbedControlNoClear(_ctrlBidSection, this);
                        }
                        _ctrlBidSection.BringToFront();
                    }
                    else if (_packStatus == "00")
                    {
                        if (_ctrlSetCeilingPrice == null)
                        {
                            _ctrlSetCeilingPrice = new CtrlSetCeilingPrice();
                            _ctrlSetCeilingPrice.OnReturnPackageMainForm += OnReturnDefaultForm;
                            FrmMainControl.Manager.EmbedControlNoClear(_ctrlSetCeilingPrice, this);
                        }
                        _ctrlSetCeilingPrice.BringToFront();
                    }
                }
                picLoading.Visible = false;
            }
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picPackageNo_Click(object sender, EventArgs e)
        {
            // Marks the "00" option as selected and the other as unselected. A double-click raises
            // Click before DoubleClick, so _packStatus is already set when btnGo_Click saves it.
            picPackageNo.Image = Properties.Resources.Selected;
            lblPackNo.BackColor = System.Drawing.Color.FromArgb(249, 251, 254);
            picPackageAdd.Image = Properties.Resources.UnSelected;
            lblPackAdd.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            _packStatus = "00";
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picPackageAdd_Click(object sender, EventArgs e)
        {
            picPackageNo.Image = Properties.Resources.UnSelected;
            lblPackNo.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            picPackageAdd.Image = Properties.Resources.Selected;
            lblPackAdd.BackColor = System.Drawing.Color.FromArgb(249, 251, 254);
            _packStatus = "01";
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGo_Click(object sender, EventArgs e)
        {
            // btnGo starts hidden, so this handler is normally reached by double-clicking an
            // option picture or label.
            picLoading.Visible = true;
            LoaderObject loaderObject = new LoaderObject
            {
                Pool = LoaderPool.AsyncSaveTenderProjectIsPack,
            };

            StartAsyncPool(loaderObject);
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnReturnDefaultForm(object sender, EventArgs e)
        {
            // Runs when a child raises OnReturnPackageMainForm. It brings the option panel back to
            // the front and redraws the options from _packStatus, so they match the last choice.
            pnlDefault.BringToFront();
            if (_packStatus == "01")
            {
                picPackageAdd_Click(null, null);
            }
            else
            {
                picPackageNo_Click(null, null);
            }
        }

        #endregion

    }
}
