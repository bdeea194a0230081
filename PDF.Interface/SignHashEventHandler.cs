namespace PDF.Interface
{
    /// <summary>
    /// 外部签名：控件把待签名的哈希交给宿主，由宿主返回签名值（空字符串表示未签名）
    /// </summary>
    /// <param name="strSignAlg">签名算法</param>
    /// <param name="strHashAlg">哈希算法</param>
    /// <param name="strBase64Hash">Base64编码的哈希值</param>
    /// <param name="bAttached">签名是否包含原文</param>
    /// <param name="strUserParam">用户参数</param>
    /// <returns>Base64编码的签名值</returns>
    public delegate string SignHashEventHandler(string strSignAlg, string strHashAlg, string strBase64Hash, bool bAttached, string strUserParam);
}
