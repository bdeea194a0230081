/*
 * Lazily creates one shared Consts instance, using a null check, a lock, then a second check so
 * concurrent first calls still build only one. The class declares no other members.
 */
namespace ObjectListNavi
{
    public class Consts
    {
        private static readonly object _obj = new object();
        private static Consts instance = null;
        public static Consts Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new Consts();
                    }
                }

                return instance;
            }
        }
    }
}
