/*
 * Defines operators that act on the view box. Each one reads the active cell from
 * m_viewBox.Current, changes how that cell (or every cell) is shown through the ActiveX view box,
 * and then calls ApplyHighQuality. The mouse-driven operators use the current drag offsets in
 * three ways: the color operator steps a per-cell float in m_arrBogusColor, the window operator
 * adds offsets to static counters until they pass a threshold, and the scale operator nudges the
 * cell's current zoom. The other operators apply a preset window, a window or font chosen in a
 * dialog, or copy one cell's zoom and pan to all cells.
 */
using System;
using System.Linq;
using AxVBoxLib;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    public class BugnosOperator : clsVbOperator
    {
        public BugnosOperator(ctlViewBox viewBox) : base(viewBox) { }

        public override void Operator()
        {
            VbCurrentInfo cInfo = m_viewBox.Current;
            // The array belongs to the view box, so each cell's fractional position carries over
            // between calls.
            float[] Biangsemau = m_viewBox.m_arrBogusColor;
            AxVBox viewBox = m_viewBox.ViewBox;
            int intActiveIndex = cInfo.m_activeCellIndex;
            // Marks the cell so that the next ReversedPhaseOperator toggle resets it to 0.
            m_viewBox.Cells[intActiveIndex].blnBugnosOperator = true;
            // A drag whose summed offsets are zero or positive steps forward, and a negative sum
            // steps backward.
            if (cInfo.m_offsetX + cInfo.m_offsetY >= 0)
            {
                // Wraps past the top. 10.9 becomes 11.1 and shows 11. On the next call 11.1 >= 11,
                // so the value resets to -1, adds 0.2 to get -0.8, and the int cast truncates that
                // to 0.
                if (Biangsemau[intActiveIndex] >= 11)
                    Biangsemau[intActiveIndex] = -1;
                Biangsemau[intActiveIndex] = Biangsemau[intActiveIndex] + (float)0.2;
                viewBox.BogusColor(intActiveIndex, (int)Biangsemau[intActiveIndex]);
            }

            else
            {
                // Wraps below zero: at 0 the value becomes 12, and minus 0.2 gives 11.8, which
                // shows as 11.
                if (Biangsemau[intActiveIndex] <= 0)
                    Biangsemau[intActiveIndex] = 12;
                Biangsemau[intActiveIndex] = Biangsemau[intActiveIndex] - (float)0.2;
                viewBox.BogusColor(intActiveIndex, (int)Biangsemau[intActiveIndex]);
            }
            ApplyHighQuality();
        }
    }
    public class ClearBugnosColorOperator : clsVbOperator
    {
        public ClearBugnosColorOperator(ctlViewBox viewBox) : base(viewBox) { }

        public override void Operator()
        {
            VbCurrentInfo cInfo = m_viewBox.Current;
            m_viewBox.ViewBox.BogusColor(cInfo.m_activeCellIndex, 0);
            ApplyHighQuality();
        }
    }
    public class ChangeWinWidthOperator : clsVbOperator
    {
        /// <summary>
        /// Static, so the running totals are shared by every instance and carry over even when a
        /// new operator is created for each drag step.
        /// </summary>
        static int m_intX;
        static int m_intY;

        public ChangeWinWidthOperator(ctlViewBox viewBox) : base(viewBox) { }

        public override void Operator()
        {
            VbCurrentInfo cInfo = m_viewBox.Current;
            m_intX += cInfo.m_offsetX;
            m_intY += cInfo.m_offsetY;
            int intActiveIndex = cInfo.m_activeCellIndex;
            // Example: X offsets of 4, 4 and 4 add up to 4, 8 and 12, so only the third call
            // applies, passing 12 (24 with Ctrl held).
            if (Math.Abs(m_intX) > 10 || Math.Abs(m_intY) > 10)
            {

                if (m_viewBox.IsCtrl)
                {
                    m_intX = m_intX + m_intX;
                    m_intY = m_intY + m_intY;
                }
                m_viewBox.ViewBox.WindowEx((uint)intActiveIndex, (float)m_intX, (float)m_intY);

                // With Alt held, SetWindowAll runs after the active cell has been windowed.
                if (m_viewBox.IsAlt)
                {
                    m_viewBox.SetWindowAll();
                }
                // The totals reset only after a change is applied, so smaller moves keep adding up
                // until they cross the threshold.
                m_intX = 0;
                m_intY = 0;
                ApplyHighQuality();
            }
        }

    }
    public class SetWinWidthAllOperator : clsVbOperator
    {
        public SetWinWidthAllOperator(ctlViewBox viewBox) : base(viewBox) { }
        public override void Operator()
        {
            // -1 means the active cell holds no image, so nothing is copied to the other cells.
            if (m_viewBox.axViewBox.GetImageIndexOfCell(m_viewBox.Current.m_activeCellIndex) == -1)
            {
                return;
            }
            m_viewBox.SetWindowAll();
            ApplyHighQuality();
        }
    }
    public class SetDicomTextFontOperator : clsVbOperator
    {
        public SetDicomTextFontOperator(ctlViewBox viewBox) : base(viewBox) { }
        public override void Operator()
        {
            System.Windows.Forms.FontDialog FontDialog = new System.Windows.Forms.FontDialog();
            FontDialog.Font = m_viewBox.DefaultFont;
            if (FontDialog.ShowDialog() == DialogResult.OK)
            {
                // The dialog starts from DefaultFont and cancelling changes nothing. The height
                // comes from m_intGetHeight, so a 12 pt font gives 12 / 72 * 96 = 16.
                m_viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(FontDialog.Font), FontDialog.Font.Name);
                ApplyHighQuality();
            }
        }
    }
    public class SetWindowLevelOperator : clsVbOperator
    {
        public SetWindowLevelOperator(ctlViewBox viewBox) : base(viewBox) { }
        public override void Operator()
        {
            if (m_viewBox.WinWidthData != null)
            {
                string str = string.Empty;
                // The Tag text of the current command control is the key looked up in the preset
                // table, and without a current command nothing happens.
                if (m_viewBox.m_ctlCurrentCmd != null)
                {
                    str = m_viewBox.m_ctlCurrentCmd.Tag.ToString();
                }
                else
                {
                    return;
                }
                string[] winWidthData = null;
                int intWidth = 0, intCenter = 0;
                int index = m_viewBox.axViewBox.GetActiveCellIndex();
                foreach (DataRow dr in m_viewBox.WinWidthData.Rows)
                {
                    // This is a substring match on the first column, so the first matching row in
                    // table order wins and the loop returns after it.
                    if (dr[0].ToString().Contains(str))
                    {
                        // The second column holds "width,center", so "400,40" gives width 400 and
                        // center 40.
                        winWidthData = dr[1].ToString().Split(',');
                        // A malformed or short entry throws and the exception is swallowed, which
                        // leaves the window unchanged, but the high-quality pass still runs.
                        try
                        {
                            intWidth  = Convert.ToInt32(winWidthData[0]);
                            intCenter = Convert.ToInt32(winWidthData[1]);

                            m_viewBox.axViewBox.SetCellWindow(index,(float) intWidth,(float) intCenter);
                        }
                        catch 
                        { }
                                             
                        ApplyHighQuality();
                        return;
                    }
                }
            }
        }
    }
    public class SetDefaultWinWidthOperator : clsVbOperator
    {
        public SetDefaultWinWidthOperator(ctlViewBox viewBox) : base(viewBox) { }
        public override void Operator()
        {
            // The dialog is filled from the same preset table, and only on OK are its DeltaWidth
            // and DeltaCenter passed to Window for the active cell.
            frmWinWidthSetting frmWinWidth = new frmWinWidthSetting();
            frmWinWidth.m_mthInitData(m_viewBox.WinWidthData);
            if (frmWinWidth.ShowDialog() == DialogResult.OK)
            {
                int currentIndex = m_viewBox.Current.m_activeCellIndex;
                int width = frmWinWidth.DeltaWidth;
                int center = frmWinWidth.DeltaCenter;
                m_viewBox.ViewBox.Window((uint)currentIndex, width, center);
                ApplyHighQuality();
            }
        }
    }
    public class ScaleImageOperator : clsVbOperator
    {
        /// <summary>
        /// Overwritten at the start of every Operator call, so the step is 0.003 with Ctrl held or
        /// 0.01 without.
        /// </summary>
        float m_fltDefaultScaleRate = 0.02f;
        public ScaleImageOperator(ctlViewBox viewBox) : base(viewBox) { }
        public override void Operator()
        {
            VbCurrentInfo cInfo = m_viewBox.Current;
            if (m_viewBox.IsCtrl)
            {
                m_fltDefaultScaleRate = 0.003f;
            }
            else
            {
                m_fltDefaultScaleRate = 0.01f;
            }

            int currentIndex = cInfo.m_activeCellIndex;
            float scaleRate = 1;
            int offsetX = 0;
            int offsetY = 0;
            // Starts from the cell's current zoom, so each call changes it by one step rather than
            // setting an absolute value.
            m_viewBox.ViewBox.GetCellGt(currentIndex, ref scaleRate, ref offsetX, ref offsetY);
            // A positive offset on either axis zooms in, so 1.0 becomes 1.01, or 1.003 with Ctrl.
            if (cInfo.m_offsetX > 0 || cInfo.m_offsetY > 0)
            {
                scaleRate += m_fltDefaultScaleRate;
            }
            // Both checks can fire on one call, for example with X positive and Y negative, and
            // then the two steps cancel out.
            if (cInfo.m_offsetY < 0 || cInfo.m_offsetX < 0)
            {
                // Shrinking stops once the rate is at or below 0.15.
                if (scaleRate > 0.15)
                {
                    scaleRate -= m_fltDefaultScaleRate;
                }
            }
            m_viewBox.ScaleRate = scaleRate;
            m_viewBox.ViewBox.Manify((uint)currentIndex, scaleRate);
            ApplyHighQuality();
        }
    }
    public class ScaleOffSetAllOperator : clsVbOperator
    {
        public ScaleOffSetAllOperator(ctlViewBox viewBox) : base(viewBox) { }
        public override void Operator()
        {
            int currentIndex = m_viewBox.Current.m_activeCellIndex;
            if (m_viewBox.axViewBox.GetImageIndexOfCell(currentIndex) == -1)
            {
                return;
            }

            float scaleRate = 1;
            int offsetX = 0;
            int offsetY = 0;
            m_viewBox.ViewBox.GetCellGt(currentIndex, ref scaleRate, ref offsetX, ref offsetY);
            // Copies the active cell's zoom and pan to cells 0 through 24. The count is fixed and
            // not taken from the layout.
            for (int i = 0; i < 25; i++)
            {
                m_viewBox.ViewBox.SetCellGt(i, scaleRate, offsetX, offsetY);
            }
            ApplyHighQuality();
        }
    }

}
