using System;
using System.IO;
using Comm.Library;
using Comm.Library.XML;
using Comm.Library.Zip;
using WELRITEC.BaseModel;
using WELRITEC.BidFileMaker.Common;

namespace WELRITEC.BidFileMaker
{
    /// <summary>
    /// 以文件方式启动（双击投标文件）：清空编辑目录、解包投标文件到编辑目录、按其中的文档属性打开
    /// </summary>
    public partial class FrmMainControl
    {
        /// <summary>
        /// 清空编辑目录中的文件
        /// </summary>
        public void ClearEtbPath()
        {
            if (string.IsNullOrEmpty(Consts.BidEditPath) || !Directory.Exists(Consts.BidEditPath)) return;
            foreach (string file in Directory.GetFiles(Consts.BidEditPath))
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("删除文件出错：" + file, ex);
                }
            }
        }

        /// <summary>
        /// 解包投标文件到编辑目录。投标文件是编辑目录打成的 zip 包（147 的 ZipEncryFils）；
        /// 包里的文件若已用 CA 证书加密，这里不解密（解密要用 CA 的私钥）。
        /// </summary>
        public bool UnZipAndUnEncEtbFile(string etbFile)
        {
            try
            {
                new UnZipFile().UnZip(etbFile, Consts.BidEditPath);
                return File.Exists(Path.Combine(Consts.BidEditPath, BidFileIndexItem.BidFileIndexFileName));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("解包投标文件出错：" + etbFile, ex);
                return false;
            }
        }

        /// <summary>
        /// 打开解包后的投标文件：项目编号、包编号、阶段取自其文档属性（DocProps.xml），名称取文件名
        /// </summary>
        public void OpenEtbFile(string etbFile)
        {
            string docPropsFile = Path.Combine(Consts.BidEditPath, "DocProps.xml");
            if (File.Exists(docPropsFile))
            {
                DocProps docProps = XmlSerializerHelper.DeserializerFromFile<DocProps>(docPropsFile);
                Consts.TenderNo = docProps.PrjCode;
                Consts.PackCode = docProps.PackCode;
                Consts.StageType = docProps.StageType;
            }
            Consts.TenderName = Path.GetFileNameWithoutExtension(etbFile);
        }
    }
}
