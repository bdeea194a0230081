namespace CA.Interface {
    ///<summary>
    ///网银易对象实现接口
    ///</summary>
    public interface InterfaceEvsaVelLicense
    {
        ///<summary>
        ///获取授权信息
        ///</summary>
        ///<param name="filePath"></param>
        void GetLicense(string filePath);
    }
}
