/*
 * Describes one archived project file and turns its two-digit fileType and archiveStatus codes
 * into Chinese display labels through read-only properties. The other members are plain strings
 * with no attributes, so under default serializer settings their keys are the member names.
 */
namespace WELRITEC.PublicBiddingInfoService.Model
{
    public class ProjectArchiveFileInfo
    {
        public string id { get; set; }

        public string fileName { get; set; }

        public string fileSize { get; set; }

        public string archiveTime { get; set; }

        public string tenderId { get; set; }

        public string packId { get; set; }

        public string fileType { get; set; }
        public string fileTypeStr
        {
            get
            {
                // Starts from the 招标文件 label, so a null or unlisted code falls back to it. For
                // example, "02" gives 投标文件, while "05" or null gives the same 招标文件 as "01".
                string filetyp = "招标文件";
                switch (fileType)
                {
                    case "00":
                        filetyp = "公告文件";
                        break;
                    case "01":
                        filetyp = "招标文件";
                        break;
                    case "02":
                        filetyp = "投标文件";
                        break;
                    case "03":
                        filetyp = "附件";
                        break;
                    case "04":
                        filetyp = "其它";
                        break;
                }
                return filetyp;
            }
        }


        public string archiveStatus { get; set; }
        public string archiveStatusStr
        {
            get
            {
                // Only "01" yields 归档. "00", null and any other value keep the 未归档 default.
                string filetyp = "未归档";
                switch (archiveStatus)
                {
                    case "00":
                        filetyp = "未归档";
                        break;
                    case "01":
                        filetyp = "归档";
                        break;
                }
                return filetyp;
            }
        }


        public string attachmentId { get; set; }

        public string suffix { get; set; }
    }
}
