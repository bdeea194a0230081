/*
 * Defines the builder steps for assembling a bid document's file list. SetChapterList stores the
 * buffer path and the source chapter list, and the abstract methods fill the business, technology
 * and price lists and then combine them. GetChapterList returns fileList. TenderStructFileDirector
 * calls these steps in that order, and the protected lists carry state between them.
 */
using System.Collections.Generic;
using WELRITEC.TenderStructure.Model;

namespace WELRITEC.TenderStructure
{
    /// <summary>
    /// 构建投标文件的抽象方法（返回标准格式的投标文件章节信息数据集）
    /// </summary>
    public abstract class TenderStructBuilder
    {
        /// <summary>
        /// 构建投标文件--商务章节
        /// </summary>
        public abstract void SetBusinessChapterList();

        /// <summary>
        /// 构建投标文件--技术章节
        /// </summary>
        public abstract void SetTechnologyChapterList();

        /// <summary>
        /// 构建投标文件--价格章节
        /// </summary>
        public abstract void SetPriceChapterList();

        /// <summary>
        /// 构建投标文件--合并章节
        /// </summary>
        public abstract void MergeFileList();

        /// <summary>
        /// 构建投标文件--合并章节--函数调用，具体合并操作
        /// </summary>
        public abstract void MergeFile();

        /// <summary>
        /// 构建投标文件--参数初始化（把章节正本中各节点信息读取到提前约定的章节目录集中）
        /// </summary>
        public virtual void SetChapterList(string bufferPath, ChapterList sourceTenderStructList)
        {
            // The director calls this first, so the stored path and chapter list are in place
            // before any list-building step runs.
            this._sourceTenderStructList = sourceTenderStructList;
            this._bufferPath = bufferPath;
        }
        /// <summary>
        /// 获取构建完成后的章节目录信息集
        /// </summary>
        /// <returns></returns>
        public virtual List<string> GetChapterList()
        {
            // Returns the list itself, not a copy, so callers see and can change the builder's
            // state.
            return this.fileList;
        }

        /// <summary>
        /// 用于存放项目主体章节目录数据
        /// </summary>
        protected ChapterList _sourceTenderStructList = new ChapterList();

        /// <summary>
        /// Every list starts empty, so a builder whose steps add nothing yields an empty result
        /// rather than null.
        /// </summary>
        protected List<string> fileList = new List<string>();
        protected List<string> businessFileList = new List<string>();
        protected List<string> technologyFileList = new List<string>();
        protected List<string> priceFileList = new List<string>();

        protected string _bufferPath = string.Empty;

        protected TenderStructBuilder()
        { }
    }
}
