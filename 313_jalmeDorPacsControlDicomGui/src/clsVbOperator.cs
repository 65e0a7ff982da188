/*
 * Base class for the view-box operators. It stores the ctlViewBox each operator acts on and gives
 * subclasses shared helpers for the high-quality redraw, patient text, font sizing and default
 * layout. Subclasses override Operator(), which does nothing here.
 */
using System;

namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    public abstract class clsVbOperator
    {
        protected ctlViewBox m_viewBox;

        public clsVbOperator(ctlViewBox viewBox)
        {
            m_viewBox = viewBox;
        }
        public virtual void Operator() { }

        protected void ApplyHighQuality()
        {
            m_viewBox.ViewBox.ApplyHqiService(0u);
        }

        protected void RefreshChineseInfo()
        {
            // Each image is set separately and failures are swallowed per image, so one failing
            // image does not stop the rest, and Refresh runs once after the loop.
            for (int i = 0; i < m_viewBox.ViewBox.GetImageCount(); i++)
            {
                try
                {
                    m_viewBox.ViewBox.SetChineseInstituteName(i,m_viewBox.PatientInfo.HjalririaName);
                    m_viewBox.ViewBox.SetPatientChineseName(i, m_viewBox.PatientInfo.PatientName);
                    m_viewBox.ViewBox.SetPatientChineseSex(i, m_viewBox.PatientInfo.Sex);
                    if (m_viewBox.PatientInfo.Age != null)
                    {
                        m_viewBox.ViewBox.SetPatientAge(i, m_viewBox.PatientInfo.Age);
                    }
                }
                catch { }
            }
            m_viewBox.ViewBox.Refresh();
        }
        public float m_fltGetHeight(System.Drawing.Font p_fnt)
        {
            // Converts points to pixels at 96 DPI, so 9 pt gives 12.
            return p_fnt.Size / 72 * 96;
        }

        public int m_intGetHeight(System.Drawing.Font p_fnt)
        {
            // Rounded with Convert.ToInt32, so 11 pt, which is 14.67 pixels, becomes 15.
            return Convert.ToInt32(p_fnt.Size / 72 * 96);
        }
		
        protected void SetDefaultLayout(string filmType)
        {
            System.Drawing.Font ft;
            // DX and unlisted types get one cell and the default font, while CT and MR get a 2x2
            // grid and a font 4 points smaller. The height passed here is Font.Height, not the
            // point-to-pixel conversion above.
            switch (filmType)
            {
                case "DX":
                    m_viewBox.ViewBox.Arrange2("STANDARD\\1,1");
                    ft = m_viewBox.DefaultFont;
                    m_viewBox.axViewBox.SetDcmInfoDisplayFont(ft.Height, ft.Name);
                    break;
                case "CT":
                    m_viewBox.ViewBox.Arrange2("STANDARD\\2,2");
                    ft = new System.Drawing.Font(m_viewBox.DefaultFont.Name, m_viewBox.DefaultFont.Size - 4);
                    m_viewBox.axViewBox.SetDcmInfoDisplayFont(ft.Height, ft.Name);
                    break;
                case "MR":
                    m_viewBox.ViewBox.Arrange2("STANDARD\\2,2");
                    ft = new System.Drawing.Font(m_viewBox.DefaultFont.Name, m_viewBox.DefaultFont.Size - 4);
                    m_viewBox.axViewBox.SetDcmInfoDisplayFont(ft.Height, ft.Name);
                    break;
                default:
                    m_viewBox.ViewBox.Arrange2("STANDARD\\1,1");
                    ft = m_viewBox.DefaultFont;
                    m_viewBox.axViewBox.SetDcmInfoDisplayFont(ft.Height, ft.Name);
                    break;
            }
        }

        /// <summary>
        /// The layout is arranged before CellsAutoFit, and the active cell's zoom is read only
        /// after fitting, so ScaleRate matches what is shown and later scaling steps start from it.
        /// </summary>
        protected void Init()
        {
            RefreshChineseInfo();
            SetDefaultLayout(m_viewBox.FilmType);

            m_viewBox.ViewBox.CellsAutoFit();
            float scaleRate = 1;
            int offsetx = 0;
            int offsety = 0;
            m_viewBox.ViewBox.GetCellGt(m_viewBox.Current.m_activeCellIndex, ref scaleRate, ref offsetx, ref offsety);
            m_viewBox.ScaleRate = scaleRate;
            m_viewBox.Refresh();
        }
        public string m_strGetFileName()
        {
            return "";
        }
    }
}
