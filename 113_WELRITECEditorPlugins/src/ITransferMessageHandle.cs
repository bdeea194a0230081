/*
 * Declares the callback type that plugins receive in InitData; it takes one message of any object
 * type.
 */
namespace WELRITEC.EditorPlugins
{
    public delegate void TransferMessageHandle(object message);
}
