using System.Windows.Forms;

using DevAge.Drawing;
using DevAge.Drawing.VisualElements;
using SourceGrid;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells;
using SourceGrid.Cells.Models;
using jalmeDor.Pub.TempCharTool.ValueObject;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    /// <summary>
    /// Declares no members, so an instance carries no state or behaviour.
    /// </summary>
    public class IControl
    {
    }
}
