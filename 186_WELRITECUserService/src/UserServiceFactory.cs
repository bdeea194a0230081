/*
 * Builds the user service by instantiating, through reflection, a type named in this assembly.
 */
using System.Reflection;

namespace WELRITEC.UserService {
    public class UserServiceFactory {
        public static IUserService GetUserService() {
            // Yields null if no type with this name exists in the assembly.
            return (IUserService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.UserService.UserServiceV3");
        }
    }
}
