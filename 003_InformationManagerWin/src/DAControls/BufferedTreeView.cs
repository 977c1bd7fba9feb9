using System.Windows.Forms;

namespace DAControls
{
    /// <summary>
    /// A tree view that draws double-buffered, without flicker.
    /// </summary>
    public class BufferedTreeView : TreeView
    {
        public BufferedTreeView()
        {
            DoubleBuffered = true;
        }
    }
}
