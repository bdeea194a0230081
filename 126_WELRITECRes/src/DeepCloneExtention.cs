/*
 * Makes deep copies of objects in two separate ways. DeepCloneBySerialize round-trips the object
 * through a BinaryFormatter in memory. The private DeepClone builds a new instance by reflection
 * and copies each public field and settable public property, recursing into members that are not
 * ICloneable. The two methods share no state and neither calls the other.
 */
using System;

using System.IO;
using System.Reflection;

namespace WELRITEC.Res
{
    public static class DeepCloneExtention
    {
        /// <summary>
        /// 类型为引用类型时 基于序列化与反序列化深拷贝实现 在属性实现较多时推荐使用 （但需要加关键字[Serializable]标记类型）
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static T DeepCloneBySerialize<T>(this T obj)
        {
            // The whole object graph is written to this one in-memory stream and read back from
            // it, so every type reached must be marked [Serializable] or Serialize throws.
            using (Stream stream = new MemoryStream())
            {
                System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                formatter.Serialize(stream, obj);
                // Serialize leaves the position at the end of the written data, so the stream is
                // rewound to zero for Deserialize to read from the first byte.
                stream.Seek(0, SeekOrigin.Begin);
                return (T)formatter.Deserialize(stream);
            }
        }

        /// <summary>
        /// 基于反射动态创建实例版本 （源类型实现无参数构造函数时 推荐使用； 另外添加ICloneable接口的属性对象也会调用其Clone方法获取新值而不采取引用传递的策略）
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        private static T DeepClone<T>(this T obj)
        {
            if (obj == null) return default(T);
            T target;
            Type objType = obj.GetType();
            if (objType.IsValueType) //值类型 返回自身
            {
                target = obj;
            }
            else //引用类型 递归克隆成员并重新赋值
            {
                // The runtime type needs a public parameterless constructor, or
                // Activator.CreateInstance throws.
                target = (T) Activator.CreateInstance(objType);

                // GetMembers with no flags returns public members only, so private and protected
                // fields are not copied and keep the values the constructor gave them.
                var fields = obj.GetType().GetMembers();
                foreach (var item in fields)
                {
                    if (item.MemberType == MemberTypes.Field) //字段域
                    {
                        FieldInfo fInfo = (FieldInfo) item;
                        object fieldValue = fInfo.GetValue(obj);
                        // ICloneable members, strings and arrays among them, take whatever their
                        // own Clone returns; an array's Clone copies its elements but not the
                        // objects they refer to.
                        if (fieldValue is System.ICloneable)
                        {
                            fInfo.SetValue(target, (fieldValue as ICloneable).Clone());
                        }
                        else
                        {
                            fInfo.SetValue(target, DeepClone<object>(fieldValue));
                        }
                    }
                    else if (item.MemberType == MemberTypes.Property) //属性 - 略过没set方法的属性
                    {
                        PropertyInfo pInfo = (PropertyInfo) item;
                        System.Reflection.MethodInfo mInfo = pInfo.GetSetMethod(false);
                        if (mInfo != null)
                        {
                            object value = pInfo.GetValue(obj, null);

                            if (value is System.ICloneable)
                            {
                                pInfo.SetValue(target, (value as ICloneable).Clone(), null);
                            }
                            else
                            {
                                pInfo.SetValue(target, DeepClone<object>(value), null);
                            }
                        }
                    }
                }
            }
            return target;
        }
    }
}
