/*
 * Attribute with an optional Name; both constructors write the runtime type name and which
 * constructor ran to the console.
 */
using System;

namespace WELRITEC.CommonService
{
    public class CustomAttribute : Attribute
    {
        public string Name { get; set; }
        public CustomAttribute()
        {
            Console.WriteLine(this.GetType().Name + " 无参构造函数");
        }
        public CustomAttribute(string name)
        {
            Console.WriteLine(this.GetType().Name + " string 参数构造函数");
            this.Name = name;
        }
    }
}
