/*
 * Supplies the bid-file style settings and file paths used by the Aspose helper. Consts holds the
 * title-level font codes, the template paths and two lazily cached style objects. The watermark
 * style is read from its XML file when that file exists. The bid-file style is read from its XML
 * file, or, when the file is missing, built from the embedded default XML and then written to disk
 * so later runs load the file. Both caches keep the first object loaded until the setter replaces
 * it.
 */
namespace Comm.Library.AsposeHelper.Common
{
    public class BidFileStyleConfig
    {
         #region configXmlStr
///<summary>configXmlStr</summary>
public static string configXmlStr = @"<?xml version = ""1.0"" encoding=""utf-8""?><bidFileStyles xmlns=""http://www.e-bidding.org""><pageHeaderStyle><textFont><fontSize>10</fontSize><fontName>SimSun</fontName><isBold>01</isBold><foreColor>192,192,192</foreColor></textFont><content>示例单位</content><height>18</height><horizontalAlign>StyletTitleCenter</horizontalAlign></pageHeaderStyle><pageFooterStyle><textFont><fontSize>10</fontSize><fontName>SimSun</fontName><isBold>01</isBold><foreColor>192,192,192</foreColor></textFont><content>示例单位</content><height>20</height><horizontalAlign>StyletTitleCenter</horizontalAlign></pageFooterStyle><pageNumberStyle><textFont><fontSize>14</fontSize><fontName>SimSun</fontName><isBold>00</isBold><foreColor>0,0,0</foreColor></textFont><formatStr>{0}/{1}</formatStr><formatBeforeStr>#/</formatBeforeStr><formatAfterStr /><horizontalAlign>StyletTitleRight</horizontalAlign></pageNumberStyle><pageTitleStyle><textFont><fontCode>F001</fontCode><sampleText>标题1</sampleText><fontSize>20</fontSize><fontName>宋体</fontName><isBold>01</isBold><foreColor>0,0,0</foreColor></textFont><textFont><fontCode>F002</fontCode><sampleText>标题2</sampleText><fontSize>18</fontSize><fontName>宋体</fontName><isBold>01</isBold><foreColor>51,51,51</foreColor></textFont><textFont><fontCode>F003</fontCode><sampleText>标题3</sampleText><fontSize>16</fontSize><fontName>宋体</fontName><isBold>00</isBold><foreColor>0,0,0</foreColor></textFont><textFont><fontCode>F004</fontCode><sampleText>标题4</sampleText><fontSize>14</fontSize><fontName>宋体</fontName><isBold>00</isBold><foreColor>0,0,0</foreColor></textFont><textFont><fontCode>F005</fontCode><sampleText>标题5</sampleText><fontSize>12</fontSize><fontName>宋体</fontName><isBold>00</isBold><foreColor>0,0,0</foreColor></textFont><textFont><fontCode>F006</fontCode><sampleText>标题6</sampleText><fontSize>10</fontSize><fontName>宋体</fontName><isBold>00</isBold><foreColor>0,0,0</foreColor></textFont><textFont><fontCode>F007</fontCode><sampleText>正文</sampleText><fontSize>9</fontSize><fontName>宋体</fontName><isBold>00</isBold><foreColor>0,0,0</foreColor></textFont></pageTitleStyle><tableStyle><titleStyle><textFont><fontSize>14</fontSize><fontName>宋体</fontName><isBold>01</isBold><foreColor>51,51,51</foreColor></textFont><horizontalAlign>StyletTitleRight</horizontalAlign></titleStyle><headerStyle><textFont><fontSize>12</fontSize><fontName>宋体</fontName><isBold>01</isBold><foreColor>0,0,0</foreColor></textFont><height>10</height></headerStyle><dataRowStyle><textFont><fontSize>11</fontSize><fontName>宋体</fontName><isBold>01</isBold><foreColor>51,51,51</foreColor></textFont><height>10</height></dataRowStyle></tableStyle></bidFileStyles>";
#endregion
    }

    public class Consts
    {
        /// <summary>
        /// 第一级标题
        /// </summary>
        public const string FirstLevelTitleCode = "F001";
        /// <summary>
        /// 第二级标题
        /// </summary>
        public const string SecondLevelTitleCode = "F002";
        /// <summary>
        /// 第三级标题
        /// </summary>
        public const string ThirdLevelTitleCode = "F003";
        /// <summary>
        /// 第四级标题
        /// </summary>
        public const string FourthLevelTitleCode = "F004";
        /// <summary>
        /// 第五级标题
        /// </summary>
        public const string FifthLevelTitleCode = "F005";
        /// <summary>
        /// 第六级标题
        /// </summary>
        public const string SixthLevelTitleCode = "F006";
        /// <summary>
        /// 正文
        /// </summary>
        public const string ContentTextCode = "F007";

        /// <summary>
        /// These paths are built once, during type initialization, from the application startup
        /// root, so the base directory stays fixed for the process.
        /// </summary>
        public static string PdfModelPath = System.IO.Path.Combine(WELRITEC.BaseLibrary.ApplicationConsts.GetApplicationStartupRootPath(), @"Template\BidFile\TestPdf.pdf");
        public static string PdfSaveModelPath = System.IO.Path.Combine(WELRITEC.BaseLibrary.ApplicationConsts.GetApplicationStartupRootPath(), @"Template\BidFile\TestSavePdf.pdf");

        static Comm.Library.AsposeHelper.Model.WaterMarkStyle privateWaterMarkStyle;
        public static string WaterMarkStylePath = System.IO.Path.Combine(WELRITEC.BaseLibrary.ApplicationConsts.GetApplicationStartupRootPath(), @"Template\WaterMark\WaterMarkStyles.xml");
        public static Comm.Library.AsposeHelper.Model.WaterMarkStyle waterMarkStyle
        {
            get
            {//获取水印样式
                // The file is loaded only on the first call that finds it. While the file is
                // missing the result is null and each later call tries again; once loaded, the
                // file is not re-read even if it changes.
                if (System.IO.File.Exists(WaterMarkStylePath) && privateWaterMarkStyle == null)
                {
                    privateWaterMarkStyle = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<Comm.Library.AsposeHelper.Model.WaterMarkStyle>(WaterMarkStylePath,"WaterMarkStyles");
                }
                return privateWaterMarkStyle;
            }
        }

        static Comm.Library.AsposeHelper.Model.BidFileStyle bidFileStyle;
        public static string StylePath = System.IO.Path.Combine(WELRITEC.BaseLibrary.ApplicationConsts.GetApplicationStartupRootPath(), @"Template\BidFile\BidFileStyles.xml");
        public static Comm.Library.AsposeHelper.Model.BidFileStyle bidfileStyle
        {
            get
            {
                // File present and nothing cached: load the file. File missing and nothing cached:
                // fall back to the defaults. Anything already cached, including a value from the
                // setter, is returned unchanged.
                if (System.IO.File.Exists(StylePath) && bidFileStyle == null)
                {
                    bidFileStyle = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<Comm.Library.AsposeHelper.Model.BidFileStyle>(StylePath, "bidFileStyles");
                }
                else
                {
                    if (bidFileStyle == null)
                    {//使用默认样式
                        // The defaults are parsed from the embedded XML, Template\BidFile is
                        // created if needed, and the defaults are saved to StylePath so the next
                        // process loads them from the file.
                        bidFileStyle = Comm.Library.XML.XmlSerializerHelper.Deserializer<Comm.Library.AsposeHelper.Model.BidFileStyle>(BidFileStyleConfig.configXmlStr, "bidFileStyles");

                        //保存样式到本地
                        System.IO.Directory.CreateDirectory(System.IO.Path.Combine(WELRITEC.BaseLibrary.ApplicationConsts.GetApplicationStartupRootPath(), @"Template\BidFile"));
                        // The property is passed rather than the field; the field was just set, so
                        // the nested get takes this else branch and returns it without saving
                        // again.
                        Comm.Library.XML.XmlSerializerHelper.SerializerToFile<Comm.Library.AsposeHelper.Model.BidFileStyle>(bidfileStyle, StylePath);
                    }
                }
                return bidFileStyle;
            }
            // Replaces the cache for the rest of the process without writing to disk; assigning
            // null makes the next get reload from the file or the defaults.
            set { bidFileStyle = value; }
        }


    }

}
