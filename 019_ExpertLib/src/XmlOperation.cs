/*
 * Keeps a list of expert library records in one XML file under the application's Config folder,
 * which XmlSerializerHelper reads and rewrites as a whole using the root element
 * ArrayOfExpertLibLoction. Each method first checks that the file exists: if it is missing,
 * readers return an empty list and writers return without doing anything, so no method here
 * creates the file. The two filter methods select records by ServiceStatus. The update methods
 * load the full list, change it in memory, then serialize it back over the same path.
 */
using System;
using System.Collections.Generic;
using ExpertLib.Model;
using System.Xml.Serialization;
using System.IO;
using Comm.Library.XML;
using WELRITEC.GlobalTimer;

namespace ExpertLib
{
    public class XmlOperation
    {
        /// <summary>
        /// Read once when the instance is constructed, so it holds the global timer's value at that
        /// moment.
        /// </summary>
        private DateTime serverTime = GlobalTimer._ServerTime;

        /// <summary>
        /// 开标结束后，对XML文件进行更新
        /// </summary>
        public void upDataxmlToFile(ExpertLibLoction expertLibLoction)
        {
            if (!File.Exists(XmlPath))
            {
                return;
            }
            List<ExpertLibLoction> expertLibLoctionList = XmlSerializerHelper.DeserializerFromFile<List<ExpertLibLoction>>(XmlPath, "ArrayOfExpertLibLoction");

            // Scans from the end, and the break means only the last entry with a matching Id is
            // replaced.
            for(int i = expertLibLoctionList.Count-1;i>-1;i--)
            {
                if (expertLibLoctionList[i].Id == expertLibLoction.Id)
                {
                    // Removing and then appending moves the replaced record to the end, so ids
                    // [A,B,C] updated with B become [A,C,B].
                    expertLibLoctionList.Remove(expertLibLoctionList[i]);
                    expertLibLoctionList.Add(expertLibLoction);
                    break;
                }
            }
            
            // Runs even when no Id matched, in which case the unchanged list is written back.
            XmlSerializerHelper.SerializerToFile<List<ExpertLibLoction>>(expertLibLoctionList, XmlPath);
        }

        /// <summary>
        /// Built from the application base directory, so the path does not depend on the current
        /// working directory.
        /// </summary>
        private static string XmlPath = AppDomain.CurrentDomain.BaseDirectory + "Config\\expertLibServices.xml";

        /// <summary>
        /// 从文件中获取专家库列表
        /// </summary>
        public List<ExpertLibLoction> getExpertLib()
        {
            if (!File.Exists(XmlPath))
            {
                return new List<ExpertLibLoction>();
            }
            return XmlSerializerHelper.DeserializerFromFile<List<ExpertLibLoction>>(XmlPath, "ArrayOfExpertLibLoction");
        }

        //结束时间
        private DateTime dtEnd;
        /// <summary>
        /// 获取服务开启的专家库
        /// </summary>
        public List<ExpertLibLoction> getAleryOpenExpertLib()
        {
            if (!File.Exists(XmlPath))
            {
                return new List<ExpertLibLoction>();
            }
            List<ExpertLibLoction> expertLibs = new List<ExpertLibLoction>();
            List<ExpertLibLoction> expertLibLoctions = XmlSerializerHelper.DeserializerFromFile<List<ExpertLibLoction>>(XmlPath, "ArrayOfExpertLibLoction");
            foreach (ExpertLibLoction expertLib in expertLibLoctions)
            {
                // Writes into the shared dtEnd field, overwriting it for each record; a failed
                // parse sets it to DateTime.MinValue and has no effect on which records are
                // selected.
                DateTime.TryParse(expertLib.ServiceEndTime,out dtEnd);
                // Only the exact string "1" is selected; any other value, including null, is
                // skipped.
                if (expertLib.ServiceStatus == "1" )
                {
                    expertLibs.Add(expertLib);
                }
            }
            return expertLibs;
        }

        /// <summary>
        /// 获取没有开启服务的专家库
        /// </summary>
        public List<ExpertLibLoction> getNoOpenExpertLib()
        {
            if (!File.Exists(XmlPath))
            {
                return new List<ExpertLibLoction>();
            }
            List<ExpertLibLoction> expertLibs = new List<ExpertLibLoction>();
            List<ExpertLibLoction> expertLibLoctions = XmlSerializerHelper.DeserializerFromFile<List<ExpertLibLoction>>(XmlPath, "ArrayOfExpertLibLoction");
            foreach (ExpertLibLoction expertLib in expertLibLoctions)
            {
                DateTime.TryParse(expertLib.ServiceEndTime, out dtEnd);
                // Only the exact string "0" is selected, so a record with any other status appears
                // in neither this list nor the open list.
                if (expertLib.ServiceStatus =="0")
                {
                    expertLibs.Add(expertLib);
                }
            }
            return expertLibs;
        }

        /// <summary>
        /// 开通专家库服务
        /// </summary>
        public void addOpenExpertLib(string expertLibId)
        {
            if (!File.Exists(XmlPath))
            {
                return;
            }
            List<ExpertLibLoction> expertLibLoctions = new List<ExpertLibLoction>();
            expertLibLoctions = XmlSerializerHelper.DeserializerFromFile<List<ExpertLibLoction>>(XmlPath, "ArrayOfExpertLibLoction");
            // There is no break here, so every record with a matching Id is changed, not just one.
            for (int i = expertLibLoctions.Count - 1; i > -1; i--)
            {
                if (expertLibLoctions[i].Id == expertLibId)
                {
                    // This sets Status, not the ServiceStatus field that the two filter methods
                    // read.
                    expertLibLoctions[i].Status = "01";
                }
            }
            // The file is rewritten even when no record matched.
            XmlSerializerHelper.SerializerToFile<List<ExpertLibLoction>>(expertLibLoctions, XmlPath);
        }

        /// <summary>
        /// The XmlPath parameter hides the static field, so this writes to the caller's path. It
        /// writes only when that file already exists, and replaces its whole content with the
        /// serialized object.
        /// </summary>
        public static void writeDataToxmlFile(ExpertApplyTotalInfo expertApplyTotalInfo,string XmlPath)
        {
            if (!File.Exists(XmlPath))
            {
                return;
            }
            XmlSerializerHelper.SerializerToFile<ExpertApplyTotalInfo>(expertApplyTotalInfo, XmlPath);
        }
    }
}
