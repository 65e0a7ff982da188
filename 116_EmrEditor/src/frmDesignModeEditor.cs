/*
 * Shows the WPF design-mode editor inside a WinForms MDI child form, using an ElementHost that
 * fills the window.
 */
using jalmeDor.Base.Gui;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Media.TextFormatting;
using System.Windows.Threading;

namespace Emr.Editor
{
    public partial class frmDesignModeEditor : frmMDI_Child_Base
    {
        public frmDesignModeEditor()
        {
            InitializeComponent();
        }

        private void frmDesignModeEditor_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 显示方法。
        /// </summary>
        public void m_mthShow()
        {
            // Each call creates a new WPF editor that replaces any hosted one, and that editor is
            // shown before the form itself.
            var frm = new frmDesignModeEditorWpf();
            ctlEleHost.Child = frm;

            frm.m_mthShow();

            this.Show(); 
        }

    }
}
