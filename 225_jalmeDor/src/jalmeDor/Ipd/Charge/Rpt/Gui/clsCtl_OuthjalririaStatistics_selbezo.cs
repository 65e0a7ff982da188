/*
 * Fills a discharged-patient statistics form. LoadAreaID binds a department list from a middleware
 * service to the m_txtAREAID_CHR picker and stores system parameter 1000 in YBCity.
 * SetQueryCondition turns the picker, the two date pickers and the protect-type picker into a
 * clsPatientQueryCondition. LoadPatientInfo passes that condition to
 * clsDcl_OuthjalririaStatistics_selbezo and loads the returned rows into the form's DataWindow.
 * Set_GUI_Apperance must run first, since every other method reaches the form through m_objViewer.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Windows.Forms;

using jalmeDor;


using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Pub.Utility;
using Ipd.Charge.Rpt.Svc;
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    class clsCtl_OuthjalririaStatistics_selbezo:clsController_Base
    {
        private frmOuthjalririaStatistics_selbezo m_objViewer;

        /// <summary>
        /// Empty until LoadAreaID stores system parameter 1000 in it.
        /// </summary>
        internal string YBCity = "";

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {

            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmOuthjalririaStatistics_selbezo)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 加载统计地区
        /// </summary>
        public void LoadAreaID()
        {
            DataTable dtbResult = null;
            long m_lngRes = 0;
            Inf_clsOuthjalririaStatistics_selbezoSvc svcStManager = null;
            // A failure is written only to the text log and never shown to the user. If no table
            // came back, the picker below is left unbound.
            try
            {
                svcStManager = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<
                      Inf_clsOuthjalririaStatistics_selbezoSvc>();
                m_lngRes = svcStManager.m_lngLoadDept(
                    objPrincipal, out dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {

                clsLogText bllLog = new clsLogText();
                bllLog.LogError("连接中间件iCare.Ipd.Charge.Rpt.Svc.clsOuthjalririaStatistics_selbezoSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcStManager != null)
                {
                    svcStManager = null;
                }
            }
            // Binding needs only a non-null table, so an empty table is still bound. deptid_chr is
            // the value SetQueryCondition reads, and deptname_vchr is the text shown.
            if (dtbResult != null)
            {
                m_objViewer.m_txtAREAID_CHR.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]
				{
					new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "部门ID",0),
			        new ctlTextBoxItemSelected.TextBoxFilterColumn( "deptname_vchr", "部门名称" ,120),
			        new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码",120)
                });
                m_objViewer.m_txtAREAID_CHR.ValueMember = "deptid_chr";
                m_objViewer.m_txtAREAID_CHR.DisplayMember = "deptname_vchr";
                m_objViewer.m_txtAREAID_CHR.DataSource = dtbResult;

            }
            // Read even when the department load failed.
            YBCity = clsPublic.m_strGetSysparm("1000");
        }

        /// <summary>
        /// Builds a new condition on every call. Area and protect type are set only when the
        /// picker's SelectedValue is neither null nor an empty string; otherwise they keep the
        /// condition's defaults. The dates use ToShortDateString, so their format follows the
        /// current culture.
        /// </summary>
        public void SetQueryCondition(out clsPatientQueryCondition objCondition)
        {

            //实例化查询对象
            objCondition = new clsPatientQueryCondition();
            //获取病区ID，科室ID
            if (m_objViewer.m_txtAREAID_CHR.SelectedValue != null &&
                !m_objViewer.m_txtAREAID_CHR.SelectedValue.Equals(""))
            {
                objCondition.AreaID = m_objViewer.m_txtAREAID_CHR.SelectedValue;
            }
            //统计年
            objCondition.strBeginDate = m_objViewer.m_dtpBeginDate.Value.ToShortDateString();
            objCondition.strEndDate = m_objViewer.m_dtpEndDate.Value.ToShortDateString();
            //获取参保类型
            if ((m_objViewer.m_txtProtectType.SelectedValue != null) &&
              !m_objViewer.m_txtProtectType.SelectedValue.Equals(""))
            {
                objCondition.strProtectType =m_objViewer.m_txtProtectType.SelectedValue;
            }
        }
       /// <summary>
        ///加载出院人员明细
       /// </summary>
        public void LoadPatientInfo()
        {
            clsBIHPublic.PlayAvi("正在查询数据，请稍候................");
            //实例化查询条件类
            clsPatientQueryCondition objCondition;
            //获取查询条件类对象
            SetQueryCondition(out objCondition);

            DataTable dtbPatient;

            //实例化查询类
            clsDcl_OuthjalririaStatistics_selbezo objDcl = new clsDcl_OuthjalririaStatistics_selbezo();

            //调用查询函数
            long Ret = objDcl.GetOuthjalririaStatistics(objCondition, out dtbPatient);

            // The header shows the dates as yyyy-MM-dd, while the query receives them in
            // short-date form.
            m_objViewer.m_dtwPrint.Modify("t_date.text='从" + m_objViewer.m_dtpBeginDate.Value.ToString("yyyy-MM-dd") + "至" + m_objViewer.m_dtpEndDate.Value.ToString("yyyy-MM-dd") + "'");

            //把数据装载到DataWindow中
            m_objViewer.m_dtwPrint.SetRedrawOff();
            // Rows are loaded and sorted while redraw is off, so the grid repaints once at the
            // Refresh below.
            m_objViewer.m_dtwPrint.Retrieve(dtbPatient);
            m_objViewer.m_dtwPrint.Sort();
            m_objViewer.m_dtwPrint.SetRedrawOn();

            //刷新DataWindow显示
            m_objViewer.m_dtwPrint.Refresh();

            clsBIHPublic.CloseAvi();
        }

    }
}
