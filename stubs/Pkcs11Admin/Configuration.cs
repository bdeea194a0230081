// Stand-in for Pkcs11Admin's attribute configuration (Net.Pkcs11Admin.Configuration): the attributes
// a data object is made with, in the order 149 fills them (class, token, private, modifiable, label,
// application, object id, value).
using System;
using System.Collections.Generic;
using System.Text;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;

namespace Net.Pkcs11Admin.Configuration
{
    public class ClassAttribute
    {
        public ClassAttribute(CKA type, string createDefaultValue)
        {
            Value = (ulong)type;
            Name = type.ToString();
            CreateDefaultValue = createDefaultValue;
        }

        public string Name { get; private set; }

        /// <summary>The attribute's type.</summary>
        public ulong Value { get; private set; }

        public string CreateDefaultValue { get; private set; }
    }

    public class ClassAttributes : Dictionary<ulong, ClassAttribute>
    {
    }

    public class ClassAttributesDefinition
    {
        public List<ClassAttribute> CommonAttributes { get; set; }
    }

    public class Config
    {
        public ClassAttributesDefinition DataObjectAttributes { get; set; }
    }

    public static class StringUtils
    {
        public static ObjectAttribute GetDefaultAttribute(ulong type, string defaultValue)
        {
            return new ObjectAttribute(type, defaultValue ?? string.Empty);
        }

        public static void GetAttributeNameAndValue(ObjectAttribute attribute, out string name, out string value)
        {
            name = Enum.IsDefined(typeof(CKA), attribute.Type) ? ((CKA)attribute.Type).ToString() : "0x" + attribute.Type.ToString("X8");
            byte[] bytes = attribute.GetValueAsByteArray();
            value = bytes == null ? null : Encoding.UTF8.GetString(bytes);
        }
    }
}

namespace Net.Pkcs11Admin
{
    public class Pkcs11Admin
    {
        public static readonly Pkcs11Admin Instance = new Pkcs11Admin();

        public Configuration.Config Config { get; private set; }

        private Pkcs11Admin()
        {
            Config = new Configuration.Config
            {
                DataObjectAttributes = new Configuration.ClassAttributesDefinition
                {
                    CommonAttributes = new List<Configuration.ClassAttribute>
                    {
                        new Configuration.ClassAttribute(CKA.CKA_CLASS, "CKO_DATA"),
                        new Configuration.ClassAttribute(CKA.CKA_TOKEN, "True"),
                        new Configuration.ClassAttribute(CKA.CKA_PRIVATE, "True"),
                        new Configuration.ClassAttribute(CKA.CKA_MODIFIABLE, "True"),
                        new Configuration.ClassAttribute(CKA.CKA_LABEL, ""),
                        new Configuration.ClassAttribute(CKA.CKA_APPLICATION, ""),
                        new Configuration.ClassAttribute(CKA.CKA_OBJECT_ID, ""),
                        new Configuration.ClassAttribute(CKA.CKA_VALUE, ""),
                    }
                }
            };
        }
    }
}
