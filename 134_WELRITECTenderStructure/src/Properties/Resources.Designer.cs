namespace WELRITEC.TenderStructure.Properties {
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WELRITEC.TenderStructure.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap add
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("add", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap addCol
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("addCol", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap additem
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("additem", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap addRC
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("addRC", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap addtype
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("addtype", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap addWhite
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("addWhite", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap back
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("back", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap bidprice
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("bidprice", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap bill
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("bill", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap BillProjectSelected
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("BillProjectSelected", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap BillProjectUnSelected
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("BillProjectUnSelected", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap BillUnitImport
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("BillUnitImport", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap BillUnitSelected
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("BillUnitSelected", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap BillUnitUnSelected
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("BillUnitUnSelected", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap BracketRightThin
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("BracketRightThin", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap building
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("building", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap buildingBill
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("buildingBill", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap cancelMerge
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("cancelMerge", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap changemessage
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("changemessage", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap check
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("check", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap chushen
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("chushen", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap close_01
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("close_01", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap CopyPrice
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("CopyPrice", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap defaultTemplate
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("defaultTemplate", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap delCol
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("delCol", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Delete
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("Delete", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap delRC
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("delRC", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap delTemplate
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("delTemplate", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap down
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("down", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap down_gray
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("down_gray", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap down2
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("down2", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap editBlank
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("editBlank", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap editBlue
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("editBlue", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap editTemplate
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("editTemplate", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap editWhite
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("editWhite", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap export
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("export", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Face
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("Face", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap FaceHappy
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("FaceHappy", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap FaceSad
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("FaceSad", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap finishBlue
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("finishBlue", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap finishWhite
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("finishWhite", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap folder
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("folder", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap foldernew
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("foldernew", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap folderPic
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("folderPic", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap folderPic1
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("folderPic1", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap folderPic2
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("folderPic2", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Home
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("Home", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap import
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("import", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap importfromfile
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("importfromfile", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap ImportSource_Material
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("ImportSource Material", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap importTemplate
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("importTemplate", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap indicatorDown
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("indicatorDown", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap indicatorPrice
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("indicatorPrice", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap IndicatorRemove
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("IndicatorRemove", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap indicatorUp
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("indicatorUp", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Information
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("Information", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap jiegou
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("jiegou", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap leftcorner
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("leftcorner", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap locked
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("locked", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap mergeCell
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("mergeCell", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap modelBlue
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("modelBlue", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap modelWhite
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("modelWhite", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap modify
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("modify", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap more
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("more", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap more_unfold
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("more_unfold", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap multiplequotatio
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("multiplequotatio", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap New
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("New", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap noticemessage
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("noticemessage", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap number
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("number", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap price
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("price", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap prjInfoBlue
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("prjInfoBlue", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap prjInfoWhite
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("prjInfoWhite", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap properties
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("properties", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap refresh
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("refresh", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap remove
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("remove", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap root
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("root", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap saveTemplate
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("saveTemplate", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap search
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("search", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap singlePrice
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("singlePrice", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap singlequotation
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("singlequotation", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap son
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("son", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap sonnode
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("sonnode", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap technologyAlert
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("technologyAlert", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap technologyFinish
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("technologyFinish", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap templatenew
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("templatenew", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap templatePic
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("templatePic", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap templatePic1
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("templatePic1", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap templatePic2
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("templatePic2", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap templatePic3
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("templatePic3", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap TemplateSelectedGray
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("TemplateSelectedGray", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap un_locked
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("un_locked", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap UnitExistData
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("UnitExistData", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap UnitItem
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("UnitItem", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap UnitNoData
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("UnitNoData", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap up
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("up", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap up_gray
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("up_gray", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap up2
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("up2", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap upload
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("upload", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap xiangxi
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("xiangxi", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap 上移
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("上移", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap 下移
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("下移", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap 保存
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("保存", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap 保存_灰色_
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("保存_灰色_", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap 删除
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("删除", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap 加号
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("加号", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap 复制
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("复制", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap 复制_灰色_
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("复制_灰色_", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap 导入本地投标文档结构
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("导入本地投标文档结构", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap 导入素材库投标文档结构模板
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("导入素材库投标文档结构模板", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap 导入素材模板
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("导入素材模板", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap 导出
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("导出", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap 新增
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("新增", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap 新建
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("新建", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap 模板
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("模板", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap 禁用
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("禁用", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap 编辑
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("编辑", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap 编辑__1_
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("编辑__1_", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap 编辑16
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("编辑16", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap 详情
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("详情", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap 选择
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("选择", resourceCulture);
            }
        }
    }
}
