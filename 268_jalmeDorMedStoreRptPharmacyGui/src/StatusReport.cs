/*
 * Declares two delegate signatures: one locates a medicine by name and short direction, the other
 * handles list-view data events.
 */
using jalmeDor.Ins.RENLERA;
using jalmeDor.Ins.RENLERA.Gui;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    public delegate void LocateMedicine(string p_strMedicineName,short p_intDirection);
    public delegate void listViewGetDataHandler(object sender, clsGettingDataEventArgs e);
}
