namespace PDF.Interface
{
    /// <summary>
    /// 可删除签章的控件接口
    /// </summary>
    public interface IPdfRemoveSign
    {
        /// <summary>
        /// 删除最后一个签章
        /// </summary>
        /// <returns>成功删除返回true</returns>
        bool RemoveLastSignature();
        /// <summary>
        /// 删除所有签章
        /// </summary>
        /// <returns>成功删除返回true</returns>
        bool RemoveAllSignatures();
        /// <summary>
        /// 是否允许删除当前用户对应的签章
        /// </summary>
        void IsRemoveSignature(bool isEnable);
    }
}
