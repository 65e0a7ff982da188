/*
 * Prints a resident's check-up record through the print-tool interface. The caller first creates
 * the drawing resources, then passes in the resident and the record, optionally with four history
 * lists. Each page callback then hands off to one of four page routines, chosen by a page counter
 * that wraps back to 1 after page 4. The resources made in m_mthInitPrintTool are released in
 * m_mthDisposePrintTools, so init must run before dispose.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using jalmeDor;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem {
  public partial class clsCheckUpRecordPrintTool_PS : infPrintTool {
    /// <summary>
    /// The fonts, pen and brush stay null until m_mthInitPrintTool runs.
    /// </summary>
    private Font m_fotTitleFont;
    private Font m_fotSubTitleFont;
    private Font m_fotContentFont;
    private Pen m_GridPen;
    private SolidBrush m_slbBrush;
        /// <summary>
        /// Either m_mthSetPrintInfo overload sets this.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO = null;
        private clsCheckUpRecord_VO m_objCurrentRecordContent = null;

        /// <summary>
        /// Only the six-argument overload assigns these lists; otherwise they stay null.
        /// </summary>
        private List<clsInhjalririaHistory_VO> m_lstInhjalririaHistory = null;
        private List<clsFamilyBedHistory_VO> m_lstFamilyBedHistory = null;
        private List<clsMainUseMedicine_VO> m_lstMainUseMedicine = null;
        private List<clsUnLayOutVaccinate_VO> m_lstUnLayOutVaccinate = null;

        public void m_mthInitPrintTool(object p_objArg) {
      m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
      m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
      m_fotContentFont = new Font("SimSun", 10.5f);
      m_GridPen = new Pen(Color.Black, 1f);
      m_slbBrush = new SolidBrush(Color.Black);
    }

        /// <summary>
        /// The record arrives as object and is cast; a different type throws InvalidCastException,
        /// while null stays null.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent) {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objCurrentRecordContent = (clsCheckUpRecord_VO)p_objCurrentRecordContent;
        }

        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, clsCheckUpRecord_VO p_objCurrentRecordContent, List<clsInhjalririaHistory_VO> p_lstInhjalririaHistory, List<clsFamilyBedHistory_VO> p_lstFamilyBedHistory, List<clsMainUseMedicine_VO> p_lstMainUseMedicine, List<clsUnLayOutVaccinate_VO> p_lstUnLayOutVaccinate) {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objCurrentRecordContent = p_objCurrentRecordContent;
            m_lstInhjalririaHistory = p_lstInhjalririaHistory;
            m_lstFamilyBedHistory = p_lstFamilyBedHistory;
            m_lstMainUseMedicine = p_lstMainUseMedicine;
            m_lstUnLayOutVaccinate = p_lstUnLayOutVaccinate;

        }

    public void m_mthSetPrintContent(object p_objContent) {
    }

      public void m_mthInitPrintContent() {
          // With no record, the user gets an information box and setup stops here.
          if (m_objCurrentRecordContent == null) {
              MessageBox.Show("居民尚没有体检记录。", "提示", MessageBoxButtons.OK);
              return;
          }

      }

    public object m_objGetPrintInfo() {
      return null;
    }

    /// <summary>
    /// Each resource is disposed without a null check, so this needs a prior m_mthInitPrintTool
    /// call.
    /// </summary>
    public void m_mthDisposePrintTools(object p_objArg) {
      m_fotTitleFont.Dispose();
      m_fotSubTitleFont.Dispose();
      m_fotContentFont.Dispose();
      m_GridPen.Dispose();
      m_slbBrush.Dispose();
    }

    public void m_mthBeginPrint(object p_objPrintArg) {
    }

        /// <summary>
        /// The counter picks the page routine and the argument is cast to PrintPageEventArgs; a
        /// value outside 1 to 4 prints nothing but still advances.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg) {
            if (m_intPage == 1)
            {
                m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
            }
            else if (m_intPage == 2)
            {
                m_mthPrintPageSub1((PrintPageEventArgs)p_objPrintArg);
            }
            else if (m_intPage == 3)
            {
                m_mthPrintPageSub2((PrintPageEventArgs)p_objPrintArg);
            }
            else if (m_intPage == 4)
            {
                m_mthPrintPageSub3((PrintPageEventArgs)p_objPrintArg);
            }
            m_intPage++;
            // For example, after page 4 the counter becomes 5 and resets to 1, so the next call
            // prints page 1.
            if (m_intPage > 4)
            {
                m_intPage = 1;
            }
        }

    public void m_mthEndPrint(object p_objPrintArg) {
    }
  }
}
