/*
 * Creates the remote or local IBidQualificationService by reflection, using each class's full name
 * in this assembly. Assembly.CreateInstance returns null for an unknown name, so renaming a class
 * or its namespace yields null instead of a compile error.
 */
using System.Reflection;
namespace WELRITEC.BidQualificationService
{
    public class BidQualificationServiceFactory
    {
        /// <summary>
        /// 获取资质服务
        /// </summary>
        /// <returns></returns>
        public static IBidQualificationService GetBidQualificationService()
        {
            return (IBidQualificationService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.BidQualificationService.BidQualificationService");
        }

        public static IBidQualificationService GetBidQualificationServiceLocal()
        {
            return (IBidQualificationService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.BidQualificationService.BidQualificationServiceLocal");
        }
    }
}
