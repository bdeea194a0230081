namespace CA.Interface {
    ///<summary>
    ///网银易对象实现接口
    ///天威专用接口（天威的受控Kkey类型的XML文件无法自动反序列化出来，只能自己解密出来）
    ///</summary>
    public interface InterfaceEvsaVelLicense
    {
        ///<summary>
        ///获取授权信息
        ///Decrypts the license file at the given path itself, because it cannot be deserialized
        ///directly.
        ///</summary>
        ///<param name="filePath"></param>
        void GetLicense(string filePath);
    }
}
