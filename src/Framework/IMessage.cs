/*
 * Empty marker; MessageDispatcher passes each MessageElement to its callbacks as one.
 */
namespace Framework
{
    public interface IMessage
    {
    }
}
