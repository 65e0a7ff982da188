/*
 * Event handlers for the form: one hides the query tip label and stops its timer when the grid
 * loses focus, and the other stores the checked Rh radio button as a code string in the group
 * box's Tag.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_sz : frmHRPBaseForm, PublicFunction
    {
        private void dtgOperation_Leave(object sender, EventArgs e)
        {
            m_lblQueryTips.Visible = false;
            m_timShowTips.Enabled = false;
        }

        private void BloodRh_CheckedChanged(object sender, EventArgs e)
        {
            // The first checked button in this order decides the code; if none is checked, Tag
            // keeps its previous value.
            if (this.rdbBloodRh_Ka.Checked == true)
            {
                // Codes run "1" to "4" in button order, so checking rdbBloodRh_An stores "2".
                this.gpbBloodRh.Tag = "1";
            }
            else if (this.rdbBloodRh_An.Checked == true)
            {
                this.gpbBloodRh.Tag = "2";
            }
            else if (this.rdbBloodRh_UnKnown.Checked == true)
            {
                this.gpbBloodRh.Tag = "3";
            }
            else if (this.rdbBloodRh_No.Checked == true)
            {
                this.gpbBloodRh.Tag = "4";
            }
        }
    }
}
