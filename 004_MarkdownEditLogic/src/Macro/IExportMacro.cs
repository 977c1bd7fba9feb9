/*
 * Contract for a tag-triggered export text transformation, its display metadata and its
 * preprocessing flag.
 */
using System.Text;

namespace MarkdownEditLogic.Macro
{
    public interface IExportMacro
    {
        void Process(ref StringBuilder input);
        string GetTag();
        string GetDescription();
        string GetImageName();
        string GetName();
        bool IsPreprocess { get; set; }
    }
}
