/*
 * Fills a Sybase DataWindow DataStore for one printed report from a print-value parameter object.
 * The header text objects are set through Modify from the first row of the base-info table. Result
 * rows are then appended from the result table in item_print_seq_int order, in two passes: first
 * every item whose itemtype_vchr is null or not '1', then, under a 【镜检】 heading row, the items
 * typed '1'. The Modify expressions and SetItemString calls name text objects and columns
 * directly, so the DataStore's layout has to define them.
 */
using System;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    public class clsUnifyReportPrint_4YNiaoYeFenXi : infPrintByDataWindow
    {
        /// <summary>
        /// Only row 0 of m_dtbBaseInfo is read, so an empty base-info table makes the unguarded row
        /// access below throw. p_dsReport is passed by ref, but the method only calls members on it
        /// and never reassigns it.
        /// </summary>
        public void m_mthConstructionPrintContent(ref Sybase.DataWindow.DataStore p_dsReport, clsPrintValuePara p_objPrintInfo)
        {
            // The new tables are replaced by the parameter's own tables on the next lines, so the
            // method reads those tables directly.
            DataTable dtbBaseInfo = new DataTable();
            DataTable dtbResult = new DataTable();
            dtbBaseInfo = p_objPrintInfo.m_dtbBaseInfo;
            dtbResult = p_objPrintInfo.m_dtbResult;
            //报告日期
            string strReportDate = "";
            try
            {
                // A missing or unparsable accept_dat is swallowed here and leaves the date empty.
                strReportDate = DateTime.Parse(dtbBaseInfo.Rows[0]["accept_dat"].ToString().Trim()).ToString("yyyy-MM-dd");
            }
            catch
            { }
            #region 住院号
            string strPatinetIDTitle = null;
            string patientTypeChrStr = dtbBaseInfo.Rows[0]["patient_type_chr"].ToString().Trim();
            string strInPatientID = null;
            // patient_type_chr picks the identifier column: "2" reads patientcardid_chr, "3" reads
            // pepatientid_chr, and any other value, including an empty one, falls to
            // inpatientid_chr.
            switch (patientTypeChrStr)
            {
                //门诊
                case "2":
                    strPatinetIDTitle = "门诊号:";
                    strInPatientID = dtbBaseInfo.Rows[0]["patientcardid_chr"].ToString().Trim();
                    break;
                //体检
                case "3":
                    strPatinetIDTitle = "体检号:";
                    strInPatientID = dtbBaseInfo.Rows[0]["pepatientid_chr"].ToString().Trim();
                    break;
                //住院
                default:
                    strPatinetIDTitle = "住院号:";
                    strInPatientID = dtbBaseInfo.Rows[0]["inpatientid_chr"].ToString().Trim();
                    break;
            }
            #endregion

            // Each value is placed inside single quotes in a Modify expression after passing
            // through m_strDwText; the sampling date at the end of this block is inserted as read.
            p_dsReport.Modify("t_patientbane.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtbBaseInfo.Rows[0]["patient_name_vchr"].ToString().Trim()) + "'");
            p_dsReport.Modify("t_sex.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtbBaseInfo.Rows[0]["sex_chr"].ToString().Trim()) + "'");
            p_dsReport.Modify("t_age.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtbBaseInfo.Rows[0]["age_chr"].ToString().Trim()) + "'");
            p_dsReport.Modify("t_patientcard.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(strInPatientID) + "'");
            p_dsReport.Modify("t_deptname.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtbBaseInfo.Rows[0]["app_dept_name"].ToString().Trim()) + "'");
            p_dsReport.Modify("t_bedno.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtbBaseInfo.Rows[0]["bedno_chr"].ToString().Trim()) + "'");
            p_dsReport.Modify("t_sampletype.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtbBaseInfo.Rows[0]["sample_type_desc_vchr"].ToString().Trim()) + "'");
            p_dsReport.Modify("t_sampleno.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtbBaseInfo.Rows[0]["barcode_vchr"].ToString().Trim()) + "'");
            p_dsReport.Modify("t_samplingdate.text= '" + dtbBaseInfo.Rows[0]["sampling_date_dat"].ToString().Trim() + "'");

            #region 特定医院特殊处理
            //1.采样时间要显示分析时间
            //2.添加下面的声明：带*的为湛江市检验结果互认项目
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001117")
            {
                // This runs after the generic sampling date above, so this Modify replaces it for
                // this hjalriria.
                p_dsReport.Modify("t_samplingdate.text= '" + dtbBaseInfo.Rows[0]["accept_dat"].ToString().Trim() + "'");
                // Any exception from setting t_notice2 is ignored, so the rest of the report is
                // still filled.
                try
                {
                    p_dsReport.ModifyExt("t_notice2.text = '带*的为湛江市检验结果互认项目'");
                }
                catch { }
            }
            #endregion

            // The view's Sort text is only reused as the Select sort argument; both Select calls
            // run on the underlying table and order the rows by item_print_seq_int themselves.
            DataView dtvResult = new DataView(dtbResult);
            dtvResult.Sort = "item_print_seq_int asc";
            string strCheckMethodName = "";
            int iSeqNo = 1;
            // The is-null test is needed because a comparison against a null itemtype_vchr is not
            // true, so rows with no item type would otherwise appear in neither pass.
            DataRow[] dtwTempArr = dtvResult.Table.Select("itemtype_vchr is null or itemtype_vchr <> '1'", dtvResult.Sort);
            for (int i = 0; i < dtwTempArr.Length; i++)
            {
                DataRow dtwTemp = dtwTempArr[i];
                // InsertRow(0) adds the row after the last existing row, so rows appear in the
                // order they are read; seqno restarts at 1 in each pass.
                int iLineNo = p_dsReport.InsertRow(0);
                p_dsReport.SetItemString(iLineNo, "seqno", (i + 1).ToString());
                p_dsReport.SetItemString(iLineNo, "itemcode", dtwTemp["check_item_english_name_vchr"].ToString().Trim());
                p_dsReport.SetItemString(iLineNo, "itemname", dtwTemp["check_item_name_vchr"].ToString().Trim());
                p_dsReport.SetItemString(iLineNo, "result", dtwTemp["result_vchr"].ToString().Trim());
                p_dsReport.SetItemString(iLineNo, "range", dtwTemp["refrange_vchr"].ToString().Trim());
                p_dsReport.SetItemString(iLineNo, "testway", dtwTemp["checkmethod_name_vchr"].ToString().Trim());
                p_dsReport.SetItemString(iLineNo, "unit", dtwTemp["unit_vchr"].ToString().Trim());
                // Keeps the first non-blank check method name found across both passes; later
                // names do not overwrite it.
                if (!string.IsNullOrWhiteSpace(dtwTemp["checkmethod_name_vchr"].ToString()) && string.IsNullOrWhiteSpace(strCheckMethodName))
                {
                    strCheckMethodName = dtwTemp["checkmethod_name_vchr"].ToString();
                }
            }
            dtwTempArr = dtvResult.Table.Select("itemtype_vchr = '1'", dtvResult.Sort);
            if (dtwTempArr.Length != 0)
            {
                // The heading row is written only when at least one item is typed '1', and it gets
                // just itemname, leaving its other columns unset.
                int iLineNo = p_dsReport.InsertRow(0);
                p_dsReport.SetItemString(iLineNo, "itemname", "【镜检】");
                for (int i = 0; i < dtwTempArr.Length; i++)
                {
                    DataRow dtwTemp = dtwTempArr[i];
                    iLineNo = p_dsReport.InsertRow(0);
                    p_dsReport.SetItemString(iLineNo, "seqno", (i + 1).ToString());
                    p_dsReport.SetItemString(iLineNo, "itemcode", dtwTemp["check_item_english_name_vchr"].ToString().Trim());
                    p_dsReport.SetItemString(iLineNo, "itemname", dtwTemp["check_item_name_vchr"].ToString().Trim());
                    p_dsReport.SetItemString(iLineNo, "result", dtwTemp["result_vchr"].ToString().Trim());
                    p_dsReport.SetItemString(iLineNo, "range", dtwTemp["refrange_vchr"].ToString().Trim());
                    p_dsReport.SetItemString(iLineNo, "testway", dtwTemp["checkmethod_name_vchr"].ToString().Trim());
                    p_dsReport.SetItemString(iLineNo, "unit", dtwTemp["unit_vchr"].ToString().Trim());
                    if (!string.IsNullOrWhiteSpace(dtwTemp["checkmethod_name_vchr"].ToString()) && string.IsNullOrWhiteSpace(strCheckMethodName))
                    {
                        strCheckMethodName = dtwTemp["checkmethod_name_vchr"].ToString();
                    }
                }
            }
            // Unlike accept_dat above, confirm_dat is parsed without a guard, so an empty or
            // unparsable value throws and the remaining header fields are not set.
            p_dsReport.Modify("t_reportdate.text = '" + DateTime.Parse(dtbBaseInfo.Rows[0]["confirm_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm") + "'");
            p_dsReport.Modify("t_reportdoctor.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtbBaseInfo.Rows[0]["reportor"].ToString().Trim()) + "'");
            p_dsReport.Modify("t_confirmer.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtbBaseInfo.Rows[0]["confirmer"].ToString().Trim()) + "'");
            // The print time is the local clock at the moment the content is built, formatted to
            // the minute.
            p_dsReport.Modify("t_PrintDate.text = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "'");
            p_dsReport.Modify("t_applyname.text='" + clsUnifyReportPrintByDataWindow.m_strDwText(dtbBaseInfo.Rows[0]["applyer"].ToString()) + "'");
        }
    }
}
