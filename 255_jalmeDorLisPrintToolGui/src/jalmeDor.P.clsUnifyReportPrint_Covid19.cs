/*
 * Fills a Sybase DataWindow DataStore with a lab result report. Header text objects take their
 * values from the first row of the base-info table. One detail row is added per result, in
 * item_print_seq_int order. Header values are written with Modify expressions of the form
 * name.text='value', and most values pass through clsUnifyReportPrintByDataWindow.m_strDwText
 * first. The caller passes the DataStore by ref and supplies both tables through
 * clsPrintValuePara.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Sybase.DataWindow;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Lis.Print.Tool.Gui;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Control;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    public class clsUnifyReportPrint_Covid19 : infPrintByDataWindow
    {
        /// <summary>
        /// Every header field reads only row 0 of m_dtbBaseInfo. Only the accept-date parse is
        /// guarded, so an empty base table throws at the patient-type lookup.
        /// </summary>
        public void m_mthConstructionPrintContent(ref DataStore p_dsReport,
            clsPrintValuePara p_objPrintInfo)
        {
            DataTable a_dtbBaseInfo = new DataTable();
            DataTable a_dtbResult = new DataTable();
            a_dtbBaseInfo = p_objPrintInfo.m_dtbBaseInfo;
            a_dtbResult = p_objPrintInfo.m_dtbResult;

            string strAcceptDate = "";
            try
            {
                strAcceptDate = DateTime.Parse(a_dtbBaseInfo.Rows[0]["accept_dat"].ToString().Trim())
               .ToString("yyyy-MM-dd");
            }
            catch
            { 
            }
            

            // Despite the names, strPatientID holds the label text and strPatientTypeName holds
            // the number itself. The label goes to t_patienttype and the number goes to
            // t_patientcard.
            string strPatientID = null;
            string strPatienttype = a_dtbBaseInfo.Rows[0]["patient_type_chr"].ToString().Trim();
            string strPatientTypeName = null;
            // Patient type "2" shows the outpatient number (门诊号) from patientcardid_chr, and "3"
            // shows the physical-examination number (体检号) from pepatientid_chr. Any other value,
            // including an empty one, shows the inpatient number (住院号) from inpatientid_chr.
            switch (strPatienttype)
            {
                case "2":
                    strPatientID = "门诊号:";
                    strPatientTypeName = a_dtbBaseInfo.Rows[0]["patientcardid_chr"].ToString().Trim();
                    break;
                case "3":
                    strPatientID = "体检号:";
                    strPatientTypeName = a_dtbBaseInfo.Rows[0]["pepatientid_chr"].ToString().Trim();
                    break;
                default:
                    strPatientID = "住院号:";
                    strPatientTypeName = a_dtbBaseInfo.Rows[0]["inpatientid_chr"].ToString().Trim();
                    break;
            }


            // idcard is not trimmed, so leading or trailing spaces count toward the length test
            // below.
            string idcard = a_dtbBaseInfo.Rows[0]["idcard_chr"].ToString();
            string strCardType = "身份证";
            // A blank id gives an empty card type, and a length of 15 or 18 keeps 身份证 (ID card).
            // Any other length, for example a 9-character value, becomes 其他 (other).
            if (string.IsNullOrWhiteSpace(idcard))
            {
                strCardType = "";
            }
            else if (!string.IsNullOrEmpty(idcard) && idcard.Length != 15 && idcard.Length != 18)  
            {
                strCardType = "其他";
            }
            p_dsReport.Modify("t_cardtype.text='" + strCardType + "'");
            p_dsReport.Modify("t_idcard.text='" + clsUnifyReportPrintByDataWindow.m_strDwText(idcard) + "'");
            p_dsReport.Modify("t_patientbane.text = '" +
                clsUnifyReportPrintByDataWindow.m_strDwText(a_dtbBaseInfo.Rows[0]["patient_name_vchr"].ToString().Trim()) + "'");
            p_dsReport.Modify("t_sex.text = '" +
                clsUnifyReportPrintByDataWindow.m_strDwText(a_dtbBaseInfo.Rows[0]["sex_chr"].ToString().Trim()) + "'");
            p_dsReport.Modify("t_age.text = '" +
                clsUnifyReportPrintByDataWindow.m_strDwText(a_dtbBaseInfo.Rows[0]["age_chr"].ToString().Trim()) + "'");
            p_dsReport.Modify("t_patienttype.text='" + strPatientID + "'");
            p_dsReport.Modify("t_patientcard.text = '" +clsUnifyReportPrintByDataWindow.m_strDwText(strPatientTypeName) + "'");
            p_dsReport.Modify("t_deptname.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(a_dtbBaseInfo.Rows[0]["app_dept_name"].ToString().Trim()) + "'");
            p_dsReport.Modify("t_bedno.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(a_dtbBaseInfo.Rows[0]["bedno_chr"].ToString().Trim()) + "'");
            p_dsReport.Modify("t_sampletype.text = '" +
                clsUnifyReportPrintByDataWindow.m_strDwText(a_dtbBaseInfo.Rows[0]["sample_type_desc_vchr"].ToString().Trim()) + "'");
            p_dsReport.Modify("t_sampleno.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(a_dtbBaseInfo.Rows[0]["barcode_vchr"].ToString().Trim()) + "'");
            // The sampling date is written raw, with no m_strDwText call and no date formatting.
            p_dsReport.Modify("t_samplingdate.text= '" + a_dtbBaseInfo.Rows[0]["sampling_date_dat"].ToString().Trim() + "'");
            // For this hjalriria ID, the sampling date field shows the accept date instead, and a
            // notice line is added. Any failure from ModifyExt is ignored so the report still
            // prints.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR=="0001117")
            {
                p_dsReport.Modify("t_samplingdate.text= '" + a_dtbBaseInfo.Rows[0]["accept_dat"].ToString().Trim() + "'");
               try
                {
                    p_dsReport.ModifyExt("t_notice2.text = '带*的为湛江市检验结果互认项目'");
                }
               catch { }
            }

            DataRowView a_drvTemp = null;
            // Sorting the view rather than the table fixes the detail order. seqno then numbers
            // the rows 1..n in that same order.
            DataView a_dvResult = new DataView(a_dtbResult);
            a_dvResult.Sort = "item_print_seq_int asc";

            // Holds the first non-blank method name in print order and is written to the header
            // t_testway at the end. Later, different method names appear only in each row's
            // testway column.
            string checkmethod1 = "";//结果方法 检验方法（检测方法，检测原理）
            int intPrintHeight = 24;//设置一行的高度
            for (int i = 0; i < a_dvResult.Count; i++)
            {
                a_drvTemp = a_dvResult[i];
                int rowIndex = p_dsReport.InsertRow(0);
                p_dsReport.SetItemString(rowIndex, "seqno", (i + 1).ToString());
                p_dsReport.SetItemString(rowIndex, "itemcode", a_drvTemp["check_item_english_name_vchr"].ToString().Trim());
                p_dsReport.SetItemString(rowIndex, "itemname", a_drvTemp["check_item_name_vchr"].ToString().Trim());
                p_dsReport.SetItemString(rowIndex, "result", a_drvTemp["result_vchr"].ToString().Trim());
                p_dsReport.SetItemString(rowIndex, "range", a_drvTemp["refrange_vchr"].ToString().Trim());
                p_dsReport.SetItemString(rowIndex, "testway", a_drvTemp["checkmethod_name_vchr"].ToString().Trim());
                if (!string.IsNullOrWhiteSpace(a_drvTemp["checkmethod_name_vchr"].ToString()) && string.IsNullOrWhiteSpace(checkmethod1))
                {
                    checkmethod1 = a_drvTemp["checkmethod_name_vchr"].ToString();
                }
            }
            // Unlike accept_dat, confirm_dat is parsed outside any try block. An empty or
            // unparseable value therefore throws, and the remaining footer fields are left unset.
            p_dsReport.Modify("t_reportdate.text = '" +
                 DateTime.Parse(a_dtbBaseInfo.Rows[0]["confirm_dat"].ToString().Trim())
                  .ToString("yyyy-MM-dd HH:mm:ss") + "'");
            p_dsReport.Modify("t_reportdoctor.text = '" +
                 clsUnifyReportPrintByDataWindow.m_strDwText(a_dtbBaseInfo.Rows[0]["reportor"].ToString().Trim()) + "'");
            p_dsReport.Modify("t_confirmer.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(a_dtbBaseInfo.Rows[0]["confirmer"].ToString().Trim()) + "'");
            // Print time is taken from the local clock when the report is built, to the minute.
            p_dsReport.Modify("t_PrintDate.text = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "'");
            p_dsReport.Modify("t_applyname.text='" + clsUnifyReportPrintByDataWindow.m_strDwText(a_dtbBaseInfo.Rows[0]["applyer"].ToString()) + "'");
            p_dsReport.Modify("t_testway.text='" + clsUnifyReportPrintByDataWindow.m_strDwText(checkmethod1) + "'");
        }
    }
}
