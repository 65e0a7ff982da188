/*
 * Fills a monthly single-disease DataWindow report. m_mthGetData reads a date range and a selected
 * path from the viewer form and widens the range to whole days. It sends them, with the global
 * Hjalriria id, to a service proxy, which returns one value object and a department name. It then
 * writes header texts and either each figure or blanks into named text objects of the report.
 * Set_GUI_Apperance must run first, since it is the only place m_objViewer is set and m_mthGetData
 * reads every input through it.
 */
using System;
using Sybase.DataWindow;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;

namespace jalmeDor.Cp.Opr.Gui
{
    class clsCtl_SingleDiseaseRptMonth : clsController_Base
    {

        /// <summary>
        /// Stays null until Set_GUI_Apperance assigns it, so calling m_mthGetData before that fails
        /// on the first viewer access.
        /// </summary>
        private frmSingleDiseaseRptMonth m_objViewer = null;

        public clsCtl_SingleDiseaseRptMonth()
            : base()
        {
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast only succeeds for a frmSingleDiseaseRptMonth; any other child form raises
            // InvalidCastException here.
            this.m_objViewer = (frmSingleDiseaseRptMonth)frmMDI_Child_Base_in;
        }

        public void m_mthGetData(Sybase.DataWindow.DataWindowControl p_dwRpt)
        {
            // The start day is padded to its first second and the end day to its last, so both
            // picked days are fully inside the range sent to the service.
            string m_strStartTime = this.m_objViewer.dtmStart.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string m_strEndTime = this.m_objViewer.dtmEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            // A path must be selected in m_tlvCp; its SelectedValue is converted to text and sent
            // as the path id.
            string m_strRoadId = this.m_objViewer.m_tlvCp.SelectedValue.ToString();

            global::Cp.Opr.Svc.Inf_clsCpSupported_Svc proxy = null;
            string strDeptname = string.Empty;
            jalmeDor.Cp.ValueObject.clsSingleDiseaseRpt_VO voSingleRpt = null;
            // If creating the proxy or the call throws, the exception is dropped here: voSingleRpt
            // stays null and strDeptname stays empty, so the report takes the blank-figures branch
            // below.
            try
            {
                proxy = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>();
                proxy.m_lngSingleDiseaseRptMonth(m_strStartTime, m_strEndTime, m_strRoadId, out  voSingleRpt, out strDeptname, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception)
            {
            }
            finally
            {
                proxy = null;
            }
            // Redraw stays off through every Modify call and is switched back on at the end, so
            // the report repaints once.
            p_dwRpt.SetRedrawOff();

            // The month title comes only from the start date; the end date is not shown in this
            // label.
            string month = this.m_objViewer.dtmStart.Value.ToString("yyyy年MM月");
            if (!string.IsNullOrEmpty(strDeptname))
            {
                p_dwRpt.Modify("t_dept.text ='" + strDeptname + "'");
            }
            else
            {
                p_dwRpt.Modify("t_dept.text =''");
            }
            p_dwRpt.Modify("t_cpname.text ='" + this.m_objViewer.m_tlvCp.SelectedText.Trim() + "'");
            p_dwRpt.Modify("t_month.text='" + month + "'");
            // The figures live in text objects rather than rows, so after Reset they are written
            // one by one with Modify.
            p_dwRpt.Reset();
            // When no result came back, each figure is written as blank text so the previous
            // run's figures do not remain on screen.
            if (voSingleRpt != null)
            {
                // Each text object gets one string property of the value object; several object
                // names differ from their property names (t_zyhzzrs from strZyzrs, t_jrljrcs from
                // strJrljhzzrcs, the t_dbz… objects from unprefixed properties), so pair them by
                // this code, not by name.
                p_dwRpt.Modify("t_pjzyr.text ='" + voSingleRpt.strPjzyr + "'");
                p_dwRpt.Modify("t_bzswl.text ='" + voSingleRpt.strBzswl + "'");
                p_dwRpt.Modify("t_zyl.text ='" + voSingleRpt.strZyl + "'");
                p_dwRpt.Modify("t_hzl.text ='" + voSingleRpt.strHzl + "'");
                p_dwRpt.Modify("t_yygrl.text ='" + voSingleRpt.strYygrl + "'");
                p_dwRpt.Modify("t_ssbrgrl.text ='" + voSingleRpt.strSsbrgrl + "'");

                p_dwRpt.Modify("t_bfz1.text ='" + voSingleRpt.strBfz1 + "'");
                p_dwRpt.Modify("t_bfz2.text ='" + voSingleRpt.strBfz2 + "'");
                p_dwRpt.Modify("t_bfz3.text ='" + voSingleRpt.strBfz3 + "'");
                p_dwRpt.Modify("t_bfzbl1.text ='" + voSingleRpt.strBfzbl1 + "'");
                p_dwRpt.Modify("t_bfzbl2.text ='" + voSingleRpt.strBfzbl2 + "'");
                p_dwRpt.Modify("t_bfzbl3.text ='" + voSingleRpt.strBfzbl3 + "'");

                p_dwRpt.Modify("t_zyhzzrs.text ='" + voSingleRpt.strZyzrs + "'");
                p_dwRpt.Modify("t_jrljrcs.text ='" + voSingleRpt.strJrljhzzrcs + "'");
                p_dwRpt.Modify("t_wcljrcs.text ='" + voSingleRpt.strWcljrcs + "'");

                p_dwRpt.Modify("t_cxbyhzs.text ='" + voSingleRpt.strCxbyhzs + "'");

                p_dwRpt.Modify("t_dbzcjzfy.text ='" + voSingleRpt.strCjzfy + "'");
                p_dwRpt.Modify("t_dbzcjzyf.text ='" + voSingleRpt.strCjzyf + "'");
                p_dwRpt.Modify("t_dbzrjzfy.text ='" + voSingleRpt.strRjzfy + "'");
                p_dwRpt.Modify("t_dbzrjzyf.text ='" + voSingleRpt.strRjzyf + "'");

                p_dwRpt.Modify("t_dbzhcfybl.text ='" + voSingleRpt.strHcfybl + "'");
                p_dwRpt.Modify("t_dbzjcfybl.text ='" + voSingleRpt.strJcfybl + "'");
            }
            else
            {
                // These 22 object names must match the 22 objects set in the branch above; an
                // object left out here would keep its figure from an earlier run.
                string[] arrFields = new string[] { "t_pjzyr", "t_bzswl", "t_zyl", "t_hzl", "t_yygrl", "t_ssbrgrl",
                    "t_bfz1", "t_bfz2", "t_bfz3", "t_bfzbl1", "t_bfzbl2", "t_bfzbl3",
                    "t_zyhzzrs", "t_jrljrcs", "t_wcljrcs", "t_cxbyhzs",
                    "t_dbzcjzfy", "t_dbzcjzyf", "t_dbzrjzfy", "t_dbzrjzyf", "t_dbzhcfybl", "t_dbzjcfybl" };
                foreach (string strField in arrFields)
                {
                    p_dwRpt.Modify(strField + ".text =''");
                }
            }

            p_dwRpt.SetRedrawOn();
            p_dwRpt.Refresh();
        }
    }
}
