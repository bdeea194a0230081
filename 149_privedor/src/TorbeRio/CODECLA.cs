using System;

namespace TorbeRio
{
    /// <summary>
    /// 错误码：描述为返回给调用方的错误码（Return.Code），提示信息见 UTCENUM.codeStr
    /// </summary>
    public enum CODECLA
    {
        [EnumDescription("0x03000000")]
        E0x03000000,
        [EnumDescription("0x03000001")]
        E0x03000001,
        [EnumDescription("0x03000002")]
        E0x03000002,
        [EnumDescription("0x03000003")]
        E0x03000003,
        [EnumDescription("0x03000004")]
        E0x03000004,
        [EnumDescription("0x03000005")]
        E0x03000005,
        [EnumDescription("0x03000006")]
        E0x03000006,
        [EnumDescription("0x03000007")]
        E0x03000007,
        [EnumDescription("0x03000008")]
        E0x03000008,
        [EnumDescription("0x03000009")]
        E0x03000009,
        [EnumDescription("0x03000010")]
        E0x03000010,
        [EnumDescription("0x03000011")]
        E0x03000011,
        [EnumDescription("0x03000012")]
        E0x03000012,
        [EnumDescription("0x03000013")]
        E0x03000013,
        [EnumDescription("0x03000014")]
        E0x03000014,
        [EnumDescription("0x03000015")]
        E0x03000015,
        [EnumDescription("0x03000016")]
        E0x03000016,
        [EnumDescription("0x03000017")]
        E0x03000017,
        [EnumDescription("0x03000018")]
        E0x03000018,
        [EnumDescription("0x03000019")]
        E0x03000019,
        [EnumDescription("0x03000020")]
        E0x03000020,
        [EnumDescription("0x03000021")]
        E0x03000021,
        [EnumDescription("0x03000022")]
        E0x03000022,
        [EnumDescription("0x03000023")]
        E0x03000023,
        [EnumDescription("0x03000024")]
        E0x03000024,
        [EnumDescription("0x03000025")]
        E0x03000025,
        [EnumDescription("0x03000026")]
        E0x03000026,
        [EnumDescription("0x03000027")]
        E0x03000027,
        [EnumDescription("0x03000028")]
        E0x03000028,
        [EnumDescription("0x03000029")]
        E0x03000029,
        [EnumDescription("0x03000030")]
        E0x03000030,
        [EnumDescription("0x03000031")]
        E0x03000031,
        [EnumDescription("0x03000032")]
        E0x03000032,
        [EnumDescription("0x03000033")]
        E0x03000033,
        [EnumDescription("0x03000034")]
        E0x03000034,
        [EnumDescription("0x03000035")]
        E0x03000035,
        [EnumDescription("0x03000036")]
        E0x03000036,
        [EnumDescription("0x03000037")]
        E0x03000037,
        [EnumDescription("0x03000038")]
        E0x03000038,
        [EnumDescription("0x03000039")]
        E0x03000039,
        [EnumDescription("0x03000040")]
        E0x03000040,
        [EnumDescription("0x03000041")]
        E0x03000041,
        [EnumDescription("0x03000042")]
        E0x03000042,
        [EnumDescription("0x03000043")]
        E0x03000043,
        [EnumDescription("0x03000044")]
        E0x03000044,
        [EnumDescription("0x03000045")]
        E0x03000045,
        [EnumDescription("0x03000046")]
        E0x03000046,
        [EnumDescription("0x03000047")]
        E0x03000047,
        [EnumDescription("0x03000048")]
        E0x03000048,
        [EnumDescription("0x03000049")]
        E0x03000049,
        [EnumDescription("0x03000050")]
        E0x03000050,
        [EnumDescription("0x03000051")]
        E0x03000051,
        [EnumDescription("0x03000052")]
        E0x03000052,
        [EnumDescription("0x03000053")]
        E0x03000053,
        [EnumDescription("0x03000054")]
        E0x03000054,
        [EnumDescription("0x03000055")]
        E0x03000055,
        [EnumDescription("0x03000056")]
        E0x03000056,
        [EnumDescription("0x03000057")]
        E0x03000057,
        [EnumDescription("0x03000058")]
        E0x03000058,
    }

    /// <summary>
    /// 枚举值的描述（UTCENUM.DES 读取）
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDescriptionAttribute : Attribute
    {
        public EnumDescriptionAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; private set; }
    }
}
