/*
 * Three static strings shared across the process that any caller may read or overwrite.
 */
namespace WELRITEC.ProjectManagerCommonInfo
{
    public class ProjectContext
    {
        public static string FileType { set; get; }
        public static string BulletinType { set; get; }
        public static string StageType { set; get; }

    }
}
