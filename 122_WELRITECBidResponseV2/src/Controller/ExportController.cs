/*
 * Holds a lazily created shared instance with an empty export handler and IsNum, a helper that
 * filters a string down to its digits and commas.
 */
using System;
using WELRITEC.ProjectService.Model;
using WELRITEC.BidResponseV2.Common;
using Comm.Library.FileTransferV3;
using WELRITEC.BidResponseV2.Common.Controller;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.BidResponseV2.Common.Interface;
using WELRITEC.ProjectManagerV2Models;
namespace WELRITEC.BidResponseV2.Controller
{
    /// <summary>
    /// 导出相关
    /// </summary>
    class ExportController
    {
        private static readonly object _obj = new object();
        private static ExportController instance = null;

        public static ExportController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new ExportController();
                    }
                }
                return instance;
            }
        }

        private ExportController()
        {
        }

        
        /// <summary>
        /// 导出
        /// </summary>
        internal void ExportBidEnvelop(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// Walks the string one character at a time, keeping the characters char.IsNumber accepts
        /// plus commas and dropping everything else. For example, "2024-01-02 10:30" gives
        /// "202401021030", and an empty string gives an empty string.
        /// </summary>
        public string IsNum(string str)
        {
            string res="";
            for(int i=0;i<str.Length;i++)
            {
            if(char.IsNumber(str,i))
            {
                res+=str.Substring(i,1);
            }else{
            if(str.Substring(i,1)==",")
            {
                res+=str.Substring(i,1);
            }
                
            }
            }
            return res;
        }
    }
}
