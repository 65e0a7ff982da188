/*
 * A borderless pop-up form that the caller places with m_mthSetCurrentLocation and fills with
 * m_mthInitDataListView, wrapping a ctlDataListView. When the list raises ValueSelected, the value
 * is stored in m_objValue and the form closes with OK. A cancel closes it with Cancel, so the
 * caller reads m_objValue only after an OK result.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Control;

namespace jalmeDor.Pub.DictionaryTool.Gui
{
    public class frmDataListView : Form
    {
        private ctlDataListView m_dlvData;
        /// <summary>
        /// Stays null unless a value was selected.
        /// </summary>
        public string [] m_objValue = null;
        private IContainer components = null;

        public frmDataListView()
        {
            InitializeComponent();
        }

        public void m_mthSetCurrentLocation(Point p_ptCurrent)
        {
            this.Location = p_ptCurrent;
        }

        public void m_mthInitDataListView(string[] p_strItems)
        {
            m_dlvData.m_mthInitDataListView(p_strItems);
        }

        private void m_dlvData_ValueSelected(object sender, string[] Value)
        {
            m_objValue = Value;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void m_dlvData_ValueCancel(object sender)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_dlvData = new ctlDataListView();
            this.SuspendLayout();
            // 
            // m_dlvData
            // 
            this.m_dlvData.BackColor = SystemColors.Info;
            this.m_dlvData.BorderStyle = BorderStyle.FixedSingle;
            this.m_dlvData.Dock = DockStyle.Fill;
            this.m_dlvData.Location = new Point(0, 0);
            this.m_dlvData.Name = "m_dlvData";
            this.m_dlvData.Size = new Size(255, 199);
            this.m_dlvData.TabIndex = 0;
            this.m_dlvData.ValueSelected += new SelectedDataListViewValueHandler(this.m_dlvData_ValueSelected);
            this.m_dlvData.ValueCancel += new CancelDataListViewValueHandler(this.m_dlvData_ValueCancel);
            // 
            // frmDataListView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(255, 199);
            this.Controls.Add(this.m_dlvData);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmDataListView";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "病历元素";
            this.ResumeLayout(false);
        }
    }
}
