/*
 * Static helpers for reading and writing bid-library XML record lists, and for getting or setting
 * model values by property name. Typed lists are loaded either directly from an XML file through
 * GetRecordList, or through the shared IQuaData instances in the static fields, chosen by
 * comparing typeof(T) with each known record type. The save methods read the stored list back from
 * the file, change it in memory and write the full list out again. The ModelName helpers search
 * nested model objects by reflection for a property with the requested name, and both the getter
 * and the setter depend on that search.
 */
using Comm.Library.XML;
using WELRITEC.BidLibrary.Common;
using WELRITEC.BidLibrary.Common.QuaDataLocation;
using WELRITEC.QualificationModels.BidFile;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructBaseModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BaseModel = WELRITEC.BaseModel;
using WELRITEC.BidLibrary.View.controls;


namespace WELRITEC.BidLibrary
{
    public static class OperationData
    {
        /// <summary>
        /// Shared IQuaData instances, one per record type. The Get*StructList methods below pick
        /// the instance that matches T. These fields are public and not readonly, so any code can
        /// replace an instance and change what those methods return.
        /// </summary>
        public static IQuaData<BusinessLicense> quaDataBusiness = new QuaDataForBusiness();//营业执照
        public static IQuaData<Finance> quaDataFinance = new QuaDataForFinace();//财务
        public static IQuaData<Performance> quaDataPerformance = new QuaDataForPerformance();//业绩
        public static IQuaData<Qualification> quaDataQualification = new QuaDataForQualification();//证书      
        public static IQuaData<ProjectLeader> quaDataProjectLeader = new QuaDataForProjectLeader();//项目经理
        public static IQuaData<BidderBasicInfo> quaDataBidderBasicInfo = new QuaDataForBidderInfo();//投标人基本情况表
        public static IQuaData<AgencyInfo> quaDataAgencyInfo = new QuaDataForAgencyInfo();//委托代理人情况表
        public static IQuaData<CompanyBasicInfo> quadataCompanyBasicInfo = new QuaDataForCompanyBasicInfo();//公司基本情况表
        public static IQuaData<LegalPersonInfo> quaDataLegalPersonInfo = new QuaDataForLegalPersonInfo();//法人基本情况表
        public static FormInfos GetQualificationFormInfos(string path)
        {
            // Returns null rather than an empty object when no file exists at path, so callers
            // must check for null.
            FormInfos formInfos = null;
            if (File.Exists(path))
                formInfos = XmlSerializerHelper.DeserializerFromFile<FormInfos>(path, "formInfos");
            return formInfos;
        }
        /// <summary>
        /// 营业执照列表（标书库的 BusinessLicense.xml；文件不存在时为空列表）
        /// </summary>
        public static List<BusinessLicense> GetBusinessLicenselist(string path)
        {
            return GetRecordList<BusinessLicense>(path, "BusinessLicenses");
        }

        /// <summary>
        /// 财务报表列表（标书库的 Finance.xml；文件不存在时为空列表）
        /// </summary>
        public static List<Finance> GetFinancelist(string path)
        {
            return GetRecordList<Finance>(path, "Finances");
        }

        /// <summary>
        /// Shared loader for the flat record lists: it deserializes List&lt;T&gt; under the given
        /// root element name. It returns an empty list both when the file is missing and when
        /// deserialization gives null, so callers never receive null from this method.
        /// </summary>
        private static List<T> GetRecordList<T>(string path, string rootName)
        {
            List<T> result = null;
            if (File.Exists(path))
                result = XmlSerializerHelper.DeserializerFromFile<List<T>>(path, rootName);
            return result ?? new List<T>();
        }

        /// <summary>
        /// Calls GetDataListForCheck on the IQuaData instance that matches T, passing the model's
        /// chapter type and XML list name. The four string filters are empty, except that mtType is
        /// passed as the last one for ProjectLeader and BidderBasicInfo. The result is null for any
        /// T outside the six handled types, and also when the returned object is not a
        /// List&lt;T&gt;.
        /// </summary>
        public static List<T> GetStructListForCheckExist<T>(string path, T model, string mtType = "")
        {
            List<T> result = null;
            // A fresh PageInfo is passed by ref, but whatever paging values the callee writes into
            // it are dropped when this method returns.
            BaseModel::PageInfo pageInfo = new BaseModel::PageInfo();
            // The type test is exact, so a subclass of any of these record types falls through
            // every branch and gets null.
            if (typeof(T) == typeof(BusinessLicense))
            {
                BusinessLicense yyzzModel = model as BusinessLicense;
                result = quaDataBusiness.GetDataListForCheck(yyzzModel.ChapTerType, path, yyzzModel.XmlListName, ref pageInfo, "", "", "", "") as List<T>;
            }
            else if (typeof(T) == typeof(Finance))
            {
                Finance financeModel = model as Finance;
                result = quaDataFinance.GetDataListForCheck(financeModel.ChapTerType, path, financeModel.XmlListName, ref pageInfo, "", "", "", "") as List<T>;
            }
            else if (typeof(T) == typeof(Performance))
            {
                Performance pmModel = model as Performance;
                result = quaDataPerformance.GetDataListForCheck(pmModel.ChapterType, path, pmModel.XmlListName, ref pageInfo, "", "", "", "") as List<T>;
            }
            else if (typeof(T) == typeof(Qualification))
            {
                Qualification qualification = model as Qualification;
                result = quaDataQualification.GetDataListForCheck(qualification.ChapTerType, path, qualification.XmlListName, ref pageInfo, "", "", "", "") as List<T>;
            }
            else if (typeof(T) == typeof(ProjectLeader))
            {
                ProjectLeader projectLeader = model as ProjectLeader;
                result = quaDataProjectLeader.GetDataListForCheck(projectLeader.ChapTerType, path, projectLeader.XmlListName, ref pageInfo, "", "", "", mtType) as List<T>;
            }
            else if (typeof(T) == typeof(BidderBasicInfo))
            {
                BidderBasicInfo bidderModel = model as BidderBasicInfo;
                result = quaDataBidderBasicInfo.GetDataListForCheck(bidderModel.ChapTerType, path, bidderModel.XmlListName, ref pageInfo, "", "", "", mtType) as List<T>;
            }
            return result;
        }
        /// <summary>
        /// Uses the same dispatch as GetStructListForCheckExist but calls GetDataList. For
        /// ProjectLeader and BidderBasicInfo the last filter comes from the model's own MtType
        /// instead of a parameter. The first three branches use 'as', which gives null when the
        /// list type does not match. The last three cast through object, which throws
        /// InvalidCastException in that case.
        /// </summary>
        public static List<T> GetTotalStructList<T>(string path, T model)
        {
            List<T> result = null;
            BaseModel::PageInfo pageInfo = new BaseModel::PageInfo();
            if (typeof(T) == typeof(BusinessLicense))
            {
                BusinessLicense yyzzModel = model as BusinessLicense;
                result = quaDataBusiness.GetDataList(yyzzModel.ChapTerType, path, yyzzModel.XmlListName, ref pageInfo, "", "", "", "") as List<T>;
            }
            else if (typeof(T) == typeof(Finance))
            {
                Finance financeModel = model as Finance;
                result = quaDataFinance.GetDataList(financeModel.ChapTerType, path, financeModel.XmlListName, ref pageInfo, "", "", "", "") as List<T>;
            }
            else if (typeof(T) == typeof(Performance))
            {
                Performance pmModel = model as Performance;
                result = quaDataPerformance.GetDataList(pmModel.ChapterType, path, pmModel.XmlListName, ref pageInfo, "", "", "", "") as List<T>;
            }
            else if (typeof(T) == typeof(Qualification))
            {
                Qualification qualification = model as Qualification;
                result = (List<T>)(object)quaDataQualification.GetDataList(qualification.ChapTerType, path, qualification.XmlListName, ref pageInfo, "", "", "", "");
            }
            else if (typeof(T) == typeof(ProjectLeader))
            {
                ProjectLeader projectLeader = model as ProjectLeader;
                result = (List<T>)(object)quaDataProjectLeader.GetDataList(projectLeader.ChapTerType, path, projectLeader.XmlListName, ref pageInfo, "", "", "", projectLeader.MtType);
            }
            else if (typeof(T) == typeof(BidderBasicInfo))
            {
                BidderBasicInfo bidderModel = model as BidderBasicInfo;
                result = (List<T>)(object)quaDataBidderBasicInfo.GetDataList(bidderModel.ChapTerType, path, bidderModel.XmlListName, ref pageInfo, "", "", "", bidderModel.MtType);
            }
            return result;
        }
        /// <summary>
        /// Appends model to the list stored at path and writes the full list back, returning the
        /// serializer's result. The model's XmlListName serves as the root element name for both
        /// the read and the write. T must implement IStructModel; otherwise the 'as' cast gives
        /// null and reading XmlListName throws. Ids are not checked, so saving the same record
        /// twice stores two entries.
        /// </summary>
        public static bool SaveStructModelToXml<T>(T model, string path)
        {
            List<T> result = new List<T>();
            // When no file exists the list starts empty, so the first save writes a list with one
            // item.
            if (File.Exists(path))
                result = XmlSerializerHelper.DeserializerFromFile<List<T>>(path, (model as IStructModel).XmlListName);

            result.Add(model);
            return XmlSerializerHelper.SerializerToFile<List<T>>(result, (model as IStructModel).XmlListName, path);
        }
        /// <summary>
        /// Swaps the stored entry whose Id equals oldModel's Id for newModel, then writes the full
        /// list back. Only the first entry with a matching Id is replaced. If no entry matches,
        /// tmpOldModel stays default(T), Remove finds nothing to remove, and newModel is just
        /// appended.
        /// </summary>
        public static void SaveReplacedStructModelToXml<T>(T oldModel, T newModel, string path)
        {
            List<T> result = new List<T>();
            if (File.Exists(path))
                result = XmlSerializerHelper.DeserializerFromFile<List<T>>(path, (oldModel as IStructModel).XmlListName);
            T tmpOldModel = default(T);
            foreach (T item in result)
            {
                IStructModel tmpModel = item as IStructModel;
                // Each stored item is cast to IStructModel, so a null item or a null Id throws
                // here.
                if (tmpModel.Id.Equals((oldModel as IStructModel).Id))
                {
                    tmpOldModel = (T)tmpModel;
                    break;
                }
            }
            result.Remove(tmpOldModel);
            // The replacement is added at the end of the list, so an edited record moves to the
            // last position in the file.
            result.Add(newModel);
            XmlSerializerHelper.SerializerToFile<List<T>>(result, (newModel as IStructModel).XmlListName, path);
        }
        //获取配置版本
        public static List<BidFileVersion> GetBidFileConfigVersion(string path)
        {
            // Unlike GetRecordList, this method does not check that the file exists, so a missing
            // file is left to XmlSerializerHelper.
            var list = XmlSerializerHelper.DeserializerFromFile<List<BidFileVersion>>(path, "BidFileVersions");
            return list;
        }
        //保存配置版本
        public static void SaveBidFileConfigVersion(List<BidFileVersion> list, string path)
        {
            // The root element name here must match the one GetBidFileConfigVersion reads, or the
            // saved file cannot be read back.
            XmlSerializerHelper.SerializerToFile<List<BidFileVersion>>(list, "BidFileVersions", path);
        }
        /// <summary>
        /// Loads BidFileCategory.xml from the configured bid-library save folder and returns the Id
        /// of the category whose Type equals type. Any exception, such as a missing file or a null
        /// list at Find, is swallowed. Both that case and a failed match return an empty string, so
        /// callers cannot tell them apart.
        /// </summary>
        public static string GetBidFileTypeIdByType(string type)
        {
            string result;
            try
            {
                string xmlPath = Path.Combine(WELRITEC.BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), "BidFileCategory.xml");
                List<BidFileCategory> list = new List<BidFileCategory>();
                list = XmlSerializerHelper.DeserializerFromFile<List<BidFileCategory>>(xmlPath, "BidFileCategorys");
                // Find returns the first match, so if several categories share a Type, the one
                // that comes first in the file wins.
                var model = list.Find(o => o.Type == type);
                if (model != null)
                {
                    result = model.Id;
                }
                else
                {
                    result = "";
                }
            }
            catch
            {
                result = "";
            }
            return result;
        }
        public static object GetValue<T>(string propertyName, T item)
        {
            // There is no catch here: an unknown property name makes GetProperty return null, and
            // the chained GetValue then throws NullReferenceException. A null item throws as well.
            object propValue = item.GetType().GetProperty(propertyName).GetValue(item, null);
            return (propValue == null ? "" : propValue);
        }
        /// <summary>
        /// Finds the first FrmControl whose ModelName equals modelName, searches parentPanel and
        /// all nested containers for a control with its ControlName, and returns that control's
        /// InputInfo. The result is an empty string when no entry matches. If no control has that
        /// name, [0] throws. If the control is not a Ctrl_FormInput, the cast gives null and
        /// reading InputInfo throws.
        /// </summary>
        public static string GetControlValue(List<FrmControl> ListFrmControl, Panel parentPanel, string modelName)
        {
            string controlValueSrt = "";
            foreach (var frmControl in ListFrmControl)
            {
                if (modelName == frmControl.ModelName)
                {
                    Control control = parentPanel.Controls.Find(frmControl.ControlName, true)[0];
                    controlValueSrt = (control as Ctrl_FormInput).InputInfo;
                    break;
                }
            }
            return controlValueSrt;
        }
        /// <summary>
        /// Same lookup and same failure cases as the FrmControl overload, but working over
        /// TConfigEditForm entries.
        /// </summary>
        public static string GetControlValue(List<LinQManage.Models.TConfigEditForm> ListFrmControl, Panel parentPanel, string modelName)
        {
            string controlValueSrt = "";
            foreach (var frmControl in ListFrmControl)
            {
                if (modelName == frmControl.ModelName)
                {
                    Control control = parentPanel.Controls.Find(frmControl.ControlName, true)[0];
                    controlValueSrt = (control as Ctrl_FormInput).InputInfo;
                    break;
                }
            }
            return controlValueSrt;
        }


        public static string QuaLocation
        {
            get
            {
                // When the setting is null or empty, the property falls back to "00". Otherwise
                // GetQuaLocation is called a second time to return its value.
                if(string.IsNullOrEmpty( BaseLibrary.SettingConfig.SystemConfigManager().GetQuaLocation() ))
                {
                    return "00";
                }
                else
                    return BaseLibrary.SettingConfig.SystemConfigManager().GetQuaLocation();
            }
        }
        //用modelName 获取 属性
        public static object GetValueByModelName(object model, string modelName)
        {
            // Reads the value from currentModel, the object that actually holds the property,
            // which may be nested inside model. The result is an empty string when no property is
            // found or when an exception is thrown (the exception is logged). A property that is
            // found but holds null returns null.
            try
            {
                object currentModel = null;
                PropertyInfo info = GetPropertyInfoByModelName(model, modelName, ref currentModel);
                if (info != null && currentModel != null)
                {
                    return info.GetValue(currentModel, null);
                }
                return "";
            }
            catch (Exception e)
            {
                Comm.Library.Log.LogHelper.WriteLog("获取" + modelName + "异常", e);
                return "";
            }
        }
        //用modelName 设置 属性
        public static void SetValueByModelName(object model, string modelName, string setValue)
        {
            // Writes setValue into the property found by GetPropertyInfoByModelName, on whichever
            // nested object holds it. A CData property gets a new CData that wraps the string. Any
            // other property is assigned the string directly, so a non-string target such as an
            // int makes SetValue throw; that exception is logged and the model is left unchanged.
            // A name that matches nothing does nothing.
            try
            {
                object currentModel = null;
                PropertyInfo info = GetPropertyInfoByModelName(model, modelName, ref currentModel);
                if (info != null && currentModel != null)
                {
                    if (info.PropertyType.Name == "CData")
                    {
                        CData data = new CData();
                        data.Value = setValue.ToString();
                        info.SetValue(currentModel, data, null);

                    }
                    else
                    {
                        info.SetValue(currentModel, setValue, null);
                    }
                }

            }
            catch (Exception e)
            {
                Comm.Library.Log.LogHelper.WriteLog("设置" + modelName + "值异常", e);
            }
        }
        /// <summary>
        /// Searches depth first for a property named modelName, first on model's own type and then
        /// inside the value of each qualifying class-typed property, in the order GetProperties
        /// returns them. On success, currentModel is set to the object that owns the property. The
        /// result is null for a null model, an empty name, no match, or any exception (for example
        /// an ambiguous name), which is logged.
        /// </summary>
        public static PropertyInfo GetPropertyInfoByModelName(object model, string modelName, ref object currentModel)
        {
            PropertyInfo tmpPropInfo = null;
            try
            {
                if (model != null && !string.IsNullOrEmpty(modelName))
                {
                    // A direct match wins, so when both the outer model and a nested object have
                    // the name, the outer model's property is used.
                    PropertyInfo info = model.GetType().GetProperty(modelName);
                    if (info != null)
                    {
                        currentModel = model;
                        return info;
                    }
                    else
                    {
                        //遍历属性
                        foreach (PropertyInfo pInfo in model.GetType().GetProperties())
                        {
                            //判断不是基元类型 && 不是枚举 && 不是字符串 && 不是XML特殊字符 && 不是时间 && 不是 Module类 &&引用类型&&不是List<>类型&& 类型的名称不是 System.开头
                            if (!pInfo.PropertyType.IsPrimitive && !pInfo.PropertyType.IsEnum && !pInfo.PropertyType.Equals(typeof(string)) && !pInfo.PropertyType.Equals(typeof(CData)) && !pInfo.PropertyType.Equals(typeof(DateTime)) && !pInfo.PropertyType.Equals(typeof(Module)) && pInfo.PropertyType.IsClass && !(pInfo.PropertyType.IsGenericType && pInfo.PropertyType.GetGenericTypeDefinition() == typeof(List<>))
                                && !pInfo.PropertyType.FullName.StartsWith("System."))
                            {
                                // This lookup returns the same property as pInfo. Its value can be
                                // null, in which case the recursive call returns null and the loop
                                // moves on to the next property.
                                PropertyInfo info1 = model.GetType().GetProperty(pInfo.Name);
                                if (info1 != null)
                                {
                                    object model1 = info1.GetValue(model, null);
                                    tmpPropInfo = GetPropertyInfoByModelName(model1, modelName, ref currentModel);
                                }
                                // The first match found in a nested object ends the search, and
                                // the remaining properties are not examined.
                                if (tmpPropInfo != null)
                                {
                                    return tmpPropInfo;
                                }
                            }
                        }
                        return null;
                    }
                }
                else
                {
                    // A null model or an empty modelName returns null and leaves currentModel
                    // unchanged.
                    return tmpPropInfo;
                }

            }
            catch (Exception e)
            {
                Comm.Library.Log.LogHelper.WriteLog("获取" + modelName + "异常", e);
                return tmpPropInfo;
            }


        }
    }
}
