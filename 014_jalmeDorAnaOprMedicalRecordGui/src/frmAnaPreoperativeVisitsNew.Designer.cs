using System;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui {
    partial class frmAnaPreoperativeVisitsNew {
        private void m_chkAnaDocNo_CheckedChanged(object sender, EventArgs e)
        {
            m_chkAnaDocLuminal.Checked = false;
            m_chkAnaDocAtropine.Checked = false;
            m_chkScopolamine.Checked = false;
            m_chkMorphia.Checked = false;
            m_chkMidazolam.Checked = false;
            if (m_chkAnaDocNo.Checked == true)
            {
                m_chkAnaDocLuminal.Enabled = false;
                m_chkAnaDocAtropine.Enabled = false;
                m_chkScopolamine.Enabled = false;
                m_chkMorphia.Enabled = false;
                m_chkMidazolam.Enabled = false;
            }
            else
            {
                m_chkAnaDocLuminal.Enabled = true;
                m_chkAnaDocAtropine.Enabled = true;
                m_chkScopolamine.Enabled = true;
                m_chkMorphia.Enabled = true;
                m_chkMidazolam.Enabled = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
    }
}
