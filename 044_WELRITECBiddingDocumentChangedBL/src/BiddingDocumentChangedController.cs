/*
 * Tracks whether a bidding document has changed by reading and rewriting a DocProps.xml file in a
 * document folder and comparing a stored version string with one the caller supplies. Callers
 * share one instance through Instance. SetBiddingDocumentChangedAttr stores a version in
 * BiddingFileChangedTime, and the two-argument BiddingDocumentHasChanged later compares a caller's
 * version against it. EditBufferCompareToBiddingDocumentHasChanged checks the DocProps.xml files
 * under a stage subfolder and, when one is older, sets BiddingFileHasChanged in the root file,
 * which the one-argument overload reads back. File and parse errors are logged and reported as
 * false or as no change.
 */
using System;
using System.IO;
using WELRITEC.BaseModel;
using Comm.Library.Log;
using Comm.Library.XML;

namespace WELRITEC.BiddingDocumentChanged.BLL.Controller
{
    public class BiddingDocumentChangedController
    {
        /// <summary>
        /// Lock object that serializes the first creation of the shared instance across threads.
        /// </summary>
        private static readonly object _obj = new object();
        private static BiddingDocumentChangedController instance = null;

        public static BiddingDocumentChangedController Instance
        {
            get
            {
                // Checked once without the lock so later reads skip locking, and again inside it
                // so two threads that both pass this first check cannot each construct an
                // instance.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new BiddingDocumentChangedController();
                        }
                    }
                }

                return instance;
            }
        }

        private BiddingDocumentChangedController()
        {
        }

        /// <summary>
        /// 招标文件是否变更
        /// </summary>
        public bool BiddingDocumentHasChanged(string documentVersion, string biddingDocumentPath)
        {
            // An empty version yields false without touching the file, as does a missing folder
            // below.
            if (string.IsNullOrEmpty(documentVersion))
            {
                LogHelper.WriteLog("招标文件是否变更-没有获取到版本号");
                return false;
            }

            if (!Directory.Exists(biddingDocumentPath))
            {
                LogHelper.WriteLog("招标文件是否变更-招标文件路径不存在:" + biddingDocumentPath);
                return false;
            }

            try
            {
                string xmlPath = Path.Combine(biddingDocumentPath, "DocProps.xml");
                if (File.Exists(xmlPath))
                {
                    DocProps docProps = XmlSerializerHelper.DeserializerFromFile<DocProps>(xmlPath);
                    string serverVersion = docProps.BiddingFileChangedTime;
                    // A file with no stored version counts as changed, so the first call for a
                    // folder returns true.
                    if (string.IsNullOrEmpty(serverVersion))
                    {
                        //当前为第一次获取版本号
                        return true;
                    }

                    if (docProps != null)
                    {
                        // The comparison is on strings, character by character under the current
                        // culture, not on numbers; e.g. supplied "B" against stored "A" gives a
                        // positive result and true, while an equal or smaller supplied value falls
                        // through to false.
                        if (string.Compare(documentVersion, serverVersion) > 0)
                        {
                            //变更了
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Deserialization or IO failures are logged and end in the false below.
                LogHelper.WriteLog("判断招标文件是否变更失败", ex);
            }

            return false;
        }

        /// <summary>
        /// 设置招标文件属性
        /// </summary>
        public void SetBiddingDocumentChangedAttr(string biddingDocumentPath, string documentVersion)
        {
            try
            {
                string xmlPath = Path.Combine(biddingDocumentPath, "DocProps.xml");
                if (File.Exists(xmlPath))
                {
                    // Reads with the root element name "docProps", overwrites only the stored
                    // version and writes the object back to the same file; a missing file means
                    // nothing is written.
                    DocProps docProps = XmlSerializerHelper.DeserializerFromFile<DocProps>(xmlPath, "docProps");
                    docProps.BiddingFileChangedTime = documentVersion;
                    XmlSerializerHelper.SerializerToFile<DocProps>(docProps, xmlPath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("变更后设置DocProps属性失败", ex);
            }
        }

        public bool EditBufferCompareToBiddingDocumentHasChanged(string documentVersion, string stageId, string biddingDocumentPath)
        {
            try
            {
                if (string.IsNullOrEmpty(documentVersion))
                {
                    LogHelper.WriteLog("招标文件是否变更-没有获取到版本号");
                    return false;
                }

                //编辑环境根目录
                string noenPath = Path.Combine(biddingDocumentPath, stageId);

                // Every DocProps.xml at any depth under the stage subfolder is checked in the
                // order the file system returns them, and the first file that decides the result
                // ends the loop.
                if (Directory.Exists(noenPath))
                {
                    //循环所有编辑目录
                    string[] editStatgefilePaths = Directory.GetFiles(noenPath, "DocProps.xml", SearchOption.AllDirectories);
                    if(editStatgefilePaths != null && editStatgefilePaths.Length > 0)
                    {
                        foreach(var stagePath in editStatgefilePaths)
                        {
                            //编辑文件
                            DocProps editDocProps = XmlSerializerHelper.DeserializerFromFile<DocProps>(stagePath);
                            string editBufferVersion = editDocProps.BiddingFileChangedTime;
                            // An edit copy with no stored version returns true at once, without
                            // marking the root file.
                            if (string.IsNullOrEmpty(editBufferVersion))
                            {
                                //当前为第一次获取版本号
                                return true;
                            }

                            if (editDocProps != null)
                            {
                                // An edit copy whose version is lower than the supplied one marks
                                // the root file as changed before returning true; if no copy
                                // qualifies, the result is false.
                                if (string.Compare(documentVersion, editBufferVersion) > 0)
                                {
                                    //变更了
                                    SetBiddingDocumentChanged(biddingDocumentPath, documentVersion);
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("判断编辑目录与招标文件目录是否有变更失败", ex);
            }

            return false;
        }

        public void SetBiddingDocumentChanged(string biddingDocumentPath, string documentVersion)
        {
            try
            {
                string xmlPath = Path.Combine(biddingDocumentPath, "DocProps.xml");
                if (File.Exists(xmlPath))
                {
                    DocProps docProps = XmlSerializerHelper.DeserializerFromFile<DocProps>(xmlPath, "docProps");
                    // Only the flag is set and the stored version string is left as it was, so the
                    // one-argument BiddingDocumentHasChanged reports true for this folder
                    // afterwards.
                    docProps.BiddingFileHasChanged = true;
                    XmlSerializerHelper.SerializerToFile<DocProps>(docProps, xmlPath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("变更后设置DocProps属性失败", ex);
            }
        }

        public bool BiddingDocumentHasChanged(string biddingDocumentPath)
        {
            if (!Directory.Exists(biddingDocumentPath))
            {
                LogHelper.WriteLog("招标文件是否变更-招标文件路径不存在:" + biddingDocumentPath);
                return false;
            }
            try
            {
                string xmlPath = Path.Combine(biddingDocumentPath, "DocProps.xml");
                if (File.Exists(xmlPath))
                {
                    DocProps docProps = XmlSerializerHelper.DeserializerFromFile<DocProps>(xmlPath);
                    // Returns the stored flag as it is; a missing folder, a missing file or a read
                    // error gives false.
                    return docProps.BiddingFileHasChanged;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("判断招标文件是否变更失败", ex);
            }

            return false;
        }
    }
}
