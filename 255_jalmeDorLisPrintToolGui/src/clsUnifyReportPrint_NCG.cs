/*
 * Fills a Sybase DataWindow report from one print request. Header text objects are set from the
 * first row of the base-info table, and result items come from the result table sorted into print
 * order. Two switches choose which date is printed as the send date: an appSettings value read
 * through intGetConfig and system setting 4011 read through GetShowDate. Most layouts get one
 * inserted row per result item, with an up or down arrow worked out against the reference range.
 * The urine layout instead has its results written into numbered text objects. An empty base-info
 * table makes the method throw at the patient-type lookup, since that read is not guarded.
 */
using System;
using jalmeDor;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using Sybase.DataWindow;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Lis.Print.Tool.Gui
{
   /// <summary>
   /// Holds no fields, so each call depends only on its arguments, the configuration file and the
   /// global hjalriria object.
   /// </summary>
   public class clsUnifyReportPrint_NCG : infPrintByDataWindow 
   {
        /// <summary>
        /// p_dsReport is only read and written through, never reassigned. Its DataWindowObject must
        /// already be set, because that name decides between row filling and the urine text-object
        /// layout.
        /// </summary>
        public void m_mthConstructionPrintContent(ref DataStore  p_dsReport,
                                                         clsPrintValuePara p_objPrintInfo)
        {
            DataTable dtbBaseInfo = new DataTable();
            DataTable dtbItemResult = new DataTable();
            dtbBaseInfo = p_objPrintInfo.m_dtbBaseInfo;
            dtbItemResult = p_objPrintInfo.m_dtbResult;

            //打印设置决定时间
            int fladSampleDate = intGetConfig("LIS_ShowSampleDate");
            //打印设置决定时间
            int fladShowDate = GetShowDate();
            string strAppdate = "";
            try
            {
                // With LIS_ShowSampleDate missing or 0, the send date is accept_dat as a date
                // only, such as "2020-01-05". Any other value uses sampling_date_dat with the time
                // to the second.
                if (fladSampleDate == 0)
                {
                    strAppdate = DateTime.Parse(dtbBaseInfo.Rows[0]["accept_dat"].ToString().Trim()).ToString("yyyy-MM-dd");
                }
                else
                {
                    strAppdate = DateTime.Parse(dtbBaseInfo.Rows[0]["sampling_date_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm:ss");
                }
                // When setting 4011 equals 1, it replaces either choice above with accept_dat to
                // the second. So LIS_ShowSampleDate=1 together with 4011=1 still prints the accept
                // date.
                if (fladShowDate == 1)
                {
                    strAppdate = DateTime.Parse(dtbBaseInfo.Rows[0]["accept_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm:ss");
                }
                
                // Applied last, so for this hjalriria id it wins over both settings and the accept
                // date is shown to the minute. If parsing throws, the earlier value, or an empty
                // string, stays.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR  =="0001117")
                    strAppdate = DateTime.Parse(dtbBaseInfo.Rows[0]["accept_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm");
            }
            catch
            { }

            try
            {
                // If the group info object is null or the modify fails, the exception is swallowed
                // and the layout keeps its own title.
                p_dsReport.ModifyExt("col1_t.text = '" + p_objPrintInfo.clsLisReportGroupInfo_VO.m_strPRINT_TITLE_VCHR + "'");
            }
            catch { }

            string patientyInfo = null;
            string patientycardid_chr = dtbBaseInfo.Rows[0]["patient_type_chr"].ToString().Trim();

            string patientInfoValue = null;
            // Patient type "2" shows the outpatient card id, "3" shows the physical-exam id, and
            // every other value, including empty, falls back to the inpatient id. Both the label
            // and the value change together.
            switch (patientycardid_chr)
            {
                case "2":
                    patientyInfo = "门诊号:";
                    patientInfoValue = dtbBaseInfo.Rows[0]["patientcardid_chr"].ToString().Trim();
                    break;
                case "3":
                    patientyInfo = "体检号:";
                    patientInfoValue = dtbBaseInfo.Rows[0]["pepatientid_chr"].ToString().Trim();
                    break;
                default:
                    patientyInfo = "住院号:";
                    patientInfoValue= dtbBaseInfo.Rows[0]["inpatientid_chr"].ToString().Trim();                   
                    break;           
            }


            // Each value read from the data goes through m_strDwText before it is placed inside
            // the single-quoted modify expression.
            p_dsReport.ModifyExt("t_patientbane.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtbBaseInfo.Rows[0]["patient_name_vchr"].ToString().Trim()) + "'");

            p_dsReport.ModifyExt("t_sex.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtbBaseInfo.Rows[0]["sex_chr"].ToString().Trim()) + "'");
            p_dsReport.ModifyExt("t_age.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtbBaseInfo.Rows[0]["age_chr"].ToString().Trim()) + "'");
            p_dsReport.ModifyExt("t_patientno.text = '" + patientyInfo + "'");
            p_dsReport.ModifyExt("t_patientcard.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(patientInfoValue) + "'");
            p_dsReport.ModifyExt("t_seciton.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtbBaseInfo.Rows[0]["app_dept_name"].ToString().Trim()) + "'");
            p_dsReport.ModifyExt("t_bedno.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtbBaseInfo.Rows[0]["bedno_chr"].ToString().Trim()) + "'");

            p_dsReport.ModifyExt("t_sampletype.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtbBaseInfo.Rows[0]["sample_type_desc_vchr"].ToString().Trim()) + "'");
            p_dsReport.ModifyExt("t_senddoctor.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtbBaseInfo.Rows[0]["applyer"].ToString().Trim()) + "'");
            p_dsReport.ModifyExt("t_diagnos.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtbBaseInfo.Rows[0]["diagnose_vchr"].ToString().Trim()) + "'");
            p_dsReport.ModifyExt("t_sampleno.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtbBaseInfo.Rows[0]["form_no_chr"].ToString().Trim()) + "'");

           
            p_dsReport.ModifyExt("t_samplestatus.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtbBaseInfo.Rows[0]["samplestate_vchr"].ToString().Trim()) + "'");
            // strAppdate is whatever the date block above left, which is an empty string if the
            // first parse threw.
            p_dsReport.ModifyExt("t_senddate.text = '" + strAppdate + "'");
            try
            {
            // Guarded separately, so a base-info table without summary_vchr, or a failed modify,
            // leaves the summary blank instead of aborting the report.
            p_dsReport.ModifyExt("t_summary.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtbBaseInfo.Rows[0]["summary_vchr"].ToString().Trim()) + "'");
            }
            catch
            {
            }
            // The same hjalriria id that forces the minute-precision send date also gets a fixed
            // notice line in t_notice2.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001117")
            {
                try
                {
                    p_dsReport.ModifyExt("t_notice2.text = '带*的为湛江市检验结果互认项目'");
                }
                catch { }
            }

            DataRowView drvBaseInfo = null;
            DataView dvItemResult = new DataView(dtbItemResult);
  // Items are grouped by report unit and then ordered within each unit. The row number printed in
  // "num" follows this sorted order, not the table's order.
  dvItemResult.Sort = "unit_print_seq_int asc, apply_unit_id_chr asc, item_print_seq_int asc";
            // First numbered text object used by the urine layout. Each item takes five
            // consecutive objects, so t_24 to t_143 hold at most 24 items.
            int itemNo = 24;
            double maxValue=0;
            double minValue=0;
            // Every layout except the urine one gets one DataWindow row per result item.
            if (p_dsReport.DataWindowObject != "d_opr_lis_resultofurine")
            {
                for (int i = 0; i < dvItemResult.Count; i++)
                {
                    // Inserting before row 0 appends after the last row, so the rows keep the
                    // sorted order.
                    int rowNumber = p_dsReport.InsertRow(0);
                    drvBaseInfo = dvItemResult[i];
                    p_dsReport.SetItemString(rowNumber, "num", (i + 1).ToString());
                    p_dsReport.SetItemString(rowNumber, "itemname", drvBaseInfo["check_item_english_name_vchr"].ToString().Trim());
                    p_dsReport.SetItemString(rowNumber, "item", drvBaseInfo["check_item_name_vchr"].ToString().Trim());


                    try
                    {
                        // flagWorn records whether a usable number was found. Only then is the
                        // result compared with the reference range.
                        string resultName = drvBaseInfo["result_vchr"].ToString().Trim();
                        double resultValue = -1;
                        bool flagWorn = false;
                        if (!double.TryParse(resultName, out resultValue))
                        {
                            // A bounded result such as ">5" has its marker stripped and its number
                            // pushed above the bound, so it compares as larger than 5. The "<",
                            // "大于" and "小于" branches do the same downward or upward. Text with
                            // none of these markers leaves flagWorn false.
                            if (resultName.Contains(">"))
                            {
                                resultName = resultName.Replace(">", "").Trim();
                                if (double.TryParse(resultName, out resultValue))
                                {
                                    flagWorn = true;
                                    resultValue += 0.01;
                                }
                                else
                                    flagWorn = false;
                                resultValue += 0.01;
                            }
                            else if (resultName.Contains("<"))
                            {
                                resultName = resultName.Replace("<", "").Trim();
                                if (double.TryParse(resultName, out resultValue))
                                {
                                    flagWorn = true;
                                    resultValue -= 0.01;
                                }
                                else flagWorn = false;
                                resultValue -= 0.01;
                            }
                            else if (resultName.Contains("大于"))
                            {
                                resultName = resultName.Replace("大于", "").Trim();
                                if (double.TryParse(resultName, out resultValue))
                                {
                                    flagWorn = true;
                                    resultValue += 0.01;
                                }
                                else
                                    flagWorn = false;
                                resultValue += 0.01;
                            }
                            else if (resultName.Contains("小于"))
                            {
                                resultName = resultName.Replace("小于", "").Trim();
                                if (double.TryParse(resultName, out resultValue))
                                {
                                    flagWorn = true;
                                    resultValue -= 0.01;
                                }
                                else flagWorn = false;
                            }
                        }
                        else
                        {
                            // A plain number such as "6.1" is compared as it stands.
                            flagWorn = true;
                        }


                        // For a range "3.5-5.5", the dash is at index 3, giving min 3.5 and max
                        // 5.5. A result of 6.1 then gets "↑". The index must be above 0, so a
                        // range starting with "-" skips this branch.
                        int resultIndex = drvBaseInfo["refrange_vchr"].ToString().Trim().IndexOf("-");

                        if (resultIndex > 0 & flagWorn)
                        {
                            minValue = Convert.ToDouble( drvBaseInfo["refrange_vchr"].ToString().Trim().Substring(0, resultIndex));
                            maxValue = Convert.ToDouble(drvBaseInfo["refrange_vchr"].ToString().Trim().Substring(resultIndex + 1));
                            if (resultValue > maxValue) p_dsReport.SetItemString(rowNumber, "promt", "↑");
                            else if (resultValue < minValue) p_dsReport.SetItemString(rowNumber, "promt", "↓");

                            else p_dsReport.SetItemString(rowNumber, "promt", " ");
                        }
                        else if (drvBaseInfo["refrange_vchr"].ToString().Trim().IndexOf("<") >= 0 & flagWorn)
                        {
                            // A range like "<10" reads 10 as the maximum. This branch only ever
                            // writes "↑"; a result inside the range leaves promt untouched.
                            resultIndex = drvBaseInfo["refrange_vchr"].ToString().Trim().IndexOf("<");
                            maxValue = Convert.ToDouble(drvBaseInfo["refrange_vchr"].ToString().Trim().Substring(resultIndex + 1));
                            if (resultValue > maxValue) p_dsReport.SetItemString(rowNumber, "promt", "↑");
                        }
                        else if (drvBaseInfo["refrange_vchr"].ToString().Trim().IndexOf(">") >= 0 & flagWorn)
                        {
                            // A range like ">2" reads 2 as the minimum and only ever writes "↓".
                            resultIndex = drvBaseInfo["refrange_vchr"].ToString().Trim().IndexOf(">");
                            minValue = Convert.ToDouble(drvBaseInfo["refrange_vchr"].ToString().Trim().Substring(resultIndex + 1));
                            if (resultValue < minValue) p_dsReport.SetItemString(rowNumber, "promt", "↓");
                        }
                        else p_dsReport.SetItemString(rowNumber, "promt", " ");

                       

                    }
                    catch
                    {
                        p_dsReport.SetItemString(rowNumber, "promt", " ");
                    }

                    // The result is printed as the original trimmed text, including any "<" or ">"
                    // marker, whatever number was used for the comparison.
                    p_dsReport.SetItemString(rowNumber, "result", drvBaseInfo["result_vchr"].ToString().Trim());

                    p_dsReport.SetItemString(rowNumber, "unit", drvBaseInfo["unit_vchr"].ToString().Trim());

                    p_dsReport.SetItemString(rowNumber, "rangevalue", drvBaseInfo["refrange_vchr"].ToString().Trim());
                }
            }
            else
            {
                // The urine layout uses a single row. The item values are written into text
                // objects rather than columns.
                p_dsReport.InsertRow(0);
                // The itemNo check stops the loop once t_143 has been filled, so items past the
                // 24th are not printed.
                for (int i = 0; i < dvItemResult.Count && itemNo < 144; i++)
                {                    
                    drvBaseInfo = dvItemResult[i];
                    p_dsReport.Modify("t_" + Convert.ToString(itemNo++) + ".text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(drvBaseInfo["check_item_name_vchr"].ToString().Trim()) + "'");
                    p_dsReport.Modify("t_" + Convert.ToString(itemNo++) + ".text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(drvBaseInfo["result_vchr"].ToString().Trim()) + "'");
                    p_dsReport.Modify("t_" + Convert.ToString(itemNo++) + ".text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(drvBaseInfo["result2_vchr"].ToString().Trim()) + "'");

                    p_dsReport.Modify("t_" + Convert.ToString(itemNo++) + ".text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(drvBaseInfo["unit_vchr"].ToString().Trim()) + "'");

                    p_dsReport.Modify("t_" + Convert.ToString(itemNo++) + ".text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(drvBaseInfo["refrange_vchr"].ToString().Trim()) + "'");
                }
            }

            // The confirm date is written only when it is present. A present but unparseable value
            // throws out of this method, because this parse is not inside a try.
            if (dtbBaseInfo.Rows[0]["confirm_dat"] != DBNull.Value )
                p_dsReport.ModifyExt("t_confirmdate.text = '" + DateTime.Parse(dtbBaseInfo.Rows[0]["confirm_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm:ss") + "'");

            p_dsReport.ModifyExt("t_reportor.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtbBaseInfo.Rows[0]["reportor"].ToString().Trim()) + "'");
            p_dsReport.ModifyExt("t_confirmer.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(dtbBaseInfo.Rows[0]["confirmer"].ToString().Trim()) + "'");
       }

      
       /// <summary>
       /// Reads an integer from the application's appSettings. A missing key makes int.Parse throw
       /// on null, and a non-numeric value fails the same way. Both cases return 0, so callers
       /// cannot tell "unset" from an explicit 0.
       /// </summary>
       public static int intGetConfig(string strCfgName)
       {
           try
           {
               clsLogText objLog = new clsLogText();

               string strFlag = System.Configuration.ConfigurationManager.AppSettings[strCfgName];
               int intResult = int.Parse(strFlag);
               // The raw value is logged only after a successful parse.
               objLog.LogError("strFlag:"+ strFlag );
               return intResult;
           }
           catch
           {
               return 0;
           }
       }

      #region
      /// <summary>
      /// Reads system setting "4011" for the current hjalriria. Any failure, including a non-numeric
      /// value, yields 0.
      /// </summary>
      public int GetShowDate()
      {
          int result = 0;

          try
          {
              result = System.Convert.ToInt32(clsGlobalParameterSettingTool.s_strGetSysSetting("4011", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
          }
          catch (Exception)
          {
          }
          return result;
      }
      #endregion



    }
}
