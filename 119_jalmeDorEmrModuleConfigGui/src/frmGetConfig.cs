/*
 * Dialog holding a config string in an editable text box: the caller sets it through
 * m_StrSetValue, the user can copy it, and 导入 passes the current text to the owning
 * ctlEmrModuleFormSetting's m_mthAddByConfigString. Closing and leaving only hide the form, so the
 * same instance can be shown again.
 */
using System;
using System.Windows.Forms;

namespace jalmeDor.Emr.ModuleConfig.Gui
{
    public partial class frmGetConfig : Form
    {
        private ctlEmrModuleFormSetting m_ctlFormSetting;
        public frmGetConfig(ctlEmrModuleFormSetting p_ctlFormSetting)
        {
            InitializeComponent();
            m_ctlFormSetting = p_ctlFormSetting;
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// The button copies the whole text, while the context-menu item (Ctrl+C) copies only the
        /// current selection.
        /// </summary>
        private void m_cmdCopy_Click(object sender, EventArgs e)
        {
            richTextBox1.SelectAll();
            richTextBox1.Copy();
        }

        public string m_StrSetValue
        {
            set
            {
                richTextBox1.Text = value;
            }
        }

        private void frmGetConfig_Leave(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void tsm_Copy_Click(object sender, EventArgs e)
        {
            richTextBox1.Copy();
        }

        private void m_cmdImport_Click(object sender, EventArgs e)
        {
            if (m_ctlFormSetting != null)
            {
                m_ctlFormSetting.m_mthAddByConfigString(richTextBox1.Text);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            m_ctlFormSetting = null;
            base.Dispose(disposing);
        }

    }
}
