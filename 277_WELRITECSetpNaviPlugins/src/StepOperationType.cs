namespace WELRITEC.SetpNaviPlugins
{
    public enum StepOperationType
    {
        JUMP_TO_OTHER_BUTTON,
        COMPOSE_PDF,
        CLOSE_PDF,
        /// <summary>
        /// Value 3 is skipped, so HIDDEN_CONTEXTMENU is 5.
        /// </summary>
        RESET_FACTOR = 4,
        HIDDEN_CONTEXTMENU
    }

    public enum StepActionTypeEnum
    {
        OpenPDF =0,
        RefreshFactor = 1
    }
}
