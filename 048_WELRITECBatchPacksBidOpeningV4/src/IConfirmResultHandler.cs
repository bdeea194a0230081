namespace WELRITEC.BatchPacksBidOpeningV4
{
    /// <summary>
    /// Callbacks raised when result confirmation or clarification questions finish.
    /// </summary>
    public interface IConfirmResultHandler
    {
        /// <summary>
        /// 确认结果完成
        /// </summary>
        void ConfirmDone();

        /// <summary>
        /// 澄清提问完成
        /// </summary>
        void QuestionDone();
    }
}
