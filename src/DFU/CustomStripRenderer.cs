/*
 * Tool strip renderer that draws no border.
 */
using System.Windows.Forms;

namespace DFU
{
    public class CustomStripRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }
    }
}
