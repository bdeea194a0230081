/*
 * Loads the bid-library categories and their stored agency, legal-person and company data, and
 * moves that data between the library and a project. Init reads BidFileCategory.xml and keeps the
 * shown categories whose numeric Id is at least 100. It then creates a model object for each
 * category by reflection, and InitCategory loads that category's stored list and marks one default
 * entry. SaveBidLibExistDataToCurrentProject turns each loaded list's default entry into DataItems
 * and writes them to a project file. AddDataToBidLib maps incoming DataItems onto new entities by
 * property name, merges them into the lists and rewrites the library files. All state is shared
 * through static members; AddDataToBidLib runs Init on its own, but the other public methods
 * expect Init to have run already.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidLibrary.Common.QuaDataLocation;
using WELRITEC.FrmMessageBox;
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.QualificationModels;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;

namespace WELRITEC.BidLibrary
{
    /// <summary>
    /// 填数据到标书库
    /// </summary>
    public static class FillBidFileHelper
    {
        /// <summary>
        /// Only AddDataToBidLib sets this flag, so if Init is called directly first, the next
        /// AddDataToBidLib runs Init again and reloads every list from disk.
        /// </summary>
        private static bool isInit;

        /// <summary>
        /// 分类对应的数据模型
        /// </summary>
        public static Dictionary<string, IModel> CategoryIdModelParis { get; set; }

        /// <summary>
        /// 范本分类
        /// </summary>
        public static List<BidFileCategory> BidFileCategoryList { get; set; }

        /// <summary>
        /// 代理商列表
        /// </summary>
        public static List<AgencyInfo> totalAgencyInfos { get; set; }

        /// <summary>
        /// 法定代表人列表
        /// </summary>
        public static List<LegalPersonInfo> totalLegalPersonInfos { get; set; }

        /// <summary>
        /// 公司列表
        /// </summary>
        public static List<CompanyBasicInfo> totalCompanyBasicInfos { get; set; }

        /// <summary>
        /// These loaders are created once and reused by every InitCategory call.
        /// </summary>
        static QuaDataForAgencyInfo quaDataForAgencyInfo = new QuaDataForAgencyInfo();
        static QuaDataForLegalPersonInfo quaDataForLegalPersonInfo = new QuaDataForLegalPersonInfo();
        static QuaDataForCompanyBasicInfo QuaDataForCompanyBasicInfo = new QuaDataForCompanyBasicInfo();

        /// <summary>
        /// 初始化
        /// </summary>
        public static void Init()
        {
            // Recreated on every Init, so calling Init again does not collide with keys from an
            // earlier run.
            CategoryIdModelParis=new Dictionary<string, IModel>();

            //读取标书库类型
            string sourceFilePath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), "BidFileCategory.xml");
            if (File.Exists(sourceFilePath))
            {
                 BidFileCategoryList = XmlSerializerHelper.DeserializerFromFile<List<BidFileCategory>>(sourceFilePath, "BidFileCategorys");
                 if (BidFileCategoryList != null && BidFileCategoryList.Count > 0)
                 {
                     // Hidden categories are dropped before the Id filter below.
                     BidFileCategoryList.RemoveAll(c => !c.IsShow);
                 }
                 //只取标准库类型
                 if (BidFileCategoryList != null)
                 {
                     // int.Parse throws on a non-numeric Id; for example, Id "105" is kept and
                     // "12" is dropped.
                     BidFileCategoryList = BidFileCategoryList.FindAll(c => int.Parse(c.Id) >= 100);
                 }

                //判断范本类别不为null,并且范本类别有数据，通过反射生成分类所对应的数据结构对象
                if (BaseCommonHelper.IsHasData(BidFileCategoryList))
                {
                
                    BidFileCategoryList.ForEach(c =>
                        {
                            Type typeInfo = typeof(IModel);
                            Assembly assembly = Assembly.GetAssembly(typeInfo);
                            // The class name is the category Type with "Model" appended, placed in
                            // IModel's namespace; for example, Type "AgencyInfo" gives that
                            // namespace plus ".AgencyInfoModel". CreateInstance searches IModel's
                            // assembly only and ignores case.
                            string classPath = typeInfo.Namespace+"."+c.Type+"Model";
                            IModel quaModel = (IModel) assembly.CreateInstance(classPath, true);
                            // The form config is read from
                            // BidQuaFormConfigPath\QuaSignName\ConfigXmlName, and FormInfos stays
                            // null if that file is absent.
                            quaModel.FormInfos = WELRITEC.BidLibrary.BidLibraryConsts.GetQualificationFormInfos(Path.Combine(QuaModelConsts.BidQuaFormConfigPath, quaModel.QuaSignName + "\\" + quaModel.ConfigXmlName));
                            // Dictionary.Add throws ArgumentException when two categories share an
                            // Id.
                            CategoryIdModelParis.Add(c.Id, quaModel);
                        } );
                   
                }
            }



            if (BidFileCategoryList != null)
            {
                // Each InitCategory call overwrites the static list for its CategoryType, so if
                // two categories share a type, the last one loaded wins.
                BidFileCategoryList.ForEach(c => InitCategory(c));
            }
        }

        


        /// <summary>
        /// 移除空数据的分类
        /// </summary>
        public static void RemoveNullCategory()
        {
            //移除空数据的分类
            for (int i = BidFileCategoryList.Count - 1; i > -1; i--)
            {
                // The loop runs backward so that removing an item does not shift entries not yet
                // checked. The check looks at the whole list for the category's type, so all
                // categories of one type are kept or removed together.
                if (!CheckCategoryIsHasData(BidFileCategoryList[i]))
                {
                    BidFileCategoryList.Remove(BidFileCategoryList[i]);
                }
            }
        }

        /// <summary>
        /// 保存标书库到项目
        /// </summary>
        /// <param name="savePath"></param>
        /// <returns></returns>
        public static bool SaveBidLibExistDataToCurrentProject(string savePath)
        {
            try
            {
                // Only the default entry of each non-empty list is exported, as one DataItem per
                // configured grid column.
                List<DataItem> dataItems = new List<DataItem>();
                if (BaseCommonHelper.IsHasData(totalAgencyInfos))
                {
                    SetSaveDataItem(dataItems, totalAgencyInfos);
                }
                if (BaseCommonHelper.IsHasData(totalLegalPersonInfos))
                {
                    SetSaveDataItem(dataItems, totalLegalPersonInfos);
                }
                if (BaseCommonHelper.IsHasData(totalCompanyBasicInfos))
                {
                    SetSaveDataItem(dataItems, totalCompanyBasicInfos);
                }


                // The project file at savePath is overwritten with root "dataItemList". Any
                // exception here or in SetSaveDataItem is logged, shown in a modal box, and turned
                // into false.
                XmlSerializerHelper.SerializerToFile(dataItems, "dataItemList", savePath);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("范本数据保存到项目异常：" + ex.Message);
                FrmMessage.ShowModal("范本数据保存到项目异常：" + ex.Message);
                return false;
            }

        }

        /// <summary>
        /// 保存数据到标书库
        /// </summary>
        /// <param name="dataItems"></param>
        /// <returns></returns>
        public static bool AddDataToBidLib(List<DataItem> dataItems)
        {
            try
            {
                
                
                // The lists loaded by this first Init are reused by later calls, including changes
                // made by earlier merges.
                if (!isInit)
                {
                    Init();
                    isInit = true;
                }
                if ( !BaseCommonHelper.IsHasData(BidFileCategoryList))
                {
                    LogHelper.WriteLog("范本数据保存到标书库返回：没有分类数据，无法保存");
                    // Returns true even though nothing was saved, so callers cannot tell this case
                    // apart from success.
                    return true;
                }
                if (!BaseCommonHelper.IsHasData(dataItems))return true;
                // Each call builds one entity of each type, so all incoming items together
                // describe a single agency, legal person and company.
                AgencyInfo agencyInfo = new AgencyInfo();
                LegalPersonInfo legalPersonInfo = new LegalPersonInfo();
                CompanyBasicInfo companyBasicInfo = new CompanyBasicInfo();
                //获取到所有对应项给每个实体列表赋值
                foreach (DataItem dataItem in dataItems)
                {
                    // An item's DataItemId is matched against property names in this order:
                    // AgencyInfo, then LegalPersonInfo, then CompanyBasicInfo. A name shared by
                    // several types only fills the first, and items that match no type are
                    // ignored. SetValue passes a string, so a non-string property throws, and the
                    // catch below turns that into false.
                    if (BaseCommonHelper.IsHasData(typeof(AgencyInfo).GetProperty(dataItem.DataItemId)))
                    {
                        agencyInfo.GetType().GetProperty(dataItem.DataItemId).SetValue(agencyInfo, dataItem.DataItemValue, null);
                        continue;
                    }
                    if (BaseCommonHelper.IsHasData(typeof(LegalPersonInfo).GetProperty(dataItem.DataItemId)))
                    {
                        legalPersonInfo.GetType().GetProperty(dataItem.DataItemId).SetValue(legalPersonInfo, dataItem.DataItemValue, null);
                        continue;
                    }
                    if (BaseCommonHelper.IsHasData(typeof(CompanyBasicInfo).GetProperty(dataItem.DataItemId)))
                    {
                        companyBasicInfo.GetType().GetProperty(dataItem.DataItemId).SetValue(companyBasicInfo, dataItem.DataItemValue, null);
                        continue;
                    }
                }
                //把获取到数据对应的实体列表添加到集合中
                if (totalAgencyInfos != null) SaveInfoToList(totalAgencyInfos, agencyInfo);
                // Each merge runs for every loaded category, writing its own library file when that
                // list has entries.
                if (totalLegalPersonInfos != null) SaveInfoToList(totalLegalPersonInfos, legalPersonInfo);
                if (totalCompanyBasicInfos != null) SaveInfoToList(totalCompanyBasicInfos, companyBasicInfo);


                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("范本数据保存到标书库异常：" + ex.Message);
                FrmMessage.ShowModal("范本数据保存到标书库异常：" + ex.Message);
                return false;
            }
        }


        /// <summary>
        /// 初始化分类下的相关信息
        /// </summary>
        /// <param name="bidFileCategory"></param>
        private static void InitCategory(BidFileCategory bidFileCategory)
        {

            //范本数据保存到标书库路径
            string sourcePath = Path.Combine(Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), bidFileCategory.FilePath), CategoryIdModelParis[bidFileCategory.Id].BidLibraryFileName);
            // The file path is the library save path, then the category's FilePath, then the
            // model's BidLibraryFileName; SaveInfoToList rebuilds the same path when it writes.
            PageInfo pageInfo = new PageInfo();
            switch (CategoryIdModelParis[bidFileCategory.Id].CategoryType)
            {
                case StructCategoryInfo.AgencyInfo:
                    totalAgencyInfos = quaDataForAgencyInfo.GetDataList("", sourcePath, CategoryIdModelParis[bidFileCategory.Id].TypeSerializeName, ref pageInfo, "", "", "", "");
                    if (BaseCommonHelper.IsHasData(totalAgencyInfos))
                    {
                        // The default is the first entry whose IsDefaultItem parses as true.
                        // Convert.ToBoolean throws FormatException for text other than "True" or
                        // "False" in any letter case.
                        AgencyInfo defaultItem = totalAgencyInfos.Find(c => !string.IsNullOrEmpty(c.IsDefaultItem) && Convert.ToBoolean(c.IsDefaultItem));
                        if (defaultItem == null)
                        {
                            // With no marked entry, the first entry becomes the default; the
                            // "True" mark exists only in memory until a later save writes the
                            // list.
                            defaultItem = totalAgencyInfos[0];
                            defaultItem.IsDefaultItem = true.ToString();
                        }
                        // IsSelect is set only on the default entry; other entries keep whatever
                        // value they were loaded with.
                        defaultItem.IsSelect = true;
                    }
                    else
                    {
                        // An empty list, not null, so AddDataToBidLib can append to it.
                        totalAgencyInfos=new List<AgencyInfo>();
                    }
                    break;
                case StructCategoryInfo.LegalPersonInfo:
                    totalLegalPersonInfos = quaDataForLegalPersonInfo.GetDataList("", sourcePath, CategoryIdModelParis[bidFileCategory.Id].TypeSerializeName, ref pageInfo, "", "", "", "");
                    if (BaseCommonHelper.IsHasData(totalLegalPersonInfos))
                    {
                        LegalPersonInfo defaultItem = totalLegalPersonInfos.Find(c => !string.IsNullOrEmpty(c.IsDefaultItem) && Convert.ToBoolean(c.IsDefaultItem));
                        if (defaultItem == null)
                        {
                            defaultItem = totalLegalPersonInfos[0];
                            defaultItem.IsDefaultItem = true.ToString();
                        }
                        defaultItem.IsSelect = true;
                    }
                    else
                    {
                        totalLegalPersonInfos = new List<LegalPersonInfo>();
                    }
                    break;
                case StructCategoryInfo.CompanyBasicInfo:
                    totalCompanyBasicInfos = QuaDataForCompanyBasicInfo.GetDataList("", sourcePath, CategoryIdModelParis[bidFileCategory.Id].TypeSerializeName, ref pageInfo, "", "", "", "");
                   
                    if (BaseCommonHelper.IsHasData(totalCompanyBasicInfos))
                    {
                        CompanyBasicInfo defaultItem=totalCompanyBasicInfos.Find(c => !string.IsNullOrEmpty(c.IsDefaultItem) && Convert.ToBoolean(c.IsDefaultItem));
                        if (defaultItem==null)
                        {
                            defaultItem = totalCompanyBasicInfos[0];
                            defaultItem.IsDefaultItem = true.ToString();
                        }
                        defaultItem.IsSelect = true;
                    }
                    else
                    {
                        totalCompanyBasicInfos = new List<CompanyBasicInfo>();
                    }
                    break;
                // Category types other than these three load no list, and CheckCategoryIsHasData
                // reports them as empty.
                default:
                    break;
            }
        }


        /// <summary>
        /// 检查分类下是否有数据(没有数据说明是空数据)
        /// </summary>
        /// <param name="bidFileCategory"></param>
        /// <returns></returns>
        private static bool CheckCategoryIsHasData(BidFileCategory bidFileCategory)
        {
            // The lookup throws KeyNotFoundException if the category has no model from Init.
            switch (CategoryIdModelParis[bidFileCategory.Id].CategoryType)
            {
                case StructCategoryInfo.AgencyInfo:
                    return BaseCommonHelper.IsHasData(totalAgencyInfos);
                case StructCategoryInfo.LegalPersonInfo:
                    return BaseCommonHelper.IsHasData(totalLegalPersonInfos);
                case StructCategoryInfo.CompanyBasicInfo:
                    return BaseCommonHelper.IsHasData(totalCompanyBasicInfos);
                default:
                    return false;
            }
        }

        /// <summary>
        /// 设置存储数据项
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataItems"></param>
        /// <param name="bidFileFillBaseInfos"></param>
        private static void SetSaveDataItem<T>(List<DataItem> dataItems, List<T> bidFileFillBaseInfos) where T : BidFileFillBaseInfo
        {
            //获取默认数据
            T defaultItem = bidFileFillBaseInfos.Find(c=>!string.IsNullOrEmpty(c.IsDefaultItem) && Convert.ToBoolean(c.IsDefaultItem)) ?? bidFileFillBaseInfos.Last();
            //获取分类
            BidFileCategory bidFileCategory = BidFileCategoryList.Find(c => c.Type.Equals(defaultItem.ChapTerType));
            //获取实体的配置的表格显示列
            IModel iModel= CategoryIdModelParis[bidFileCategory.Id];
            // The columns come from the form config of the first category whose Type equals the
            // default entry's ChapTerType. The default entry is the first one marked true, or else
            // the last entry; after InitCategory has marked one, that marked entry is found first.
            foreach (OlvColumn column in iModel.FormInfos.OlvColumnlist)
            {
                //获取表格显示列的值
                object obj = defaultItem.GetType().GetProperty(column.AspectName).GetValue(defaultItem, null);
                // A null property value is exported as "" so ToString has an object to call; every
                // item is typed "string", is editable and is not read-only.
                obj = obj ?? string.Empty;
                //把值添加到数据表示库中 
                dataItems.Add(new DataItem()
                    {
                        DataItemId = column.AspectName,
                        DataItemName = column.Text,
                        DataItemValue = obj.ToString(),
                        DataItemType = defaultItem.ItemType,
                        DataType = "string",
                        EditType = "edit",
                        DataItemReadOnly = "false"
                    });
            }
        }

        /// <summary>
        /// 把添加的实体的信息添加到目标集合里面
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="targetList">目标集合</param>
        /// <param name="addInfo">添加的实体</param>
        private static void SaveInfoToList<T>(List<T> targetList, T addInfo) where T : BidFileFillBaseInfo
        {
            // Entries are matched on FirstCompareStr using case-sensitive equality; a new entity
            // with a null key never matches and is handled as new.
            T existingSameNameInfo = targetList.Find(c => addInfo.FirstCompareStr != null && addInfo.FirstCompareStr.Equals(c.FirstCompareStr));
            if (BaseCommonHelper.IsHasData(existingSameNameInfo))//已经存在该实体
            {
                // DeclaredOnly limits the copy to properties declared on the concrete type, so
                // properties inherited from BidFileFillBaseInfo are not merged.
                List<PropertyInfo> properties = addInfo.GetType().GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).ToList();
                foreach (PropertyInfo propertyInfo in properties)
                {
                    object addInfoPropertyValue = addInfo.GetType().GetProperty(propertyInfo.Name).GetValue(addInfo, null);
                    object existingSameNamePropertyValue = existingSameNameInfo.GetType().GetProperty(propertyInfo.Name).GetValue(existingSameNameInfo, null);
                    PropertyInfo changePropertyInfo = existingSameNameInfo.GetType().GetProperty(propertyInfo.Name);
                    if (changePropertyInfo.GetSetMethod() != null)
                    {
                        // A non-null incoming value overwrites the stored one, while null keeps
                        // it; an empty string still overwrites. For example, stored Name "A" and
                        // Phone "1" merged with Name "B" and Phone null give Name "B" and Phone
                        // "1".
                        changePropertyInfo.SetValue(existingSameNameInfo, addInfoPropertyValue ?? existingSameNamePropertyValue, null);
                    }
                }
            }
            else//该数据需要添加到该表中
            {
                List<PropertyInfo> properties = addInfo.GetType().GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).ToList();
                foreach (PropertyInfo propertyInfo in properties)
                {
                    PropertyInfo propertyInfoPro = addInfo.GetType().GetProperty(propertyInfo.Name);
                    object addInfoPropertyValue = propertyInfoPro.GetValue(addInfo, null);
                    // The entity is added only if at least one settable declared property has
                    // non-empty text, so an entity with all values empty is dropped.
                    if (propertyInfoPro.GetSetMethod() != null && BaseCommonHelper.IsHasData(addInfoPropertyValue) && !string.IsNullOrEmpty(addInfoPropertyValue.ToString()))
                    {
                        // The break makes sure the entity is added once, not once per filled
                        // property.
                        targetList.Add(addInfo);
                        break;
                    }
                }
            }

            // The file is rewritten whenever the list has entries, even when the merge changed
            // nothing. The category is found through the added entity's ChapTerType.
            if (BaseCommonHelper.IsHasData(targetList))
            {
                BidFileCategory bidFileCategory = BidFileCategoryList.Find(c => c.Type.Equals(addInfo.ChapTerType));
                //保存
                string sourceFileName = Path.Combine(Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), bidFileCategory.FilePath), CategoryIdModelParis[bidFileCategory.Id].BidLibraryFileName);
                // The whole list is serialized over the existing file, with the model's
                // TypeSerializeName as the root element.
                XmlSerializerHelper.SerializerToFile(targetList, CategoryIdModelParis[bidFileCategory.Id].TypeSerializeName, sourceFileName);
            }
        }

    }
}
