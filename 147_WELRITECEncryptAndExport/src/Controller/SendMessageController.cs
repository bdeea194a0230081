/*
 * Sends a notification once bid file encryption has finished. The encryption-finished message type
 * builds one payload string from the stage, make type and bid stage constants, then passes it with
 * fixed source and operation identifiers to ApplicationConsts.SendMessage. Other message types
 * send nothing.
 */
using System;
using WELRITEC.SetpNaviPlugins;
using WELRITEC.BidFileBaseData;
using Consts = WELRITEC.BidFileBaseData.Consts;
using System.Windows.Forms;
using System.Management;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel;
using WELRITEC.BidFileBaseData.Model;
using Comm.Library.Log;
using WELRITEC.FormBase;
using WELRITEC.BaseLibrary;
using WELRITEC.BidFileDataCheckV2;

namespace WELRITEC.EncryptAndExport.Controller
{
    public class SendMessageController
    {
        //发送消息
        internal static void SendMessage(MessageType encryptFinish)
        {
            try
            {
                switch (encryptFinish)
                {
                    case MessageType.encryptFinish:
                        string messageType = "encryptBidFileFinish";
                        string sourceId = "welritec_projectmanager";
                        string sourceName = "项目管理";
                        string operationId = "sendmessage";
                        // The chapterTypeEnd marker closes the chapter type value; for example
                        // StageId "S1", ParamMakeType "A" and BidStage "2" give
                        // "stageId:S1,chapterType:AchapterTypeEnd,bidStage:2".
                        string stageId = "stageId:" + Consts.StageId +",chapterType:" + Consts.ParamMakeType + "chapterTypeEnd,bidStage:" + Consts.BidStage;
                        ApplicationConsts.SendMessage(sourceId,messageType, sourceName, operationId, new string[] { stageId });
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // A send failure is only logged, so the caller continues as if the message had
                // gone out.
                LogHelper.WriteLog("制作工具-加密完成后发送消息失败", ex);
            }
        }

    }
}
