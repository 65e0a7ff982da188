/*
 * A WinForms user control that turns the children of one module node into a vertical stack of
 * checkable tool strip buttons and reports button clicks through the evnItemClick event. The
 * constructor that takes a root node stores it and calls m_mthResetOutLookBar. That method builds
 * one button per child, takes the button's image and caption from the child, and keeps the child
 * in the button's Tag. It then calls the click handler for the first button. Every button it
 * creates, and every overflow button made by AddOverflowItems, routes its Click to
 * m_mthButton_Click, which casts Tag back to the module node and raises the event. A separate
 * paint handler draws a gradient and a row of grip dots on a split container's splitter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Drawing2D;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// ParentControlDesigner lets the forms designer treat this control as a container that child
    /// controls can be dropped onto.
    /// </summary>
    [Designer(typeof(ParentControlDesigner))]
      public class ctlOutLookBar : UserControl
      {

          private int _maxHeight;
          private int _visibleCount = -1;
          private int _lastCount = -1;
          private System.Windows.Forms.TreeNode m_trnRoot = null;
          /// <summary>
          /// One button per child of the root node, in the same order as m_ArlChilds; it is rebuilt
          /// on each reset and cleared on dispose.
          /// </summary>
          private ToolStripButton[] m_arrButton = null;
          /// <summary>
          /// Must be non-null before m_mthResetOutLookBar runs, because the reset reads its
          /// m_ArlChilds without a check.
          /// </summary>
          private jalmeDor.CommunitySystemVO.clsEmrModuleNode_VO m_objRootModule = null;

          public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
          /// <summary>
          /// Subscribers receive the module node that the clicked button carries in its Tag.
          /// </summary>
          public event ItemClickEventHandler evnItemClick;
          public ctlOutLookBar()
          {
              Dock = DockStyle.Fill;
              TabStop = false;

              // Double-buffered user painting keeps the control from flickering while it redraws.
              SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

              #region Initialize Control

              InitializeComponent();


              #endregion

              m_ctlStackStrip.Cursor = Cursors.Hand;
              m_ctlOverflow.Cursor = Cursors.Hand;
          }


          public ctlOutLookBar(jalmeDor.CommunitySystemVO.clsEmrModuleNode_VO p_objRootModule): this()
          {
              m_objRootModule = p_objRootModule;

              m_mthResetOutLookBar();
          }

          /// <summary>
          /// Requires each entry of m_ArlChilds to be a clsEmrModuleNode_VO whose image index is
          /// within m_imgLargeImages. Otherwise the "as" cast yields null or the image lookup is
          /// out of range, and the loop throws partway through.
          /// </summary>
          public void m_mthResetOutLookBar()
          {
              m_arrButton = new ToolStripButton[m_objRootModule.m_ArlChilds.Count];

              jalmeDor.CommunitySystemVO.clsEmrModuleNode_VO objChildModule;

              for (int i = 0; i < m_objRootModule.m_ArlChilds.Count; i++)
                  m_arrButton[i] = new ToolStripButton();
              // Clearing first means a repeated reset replaces the strip's buttons instead of
              // appending a second set.
              m_ctlStackStrip.Items.Clear();

              objChildModule = null;
              for (int j = 0; j < m_arrButton.Length; j++)
              {

                  // Only the first button starts checked. Because CheckOnClick toggles each button
                  // on its own, more than one button can end up checked.
                  m_arrButton[j].Checked = (j == 0);
                  m_arrButton[j].CheckState = (j == 0) ? CheckState.Checked : CheckState.Unchecked;
                  m_arrButton[j].CheckOnClick = true;
                  objChildModule = m_objRootModule.m_ArlChilds[j] as jalmeDor.CommunitySystemVO.clsEmrModuleNode_VO;
                  m_arrButton[j].Image = m_imgLargeImages.Images[objChildModule.m_ObjCurrentModuleNode.m_IntImageindex];

                  //最靠左显示图片
                  m_arrButton[j].ImageAlign = ContentAlignment.MiddleLeft;
                  // Pixels of this light grey are drawn as transparent; AddOverflowItems uses the
                  // same colour.
                  m_arrButton[j].ImageTransparentColor = Color.FromArgb(238, 238, 238);
                  m_arrButton[j].Margin = new Padding(0);
                  m_arrButton[j].Name = m_arrButton[j].ToString();

                  m_arrButton[j].Padding = new Padding(2);
                  m_arrButton[j].Size = new Size(311, 30);
                  // m_mthButton_Click reads this Tag back as the module node, so it must stay a
                  // clsEmrModuleNode_VO.
                  m_arrButton[j].Tag = objChildModule;
                  m_arrButton[j].Text = " " + objChildModule.m_ObjCurrentModuleNode.m_StrModuleName;
                  //右靠齐
                  m_arrButton[j].TextAlign = ContentAlignment.MiddleRight;
                  m_arrButton[j].Alignment = ToolStripItemAlignment.Left;

                  m_arrButton[j].Click += new EventHandler(m_mthButton_Click);

                  //add to stackstrip
                  m_ctlStackStrip.Items.Add(m_arrButton[j]);


              }




              // With zero children no button exists, so no initial click is simulated.
              if (m_arrButton.Length > 0)
              {
                 
                  // Passing e as null is harmless because the handler only reads sender. When this
                  // runs from the constructor, evnItemClick is raised only if a subscriber is
                  // already attached.
                  m_mthButton_Click(m_arrButton[0],null);


              }


              

          }

          /// <summary>
          /// Copies each stack item, from last to first, into the overflow strip as an icon-only
          /// button. The item's text becomes the tooltip, and its Tag is copied so a click raises
          /// the same event as the original.
          /// </summary>
          private void AddOverflowItems()
          {

              ToolStripButton tsb;
              Color transparentcolor = Color.FromArgb(238, 238, 238);
                         
              m_ctlOverflow.Items.Clear();
              
              string buttontext;

              for (int i = m_ctlStackStrip.ItemCount - 1; i >= 0; i--)
              {
                  buttontext = m_ctlStackStrip.Items[i].Text;
                  // Items with null text are skipped, so they get no overflow counterpart.
                  if (buttontext != null)
                  {
                      
                      tsb = new ToolStripButton(buttontext);
                      tsb.Image = m_ctlStackStrip.Items[i].Image;
                      tsb.ImageAlign = ContentAlignment.MiddleCenter;
                      tsb.ImageTransparentColor = transparentcolor;
                      tsb.Alignment = ToolStripItemAlignment.Right;
                      tsb.Name = buttontext;
                      // Text is blanked after it has been used for Name and ToolTipText, leaving
                      // only the image visible.
                      tsb.Text = "";
                      tsb.ToolTipText = buttontext;
                      tsb.Tag = m_ctlStackStrip.Items[i].Tag;
                      tsb.Click += new EventHandler(m_mthButton_Click);
                      m_ctlOverflow.Items.Add(tsb);
                  }
              }

              m_ctlOverflow.CanOverflow = true;
          }




          private Bitmap GetBitmapResource(string name)
          {
              // The "as" cast returns null when the resource is missing or is not a Bitmap.
              return ControlLibrary.Properties.Resources.ResourceManager.GetObject(name) as Bitmap;
          }

          private void splitContainer1_Paint(object sender, PaintEventArgs e)
          {
              ProfessionalColorTable pct = new ProfessionalColorTable();

              Rectangle splitterRect = ((SplitContainer)sender).SplitterRectangle;


              // A zero-sized splitter is skipped, which also keeps LinearGradientBrush from being
              // given an empty rectangle.
              if (splitterRect.Width > 0 && splitterRect.Height > 0)
              {
                  // Paint the background color.
                  Graphics g = e.Graphics;

                  Color topColor = pct.OverflowButtonGradientMiddle;
                  Color bottomColor = pct.OverflowButtonGradientEnd;

                  using (Brush brushBackgroundSel = new LinearGradientBrush(splitterRect, topColor, bottomColor, LinearGradientMode.Vertical))
                  {
                      g.FillRectangle(brushBackgroundSel, splitterRect);
                  }




                  // Paint the grip dots.
                  //
                  // We draw the grip as an array of dots.

                  int c_gripCount = 9;    // define the maximum number of dots in the grip
                  int c_gripSpacing = 4;    // define the distance between the dots
                  int c_gripDotSize = 2;    // define the size of the dot

                  if (splitterRect.Width > c_gripSpacing && splitterRect.Height > c_gripSpacing)
                  {
                      //
                      // determine the number of dots that may be painted, base on
                      // spacing the length of the the splitter and maximum number
                      // of spaces.
                      //
                      int gripCountToDraw = Math.Min(splitterRect.Width / c_gripSpacing, c_gripCount);

                      //
                      // center the grip dots within the splitter
                      //   assume the caller has set the width apporpriately
                      //
                      int gripx = (splitterRect.Width - (gripCountToDraw * c_gripSpacing)) / 2;
                      // The grip x offset comes from the splitter width alone, while y is offset
                      // from splitterRect.Y.
                      int gripy = splitterRect.Y + 1;

                      //
                      // now we know the number of dots, we can get ready to paint them.
                      // as we are going to be writing a number of dots with different colors
                      // we create a brush for each color.  This allows us to paint faster.
                      //
                      Brush brushGripDimmed = new SolidBrush(pct.GripDark);
                      Brush brushGripHighLight = new SolidBrush(pct.ToolStripBorder);
                      Brush brushGripLight = new SolidBrush(pct.ToolStripDropDownBackground);
                      for (int i = 0; i < gripCountToDraw; i++)
                      {
                          // Each dot is three fills: a dark 2x2 square, a light 2x2 square shifted
                          // one pixel right and down, and a single highlight pixel.
                          g.FillRectangle(brushGripDimmed, gripx, gripy, c_gripDotSize, c_gripDotSize);
                          g.FillRectangle(brushGripLight, gripx + 1, gripy + 1, c_gripDotSize, c_gripDotSize);
                          g.FillRectangle(brushGripHighLight, gripx + 1, gripy + 2, 1, 1);
                          gripx += c_gripSpacing;
                      }
                       
                      // clean up our resources.
                      brushGripDimmed.Dispose();
                      brushGripHighLight.Dispose();
                      brushGripLight.Dispose();
                  }




              }
          }

          private void stackStrip1_ItemHeightChanged(object sender, EventArgs e)
          {
          
          
          
                InitializeSplitter();
            
          }





          /// <summary>
          /// Requires sender to be a ToolStripButton whose Tag is a clsEmrModuleNode_VO, or the
          /// cast throws. A null Tag passes a null node to subscribers.
          /// </summary>
          private void m_mthButton_Click(object sender, EventArgs e)
          {
              if (evnItemClick != null)
              {
              

                  
                  evnItemClick(sender, new ItemClickEventArgs((jalmeDor.CommunitySystemVO.clsEmrModuleNode_VO)((ToolStripButton)sender).Tag));
              }

 
          }


          


          private void item_Click(object sender, EventArgs e)
          {

          }






          /// <summary>
          /// InitializeSplitter runs before Invalidate so any splitter layout is settled before the
          /// repaint.
          /// </summary>
          protected override void OnSizeChanged(EventArgs e)
          {
              base.OnSizeChanged(e);
              InitializeSplitter();
              Invalidate();
          }
          private void InitializeSplitter()
          {
              if (m_ctlStackStrip.ItemHeight > 0)
              {
              }
          }

          private void m_ctlStackStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
          {
          }
          /// <summary>
          /// Clearing the button array drops this control's references to the buttons it built in
          /// m_mthResetOutLookBar.
          /// </summary>
          protected override void Dispose(bool disposing)
          {
              if (disposing && components != null)
              {
                  components.Dispose();
              }

              m_trnRoot = null;
              m_arrButton = null;
              base.Dispose(disposing);
          }

          #region Component Designer generated code

          private System.ComponentModel.IContainer components = null;
          private System.Windows.Forms.ToolStripLabel toolStripLabel2;
          private System.Windows.Forms.ToolStripLabel toolStripLabel1;
          private ctlStackStrip m_ctlStackStrip;
          private System.Windows.Forms.ToolStripButton toolStripButton6;
          private System.Windows.Forms.ToolStripButton toolStripButton7;
          private BaseStackStrip m_ctlOverflow;
          private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
          private System.Windows.Forms.ToolStripMenuItem addorRemoveButtonsToolStripMenuItem;
          /// <summary>
          /// Image source for the stack buttons; a module node's m_IntImageindex indexes into this
          /// list.
          /// </summary>
          private System.Windows.Forms.ImageList m_imgLargeImages;
          private System.Windows.Forms.ImageList m_imgSmallImages;

          /// <summary>
          /// Loads both image lists from the resources and configures the two strips. The overflow
          /// strip is docked at the bottom and starts hidden, while the stack strip fills the
          /// control, stacks its items vertically and cannot overflow.
          /// </summary>
          private void InitializeComponent()
          {
              this.components = new System.ComponentModel.Container();
              System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlOutLookBar));
              this.m_imgLargeImages = new System.Windows.Forms.ImageList(this.components);
              this.m_imgSmallImages = new System.Windows.Forms.ImageList(this.components);
              this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
              this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
              this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
              this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
              this.m_ctlOverflow = new BaseStackStrip();
              this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
              this.addorRemoveButtonsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
              this.m_ctlStackStrip = new ctlStackStrip();
              this.m_ctlOverflow.SuspendLayout();
              this.SuspendLayout();
              // 
              // m_imgLargeImages
              // 
              this.m_imgLargeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imgLargeImages.ImageStream")));
              this.m_imgLargeImages.TransparentColor = System.Drawing.Color.Transparent;
              this.m_imgLargeImages.Images.SetKeyName(0, "");
              this.m_imgLargeImages.Images.SetKeyName(1, "");
              this.m_imgLargeImages.Images.SetKeyName(2, "");
              this.m_imgLargeImages.Images.SetKeyName(3, "");
              this.m_imgLargeImages.Images.SetKeyName(4, "");
              this.m_imgLargeImages.Images.SetKeyName(5, "");
              this.m_imgLargeImages.Images.SetKeyName(6, "");
              this.m_imgLargeImages.Images.SetKeyName(7, "");
              this.m_imgLargeImages.Images.SetKeyName(8, "");
              this.m_imgLargeImages.Images.SetKeyName(9, "");
              this.m_imgLargeImages.Images.SetKeyName(10, "");
              this.m_imgLargeImages.Images.SetKeyName(11, "");
              this.m_imgLargeImages.Images.SetKeyName(12, "");
              this.m_imgLargeImages.Images.SetKeyName(13, "");
              this.m_imgLargeImages.Images.SetKeyName(14, "");
              this.m_imgLargeImages.Images.SetKeyName(15, "");
              this.m_imgLargeImages.Images.SetKeyName(16, "");
              this.m_imgLargeImages.Images.SetKeyName(17, "");
              this.m_imgLargeImages.Images.SetKeyName(18, "");
              this.m_imgLargeImages.Images.SetKeyName(19, "");
              this.m_imgLargeImages.Images.SetKeyName(20, "");
              this.m_imgLargeImages.Images.SetKeyName(21, "");
              this.m_imgLargeImages.Images.SetKeyName(22, "");
              this.m_imgLargeImages.Images.SetKeyName(23, "");
              this.m_imgLargeImages.Images.SetKeyName(24, "");
              this.m_imgLargeImages.Images.SetKeyName(25, "");
              this.m_imgLargeImages.Images.SetKeyName(26, "");
              this.m_imgLargeImages.Images.SetKeyName(27, "");
              this.m_imgLargeImages.Images.SetKeyName(28, "");
              this.m_imgLargeImages.Images.SetKeyName(29, "");
              this.m_imgLargeImages.Images.SetKeyName(30, "");
              this.m_imgLargeImages.Images.SetKeyName(31, "");
              this.m_imgLargeImages.Images.SetKeyName(32, "");
              this.m_imgLargeImages.Images.SetKeyName(33, "01.GIF");
              this.m_imgLargeImages.Images.SetKeyName(34, "00.GIF");
              this.m_imgLargeImages.Images.SetKeyName(35, "msnmessenger.png");
              this.m_imgLargeImages.Images.SetKeyName(36, "13.GIF");
              this.m_imgLargeImages.Images.SetKeyName(37, "17.GIF");
              this.m_imgLargeImages.Images.SetKeyName(38, "21.GIF");
              this.m_imgLargeImages.Images.SetKeyName(39, "28.GIF");
              this.m_imgLargeImages.Images.SetKeyName(40, "ie4.0buf.ico");
              this.m_imgLargeImages.Images.SetKeyName(41, "IE4POWER.ICO");
              this.m_imgLargeImages.Images.SetKeyName(42, "Messenger_01.png");
              this.m_imgLargeImages.Images.SetKeyName(43, "Messenger_02.png");
              this.m_imgLargeImages.Images.SetKeyName(44, "Messenger_03.png");
              this.m_imgLargeImages.Images.SetKeyName(45, "Messenger_04.png");
              this.m_imgLargeImages.Images.SetKeyName(46, "Messenger_08.png");
              this.m_imgLargeImages.Images.SetKeyName(47, "Messenger_09.png");
              this.m_imgLargeImages.Images.SetKeyName(48, "Chart5.ico");
              this.m_imgLargeImages.Images.SetKeyName(49, "2.ico");
              this.m_imgLargeImages.Images.SetKeyName(50, "11.ico");
              this.m_imgLargeImages.Images.SetKeyName(51, "13.ico");
              this.m_imgLargeImages.Images.SetKeyName(52, "14.ico");
              this.m_imgLargeImages.Images.SetKeyName(53, "16.ico");
              this.m_imgLargeImages.Images.SetKeyName(54, "18.GIF");
              this.m_imgLargeImages.Images.SetKeyName(55, "18.ico");
              this.m_imgLargeImages.Images.SetKeyName(56, "020.GIF");
              this.m_imgLargeImages.Images.SetKeyName(57, "21.ico");
              this.m_imgLargeImages.Images.SetKeyName(58, "22.ico");
              this.m_imgLargeImages.Images.SetKeyName(59, "24.ico");
              this.m_imgLargeImages.Images.SetKeyName(60, "26.ico");
              this.m_imgLargeImages.Images.SetKeyName(61, "27.GIF");
              this.m_imgLargeImages.Images.SetKeyName(62, "30.ico");
              this.m_imgLargeImages.Images.SetKeyName(63, "32.GIF");
              this.m_imgLargeImages.Images.SetKeyName(64, "33.jpg");
              this.m_imgLargeImages.Images.SetKeyName(65, "35.ico");
              this.m_imgLargeImages.Images.SetKeyName(66, "39.ico");
              this.m_imgLargeImages.Images.SetKeyName(67, "045.GIF");
              this.m_imgLargeImages.Images.SetKeyName(68, "050.GIF");
              this.m_imgLargeImages.Images.SetKeyName(69, "54.jpg");
              this.m_imgLargeImages.Images.SetKeyName(70, "74.jpg");
              this.m_imgLargeImages.Images.SetKeyName(71, "083.GIF");
              this.m_imgLargeImages.Images.SetKeyName(72, "084.GIF");
              this.m_imgLargeImages.Images.SetKeyName(73, "089.GIF");
              this.m_imgLargeImages.Images.SetKeyName(74, "092.GIF");
              this.m_imgLargeImages.Images.SetKeyName(75, "095.GIF");
              this.m_imgLargeImages.Images.SetKeyName(76, "95.jpg");
              this.m_imgLargeImages.Images.SetKeyName(77, "96.jpg");
              this.m_imgLargeImages.Images.SetKeyName(78, "098.GIF");
              this.m_imgLargeImages.Images.SetKeyName(79, "99.jpg");
              this.m_imgLargeImages.Images.SetKeyName(80, "107.jpg");
              this.m_imgLargeImages.Images.SetKeyName(81, "113.GIF");
              this.m_imgLargeImages.Images.SetKeyName(82, "116.GIF");
              this.m_imgLargeImages.Images.SetKeyName(83, "119.GIF");
              this.m_imgLargeImages.Images.SetKeyName(84, "125.GIF");
              this.m_imgLargeImages.Images.SetKeyName(85, "131.GIF");
              this.m_imgLargeImages.Images.SetKeyName(86, "134.GIF");
              this.m_imgLargeImages.Images.SetKeyName(87, "137.GIF");
              this.m_imgLargeImages.Images.SetKeyName(88, "143.GIF");
              this.m_imgLargeImages.Images.SetKeyName(89, "146.GIF");
              this.m_imgLargeImages.Images.SetKeyName(90, "154.GIF");
              this.m_imgLargeImages.Images.SetKeyName(91, "158.GIF");
              this.m_imgLargeImages.Images.SetKeyName(92, "178.GIF");
              this.m_imgLargeImages.Images.SetKeyName(93, "184.GIF");
              this.m_imgLargeImages.Images.SetKeyName(94, "189.GIF");
              this.m_imgLargeImages.Images.SetKeyName(95, "201.GIF");
              this.m_imgLargeImages.Images.SetKeyName(96, "232.GIF");
              this.m_imgLargeImages.Images.SetKeyName(97, "235.GIF");
              this.m_imgLargeImages.Images.SetKeyName(98, "242.GIF");
              this.m_imgLargeImages.Images.SetKeyName(99, "257.GIF");
              this.m_imgLargeImages.Images.SetKeyName(100, "270.GIF");
              this.m_imgLargeImages.Images.SetKeyName(101, "276.GIF");
              this.m_imgLargeImages.Images.SetKeyName(102, "282.GIF");
              this.m_imgLargeImages.Images.SetKeyName(103, "290.GIF");
              this.m_imgLargeImages.Images.SetKeyName(104, "b.ico");
              this.m_imgLargeImages.Images.SetKeyName(105, "Bookshelf.ico");
              this.m_imgLargeImages.Images.SetKeyName(106, "Chart5.ico");
              this.m_imgLargeImages.Images.SetKeyName(107, "CHEMICAL.ICO");
              this.m_imgLargeImages.Images.SetKeyName(108, "Chemistry.ico");
              this.m_imgLargeImages.Images.SetKeyName(109, "clipboard01.ico");
              this.m_imgLargeImages.Images.SetKeyName(110, "clipboard02.ico");
              this.m_imgLargeImages.Images.SetKeyName(111, "Clipboard.ico");
              this.m_imgLargeImages.Images.SetKeyName(112, "ClipMate.ico");
              this.m_imgLargeImages.Images.SetKeyName(113, "d.ico");
              this.m_imgLargeImages.Images.SetKeyName(114, "Email.ico");
              this.m_imgLargeImages.Images.SetKeyName(115, "f.ico");
              this.m_imgLargeImages.Images.SetKeyName(116, "GRAPH3.ICO");
              this.m_imgLargeImages.Images.SetKeyName(117, "GRAPH4.ICO");
              this.m_imgLargeImages.Images.SetKeyName(118, "GRAPH15.ICO");
              this.m_imgLargeImages.Images.SetKeyName(119, "HaoSc23_984_20052511435371.jpg");
              this.m_imgLargeImages.Images.SetKeyName(120, "Hint.ico");
              this.m_imgLargeImages.Images.SetKeyName(121, "Log File LOG.ico");
              this.m_imgLargeImages.Images.SetKeyName(122, "MISC2030.ICO");
              this.m_imgLargeImages.Images.SetKeyName(123, "MISC2031.ICO");
              this.m_imgLargeImages.Images.SetKeyName(124, "MISC2032.ICO");
              this.m_imgLargeImages.Images.SetKeyName(125, "Note.ico");
              this.m_imgLargeImages.Images.SetKeyName(126, "OE2.png");
              this.m_imgLargeImages.Images.SetKeyName(127, "OE.png");
              this.m_imgLargeImages.Images.SetKeyName(128, "Osx01.jpg");
              this.m_imgLargeImages.Images.SetKeyName(129, "Osx41.jpg");
              this.m_imgLargeImages.Images.SetKeyName(130, "Osx42.jpg");
              this.m_imgLargeImages.Images.SetKeyName(131, "Recycle.ico");
              this.m_imgLargeImages.Images.SetKeyName(132, "Text Document TXT.ico");
              this.m_imgLargeImages.Images.SetKeyName(133, "Utl Stickies.ico");
              this.m_imgLargeImages.Images.SetKeyName(134, "WMP_02.png");
              this.m_imgLargeImages.Images.SetKeyName(135, "WRITE3.ICO");
              this.m_imgLargeImages.Images.SetKeyName(136, "针筒2.ico");
              this.m_imgLargeImages.Images.SetKeyName(137, "10.ico");
              this.m_imgLargeImages.Images.SetKeyName(138, "s6.ico");
              this.m_imgLargeImages.Images.SetKeyName(139, "s16.ico");
              this.m_imgLargeImages.Images.SetKeyName(140, "s18.ico");
              this.m_imgLargeImages.Images.SetKeyName(141, "s20.ico");
              this.m_imgLargeImages.Images.SetKeyName(142, "s25.ico");
              this.m_imgLargeImages.Images.SetKeyName(143, "s28.ico");
              this.m_imgLargeImages.Images.SetKeyName(144, "s30.ico");
              this.m_imgLargeImages.Images.SetKeyName(145, "听筒.ico");
              this.m_imgLargeImages.Images.SetKeyName(146, "胸透视.ico");
              this.m_imgLargeImages.Images.SetKeyName(147, "血瓶.ico");
              this.m_imgLargeImages.Images.SetKeyName(148, "药瓶1.ico");
              this.m_imgLargeImages.Images.SetKeyName(149, "针瓶.ico");
              this.m_imgLargeImages.Images.SetKeyName(150, "镇痛32.png");
              this.m_imgLargeImages.Images.SetKeyName(151, "麻醉用药定义.png");
              this.m_imgLargeImages.Images.SetKeyName(152, "手术空闲32.png");
              this.m_imgLargeImages.Images.SetKeyName(153, "手术中32.png");
              this.m_imgLargeImages.Images.SetKeyName(154, "spliter.ico");
              this.m_imgLargeImages.Images.SetKeyName(155, "baby.png");
              this.m_imgLargeImages.Images.SetKeyName(156, "women.jpg");
              this.m_imgLargeImages.Images.SetKeyName(157, "imagesCA6DWYFD.jpg");
              this.m_imgLargeImages.Images.SetKeyName(158, "imagesCA72LD0O.jpg");
              this.m_imgLargeImages.Images.SetKeyName(159, "f96d7009ce804d8ab77957a7bfcd96be.jpg");
              this.m_imgLargeImages.Images.SetKeyName(160, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(161, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(162, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(163, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(164, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(165, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(166, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(167, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(168, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(169, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(170, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(171, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(172, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(173, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(174, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(175, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(176, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(177, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(178, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(179, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(180, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(181, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(182, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(183, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(184, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(185, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(186, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(187, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(188, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(189, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(190, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(191, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(192, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(193, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(194, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(195, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(196, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(197, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(198, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(199, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(200, "Empty.jpg");
              this.m_imgLargeImages.Images.SetKeyName(201, "Area_Setup.png");
              this.m_imgLargeImages.Images.SetKeyName(202, "Check_Plan.png");
              this.m_imgLargeImages.Images.SetKeyName(203, "Check_Plan_Report.png");
              this.m_imgLargeImages.Images.SetKeyName(204, "Check_Plan_Select.png");
              this.m_imgLargeImages.Images.SetKeyName(205, "Check_Type_Vindicate.png");
              this.m_imgLargeImages.Images.SetKeyName(206, "Child_Death_Proved.png");
              this.m_imgLargeImages.Images.SetKeyName(207, "Child_EPI_Related.png");
              this.m_imgLargeImages.Images.SetKeyName(208, "Child_Grow_Pic.png");
              this.m_imgLargeImages.Images.SetKeyName(209, "Child_Manage_Handbook.png");
              this.m_imgLargeImages.Images.SetKeyName(210, "Chronic_Disease_Vindicate.png");
              this.m_imgLargeImages.Images.SetKeyName(211, "Chronic_Manage.png");
              this.m_imgLargeImages.Images.SetKeyName(212, "Chronic_Treatment.png");
              this.m_imgLargeImages.Images.SetKeyName(213, "Chronic_Visits_Staff.png");
              this.m_imgLargeImages.Images.SetKeyName(214, "Community.png");
              this.m_imgLargeImages.Images.SetKeyName(215, "Death_Proved.png");
              this.m_imgLargeImages.Images.SetKeyName(216, "Diabetes.png");
              this.m_imgLargeImages.Images.SetKeyName(217, "Dictionary_Vindicate.png");
              this.m_imgLargeImages.Images.SetKeyName(218, "EPI.png");
              this.m_imgLargeImages.Images.SetKeyName(219, "EPI_Select.png");
              this.m_imgLargeImages.Images.SetKeyName(220, "Family.png");
              this.m_imgLargeImages.Images.SetKeyName(221, "Family_Inquiry.png");
              this.m_imgLargeImages.Images.SetKeyName(222, "Handicapped_Manage.png");
              this.m_imgLargeImages.Images.SetKeyName(223, "Health_Education.png");
              this.m_imgLargeImages.Images.SetKeyName(224, "Hypertension.png");
              this.m_imgLargeImages.Images.SetKeyName(225, "Infection.png");
              this.m_imgLargeImages.Images.SetKeyName(226, "Infection_Disease_Vindicate.png");
              this.m_imgLargeImages.Images.SetKeyName(227, "Infection_Related_Statistics.png");
              this.m_imgLargeImages.Images.SetKeyName(228, "Infection_Windows_Config.png");
              this.m_imgLargeImages.Images.SetKeyName(229, "Inhabitant.png");
              this.m_imgLargeImages.Images.SetKeyName(230, "Inhabitant_Inquiry.png");
              this.m_imgLargeImages.Images.SetKeyName(231, "Inhabitant_Statistics_Report.png");
              this.m_imgLargeImages.Images.SetKeyName(232, "Maternal_Manage(GB).png");
              this.m_imgLargeImages.Images.SetKeyName(233, "Maternal_Manage(SB).png");
              this.m_imgLargeImages.Images.SetKeyName(234, "New_Born_Child.png");
              this.m_imgLargeImages.Images.SetKeyName(235, "Obstetrics_Manage_Handbook.png");
              this.m_imgLargeImages.Images.SetKeyName(236, "Old_Man.png");
              this.m_imgLargeImages.Images.SetKeyName(237, "Pic_Setup.png");
              this.m_imgLargeImages.Images.SetKeyName(238, "Psychosis.png");
              this.m_imgLargeImages.Images.SetKeyName(239, "Statistics.png");
              this.m_imgLargeImages.Images.SetKeyName(240, "Vaccine_Definition.png");
              this.m_imgLargeImages.Images.SetKeyName(241, "Vaccine_Plan.png");
              this.m_imgLargeImages.Images.SetKeyName(242, "s_Check.png");
              this.m_imgLargeImages.Images.SetKeyName(243, "s_Child.png");
              this.m_imgLargeImages.Images.SetKeyName(244, "s_Chronic.png");
              this.m_imgLargeImages.Images.SetKeyName(245, "s_Community.png");
              this.m_imgLargeImages.Images.SetKeyName(246, "s_Diabetes.png");
              this.m_imgLargeImages.Images.SetKeyName(247, "s_Education.png");
              this.m_imgLargeImages.Images.SetKeyName(248, "s_Handicapped.png");
              this.m_imgLargeImages.Images.SetKeyName(249, "s_Hypertension.png");
              this.m_imgLargeImages.Images.SetKeyName(250, "s_Infection.png");
              this.m_imgLargeImages.Images.SetKeyName(251, "s_Old.png");
              this.m_imgLargeImages.Images.SetKeyName(252, "s_Plan.png");
              this.m_imgLargeImages.Images.SetKeyName(253, "s_Psychosis.png");
              this.m_imgLargeImages.Images.SetKeyName(254, "s_System.png");
              this.m_imgLargeImages.Images.SetKeyName(255, "s_Women.png");
              this.m_imgLargeImages.Images.SetKeyName(256, "Check_Result.png");
              this.m_imgLargeImages.Images.SetKeyName(257, "Child_Death-Manage.png");
              this.m_imgLargeImages.Images.SetKeyName(258, "Child_Health_Check.png");
              this.m_imgLargeImages.Images.SetKeyName(259, "Daily.png");
              this.m_imgLargeImages.Images.SetKeyName(260, "Health_Check_Table.png");
              this.m_imgLargeImages.Images.SetKeyName(261, "Women_Manage.png");
              // 
              // m_imgSmallImages
              // 
              this.m_imgSmallImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imgSmallImages.ImageStream")));
              this.m_imgSmallImages.TransparentColor = System.Drawing.Color.Transparent;
              this.m_imgSmallImages.Images.SetKeyName(0, "");
              this.m_imgSmallImages.Images.SetKeyName(1, "");
              this.m_imgSmallImages.Images.SetKeyName(2, "");
              this.m_imgSmallImages.Images.SetKeyName(3, "");
              this.m_imgSmallImages.Images.SetKeyName(4, "");
              this.m_imgSmallImages.Images.SetKeyName(5, "");
              this.m_imgSmallImages.Images.SetKeyName(6, "");
              this.m_imgSmallImages.Images.SetKeyName(7, "");
              this.m_imgSmallImages.Images.SetKeyName(8, "");
              this.m_imgSmallImages.Images.SetKeyName(9, "");
              this.m_imgSmallImages.Images.SetKeyName(10, "");
              this.m_imgSmallImages.Images.SetKeyName(11, "");
              this.m_imgSmallImages.Images.SetKeyName(12, "");
              this.m_imgSmallImages.Images.SetKeyName(13, "");
              this.m_imgSmallImages.Images.SetKeyName(14, "");
              this.m_imgSmallImages.Images.SetKeyName(15, "");
              this.m_imgSmallImages.Images.SetKeyName(16, "");
              this.m_imgSmallImages.Images.SetKeyName(17, "");
              this.m_imgSmallImages.Images.SetKeyName(18, "");
              this.m_imgSmallImages.Images.SetKeyName(19, "");
              this.m_imgSmallImages.Images.SetKeyName(20, "");
              this.m_imgSmallImages.Images.SetKeyName(21, "");
              this.m_imgSmallImages.Images.SetKeyName(22, "");
              this.m_imgSmallImages.Images.SetKeyName(23, "");
              this.m_imgSmallImages.Images.SetKeyName(24, "");
              this.m_imgSmallImages.Images.SetKeyName(25, "");
              this.m_imgSmallImages.Images.SetKeyName(26, "");
              this.m_imgSmallImages.Images.SetKeyName(27, "");
              this.m_imgSmallImages.Images.SetKeyName(28, "");
              this.m_imgSmallImages.Images.SetKeyName(29, "");
              this.m_imgSmallImages.Images.SetKeyName(30, "");
              this.m_imgSmallImages.Images.SetKeyName(31, "");
              this.m_imgSmallImages.Images.SetKeyName(32, "");
              this.m_imgSmallImages.Images.SetKeyName(33, "01.GIF");
              this.m_imgSmallImages.Images.SetKeyName(34, "00.GIF");
              this.m_imgSmallImages.Images.SetKeyName(35, "msnmessenger.png");
              this.m_imgSmallImages.Images.SetKeyName(36, "13.GIF");
              this.m_imgSmallImages.Images.SetKeyName(37, "17.GIF");
              this.m_imgSmallImages.Images.SetKeyName(38, "21.GIF");
              this.m_imgSmallImages.Images.SetKeyName(39, "28.GIF");
              this.m_imgSmallImages.Images.SetKeyName(40, "ie4.0buf.ico");
              this.m_imgSmallImages.Images.SetKeyName(41, "IE4POWER.ICO");
              this.m_imgSmallImages.Images.SetKeyName(42, "Messenger_01.png");
              this.m_imgSmallImages.Images.SetKeyName(43, "Messenger_02.png");
              this.m_imgSmallImages.Images.SetKeyName(44, "Messenger_03.png");
              this.m_imgSmallImages.Images.SetKeyName(45, "Messenger_04.png");
              this.m_imgSmallImages.Images.SetKeyName(46, "Messenger_08.png");
              this.m_imgSmallImages.Images.SetKeyName(47, "Messenger_09.png");
              this.m_imgSmallImages.Images.SetKeyName(48, "Chart5.ico");
              this.m_imgSmallImages.Images.SetKeyName(49, "2.ico");
              this.m_imgSmallImages.Images.SetKeyName(50, "11.ico");
              this.m_imgSmallImages.Images.SetKeyName(51, "13.ico");
              this.m_imgSmallImages.Images.SetKeyName(52, "14.ico");
              this.m_imgSmallImages.Images.SetKeyName(53, "16.ico");
              this.m_imgSmallImages.Images.SetKeyName(54, "18.GIF");
              this.m_imgSmallImages.Images.SetKeyName(55, "18.ico");
              this.m_imgSmallImages.Images.SetKeyName(56, "020.GIF");
              this.m_imgSmallImages.Images.SetKeyName(57, "21.ico");
              this.m_imgSmallImages.Images.SetKeyName(58, "22.ico");
              this.m_imgSmallImages.Images.SetKeyName(59, "24.ico");
              this.m_imgSmallImages.Images.SetKeyName(60, "26.ico");
              this.m_imgSmallImages.Images.SetKeyName(61, "27.GIF");
              this.m_imgSmallImages.Images.SetKeyName(62, "30.ico");
              this.m_imgSmallImages.Images.SetKeyName(63, "32.GIF");
              this.m_imgSmallImages.Images.SetKeyName(64, "33.jpg");
              this.m_imgSmallImages.Images.SetKeyName(65, "35.ico");
              this.m_imgSmallImages.Images.SetKeyName(66, "39.ico");
              this.m_imgSmallImages.Images.SetKeyName(67, "045.GIF");
              this.m_imgSmallImages.Images.SetKeyName(68, "050.GIF");
              this.m_imgSmallImages.Images.SetKeyName(69, "54.jpg");
              this.m_imgSmallImages.Images.SetKeyName(70, "74.jpg");
              this.m_imgSmallImages.Images.SetKeyName(71, "083.GIF");
              this.m_imgSmallImages.Images.SetKeyName(72, "084.GIF");
              this.m_imgSmallImages.Images.SetKeyName(73, "089.GIF");
              this.m_imgSmallImages.Images.SetKeyName(74, "092.GIF");
              this.m_imgSmallImages.Images.SetKeyName(75, "095.GIF");
              this.m_imgSmallImages.Images.SetKeyName(76, "95.jpg");
              this.m_imgSmallImages.Images.SetKeyName(77, "96.jpg");
              this.m_imgSmallImages.Images.SetKeyName(78, "098.GIF");
              this.m_imgSmallImages.Images.SetKeyName(79, "99.jpg");
              this.m_imgSmallImages.Images.SetKeyName(80, "107.jpg");
              this.m_imgSmallImages.Images.SetKeyName(81, "113.GIF");
              this.m_imgSmallImages.Images.SetKeyName(82, "116.GIF");
              this.m_imgSmallImages.Images.SetKeyName(83, "119.GIF");
              this.m_imgSmallImages.Images.SetKeyName(84, "125.GIF");
              this.m_imgSmallImages.Images.SetKeyName(85, "131.GIF");
              this.m_imgSmallImages.Images.SetKeyName(86, "134.GIF");
              this.m_imgSmallImages.Images.SetKeyName(87, "137.GIF");
              this.m_imgSmallImages.Images.SetKeyName(88, "143.GIF");
              this.m_imgSmallImages.Images.SetKeyName(89, "146.GIF");
              this.m_imgSmallImages.Images.SetKeyName(90, "154.GIF");
              this.m_imgSmallImages.Images.SetKeyName(91, "158.GIF");
              this.m_imgSmallImages.Images.SetKeyName(92, "178.GIF");
              this.m_imgSmallImages.Images.SetKeyName(93, "184.GIF");
              this.m_imgSmallImages.Images.SetKeyName(94, "189.GIF");
              this.m_imgSmallImages.Images.SetKeyName(95, "201.GIF");
              this.m_imgSmallImages.Images.SetKeyName(96, "232.GIF");
              this.m_imgSmallImages.Images.SetKeyName(97, "235.GIF");
              this.m_imgSmallImages.Images.SetKeyName(98, "242.GIF");
              this.m_imgSmallImages.Images.SetKeyName(99, "257.GIF");
              this.m_imgSmallImages.Images.SetKeyName(100, "270.GIF");
              this.m_imgSmallImages.Images.SetKeyName(101, "276.GIF");
              this.m_imgSmallImages.Images.SetKeyName(102, "282.GIF");
              this.m_imgSmallImages.Images.SetKeyName(103, "290.GIF");
              this.m_imgSmallImages.Images.SetKeyName(104, "b.ico");
              this.m_imgSmallImages.Images.SetKeyName(105, "Bookshelf.ico");
              this.m_imgSmallImages.Images.SetKeyName(106, "Chart5.ico");
              this.m_imgSmallImages.Images.SetKeyName(107, "CHEMICAL.ICO");
              this.m_imgSmallImages.Images.SetKeyName(108, "Chemistry.ico");
              this.m_imgSmallImages.Images.SetKeyName(109, "clipboard01.ico");
              this.m_imgSmallImages.Images.SetKeyName(110, "clipboard02.ico");
              this.m_imgSmallImages.Images.SetKeyName(111, "Clipboard.ico");
              this.m_imgSmallImages.Images.SetKeyName(112, "ClipMate.ico");
              this.m_imgSmallImages.Images.SetKeyName(113, "d.ico");
              this.m_imgSmallImages.Images.SetKeyName(114, "Email.ico");
              this.m_imgSmallImages.Images.SetKeyName(115, "f.ico");
              this.m_imgSmallImages.Images.SetKeyName(116, "GRAPH3.ICO");
              this.m_imgSmallImages.Images.SetKeyName(117, "GRAPH4.ICO");
              this.m_imgSmallImages.Images.SetKeyName(118, "GRAPH15.ICO");
              this.m_imgSmallImages.Images.SetKeyName(119, "HaoSc23_984_20052511435371.jpg");
              this.m_imgSmallImages.Images.SetKeyName(120, "Hint.ico");
              this.m_imgSmallImages.Images.SetKeyName(121, "Log File LOG.ico");
              this.m_imgSmallImages.Images.SetKeyName(122, "MISC2030.ICO");
              this.m_imgSmallImages.Images.SetKeyName(123, "MISC2031.ICO");
              this.m_imgSmallImages.Images.SetKeyName(124, "MISC2032.ICO");
              this.m_imgSmallImages.Images.SetKeyName(125, "Note.ico");
              this.m_imgSmallImages.Images.SetKeyName(126, "OE2.png");
              this.m_imgSmallImages.Images.SetKeyName(127, "OE.png");
              this.m_imgSmallImages.Images.SetKeyName(128, "Osx01.jpg");
              this.m_imgSmallImages.Images.SetKeyName(129, "Osx41.jpg");
              this.m_imgSmallImages.Images.SetKeyName(130, "Osx42.jpg");
              this.m_imgSmallImages.Images.SetKeyName(131, "Recycle.ico");
              this.m_imgSmallImages.Images.SetKeyName(132, "Text Document TXT.ico");
              this.m_imgSmallImages.Images.SetKeyName(133, "Utl Stickies.ico");
              this.m_imgSmallImages.Images.SetKeyName(134, "WMP_02.png");
              this.m_imgSmallImages.Images.SetKeyName(135, "WRITE3.ICO");
              this.m_imgSmallImages.Images.SetKeyName(136, "针筒2.ico");
              this.m_imgSmallImages.Images.SetKeyName(137, "10.ico");
              this.m_imgSmallImages.Images.SetKeyName(138, "s6.ico");
              this.m_imgSmallImages.Images.SetKeyName(139, "s16.ico");
              this.m_imgSmallImages.Images.SetKeyName(140, "s18.ico");
              this.m_imgSmallImages.Images.SetKeyName(141, "s20.ico");
              this.m_imgSmallImages.Images.SetKeyName(142, "s25.ico");
              this.m_imgSmallImages.Images.SetKeyName(143, "s28.ico");
              this.m_imgSmallImages.Images.SetKeyName(144, "s30.ico");
              this.m_imgSmallImages.Images.SetKeyName(145, "听筒.ico");
              this.m_imgSmallImages.Images.SetKeyName(146, "胸透视.ico");
              this.m_imgSmallImages.Images.SetKeyName(147, "血瓶.ico");
              this.m_imgSmallImages.Images.SetKeyName(148, "药瓶1.ico");
              this.m_imgSmallImages.Images.SetKeyName(149, "针瓶.ico");
              this.m_imgSmallImages.Images.SetKeyName(150, "镇痛32.png");
              this.m_imgSmallImages.Images.SetKeyName(151, "麻醉用药定义.png");
              this.m_imgSmallImages.Images.SetKeyName(152, "手术空闲32.png");
              this.m_imgSmallImages.Images.SetKeyName(153, "手术中32.png");
              this.m_imgSmallImages.Images.SetKeyName(154, "spliter.ico");
              // 
              // toolStripLabel2
              // 
              this.toolStripLabel2.Name = "toolStripLabel2";
              this.toolStripLabel2.Size = new System.Drawing.Size(23, 23);
              // 
              // toolStripLabel1
              // 
              this.toolStripLabel1.Name = "toolStripLabel1";
              this.toolStripLabel1.Size = new System.Drawing.Size(23, 23);
              // 
              // toolStripButton6
              // 
              this.toolStripButton6.Name = "toolStripButton6";
              this.toolStripButton6.Size = new System.Drawing.Size(23, 23);
              // 
              // toolStripButton7
              // 
              this.toolStripButton7.Name = "toolStripButton7";
              this.toolStripButton7.Size = new System.Drawing.Size(23, 23);
              // 
              // m_ctlOverflow
              // 
              this.m_ctlOverflow.AutoSize = false;
              this.m_ctlOverflow.Dock = System.Windows.Forms.DockStyle.Bottom;
              this.m_ctlOverflow.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
              this.m_ctlOverflow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
              this.toolStripDropDownButton1});
              this.m_ctlOverflow.Location = new System.Drawing.Point(0, 637);
              this.m_ctlOverflow.Name = "m_ctlOverflow";
              this.m_ctlOverflow.Size = new System.Drawing.Size(370, 41);
              this.m_ctlOverflow.TabIndex = 1;
              this.m_ctlOverflow.Visible = false;
              // 
              // toolStripDropDownButton1
              // 
              this.toolStripDropDownButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
              this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
              this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
              this.addorRemoveButtonsToolStripMenuItem});
              this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
              this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
              this.toolStripDropDownButton1.Margin = new System.Windows.Forms.Padding(0);
              this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
              this.toolStripDropDownButton1.Padding = new System.Windows.Forms.Padding(3);
              this.toolStripDropDownButton1.Size = new System.Drawing.Size(19, 41);
              this.toolStripDropDownButton1.Text = "toolStripDropDownButton1";
              // 
              // addorRemoveButtonsToolStripMenuItem
              // 
              this.addorRemoveButtonsToolStripMenuItem.Name = "addorRemoveButtonsToolStripMenuItem";
              this.addorRemoveButtonsToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
              this.addorRemoveButtonsToolStripMenuItem.Text = "&Add or Remove Buttons";
              // 
              // m_ctlStackStrip
              // 
              this.m_ctlStackStrip.AutoSize = false;
              this.m_ctlStackStrip.CanOverflow = false;
              this.m_ctlStackStrip.Dock = System.Windows.Forms.DockStyle.Fill;
              this.m_ctlStackStrip.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
              this.m_ctlStackStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
              this.m_ctlStackStrip.ImageScalingSize = new System.Drawing.Size(25, 25);
              this.m_ctlStackStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
              this.m_ctlStackStrip.Location = new System.Drawing.Point(0, 0);
              this.m_ctlStackStrip.Name = "m_ctlStackStrip";
              this.m_ctlStackStrip.Size = new System.Drawing.Size(372, 680);
              this.m_ctlStackStrip.TabIndex = 0;
              this.m_ctlStackStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.m_ctlStackStrip_ItemClicked);
              // 
              // ctlOutLookBar
              // 
              this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
              this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
              this.BackColor = System.Drawing.Color.Transparent;
              this.Controls.Add(this.m_ctlOverflow);
              this.Controls.Add(this.m_ctlStackStrip);
              this.Font = new System.Drawing.Font("宋体", 10.5F);
              this.Name = "ctlOutLookBar";
              this.Size = new System.Drawing.Size(372, 680);
              this.m_ctlOverflow.ResumeLayout(false);
              this.m_ctlOverflow.PerformLayout();
              this.ResumeLayout(false);

          }

          #endregion

      }
}
