/*
 * Builds sample objects in memory so the status and room views can be tried without a service. It
 * produces seven BidOpeningStatusInfo packs with three child files each, plus a dictionary of room
 * fields. Nothing is serialized here, and each call returns new instances.
 */
using WELRITEC.BidOpeningServiceV3.Model;
using WELRITEC.JsonHelper;
using System.Collections.Generic;

namespace WELRITEC.BidOpeningServiceV3.TestData
{
    public class CreateTestJson
    {
        /// <summary>
        /// 生成获取批次的状态信息测试数据
        /// </summary>
        /// <returns></returns>
        public List<BidOpeningStatusInfo> CreateTestStutsData()
        {
            List<BidOpeningStatusInfo> bidOpeningStatusList = new List<BidOpeningStatusInfo>();
            // i runs from 1 to 4, giving packs zyc001 to zyc004. The same digit is appended to a
            // shared prefix so that each StageId is distinct.
            for (int i = 1; i < 5; i++)
            {
                BidOpeningStatusInfo info = new BidOpeningStatusInfo();
                info.PackCode = "zyc00" + i.ToString();
                info.StageId = "cb9688d9d24b4180a92ebdab8de7391" + i.ToString();
                // These codes make IsOpenMeetingStart, IsSignComplete and IsSupplierNoDecrypt true
                // and BidOpeningIsOver false. DecryptionStartStatus is never set, so
                // IsDecryptionStart is false.
                info.OpenMeetingStatus = "01";
                info.BidOpeningStatus = "02";
                info.SignStatus = "01";
                info.DecryptionStatus = "00";

                List<PackChildStatus> pageChidls = new List<PackChildStatus>();
                // j runs from 1 to 3, so BidType becomes 01, 02 and 03, and every pack gets one
                // child for each envelope type.
                for (int j = 1; j < 4; j++)
                {
                    PackChildStatus packChild = new PackChildStatus();
                    packChild.BidType = "0" + j.ToString();
                    packChild.EncCertId = "dafdfadafd";
                    packChild.CAMobilePhone = "1380000000" + i.ToString();
                    packChild.CAUserName = "测试单位";
                    packChild.CertType = "QRCode1";
                    packChild.DecryptionStatus = "";
                    packChild.EncMethod = "01";
                    pageChidls.Add(packChild);
                }
                info.PackChildStatusList = pageChidls;
                bidOpeningStatusList.Add(info);
            }

            // In this second batch, i runs from 5 to 7 and adds three packs whose children use
            // EncMethod 02, CertType CA and an empty phone, for seven packs in all.
            for (int i = 5; i < 8; i++)
            {
                BidOpeningStatusInfo info = new BidOpeningStatusInfo();
                info.PackCode = "zyc00" + i.ToString();
                info.StageId = "cb9688d9d24b4180a92ebdab8de7391" + i.ToString();
                info.OpenMeetingStatus = "01";
                info.BidOpeningStatus = "02";
                info.SignStatus = "01";
                info.DecryptionStatus = "00";

                List<PackChildStatus> pageChidls = new List<PackChildStatus>();
                for (int j = 1; j < 4; j++)
                {
                    PackChildStatus packChild = new PackChildStatus();
                    packChild.BidType = "0" + j.ToString();
                    packChild.EncCertId = "dafdfadafd";
                    packChild.CAMobilePhone = "";
                    packChild.CAUserName = "测试单位";
                    packChild.CertType = "CA";
                    packChild.DecryptionStatus = "";
                    packChild.EncMethod = "02";
                    pageChidls.Add(packChild);
                }
                info.PackChildStatusList = pageChidls;
                bidOpeningStatusList.Add(info);
            }
            return bidOpeningStatusList;
        }

        /// <summary>
        /// 创建开标室进入的测试数据
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> CreateEnterRoomTestData()
        {
            // The keys are the camelCase field names of PackBidOpeningRoomInfo. Add throws on a
            // repeated key, so each key may appear only once.
            Dictionary<string, string> EnterRoomTestData = new Dictionary<string, string>();
            EnterRoomTestData.Add("bidOpeningTime", "2020-03-15 10:00:00");
            EnterRoomTestData.Add("bidOpeningDeadLine", "2020-03-16 10:00:00");
            EnterRoomTestData.Add("bidOpeningRoom", "测试开标室");
            EnterRoomTestData.Add("bidOpeningAgendaUrl", "");
            return EnterRoomTestData;
        }
    }
}
