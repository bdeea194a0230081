
/*
 * Default platform info that sets nothing, and Factory falls back to it.
 */
namespace WELRITEC.GeneralFileMaker
{
    /// <summary>
    /// e网通服务基础信息类
    /// </summary>
    public class WELRITECServiceProjectBasicInfo : IProjectBasicInfo
    {
        public WELRITECServiceProjectBasicInfo()
        {

        }


    }
}
