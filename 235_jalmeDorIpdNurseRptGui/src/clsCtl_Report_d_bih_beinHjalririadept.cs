/*
 * Builds a one-day inpatient nursing report in a data window, and lets the user preview and print
 * it. The form must first be attached through Set_GUI_Apperance, because every other method reads
 * m_objViewer. m_intData then sets the start date and binds the data window to its library and
 * object. m_lngGetBihTreatBill reads that date and asks m_objManage for a table for the fixed area
 * attribute. It passes any rows to DwRetrieve, which loads, sorts, groups and redraws the data
 * window.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ipd.Nurse.Rpt.Gui
{
    internal class clsCtl_Report_d_bih_beinHjalririadept : clsController_Base
    {
        #region 属性
        private clsDcl_Report_d_bih m_objManage;
        /// <summary>
        /// Stays null until Set_GUI_Apperance runs, so calls made earlier fail on it.
        /// </summary>
        private frmReport_d_bih_beinHjalririadept m_objViewer;

        /// <summary>
        /// Passed unchanged as the area argument of each report query.
        /// </summary>
        internal string m_strAreaArrtibute = "0000002";
        public string m_strPayType = "";
        #endregion 属性

        #region 方法
        public clsCtl_Report_d_bih_beinHjalririadept()
        {
            m_objManage = new clsDcl_Report_d_bih();
        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the attached form is not this report form.
            m_objViewer = (frmReport_d_bih_beinHjalririadept)(object)frmMDI_Child_Base_in;
        }

        #region 取报表(数据)
        /// <summary>
        /// 取报表(数据)
        /// </summary>
        internal void m_lngGetBihTreatBill()
        {
            System.DateTime beginDat ;            
            try
            {
                // If parsing fails, the user is told, focus returns to the date box, and the data
                // window is left untouched.
                beginDat = System.Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);
            }
            catch
            {
                MessageBox.Show("日期格式有误", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_dtpBeginDat.Focus();
                return;
            }

            string strAreaAttribute = m_strAreaArrtibute;
            DataTable hdtbReturnTable = null;            
            // Only the date part goes to the query, so any time of day in the box is ignored.
            this.m_objManage.GetTotalbeinHjalririadept(strAreaAttribute, beginDat.ToString("yyyy-MM-dd").ToString(), out hdtbReturnTable);

            // Clearing before the row check means an empty or null result shows a blank report,
            // not the previous one.
            m_objViewer.dw_1.Reset();

            if (hdtbReturnTable != null && hdtbReturnTable.Rows.Count > 0)
            {
                this.DwRetrieve(hdtbReturnTable);
            }
            
        }
        #endregion 取报表(数据)

        #region DwRetrieve
        private void DwRetrieve(DataTable p_dtbResult)
        {
            // The header field takes the picker's Value, not the Text parsed above.
            m_objViewer.dw_1.Modify("t_time.text = '" + m_objViewer.m_dtpBeginDat.Value.ToShortDateString() + "'");
            m_objViewer.dw_1.Retrieve(p_dtbResult);
            m_objViewer.dw_1.Sort();
            // Groups are recomputed after sorting so group totals follow the sorted row order.
            m_objViewer.dw_1.CalculateGroups();
            m_objViewer.dw_1.SetRedrawOn();
            m_objViewer.dw_1.Refresh();
        }
        #endregion DwRetrieve

        #region 打印预览当前打印的内容
        /// <summary>
        /// 打印预览当前打印的内容
        /// </summary>
        internal void ViewTheDataWindow()
        {
            try
            {
                jalmeDor.Pub.PrintPreview.frmPrintDialog objFrmPrintDialog = new jalmeDor.Pub.PrintPreview.frmPrintDialog(m_objViewer.dw_1);
                objFrmPrintDialog.ShowDialog();
            }
            catch (Exception objExp)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show(objExp.Message);
            }

        }
        #endregion 打印预览当前打印的内容

        #region 打印当前报表
        /// <summary>
        /// 打印当前报表
        /// </summary>
        internal void PrintTheDwData()
        {
            try
            {
                System.Windows.Forms.PrintDialog dialog = new System.Windows.Forms.PrintDialog();
                // Cancelling the dialog prints nothing.
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    m_objViewer.dw_1.PrintProperties.PrinterName = dialog.PrinterSettings.PrinterName;
                    m_objViewer.dw_1.Print(false, false);  //打印不显示对话框
                }
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show(objEx.Message);
            }
        }
        #endregion 打印当前报表

        #region 界面初始化
        internal void m_intData()
        {
            // Starts the box at midnight today.
            m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
            m_objViewer.dw_1.LibraryList = clsBIHPublic.PBLNursePath;
            // The object name is looked up in the library list set just before.
            m_objViewer.dw_1.DataWindowObject = "d_bih_beinhjalririadept";
        }
        #endregion 界面初始化
        #endregion
    }
}
