/*
 * Carries a text message and an untyped object payload from a named sender to a receiver.
 */
namespace WELRITEC.ProjectManagerV2Models
{
    public class MessageTransferModel
    {
        public string Sender { get; set; }
        public string Receiver { get; set; }
        public string Message { get; set; }
        public object ObjectMessage { get; set; }
    }
}
