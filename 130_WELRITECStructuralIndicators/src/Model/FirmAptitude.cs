namespace WELRITEC.StructuralIndicators.Model
{
    /// <summary>
    /// 企业资质类型：key 为关联的章节类型（Factor.RelChapterType），value 为下拉框中显示的名称。
    /// Written from 130's uses (no part declares it).
    /// </summary>
    public class FirmAptitude
    {
        public string key { get; set; }

        public string value { get; set; }
    }
}
