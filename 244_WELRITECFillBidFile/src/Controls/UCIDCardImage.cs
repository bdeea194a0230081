/*
 * Combines two UCIDCardImageEdit children, the front and back of an ID card, and exposes their
 * FilePath, FileName and GuidPath as single "front,back" strings. Each setter splits the value on
 * ',' and hands the two parts to the children, and each getter joins the children's current
 * values.
 */
using System;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;

namespace WELRITEC.FillBidFile.Controls
{
    public partial class UCIDCardImage : UserControl
    {
        /// <summary>
        /// Holds the last FileName read or written; the property always recomputes it from the
        /// children.
        /// </summary>
        public string filename;

        private UCIDCardImageEdit ucImageEditFornt;
        private UCIDCardImageEdit ucImageEditObverse;
        private ToolTip toolTip1;
        
        #region  身份证正反面路径赋值
        private string _filePath = "";
        public string FilePath
        {
            get
            {
                // Returns an empty string only when both sides are empty; otherwise, for example,
                // "a.jpg" and "" give "a.jpg,".
                if (string.IsNullOrEmpty(ucImageEditFornt.FilePath) && string.IsNullOrEmpty(ucImageEditObverse.FilePath))
                {
                    return "";
                }
                else
                {
                    _filePath = ucImageEditFornt.FilePath + "," + ucImageEditObverse.FilePath;
                    return _filePath;
                }
            }
            set
            {
                _filePath = value;
                // A non-empty value must contain a comma. The part before it goes to the front
                // image and the part after it to the back, and any text after a second comma is
                // ignored.
                if (!string.IsNullOrEmpty(_filePath))
                {
                    string[] path = _filePath.Split(',');
                    ucImageEditFornt.FilePath = path[0];
                    ucImageEditObverse.FilePath = path[1];                    
                }
                else
                {
                    ucImageEditFornt.FilePath = "";
                    ucImageEditObverse.FilePath = "";
                }
            }
        }
        #endregion
        #region  身份证正反面路径赋值
        public string FileName
        {
            get
            {
                // Unlike FilePath and GuidPath, there is no empty check here, so two empty names
                // still produce ",".
                filename = ucImageEditFornt.FileName + "," + ucImageEditObverse.FileName;
                return filename;
            }
            set
            {
                filename = value;
                if (!string.IsNullOrEmpty(filename))
                {
                    string[] path = filename.Split(',');
                    ucImageEditFornt.FileName = path[0];
                    ucImageEditObverse.FileName = path[1];
                }
                else
                {
                    ucImageEditFornt.FileName = "";
                    ucImageEditObverse.FileName = "";
                }
            }
        }
        #endregion
        /// <summary>
        /// Holds the last combined GuidPath read or written.
        /// </summary>
        public string guidpath = "";  //相对路径
        #region  获取和设置相关路径
        public string GuidPath
        {
            get
            {

                // Same rule as FilePath: empty only when both sides are empty, otherwise
                // "front,back".
                if (string.IsNullOrEmpty(ucImageEditFornt.GuidPath) && string.IsNullOrEmpty(ucImageEditObverse.GuidPath))
                {
                    return "";
                }
                else
                {
                    guidpath = ucImageEditFornt.GuidPath + "," + ucImageEditObverse.GuidPath;
                    return guidpath;
                }
            }
            set
            {
                guidpath = value;
                if (!string.IsNullOrEmpty(guidpath))
                {
                    // As with FilePath, a non-empty value must contain a comma that separates the
                    // front and back relative paths.
                    string[] path = guidpath.Split(',');
                    ucImageEditFornt.GuidPath = path[0];
                    ucImageEditObverse.GuidPath = path[1];
                }
                else
                {
                    ucImageEditFornt.GuidPath = "";
                    ucImageEditObverse.GuidPath = "";
                }
            }
        }
        #endregion

        #region 构造函数
        public UCIDCardImage()
        {
            InitializeComponent();
        }
        #endregion
    }
}
