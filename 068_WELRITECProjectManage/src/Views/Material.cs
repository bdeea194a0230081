namespace WELRITEC.ProjectManage.Views
{
    /// <summary>
    /// 保存材料解析材料查询参数
    /// </summary>
    public class Material
    {
        /// <summary>
        /// 产品编号
        /// </summary>
        public string productNo;
        /// <summary>
        /// 产品名称
        /// </summary>
        public string productName;
        /// <summary>
        /// 标段ID
        /// </summary>
        public string tenderId;
        /// <summary>
        /// 材料包Id
        /// </summary>
        public System.Collections.Generic.List<string> packProductId = new System.Collections.Generic.List<string>();
        /// <summary>
        /// 页号
        /// </summary>
        public int pageNo;
        /// <summary>
        /// 一页几条
        /// </summary>
        public int pageSize;
    }
}
