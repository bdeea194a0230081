using System.Xml.Serialization;

namespace CA.Interface
{
    ///<summary>
    ///CA类函数库中配置项，对应CASetting.xml文件
    ///</summary>
    [XmlType("caSetting")]
    public class CASetting
    {
        ///<summary>
        ///CA类函数库的引用路径类型
        ///取值：Normal（普通路径【如D盘CA目录】）-01，NetCoreAssign（.netcore情况下DLL指定路径）-02，CommonWayAssign（兼容指定路径的普通方式调用）-03
        ///</summary>
        [XmlElement("referencePathType")]
        public string ReferencePathType { get; set; }
    }
}
