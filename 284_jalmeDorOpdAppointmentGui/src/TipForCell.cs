/*
 * Holds a cell's row and column, each -1 until set, and its tip lines.
 */
using System.Collections.Generic;

namespace jalmeDor.Opd.Appointment.Gui
{
    public class TipForCell
    {
        public int row = -1;
        public int column = -1;
        public List<string> context = new List<string>();
    }
}
