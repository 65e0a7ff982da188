/*
 * Builds a print preview that summarises recipe printing counts from an already-filled DataTable.
 * It stops with a message when there are no rows. Otherwise it loads the "d_oprecipeprintbill"
 * layout from the "opd.recipe" DataWindow library and writes the header texts: title, type,
 * status, a tick for the print type, and the date range. It then copies each source row into the
 * DataStore and opens the preview dialog. Any exception raised along the way is shown as a message
 * box, so callers never see it.
 */
using System;
using Sybase.DataWindow;
using jalmeDor.Opd.ValueObject;
using System.Data;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Print.Recipe
{
    public class clsRecipePrintStat
    {
        public static void m_mthRecipePrintStat(DateTime p_dtBegin, DateTime p_dtEnd, string p_strRecipeType,string p_strRecipeStatus,int p_intPrintType, DataTable p_dtbResult)
        {
            // A null table and an empty table get the same handling: a message box, and no
            // DataStore is created.
            if (p_dtbResult == null || p_dtbResult.Rows.Count == 0)
            {
                clsMessageBox.Show("界面没有数据！");
                return;
            }

            try
            {
                DataStore objDataStore = new DataStore();
                objDataStore.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.recipe");
                objDataStore.DataWindowObject = "d_oprecipeprintbill";
                objDataStore.Modify("t_title.text = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR+"处方集中打印清单'");
                objDataStore.Modify("t_rectype.text = '"+p_strRecipeType+"'");
                objDataStore.Modify("t_recstatus.text = '" + p_strRecipeStatus + "'");
                // Only 0 and 1 tick a box (t_7 or t_5); any other print type leaves both unticked.
                if (p_intPrintType == 0)
                {
                    objDataStore.Modify("t_7.text = '√'");
                }
                else if (p_intPrintType == 1)
                {
                    objDataStore.Modify("t_5.text = '√'");
                }
                // Both ends are formatted as yyyy-MM-dd and joined with " ~~ "; the time of day is
                // dropped.
                objDataStore.Modify("t_date.text = '" + p_dtBegin.ToString("yyyy-MM-dd") + " ~~ " + p_dtEnd.ToString("yyyy-MM-dd") + "'");
                foreach (DataRow objRow in p_dtbResult.Rows)
                {
                    // InsertRow(0) appends after the last row, so the printed rows keep the order
                    // of p_dtbResult.
                    int intRow=objDataStore.InsertRow(0);
                    // Each numeric column is read as trimmed text and passed to
                    // m_decConvertObjToDecimal. A DBNull cell reaches it as an empty string.
                    objDataStore.SetItemDecimal(intRow, "serno", clsOpdPublic.m_decConvertObjToDecimal(objRow["serno"].ToString().Trim()));
                    objDataStore.SetItemString(intRow, "empno_chr", objRow["empno_chr"].ToString().Trim());
                    objDataStore.SetItemString(intRow, "lastname_vchr", objRow["lastname_vchr"].ToString().Trim());
                    objDataStore.SetItemString(intRow, "deptname_vchr", objRow["deptname_vchr"].ToString().Trim());
                    objDataStore.SetItemDecimal(intRow, "totalrecnum", clsOpdPublic.m_decConvertObjToDecimal(objRow["totalrecnum"].ToString().Trim()));
                    objDataStore.SetItemDecimal(intRow, "chargedrecnum", clsOpdPublic.m_decConvertObjToDecimal(objRow["chargedrecnum"].ToString().Trim()));
                    objDataStore.SetItemDecimal(intRow, "sended", clsOpdPublic.m_decConvertObjToDecimal(objRow["sended"].ToString().Trim()));
                    objDataStore.SetItemDecimal(intRow, "notprint", clsOpdPublic.m_decConvertObjToDecimal(objRow["notprint"].ToString().Trim()));
                }
                clsOpdPublic.m_mthShowPreviewDialog(objDataStore);
            }
            catch(Exception objEx)
            {
                clsMessageBox.Show(objEx.Message);
            }
        }
    }
}
