/*
 * Runs a date-bounded patient query for a form and shows the result in its grid and a count label.
 * Set_GUI_Apperance must run first, because both other methods read the form's controls through
 * the stored viewer. LoadPatientInfo calls SetQueryCondition to turn the checkboxes and radio
 * buttons into a condition plus two mode codes. It then derives a date range from those codes and
 * passes it to clsDcl_PatientQuery.m_lngGet30and60. The returned table is bound to the form for
 * display and printing.
 */
using System;
using System.Windows.Forms;
using Valrilor.ElecHealthCode.Gui;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ins.Interface;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Pub.Utility;
using Valrilor.ElectronicInvoice;

namespace jalmeDor.Ipd.Patient.Gui
{
    /// <summary>
    /// 住院病人门诊查询Controller
    /// </summary>
    public class clsCtl_PatientQuery_30and60 : clsController_Base
    {
        #region 属性
        internal string YBCity = "";
        #endregion

        #region 私有变量
        /// <summary>
        /// Set only by Set_GUI_Apperance, so it is null until that call.
        /// </summary>
        private frmPatientQuery_30and60 m_objViewer;

        #endregion

        #region Override
        /// <summary>
        /// 管理界面
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the form passed in is any other form type.
            m_objViewer = (frmPatientQuery_30and60)frmMDI_Child_Base_in;
        }
        #endregion

        #region 方法

        public void LoadPatientInfo()
        {
            clsBIHPublic.PlayAvi("正在查询数据，请稍候................");
            // Clears the count first, so a query with no rows leaves the label empty instead of
            // showing the previous total.
            m_objViewer.m_lblNumCount.Text = string.Empty;
            clsPatientQueryCondition objCondition;
            int objtype;
            int objLeixing;
            this.SetQueryCondition(out objCondition, out objtype, out objLeixing);
            clsDcl_PatientQuery objDcl = new clsDcl_PatientQuery();
            System.Data.DataTable objHRPData;
            DateTime Day30And60Date = DateTime.Now;
            DateTime Day30And60Date2 = DateTime.Now;
            // With now = 2024-03-31, objtype 1 gives MinValue through 2024-01-31, and objtype 0
            // gives 2024-01-31 through 2024-03-01.
            if (objtype == 1)
            {
                Day30And60Date = DateTime.MinValue;
                Day30And60Date2 = DateTime.Now.AddDays(-60);
            }
            else if (objtype == 0)
            {
                Day30And60Date = DateTime.Now.AddDays(-60);
                Day30And60Date2 = DateTime.Now.AddDays(-30);
            }
            else
            {
                // Reached only when neither age radio button is checked. The range then comes from
                // the picker pair that matches objLeixing. If objLeixing is 2, both ends stay at
                // the current time.
                if (objLeixing == 1)
                {
                    Day30And60Date = Convert.ToDateTime(objCondition.strBeginDate);
                    Day30And60Date2 = Convert.ToDateTime(objCondition.strEndDate);
                }
                if (objLeixing == 0)
                {
                    Day30And60Date = Convert.ToDateTime(objCondition.strStartDate);
                    Day30And60Date2 = Convert.ToDateTime(objCondition.strOverDate);
                }
            }
            // objLeixing is passed through so the data layer knows which kind of date the range
            // applies to.
            long datlng = objDcl.m_lngGet30and60(Day30And60Date, Day30And60Date2, objLeixing, out objHRPData);
            int num = objHRPData.Rows.Count;
            // The total is shown only when the call returns a positive value and the table has
            // rows.
            if (datlng > 0 && num > 0)
            {
                m_objViewer.m_lblNumCount.Text = "合计：" + num.ToString() + "人";
            }
            // The same table is kept for printing and bound to the grid, so both show identical
            // rows.
            m_objViewer.m_dtbPrintData = objHRPData;
            m_objViewer.m_dgvPatientInfo.DataSource = objHRPData;
            clsBIHPublic.CloseAvi();
        }

        /// <summary>
        ///设置查询条件
        /// </summary>
        /// <param name="objCondition"></param>
        /// <param name="objtype"></param>
        /// <param name="objLeixing"></param>
        public void SetQueryCondition(out clsPatientQueryCondition objCondition, out int objtype, out int objLeixing)
        {
            objCondition = new clsPatientQueryCondition();
            // A value of 2 means no radio button in that group is checked, and LoadPatientInfo
            // treats it as "use the picked dates".
            objtype = 2;
            objLeixing = 2;
            if (m_objViewer.m_cbInPatientDate.Checked == true)
            {
                // Dates are stored as yyyy-MM-dd strings, which LoadPatientInfo parses back with
                // Convert.ToDateTime.
                objCondition.strBeginDate = m_objViewer.m_dtpBeginDate.Value.ToString("yyyy-MM-dd");
                objCondition.strEndDate = m_objViewer.m_dtpEndDate.Value.ToString("yyyy-MM-dd");
            }
            if (m_objViewer.m_cbOutPatientDate.Checked == true)
            {
                objCondition.strStartDate = m_objViewer.m_dtpStartDate.Value.ToString("yyyy-MM-dd");
                objCondition.strOverDate = m_objViewer.m_dtpOverDate.Value.ToString("yyyy-MM-dd");
            }
            // The 60-day button wins if both age buttons somehow report checked.
            if (m_objViewer.radioBtn60.Checked == true)
            {
                objtype = 1;
            }
            else if (m_objViewer.radioBtn3060.Checked == true)
            {
                objtype = 0;
            }
            if (m_objViewer.radioBtnZhu.Checked == true)
            {
                objLeixing = 1;
            }
            else if (m_objViewer.radioBtnOut.Checked == true)
            {
                objLeixing = 0;
            }
        }
        #endregion
    }
}
