/*
 * Runs a builder in the required order, structure first and then values, and returns the builder's
 * dataItemList field instead of the value-step result.
 */
using WELRITEC.BaseModel.DataItems;


namespace WELRITEC.BiddingFileMaker
{
    public class ProjectInfoDirector
    {
        /// <summary>
        /// 构造项目数据
        /// </summary>
        /// <returns></returns>
        public static DataItemList Construct(ProjectInfoBuilderBase builder)
        {
            builder.GetDateItemStructure();
            builder.GetDataItemValues();
            return builder.dataItemList;
        }
    }
}
