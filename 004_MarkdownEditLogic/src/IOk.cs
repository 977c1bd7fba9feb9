/*
 * Callback contract through which implementers receive an arbitrary data object.
 */
namespace MarkdownEditLogic
{
    public interface IOk
    {
        void SendOK(object data);
    }
}
