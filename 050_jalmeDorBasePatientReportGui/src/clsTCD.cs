/*
 * Lists a patient's TCD reports under the 脑电图 node and prints one through a report printer loaded
 * by reflection. m_mthGetMainData turns report rows into entries, and m_mthBeginPrint loads the
 * chosen report into objItem. m_mthPrintPage draws it and m_mthEndPrint clears it, so a print job
 * depends on m_mthBeginPrint running before any page.
 */
using System;
using jalmeDor;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject;
using System.Data;
using jalmeDor.Base.Class.Public;
using jalmeDor.Ris.ValueObject;
using System.Drawing.Printing;

namespace jalmeDor.Base.PatientReport.Gui
{
    /// <summary>
    /// TCD
    /// </summary>
    public class clsTCD : clsDataBase
    {
        public clsTCD()
        {
            this.strBillName = "TCD";
            this.strClassName = "TCD";
            this.strParentNodeName = "脑电图";
            this._ImageIndex = 4;
            this.UseFlag = 2;
            this._IsShowPrint = true;
        }

        public override long m_mthGetMainData(clsParameter_VO objP, string p_strHjalririaId)
        {
            clsDataServer objRIS = new clsDataServer();
            DataTable dtOld = null;
            // Rows are fetched only when UseFlag matches Real; otherwise dtOld stays null.
            if (UseFlag == (int)jalmeDor.Base.ValueObject.enuInstrReport.Real)
            {
                long lngResult = objRIS.m_mthLoadNodes(objP.strPatientID, p_strHjalririaId, out dtOld, (int)enuReportType.TCD_REPORT);
            }

            // An empty or missing table leaves _objDataArr untouched rather than replacing it with
            // an empty array.
            if (dtOld != null && dtOld.Rows.Count > 0)
            {
                this._objDataArr = new jalmeDor.Base.ValueObject.clsMainData_VO[dtOld.Rows.Count];
                for (int i = 0; i < dtOld.Rows.Count; i++)
                {
                    this._objDataArr[i] = new jalmeDor.Base.ValueObject.clsMainData_VO();
                    this._objDataArr[i].strName = "TCD";
                    this._objDataArr[i].strID = dtOld.Rows[i]["REPORTID"].ToString().Trim();
                    this._objDataArr[i].strCreatDate = dtOld.Rows[i]["MODIFY_DAT"].ToString().Trim();
                    this._objDataArr[i].strOperator = "";
                }
            }
            return base.m_mthGetMainData(objP, p_strHjalririaId);
        }

        private jalmeDor.Ris.ValueObject.clsRIS_TCD_REPORT_VO objItem;

        public override void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName, PrintDocument document)
        {
            clsDcl_ShowReports objService = new clsDcl_ShowReports();
            // The loaded report is held in objItem until m_mthEndPrint; a failed load leaves it
            // null, and m_mthPrintPage then cancels.
            long lngRes = objService.m_mthGetTCDInfo(objMD.strID, p_strHjalririaId, out this.objItem);
        }

        public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Without a report the page is cancelled and the method returns before any drawing.
            if (this.objItem == null)
            {
                e.Cancel = true;
                return;
            }
            // The TCD printer type is resolved by name on each page and bound dynamically, so
            // mismatched members fail only at run time.
            dynamic objPrintTool = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Ris.Print.Gui.dll").CreateInstance("jalmeDor.Ris.Print.Gui.clsPrint_RISTCDReport");
            objPrintTool.objReportVO = this.objItem;
            objPrintTool.m_mthInitPrintTool(null);
            objPrintTool.m_mthPrintPage(e);
            base.m_mthPrintPage(e);
        }
        public override void m_mthEndPrint()
        {
            this.objItem = null;
            base.m_mthEndPrint();
        }
    }
}
