/*
 * Holds a result code, a user-facing message and an optional payload object.
 */
namespace TorbeRio
{
    public class Return
    {
        public string Code { get; set; }
        public string Message { get; set; }
        public object Result { get; set; }
    }
}
