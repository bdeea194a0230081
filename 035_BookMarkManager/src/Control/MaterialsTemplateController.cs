/*
 * Returns lists of TemplateItem through a single shared instance reached via Manager; an exception
 * inside the method is logged to Trace and yields an empty list.
 */
namespace BookMarkManager.Control
{
    using BookMarkManager.Model;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;

    /// <summary>
    /// 素材模板控制对象
    /// </summary>
    public class MaterialsTemplateController
    {
        private static MaterialsTemplateController _instance;

        /// <summary>
        /// This class can't be instantiated from other classes. Use Manager instance instead.
        /// </summary>
        private MaterialsTemplateController()
        {
        }

        /// <summary>
        /// 获得素材模板的目录列表
        /// </summary>
        /// <param name="listItem"></param>
        public List<TemplateItem> GetMaterialItemList(List<TemplateItem> listItem)
        {
            List<TemplateItem> list = new List<TemplateItem>();
            try
            {
                
            }
            catch (Exception exception)
            {
                Trace.WriteLine($"异常错误：加载素材模板目录文件发生异常，详细信息{exception.Message}");
                // Clearing on failure means a caller gets an empty list rather than a partly
                // filled one.
                list.Clear();
            }
            return list;
        }

        /// <summary>
        /// 单例模式，目录结构难以想象有多个访问接口
        /// </summary>
        public static MaterialsTemplateController Manager
        {
            get
            {
                // The instance is created on the first read of Manager and reused afterwards; the
                // private constructor leaves this as the only way to get one.
                if (_instance == null)
                    _instance = new MaterialsTemplateController();
                return _instance;
            }
        }
    }
}
