/*
 * Groups a status code with untyped result, error message and session id values.
 */
namespace TalreRex
{
    internal class Result
    {
        public string code { get; set; }
        public object result { get; set; }
        public object errormsg { get; set; }
        public object sessionid { get; set; }
    }
}
