/*
 * Edits the per-section bidder and winner records of the current notice in a two-pane view: a tree
 * on the left lists each bid section, under it a "投标人信息" and a "中标人信息" group node, and under those
 * the candidate and win-bid records. Selecting a record loads it into one of two editor controls
 * on the right. Switching selection, leaving the page and validation first copy the visible editor
 * back into its model. The edited lists are the same instances as those held by
 * GlobalVariable.Manager.CurrentContractNoticeInfo. A JSON deep copy taken when editing existing
 * data drives change detection and undo.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BaseLibrary.OfficeHelper;
using WELRITEC.CountryPublicBiddingInfo.Common;
using WELRITEC.CountryPublicBiddingInfo.Common.Global;
using WELRITEC.CountryPublicBiddingInfo.Model;
using WELRITEC.CountryPublicBiddingInfo.Properties;
using WELRITEC.JsonHelper;
using WELRITEC.PublicBiddingInfoService.Model;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    public partial class FrmBidderContainer : Form, ICheckAndSaveNoticeInfo
    {
        /// <summary>
        /// Values of the operate column. The click handler compares the hit-test user data with "1"
        /// and "2", the numeric values of Add and Delete.
        /// </summary>
        [Flags]
        public enum ItemOperate
        {
            Add = 0x1,
            Delete = 0x2
        }
        /// <summary>
        /// 投标人
        /// </summary>
        const string BidderInfoStr = "投标人信息";
        /// <summary>
        /// 中标人
        /// </summary>
        const string ResultInfoStr = "中标人信息";
        /// <summary>
        /// 中标候选人信息
        /// </summary>
        CountryWinCandidateInfo _currCandidateInfo;
        /// <summary>
        /// 中标一览表信息
        /// </summary>
        CountryWinBidInfo _currWinBidInfo;

        /// <summary>
        /// Deep copy of the win-bid list, taken once in the constructor only when not new.
        /// CheckIsChanged compares against it and UndoField restores from it.
        /// </summary>
        public List<CountryWinBidInfo> _countryWinBidInfoOld;
        /// <summary>
        /// Deep copy of the candidate list, taken at the same point as the win-bid copy and used
        /// the same way.
        /// </summary>
        public List<CountryWinCandidateInfo> _countryWinCandidateInfoOld;
        /// <summary>
        /// Passed to the PDF update so it knows whether this notice is being created.
        /// </summary>
        bool _isNew;

        private Font font = new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel); //水平表头的字体
        /// <summary>
        /// 中标人
        /// </summary>
        private List<CountryWinCandidateInfo> _countryWinCandidateInfoList = GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinCandidateInfoList;
        /// <summary>
        /// 中标一览表
        /// </summary>
        private List<CountryWinBidInfo> _countryWinBidInfo = GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinBidInfoList;
        /// <summary>
        /// 标段（包）信息
        /// </summary>
        private List<CountryBidSectionInfo> _bidSectionInfoList = GlobalVariable.Manager.CurrentContractNoticeInfo.BidSectionInfoList;

        private CountryBidSectionInfo _CurrentBidSectionInfo;
        /// <summary>
        /// 单位
        /// </summary>
        CtrBidderInfo _ctrBidderInfo = new CtrBidderInfo();
        /// <summary>
        /// Editor for a win-bid record. It is shown only while a CountryWinBidInfo row is selected,
        /// and is never visible at the same time as _ctrBidderInfo.
        /// </summary>
        CtrResultInfo _ctrResultInfo = new CtrResultInfo();
        /// <summary>
        /// 当前检查的标段
        /// </summary>
        private string _currentCheckSectionCode = "";

        /// <summary>
        /// Cache of the group nodes created by ChildrenGetter, at most one per section and label.
        /// Later Expand and Find calls locate these nodes by reference, so the same instances must
        /// be reused on every refresh.
        /// </summary>
        private List<BidderInfo> _bidderInfoList = new List<BidderInfo>();

        /// <summary>
        /// isNew chooses between starting empty lists and relabelling the existing lists.
        /// _bidSectionInfoList must hold at least one section, because the end of the constructor
        /// indexes element 0.
        /// </summary>
        public FrmBidderContainer(bool isNew)
        {
            InitializeComponent();
            _isNew = isNew;
            // Keeps the tree label of the selected candidate in step with the name typed in the
            // editor. An empty name falls back to a positional label, for example the second
            // candidate of its section becomes "投标人2".
            _ctrBidderInfo.CandidateNameChangedEvent += x =>
            {
                if (tlvBidSectionList.SelectedObject is CountryWinCandidateInfo)
                {
                    //修改本地值
                    var currCandidateInfo = (CountryWinCandidateInfo)tlvBidSectionList.SelectedObject;
                    // Position is counted only among candidates of the same section, so numbering
                    // restarts at 1 for each section.
                    var requireData = _countryWinCandidateInfoList.FindAll(a => a.BidSectionCode == currCandidateInfo.BidSectionCode);
                    //修改投标人输入框数据
                    if (!string.IsNullOrEmpty(x))
                        currCandidateInfo.BidSectionName = x;
                    else
                        currCandidateInfo.BidSectionName = string.Format("投标人{0}", requireData.FindIndex(a => a == currCandidateInfo) + 1);
                    // Repaints the rows so the new label shows. The model object itself has
                    // already been changed.
                    tlvBidSectionList.Refresh();
                }
            };

            // Re-reads the children of every section so records added or removed through the
            // editor appear.
            _ctrBidderInfo.RefreshTreeListEvent += (x, y) =>
            {
                tlvBidSectionList.RefreshObjects(_bidSectionInfoList);
            };

            //跳转中标人
            _ctrBidderInfo.JumpToWinBidderEvent += (x, y) =>
            {
                tlvBidSectionList.RefreshObjects(_bidSectionInfoList);

                // Jumps from a candidate to its winner. The matching win bid has the same section
                // and a BidderCode equal to the candidate's WinCandidateCode.
                var tmpCandidateInfo = x as CountryWinCandidateInfo;
                var tmpParent = _bidderInfoList.Find(tmp => tmp.BidSectionCode == tmpCandidateInfo.BidSectionCode &&
                tmp.BidSectionName == ResultInfoStr);

                // The result group must be expanded before its child can be selected, since
                // collapsed children have no row.
                tlvBidSectionList.Expand(tmpParent);

                //选中对应的中标人
                var tmpChild = _countryWinBidInfo.Find(tmp => tmp.BidderCode == tmpCandidateInfo.WinCandidateCode &&
                tmp.BidSectionCode == tmpCandidateInfo.BidSectionCode);
                // If no win bid matches, the tree is refreshed and expanded but the selection
                // stays where it was.
                if (tmpChild != null)
                {
                    tlvBidSectionList.SelectedObject = tmpChild;
                }
            };

            //跳转中标候选人
            _ctrResultInfo.JumpToWinBidderEvent += (x, y) =>
            {
                // Mirror of the candidate jump. It goes from a win bid back to the candidate whose
                // WinCandidateCode equals the winner's BidderCode in the same section.
                tlvBidSectionList.RefreshObjects(_bidSectionInfoList);

                var tmpWinBidInfo = x as CountryWinBidInfo;

                var tmpParent = _bidderInfoList.Find(tmp => tmp.BidSectionCode == tmpWinBidInfo.BidSectionCode &&
                tmp.BidSectionName == BidderInfoStr);

                tlvBidSectionList.Expand(tmpParent);

                //选中对应的投标人
                var tmpChild = _countryWinCandidateInfoList.Find(tmp => tmp.WinCandidateCode == tmpWinBidInfo.BidderCode &&
                tmp.BidSectionCode == tmpWinBidInfo.BidSectionCode);
                if (tmpChild != null)
                {
                    tlvBidSectionList.SelectedObject = tmpChild;
                }
            };

            //修改中标人名称列表
            _ctrResultInfo.WinerNameChangedEvent += x =>
            {
                // Same label sync as for candidates, with the "中标人N" fallback numbered within the
                // section.
                if (tlvBidSectionList.SelectedObject is CountryWinBidInfo)
                {
                    //修改本地值
                    var currWinInfo = (CountryWinBidInfo)tlvBidSectionList.SelectedObject;
                    var requireData = _countryWinBidInfo.FindAll(a => a.BidSectionCode == currWinInfo.BidSectionCode);

                    if (!string.IsNullOrEmpty(x))
                        currWinInfo.BidSectionName = x;
                    else
                        currWinInfo.BidSectionName = string.Format("中标人{0}", requireData.FindIndex(a => a == currWinInfo) + 1);

                    tlvBidSectionList.Refresh();
                }
            };

            // Both editors start hidden and stacked at the top of pnlContent. The selection
            // handler decides which one to show.
            _ctrBidderInfo.Visible = false;
            _ctrResultInfo.Visible = false;
            _ctrBidderInfo.Dock = DockStyle.Top;
            _ctrResultInfo.Dock = DockStyle.Top;
            pnlContent.Controls.Add(_ctrBidderInfo);
            pnlContent.Controls.Add(_ctrResultInfo);

            // The field initializers bound the lists that existed before. Replacing the global
            // lists means the fields must be re-pointed, or edits would go to the discarded lists.
            if (isNew)
            {
                GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinCandidateInfoList = new List<CountryWinCandidateInfo>();
                _countryWinCandidateInfoList = GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinCandidateInfoList;
                // Seeds one empty candidate labelled "投标人1" per section, so each bidder group has
                // a row to select at start.
                foreach (var item in _bidSectionInfoList)
                {
                    _countryWinCandidateInfoList.Add(new CountryWinCandidateInfo
                    {
                        BidSectionCode = item.BidSectionCode,  BidSectionName = "投标人1"
                    });
                }

                GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinBidInfoList = new List<CountryWinBidInfo>();
                _countryWinBidInfo = GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinBidInfoList;
            }
            else
            {
                // The label shown in the tree is stored in BidSectionName. It takes the
                // candidate's name or, when that is empty, "投标人" plus the index across the whole
                // list.
                for (int i = 0; i < GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinCandidateInfoList.Count; i++)
                {
                    //无投标人名称
                    if (string.IsNullOrEmpty(GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinCandidateInfoList[i].WinCandidateName))
                    {
                        GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinCandidateInfoList[i].BidSectionName = "投标人" + (i + 1).ToString();
                    }
                    else
                    {
                        GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinCandidateInfoList[i].BidSectionName = GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinCandidateInfoList[i].WinCandidateName;
                    }
                }

                // Same labelling for win bids, using BidderName or "中标人" plus the list-wide index.
                for (int i = 0; i < GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinBidInfoList.Count; i++)
                {
                    //无中标人名称
                    if (string.IsNullOrEmpty(GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinBidInfoList[i].BidderName))
                    {
                        GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinBidInfoList[i].BidSectionName = "中标人" + (i + 1).ToString();
                    }
                    else
                    {
                        GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinBidInfoList[i].BidSectionName = GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinBidInfoList[i].BidderName;
                    }
                }
                // A JSON round trip makes copies that share no objects with the live lists. Edits
                // therefore leave the snapshot intact for later comparison and undo.
                _countryWinBidInfoOld = JsonResolveTool.Deserialize<List<CountryWinBidInfo>>(JsonResolveTool.Serialize(GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinBidInfoList));
                _countryWinCandidateInfoOld = JsonResolveTool.Deserialize<List<CountryWinCandidateInfo>>(JsonResolveTool.Serialize(GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinCandidateInfoList));
            }

            (tlvBidSectionList.CanExpandGetter) = x =>
            {
                // Section nodes always show an expander. A group node shows one only if records
                // exist for its section.
                if (x is CountryBidSectionInfo)
                {
                    return true;
                }
                else if (x is BidderInfo)
                {
                    var temp = (BidderInfo)x;
                    if (temp.BidSectionName == BidderInfoStr)
                    {
                        // The group's label string picks which list it stands for: "投标人信息" maps to
                        // candidates and anything else to win bids.
                        return _countryWinCandidateInfoList.Exists(y => y.BidSectionCode == temp.BidSectionCode);
                    }
                    else
                    {
                        return _countryWinBidInfo.Exists(y => y.BidSectionCode == temp.BidSectionCode);
                    }
                }
                else return false;
            };
            (tlvBidSectionList.ChildrenGetter) = x =>
            {
                // Section children are always the two group nodes in fixed order, bidder group
                // first. They are created lazily on first expansion and cached in _bidderInfoList.
                if (x is CountryBidSectionInfo)
                {
                    var temp = (CountryBidSectionInfo)x;

                    List<BidderInfo> tmp = new List<BidderInfo>();

                    // Reuses an existing node rather than creating a new one on each refresh. A
                    // new instance would not match the references used for Expand and selection.
                    if (_bidderInfoList.Exists(xx => xx.BidSectionCode == temp.BidSectionCode &&
                        xx.BidSectionName == BidderInfoStr))
                    {
                        tmp.Add(_bidderInfoList.Find(xx => xx.BidSectionCode == temp.BidSectionCode &&
                        xx.BidSectionName == BidderInfoStr));
                    }
                    else
                    {
                        var aaa = new BidderInfo
                        {
                            BidSectionCode = temp.BidSectionCode,
                            BidSectionName = BidderInfoStr
                        };
                        tmp.Add(aaa);
                        _bidderInfoList.Add(aaa);
                    }

                    if (_bidderInfoList.Exists(xx => xx.BidSectionCode == temp.BidSectionCode &&
                        xx.BidSectionName == ResultInfoStr))
                    {
                        tmp.Add(_bidderInfoList.Find(xx => xx.BidSectionCode == temp.BidSectionCode &&
                        xx.BidSectionName == ResultInfoStr));
                    }
                    else
                    {
                        var aaa = new BidderInfo
                        {
                            BidSectionCode = temp.BidSectionCode,
                            BidSectionName = ResultInfoStr
                        };
                        tmp.Add(aaa);
                        _bidderInfoList.Add(aaa);
                    }

                    return tmp;
                }
                else if (x is BidderInfo)
                {
                    // Record rows are filtered from the shared lists by section code on every
                    // call, so adds and deletes appear after RefreshObjects.
                    var temp = (BidderInfo)x;
                    if (temp.BidSectionName == BidderInfoStr)
                    {
                        return _countryWinCandidateInfoList.FindAll(y => y.BidSectionCode == temp.BidSectionCode);
                    }
                    else
                    {
                        return _countryWinBidInfo.FindAll(y => y.BidSectionCode == temp.BidSectionCode);
                    }
                }
                else return null;
            };
            // Renders the flag value returned by the operate column's aspect getter as a clickable
            // "添加" or "删除" entry.
            var renderer = new FlagRendererEx();
            renderer.Add(ItemOperate.Add, Resources.apply, "添加", Color.Blue); //添加
            renderer.Add(ItemOperate.Delete, Resources.apply, "删除", Color.Blue);     //删除
            colOperate.Renderer = renderer;

            // Only the bidder group row gets an Add entry, and only candidate and win-bid rows get
            // Delete. Every row gets nothing when Consts.ClientIsRead is set, so read-only clients
            // see an empty operate column.
            this.colOperate.AspectGetter = x =>
            {
                if (!Consts.ClientIsRead)
                {
                    if (x is BidderInfo)
                    {
                        if (((BidderInfo)x).BidSectionName == BidderInfoStr)
                        {
                            return ItemOperate.Add;
                        }
                    }
                    else
                    {
                        if (x is CountryWinCandidateInfo)
                        {
                            return ItemOperate.Delete;
                        }
                        else if (x is CountryWinBidInfo)
                        {
                            return ItemOperate.Delete;
                        }
                    }
                }

                return null;
            };

            // Expanding the first section runs ChildrenGetter, which creates its group nodes. Only
            // then can the Find below return the bidder group to expand.
            tlvBidSectionList.SetObjects(_bidSectionInfoList);
            tlvBidSectionList.Expand(_bidSectionInfoList[0]);
            tlvBidSectionList.Expand(_bidderInfoList.Find(x =>
                            x.BidSectionCode == _bidSectionInfoList[0].BidSectionCode &&
                            x.BidSectionName == BidderInfoStr));
            // Selects the first candidate of the first section, which raises SelectedIndexChanged
            // and shows the bidder editor for it.
            _currCandidateInfo = _countryWinCandidateInfoList.Find(x => x.BidSectionCode == _bidSectionInfoList[0].BidSectionCode);
            tlvBidSectionList.SelectedObject = _currCandidateInfo;
            tlvBidSectionList.Focus();
        }

        /// <summary>
        /// Leave hook. It flushes the visible editor into the current model before the PDF update
        /// and the change check, so unsaved field edits are counted.
        /// </summary>
        public bool LoadingModelDataBeforeLeave(object sender, EventArgs e)
        {
            if (_ctrBidderInfo.Visible)
            {
                _ctrBidderInfo.GetCountryWinCandidateInfo(_currCandidateInfo);
            }
            else if (_ctrResultInfo.Visible)
            {
                _ctrResultInfo.GetWinBidTenderInfo(_currWinBidInfo);
            }
            UpdateOrDownLoadPdf();
            //投标人只读直接跳过
            if (Consts.ClientIsRead)
            {
                return true;
            }
            return CheckAllIsComplete();
        }

        /// <summary>
        /// Save entry point. It runs the same full completeness check used on leave.
        /// </summary>
        public bool CheckAndSaveData()
        {
            return CheckAllIsComplete();
        }

        /// <summary>
        /// 验证当前标段（包）数据
        /// </summary>
        /// <returns></returns>
        private bool VerifyCurrentPackagesData()
        {
            if (Consts.ClientIsRead)
            {
                return true;
            }

            return true;
        }
        /// <summary>
        /// Validates each candidate of one section through a fresh CtrCandidateOrProj built from
        /// it, stopping at the first failure. The message from CheckData is not used.
        /// </summary>
        private bool CheckPackagesAllCandidate(string bidSectionCode)
        {
            string msg;
            var candidateList = GetCurrentPackagesCandidateList(bidSectionCode);

            for (int i = 0; i < candidateList.Count; i++)
            {
                CtrCandidateOrProj candidateOrProjControl = new CtrCandidateOrProj(candidateList[i]);
                candidateOrProjControl.lblCondidateOrProjName.Text = string.Format("中标候选人及项目负责人信息{0}", i + 1);
                if (!candidateOrProjControl.CheckData(out msg))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// If the candidate list is null, it first installs a new global list with one unlabelled
        /// placeholder per section. It then returns a new list holding only the candidates of the
        /// given section.
        /// </summary>
        private List<CountryWinCandidateInfo> GetCurrentPackagesCandidateList(string bidSectionCode)
        {
            if (_countryWinCandidateInfoList == null)
            {
                GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinCandidateInfoList = new List<CountryWinCandidateInfo>();
                _countryWinCandidateInfoList = GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinCandidateInfoList;

                foreach (var item in _bidSectionInfoList)
                {
                    _countryWinCandidateInfoList.Add(new CountryWinCandidateInfo
                    {
                        BidSectionCode = item.BidSectionCode
                    });
                }
            }
            var newCandidateList = _countryWinCandidateInfoList.FindAll(c => c.BidSectionCode == bidSectionCode);
            return newCandidateList;
        }

        /// <summary>
        /// 更新PDF页面
        /// </summary>
        public void UpdateOrDownLoadPdf()
        {
            // UndoField is passed as the callback the PDF manager can call. The "01" comparisons
            // turn the notice's string flags into booleans.
            FrmMainControl.Manager.UpdateOrDownLoadPdf(
                 Consts.IsCreatedPdf,
                 CheckIsChanged(),
                 _isNew,
                 GlobalVariable.Manager.CurrentContractNoticeInfo.IsCreatePdf == "01",
                 GlobalVariable.Manager.CurrentContractNoticeInfo.IsQRCodeSignature == "01",
                 !string.IsNullOrEmpty(GlobalVariable.Manager.CurrentContractNoticeInfo.WordAttachmentName),
                 UndoField);

        }


        /// <summary>
        /// 获取最大的排名
        /// </summary>
        /// <returns></returns>
        private decimal GetTheMaxOrder()
        {
            decimal max = 0;
            foreach (CtrCandidateOrProj item in pnlContent.Controls)
            {
                if (item.numWinCandidateOrder.Value > max)
                {
                    max = item.numWinCandidateOrder.Value;
                }

            }
            return max;
        }

        #region 检查是否有更改
        /// <summary>
        /// 检查是否有更改
        /// </summary>
        /// <returns></returns>
        public bool CheckIsChanged()
        {
            return JsonResolveTool.Serialize(_countryWinBidInfoOld) != JsonResolveTool.Serialize(_countryWinBidInfo) ||
                   JsonResolveTool.Serialize(_countryWinCandidateInfoOld) != JsonResolveTool.Serialize(_countryWinCandidateInfoList);
        }
        #endregion

        /// <summary>
        /// 切换数据源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvBidSectionList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ctrBidderInfo.Visible)
            {
                _ctrBidderInfo.GetCountryWinCandidateInfo(_currCandidateInfo);
            }
            else
            {
                _ctrResultInfo.GetWinBidTenderInfo(_currWinBidInfo);
            }
            // Section and group rows change neither the current record nor which editor is
            // visible. Only the scroll reset at the end applies to them.
            if (tlvBidSectionList.SelectedObject is CountryBidSectionInfo)
            {
            }
            else if (tlvBidSectionList.SelectedObject is BidderInfo)
            {

            }
            else if (tlvBidSectionList.SelectedObject is CountryWinCandidateInfo)
            {
                // Layout is suspended so swapping the editor's values and visibility does not
                // relayout pnlContent several times.
                pnlContent.SuspendLayout();

                _currCandidateInfo = (CountryWinCandidateInfo)tlvBidSectionList.SelectedObject;
                _ctrBidderInfo.SetValue(_currCandidateInfo);
                // Tells the editor whether a win bid exists whose BidderCode equals this
                // candidate's code in the same section.
                _ctrBidderInfo.SetIsRelationWinBidder(
                    _countryWinBidInfo.Exists(x => x.BidSectionCode == _currCandidateInfo.BidSectionCode && x.BidderCode == _currCandidateInfo.WinCandidateCode)
                );

                // The header reads "【section code】label", for example "【A01】投标人2".
                _ctrBidderInfo.lblCondidateOrProjName.Text = $"【{((CountryWinCandidateInfo)tlvBidSectionList.SelectedObject).BidSectionCode}】{((CountryWinCandidateInfo)tlvBidSectionList.SelectedObject).BidSectionName}";
                _ctrResultInfo.Visible = false;
                _ctrBidderInfo.Visible = true;

                pnlContent.ResumeLayout();
            }
            else if (tlvBidSectionList.SelectedObject is CountryWinBidInfo)
            {
                pnlContent.SuspendLayout();

                _currWinBidInfo = (CountryWinBidInfo)tlvBidSectionList.SelectedObject;
                _ctrResultInfo.SetValue(_currWinBidInfo);
                _ctrResultInfo.lblBiddingResultName.Text = $"【{((CountryWinBidInfo)tlvBidSectionList.SelectedObject).BidSectionCode}】{((CountryWinBidInfo)tlvBidSectionList.SelectedObject).BidSectionName}";
                _ctrBidderInfo.Visible = false;
                _ctrResultInfo.Visible = true;

                pnlContent.ResumeLayout();
            }
            //如果切换了则重置pnlContent为顶部
            pnlContent.VerticalScroll.Value = 0;
        }

        /// <summary>
        /// Handles the operate column. It resolves the section code from whichever row type was
        /// clicked, then acts only when the click hit a rendered Add or Delete entry, which carries
        /// HitTest.UserData.
        /// </summary>
        private void tlvBidSectionList_CellClick(object sender, CellClickEventArgs e)
        {
            string bidSectionCode = "";
            if (e.Model == null)
            {
                return;
            }

            CountryWinCandidateInfo requireCandidateInfo = null;
            CountryWinBidInfo requireWinInfo = null;

            if (e.Model is CountryBidSectionInfo)
            {
                bidSectionCode = ((CountryBidSectionInfo)e.Model).BidSectionCode;
            }
            else if (e.Model is BidderInfo)
            {
                bidSectionCode = ((BidderInfo)e.Model).BidSectionCode;
            }
            else if (e.Model is CountryWinCandidateInfo)
            {
                requireCandidateInfo = (CountryWinCandidateInfo)e.Model;
                bidSectionCode = ((CountryWinCandidateInfo)e.Model).BidSectionCode;
            }
            else if(e.Model is CountryWinBidInfo)
            {
                requireWinInfo = (CountryWinBidInfo)e.Model;
                bidSectionCode = ((CountryWinBidInfo)e.Model).BidSectionCode;
            }

            if (e.HitTest.UserData != null)
            {
                tlvBidSectionList.SuspendLayout();
                // Add. The new record's default label counts existing records of the section plus
                // one, so with two candidates in section A the new one is "投标人3".
                if (e.HitTest.UserData.ToString() == "1")
                {
                    // Returning here skips the ResumeLayout call at the end of the handler.
                    if (Consts.ClientIsRead)
                    {
                        return;
                    }
                    //添加投标人
                    if (((BidderInfo)e.Model).BidSectionName == BidderInfoStr)
                    {
                        var addData = new CountryWinCandidateInfo
                        {
                            BidSectionCode = bidSectionCode,
                            BidSectionName = $"投标人{_countryWinCandidateInfoList.Count(x=>x.BidSectionCode == bidSectionCode) + 1}"
                        }; 
                        // The record joins the shared list, so RefreshObjects makes it appear
                        // under its group. Selecting it then opens its editor.
                        _countryWinCandidateInfoList.Add(addData);
                        tlvBidSectionList.RefreshObjects(_bidSectionInfoList);
                        tlvBidSectionList.Expand(tlvBidSectionList.SelectedObject);
                        tlvBidSectionList.SelectedObject = addData;
                    }
                    //添加中标人
                    else
                    {
                        var addData = new CountryWinBidInfo
                        {
                            BidSectionCode = bidSectionCode,
                            BidSectionName = $"中标人{_countryWinBidInfo.Count(x=>x.BidSectionCode == bidSectionCode) + 1}"
                        }; 
                        _countryWinBidInfo.Add(addData);
                        tlvBidSectionList.RefreshObjects(_bidSectionInfoList);
                        tlvBidSectionList.Expand(tlvBidSectionList.SelectedObject);
                        tlvBidSectionList.SelectedObject = addData;
                    }
                }
                else if (e.HitTest.UserData.ToString() == "2")
                {
                    if (Consts.ClientIsRead)
                    {
                        return;
                    }
                    if (e.Model is CountryWinCandidateInfo)
                    {
                        // Deleting a candidate also deletes the win bid linked to it by section
                        // and BidderCode equal to WinCandidateCode, so no winner is left pointing
                        // at a missing candidate.
                        _countryWinCandidateInfoList.Remove(requireCandidateInfo);
                        //中标人中也删除
                        requireWinInfo = _countryWinBidInfo.Find(x => x.BidSectionCode == requireCandidateInfo.BidSectionCode && x.BidderCode == requireCandidateInfo.WinCandidateCode);
                        if (requireWinInfo != null)
                        {
                            _countryWinBidInfo.Remove(requireWinInfo);
                        }

                        // Renumbers the section's default labels by position. Given 投标人1, 投标人2 and
                        // 投标人3, deleting the second relabels the rest 投标人1 and 投标人2. Named rows
                        // without "投标人" keep their names but still take a position.
                        var tmpCandidateInfos = _countryWinCandidateInfoList.FindAll(x=>x.BidSectionCode == bidSectionCode);

                        for (var i = 0; i < tmpCandidateInfos.Count; i++)
                        {
                            if (tmpCandidateInfos[i].BidSectionName.Contains("投标人"))
                            {
                                tmpCandidateInfos[i].BidSectionName = $"投标人{i + 1}";
                            }
                        }
                        //刷新
                        tlvBidSectionList.RefreshObjects(_bidSectionInfoList);
                        // RefreshObjects may collapse the group, so it is expanded again to keep
                        // the remaining records visible.
                        tlvBidSectionList.Expand(_bidderInfoList.Find(x => 
                            x.BidSectionCode == bidSectionCode &&
                            x.BidSectionName == BidderInfoStr));
                    }
                    else
                    {
                        // Win-bid deletion has no linked cleanup. It only renumbers labels
                        // containing "中标人" by position within the section.
                        _countryWinBidInfo.Remove(requireWinInfo);
                        var tmp = _countryWinBidInfo.FindAll(x => x.BidSectionCode == bidSectionCode);

                        for (var i = 0; i < tmp.Count; i++)
                        {
                            if (tmp[i].BidSectionName.Contains("中标人"))
                            {
                                tmp[i].BidSectionName = $"中标人{i + 1}";
                            }
                        }
                        //刷新
                        tlvBidSectionList.RefreshObjects(_bidSectionInfoList);
                        tlvBidSectionList.Expand(_bidderInfoList.Find(x => x.BidSectionCode == bidSectionCode &&
                            x.BidSectionName == ResultInfoStr));
                    }
                }
                tlvBidSectionList.ResumeLayout();
            }
        }

        /// <summary>
        /// Validates every record and stops at the first failure. The check that fails shows its
        /// message, selects the offending row and focuses its field.
        /// </summary>
        public bool CheckAllIsComplete()
        {
            if (_ctrBidderInfo.Visible)
            {
                // The visible record is flushed and checked first so its newest edits count.
                // Contains skips a record that was deleted while still loaded in the editor.
                _ctrBidderInfo.GetCountryWinCandidateInfo(_currCandidateInfo);

                if (_countryWinCandidateInfoList.Contains(_currCandidateInfo) && !CheckCandidateComplete(_currCandidateInfo))
                {
                    return false;
                }
            }
            else if (_ctrResultInfo.Visible)
            {
                _ctrResultInfo.GetWinBidTenderInfo(_currWinBidInfo);

                if (_countryWinBidInfo.Contains(_currWinBidInfo) && !CheckResultComplete(_currWinBidInfo))
                {
                    return false;
                }
            }

            // All candidates are checked before any win bid, in list order.
            for(var i = 0; i < _countryWinCandidateInfoList.Count; i++)
            {
                if (!CheckCandidateComplete(_countryWinCandidateInfoList[i]))
                {
                    return false;
                }
            }

            for (var i = 0; i < _countryWinBidInfo.Count; i++)
            {
                if (!CheckResultComplete(_countryWinBidInfo[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks required candidate fields in a fixed order and reports only the first gap, after
        /// moving the tree and focus to it.
        /// </summary>
        bool CheckCandidateComplete(CountryWinCandidateInfo temp)
        {
            bool CountryPriceIsNull = string.IsNullOrEmpty(temp.BidPrice);
            bool chargeRateIsNull = string.IsNullOrEmpty(temp.Rate);
            bool OtherTypeBidPrice = string.IsNullOrEmpty(temp.OtherBidPrice);

            if (string.IsNullOrEmpty(temp.WinCandidateCode))
            {
                //定位treeList到当前对象位置
                LocationTreeList(temp);
                //定位到当前属性
                _ctrBidderInfo.txtWinCandidateCode.Focus();
                FrmMessage.ShowModal("中标候选人代码不能为空！");
                return false;
            }
            if (string.IsNullOrEmpty(temp.WinCandidateName))
            {
                //定位treeList到当前对象位置
                LocationTreeList(temp);
                //定位到当前属性
                _ctrBidderInfo.txtWinCandidateName.Focus();

                FrmMessage.ShowModal("中标候选人名称不能为空！");
                return false;
            }
            if (string.IsNullOrEmpty(temp.WinCandidateOrder))
            {
                //定位treeList到当前对象位置
                LocationTreeList(temp);
                //定位到当前属性
                _ctrBidderInfo.numWinCandidateOrder.Focus();

                FrmMessage.ShowModal("中标候选人排名不能为空！");
                return false;
            }
            if (string.IsNullOrEmpty(temp.TimeLimit))
            {
                //定位treeList到当前对象位置
                LocationTreeList(temp);
                //定位到当前属性
                 _ctrBidderInfo.txtTimeLimit.Focus();

                FrmMessage.ShowModal("工期/交货期/服务期不能为空！");
                return false;
            }
            // Passes only when exactly one of bid price, rate and other price is filled. For
            // example, price "100" with rate and other both empty passes. Price and rate both
            // filled fail, and all three empty fail too.
            if (!((CountryPriceIsNull && OtherTypeBidPrice ^ chargeRateIsNull) ||
                (OtherTypeBidPrice && CountryPriceIsNull ^ chargeRateIsNull)) &&
                (!chargeRateIsNull || OtherTypeBidPrice == CountryPriceIsNull))
            {
                //定位treeList到当前对象位置
                LocationTreeList(temp);
                //定位到当前属性
                _ctrBidderInfo.txtBidPrice.Focus();

                FrmMessage.ShowModal("请填写“投标报价金额”与“费率”、" +
                    "“其他类型投标报价”其中一项");
                return false;
            }
            if (string.IsNullOrEmpty(temp.ActualOffer))
            {
                //定位treeList到当前对象位置
                LocationTreeList(temp);
                //定位到当前属性
                _ctrBidderInfo.txtActualOffer.Focus();

                FrmMessage.ShowModal("实际报价不能为空！");
                return false;
            }
            if (string.IsNullOrEmpty(temp.BidEvaluationPrice))
            {
                //定位treeList到当前对象位置
                LocationTreeList(temp);
                //定位到当前属性
                  _ctrBidderInfo.txtBidEvaluationPrice.Focus();

                FrmMessage.ShowModal("评标价不能为空！");
                return false;
            }

            // A reason for not winning is required only when no win bid in the same section has a
            // BidderCode equal to this candidate's code.
            if (!_countryWinBidInfo.Exists(x =>
                    x.BidSectionCode == temp.BidSectionCode &&
                    x.BidderCode == temp.WinCandidateCode))
            {
                if (string.IsNullOrEmpty(temp.RefusalReason))
                {
                    //定位treeList到当前对象位置
                    LocationTreeList(temp);
                    //定位到当前属性
                     _ctrBidderInfo.txtRefusalReason.Focus();

                    FrmMessage.ShowModal("未中标原因不能为空！");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same pattern for win bids, with the winner's own required fields.
        /// </summary>
        bool CheckResultComplete(CountryWinBidInfo temp)
        {
            bool CountryPriceIsNull = string.IsNullOrEmpty(temp.WinPrice);
            bool chargeRateIsNull = string.IsNullOrEmpty(temp.Rate);
            bool OtherTypeBidPrice = string.IsNullOrEmpty(temp.OtherWinPrice);

            if (string.IsNullOrEmpty(temp.BidderCode))
            {
                //定位treeList到当前对象位置
                LocationTreeList(temp);
                //定位到当前属性
                _ctrResultInfo.txtBidderCode.Focus();
                FrmMessage.ShowModal("中标人代码不能为空！");
                return false;
            }
            if (string.IsNullOrEmpty(temp.BidderName))
            {
                //定位treeList到当前对象位置
                LocationTreeList(temp);
                //定位到当前属性
                _ctrResultInfo.txtBidderName.Focus();
                FrmMessage.ShowModal("中标人名称不能为空！");
                return false;
            }
            if (string.IsNullOrEmpty(temp.ContractDuration))
            {
                //定位treeList到当前对象位置
                LocationTreeList(temp);
                //定位到当前属性
                _ctrResultInfo.txtContractDuration.Focus();

                FrmMessage.ShowModal("合同工期不能为空！");
                return false;
            }
            if (string.IsNullOrEmpty(temp.ScopeContract))
            {
                //定位treeList到当前对象位置
                LocationTreeList(temp);
                //定位到当前属性
                _ctrResultInfo.txtScopeContract.Focus();

                FrmMessage.ShowModal("合同主要内容不能为空！");
                return false;
            }
            // Same exactly-one rule, applied to win price, rate and other win price.
            if (!((CountryPriceIsNull && OtherTypeBidPrice ^ chargeRateIsNull) ||
                (OtherTypeBidPrice && CountryPriceIsNull ^ chargeRateIsNull)) &&
                (!chargeRateIsNull || OtherTypeBidPrice == CountryPriceIsNull))
            {
                //定位treeList到当前对象位置
                LocationTreeList(temp);
                //定位到当前属性
                _ctrResultInfo.txtWinPirce.Focus();

                FrmMessage.ShowModal("请填写“合同价格”与“中标费率”、" +
                    "“其他类型中标价”其中一项");
                return false;
            }
            // The combo placeholder text "--请选择--" counts as no choice.
            if (string.IsNullOrEmpty(temp.BusinessType) || temp.BusinessType == "--请选择--")
            {
                //定位treeList到当前对象位置
                LocationTreeList(temp);
                //定位到当前属性
                _ctrResultInfo.cmbBusinessType.Focus();

                FrmMessage.ShowModal("请选择企业性质！");
                return false;
            }

            if (string.IsNullOrEmpty(temp.WinnerAddress))
            {
                //定位treeList到当前对象位置
                LocationTreeList(temp);
                //定位到当前属性
                _ctrResultInfo.txtwinnerAddress.Focus();

                FrmMessage.ShowModal("地址不能为空！");
                return false;
            }

            if (string.IsNullOrEmpty(temp.WinnerNationality))
            {
                //定位treeList到当前对象位置
                LocationTreeList(temp);
                //定位到当前属性
                _ctrResultInfo.txtwinnerNationality.Focus();

                FrmMessage.ShowModal("中标人国籍不能为空！");
                return false;
            }

            if (string.IsNullOrEmpty(temp.PerformanceBond))
            {
                //定位treeList到当前对象位置
                LocationTreeList(temp);
                //定位到当前属性
                _ctrResultInfo.txtperformanceBond.Focus();

                FrmMessage.ShowModal("履约保证金不能为空！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 撤销操作
        /// </summary>
        void UndoField()
        {
            GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinBidInfoList = JsonResolveTool.Deserialize<List<CountryWinBidInfo>>(JsonResolveTool.Serialize(_countryWinBidInfoOld));

            GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinCandidateInfoList = JsonResolveTool.Deserialize<List<CountryWinCandidateInfo>>(JsonResolveTool.Serialize(_countryWinCandidateInfoOld));

            _countryWinBidInfo = GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinBidInfoList;
            _countryWinCandidateInfoList = GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinCandidateInfoList;

            // Binding an empty list first forces the tree to rebuild from the restored objects
            // rather than keep rows for the replaced ones.
            tlvBidSectionList.SetObjects(new List<CountryBidSectionInfo>());
            tlvBidSectionList.SetObjects(_bidSectionInfoList);
            // Selecting index 1 and then 0 makes the second assignment a real change even when row
            // 0 was already selected, so SelectedIndexChanged runs.
            tlvBidSectionList.SelectedIndex = 1;
            tlvBidSectionList.SelectedIndex = 0;

            // Both editors are hidden after the selection so no stale record stays on screen.
            _ctrBidderInfo.Visible = false;
            _ctrResultInfo.Visible = false;
        }

        /// <summary>
        /// 撤销操作-投标人/中标候选人
        /// </summary>
        /// <param name="newData"></param>
        /// <param name="oldData"></param>
        void UndoFieldCandidateInfo(CountryWinCandidateInfo newData, CountryWinCandidateInfo oldData)
        {
            newData.WinCandidateCodeType = oldData.WinCandidateCodeType;

            newData.WinCandidateName = oldData.WinCandidateName;
            newData.WinCandidateCode = oldData.WinCandidateCode;
            newData.WinCandidateOrder = oldData.WinCandidateOrder;

            newData.BidPrice = oldData.BidPrice;
            //新增费率
            newData.Rate = oldData.Rate;

            newData.OtherBidPrice = oldData.OtherBidPrice;

            newData.Quality = oldData.Quality;
            newData.TimeLimit = oldData.TimeLimit;
            newData.EvaluationStatus = oldData.EvaluationStatus;
            newData.WinCandidateQualification = oldData.WinCandidateQualification;
            newData.PmName = oldData.PmName;
            newData.PmCodeType = oldData.PmCodeType;
            newData.PmCode = oldData.PmCode;
            newData.PmCertificates = oldData.PmCertificates;
            newData.BidEvaluationPrice = oldData.BidEvaluationPrice;
            newData.RefusalReason = oldData.RefusalReason;
        }

        /// <summary>
        /// 撤销操作-中标一览表
        /// </summary>
        /// <param name="newData"></param>
        /// <param name="oldData"></param>
        void UndoFieldResultInfo(CountryWinBidInfo newData, CountryWinBidInfo oldData)
        {
            newData.BidderCodeType = oldData.BidderCodeType;
            newData.BidderCode = oldData.BidderCode;
            newData.BidderName = oldData.BidderName;

            newData.WinPrice = oldData.WinPrice;
            //新增费率
            newData.Rate = oldData.Rate;

            newData.OtherWinPrice = oldData.OtherWinPrice;
            newData.IsUnion = oldData.IsUnion;

            newData.CountryWinBidUnionInfoList = oldData.CountryWinBidUnionInfoList;

            newData.ContractDuration = oldData.ContractDuration;
            newData.PmName = oldData.PmName;
            newData.PmCode = oldData.PmCode;
            newData.PmCertificates = oldData.PmCertificates;
            newData.ScopeContract = oldData.ScopeContract;
            newData.ResponseResult = oldData.ResponseResult;
            newData.PmCodeType = oldData.PmCodeType;
        }

        /// <summary>
        /// 定位treeList到当前对象位置
        /// </summary>
        private void LocationTreeList(object temp)
        {
            //如果根对象和子对象不相等则展开所有
            if (tlvBidSectionList.Items.Count != _countryWinBidInfo.Count + _countryWinCandidateInfoList.Count + _bidSectionInfoList.Count * 3)
            {
                tlvBidSectionList.ExpandAll();
            }
            //循环遍历匹配
            for (int i = 0; i < tlvBidSectionList.Items.Count; i++)
            {
                if (tlvBidSectionList.GetItem(i).RowObject.Equals(temp))
                {
                    //定位
                    tlvBidSectionList.Items[i].Selected = true;
                }
            }
        }

        /// <summary>
        /// Shows the row text as a tooltip when hovering over the section column. toolTipText
        /// remembers the last text, so SetToolTip runs only when the hovered text changes and not
        /// on every mouse move.
        /// </summary>
        private void tlvBidSectionList_CellOver(object sender, CellOverEventArgs e)
        {
            if (e.Column == null)
            {
                return;
            }
            //划过第一列标段列表显示提示信息
            if (e.Column.Index == this.colBidSection.Index)
            { 
                //处理TreeListView控件没提供提示功能的问题
                if (toolTipText != e.HitTest.Item.Text)
                {
                    this.toolTip1.SetToolTip(this.tlvBidSectionList, e.HitTest.Item.Text.ToString());
                    toolTipText = e.HitTest.Item.Text;
                }
            }
        }

        /// <summary>
        /// Last text given to the tooltip. It starts empty, so the first hover over a non-empty row
        /// sets it.
        /// </summary>
        private string toolTipText = "";
    }
}
