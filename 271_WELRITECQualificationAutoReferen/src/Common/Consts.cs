/*
 * Holds the auto-reference state shared as static fields: the template items, the index items and
 * the folder of the bid being edited. It loads and saves the reference conditions as an XML file
 * in that folder. It also filters the template items and index items against each other. Callers
 * must set BidEditPath before any saved-condition method runs. NewAutoReferenceItem also needs
 * AutoReferenceItemList to be filled first.
 */
using Comm.Library;
using Comm.Library.Log;
using LogHelper = Comm.Library.Log.LogHelper;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.BaseLibrary;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WELRITEC.QualificationAutoReference.Model;

namespace WELRITEC.QualificationAutoReference.Common
{
    public class Consts
    {
        /// <summary>
        /// Stays null until a caller assigns it, and SaveAutoReferenceItemFillPath combines it with
        /// a file name. Path.Combine throws on a null argument, so every read or write of saved
        /// conditions needs it set first.
        /// </summary>
        public static string BidEditPath = null;
        /// <summary>
        /// Must be filled before NewAutoReferenceItem runs. If it is still null, the Where call
        /// there throws, the exception is caught and that method returns null.
        /// </summary>
        public static List<AutoReferenceItem> AutoReferenceItemList = null;
        /// <summary>
        /// 自动引用中使用的储存对象
        /// </summary>
        public static List<AutoReferenceItem> NewAutoReferenceItemList = new List<AutoReferenceItem>();
        /// <summary>
        /// 掩饰请登记录中储存条件的对象
        /// </summary>
        public static List<BidFileIndexItem> EQ_BidFileIndexItemList = new List<BidFileIndexItem>();
        public static string AutoReferenceItemFillPath
        {
            // The file name is fixed and placed under the template folder from ApplicationConsts,
            // not under BidEditPath.
            get { return Path.Combine(ApplicationConsts.GetBidMakerTemplatePath(), "autoReferenceItems.xml"); }
        }
        /// <summary>
        /// 自动引用条件文件路径
        /// </summary>
        public static string SaveAutoReferenceItemFillPath
        {
            get { return Path.Combine(BidEditPath, "saveAutoReferenceItems.xml"); }
        }
        
        /// <summary>
        /// 获取所有的保存的引用条件
        /// </summary>
        public static List<SaveAutoReferenceItem> GetSaveAutoReferenceItems()
        {
            List<SaveAutoReferenceItem> list = new List<SaveAutoReferenceItem>();
            // When no saved file exists yet, the empty list is returned, not null, so callers can
            // use Count directly.
            if (File.Exists(SaveAutoReferenceItemFillPath))
            {
                // The root element name must match the one used by SaveAutoReferenceItemToXML, or
                // the file written there will not read back.
                list = XmlSerializerHelper.DeserializerFromFile<List<SaveAutoReferenceItem>>(SaveAutoReferenceItemFillPath, "saveAutoReferenceItems");
            }
            return list;
        }
        /// <summary>
        /// 将引用条件保存到文件
        /// </summary>
        public static bool SaveAutoReferenceItemToXML(List<SaveAutoReferenceItem> list)
        {
            try
            {
                bool result = XmlSerializerHelper.SerializerToFile<List<SaveAutoReferenceItem>>(list, "saveAutoReferenceItems", Consts.SaveAutoReferenceItemFillPath);
                return result;
            }
            catch (Exception ex)
            {
                // Serialization errors are logged and reported as false rather than thrown, so
                // callers must check the result.
                LogHelper.WriteLog("保存引用条件失败："+ex.Message);
                return false;
            }            
        }
        /// <summary>
        /// 初始化一个新的
        /// </summary>
        public static List<AutoReferenceItem> NewAutoReferenceItem() 
        {

            List<AutoReferenceItem> resultList;
            try
            {
                // Keeps each template item whose EqType equals the ChapterType of at least one
                // index item. For example, index types {A} and template items A and B leave only
                // A. A null EqType throws here and leads to the null result below.
                resultList = AutoReferenceItemList.Where(autoReference => EQ_BidFileIndexItemList.Exists(EQItem => autoReference.EqType.Equals(EQItem.ChapterType))).ToList();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存引用条件失败：" + ex.Message);
                resultList = null;
            }
            return resultList;
                         
        }
        /// <summary>
        /// 新建一个保存的
        /// </summary>
        public static List<BidFileIndexItem> NewEQBidFileIndexItem() 
        {
            List<BidFileIndexItem> resultList;
            try
            {
                List<SaveAutoReferenceItem> saveAutoReferenceList = GetSaveAutoReferenceItems();
                // A missing file gives an empty list, and this branch then returns null instead of
                // an empty list.
                if (saveAutoReferenceList != null && saveAutoReferenceList.Count > 0)
                {
                    // Keeps the index items whose ChapterType has a saved condition with the same
                    // EqType, so only types that already have saved conditions come back.
                    resultList = EQ_BidFileIndexItemList.Where(item => saveAutoReferenceList.Exists(newItem => item.ChapterType.Equals(newItem.EqType))).ToList();
                }
                else {
                    resultList=null;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存引用条件失败：" + ex.Message);
                resultList = null;
            }
            return resultList;
        }
    }
}
