/*
 * Opens a modal report designer window and relays its save, save-as and open events to this
 * object's own subscribers. Designer blocks until the window closes, so relayed events fire during
 * that call.
 */
using System;
using Base.Nurse.Report.Designer.UI;
using System.Windows.Forms;

namespace Base.Nurse.Report.Designer
{
    public class ReportDesigner
    {
        public event ReportEventHandler OnReportSave;
        public event ReportEventHandler OnReportSaveAs;
        public event ReportEventHandler OnReportOpen;

        public ReportDesigner()
        {
        }

        public void Designer(Report report)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // Makes sure the report has at least one page before the form is built from it.
            if(report.Pages.Count <= 0) report.Pages.Add();
            MainForm form = new MainForm(report);
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            // Handlers are attached after the form is constructed, so the relay covers only events
            // the form raises later.
            form.OnReportSave += new ReportEventHandler(ReportSave);
            form.OnReportSaveAs += new ReportEventHandler(ReportSaveAs);
            form.OnReportOpen += new ReportEventHandler(ReportOpen);
            // ShowDialog blocks until the user closes the window, and a modal form is not disposed
            // on close, so it is disposed explicitly.
            form.ShowDialog();
            form.Dispose();
        }

        private void ReportSave(Report report)
        {
            System.ComponentModel.AttributeCollection      attributes    =       System.ComponentModel.TypeDescriptor.GetAttributes(this.GetType());   
            //Get   Description   
            System.ComponentModel.DescriptionAttribute     description   =   (System.ComponentModel.DescriptionAttribute)attributes[typeof(System.ComponentModel.DescriptionAttribute)];
            // When nobody has subscribed, the event is dropped and the save does nothing here.
            if (OnReportSave != null)
            {
                OnReportSave(report);
            }
        }

        private void ReportSaveAs(Report report)
        {
            if (OnReportSaveAs != null)
            {
                OnReportSaveAs(report);
            }
        }

        private void ReportOpen(Report report)
        {
            if (OnReportOpen != null)
            {
                OnReportOpen(report);
            }
        }
    }

}
