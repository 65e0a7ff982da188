/*
 * Lists one patient's requests of a single kind and prints the chosen one through FormPrinter,
 * plugging into the clsDataBase print flow by overriding its data and print methods.
 * m_mthGetMainData has clsInitEMRModule return apply dates and request keys by card ID and makes a
 * clsMainData_VO entry for each. m_mthBeginPrint builds a FormPrinter for the chosen entry's key.
 * m_mthPrintPage then draws each page with that same FormPrinter.
 */
using jalmeDor.Base.PatientReport.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ris.ValueObject;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Mt.Ris.Gui;

namespace jalmeDor.Emr.Allcase.Print
{
    public class clsEMR_ApplyType03 : clsDataBase
    {
        string m_strRecordID;
        /// <summary>
        /// Null until m_mthBeginPrint creates it, and m_mthPrintPage calls it directly, so printing
        /// pages requires m_mthBeginPrint to have run first.
        /// </summary>
        FormPrinter objPrint;
        public clsEMR_ApplyType03()
        {
            strBillName = "脑电图检查申请单"; //名称
            strClassName = "脑电图检查申请单"; //类别名称
            _ImageIndex = 1;
          
            strParentNodeName = "图文工作站"; //父节点
            
        }

        public override long m_mthGetMainData(clsParameter_VO objP,string p_strHjalririaId )
        {

            clsDataServer objDServer = new clsDataServer();
            

            // The list is filled here only for UseFlag 2; other values keep the existing
            // _objDataArr.
            if (this.UseFlag == 2)
            {
                clsInitEMRModule ressult=new clsInitEMRModule();
                string[] time = null;
                string[] datenum = null;
                // Dates and keys arrive as two arrays matched by index; "10" is the third
                // argument, where this class differs from the other request classes.
                ressult.m_lngGetApplyByPatientID(objP.strCardID, "Applydate", "10", out time, out datenum);
                // A null or empty result leaves the list as it was. Each i also reads datenum, so
                // datenum needs at least time.Length items.
                if (time != null)
                    if (time.Length != 0)
                    {
                        _objDataArr = new clsMainData_VO[time.Length];
                        for (int i = 0; i < time.Length; i++)
                        {
                            _objDataArr[i] = new clsMainData_VO();
                            _objDataArr[i].strName = "脑电图检查申请单";
                            _objDataArr[i].strID = objP.strPatientID;
                            _objDataArr[i].strCreatDate = time[i];
                            // The request key travels in strInHjalririaDate, and m_mthBeginPrint
                            // reads it back.
                            _objDataArr[i].strInHjalririaDate = datenum[i];
                            _objDataArr[i].strOperator = "";
                        }

                    }


                
            }
          
            // Called for every UseFlag; its result is what this method returns.
            return  base.m_mthGetMainData(objP,p_strHjalririaId);
           
        }
        public override void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName, PrintDocument pdc)
        {
            
            base.m_mthBeginPrint(objMD, p_strHjalririaId, p_strHjalririaName,pdc);
            objPrint = new FormPrinter();
            // Comes after the base call and hands FormPrinter the key saved in m_mthGetMainData,
            // which picks the request to preview.
            objPrint.PrintPreviewInvoke(objMD.strInHjalririaDate);
            m_strRecordID = objMD.strInHjalririaDate;


        }

        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            // Draws with the FormPrinter from m_mthBeginPrint, using a null sender, then runs the
            // base page handling.
            objPrint.printDoc_PrintPage(null, e);
            base.m_mthPrintPage(e);

        }
        public override void m_mthEndPrint()
        {
             base.m_mthEndPrint();
        }
    }
}
