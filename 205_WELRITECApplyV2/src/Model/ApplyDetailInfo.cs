using System.Collections.Generic;
using WELRITEC.BaseModel;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.ApplyService.Model;

namespace WELRITEC.ApplyV2.Model
{
    /// <summary>
    /// 报名信息列表行（报名记录加序号与包名称）
    /// </summary>
    public class ApplyDetailInfo : ApplyInfo
    {
        /// <summary>
        /// 序号
        /// </summary>
        public string Xh { get; set; }

        /// <summary>
        /// 序号（即 Xh）
        /// </summary>
        public string ApplyNumber { get { return Xh; } }

        /// <summary>
        /// 报名的包名称
        /// </summary>
        public string PackName { get; set; }

        /// <summary>
        /// 联合体附件
        /// </summary>
        public List<AttachmentFile> ComboFileList
        {
            get { return comboFileList; }
            set { comboFileList = value; }
        }

        /// <summary>
        /// 复制报名记录，包名称取公告中同编码的包
        /// </summary>
        public void CopyValue(ApplyInfo info, BulletinInfo bulletinInfo)
        {
            Id = info.Id;
            Linker = info.Linker;
            LinkTel = info.LinkTel;
            Email = info.Email;
            IDcard = info.IDcard;
            Address = info.Address;
            AuditStatus = info.AuditStatus;
            AuditOpinion = info.AuditOpinion;
            ApplyTime = info.ApplyTime;
            ZipCode = info.ZipCode;
            ComboApplyType = info.ComboApplyType;
            Telephone = info.Telephone;
            PackInfoList = info.PackInfoList;
            AttachmentFileList = info.AttachmentFileList;
            comboFileList = info.comboFileList;
            OrgBaseInfoList = info.OrgBaseInfoList;

            List<string> names = new List<string>();
            if (info.PackInfoList != null)
            {
                foreach (var pack in info.PackInfoList)
                {
                    string name = pack.PackName;
                    if (string.IsNullOrEmpty(name) && bulletinInfo != null && bulletinInfo.PackInfoList != null)
                    {
                        var p = bulletinInfo.PackInfoList.Find(x => x.PackCode == pack.PackCode);
                        if (p != null) name = p.PackName;
                    }
                    names.Add("[" + pack.PackCode + "]" + name);
                }
            }
            PackName = string.Join(",", names);
        }
    }
}
