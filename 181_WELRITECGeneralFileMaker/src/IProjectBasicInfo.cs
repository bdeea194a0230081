/*
 * Abstract base type with no members, shared by the platform-specific info classes.
 */
namespace WELRITEC.GeneralFileMaker 
{
    /// <summary>
    /// 服务基础信息类接口
    /// </summary>
    public abstract class IProjectBasicInfo
    {
        protected IProjectBasicInfo()
        {

        }  
    }

}
