namespace PDF.Interface
{
    /// <summary>
    /// 区分公章的签章控件接口（公章个数、公章检查）
    /// </summary>
    public interface IPdfQYSPeculiar
    {
        /// <summary>
        /// 当前文档的公章个数
        /// </summary>
        /// <returns></returns>
        int GetCommonSealCount();
        /// <summary>
        /// 检查签章
        /// </summary>
        void CheckSeal();
    }
}
