/*
 * Picks a report print tool from clsGetPrintToolFactory by form class name and drives it through
 * System.Drawing.Printing events. BeginPrint lets the tool create its drawing objects, each
 * PrintPage has it draw content and then frame, and EndPrint resets it. The array constructor
 * prints one page per record ID, advancing m_intFormNO on each PrintPage call until the last ID.
 * For the three workstation forms, the record ID is handed to the tool as its patient ID and its
 * record table is set to null, which makes the tool rebuild its data object.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using System.Drawing.Printing;
using System.Windows.Forms;


namespace jalmeDor.Ris.Opr.US.Gui
{
    /// <summary>
    /// Links a print tool chosen by form name to a PrintDocument. The factory receives the form
    /// class name prefixed with "jalmeDor.".
    /// </summary>
    public class clsApplyReportPrintServ
    {
        #region Members
        private string m_strFormFullName;
        private string m_strRecordID;
        private int m_intFormCount;
        private int m_intFormNO;
        private List<string> m_LstPrintImageID;
        /// <summary>
        /// Stays null when the array constructor receives an empty form name, which is why every
        /// handler checks it.
        /// </summary>
        public clsApplyReportPrintBase m_objPrintTool;
        private  string[] m_strRID;
        #endregion
        #region Constructor
        public clsApplyReportPrintServ(clsApplyReportPrintBase p_objPrintTool)
        {
            m_objPrintTool = p_objPrintTool;
        }
        public clsApplyReportPrintServ(string p_strFormCLSName, string p_strRecordID)
        {
            m_strFormFullName = "jalmeDor." + p_strFormCLSName;
            clsGetPrintToolFactory objGetPrintToolFactory = new clsGetPrintToolFactory();
            m_objPrintTool = objGetPrintToolFactory.m_objGetARPrintTool(m_strFormFullName);
            m_strRecordID = p_strRecordID;
            // For these three forms, the record ID becomes the tool's patient ID, and assigning
            // null to m_DtbRecord makes the tool run m_objGetDataStream. Other forms go through
            // m_mthSetPrintContent instead.
            if (p_strFormCLSName == "frmBultrasoundWorkStation" || p_strFormCLSName == "frmESWorkStation"||p_strFormCLSName=="frmPathologyWorkStation")
            {
                m_objPrintTool.m_StrPatientID = m_strRecordID;
                m_objPrintTool.m_DtbRecord = null;
            }
            else
            {
                m_mthSetPrintContent();
            }
        }
        public clsApplyReportPrintServ(string p_strFormCLSName, string p_strRecordID,List<string> p_lstPrintImageID)
        {
            m_strFormFullName = "jalmeDor." + p_strFormCLSName;
            clsGetPrintToolFactory objGetPrintToolFactory = new clsGetPrintToolFactory();
            m_objPrintTool = objGetPrintToolFactory.m_objGetARPrintTool(m_strFormFullName);
            m_strRecordID = p_strRecordID;
            m_LstPrintImageID = p_lstPrintImageID;
            // The selected image IDs are given to the tool before the null assignment, so they are
            // already in place when m_objGetDataStream runs.
            if(p_strFormCLSName=="frmBultrasoundWorkStation"||p_strFormCLSName=="frmESWorkStation"||p_strFormCLSName=="frmPathologyWorkStation")
            {
                m_objPrintTool.m_StrPatientID = m_strRecordID;
                m_objPrintTool.m_LstPrintImageID = m_LstPrintImageID;
                m_objPrintTool.m_DtbRecord = null;
            }
            else
            {
                m_mthSetPrintContent();
            }
        }

        /// <summary>
        /// Prints every record in p_strRecordIDArr within one document, previewing first when
        /// blnIsDirectPrint is false. The array must not be null, and an empty form name returns
        /// with no tool and no printing.
        /// </summary>
        public clsApplyReportPrintServ(string p_strFormCLSName, string[] p_strRecordIDArr, bool blnIsDirectPrint)
        {
            if (p_strFormCLSName == "")
            {
                return;
            }
            m_intFormNO = 0;
            // The count feeds the last-page test in pdc_PrintPage.
            m_intFormCount = p_strRecordIDArr.Length;
            m_strFormFullName = "jalmeDor." + p_strFormCLSName;
            m_strRID = p_strRecordIDArr;
            clsGetPrintToolFactory objGetPrintToolFactory = new clsGetPrintToolFactory();
            m_objPrintTool = objGetPrintToolFactory.m_objGetARPrintTool(m_strFormFullName);
            PrintDocument pdc = new PrintDocument();
            pdc.BeginPrint += new PrintEventHandler(pdc_BeginPrint);
            pdc.EndPrint += new PrintEventHandler(pdc_EndPrint);
            pdc.PrintPage += new PrintPageEventHandler(pdc_PrintPage);
            if (!blnIsDirectPrint)
            {
                // The preview fills the primary screen and ShowDialog blocks until it closes; the
                // preview renders its pages through the same three handlers.
                PrintPreviewDialog prePdc = new PrintPreviewDialog();
                prePdc.Document = pdc;
                Screen scrScrern = Screen.PrimaryScreen;
                prePdc.Bounds = scrScrern.Bounds;
                prePdc.ShowDialog();
            }
            else
            {
                pdc.Print();
            }
        }

        #endregion 

        #region Methods
        public void m_mthShowPreview()
        {

        }
        /// <summary>
        /// Prints to the default printer with the tool a constructor already prepared. Without
        /// m_strRID, as with the single-record constructors, only one page is printed.
        /// </summary>
        public void m_mthDirectPrint()
        {
            PrintDocument pdc = new PrintDocument();
            pdc.BeginPrint += new PrintEventHandler(pdc_BeginPrint);
            pdc.EndPrint += new PrintEventHandler(pdc_EndPrint);
            pdc.PrintPage += new PrintPageEventHandler(pdc_PrintPage);
            pdc.Print();
        }
        private void m_mthSetPrintContent()
        {
        } 
        #endregion
        #region Event

        private void m_ppdPrintPreview_m_evtBeginPrint(object sender, PrintEventArgs e)
        {
            if (m_objPrintTool != null)
            {
                m_objPrintTool.m_mthBeginprint(sender, e);
            }
        }
        private void m_ppdPrintPreview_m_evtEndPrint(object sender, PrintEventArgs e)
        {
            if (m_objPrintTool != null)
            {
                m_objPrintTool.m_mthEndPrint(sender, e);
            }
        }
        private void m_ppdPrintPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            if (m_objPrintTool != null)
            {
                m_objPrintTool.m_mthPrintContent(sender, e);
            }
        }
        private void m_ppdPrintPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            if (m_objPrintTool != null)
            {
                m_objPrintTool.m_mthPrintFrame(sender, e);
            }
        }

        private void pdc_BeginPrint(object sender, PrintEventArgs e)
        {
            // Restarting at the first record on each pass means printing from the preview begins
            // again at index 0.
            m_intFormNO = 0;
            if (m_objPrintTool != null)
            {
                m_objPrintTool.m_mthBeginprint(sender, e);
            }
        }
        private void pdc_EndPrint(object sender, PrintEventArgs e)
        {
            if (m_objPrintTool != null)
            {
                m_objPrintTool.m_mthEndPrint(sender, e);
            }
        }
        /// <summary>
        /// Runs once per page. An exception is logged through clsLogText instead of reaching the
        /// printing framework.
        /// </summary>
        private void pdc_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                if (m_strRID != null)
                {
                    m_strRecordID = m_strRID[m_intFormNO];
                    m_mthSetPrintContent();
                }
                if (m_objPrintTool != null)
                {
                    m_objPrintTool.m_mthPrintContent(sender, e);
                    m_objPrintTool.m_mthPrintFrame(sender, e);
                    e.HasMorePages = true;
                    // With three IDs, calls at m_intFormNO 0 and 1 request another page, and the
                    // call at 2 equals 3 − 1 and ends the job. Without an ID array, the job ends
                    // after one page.
                    if (m_intFormNO == (m_intFormCount - 1)||m_strRID==null)
                    {
                        e.HasMorePages = false;
                        return;
                    }
                }
                // Reached only when more pages follow, or when there is no tool.
                m_intFormNO++;
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// These public overloads pass a null sender, so outside code can drive the same handlers
        /// with its own event arguments. The tool's methods then receive that null sender.
        /// </summary>
        public void  pdc_BeginPrint(System.Drawing.Printing.PrintEventArgs e)
        {   
            pdc_BeginPrint(null, e);
        }

        public void pdc_PrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            pdc_PrintPage(null, e);

        }

        public void pdc_EndPrint(System.Drawing.Printing.PrintEventArgs e)
        {
            pdc_EndPrint(null,e);
        }

        #endregion

    }
      
}
