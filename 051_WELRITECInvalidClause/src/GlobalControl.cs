/*
 * Holds state shared across the program in one lazily created instance reached through
 * GlobalControl.Manager. This covers the Word document being edited, evaluation factors, data item
 * configuration, the pack list, the price table index, empty bookmark names, the current template
 * file, template reference values and document properties. Several getters create an empty object
 * on first read, so callers never get null from them. DataItemList, WordDocument and
 * TenderProjectVarInfoDicNet stay null until something assigns them. The startup initializers fill
 * the price table index and evaluation factors from files in the edit folder.
 */
namespace WELRITEC.InvalidClause
{
    using System.Collections.Generic;
    using Models;
    using Comm.Controls.Office;
    using Microsoft.Office.Interop.Word;
    using Controllers;
    using ProjectService.Model;
    using BaseModel;
    using BaseModel.DataItems;
    using DataItemList = MinTemplateModels.DataItems.DataItemList;

    /// <summary>
    /// 全局控制
    /// </summary>
    public class GlobalControl
    {
        #region 单例模式
        /// <summary>
        /// The private constructor leaves Manager as the only way to get an instance. It is created
        /// on first access, with no locking around that creation.
        /// </summary>
        private static GlobalControl _instance = null;
        private GlobalControl() { }
        public static GlobalControl Manager
        {
            get
            {
                if (_instance == null)
                    _instance = new GlobalControl();
                return _instance;
            }
        }
        #endregion

        #region 字段
        /// <summary>
        /// Office编辑器
        /// </summary>
        private ExOffice _officeEditor = null;

        /// <summary>
        /// 评标信息
        /// </summary>
        private BaseModel.EvaluationFactors.PrjEvalFactors _evaluationFactors;
        /// <summary>
        /// 数据项配置
        /// </summary>
        private DataItemList _dataItemList;
        /// <summary>
        /// 分包列表信息
        /// </summary>
        private List<PackInfo> _packList;
        /// <summary>
        /// 价格表索引列表
        /// </summary>
        private BidPriceTableInfoList _bidPriceTableInfoList;
        /// <summary>
        /// Word编辑文档
        /// </summary>
        private Document _wordDocument;
        /// <summary>
        /// 空书签列表
        /// </summary>
        private List<string> _emptyBookmarkList;
        /// <summary>
        /// 当前加载的模板文件
        /// </summary>
        private string _currentTemplateFile = string.Empty;

        /// <summary>
        ///  引用模板批次号
        /// </summary>
        private Dictionary<string, string> _tenderProjectVarInfoDicNet;

        /// <summary>
        /// 文档属性信息
        /// </summary>
        private BaseModel.DocProps _docPropsInfo;

        #endregion

        #region 属性
        /// <summary>
        /// 评标信息
        /// </summary>
        public BaseModel.EvaluationFactors.PrjEvalFactors EvaluationFactors
        {
            get
            {
                // The first read creates an empty factor set, so InitEvaluationFactors can
                // serialize it when no file exists yet.
                if (_evaluationFactors == null)
                {
                    _evaluationFactors = new BaseModel.EvaluationFactors.PrjEvalFactors();
                }
                return _evaluationFactors;
            }
            // Assigning null is accepted; the next read then creates a fresh empty object.
            set { _evaluationFactors = value; }
        }
        /// <summary>
        /// 数据项配置
        /// </summary>
        public DataItemList DataItemList
        {
            // No default value: this returns null until data items are assigned.
            get { return _dataItemList; }
            set { _dataItemList = value; }
        }
        /// <summary>
        /// 分包列表信息
        /// </summary>
        public List<PackInfo> PackList
        {
            get
            {
                // The first read creates an empty list, so code can add packs without a null
                // check.
                if (_packList == null)
                {
                    _packList = new List<PackInfo>();
                }
                return _packList;
            }
            set { _packList = value; }
        }

        /// <summary>
        /// 价格表索引信息
        /// </summary>
        public BidPriceTableInfoList BidPriceTableInfos
        {
            get
            {
                // This guarantees that InitBidPriceTableIndex has a non-null list to write when
                // the index file is missing.
                if (_bidPriceTableInfoList == null)
                {
                    _bidPriceTableInfoList = new BidPriceTableInfoList();
                }
                return _bidPriceTableInfoList;
            }
            set { _bidPriceTableInfoList = value; }
        }


        /// <summary>
        /// 保存当前编辑的Word Document
        /// </summary>
        public Document WordDocument
        {
            // Stays null until a document is assigned; nothing here opens or closes the document.
            get { return _wordDocument; }
            set { _wordDocument = value; }
        }

        /// <summary>
        /// 当前空书签列表
        /// </summary>
        public List<string> EmptyBookmarkList
        {
            get
            {
                // Created empty on first read, so it can be filled directly.
                if (_emptyBookmarkList == null)
                {
                    _emptyBookmarkList = new List<string>();
                }
                return _emptyBookmarkList;
            }
            set { _emptyBookmarkList = value; }
        }



        /// <summary>
        /// 当前在编辑的文档模板文件
        /// </summary>
        public string CurrentTemplateFile
        {
            // Starts as an empty string instead of null.
            get { return _currentTemplateFile; }
            set { _currentTemplateFile = value; }
        }



        /// <summary>
        /// 引用模板批次号
        /// </summary>
        public Dictionary<string, string> TenderProjectVarInfoDicNet
        {
            get
            {
                // No lazy default, unlike the other collections: this returns null until a
                // dictionary is assigned.
                return _tenderProjectVarInfoDicNet;
            }
            set
            {
                _tenderProjectVarInfoDicNet = value;
            }
        }

        /// <summary>
        /// 文档属性信息
        /// </summary>
        public BaseModel.DocProps DocPropsInfo
        {
            get
            {
                if (_docPropsInfo == null)
                {
                    // Loaded once through BaseController on first read and then cached. Assigning
                    // null forces a reload on the next read.
                    _docPropsInfo = new BaseController().GetDocProps();
                }
                return _docPropsInfo;
            }
            set { _docPropsInfo = value; }
        }
        #endregion
    }
}
