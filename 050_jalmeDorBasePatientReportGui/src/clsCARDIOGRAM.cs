/*
 * Lists a patient's ECG reports and prints a chosen one, either as a structured report or as a
 * waveform drawn from FDA XML. m_mthGetMainData builds the selectable entries. m_mthBeginPrint
 * reads the chosen entry's name to pick the data source and print settings, and stores them in
 * fields. m_mthPrintPage draws each page from that stored state through a print tool loaded at run
 * time, and m_mthEndPrint clears the structured report. For one print job the begin, page and end
 * calls must run in that order, because the page method reads only what m_mthBeginPrint left
 * behind.
 */
using System;
using System.Linq;
using System.Xml;
using jalmeDor;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject;
using System.Data;
using jalmeDor.Base.Class.Public;
using jalmeDor.Ris.ValueObject;
using System.Drawing.Printing;
using System.Drawing;

namespace jalmeDor.Base.PatientReport.Gui
{
    /// <summary>
    /// 心电图
    /// </summary>
    public class clsCARDIOGRAM : clsDataBase
    {
        /// <summary>
        /// FDA waveform XML fetched in m_mthBeginPrint; when no structured report is held, a
        /// non-empty value selects the waveform branch of m_mthPrintPage.
        /// </summary>
        private string p_strFDAXML;
        /// <summary>
        /// Drawing rectangle handed to the ECG painter on every waveform page, set in
        /// m_mthBeginPrint.
        /// </summary>
        private RectangleF PrintDocumentPrintArea;
        bool is50mm = false;
        bool PaintBox = false;
        /// <summary>
        /// Set true by m_mthBeginPrint and cleared after the first waveform page is drawn, so it
        /// marks the first page of a job.
        /// </summary>
        bool startPrint = false;
        public clsCARDIOGRAM()
        {
            this.strBillName = "心电图";
            this.strClassName = "心电图";
            this.strParentNodeName = "心电图";
            this._ImageIndex = 4;
            this.UseFlag = 2;
            this._IsShowPrint = true;
        }

        public override long m_mthGetMainData(clsParameter_VO objP, string p_strHjalririaId)
        {
            clsDataServer objRIS = new clsDataServer();
            DataTable dtOld = null, dtFDA = null;
            // FDA rows are loaded with type -1 whatever UseFlag holds, while the older report rows
            // below are loaded only when UseFlag matches Real.
            long lngRtn = objRIS.m_mthLoadNodes(objP.strPatientID, p_strHjalririaId, out dtFDA, -1);
            if (UseFlag == (int)jalmeDor.Base.ValueObject.enuInstrReport.Real)
            {
                long lngResult = objRIS.m_mthLoadNodes(objP.strPatientID, p_strHjalririaId, out dtOld, (int)enuReportType.CARDIOGRAM);
            }
            int intOld = 0;
            if (dtOld != null)
                intOld = dtOld.Rows.Count;
            int intFDA = 0;
            if (dtFDA != null)
                intFDA = dtFDA.Rows.Count * 4;
            this._objDataArr = new jalmeDor.Base.ValueObject.clsMainData_VO[intOld + intFDA];
            if(dtOld != null && dtOld.Rows.Count>0)
            {
                for (int i = 0; i < dtOld.Rows.Count; i++)
                {
                    // Old reports are placed after the last FDA slot, offset by intFDA.
                    this._objDataArr[intFDA + i] = new jalmeDor.Base.ValueObject.clsMainData_VO();
                    this._objDataArr[intFDA + i].strName = "心电图";
                    this._objDataArr[intFDA + i].strID = dtOld.Rows[i]["REPORTID"].ToString().Trim();
                    this._objDataArr[intFDA + i].strCreatDate = dtOld.Rows[i]["MODIFY_DAT"].ToString().Trim();
                    this._objDataArr[intFDA + i].strOperator = "";
                }
            }
            if (dtFDA != null)
            {
                for (int i = 0; i < dtFDA.Rows.Count; i++)
                {
                    // The four entries share one report ID and date and differ only in name;
                    // m_mthBeginPrint reads "FDA", "50mm" and "格子" out of that name, so these
                    // strings drive how the entry is printed and must keep those substrings.
                    this._objDataArr[i * 4] = new jalmeDor.Base.ValueObject.clsMainData_VO();
                    this._objDataArr[i * 4].strName = "心电图(FDA_50mm/s)_绘制格子";
                    this._objDataArr[i * 4].strID = dtFDA.Rows[i]["REPORTID"].ToString().Trim();
                    this._objDataArr[i * 4].strCreatDate = dtFDA.Rows[i]["MODIFY_DAT"].ToString().Trim();
                    this._objDataArr[i * 4].strOperator = "";
                    this._objDataArr[i * 4 + 1] = new jalmeDor.Base.ValueObject.clsMainData_VO();
                    this._objDataArr[i * 4 + 1].strName = "心电图(FDA_25mm/s)_绘制格子";
                    this._objDataArr[i * 4 + 1].strID = dtFDA.Rows[i]["REPORTID"].ToString().Trim();
                    this._objDataArr[i * 4 + 1].strCreatDate = dtFDA.Rows[i]["MODIFY_DAT"].ToString().Trim();
                    this._objDataArr[i * 4 + 1].strOperator = "";
                    this._objDataArr[i * 4 + 2] = new jalmeDor.Base.ValueObject.clsMainData_VO();
                    this._objDataArr[i * 4 + 2].strName = "心电图(FDA_50mm/s)";
                    this._objDataArr[i * 4 + 2].strID = dtFDA.Rows[i]["REPORTID"].ToString().Trim();
                    this._objDataArr[i * 4 + 2].strCreatDate = dtFDA.Rows[i]["MODIFY_DAT"].ToString().Trim();
                    this._objDataArr[i * 4 + 2].strOperator = "";
                    this._objDataArr[i * 4 + 3] = new jalmeDor.Base.ValueObject.clsMainData_VO();
                    this._objDataArr[i * 4 + 3].strName = "心电图(FDA_25mm/s)";
                    this._objDataArr[i * 4 + 3].strID = dtFDA.Rows[i]["REPORTID"].ToString().Trim();
                    this._objDataArr[i * 4 + 3].strCreatDate = dtFDA.Rows[i]["MODIFY_DAT"].ToString().Trim();
                    this._objDataArr[i * 4 + 3].strOperator = "";
                }
            }

            return base.m_mthGetMainData(objP, p_strHjalririaId);
        }
        private jalmeDor.Ris.ValueObject.clsRIS_CardiogramReport_VO objItem;

        public override void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName, System.Drawing.Printing.PrintDocument document)
        {
            clsDcl_ShowReports objService = new clsDcl_ShowReports();
            
            // Width is taken from the printable area's height and height from its width, matching
            // the landscape orientation set below for FDA entries.
            PrintDocumentPrintArea = new RectangleF(0, 0, document.PrinterSettings.DefaultPageSettings.PrintableArea.Height - document.PrinterSettings.DefaultPageSettings.PrintableArea.Y, document.PrinterSettings.DefaultPageSettings.PrintableArea.Width - document.PrinterSettings.DefaultPageSettings.PrintableArea.X);
            if (objMD.strName.Contains("FDA"))
            {
                document.DefaultPageSettings.Landscape = true;
                objService.m_mthGetECGFDAxml(objMD.strID, out p_strFDAXML);
                // The 50mm choice later sets a paint count of 50 and a two-page job; otherwise 25
                // and one page.
                if (objMD.strName.Contains("50mm"))
                    is50mm = true;
                else is50mm = false;
                // Entries named with "格子" ask the painter to draw the grid.
                if (objMD.strName.Contains("格子"))
                    PaintBox = true;
                else PaintBox = false;
                startPrint = true;
            }
            else
            {
                // m_mthPrintPage checks objItem before the stored XML, so a report loaded here
                // takes precedence over any XML still held.
                long lngRes = objService.m_mthGetCARDIOGRAMInfo(objMD.strID, out this.objItem);
            }
        }

        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            // When nothing was loaded the page is cancelled; execution continues, but both
            // branches below are then skipped.
            if (this.objItem == null && string.IsNullOrEmpty(p_strFDAXML))
            {
                e.Cancel = true;
            }

            if (this.objItem != null)
            {
                // The report printer is resolved by type name from a DLL in the startup folder on
                // every page; because it is dynamic, a missing member shows up only at run time.
                dynamic objPrintTool = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Ris.Print.Gui.dll").CreateInstance("jalmeDor.Ris.Print.Gui.clsPrint_RISCardiogramReport");
                objPrintTool.objReportVO = this.objItem;
                objPrintTool.m_mthInitPrintTool(null);
                objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
            else if(!string.IsNullOrEmpty(p_strFDAXML))
            {
                dynamic printTool = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Ris.Opr.ECG.Gui.dll").CreateInstance("jalmeDor.Ris.Opr.ECG.Gui.ECGPaintHelp");
                XmlDocument xml = new XmlDocument();
                // The stored XML is parsed again on every page.
                xml.LoadXml(p_strFDAXML);
                int PaintCount = 25;
                if (is50mm)
                {
                    PaintCount = 50;
                }

                // For 50mm the first page requests another; on the second call startPrint is
                // already false, so HasMorePages stays false and the job ends after two pages.
                if (startPrint && is50mm)
                {
                    e.HasMorePages = true;
                }

                // startPrint tells the painter whether this is the first page; it is cleared right
                // after, so later pages see false.
                printTool.PaintECG(xml, e.Graphics, PrintDocumentPrintArea, startPrint, PaintCount, 10, PaintBox);
                startPrint = false;
                base.m_mthPrintPage(e);
            }

        }
        public override void m_mthEndPrint()
        {
            // Only the structured report is cleared; the waveform fields are overwritten by the
            // next m_mthBeginPrint of an FDA entry.
            this.objItem = null;
            base.m_mthEndPrint();
        }
    }
}
