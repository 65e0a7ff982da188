/*
 * Fills a print layout from the first row of a data table and sends it to the configured bill
 * printer. m_mthPrint turns each needed column of that row into a "name.text = 'value'" entry. It
 * then reads the printer name from the print configuration, finds the library that holds the
 * m_str_OBJECT_PRINT layout, and passes all three to clsOpdPublic.m_mthBillPrint. The static check
 * lets callers pick this layout for one hjalriria ID.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Opd.Base.Gui;
//using jalmeDor.Opd.Base.Interface;

using System.Data;

using jalmeDor.Base;
using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Print.Invoice.Gui;
//using jalmeDor.Opd.Base.Entity;

namespace jalmeDor.Opd.Print.Invoice.Gui
{
    class clsChargeInvoicePrinter_GARVIVEX
    {
        /// <summary>
        /// Layout object that is both looked up in the "opd.invoice" library and printed.
        /// </summary>
        public const string m_str_OBJECT_PRINT = "d_op_regbill_prt_new";
        /// <summary>
        /// These fields are read from the global hjalriria when the instance is created, so a later
        /// change to that global does not reach this object.
        /// </summary>
        private string m_strHjalririaId = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
        private string m_strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;

       public void m_mthPrint(DataTable dtSource)
       {
           // A null or empty table prints nothing. Only row 0 is read, so any further rows are
           // ignored.
           if (dtSource == null || dtSource.Rows.Count == 0) { return ; }

           List<string> lstParams = new List<string>();
           lstParams.Add("t_pat_type.text = '" + dtSource.Rows[0]["patType"].ToString().Trim() + "'");
           lstParams.Add("t_card.text = '" + dtSource.Rows[0]["patienCard"].ToString().Trim() + "'");
           lstParams.Add("t_name.text = '" + dtSource.Rows[0]["patientname"].ToString().Trim() + "'");
           lstParams.Add("t_dept.text = '" + dtSource.Rows[0]["strDiagdept"].ToString().Trim() + "'");
           lstParams.Add("t_ghf.text = '" + dtSource.Rows[0]["decimal1"].ToString().Trim() + "'");
           lstParams.Add("t_reqistertype.text = '" + dtSource.Rows[0]["registertype"].ToString().Trim() + "'");
           // Joins the year, month and day columns with slashes and adds no zero padding. For
           // example, year Y, month 5 and day 3 give "Y/5/3".
           string strDate = dtSource.Rows[0]["year"].ToString().Trim() + "/" + dtSource.Rows[0]["month"].ToString().Trim() + "/" + dtSource.Rows[0]["day"].ToString().Trim();
           lstParams.Add("t_time.text = '" + strDate + "'");
           lstParams.Add("t_sex.text = '" + dtSource.Rows[0]["patsex"].ToString().Trim() + "'");
           lstParams.Add("t_docName.text = '" + dtSource.Rows[0]["doctorName"].ToString().Trim() + "'");
           lstParams.Add("t_docType.text = '" + dtSource.Rows[0]["doctorType"].ToString().Trim() + "'");
           lstParams.Add("t_zcf.text = '" + dtSource.Rows[0]["decimal2"].ToString().Trim() + "'");
           lstParams.Add("t_txtNO.text = '" + dtSource.Rows[0]["txtNO"].ToString().Trim() + "'");
           lstParams.Add("t_orderno.text = '" + dtSource.Rows[0]["orderno"].ToString().Trim() + "'");
           lstParams.Add("t_txtAge.text = '" + dtSource.Rows[0]["txtAge"].ToString().Trim() + "'");
           lstParams.Add("t_emName.text = '" + dtSource.Rows[0]["strEmpt"].ToString().Trim() + "'");

           // The printer name comes from the Main.register.OpRegBillPrinter node of the print
           // configuration. The lookup, the library search and the print run only after every
           // field entry is built.
           string strPrinter = clsXmlReader.m_mthNodeKeyValue("Main.register.OpRegBillPrinter", "value", XmlConfig.PrintConfig, true);
           string lib_name = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.invoice", m_str_OBJECT_PRINT);
           clsOpdPublic.m_mthBillPrint(lib_name, m_str_OBJECT_PRINT, strPrinter, lstParams, false,false);

       }
       public static bool m_bnlIsWXYLhosptial()
       {
           // True only when the current hjalriria's ID equals this fixed ID.
           return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000975";
       }
    }
}
