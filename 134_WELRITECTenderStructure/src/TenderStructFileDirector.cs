/*
 * Runs a TenderStructBuilder's steps in a fixed order, setup, business, technology, price, merge,
 * and returns the builder's resulting file list.
 */
using System.Collections.Generic;
using WELRITEC.TenderStructure.Model;

namespace WELRITEC.TenderStructure
{
    /// <summary>
    /// 管理投标文件目录细节类(只执行构建流程)
    /// </summary>
    public class TenderStructFileDirector
    {
        /// <summary>
        /// The two paths and lists are only stored by the first step; all the real work happens in
        /// the builder's overrides.
        /// </summary>
        public static List<string> Construct(TenderStructBuilder builder, string bufferFilePath, ChapterList sourceTenderStructList)
        {
            builder.SetChapterList(bufferFilePath, sourceTenderStructList);//第一步：设置基本信息
            builder.SetBusinessChapterList();//第二步：构建投标文件--商务章节
            builder.SetTechnologyChapterList();//第三步：构建投标文件--技术章节
            builder.SetPriceChapterList();//第四步：构建投标文件--价格章节
            builder.MergeFileList();//第五步：构建投标文件--合并章节
            return builder.GetChapterList();
        }
    }
}
