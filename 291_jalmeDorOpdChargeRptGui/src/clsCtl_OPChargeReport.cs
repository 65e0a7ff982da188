/*
 * Builds an outpatient charge summary per patient and passes it to the form's web page display.
 * m_mthInit turns on the display switch and sets a default one-month window. m_mthQuery checks the
 * window, disables the query button and runs m_mthDoQuery on a worker task, then finishes on the
 * UI context, where it either shows the page or reports that there is no data. m_mthDoQuery turns
 * the service's flat rows into one row per patient, with one column per charge type and a final 合计
 * row. The isLoading flag is shared by m_mthQuery and its continuation, and it stops a second
 * query from starting until the first one ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Rpt.Gui; 
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public class clsCtl_OPChargeReport : clsController_Base
    {
        #region " Creative Region "

        /// <summary>
        /// clsCtl_OPChargeReport的构造函数
        /// </summary>
        public clsCtl_OPChargeReport()
        {
            // The service proxy is created once here, and every m_mthDoQuery call reuses it.
            objServ = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Query>();
        }
        #endregion

        /// <summary>
        /// Set in Set_GUI_Apperance; every other method reaches the form's controls through it, so
        /// that call must come first.
        /// </summary>
        private frmOPChargeReport m_objViewer;
        /// <summary>
        /// Holds a copy of the last table that was shown; only the success branch of the query
        /// continuation writes it.
        /// </summary>
        private DataTable m_dtbResult = null;
        /// <summary>
        /// 设置窗体外观
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if this controller is attached to any other
            // form type.
            this.m_objViewer = (frmOPChargeReport)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 初始化界面相关信息
        /// </summary>
        internal void m_mthInit()
        {
            // m_mthQuery refuses to run while this flag is false, so initialisation turns web
            // display on by default.
            this.m_objViewer.m_blnParam1152 = true;
            m_mthInitDate();
        }

        /// <summary>
        /// 初始化日期时间
        /// </summary>
        private void m_mthInitDate()
        {
            DateTime dtmCurrentDate = DateTime.Now;

            // Formatting to seconds and parsing back drops the sub-second part, so the default
            // window runs from one month before now to now, in whole seconds.
            this.m_objViewer.m_dateTimePickerPBegin.Value = Convert.ToDateTime(dtmCurrentDate.AddMonths(-1).ToString("yyyy-MM-dd HH:mm:ss"));
            this.m_objViewer.m_dateTimePickerPEnd.Value = Convert.ToDateTime(dtmCurrentDate.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        /// <summary>
        /// 执行查询
        /// </summary>
        internal void m_mthQuery()
        {
            // Re-entry guard: a second click while the background query runs is ignored; every
            // exit path below clears the flag again.
            if (isLoading)
            {
                return;
            }
            isLoading = true;

            // Both ends are cut to whole seconds before the comparison, so values that differ only
            // in milliseconds count as equal and pass.
            if (Convert.ToDateTime(this.m_objViewer.m_dateTimePickerPBegin.Value.ToString("yyyy-MM-dd HH:mm:ss")) > Convert.ToDateTime(this.m_objViewer.m_dateTimePickerPEnd.Value.ToString("yyyy-MM-dd HH:mm:ss")))
            {
                MessageBox.Show("开始统计时间不能大于统计结束时间!", "系统提示:", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                isLoading = false;
                return;
            }

            if (this.m_objViewer.m_blnParam1152 == false)
            {
                this.m_objViewer.BlpalyByWebBrowser = false;
                MessageBox.Show("网页显示开关未打开，请确认!", "系统提示:", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                isLoading = false;
                return;
            }
            // The button is found by name among the panel's direct children only; controls nested
            // deeper are not searched.
            foreach (System.Windows.Forms.Control c in this.m_objViewer.pnlQueryBox.Controls)
            {
                if (c.Name == "btnQuery")
                    c.Enabled = false;
            }
            this.m_objViewer.m_lblLoading.Visible = true;
            this.m_objViewer.BlpalyByWebBrowser = true;
            DataTable dtbResult = new DataTable();
            string strReportID = this.m_objViewer.m_strReportID;
            int m_intReportIndex = this.m_objViewer.m_intReportIndex;

            // The query runs off the UI thread. The continuation is scheduled on the
            // synchronization context captured here, so it can touch form controls. m_mthDoQuery
            // fills dtbResult in place, and the continuation reads it.
            Task.Factory.StartNew<long>(() =>
            {
                return m_mthDoQuery(dtbResult);
            }).ContinueWith(p =>
            {
                // Success needs a positive service code and at least one row. m_mthDoQuery appends
                // a 合计 row whenever it finishes without error, so an empty service result still
                // yields one row here.
                if (p.Result > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    #region 设置显示网页
                    this.m_objViewer.objWebInfo.QueryDate = "统计时间：" + this.m_objViewer.m_dateTimePickerPBegin.Value.ToString() + "~" + this.m_objViewer.m_dateTimePickerPEnd.Value.ToString();
                    // A copy is stored, so later changes to the table handed to the page do not
                    // alter m_dtbResult.
                    m_dtbResult = dtbResult.Copy();
                    m_objViewer.m_setWebPage(dtbResult);
                    #endregion
                }
                else
                {
                    m_objViewer.m_lblLoading.Visible = false;
                    foreach (System.Windows.Forms.Control c in this.m_objViewer.pnlQueryBox.Controls)
                    {
                        if (c.Name == "btnQuery")
                            c.Enabled = true;
                    }
                    MessageBox.Show("您所选择的时间段内没有数据！", "系统提示:", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                // Runs after either branch, so the guard is cleared and the button re-enabled
                // whatever the outcome.
                this.isLoading = false;
                m_objViewer.m_lblLoading.Visible = false;
                foreach (System.Windows.Forms.Control c in this.m_objViewer.pnlQueryBox.Controls)
                {
                    if (c.Name == "btnQuery")
                        c.Enabled = true;
                }

            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Returns the service's code and writes the pivoted table into the caller's dtbResult.
        /// Exceptions are logged and swallowed, so a positive code can come back with a partly
        /// built table if the failure happens after the service call.
        /// </summary>
        private long m_mthDoQuery(DataTable dtbResult)
        {
            long rel = -1;
            try
            {
                DataTable _dtbResult = new DataTable();
                DataRow dr=null;
                List<string> paytypeList = new List<string>();
                List<double> sumPaytype = new List<double>();
                rel = this.objServ.m_lngGeOPChargeReport(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.m_objViewer.m_dateTimePickerPBegin.Value.ToString("yyyy-MM-dd HH:mm:ss"), this.m_objViewer.m_dateTimePickerPEnd.Value.ToString("yyyy-MM-dd HH:mm:ss"), out _dtbResult);
                DataView view = _dtbResult.DefaultView;
                // Distinct patient IDs become result rows, and distinct typename_vchr values
                // become extra columns.
                DataTable patientTable = view.ToTable(true, "patientid_chr");//病人
                DataTable payTable = view.ToTable(true, "typename_vchr");//身份类型
                dtbResult.Columns.Add("病人ID");
                dtbResult.Columns.Add("病人姓名");
                dtbResult.Columns.Add("身份类型");
                dtbResult.Columns.Add("总计");
                DataRowCollection rows = payTable.Rows;
                if(rows!=null)
                {
                    rows.AsEnumerable().ForEach(row =>
                        {
                            // paytypeList and sumPaytype grow together, so index i of sumPaytype
                            // holds the running total for paytypeList[i].
                            dtbResult.Columns.Add(row["typename_vchr"].ToString());
                            paytypeList.Add(row["typename_vchr"].ToString());
                            sumPaytype.Add(0);
                        });
                }

                patientTable.Rows.AsEnumerable().ForEach(row =>
                {
                    dr = dtbResult.NewRow();
                    double total = 0;
                    dr["病人ID"] = row["patientid_chr"];
                    // Name and identity type come from the patient's first row in the service
                    // result.
                    DataRow chargeInfo = _dtbResult.Select(string.Format("patientid_chr = '{0}'", row["patientid_chr"]))[0];
                    dr["病人姓名"] = chargeInfo["lastname_vchr"];
                    dr["身份类型"] = chargeInfo["paytypename_vchr"];

                    paytypeList.ForEach(paytype =>
                        {
                            dr[paytype] = 0d;
                            // Only the first row for a patient and type is used, and a missing
                            // type stays 0. Example: rows (P1, 西药, 10.5) and (P1, 检查, 20) with
                            // types 西药, 检查 and 治疗 give 10.5, 20 and 0, with 总计 30.5.
                            DataRow[] drChargeInfo = _dtbResult.Select(string.Format("patientid_chr = '{0}' and typename_vchr= '{1}' ", row["patientid_chr"], paytype));
                            if (drChargeInfo.Length > 0)
                                dr[paytype] = drChargeInfo[0]["total_pay"];

                            total += Convert.ToDouble(dr[paytype]);
                        });

                    dr["总计"] = Math.Round(total,2);
                    dtbResult.Rows.Add(dr);
                });

                dr = dtbResult.NewRow();
                dr["病人姓名"] = "合计";
                double sum = 0;
                // This pass runs before the 合计 row is added, so only patient rows are summed.
                // Values are parsed back from text because Columns.Add(name) created string
                // columns.
                dtbResult.Rows.AsEnumerable().ForEach(r =>
                    {
                        sum += double.Parse(r["总计"].ToString());

                        paytypeList.ForEach(paytype =>
                        {
                            sumPaytype[paytypeList.IndexOf(paytype)] += double.Parse(r[paytype].ToString());

                        });

                    });

                dr["总计"] = Math.Round(sum,2);
                paytypeList.ForEach(paytype =>
                {
                    dr[paytype] = Math.Round(sumPaytype[paytypeList.IndexOf(paytype)],2);
                });
                dtbResult.Rows.Add(dr);
                // Column 0 is 病人ID. It is removed only after the totals are built, so the
                // displayed table starts with the patient name.
                dtbResult.Columns.Remove(dtbResult.Columns[0]);
            }
            catch (System.Exception error)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("clsCtl_OPChargeReport.m_mthQuery:" + error.Message);
            }
            return rel;
        }

        bool isLoading = false;
        private Inf_clsSvc_ChargeReport_Query objServ;

    }
}
