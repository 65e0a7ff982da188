/*
 * Lists the records tied to the form name frmCoronaryArteryReport for one patient and plugs them
 * into the clsDataBase print flow. m_mthGetMainData takes creation dates and keys from
 * clsInitEMRModule by patient ID and makes a clsMainData_VO entry for each pair. m_mthBeginPrint
 * saves the chosen entry's key in m_strRecordID after the base call. Page drawing and the end of
 * printing are handled by the base class.
 */
using jalmeDor.Base.PatientReport.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ris.ValueObject;
using System.Drawing.Printing;
using System.Windows.Forms;
namespace jalmeDor.Emr.Allcase.Print
{
    public class clsEMR_CoronaryArteryReport : clsDataBase
    {
        /// <summary>
        /// Key of the entry being printed; replaced on every m_mthBeginPrint call.
        /// </summary>
        string m_strRecordID;

   
        public clsEMR_CoronaryArteryReport()
        {
            strBillName = "冠状动脉造影检查及PCI报告"; //名称
            strClassName = "冠状动脉造影检查及PCI报告"; //类别名称
            _ImageIndex = 1;
          
            strParentNodeName = "图文工作站"; //父节点
            
        }

        public override long m_mthGetMainData(clsParameter_VO objP,string p_strHjalririaId )
        {

            clsDataServer objDServer = new clsDataServer();
            

            // Only a UseFlag of 2 rebuilds the list; otherwise the earlier _objDataArr stays.
            if (this.UseFlag == 2)
            {
                clsInitEMRModule ressult=new clsInitEMRModule();
                string[] time = null;
                string[] datenum = null;
                // Queries by strPatientID; each index in time matches the key at the same index in
                // datenum.
                ressult.m_lngGetCreateDateByPatientID(objP.strPatientID, "ceateddate", "frmCoronaryArteryReport",
                                                      out time, out datenum);
                // If time is null or empty nothing is replaced. datenum is read with the same i,
                // so it needs at least as many items as time.
                if (time != null)
                    if (time.Length != 0)
                    {
                        _objDataArr = new clsMainData_VO[time.Length];
                        for (int i = 0; i < time.Length; i++)
                        {
                            _objDataArr[i] = new clsMainData_VO();
                            _objDataArr[i].strName = "冠状动脉造影检查及PCI报告";
                            _objDataArr[i].strID = objP.strPatientID;
                            _objDataArr[i].strCreatDate = time[i];
                            // The record key goes into strInHjalririaDate, and m_mthBeginPrint
                            // reads it back from there.
                            _objDataArr[i].strInHjalririaDate = datenum[i];
                            _objDataArr[i].strOperator = "";
                        }

                    }

            }
          
            // Called for every UseFlag; its return value is passed straight back.
            return  base.m_mthGetMainData(objP,p_strHjalririaId);
          
        }
        public override void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName,PrintDocument pdc)

        {
            base.m_mthBeginPrint(objMD, p_strHjalririaId, p_strHjalririaName, pdc);
            m_strRecordID = objMD.strInHjalririaDate;

        }

        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            
            // No work of its own; base.m_mthPrintPage draws the page.
            base.m_mthPrintPage(e);

        }
        public override void m_mthEndPrint()
        {
             base.m_mthEndPrint();
        }
    }
}
