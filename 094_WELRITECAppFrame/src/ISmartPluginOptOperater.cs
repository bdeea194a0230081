/*
 * Declares four parameterless void operations to load, save, reset and cancel options.
 */
namespace WELRITEC.AppFrame
{
    public interface ISmartPluginOptOperater
    {
        void LoadOptionOper();
        void SaveOptionOper();
        void ResetOptionOper();
        void CancleOption();
    }
}
