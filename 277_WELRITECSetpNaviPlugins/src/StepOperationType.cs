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
        HIDDEN_CONTEXTMENU,
        // The names the tool's navigation (069's UCNavigation, FrmMain) and the step plugins use:
        // the first three for the operations above, the others their own.
        SetCurPlugIn = JUMP_TO_OTHER_BUTTON,
        ClosePdf = CLOSE_PDF,
        Restfactor = RESET_FACTOR,
        SearchData = 6,
        bidFileDataInit,
        Refresh_Step,
        ChangePrice,
        RefreshAndFinish,
        CloseFile
    }

    public enum StepActionTypeEnum
    {
        OpenPDF =0,
        RefreshFactor = 1
    }
}
