using System.Xml.Serialization;

namespace CA.Interface
{
    ///<summary>
    ///CA类函数库中配置项，对应CASetting.xml文件
    ///Element names must match CASetting.xml exactly, or deserialization leaves properties null.
    ///</summary>
    [XmlType("caSetting")]
    public class CASetting
    {
        ///<summary>
        ///CA类函数库的引用路径类型
        ///取值：Normal（普通路径【如D盘CA目录】）-01，NetCoreAssign（.netcore情况下DLL指定路径）-02，CommonWayAssign（兼容指定路径的普通方式调用）-03
        ///Only the value "01" changes behavior; anything else keeps the default path.
        ///</summary>
        [XmlElement("referencePathType")]
        public string ReferencePathType { get; set; }
    }
}
