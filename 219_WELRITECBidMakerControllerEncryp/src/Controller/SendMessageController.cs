/*
 * Notifies the project manager receiver, once bid file encryption finishes, with the stage id,
 * make type and bid stage in one content string. Other message types do nothing, and any exception
 * is logged instead of rethrown.
 */
using WELRITEC.BaseLibrary;
using System;

namespace WELRITEC.BidMakerController.EncryptAndExport.Controller
{
    public class SendMessageController
    {
        internal static void SendMessage(MessageType encryptFinish)
        {
            try
            {
                switch (encryptFinish)
                {
                    case MessageType.encryptFinish:
                        string function = "encryptBidFileFinish";
                        string receiver = "welritec_projectmanager";
                        string source = "项目管理";
                        string type = "sendmessage";
                        // The make type is followed directly by the "chapterTypeEnd" marker
                        // without a comma. For example, stage "S1", make type "03" and bid stage
                        // "2" give "stageId:S1,chapterType:03chapterTypeEnd,bidStage:2".
                        string content = "stageId:" + WELRITEC.BidFileBaseData.Consts.StageId + ",chapterType:" + BidFileBaseData.Consts.ParamMakeType + "chapterTypeEnd,bidStage:" + WELRITEC.BidFileBaseData.Consts.BidStage;
                        ApplicationConsts.SendMessage(receiver, function, source, type, new string[] { content });
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("制作工具-加密完成后发送消息失败", ex);
            }
        }
    }
}
