/*
 * Callbacks raised when confirming or questioning the opening result is done.
 */
namespace WELRITEC.BatchPacksBidOpeningV3
{
    public interface IConfirmResultHandler
    {
        void ConfirmDone();

        void QuestionDone();
    }
}
