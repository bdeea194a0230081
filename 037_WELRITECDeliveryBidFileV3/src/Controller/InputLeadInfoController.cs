/*
 * Remembers which bid stages have already had their project lead information entered. The record
 * is a list of InputInfoAfterApplyBidModel entries, stored by XML serialization in temp\input.xml
 * under the root "inputInfoList". ShowInputFormInThisStageId reads the list and returns false as
 * soon as a stage id matches. SaveInputInfo reads the list, appends a new entry and writes the
 * whole list back. Both derive the folder from Consts.BidEditPath, so that path must be set before
 * either is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELRITEC.InputInfoAfterApplyBid.Models;
using Comm.Library.XML;
using System.IO;
using WELRITEC.DeliveryBidFileV3.Common;
using Comm.Library.Log;
using WELRITEC.ProjectManagerV2Models;
using Comm.Library.Zip;
using WELRITEC.BaseLibrary;

namespace WELRITEC.DeliveryBidFileV3.Controller
{
    /// <summary>
    /// 录入项目负责人
    /// </summary>
    class InputLeadInfoController
    {
        private static readonly object _obj = new object();
        private static InputLeadInfoController instance = null;

        /// <summary>
        /// The instance is created lazily, under _obj, when Instance is read while it is still
        /// null.
        /// </summary>
        public static InputLeadInfoController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new InputLeadInfoController();
                    }
                }
                return InputLeadInfoController.instance;
            }
        }

        InputLeadInfoController() { }

        internal bool ShowInputFormInThisStageId(string stageId)
        {
            List<InputInfoAfterApplyBidModel> inputInfoList = new List<InputInfoAfterApplyBidModel>();
            try
            {
                // Splits BidEditPath at each "Project" and keeps the first piece. For example,
                // "D:\Tool\Project\123" gives "D:\Tool\" and then "D:\Tool\temp". An empty
                // BidEditPath leaves no pieces, so [0] throws and the catch makes the method
                // return true.
                var dir = System.IO.Path.Combine(Consts.BidEditPath.Split(new string[] { "Project" }, StringSplitOptions.RemoveEmptyEntries)[0], "temp");
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                var path = Path.Combine(dir, "input.xml");

                LogHelper.WriteLog("录入项目负责人信息文件：" + path);

                if (File.Exists(path))
                {
                    inputInfoList = XmlSerializerHelper.DeserializerFromFile<List<InputInfoAfterApplyBidModel>>(path, "inputInfoList");
                }
                // One matching stage id is enough to hide the form. A missing file, an empty list
                // or no match all fall through to true.
                if (inputInfoList != null && inputInfoList.Count > 0)
                {
                    foreach (InputInfoAfterApplyBidModel info in inputInfoList)
                    {
                        if (info.StageId == stageId)
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("是否已经录入失败", ex);
            }
            // Also reached after an exception, so a read failure means the form is shown.
            return true;
        }

        internal void SaveInputInfo(string stageId)
        {
            List<InputInfoAfterApplyBidModel> inputInfoList = new List<InputInfoAfterApplyBidModel>();
            try
            {
                var dir = System.IO.Path.Combine(Consts.BidEditPath.Split(new string[] { "Project" }, StringSplitOptions.RemoveEmptyEntries)[0], "temp");
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                var path = Path.Combine(dir, "input.xml");
                LogHelper.WriteLog("录入项目负责人信息文件2：" + path);

                // A brand-new file is created empty and not deserialized, so the list starts empty
                // and the serializer below fills the file.
                if (!File.Exists(path))
                {
                    using (File.Create(path))
                    { }
                }
                else
                {
                    inputInfoList = XmlSerializerHelper.DeserializerFromFile<List<InputInfoAfterApplyBidModel>>(path, "inputInfoList");
                }

                // Replaces a null deserialization result with an empty list before the append.
                if (inputInfoList == null || inputInfoList.Count <= 0)
                {
                    inputInfoList = new List<InputInfoAfterApplyBidModel>();
                }
                InputInfoAfterApplyBidModel info = new InputInfoAfterApplyBidModel();
                info.StageId = stageId;
                // Appends without checking for an existing entry with this stageId, so duplicates
                // can build up. ShowInputFormInThisStageId only needs one match.
                inputInfoList.Add(info);
                // Writes the whole list back, replacing the file's earlier content.
                XmlSerializerHelper.SerializerToFile<List<InputInfoAfterApplyBidModel>>(inputInfoList, "inputInfoList", path);
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the caller is not told the save failed.
                LogHelper.WriteLog("是否已经录入失败", ex);
            }
        }
    }
}
