/*
 * Loads the navigation tree for the bidding-information module from an XML file under the
 * application's startup folder, through one lazily created instance. The file's root element is
 * biddingInfoNaviList, and each entry deserializes into a BiddingInfoNavi, children included.
 */
using WELRITEC.BiddingAndProcurementInfo.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Comm.Library.XML;
using System.IO;

namespace WELRITEC.BiddingAndProcurementInfo.Controller
{
    /// <summary>
    /// 导航栏实体类
    /// </summary>
    public class BiddingInfoNaviController
    {
        private static readonly object _obj = new Object();

        /// <summary>
        /// 实例话  BiddingInfoNaviController  类
        /// </summary>
        public static BiddingInfoNaviController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new BiddingInfoNaviController();
                    }
                }

                return instance;
            }
        }

        private static BiddingInfoNaviController instance = null;
        private BiddingInfoNaviController()
        {
        }

        /// <summary>
        /// 获取导航栏
        /// </summary>
        /// <returns></returns>
        public List<BiddingInfoNavi> GetNaviList()
        {
            List<BiddingInfoNavi> lstEvoObjNavi = new List<BiddingInfoNavi>();
            // Resolved from Application.StartupPath, the host program's folder, not from this
            // assembly's location.
            string tempfile = Path.Combine(Application.StartupPath, @"utils\welritec_biddingandprocurementinfo\Config\BiddingInfoNavi.xml");
            // A missing file yields an empty list rather than null, so callers can iterate without
            // a check.
            if (File.Exists(tempfile))
            {
                lstEvoObjNavi = XmlSerializerHelper.DeserializerFromFile<List<BiddingInfoNavi>>(tempfile, "biddingInfoNaviList");
            }    
            return lstEvoObjNavi;
        }
    }
}
