using System.Windows.Forms;

namespace SolriRo
{
    /// <summary>
    /// The page of the Control windows' scripting tab. It is empty; the designer only sets
    /// Loaded.
    /// </summary>
    public class Script_Panel : UserControl
    {
        public bool Loaded { get; set; }
    }
}
