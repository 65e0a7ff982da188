/*
 * Opens the read-only report dialog frmPACSResult for a patient key of a given type, and offers a
 * direct query of audited report texts. Static m_mthShowReport only shows the dialog. The instance
 * m_mthDisplayReport also forwards the dialog's quote events through QuoteClickHandler. Once the
 * dialog closes, it copies the report control's view and advance texts into m_strView and
 * m_strAdvance. m_dtbShowReport builds one SQL filter from the key type and runs it through the
 * query service.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Pacs.Control.Gui;
using jalmeDor.Pacs.Opr.Doctor.Svc;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    public class clsDataShareTools
    {
        public static void m_mthShowReport(string p_strParam, int p_intType)
        {
            frmPACSResult frmReport = new frmPACSResult();
            frmReport.m_intType = p_intType;
            frmReport.m_strParam = p_strParam;
            frmReport.ShowDialog();
        }

        /// <summary>
        /// The two RichTextBoxes go to the dialog's constructor; the key and its type are set after
        /// construction and before ShowDialog.
        /// </summary>
        public static void m_mthShowReport(string p_strParam, int p_intType, RichTextBox txView, RichTextBox txAdvance)
        {
            frmPACSResult frmReport = new frmPACSResult(txView, txAdvance);
            frmReport.m_intType = p_intType;
            frmReport.m_strParam = p_strParam;
            frmReport.ShowDialog();
        }
        public event EventHandler<QuoteReportEventArgs> QuoteClickHandler = null;

        /// <summary>
        /// 查看检查报告(医生端：只读，有参照报告)
        /// </summary>
        /// <param name="p_strParam">传入参数</param>
        /// <param name="p_intType">0:病历号 1:门诊号 2:住院号 3:体检号 4:检查ID号  5:流程单号</param>
        public void m_mthDisplayReport(string p_strParam, int p_intType)
        {
            frmPACSResult frmReport = new frmPACSResult();
            frmReport.m_intType = p_intType;
            frmReport.m_strParam = p_strParam;
            // The forwarder is wired only if QuoteClickHandler already has a subscriber when this
            // method runs, so a later subscriber gets no quotes from this dialog.
            if(QuoteClickHandler!=null)
            {
                frmReport.QuoteClickHandler1 += new EventHandler<QuoteReportEventArgs>(m_QuoteClickHandle);
            }
           
            frmReport.ShowDialog();
            // These are read after ShowDialog returns, so the fields hold what the report control
            // had when the dialog closed.
            m_strView = frmReport.m_ctlReport.m_StrView;
            m_strAdvance = frmReport.m_ctlReport.m_StrAdvance;
        }
        public void m_mthDisplayReport(string p_strParam, int p_intType, RichTextBox txView, RichTextBox txAdvance)
        {
            frmPACSResult frmReport = new frmPACSResult(txView, txAdvance);
            frmReport.m_intType = p_intType;
            frmReport.m_strParam = p_strParam;
            if (QuoteClickHandler != null)
            {
                frmReport.QuoteClickHandler1 += new EventHandler<QuoteReportEventArgs>(m_QuoteClickHandle);
            }

            frmReport.ShowDialog();
            m_strView = frmReport.m_ctlReport.m_StrView;
            m_strAdvance = frmReport.m_ctlReport.m_StrAdvance;
        }
        private void m_QuoteClickHandle(object sender, QuoteReportEventArgs e)
        {
            // Re-raises the event with a new args object that holds the same quote text array,
            // with this instance as sender.
            QuoteReportEventArgs ex1 = new QuoteReportEventArgs(e.m_strQuoteTextArr);
            if (QuoteClickHandler != null)
            {
                QuoteClickHandler(this, ex1);
            }
        }
        public string m_strView = "";
        public string m_strAdvance = "";

        public static System.Data.DataTable m_dtbShowReport(string p_strParam, int p_intType)
        {
            System.Data.DataTable dt = null;
            string strSql = @"select b.aduitdate, b.examinedesc, b.examineprompt
  from t_opr_pacs_booking_order a, imagereport b
 where a.reportid = b.reportid and b.status = 2 [case] order by b.aduitdate desc";

            string strCase = string.Empty;

            // Only types 1 to 4 are handled; any other value, 0 included, returns null without a
            // query. For example, type 2 inserts "and a.inpatient_no_chr = ?" and p_strParam is
            // the single parameter; the rows are reports with status 2, newest audit date first.
            switch (p_intType)
            {
                case 1:
                    strCase = "and a.patient_id_chr = ?";
                    break;
                case 2:
                    strCase = "and a.inpatient_no_chr = ?";
                    break;
                case 3:
                    strCase = "and a.patient_no_chr = ?";
                    break;
                case 4:
                    strCase = "and a.app_order_id_chr = ?";
                    break;
                default:
                    return dt;
            }

            strSql = strSql.Replace("[case]", strCase);

            System.Collections.Generic.List<object> lstParam = new System.Collections.Generic.List<object>();
            lstParam.Add(p_strParam);

            Inf_clsPACS_QuerySvc sv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            sv.m_lngGetData(strSql, lstParam, out dt);

            return dt;
        }

    }
}
