/*
 * Fills the family doctor service report. m_mthGetQueryData sets the staff type from the combo,
 * then queries a whole-day range with the form's type code and in-hjalriria flag. It fills the
 * DataWindow through the inpatient or the outpatient method, chosen by that same flag.
 * m_blnIsDoctor is state shared between the query and the two fill methods: it picks whether the
 * visit count lands in the doctor column or the nurse column. Failures are logged, and redraw is
 * always switched back on.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 家庭医生统计报表
    /// </summary>
    public class clsCtl_FamilyPracticeServiceRep_SOLLAVIO : clsController_Base
    {        
        frmFamilyPracticeServiceRep_SOLLAVIO m_objViewer;
        /// <summary>
        /// The staff type code sent to the service. It is overwritten on every query, "1" for
        /// doctors and "2" for nurses.
        /// </summary>
        private string m_strEmpType = "1";
        /// <summary>
        /// Read by both fill methods to choose the doctor or nurse count column. It is set by each
        /// query.
        /// </summary>
        private bool m_blnIsDoctor = true;


        public clsCtl_FamilyPracticeServiceRep_SOLLAVIO()
        {
        }

        /// <summary>
        /// 设置窗体显示界面
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // Unlike the other controllers, the form is bound before the base call.
            m_objViewer = (frmFamilyPracticeServiceRep_SOLLAVIO)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }

        /// <summary>
        /// 填充报表
        /// </summary>
        public void m_mthGetQueryData()
        {
            // Index 1 selects nurses. Any other index, including -1 for no selection, selects
            // doctors.
            if(this.m_objViewer.cmbEmpType.SelectedIndex == 1)
            {
                this.m_strEmpType = "2";
                this.m_blnIsDoctor = false;
            }
            else
            {
                this.m_strEmpType = "1";
                this.m_blnIsDoctor = true;
            }
            
            DataWindowControl dwcView = m_objViewer.DataWindowControl;

            //开始时间
            String strBeginTime = m_objViewer.m_datBegin.Value.ToString("yyyy-MM-dd 00:00:00");
            //结束时间
            String strEndTime = m_objViewer.m_datEndTime.Value.ToString("yyyy-MM-dd 23:59:59");

            Inf_clsSvc_RptOpChargePayInStat_Sollavio objRecipeQuerySVC = null;
            DataTable dtbResult = null;

            //时间、登陆人、标题赋值
            String strTmpData = String.Format("{0}至{1}", strBeginTime, strEndTime);
            // The header uses the whole-day strings, so it reads from 00:00:00 of the first day to
            // 23:59:59 of the last.
            dwcView.Modify("t_date.text ='" + strTmpData + "'");
            dwcView.Modify("t_hjalriria.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");

            dwcView.SetRedrawOff();
            dwcView.Reset();
            try
            {
                objRecipeQuerySVC = clsServiceProxyFactory.Create<Inf_clsSvc_RptOpChargePayInStat_Sollavio>();           
                // m_blnIsInHjalriria is sent to the service and then picks the fill method. The
                // column names read must match the result that flag returns.
                objRecipeQuerySVC.m_lngGetFamilyPracticeServiceData(strBeginTime, strEndTime,
                    this.m_strEmpType, this.m_objViewer.m_strTypeCode, this.m_objViewer.m_blnIsInHjalriria, out dtbResult);

                // A null or empty result leaves the DataWindow empty after the Reset above.
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    if(this.m_objViewer.m_blnIsInHjalriria)
                    {
                        this.m_mthDataInti_IH(dtbResult,dwcView);
                    }
                    else
                    {
                        this.m_mthDataInti_OP(dtbResult, dwcView);
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. Rows already inserted stay, and redraw is still restored
                // below.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_RptOpChargePayInStat_Sollavio)操作异常，" + ex.Message);
            }
            finally
            {
                if (objRecipeQuerySVC != null)
                {
                    objRecipeQuerySVC = null;
                }
            }
            dwcView.SetRedrawOn();
            dwcView.Refresh();
        }

        /// <summary>
        /// 初始化门诊相关信息
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <param name="p_dwcView"></param>
        private void m_mthDataInti_OP(DataTable p_dtbResult,DataWindowControl p_dwcView)
        {
            // This starting value is always overwritten by InsertRow before it is used.
            int iRowIndex = 1;
            foreach (DataRow item in p_dtbResult.AsEnumerable())
            {
                iRowIndex = p_dwcView.InsertRow();
                // The row number returned by InsertRow is reused as the displayed sequence number.
                p_dwcView.SetItemString(iRowIndex, "no", iRowIndex.ToString());
                p_dwcView.SetItemString(iRowIndex, "name", item["lastname_vchr"].ToString());
                p_dwcView.SetItemString(iRowIndex, "idcard", item["idcard_chr"].ToString());
                p_dwcView.SetItemString(iRowIndex, "idcarauthororg", item["idcarauthororg_chr"].ToString());
                p_dwcView.SetItemString(iRowIndex, "diag", item["diag_vchr"].ToString());
                // Outpatient rows take the recipe date and diag_vchr. The inpatient method reads
                // inareadate_dat and diagnose_vchr instead.
                p_dwcView.SetItemString(iRowIndex, "createdate", this.ConvertTimeObjToString(item["recipeorgdate_dat"]));    
                // 医生、护士
                if (this.m_blnIsDoctor)
                {
                    // The same outsidetimes count goes into exactly one column, the doctor or the
                    // nurse column. The other column is left unset.
                    p_dwcView.SetItemDouble(iRowIndex, "op_doctimes", this.ConvertObjToDouble(item["outsidetimes"]));
                }
                else
                {
                    p_dwcView.SetItemDouble(iRowIndex, "op_nurestimes", this.ConvertObjToDouble(item["outsidetimes"]));
                }
                
                //联系电话
                p_dwcView.SetItemString(iRowIndex, "phone", item["homephone_vchr"].ToString());
                //发票号
                p_dwcView.SetItemString(iRowIndex, "invocie", item["invoiceno_vchr"].ToString());
            }
        }

        /// <summary>
        /// 初始化住院相关信息
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <param name="p_dwcView"></param>
        private void m_mthDataInti_IH(DataTable p_dtbResult, DataWindowControl p_dwcView)
        {
            int iRowIndex = 1;
            foreach (DataRow item in p_dtbResult.AsEnumerable())
            {
                iRowIndex = p_dwcView.InsertRow();
                p_dwcView.SetItemString(iRowIndex, "no", iRowIndex.ToString());
                p_dwcView.SetItemString(iRowIndex, "name", item["lastname_vchr"].ToString());
                p_dwcView.SetItemString(iRowIndex, "idcard", item["idcard_chr"].ToString());
                p_dwcView.SetItemString(iRowIndex, "idcarauthororg", item["idcarauthororg_chr"].ToString());
                p_dwcView.SetItemString(iRowIndex, "diag", item["diagnose_vchr"].ToString());
                p_dwcView.SetItemString(iRowIndex, "createdate", this.ConvertTimeObjToString(item["inareadate_dat"])); 
                // 医生、护士
                if (this.m_blnIsDoctor)
                {
                    // The inpatient count comes from patroltimes and follows the same
                    // doctor-or-nurse rule as the outpatient fill.
                    p_dwcView.SetItemDouble(iRowIndex, "ih_doctimes", this.ConvertObjToDouble(item["patroltimes"]));
                }
                else
                {
                    p_dwcView.SetItemDouble(iRowIndex, "ih_nurestimes", this.ConvertObjToDouble(item["patroltimes"]));
                }
                //联系电话
                p_dwcView.SetItemString(iRowIndex, "phone", item["homephone_vchr"].ToString());
                //发票号
                p_dwcView.SetItemString(iRowIndex, "invocie", item["invoiceno_vchr"].ToString());
            }
        }

        /// <summary>
        /// 转换为double
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private double ConvertObjToDouble(Object obj)
        {
            // DBNull turns into an empty string and then into 0, as does any text that can't be
            // parsed.
            double dblRes = 0.00;
            double.TryParse(obj.ToString(), out dblRes);
            return dblRes;
        }

        /// <summary>
        /// 时间类型转换为字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private string ConvertTimeObjToString(Object obj)
        {
            // The initial Now is always replaced: a failed TryParse sets dtRes to
            // DateTime.MinValue, and DBNull fails too.
            DateTime dtRes = DateTime.Now;
            DateTime.TryParse(obj.ToString(), out dtRes);
            // Only the date part is kept, so any time of day is dropped.
            return dtRes.ToString("yyyy-MM-dd");
        }
    }
}
