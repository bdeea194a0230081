/*
 * Declares a string-message callback delegate and a contract that raises it, with Init, UnLoad and
 * CanLeave.
 */
namespace WELRITEC.ProjectNaviPlugins
{
    public delegate void TransferMessageHandle(string mes);
    public interface INaviFactory
    {
        event TransferMessageHandle TransferMessage;
        void Init();
        void UnLoad();
        void CanLeave();

    }
}
