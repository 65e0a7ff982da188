/*
 * Lists a patient's saved records for one form by creation date and prints the chosen one through
 * the base class. m_mthGetMainData queries clsInitEMRModule with the form name
 * "frmB_UltrasonicSliceReport" for creation dates and record IDs and turns each date into a
 * main-data entry. m_mthBeginPrint stores the selected entry's record ID. Page printing and the
 * end of printing only pass through to the base class.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Base.PatientReport.Gui;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Emr.Allcase.Print
{
    public class clsEMR_UltrasonicSliceReport : clsDataBase
    {
        /// <summary>
        /// Fills the inherited naming fields. The same bill name is also written to strName on each
        /// entry built in m_mthGetMainData.
        /// </summary>
        public clsEMR_UltrasonicSliceReport()
        {
            strBillName = "B型超声切面显像报告书_II";
            strClassName = "B型超声切面显像报告书_II";
            _ImageIndex = 1;
            strParentNodeName = "图文工作站";
        }
        /// <summary>
        /// Record ID of the entry last passed to m_mthBeginPrint.
        /// </summary>
        private string m_strRecordID;

        #region"获取主数据结果集" 

        public override long m_mthGetMainData(clsParameter_VO objP, string p_strHjalririaId)
        {
            // When UseFlag is 2, objP must be non-null, since its patient ID is read directly.
            clsDataServer objDataServer = new clsDataServer();
            if (base.UseFlag == 2)//病历
            {         
                string[] strCreateDate; string[] strCreateRecordID;
                clsInitEMRModule strModule = new clsInitEMRModule();
                // The returned arrays are parallel, so the date at index i goes with the record ID
                // at index i.
                strModule.m_lngGetCreateDateByPatientID(objP.strPatientID, "ceateddate", "frmB_UltrasonicSliceReport", out strCreateDate, out strCreateRecordID);
                // With a null or empty result, _objDataArr is not replaced.
                if (strCreateDate != null && strCreateDate.Length > 0)
                {

                    // For example, one date gives a single entry at index 0, pairing
                    // strCreateDate[0] with strCreateRecordID[0].
                    _objDataArr = new clsMainData_VO[strCreateDate.Length];
                    for (int i = 0; i < strCreateDate.Length; i++)
                    {
                        _objDataArr[i] = new clsMainData_VO();
                        _objDataArr[i].strName = "B型超声切面显像报告书_II";
                        _objDataArr[i].strID = objP.strPatientID;
                        _objDataArr[i].strCreatDate = strCreateDate[i];
                        // strCreateRecordID must be at least as long as strCreateDate.
                        // strInHjalririaDate carries the record ID that m_mthBeginPrint reads back.
                        _objDataArr[i].strInHjalririaDate = strCreateRecordID[i];
                        _objDataArr[i].strOperator = "";
                    }
                }
            }            return base.m_mthGetMainData(objP, p_strHjalririaId);


        }
        #endregion
        #region"打印方法"

        public override void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId,
                                                    string p_strHjalririaName, PrintDocument pdc)
        {
            base.m_mthBeginPrint(objMD, p_strHjalririaId, p_strHjalririaName,
                                                   pdc);
            // Only the record ID is taken from the entry, and it is stored after the base call.
            m_strRecordID = objMD.strInHjalririaDate;

        }

        /// <summary>
        /// The base class does all of the page drawing.
        /// </summary>
        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            base.m_mthPrintPage(e);
        }

        /// <summary>
        /// Nothing in this class is reset when printing ends.
        /// </summary>
        public override void m_mthEndPrint()
        {
            base.m_mthEndPrint();
        }
        #endregion


    }
}
