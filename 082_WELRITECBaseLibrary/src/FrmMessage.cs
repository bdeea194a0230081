using System;
using System.Drawing;

namespace WELRITEC.BaseLibrary
{
    /// <summary>
    /// 消息对话框样式
    /// </summary>
    public enum FrmMessageType
    {
        /// <summary>
        /// 警告询问（确定/取消），053 的消息中心删除确认使用
        /// </summary>
        WarningQuestion = OKCancel,
        OK = 0,
        OKCancel = 1,
        // 资料管理（140 的旧版范本库界面）的确定/取消（比较 OK）
        OKCancle = OKCancel,
        MessageBoxButtonsOKCancel = OKCancel,
        // FrmLoginToRENTENO's name for the OK/cancel box.
        OkCancelType = OKCancel,
        /// <summary>
        /// 确认/取消（即 OKCancel）
        /// </summary>
        ConfirmCancel = OKCancel,
        YesNo = 2,
        // The names the bid-file tool's plugins give the yes/no box.
        Information_Yes_No = YesNo,
        error_yesno = YesNo,
        // The names the price grids give the box whose OK answers Yes (they compare with Yes).
        MSG_OKCANCEL = YesNo,
        M_YESNO = YesNo,
        // 报价（254）的“是否继续”（比较 No）
        CONFIRM = YesNo,
        // 虚拟账户（286）的“是否重新申请/撤销保函”（比较 Yes）
        IsCancel = YesNo,
        // 一键开标（048）的“确认要退出吗”（比较 No）
        ConfirmationNo = YesNo,

        /// <summary>
        /// 错误、提示（一个确定按钮）与确认（确定、取消）：招标管家的名称
        /// </summary>
        Error = OK,
        Info = OK,
        // 模板工具（039）的 Word 章节编辑的提示
        Information = OK,
        FrmMessageTypeConfirm = OKCancel,
        /// <summary>
        /// 项目管理（068）的名称：确定（OKOnly）与确认/取消（OkCancel、QUESTION、MessageBox）
        /// </summary>
        OKOnly = OK,
        OkCancel = OKCancel,
        QUESTION = OKCancel,
        MessageBox = OKCancel,
        // 项目登记向导（068 MasterForm.FrmMaster）的提交确认
        OKAndCancel = OKCancel,
        // 招标公告的发布、提交与邀请供应商（068 Bulletin、TenderBulletinList）的确认（比较 OK）
        Default = OKCancel,
        ConfirmOkCancel = OKCancel,
        AckMessage = OKCancel,
        // 邀请书的资格要求删除、踏勘记录删除、终止公告提交的确认（068，比较 OK）
        Tips = OKCancel,
        QueryDeleteMessage = OKCancel,
        No = OKCancel,
        /// <summary>
        /// 只有确定（即 OK）
        /// </summary>
        OkOnly = OK,
        /// <summary>
        /// 询问：是/否（即 YesNo）
        /// </summary>
        EnquiryMessage = YesNo,
        /// <summary>
        /// 是/否（即 YesNo）
        /// </summary>
        YES_NO = YesNo,
        /// <summary>
        /// 确认：是/否（即 YesNo）
        /// </summary>
        Confirm = YesNo,
        // The name the data check (184) gives the yes/no box.
        ConfirmYesNo = YesNo,
        // The name 161's second-price signing gives the OK/cancel box.
        OK_Cancel = OKCancel,
        // The name 191's section edit gives its save question (Yes writes the section back).
        YesNoCancel = YesNo,
        // The name the price verify tool (136) gives its yes/no questions.
        QuestionYesNo = YesNo,
        // The names 205's registration forms give the one-button box.
        Ok = OK,
        Warning = OK,
        // The name 079's bulletin detail gives the yes/no box.
        Yes_No = YesNo,
        // The names 134's tender structure gives the notice (Warning, Hint) and the delete questions (compared with Yes).
        Hint = OK,
        Question = YesNo,
        Asking = YesNo,
        ConfirmError = YesNo,
        // The names 050's qualification editors give their yes/no questions (compared with Yes or No).
        Ask = YesNo,
        YesAndNo = YesNo,
        warning = YesNo,
        CancelAndConfirm = YesNo,
        // The name 130's evaluation-index editor gives its import question (compared with Yes).
        AskYesNo = YesNo,
        // The names 167's tender document maker gives its questions: the cache delete (Option), the
        // help document's delete (YesOrNoCancel) and import (YesOrNoOrCancel) compared with Yes; its
        // help document's save (YesOrNo), the sensitive-word search (Message) and the data check's
        // "continue?" (Continue) compared with OK.
        Option = YesNo,
        YesOrNoCancel = YesNo,
        YesOrNoOrCancel = YesNo,
        YesOrNo = OKCancel,
        Message = OKCancel,
        Continue = OKCancel,
        // The blank-page list's delete question (115, compared with OK).
        QuestionOKCancel = OKCancel,
        // The offer and tax-exclusive unit price tables' row delete question (168, 224, compared with No).
        Quesion = YesNo,
        CaptionAndButtonAndIcon = YesNo
    }

    /// <summary>
    /// 表示所传消息的结果集比较类型
    /// </summary>
    public enum ImageType
    {

        /// <summary>
        /// 表示图片为不开心图片
        /// Image= imgList.Images[Convert.ToInt32(ImageType.unhappy)];
        /// </summary>
        unhappy = 0,
        /// <summary>
        /// 表示图片为开心图片
        /// Image= imgList.Images[Convert.ToInt32(ImageType.happy)];
        /// </summary>
        happy = 1,
        /// <summary>
        /// 表示图片为没有任何修饰的图片
        /// Image= imgList.Images[Convert.ToInt32(ImageType.noImg)];
        /// </summary>
        noImg = 2,
        // The name 161's second-price page gives a question (a box without picture).
        Question = noImg,
        // The name 216's file maker gives its questions (Word import, delete).
        Ask = noImg
    }

    /// <summary>
    /// 代理类型枚举 0 不使用代理 1 使用IE代理 2 使用自定义代理
    /// </summary>
    public enum ProxyType
    {
        UnProxy,
        IEProxy,
        CustomProxy
    }
}
