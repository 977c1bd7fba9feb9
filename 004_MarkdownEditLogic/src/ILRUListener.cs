/*
 * Callback that receives the updated items of the LRU list as strings.
 */
namespace MarkdownEditLogic
{
    public interface ILRUListener
    {
        void UpdateLRU(string[] items);
    }
}
