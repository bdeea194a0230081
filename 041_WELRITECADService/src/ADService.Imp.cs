/*
 * Builds a fixed list of two ads and wraps it in an ADSClass envelope whose header carries ret
 * "0". It serializes the envelope to JSON, reads back the value stored under "adServiceInfoList",
 * and deserializes that into the list it returns.
 */
using System.Collections.Generic;
using WELRITEC.ADService.Model;

namespace WELRITEC.ADService
{
    public partial class ADService : IADservice
    {
        public List<WELRITEC.ADService.Model.AD> GetadMainForm(string username, string accessToken, string password, ref string lInfo)
        {
            List<WELRITEC.ADService.Model.AD> ad = new List<WELRITEC.ADService.Model.AD> { };
            ad.Add(new Model.AD { ImgUrl = "http://www.baidu.com/img/bd_logo1.png", ShowTime = "5", ClickUrl = "http://www.baidu.com/" });
            ad.Add(new Model.AD { ImgUrl = "http://ads.example/resource/site_2//img/logo.png", ShowTime = "5", ClickUrl = "http://ads.example/index.html" });

            // The envelope field adServiceInfoList supplies the JSON key that the lookup below
            // searches for, so renaming that field breaks the lookup.
            Model.ADSClass envelope = new ADSClass { data = new ADlistclass { adServiceInfoList = ad }, header = new WELRITEC.ADService.Model.headclass { msg = "登陆成功", ret = "0", size = "" } };
            string json = WELRITEC.JsonHelper.JsonResolveTool.Serialize(envelope);
            // Only the ad array is pulled out of the JSON text, so the header is not part of the
            // result.
            string adInfo = WELRITEC.JsonHelper.JsonResultPack.GetInstance(json).GetDataKeyValue("adServiceInfoList");
            List<Model.AD> ads = new List<Model.AD> { };
            ads = WELRITEC.JsonHelper.JsonResolveTool.Deserialize<List<Model.AD>>(adInfo);
            return ads;
        }
    }
}
