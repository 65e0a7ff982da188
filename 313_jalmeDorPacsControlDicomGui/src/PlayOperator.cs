/*
 * Operator only opens frmPlaySetting, handing it the view box's DICOM list and window presets. The
 * fields and the stepping routine describe the playback range and pace for the active cell.
 */
using System.Collections.Generic;
using System.Threading;

namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    public class PlayOperator : clsVbOperator
    {
        public int interval = 1000;
        public int imageCount = 0;
        public int end = 5;
        public int start;

        internal Thread player;

        public PlayOperator(ctlViewBox viewBox) : base(viewBox) { }

        /// <summary>
        /// Rewinds with Stack(-1) once per image before the current one, moves forward to start,
        /// then advances one image per interval until end. With start 0, end 5 and interval 1000
        /// that is five steps over about five seconds, and Sleep blocks whichever thread runs this.
        /// </summary>
        private void m_mthPlayMovie()
        { 
            int index = m_viewBox.axViewBox.GetActiveCellIndex();
            int imageIndex = m_viewBox.axViewBox.GetImageIndexOfCell(index);
            for (int i = 0; i < imageIndex; i++)
            {
                m_viewBox.axViewBox.Stack(-1);
            }
            for (int i = 0; i < start; i++)
            {
                m_viewBox.axViewBox.Stack(1);
            }
            for (int i = start; i < end; i++)
            {
                System.Threading.Thread.Sleep(interval);
                m_viewBox.axViewBox.Stack(1);
            }
        }

        public override void Operator()
        {

            frmPlaySetting playSetting = new frmPlaySetting(m_viewBox);
            playSetting.m_lstData = m_viewBox.DicomData;
            playSetting.m_dtWinWidthData = m_viewBox.WinWidthData;
            playSetting.ShowDialog();
        }
    }
}
