/*
 * WinForms MDI child that hosts a WPF AppWindow in an ElementHost filling the form; the WPF
 * content is created on Load, not in the constructor.
 */
using System;
using System.Windows.Forms;

namespace Emr.PatientExplorer
{
    /// <summary>
    /// 病人浏览 界面,如有变需
    /// </summary>
    public partial class frmPatientExplorer : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        public frmPatientExplorer()
        {
            InitializeComponent();
        }
       
        private void frmPatientExplorer_Load(object sender, EventArgs e)
        {
            AppWindow ctlAppWindow = new AppWindow();
            ctlEleHost.Child = ctlAppWindow;
        }
    }
}
