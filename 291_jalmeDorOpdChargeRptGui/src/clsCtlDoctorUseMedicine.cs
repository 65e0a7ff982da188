/*
 * Fills the doctor medicine usage report for the time range picked on the form. Set_GUI_Apperance
 * must run first, because m_mthDoctorUseMedicine reads every input from the form it binds. The
 * query calls one of two service methods depending on the form's bln_falg. It sorts the result by
 * the form's m_intFlag and loads it into the DataWindow, then writes the title, date and operator
 * text. A null or empty result shows a warning box instead.
 */
using System;
using jalmeDor.Base.Gui;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 医生使用药品统计报表
    /// </summary>
    public class clsCtlDoctorUseMedicine: clsController_Base
    {
        /// <summary>
        /// The form this controller drives. It is set only by Set_GUI_Apperance and is null until
        /// then.
        /// </summary>
        private frmDoctorUseMedicineReport m_objViewer;
        
        /// <summary>
        /// 设置边界控件
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if any other form type is passed in.
            m_objViewer = (frmDoctorUseMedicineReport)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 所有医生处方信息
        /// </summary>
        public void m_mthDoctorUseMedicine()
        {
            //选择的时间段信息
            string strDate = "统计时间: " + m_objViewer.m_datBegin.Value.ToString("yyyy-MM-dd HH:mm:ss") + " 至 " + m_objViewer.m_datEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            // Both ends go to the service as text in yyyy-MM-dd HH:mm:ss form, keeping the time of
            // day picked on the form.
            string strBeginTime = m_objViewer.m_datBegin.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strEndTime = m_objViewer.m_datEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            //统计人
            string strCountMan = "统计人: " + m_objViewer.LoginInfo.m_strEmpName;
            //报表名称
            string strReportName = m_objViewer.strReportName;
            DataTable dtResult = null;
            Inf_clsReport_Svc objOP_PAY_RECIPE = null;
            try
            {
                objOP_PAY_RECIPE = clsServiceProxyFactory.Create<Inf_clsReport_Svc>();
                // When bln_falg is true, the form's m_strPharmaidArr is also sent, so the query is
                // narrowed by that list. The other call takes no such list.
                if (m_objViewer.bln_falg)
                {
                    objOP_PAY_RECIPE.m_lngGetDoctorUseMedicine(m_objViewer.m_intFlag, strBeginTime, strEndTime,
                                                               m_objViewer.m_strPharmaidArr,
                                                               clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                               out dtResult);
                }
                else
                {
                    objOP_PAY_RECIPE.m_lngGetDoctorUseMedicine2(m_objViewer.m_intFlag, strBeginTime, strEndTime,
                                                               clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                               out dtResult);
                }
            }
            catch (Exception ex)
            {
                // A failed call is only logged. dtResult then stays null, so the code below shows
                // the warning box.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReport_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objOP_PAY_RECIPE != null)
                {
                    objOP_PAY_RECIPE = null;
                }
            }
            // A null table and a table with zero rows both lead to the warning.
            if (dtResult != null && dtResult.Rows.Count > 0)
            {
                //排序问题
                if (m_objViewer.m_intFlag == 1)
                {
                    // For m_intFlag 1, rows are ordered by operdate. For any other value they are
                    // ordered by department, then doctor name. The named columns must exist in the
                    // result, or setting Sort throws.
                    dtResult.DefaultView.Sort = "operdate";
                }
                else
                {
                    dtResult.DefaultView.Sort = "deptname_vchr,lastname_vchr";
                }

                // Setting Sort only orders the view. ToTable copies the rows in that order, so
                // Retrieve receives the sorted rows.
                dtResult = dtResult.DefaultView.ToTable();

                m_objViewer.DataWindowControl.Reset();
                // Redraw stays off through the load and the three text changes, so the control
                // paints once at SetRedrawOn.
                m_objViewer.DataWindowControl.SetRedrawOff();
                m_objViewer.DataWindowControl.Retrieve(dtResult);
                m_objViewer.DataWindowControl.Modify("t_title.text = '" + strReportName + "'");//抬头
                m_objViewer.DataWindowControl.Modify("t_date.text = '" + strDate + "'");//时间
                m_objViewer.DataWindowControl.Modify("t_emp.text = '" + strCountMan + "'");//统计人
                m_objViewer.DataWindowControl.SetRedrawOn();
                m_objViewer.DataWindowControl.Refresh();
                // Read-only is set after loading, so the shown figures can't be edited in the
                // grid.
                m_objViewer.DataWindowControl.Modify("DataWindow.Readonly='yes'");
            }
            else
            {
                MessageBox.Show("没有统计信息，请重新查询统计", "提示 ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
