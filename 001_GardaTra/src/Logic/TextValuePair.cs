/*
 * Bundles a text with an associated value as a small mutable struct; copies are independent.
 */
namespace GardaTra.Logic
{
    public struct TextValuePair
    {
        public string Text;
        public string Value;

        public TextValuePair(string text, string value)
        {
            this.Text = text;
            this.Value = value;
        }
    }
}
