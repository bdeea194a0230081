/*
 * Numbers the four steps 1 to 4: sign, decrypt, confirm and finish.
 */
namespace WELRITEC.BatchPacksBidOpeningV3.View
{
    public enum StepEnum
    {
        SignStep=1,
        DecryptStep=2,
        ConfirmStep=3,
        FinishStep=4,
    }
}
