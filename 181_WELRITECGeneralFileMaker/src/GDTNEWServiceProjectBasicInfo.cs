/*
 * Constructing this class records GDTNEW as the current platform type in Consts.
 */
namespace WELRITEC.GeneralFileMaker
{
    public class GDTNEWServiceProjectBasicInfo : IProjectBasicInfo
    {
        public GDTNEWServiceProjectBasicInfo()
        {
            WELRITEC.GeneralFileMaker.Common.Consts.PlatformFormType = PlatformType.GDTNEW;
        }

    }
}
