using System;

namespace WELRITEC.EditorPlugins
{
    /// <summary>
    /// 插件之间通讯data的数据对象
    /// 插件之间通过data传值，通过flags来定义传输的指令和含义
    /// 如果扩展就在data里面用{}包起来，任意写。
    /// </summary>
    public class BroadcastMsg
    {
        /// <summary>
        /// 消息发送者，写插件名称
        /// </summary>
        public string SenderName;

        /// <summary>
        /// 消息接受者
        /// 为空时表示发送给装载本DLL的编辑器
        /// 否则为接受者的名字
        /// </summary>
        public string AccepterName;

        /// <summary>
        /// 标志消息的类型
        /// </summary>           
        public ActionTypeEnum Action;
        /// <summary>
        /// 消息内容
        /// 如果是json格式就解析
        /// 否则若有多个则以分隔符"|"分隔
        /// </summary>
        public string Data;
        /// <summary>
        /// 传递地相关数据
        /// </summary>
        public string Extras;
        /// <summary>
        /// 附加数据备用
        /// </summary>
        public string Flags;

        /// <summary>
        /// Carries any in-process object beside the string fields; the receiver must cast it to
        /// whatever type the sender used for this Action.
        /// </summary>
        public object ObjectData;  //object

    }

    /// <summary>
    /// 发送的消息类型类
    /// </summary>
    public enum ActionTypeEnum
    {
        /// <summary>
        /// 打开pdf文件
        /// </summary>
        OpenPDF = 0,
        /// <summary>
        /// 绑定因素1-或2-或3-或4-
        /// </summary>
        BindFactor = 1,
        /// <summary>
        /// 修改项目卡中的价格数量金额等
        /// </summary>
        ChangePriceValue = 2,
        /// <summary>
        /// 投标报价表重新加载
        /// </summary>
        BidPriceReLoad = 4,
        /// <summary>
        /// 签名盖章操作
        /// </summary>
        Sign = 8,

        /// <summary>
        /// 完成签名盖章
        /// </summary>
        SignComplete = 9,

        /// <summary>
        /// 完成删除签章
        /// </summary>
        DeleteSignComplete = 10,

        /// <summary>
        /// 别人操作了签章
        /// </summary>
        OtherSign = 11,

        /// <summary>
        /// 打开空白单据
        /// </summary>
        OpenBlankPageList = 5,

        /// <summary>
        /// Values are explicit and out of declaration order (OpenBlankPageList is 5). Never
        /// renumber: enum constants are compiled into every plugin built against this assembly.
        /// </summary>
        ShowExtraForm = 16,

        ImportFile = 17,

        ImportFileToChildNode = 18,

        AddExtraEditorToForm = 19,

        // The actions the bid-file builder (155) and its editors exchange: open a chapter's
        // editor, show a file form or a tip, a price change, a save, a price reset.
        Open = 20,

        ShowFileForm = 21,

        ShowTip = 22,

        ChangePrice = 23,

        SAVE = 24,

        ResetPrice = 25,

        // What the price page (168) tells the builder: its form is loaded, a response, an export,
        // the seal information of one page.
        LoadControl = 26,

        Response = 27,

        Export = 28,

        InitOneUIInfo = 29,

        DataUpdate = 30,

        Search = 31,

        Import = 32,

        // The unstructured editor (059): a refresh of its chapter, and the right toolbar button its
        // chapter shows (Data), which the builder shows as for ShowTip.
        刷新章节核对章节附件 = 33,

        编制文件工具栏隐藏右侧按钮 = ShowTip,
        // What the second-price page (161) takes from its price editor: a seal on the price table, on
        // its title page, and the scanned signer (Data "true", the signer under "scanUserInfo").
        PriceRibbonSign = 34,
        PriceTitleRibbonSign = 35,
        PriceScanUserInfo = 36,
        // The older second-price edit form names them so, and its sign request to the price editor (the dictionary
        // with signType, accessToken, bidprice, prevbidprice) is the editor's Import.
        Action_RquestSign = PriceRibbonSign,
        Action_BroadcastComposeFileMsg = PriceTitleRibbonSign,
        Action_ScanSignature = PriceScanUserInfo,
        Action_TransPortSignatureCA = Import,
        // The goods price page (080): its sheet made active, an answer to its question.
        ActiveSheet = 37,

        Answer = 38,
        // The fill-bid-file editor (244): the bid bond and price amounts sent to the price letter's
        // chapter, and a reload of its chapter's PDF.
        BroadDataItem = 39,

        LoadDocument = 40,
        // The price verify tool (136) names the seal on the price table so (Data true: sealed).
        SignatureSecret = PriceRibbonSign,

        // The enterprise qualifications editor (050): show its composed PDF, compose and show it,
        // the bind button of the right toolbar, the chapter handed to it.
        ShowPDF = 41,

        ShowPic = 42,

        ShowBindBtn = 43,

        SendBidFileIndexItem = 44,
        // The bill editor (119's Frm_BillMainNew): its price values changed before a save, so the price file is made again.
        Send_Changed_PriceFile_BD = 45
    }
}
