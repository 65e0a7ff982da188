/*
 * Toolbar and panel handlers for the view control. A tool panel is dragged by its left mouse
 * button: mouse-down stores the grab point in mPointPanelMoveStart, and mouse-move reads it back,
 * so the panel only moves correctly after a left-button press on it. The paging buttons work out a
 * step from the clicked button's name and pass it to axViewBox.Stack. Then, if a zoom is active,
 * they apply the shared ScaleRate, OffsetX and OffsetY to every cell again. Another button opens
 * the current DICOM path in a separate MPR window, and Dispose also frees axViewBox.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    public partial class ctlViewBox : UserControl
    {
        private void m_cmdChestWindow_Click(object sender, EventArgs e)
        {
            
        }

        private void m_cmdBoneWindow_Click(object sender, EventArgs e)
        {
            
        }

        private void m_cmdBrainWindow_Click(object sender, EventArgs e)
        {
            
        }

        private void m_cmdSelectAllImage_Click(object sender, EventArgs e)
        {
            
        }

        private void m_cmdPlay_Click(object sender, EventArgs e)
        {
            
        }

        private void m_cmdWinWidth_Click(object sender, EventArgs e)
        {
           
        }

        private void m_cmdDicomFont_Click(object sender, EventArgs e)
        {
           
        }

        private void m_cmdROI_Click(object sender, EventArgs e)
        {
            
        }

        private void m_cmdReversedPhase_Click(object sender, EventArgs e)
        {
           
        }

        private void m_lblArrowLine_Click(object sender, EventArgs e)
        {
           
        }

        private void m_cmdSendReport_Click(object sender, EventArgs e)
        {
           
        }

        private void straightLine2_Click(object sender, EventArgs e)
        {
           
        }

        private void straightLine5_Click(object sender, EventArgs e)
        {
           
        }

        private void straightLine3_Click(object sender, EventArgs e)
        {
          
        }

        private void straightLine1_Click(object sender, EventArgs e)
        {
           
        }

        private void m_cmdCalculator_Click(object sender, EventArgs e)
        {
            
        }

        private void m_cmdHideDicomInfo_Click(object sender, EventArgs e)
        {
           
        }

        private void m_lblShapeText_Click(object sender, EventArgs e)
        {
            
        }

        private void m_lblMirrorVertical_Click(object sender, EventArgs e)
        {
            
        }

        private void m_lblMirrorHorizontal_Click(object sender, EventArgs e)
        {
           
        }

        private void m_lblRotateLeft_Click(object sender, EventArgs e)
        {
         
        }

        private void m_lblRotateRight_Click(object sender, EventArgs e)
        {
          
        }

        private void m_lblHide_Click(object sender, EventArgs e)
        {
           
        }

        private void m_cmdClearDummycolor_Click(object sender, EventArgs e)
        {
          
        }

        private void m_cmdClearShapesAll_Click(object sender, EventArgs e)
        {
           
        }

        private void m_cmdClearShape_Click(object sender, EventArgs e)
        {
            
        }

        private void m_cmdMegre_Click(object sender, EventArgs e)
        {
          
        }


        private void m_cmdAutoFit_Click(object sender, EventArgs e)
        {
           
        }

        private void m_lblLine_Click(object sender, EventArgs e)
        {
           
        }

        private void m_cmdTable_Click(object sender, EventArgs e)
        {
          
        }

        private void m_cmdWinWidthAll_Click(object sender, EventArgs e)
        {
           
        }


        private void m_lblRect_Click(object sender, EventArgs e)
        {
          
        }

        private void m_lblArrow_Click(object sender, EventArgs e)
        {
            
        }

        private void m_cmdRevertImage_Click(object sender, EventArgs e)
        {
           
        }

        private void m_cmdDummycolor_Click(object sender, EventArgs e)
        {
           
        }

        private void m_lblEllipse_Click(object sender, EventArgs e)
        {
          
        }

        private void m_lblPolygon_Click(object sender, EventArgs e)
        {
        
        }

        private void m_cmdScaleOffSetAll_Click(object sender, EventArgs e)
        {

        }

        private void ctlVbLabel7_Click(object sender, EventArgs e)
        {

        }

        private void ctlVbLabel7_Click_1(object sender, EventArgs e)
        {
            // All of this handler's work is done by USEVRTGPU.
            USEVRTGPU();
        }

        #region 移动面板

        //居中某个面板
        private void CenterPanel(Panel panel)
        {
            // Integer division rounds down, so a parent 800 wide and a panel 301 wide give x =
            // 249. Parent must be set before calling.
            var x = (panel.Parent.Width - panel.Width) / 2;
            var y = (panel.Parent.Height - panel.Height) / 2;
            panel.Location = new Point(x, y);
        }

        private void panel_ImgTools_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stores the pointer position relative to the panel, so later moves keep the same
                // grab offset instead of jumping the corner to the cursor.
                mPointPanelMoveStart = new Point(e.X, e.Y);
            }
        }

        //移动面板
        private void panel_ImgTools_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                var p = (Panel)sender;
                // The panel moves by how far the pointer has moved from the grab point. For
                // example, Left 100, grab X 20 and pointer X 35 give l = 115.
                var l = p.Left + e.X - mPointPanelMoveStart.X;
                var t = p.Top + e.Y - mPointPanelMoveStart.Y;

                // Clamps the panel inside its parent, with a 10 px margin kept at the bottom. The
                // upper bounds are checked last, so if the panel is larger than its parent it ends
                // up at a negative position.
                if (l < 0) l = 0;
                if (t < 0) t = 0;
                if (l > p.Parent.Width - p.Width) l = p.Parent.Width - p.Width;
                if (t > p.Parent.Height - p.Height - 10) t = p.Parent.Height - p.Height - 10;

                p.Left = l;
                p.Top = t;
            }
        }

        #endregion


        private void btn_page_Click(object sender, EventArgs e)
        {
            int iPage = 0;
            var btn = sender as System.Windows.Forms.Button;
            // The direction comes from the button's Name, tested in the order Prior, Next, First,
            // Last. A name with none of these leaves iPage at 0.
            if (btn.Name.Contains("Prior"))
            {
                iPage = -1;
            }
            else if (btn.Name.Contains("Next"))
            {
                iPage = 1;
            }
            else if (btn.Name.Contains("First"))
            {
                // First steps back by the active cell's image index, so index 12 gives iPage =
                // -12.
                int icellindex = axViewBox.GetActiveCellIndex();
                int imagecount = axViewBox.GetImageIndexOfCell(icellindex);
                iPage = 0 - imagecount;
            }
            else if (btn.Name.Contains("Last"))
            {
                // Last uses the image count minus the cell count, so 40 images in 4 cells give 36.
                iPage =(int)axViewBox.GetImageCount()- (int)axViewBox.GetCellCount();
            }
            axViewBox.Stack(iPage);

            // Stacking can replace the images in the cells. A positive ScaleRate means a shared
            // zoom is in use, so the same scale and offsets are set again on cells 0 to
            // m_intCellCnt - 1.
            if (ScaleRate > 0)
            {
                for (int i = 0; i < m_intCellCnt; i++)
                {
                    axViewBox.SetCellGt(i, ScaleRate, OffsetX, OffsetY);
                }
            }
        }

        private void btn_MPR_Click(object sender, EventArgs e)
        {
            // Show with this as owner opens the window modelessly, so the view stays usable while
            // it is open.
            frmMPR newfrm = new frmMPR(m_strCurDcmPath);
            newfrm.Show(this);
        }

        #region 销毁窗体

        protected override void Dispose(bool disposing)
        {
            // axViewBox is disposed only on the disposing path and only when components is
            // non-null. base.Dispose runs in every case.
            if (disposing && components != null)
            {
                axViewBox.Dispose();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
