namespace WELRITEC.BatchPacksBidOpeningV4
{
    /// <summary>
    /// Bid opening change event arguments
    /// </summary>
    public class BidOpeningStatusChangeEventArgs
    {
        string _statusInfo;
        string _statusId;

        /// <summary>
        /// Both values are stored as passed, null included, and stay fixed afterwards because
        /// neither property has a setter.
        /// </summary>
        public BidOpeningStatusChangeEventArgs(string statusInfo, string statusId)
        {
            _statusInfo = statusInfo;
            _statusId = statusId;
        }

        /// <summary>
        /// Bid opening status info.
        /// </summary>
        public string StatusInfo
        {
            get { return _statusInfo; }
        }

        /// <summary>
        /// Bid opening status value in milestone.
        /// </summary>
        public string StatusId
        {
            get { return _statusId; }
        }
    }
}
