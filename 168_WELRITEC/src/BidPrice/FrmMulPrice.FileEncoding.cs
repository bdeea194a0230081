/*
 * Checks whether a byte array is well-formed UTF-8 without a BOM by walking it one byte at a time
 * and tracking how many bytes of the current multi-byte sequence are still expected.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using DevAge.Drawing;
using System.Diagnostics;

using Comm.Library;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.UserService;
using WELRITEC.PriceModels;
using WELRITEC.PriceModels.Model;
using SourceGrid.Cells.Controllers;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;

using NPOI.HSSF.UserModel;
using NPOI.SS.Util;
using WELRITEC.PluginEvalFactorHelper;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.Common;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.BusinessLogics.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BidPrice.Common;
using WELRITEC.BaseHelper;
using Comm.Controls.VCL;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using NPOI.SS.UserModel;
using WELRITEC.BaseLibrary;
using System.Text.RegularExpressions;
using WELRITEC.BaseLibrary.OfficeHelper;

namespace WELRITEC.BidPrice
{
    public partial class FrmMulPrice : Form, IController
    {
        #region 文件编码相关方法

        /// <summary>
        /// 判断是否是不带BOM的UTF8格式
        /// </summary>
        private static bool IsUtf8Bytes(byte[] data)
        {
            // Holds 1 between characters; after a lead byte it equals the sequence length, then
            // counts down as continuation bytes arrive.
            int charByteCounter = 1;//计算当前正分析的字符应还有的字节数
            byte curByte;
            for (int i = 0; i < data.Length; i++)
            {
                curByte = data[i];
                if (charByteCounter == 1)
                {
                    // Bytes below 0x80 are single-byte ASCII and need no further checking.
                    if (curByte >= 0x80)
                    {
                        //判断当前字符的首字节中1的个数
                        while (((curByte = (byte)(curByte << 1)) & 0x80) != 0)
                        {
                            charByteCounter++;
                        }
                        // A count of 1 means a stray 10xxxxxx byte appeared where a lead byte
                        // belongs; 0xFE gives 7 and 0xFF gives 8, both rejected. Example: 0xE4
                        // (11100100) gives 3, so two continuation bytes must follow.
                        if (charByteCounter == 1 || charByteCounter > 6)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    //后续字节必须以10开头
                    if ((curByte & 0xC0) != 0x80)
                    {
                        return false;
                    }
                    // Once the last continuation byte is consumed the counter returns to 1.
                    charByteCounter--;
                }
            }
            // A multi-byte sequence cut off at the end of the data throws here instead of
            // returning false.
            if (charByteCounter > 1)
            {
                throw new Exception("非预期的byte格式");
            }
            // Empty or pure-ASCII input also returns true.
            return true;
        }
        #endregion
}
}
