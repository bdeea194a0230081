
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.DataItems;

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// Word帮助类基类
    /// </summary>
    public abstract class WordHelperBase
    {
        /// <summary>
        /// 将原文件导出为pdf格式
        /// </summary>
        /// <param name="sourceFileName">原文件路径</param>
        /// <param name="targetFileName">目标文件</param>
        /// <returns></returns>
        public abstract bool ExportToPdf(string sourceFileName, string targetFileName);

        /// <summary>
        /// 添加商务标书签
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns>添加成功返回true,添加失败返回false</returns>
        public abstract bool AddBusinessFileBookMark(string filePath);

        /// <summary>
        /// 将打包信息表插入施工组织设计书签位置
        /// </summary>
        /// <param name="bookMarkName"></param>
        /// <param name="targetFileFullPath"></param>
        /// <param name="sourceFileFullPath"></param>
        public abstract void InsertPackInfoTableToBiddingFile(string bookMarkName, string targetFileFullPath, string sourceFileFullPath);

        /// <summary>
        /// 将新生成的施工组织设计插入施工组织设计书签位置
        /// </summary>
        /// <param name="bookMarkName"></param>
        /// <param name="targetFileFullPath"></param>
        ///  <param name="sourceFileFullPath"></param>
        public abstract void InsertFileToBiddingFile(string bookMarkName, string targetFileFullPath, string sourceFileFullPath);

        /// <summary>
        /// 修改越限数据项
        /// </summary>
        /// <param name="dfilePath">标书路径</param>
        /// <param name="mulPriceDataItemList">数据项列表</param>
        public abstract void UpdateMulPriceDataItem(string dfilePath, DataItemList mulPriceDataItemList);

        /// <summary>
        /// Saves the HTML file at htmlFilePath as a Word document at wordFilePath. Unlike
        /// ConvertFactorsFromHtmToWord, this gives the caller only a bool, not the error text.
        /// </summary>
        public abstract bool SaveAsWord(string htmlFilePath, string wordFilePath);

        /// <summary>
        /// 转化表格Html文件到word
        /// </summary>
        /// <param name="message"></param>
        /// <param name="strFactorsFileName">Html文件名</param>
        /// <param name="strSaveFactorsFileName">保存后文件名（.doc)</param>
        /// <returns></returns>
        public abstract string ConvertFactorsFromHtmToWord(string message, string strFactorsFileName, string strSaveFactorsFileName);
    }
}
