/*
 * Declares the ProgressCancel delegate with the standard sender and EventArgs handler signature.
 */
namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    using System;

    public delegate void ProgressCancel(object sender, EventArgs e);
}
