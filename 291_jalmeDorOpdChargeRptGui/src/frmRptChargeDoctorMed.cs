/*
 * Report form that collects a date range and a department, then hands them, with a report id and a
 * medicine-type list, to its controller to fill the "d_chargedoctormed" DataWindow. On load it
 * fills the department picker from the report service and opens the DataWindow transaction that
 * each query reuses. m_mthShow stores the report and medicine-type ids before showing the form; if
 * the form is shown without it, both fields stay empty strings when btnQuery_Click passes them on.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public partial class frmRptChargeDoctorMed : frmDataWindowReportBase
    {
        private string strRptId = "";
        /// <summary>
        /// Holds the quoted, comma-separated list built by m_mthShow, not the raw id.
        /// </summary>
        private string strMedTypeId = "";
       
        public frmRptChargeDoctorMed()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_RptChargeDoctorMed();
        }

        /// <summary>
        /// 获取所有科室
        /// </summary>
        /// <param name="strHjalririaId">登陆医院ID</param>
        /// <param name="p_dtbDept">返回科室集合</param>
        /// <returns></returns>
        public long m_lngGetAllDeptInfo(string strHjalririaId, out DataTable p_dtbDept)
        {
            // The three columns are created before the service call, so the caller gets this
            // schema even when the call fails or returns no rows.
            p_dtbDept = new DataTable();
            p_dtbDept.Columns.Add("科 室 名 称", typeof(string));
            p_dtbDept.Columns.Add("拼 音 码", typeof(string));
            p_dtbDept.Columns.Add("科室ID", typeof(string));

            DataTable dtbTmpTable = null;

            // Stays -1 if creating the proxy or calling it throws; the exception is only logged,
            // not rethrown.
            long lngRes = -1;
            Inf_clsReport_Svc o_Inf_clsReport_Svc = null;
            try
            {
                o_Inf_clsReport_Svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReport_Svc>();
                // The service is queried with the global hjalriria id rather than the
                // strHjalririaId parameter.
                lngRes = o_Inf_clsReport_Svc.m_lngGetDoctorVsDept_gy(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbTmpTable);
            }
            catch (Exception exc)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_Svc异常：\r\n" + exc.Message);
            }
            finally
            {
                if (o_Inf_clsReport_Svc != null) o_Inf_clsReport_Svc = null;
            }


            // With no service rows the table is returned empty, without the extra HMGY rows.
            if (dtbTmpTable != null && dtbTmpTable.Rows.Count > 0)
            {
                // Only HMGY adds the whole-hjalriria row first, with id "0000000", and the
                // unknown-department row last.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.HMGY)
                {
                    //不分科
                    DataRow dr = p_dtbDept.NewRow();
                    dr["科 室 名 称"] = "全院";
                    dr["拼 音 码"] = "QY";
                    dr["科室ID"] = "0000000";
                    dr.EndEdit();
                    p_dtbDept.Rows.Add(dr);
                    foreach (DataRow row in dtbTmpTable.Rows)
                    {
                        // Values are positional and must follow the column order added above:
                        // name, pinyin code, id.
                        p_dtbDept.Rows.Add(new string[] { row["deptname_vchr"].ToString().Trim(),
                            row["pycode_chr"].ToString().Trim(),row["deptid_chr"].ToString().Trim()});
                    }
                    //插入未明科室
                    dr = p_dtbDept.NewRow();
                    dr["科 室 名 称"] = "未明科室";
                    dr["拼 音 码"] = "WMKS";
                    // The id is the literal text "null", not DBNull.
                    dr["科室ID"] = "null";
                    dr.EndEdit();
                    p_dtbDept.Rows.Add(dr);
                }
                else 
                {
                    foreach (DataRow row in dtbTmpTable.Rows)
                    {
                        p_dtbDept.Rows.Add(new string[] { row["deptname_vchr"].ToString().Trim(),
                            row["pycode_chr"].ToString().Trim(),row["deptid_chr"].ToString().Trim()});
                    }
                }
                p_dtbDept.AcceptChanges();

            }
            return lngRes;
        }


        #region 查询和显示
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // A department must be chosen; the picker's Tag is later used as the department id.
            if (ctbDocList.Tag == null || ctbDocList.txtValuse == "")
            {
                MessageBox.Show("请选择科室", "系统提示",
             MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            clsCtl_DoctorShare o_clsCtl_DoctorShare = new clsCtl_DoctorShare();
            // This call runs before the date check below, so it happens even when the range is
            // then rejected.
            o_clsCtl_DoctorShare.m_mthShowChargeNoBalance(LoginInfo.m_strHjalririaId, dtpStart.Value.ToShortDateString(), dtpEnd.Value.ToShortDateString());

            string strStartDT = this.dtpStart.Value.ToString("yyyy-MM-dd");
            string strEndDT = this.dtpEnd.Value.ToString("yyyy-MM-dd");

            // Both sides get the same time suffix, so only the dates are compared; equal dates
            // pass as a one-day range.
            if (Convert.ToDateTime(strStartDT + " 00:00:01") > Convert.ToDateTime(strEndDT + " 00:00:01"))
            {
                MessageBox.Show("开始日期不能大于结束日期。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string strHjalririaName = clsOpdPublic.m_strGetHjalririaName(LoginInfo.m_strHjalririaId);

            ((clsCtl_RptChargeDoctorMed)this.objController).m_mthQuery(LoginInfo.m_strHjalririaId, strHjalririaName, DataWindowControl, strRptId, strMedTypeId,
                strStartDT, strEndDT, this.ctbDocList.Tag.ToString(), m_objTransation);
        }

        public void m_mthShow(string p_strRptId, string p_strMedTypeId)
        {
            strRptId = p_strRptId;
            // Example: "A*B" becomes "'A','B'" and a single id "A" becomes "'A'".
            strMedTypeId = "'" + p_strMedTypeId.Replace("*", "','") + "'";

            base.Show();
        }
        #endregion


        private void frmRptChargeDoctorMed_Load(object sender, EventArgs e)
        {
            DataTable dtbTmpTable = null;
            // The return code is ignored; on failure the picker gets the empty three-column table.
            this.m_lngGetAllDeptInfo(base.LoginInfo.m_strHjalririaId, out dtbTmpTable);

            this.ctbDocList.m_GetDataTable = dtbTmpTable;
            // Cleared so the user must pick a department, which btnQuery_Click enforces.
            this.ctbDocList.txtValuse = "";

            base.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            base.DataWindowObject = "d_chargedoctormed";

            // This transaction is passed to every m_mthQuery call; if none is returned, nothing is
            // connected and the query receives null.
            m_objTransation = clsRptTransaction.m_objGetDwcTransaction();
            if (m_objTransation != null)
            {
                m_objTransation.Connect();
                this.DataWindowControl.SetTransaction(m_objTransation);

            }
        }
        #region 公用事物窗体共享
        private Sybase.DataWindow.Transaction m_objTransation;
        #endregion

    }
}
