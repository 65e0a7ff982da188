/*
 * Fills a fixed-layout DataStore report from one patient's base info and result items, addressing
 * its controls by fixed names rather than by tags. Header texts come from base-info row 0, with
 * the patient number chosen by patient type. For one hjalriria ID, the sampling date is replaced
 * by the accept date and a notice text is set. Result items are sorted by print sequence and
 * appended as DataStore rows, each carrying a 1-based sequence number and a group number that
 * changes every eight items. The report date, reporter, confirmer, print time and applicant are
 * set last.
 */
using System;
using Sybase.DataWindow;
using System.Data;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    public class clsUnifyReportPrint_4YShengHuaQuanTao : infPrintByDataWindow
    {
        /// <summary>
        /// Needs at least one base-info row and every result column read below; an empty base table
        /// or a missing column throws.
        /// </summary>
        public void m_mthConstructionPrintContent(ref DataStore p_dsReport, clsPrintValuePara p_objPrintInfo)
        {
            DataTable dtBase = new DataTable();
            DataTable dtItem = new DataTable();
            dtBase = p_objPrintInfo.m_dtbBaseInfo;
            dtItem = p_objPrintInfo.m_dtbResult;
            string sampletime = "";
            try
            {
                sampletime = DateTime.Parse(dtBase.Rows[0]["accept_dat"].ToString().Trim()).ToString("yyyy-MM-dd");
            }
            catch { }
            string patientid = null;
            //根据不同的类型判断门诊号  住院号 体检号
            string patienttype = dtBase.Rows[0]["patient_type_chr"].ToString().Trim();

            string patientidvalue = null;
            // Type 2 takes patientcardid_chr, type 3 takes pepatientid_chr, and any other value,
            // empty included, takes inpatientid_chr. The chosen number is written to
            // t_patientcard.
            switch (patienttype)
            {
                case "2":
                    patientid = "门诊号:";
                    patientidvalue = dtBase.Rows[0]["patientcardid_chr"].ToString().Trim();
                    break;

                case "3":
                    patientid = "体检号:";
                    patientidvalue = dtBase.Rows[0]["pepatientid_chr"].ToString().Trim();
                    break;

                default:
                    patientid = "住院号:";
                    patientidvalue = dtBase.Rows[0]["inpatientid_chr"].ToString().Trim();
                    break;

            }


            // Text set through Modify is escaped with m_strDwText so that a quote in the value
            // cannot close the quoted text early.
            p_dsReport.Modify("t_patientbane.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtBase.Rows[0]["patient_name_vchr"].ToString().Trim()) + "'");
            p_dsReport.Modify("t_sex.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtBase.Rows[0]["sex_chr"].ToString().Trim()) + "'");
            p_dsReport.Modify("t_age.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtBase.Rows[0]["age_chr"].ToString().Trim()) + "'");
            p_dsReport.Modify("t_patientcard.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(patientidvalue) + "'");
            p_dsReport.Modify("t_deptname.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtBase.Rows[0]["app_dept_name"].ToString().Trim()) + "'");
            p_dsReport.Modify("t_bedno.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtBase.Rows[0]["bedno_chr"].ToString().Trim()) + "'");
            p_dsReport.Modify("t_sampletype.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtBase.Rows[0]["sample_type_desc_vchr"].ToString().Trim()) + "'");
            p_dsReport.Modify("t_sampleno.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtBase.Rows[0]["barcode_vchr"].ToString().Trim()) + "'");
            // The sampling date is written in the cell's own string form, without reformatting.
            p_dsReport.Modify("t_samplingdate.text= '" + dtBase.Rows[0]["sampling_date_dat"].ToString().Trim() + "'");

            #region 指定医院采样时间取接收时间
            // Only for this hjalriria ID is the sampling date replaced by the accept date. Any
            // failure while setting the notice text is ignored.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001117")
            {
                p_dsReport.Modify("t_samplingdate.text= '" + dtBase.Rows[0]["accept_dat"].ToString().Trim() + "'");

                try
                {
                    p_dsReport.ModifyExt("t_notice2.text = '带*的为湛江市检验结果互认项目'");
                }
                catch
                {
                }
            }
            #endregion

            DataRowView dtRow = null;
            DataView dv = new DataView(dtItem);
            // Sorting by print sequence makes the appended rows and their seqno values follow the
            // configured order.
            dv.Sort = "item_print_seq_int asc";
            string testMethod = "";
            //分组的信息
            int intItemCountForOneGroup000 = 8;
            int intGroupNO = 1;
            for (int i = 0; i < dv.Count; i++)
            {
                // The group number starts at 1 but is already raised at i = 0. Items 1 to 8
                // therefore get group 2, items 9 to 16 get group 3, and item 17 gets group 4.
                if (i % intItemCountForOneGroup000 == 0)
                {
                    intGroupNO++;
                }
                dtRow = dv[i];
                // InsertRow(0) adds the row after the last one, so rows keep the sorted order.
                // SetItemString takes raw values, so no escaping is needed here.
                int row = p_dsReport.InsertRow(0);
                p_dsReport.SetItemString(row, "groupno", intGroupNO.ToString());
                p_dsReport.SetItemString(row, "seqno", (i + 1).ToString());
                p_dsReport.SetItemString(row, "itemcode", dtRow["check_item_english_name_vchr"].ToString().Trim());
                p_dsReport.SetItemString(row, "itemname", dtRow["check_item_name_vchr"].ToString().Trim());
                p_dsReport.SetItemString(row, "result", dtRow["result_vchr"].ToString().Trim());
                p_dsReport.SetItemString(row, "range", dtRow["refrange_vchr"].ToString().Trim());
                p_dsReport.SetItemString(row, "testway", dtRow["checkmethod_name_vchr"].ToString().Trim());
                p_dsReport.SetItemString(row, "unit", dtRow["unit_vchr"].ToString().Trim());

                if (!string.IsNullOrWhiteSpace(dtRow["checkmethod_name_vchr"].ToString()) && string.IsNullOrWhiteSpace(testMethod))
                {
                    testMethod = dtRow["checkmethod_name_vchr"].ToString();
                }
            }



            // An empty or unparseable confirm_dat throws here, since unlike the accept_dat parse
            // this one is not wrapped in try.
            p_dsReport.Modify("t_reportdate.text = '" + DateTime.Parse(dtBase.Rows[0]["confirm_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm") + "'");
            p_dsReport.Modify("t_reportdoctor.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtBase.Rows[0]["reportor"].ToString().Trim()) + "'");
            p_dsReport.Modify("t_confirmer.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtBase.Rows[0]["confirmer"].ToString().Trim()) + "'");
            // The print time is the local clock at the moment this method runs.
            p_dsReport.Modify("t_PrintDate.text = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "'");
            p_dsReport.Modify("t_applyname.text='" + clsUnifyReportPrintByDataWindow.m_strDwText(dtBase.Rows[0]["applyer"].ToString()) + "'");



        }
    }
}
