/*
 * Builds the file service by reflection: the executing assembly instantiates a type looked up by
 * its full name string, and the result is cast to IGeneralFileService.
 */
using System;
using System.Reflection;

namespace WELRITEC.GeneralFileService
{
    /// <summary>
    /// 通过工厂生成一个通用文件上传的类
    /// </summary>
    public class GeneralFileServiceFactory
    {
        /// <summary>
        /// 返回一个GeneralFileService类
        /// </summary>
        /// <returns></returns>
        public static IGeneralFileService GetGeneralFileService()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            // CreateInstance returns null when no type has exactly this name, so renaming the
            // class or namespace breaks the lookup without a compile error.
            Object o = assembly.CreateInstance("WELRITEC.GeneralFileService.GeneralFileService");
            // A null result passes this cast and is returned as null.
            IGeneralFileService generalFileService = (IGeneralFileService)o;
            return generalFileService;
        }
    }
}
