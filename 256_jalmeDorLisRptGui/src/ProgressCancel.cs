/*
 * Declares a delegate with an event-handler shape: a sender and EventArgs, returning nothing.
 */
using System;

namespace jalmeDor.Lis.Rpt.Gui
{
    public delegate void ProgressCancel(object sender, EventArgs e);
}
