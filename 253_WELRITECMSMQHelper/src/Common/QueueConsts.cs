/*
 * Defines the one-value queue kind enum and an empty constants class.
 */
namespace WELRITEC.MSMQHelper.Common
{
    public enum QueueType:int
    {
        LoginSuccess = 0
    }
    public class QueueConsts
    {
    }
}
