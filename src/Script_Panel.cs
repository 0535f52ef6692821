using System.Windows.Forms;

namespace SolriRo
{
    /// <summary>
    /// The page of the Control windows' scripting tab. The source says nothing about scripting
    /// beyond the designer setting Loaded, so the page is empty.
    /// </summary>
    public class Script_Panel : UserControl
    {
        public bool Loaded { get; set; }
    }
}
