/*
 * Offers two ways to deep-copy an object. DeepCloneBySerialize round-trips the object through a
 * BinaryFormatter in memory, so every object in the graph must be marked serializable. The private
 * DeepClone copies by reflection instead, member by member, recursing into members that are not
 * ICloneable.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;

namespace WELRITEC.BidPriceLibrary.Common
{
    /// <summary>
    /// 实体深度克隆—扩展方法
    /// </summary>
    public static class DeepCloneExtention
    {
        /// <summary>
        /// 对象克隆扩展方法
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="obj">对象</param>
        /// <returns></returns>
        public static T DeepCloneBySerialize<T>(this T obj)
        {
            using (Stream objStream = new MemoryStream())
            {
                //利用System.Runtime.Serialization序列化与反序列化完成引用对象的复制
                System.Runtime.Serialization.IFormatter formatter = new BinaryFormatter();
                formatter.Serialize(objStream, obj);
                // Writing leaves the stream at its end, so it has to seek back to the start before
                // the copy can be read.
                objStream.Seek(0, SeekOrigin.Begin);
                return (T)formatter.Deserialize(objStream);
            }
        }

        /// <summary>
        /// 效率更快，速度更快
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="obj">对象</param>
        /// <returns></returns>
        private static T DeepClone<T>(this T obj)
        {
            if (obj == null)
            {
                return default(T);
            }
            T result;
            Type type = obj.GetType();
            if (type.IsValueType)
            {
                // A value type is copied by assignment, so reference members inside it are not
                // cloned.
                result = obj;
            }
            else
            {
                // The type needs a public parameterless constructor. GetMembers with no flags
                // returns only public members, so private fields, and properties without a public
                // setter, keep their constructor values in the copy.
                result = (T)(Activator.CreateInstance(type));
                MemberInfo[] members = obj.GetType().GetMembers();
                foreach (MemberInfo mInfo in members)
                {
                    // 属性或者操作数
                    if (mInfo.MemberType == MemberTypes.Field)
                    {
                        FieldInfo field = (FieldInfo)mInfo;
                        object fieldValue = field.GetValue(obj);
                        // A value that implements ICloneable uses its own Clone, which decides how
                        // deep that copy goes. Any other value goes through DeepClone again, and a
                        // null value comes back as null.
                        if (fieldValue is ICloneable)
                        {
                            field.SetValue(result, (fieldValue as ICloneable).Clone());
                        }
                        else
                        {
                            field.SetValue(result, DeepClone(fieldValue));
                        }
                    }
                    else if (mInfo.MemberType == MemberTypes.Property)
                    {
                        PropertyInfo property = (PropertyInfo)mInfo;
                        MethodInfo method = property.GetSetMethod(false);
                        if (method != null)
                        {
                            object propertyValue = property.GetValue(obj, null);
                            if (propertyValue is ICloneable)
                            {
                                property.SetValue(result, (propertyValue as ICloneable).Clone(), null);
                            }
                            else
                            {
                                property.SetValue(result, DeepClone(propertyValue), null);
                            }
                        }
                    }
                }
            }
            return result;
        }

    }


}
