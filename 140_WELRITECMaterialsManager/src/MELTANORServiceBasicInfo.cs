namespace WELRITEC.MaterialsManager
{
    public class MELTANORServiceBasicInfo : IPlatfomBasicInfo
    {
        /// <summary>
        /// Created when the platform type setting is "MELTANORService". It turns on the template-type
        /// choice.
        /// </summary>
        public MELTANORServiceBasicInfo() 
        {
            // 显示范本类型选择
            isShowTemplateType = true;
        }
    }
}
