/*
 * Builds the service by its type name through reflection on the executing assembly. If that name
 * is not found there, CreateInstance returns null, and so does this method.
 */
using System.Reflection;

namespace WELRITEC.VideoConferenceService
{
    /// <summary>
    /// VideoConferenceService 的工厂
    /// </summary>
    public class VideoConferenceServiceFactory
    {
        /// <summary>
        /// VideoConferenceService 的创建工厂方法
        /// </summary>
        public static IVideoConferenceService GetVideoConferenceService()
        {
            return (IVideoConferenceService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.VideoConferenceService.VideoConferenceService");
        }
    }
}
