/*
 * Lets the user pick dates on a calendar panel for the print tool form. The constructor seeds the
 * panel with the print form's HasDataList. Load passes the date cap Number to the panel. Each
 * selection change shows a warning while more dates than the cap are picked. The button sorts the
 * picked dates ascending, stores them in the print form's DaysList and disposes this form.
 */
using System;
using System.Windows.Forms;

using jalmeDor;

namespace jalmeDor.Pub.TempCharTool.PrintTool
{
    public partial class SelectDate : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private global::Pub.TempCharTool.PrintTool.frmPrintTool PrintForm;
        /// <summary>
        /// Maximum number of dates; 0 skips the limit warning in the change handler.
        /// </summary>
        int Number = 0;

        public SelectDate(int number, global::Pub.TempCharTool.PrintTool.frmPrintTool form)
        {
            InitializeComponent();
            this.Number = number;
            this.PrintForm = form;
            this.ctlCustomDateTimePickDatePanel1.TimeLst = this.PrintForm.HasDataList;
        }
        public SelectDate()
        {
            InitializeComponent();
        }

        private void ctlCustomDateTimePickDatePanel1_TimeLstChange(object sender, EventArgs e)
        {
            if (Number == 0) return;

            // Only warns; the extra date stays in the list.
            if (this.ctlCustomDateTimePickDatePanel1.TimeLst.Count > Number)
            {
                MessageBox.Show("已达表单可显示日期上限！");
               
            }
        }

        private void ctlCustomButton1_Click(object sender, EventArgs e)
        {


            if (ctlCustomDateTimePickDatePanel1.TimeLst.Count > 0)
            {
                #region 排序
                // In-place exchange sort, ascending; e.g. days 5, 1, 3 become 1, 3, 5.
                for (int i = 0; i < ctlCustomDateTimePickDatePanel1.TimeLst.Count; i++)
                {
                    for (int j = i + 1; j < ctlCustomDateTimePickDatePanel1.TimeLst.Count; j++)
                    {
                        if (ctlCustomDateTimePickDatePanel1.TimeLst[i] > ctlCustomDateTimePickDatePanel1.TimeLst[j])
                        {
                            DateTime time = ctlCustomDateTimePickDatePanel1.TimeLst[i];
                            ctlCustomDateTimePickDatePanel1.TimeLst[i] = ctlCustomDateTimePickDatePanel1.TimeLst[j];
                            ctlCustomDateTimePickDatePanel1.TimeLst[j] = time;
                        }
                    }
                }
                #endregion

                // PrintForm is null after the parameterless constructor; with an empty list
                // DaysList is left unchanged, but the form still closes.
                if (this.PrintForm != null)
                    this.PrintForm.DaysList = ctlCustomDateTimePickDatePanel1.TimeLst;
            }
            this.Dispose();
        }

        private void SelectDate_Load(object sender, EventArgs e)
        {
            ctlCustomDateTimePickDatePanel1.canSelect = this.Number;
        }
    }
}
