/*
 * Builds and prints a one-page image report as a Windows Forms component. ShowPrevPrintDialog and
 * ShowPrintDialog first rebuild the text items, and then the PrintDocument's PrintPage handler
 * draws the page. It draws the title and patient text, then the optional badge, then the images.
 * The images are drawn through a clsImageReportPrintSet layout when m_mthSetPrintSet has created
 * one, and otherwise as a simple grid of fixed-size cells. The value-object constructor also sets
 * clsTextItem's static left and width fields. Those fields are shared by every clsTextItem, and
 * they control how centred captions are placed.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using jalmeDor.Pacs.ValueObject;
using System.Drawing.Drawing2D;


namespace jalmeDor.Pacs.Print.Gui
{
	/// <summary>
	/// 报告打印功能
	/// </summary>
	public class clsProcessedImageReportPrint:System.ComponentModel.Component
	{
		#region 报告中的常数

		/// <summary>
		/// Vertical positions of the two centred title lines.
		/// </summary>
		private const float c_fltTitle1Top = 60;
		private const float c_fltTitle2Top = 90;

		private const float c_fltNumberTop = 60;
		private const float c_fltNumberLeft = 600;
		private const float c_fltNumberHeight = 17;

		
		/// <summary>
		/// Top of the first patient row. It is also part of the fixed height that is subtracted
		/// when the image area for the layout object is sized.
		/// </summary>
		private const float c_fltTextTop = 160;
		private const float c_fltTextHeight = 30;
		/// <summary>
		/// Used for caption centring, text column spacing and the fallback grid's images-per-row
		/// division.
		/// </summary>
		private const float c_fltReportWidth = 600;				// 报告宽度
		private const float c_fltReportLeft = 80;				// 报告左边距
		/// <summary>
		/// Page height from which the header, footer reserve and description text are subtracted to
		/// get the layout area's height.
		/// </summary>
		private const float c_fltReportHeight = 1100;			// 报告长度
		private const float c_fltImageDistance = 10;			// 图象之间的距离
		private const string c_strCTNO = "CT  号：";
		private const string c_strXRayNO = "X光 号：";
		private const string c_strMRINO = "MRI 号：";
		private const string c_strPatientName = "姓名：";
		private const string c_strPatientSex = "性别：";
		private const string c_strPatientAge = "年龄：";
		private const string c_strExamineDate = "检查日期：";


		#endregion

        private System.Drawing.Font m_fntTitleSmall = new System.Drawing.Font("宋体", 12, FontStyle.Bold);    // 小标题字体
		private System.Drawing.Font m_fntTitleBig = new System.Drawing.Font("宋体",18,FontStyle.Bold);		// 大标题字体
		private System.Drawing.Font m_fntNormal = new System.Drawing.Font("宋体",12,FontStyle.Regular);     // 普通字体
		private System.Drawing.Brush m_objBrush = System.Drawing.Brushes.Black;								// 字体颜色

        /// <summary>
        /// 打印的对象实例
        /// </summary>
		public System.Drawing.Printing.PrintDocument m_ctlPrintDoc;

        /// <summary>
        /// 打印预览窗体
        /// </summary>
		public System.Windows.Forms.PrintPreviewDialog m_dlgPreview; 

        /// <summary>
        /// 打印窗体
        /// </summary>
		private System.Windows.Forms.PrintDialog printDialog;
		
		/// <summary>
		/// Sparse array with fixed slots: 0–1 hold the titles, 10–13 the first patient row and 20
		/// the exam date. Empty slots stay null and are skipped when drawing.
		/// </summary>
		private clsTextItem [] m_arrTextItem = null;					// 打印出来的文本信息    
		/// <summary>
		/// Replaced by the constructor argument in the value constructor. m_mthInitTextItem also
		/// rewrites its m_strReportTitle.
		/// </summary>
		private jalmeDor.Pacs.ValueObject.clsImageReportPrintValue m_objPrintValue= new jalmeDor.Pacs.ValueObject.clsImageReportPrintValue();	// 打印信息

		/// <summary>
		/// Backing field for m_blImageIspBadges. The badge is drawn only when this is true and the
		/// value object holds a badge image.
		/// </summary>
		private bool m_blimageIspBadgesm = true;                     // 是否显示单位徽章
		/// <summary>
		/// 是否显示单位徽章
		/// </summary>
		public bool m_blImageIspBadges
		{
			get
			{
			    return  m_blimageIspBadgesm;
			}
			set
			{
			    m_blimageIspBadgesm = value;
			}
		}


		/// <summary>
		/// When null, m_mthDrawAllImage falls back to the plain grid. m_mthSetPrintSet creates it
		/// only when there are images.
		/// </summary>
		private clsImageReportPrintSet m_objPrintSet = null;						// 打印排版
		/// <summary>
		/// Set to true whenever the layout dialog is opened, and never reset in this class.
		/// </summary>
		public bool m_blnPrintSetChange = false;										// 排版是否发生变化

		#region Component 设计器生成的代码
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		/// <summary>
        /// 构造函数
		/// </summary>
		/// <param name="container"></param>
		public clsProcessedImageReportPrint(System.ComponentModel.IContainer container)
		{
			///
			/// Windows.Forms 类撰写设计器支持所必需的
			///
			container.Add(this);
			InitializeComponent();
		}

		public clsProcessedImageReportPrint(jalmeDor.Pacs.ValueObject.clsImageReportPrintValue objPrintValue)
		{
			#region 客户端控件
			InitializeComponent();

			// These are static, so this assignment changes centring for every clsTextItem,
			// including ones built by other instances.
			clsTextItem.m_fltReportLeft = c_fltReportLeft;		
			clsTextItem.m_fltReportWidth = c_fltReportWidth;	
			#endregion

			m_objPrintValue = objPrintValue;
			// Adds a print-settings button directly into the preview dialog's own controls,
			// overlaid at (280,1). Clicking it opens the printer dialog.
			Button ctlShowPrint = new Button();
			ctlShowPrint.Text="打印设置";
			ctlShowPrint.Size=new Size(80,20);
			ctlShowPrint.Location = new Point(280,1);
			ctlShowPrint.Visible = true;
			ctlShowPrint.Click+=new EventHandler(m_mthShowPrintDialog);
			ctlShowPrint.FlatStyle = FlatStyle.Flat;
			m_dlgPreview.Controls.Add(ctlShowPrint);
			ctlShowPrint.BringToFront();
		}



		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(clsProcessedImageReportPrint));
            this.m_ctlPrintDoc = new System.Drawing.Printing.PrintDocument();
			this.m_dlgPreview = new System.Windows.Forms.PrintPreviewDialog();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			// 
			// m_ctlPrintDoc
			// 
			this.m_ctlPrintDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.m_ctlPrintDoc_PrintPage);
			// 
			// m_dlgPreview
			// 
			this.m_dlgPreview.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.m_dlgPreview.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.m_dlgPreview.ClientSize = new System.Drawing.Size(400, 300);
			this.m_dlgPreview.Enabled = true;
			this.m_dlgPreview.Icon = ((System.Drawing.Icon)(resources.GetObject("m_dlgPreview.Icon")));
			this.m_dlgPreview.Location = new System.Drawing.Point(138, 17);
			this.m_dlgPreview.MinimumSize = new System.Drawing.Size(375, 250);
			this.m_dlgPreview.Name = "m_dlgPreview";
			this.m_dlgPreview.TransparencyKey = System.Drawing.Color.Empty;
			this.m_dlgPreview.Visible = false;
			// 
			// printDialog
			// 
			this.printDialog.Document = this.m_ctlPrintDoc;

		}

		#endregion



		#endregion

		#region 初始化报告打印内容
		/// <summary>
		/// 初始化报告打印内容
		/// </summary>
		private void m_mthInitTextItem()
		{
			// A fresh array on every call, so text from an earlier preview or print is dropped and
			// rebuilt from the current value object.
			m_arrTextItem = new clsTextItem[100];

            m_arrTextItem[0] = new clsTextItem(new Font("宋体", 20, FontStyle.Bold), new PointF(0, c_fltTitle1Top), m_objBrush, m_objPrintValue.m_strHjalririaName, "", 0);
			m_arrTextItem[0].m_blnCaptionCenter = true;
			// Overwrites the title on the shared value object. The "CT" check wins when both "CT"
			// and "MR" appear, and other titles are left unchanged.
			if(m_objPrintValue.m_strReportTitle.IndexOf("CT",0) != -1)
				m_objPrintValue.m_strReportTitle = "16排螺旋CT 3D 图";
			else if(m_objPrintValue.m_strReportTitle.IndexOf("MR",0) != -1)
				m_objPrintValue.m_strReportTitle = "MR 3D 图";
            m_arrTextItem[1] = new clsTextItem(new Font("宋体", 20, FontStyle.Bold), new PointF(0, c_fltTitle2Top), m_objBrush, m_objPrintValue.m_strReportTitle, "", 0);
			m_arrTextItem[1].m_blnCaptionCenter = true;

			float fltTop = c_fltTextTop+0;
			// (600 − 120) / 4 = 120. The patient fields therefore start at x = 80, 248 (1.4×), 422
			// (2.85×) and 548 (3.9×).
			float fltLineWidth = ( c_fltReportWidth - 120 ) / 4;

			//------------病人基本信息-----------

			m_arrTextItem[10]= new clsTextItem(m_fntNormal,new PointF(c_fltReportLeft+0*fltLineWidth,fltTop),m_objBrush,c_strPatientName,m_objPrintValue.m_strPatientName,0);
			m_arrTextItem[11]= new clsTextItem(m_fntNormal,new PointF(c_fltReportLeft+1.4f*fltLineWidth,fltTop),m_objBrush,c_strPatientSex,m_objPrintValue.m_strPatientSex,0);
			m_arrTextItem[12]= new clsTextItem(m_fntNormal,new PointF(c_fltReportLeft+2.85f*fltLineWidth,fltTop),m_objBrush,c_strPatientAge,m_objPrintValue.m_strPatientAge,0);
			
            // The rewritten titles still contain "CT" or "MR", so the same branch is chosen as
            // above. When neither matches, slot 13 stays null and no number is printed.
            if (m_objPrintValue.m_strReportTitle.IndexOf("CT", 0) != -1)
				m_arrTextItem[13]= new clsTextItem(m_fntNormal,new PointF(c_fltReportLeft+3.9f*fltLineWidth,fltTop),m_objBrush,c_strCTNO,m_objPrintValue.m_strCTNO,0);
            else if (m_objPrintValue.m_strReportTitle.IndexOf("MR", 0) != -1)	
				m_arrTextItem[13]= new clsTextItem(m_fntNormal,new PointF(c_fltReportLeft+3.9f*fltLineWidth,fltTop),m_objBrush,c_strMRINO,m_objPrintValue.m_strMRINO,0);

			// The exam date goes on a second row, 30 below the first (c_fltTextHeight).
			fltTop = 190;
			m_arrTextItem[20]= new clsTextItem(m_fntNormal,new PointF(c_fltReportLeft+0*fltLineWidth,fltTop),m_objBrush,c_strExamineDate,m_objPrintValue.m_strExamineDate,0);

		}
		
		#endregion

		#region 报告打印

		/// <summary>
		/// 绘制影像徽章,支持写图片
		/// </summary>
		/// <param name="g"></param>
		private void m_mthDrawImageBadges(System.Drawing.Graphics g)
		{
			// Any exception from drawing the badge is swallowed, so a bad image leaves the badge
			// off without stopping the page.
			if( m_objPrintValue.m_imageBadges != null && m_blImageIspBadges )
			{
				try
				{
					g.DrawImage(m_objPrintValue.m_imageBadges,new RectangleF(60,40,100,100));	// 徽章
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// 绘制报告中所有文本期
		/// </summary>
		/// <param name="g"></param>
		/// <returns></returns>
		private float m_mthDrawTextItem(System.Drawing.Graphics g)
		{
			// Items draw in slot order, and null slots are skipped.
			for(int i=0;i<m_arrTextItem.Length;i++)
			{
				if(m_arrTextItem[i] != null)
				{
					m_arrTextItem[i].m_mthPrint(g);
				}
			}
			// A fixed value that does not depend on the text drawn: the date row at 190 plus a row
			// height of 30 gives 220, where the image section starts.
			return 220;
		}

		#region 绘制报告中Image的信息

		/// <summary>
		/// 绘制IMAGE之间的分割线
		/// </summary>
		/// <param name="g"></param>
		private void m_mthDrawRule(System.Drawing.Graphics g)
		{
			float fltLeft = c_fltReportLeft;
			float fltTop = c_fltImageDistance;

            g.DrawLine(Pens.Black, fltLeft, fltTop, fltLeft + 600, fltTop);
			for(int i=0;i<6;i++)
			{
                g.DrawRectangle(Pens.Black, fltLeft + 100 * i, fltTop, 2, 2);
			}
		}

		/// <summary>
		/// 绘制Image
		/// </summary>
		/// <param name="objImage"></param>
		/// <param name="objPosition"></param>
		/// <param name="g"></param>
		private void m_mthDrawImage(clsImageReportPicture objImage,RectangleF objPosition,System.Drawing.Graphics g)
		{

			bool blnWrite_DrawRectangle = true; // 是否画边框

            int m_intSplit = 2;



		    
		    #region 便于显示，将图片等比例放大
            // Each ratio is the image size divided by half the cell size. The image is then
            // divided by the larger ratio, which keeps its aspect and makes the limiting side half
            // the cell. For example, a 400×200 image in a 200×200 cell gives ratios 4 and 2, so it
            // is drawn at 100×50.
            float m_intW = objImage.m_objImage.Width * m_intSplit / m_objPrintValue.m_szImage.Width;
            float m_intH = objImage.m_objImage.Height * m_intSplit / m_objPrintValue.m_szImage.Height;
		    float m_intTemp = 0;	
			if(m_intW>m_intH) m_intTemp = m_intW;	
		    else m_intTemp = m_intH;	

            float m_intWidth = objImage.m_objImage.Width / m_intTemp;
            float m_intHeight = objImage.m_objImage.Height / m_intTemp;
			#endregion

            // Centres the image in the m_szImage cell. In the example above, the offsets are
            // (200−100)/2 = 50 and (200−50)/2 = 75.
            float m_intLeft = (m_objPrintValue.m_szImage.Width - m_intWidth) / m_intSplit;
            float m_intTop = (m_objPrintValue.m_szImage.Height - m_intHeight) / m_intSplit;
            int m_intDistance = 10;


			if(blnWrite_DrawRectangle)
			{
                // The dashed, semi-transparent green frame is drawn only when the given rectangle
                // is more than 10 larger than the drawn image in width or height.
                if (objPosition.Width > m_intWidth + m_intDistance || objPosition.Height > m_intHeight + m_intDistance)
				{
                    Pen ctlPen = new Pen(Color.FromArgb(100, 0, 128, 0)); 
					ctlPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
					ctlPen.DashPattern = new float[]{2,4}; 

					g.DrawRectangle(ctlPen,objPosition.X,objPosition.Y,
						objPosition.Width,
						objPosition.Height);
				}
			}

			g.DrawImage(objImage.m_objImage,
				new RectangleF(
                    objPosition.Left + m_intLeft, 
                    objPosition.Y + m_intTop,
					m_intWidth,
					m_intHeight
					)
				);
		}

		/// <summary>
		/// 在左右打印时，每行排3个
		/// </summary>
		/// <param name="g"></param>
		/// <param name="fltTop"></param>
		/// <returns></returns>
		private float m_mthDrawAllImage(
			System.Drawing.Graphics g,float fltTop)
		{
			// Writes an "image" heading and moves down one text row before placing images. From
			// PrintPage this puts images at 220 + 30 = 250. Returns the y just below the images.
			float fltLeft = c_fltReportLeft;

            g.DrawString("图像:", new System.Drawing.Font("宋体", 12, FontStyle.Regular), m_objBrush, fltLeft, fltTop);
			// 标题的图像
			fltTop += c_fltTextHeight;

			// 图像之间的间隙
			float fltFilmSize;

			// Layout path: the description and prompt are measured at 600 wide, each counted as at
			// least 50. With two short texts the area height is 1100 − (160 + 30 + 150 + 100) =
			// 660, and 10 less is passed on. The layout's origin and area are reset on every page.
			if(m_objPrintSet != null)
			{
                float m_intInfoL = 0;
                float m_intInfoL2 = g.MeasureString(m_objPrintValue.m_strExamineDesc, m_fntNormal, 600).Height;
                float m_intInfoL3 = g.MeasureString(m_objPrintValue.m_strExaminePrompt, m_fntNormal, 600).Height;
                m_intInfoL = (m_intInfoL2 < 50 ? 50 : m_intInfoL2) + (m_intInfoL3 < 50 ? 50 : m_intInfoL3);

                float m_intAreaH = c_fltReportHeight - (c_fltTextTop + c_fltTextHeight + 150 + m_intInfoL);

				m_objPrintSet.m_szArea = new SizeF(600,m_intAreaH - c_fltImageDistance);
				m_objPrintSet.m_ptOrigin = new PointF(c_fltReportLeft,fltTop);

				// 原始图像打印部分
				// 排版出图，并返回高度
				float sfltImageLengthHeight = m_objPrintSet.ToPrint(g);
				// ToPrint both draws the layout and reports the height it used.
				return fltTop + sfltImageLengthHeight;
			}

    	    else if(m_objPrintValue.m_objImages == null) return fltTop;

			// Fallback grid: the cell width is capped at 290 with the aspect kept, so a 580×400
			// cell becomes 290×200. This overwrites m_szImage on the value object itself.
			fltFilmSize = 290;

			if(m_objPrintValue.m_szImage.Width > fltFilmSize)
			{// 比例缩小
                float m_intImageH = fltFilmSize * m_objPrintValue.m_szImage.Height / m_objPrintValue.m_szImage.Width;
                m_objPrintValue.m_szImage = new SizeF(fltFilmSize, m_intImageH);
			}
		    // Images per row is 600 divided by the cell width plus gap. With a 290 cell this is
		    // 600 / 300 = 2.
		    int intPrintMode = 
                600 / (int)(m_objPrintValue.m_szImage.Width + c_fltImageDistance);

			float fltMaxTop = fltTop;
			for(int i=0;i<m_objPrintValue.m_objImages.Length;i++)
			{
				// A null entry is skipped but still uses its index, so its grid position is left
				// empty.
				if(m_objPrintValue.m_objImages[i]==null) continue;
				// Column is i mod the per-row count and row is i div it. For example, with 2 per
				// row, image 3 lands in column 1, row 1.
				float fltX = fltLeft + (i%intPrintMode)*
                    (m_objPrintValue.m_szImage.Width + c_fltImageDistance);
				float fltY = fltTop + (i/intPrintMode)*
				(m_objPrintValue.m_szImage.Height+c_fltImageDistance);

				// Images are placed row by row, so the last drawn image gives the bottom. The
				// rectangle passed below is 1.2× the cell, which is what the border test compares
				// against.
				fltMaxTop = fltY + m_objPrintValue.m_szImage.Height + c_fltImageDistance;
				// Image绘制

				m_mthDrawImage(m_objPrintValue.m_objImages[i],
                    new RectangleF(fltX, fltY, m_objPrintValue.m_szImage.Width * 1.2f,
                        m_objPrintValue.m_szImage.Height * 1.2f), g);
			}
			return fltMaxTop;
		}

		#endregion 

		/// <summary>
		/// 显示打印预览对话框
		/// </summary>
		public void ShowPrevPrintDialog()
		{
			// Text items must be rebuilt before the document is attached, because PrintPage draws
			// whatever m_arrTextItem holds. The dialog is then positioned, maximized and
			// auto-zoomed.
			m_mthInitTextItem();

			m_dlgPreview.Document = m_ctlPrintDoc;
			m_dlgPreview.Location = new System.Drawing.Point(1025, 0);
			m_dlgPreview.WindowState = FormWindowState.Maximized;
			m_dlgPreview.PrintPreviewControl.AutoZoom=true;			
			m_dlgPreview.ShowDialog(); 
		}

		#region 以对话框模式打印信息
		/// <summary>
		/// 以对话框模式打印信息
		/// </summary>
		public void ShowPrintDialog()
		{
			m_mthInitTextItem();

			// printDialog is bound to m_ctlPrintDoc, so the printer chosen there is the one used
			// by Print.
			if(printDialog.ShowDialog()==DialogResult.OK)
			{
				m_ctlPrintDoc.Print();
			}
		}
		#endregion
		#endregion

		#region 初始化打印设置
		/// <summary>
		/// 初始化打印设置
		/// </summary>
		private void m_ctlPrintDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// The text is drawn first because its fixed return value is the top of the image
			// section. The badge is drawn over the top-left independently.
			float fltTop = 0;

			// 绘制报告上的内容
			fltTop = m_mthDrawTextItem(e.Graphics);

			// 打印图片
			m_mthDrawImageBadges(e.Graphics);

			// 绘制一个Image和数据
			fltTop = m_mthDrawAllImage(e.Graphics,fltTop);
		}

		#endregion 

		#region 打印设置
		/// <summary>
		/// 获取和设置打印设置
		/// </summary>
		/// <param name="strPrintSet"></param>
		public void m_mthSetPrintSet(string strPrintSet)
		{
			// With no images, the layout is cleared, so drawing returns right after the heading
			// and no settings button is added.
			if(m_objPrintValue.m_objImages == null || m_objPrintValue.m_objImages.Length == 0)
			{
				m_objPrintSet = null;
				return;
			}
            // Initial origin and area for the layout. m_mthDrawAllImage replaces both on each
            // page.
            PointF objOrigin = new PointF(c_fltReportLeft, 280);		// 放排版的原点
            SizeF objArea = new SizeF(600, 500);						// 默认显示区域大小

            // An empty or blank string means automatic mode 0. Non-numeric text makes int.Parse
            // throw a FormatException.
            int intPrintSet = (strPrintSet.Trim() == "" ? 0 : int.Parse(strPrintSet)); // 打印模式
			bool blnKeepScaleRate = false;

			// Automatic mode: up to 4 images use the image count, 5 images use 6, and 6 or more
			// use 9. For example, 7 images give mode 9.
			if (intPrintSet == 0)
			{
				if (m_objPrintValue.m_objImages.Length > 4)
				{
					if (m_objPrintValue.m_objImages.Length < 6)
					{
						intPrintSet = 6;
					}
					else
					{
						intPrintSet = 9;
					}
				}
				else
				{
					intPrintSet = m_objPrintValue.m_objImages.Length;
				}
			}

			// The layout gets the image array, its default origin and area, and this component as
			// the owner.
			m_objPrintSet = new clsImageReportPrintSet(m_objPrintValue.m_objImages,objOrigin,objArea,this);
			m_objPrintSet.m_intMode = intPrintSet;
			m_objPrintSet.m_blnKeepScaleRate = blnKeepScaleRate;
			
			// The layout-settings button is only added here, after m_objPrintSet exists, so its
			// click handler has a layout to show.
			Button ctlPrintSet = new Button();
			ctlPrintSet.Text="设置";
			ctlPrintSet.Size=new Size(40,20);
			ctlPrintSet.Location = new Point(142,1);
			ctlPrintSet.Visible = true;
			ctlPrintSet.Click+=new EventHandler(m_mthShowPrintSet);
			ctlPrintSet.FlatStyle = FlatStyle.Flat;
			m_dlgPreview.Controls.Add(ctlPrintSet);
			ctlPrintSet.BringToFront();

			// When the layout reports a change, the preview is regenerated through
			// m_mthRefreshReport.
			m_objPrintSet.m_evtRefreshReport+=new EventHandler(m_mthRefreshReport);
		}

		/// <summary>
		/// 获取和设置打印设置
		/// </summary>
		/// <returns></returns>
		public string m_strGetPrintSet()
		{
			// Returns "" when there is no layout, which m_mthSetPrintSet reads back as automatic
			// mode.
			if(m_objPrintSet==null) return "";

			return ((int)m_objPrintSet.m_intMode).ToString();
		}

		/// <summary>
		/// 报告刷新
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void m_mthRefreshReport(object sender,EventArgs e)
		{
			// Detaching and reattaching the document makes the preview render the page again with
			// the current layout.
			this.m_dlgPreview.Document = null;
			this.m_dlgPreview.Refresh();
			this.m_dlgPreview.Document = m_ctlPrintDoc;
			// 重新打印报告
			jalmeDor.Pacs.Print.Gui.clsImageReportPrint objPrint = new
                jalmeDor.Pacs.Print.Gui.clsImageReportPrint(new jalmeDor.Pacs.ValueObject.clsImageReportPrintValue());
			// The preview dialog is handed to a throwaway clsImageReportPrint built on an empty
			// value object.
			objPrint.m_mthPrintPriviewRefresh(m_dlgPreview);
			objPrint = null;
		}
		#endregion

		#region 打印设置事件

		/// <summary>
		/// 显示打印设置弹出框
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_mthShowPrintSet(object sender,EventArgs e)
		{
            // Opens the layout's own settings dialog over the preview and marks the layout as
            // changed.
            m_objPrintSet.ShowPreviewDialog(m_dlgPreview, false);
            m_blnPrintSetChange = true;
		}


		/// <summary>
		/// Unlike ShowPrintDialog, this does not rebuild the text items. It prints what the preview
		/// last built.
		/// </summary>
		private void m_mthShowPrintDialog(object sender,EventArgs e)
		{
			if(printDialog.ShowDialog()==DialogResult.OK)
			{
				m_ctlPrintDoc.Print();
			}
		}

		#endregion

		#region 资源释放
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region 打印单项项目

		/// <summary>
		/// 打印单项项目
		/// </summary>
		public class clsTextItem
		{
			/// <summary>
			/// 报告左边缘
			/// </summary>
            public static float m_fltReportLeft = 40;

			/// <summary>
			/// 报告长度
			/// </summary> 
			public static float m_fltReportWidth = 800;		

            // 字体生成
			private System.Drawing.Font m_objFont;
			// 绘图的位置点
			private System.Drawing.PointF m_objPosition;

            // 字体颜色
			private System.Drawing.Brush m_objBrush;
			/// <summary>
			/// The caption is drawn first, and the content goes directly to its right.
			/// </summary>
			private string m_strCaption = "";
			private string m_strContext = "";
			/// <summary>
			/// Zero or less means no underline. Every item built in this class passes 0.
			/// </summary>
			private float m_fltContentUnderLineLength = 0;
			private System.Drawing.Pen m_objUnderLinePen=System.Drawing.Pens.Black;

			/// <summary>
			/// 注解是否居中
			/// </summary>
			public bool m_blnCaptionCenter=false;

			/// <summary>
			/// 构造函数
			/// </summary>
			/// <param name="objFont"></param>
			/// <param name="objPosition"></param>
			/// <param name="objBrush"></param>
			/// <param name="strCaption"></param>
			/// <param name="strContent"></param>
			/// <param name="fltContentUnderLineLength"></param>
			public clsTextItem(System.Drawing.Font objFont, System.Drawing.PointF objPosition,
				System.Drawing.Brush objBrush,string strCaption,string strContent,
				float fltContentUnderLineLength)
			{
				this.m_objFont = objFont;
				m_objPosition  = objPosition;
				m_objBrush = objBrush;
				m_strCaption = strCaption;
				m_strContext = strContent;
				m_fltContentUnderLineLength = fltContentUnderLineLength;
			}

			/// <summary>
			/// 打印
			/// </summary>
			/// <param name="g"></param>
			public void m_mthPrint(System.Drawing.Graphics g)
			{
				// The caption's measured size gives both the content's x offset and the
				// underline's y.
				System.Drawing.SizeF objSizeF =
					g.MeasureString(m_strCaption,m_objFont);

				// A centred caption ignores the item's own X: x = (width − caption width) / 2 +
				// left. For example, a caption 200 wide on a 600 width with left 80 is drawn at x
				// = 280.
				if(m_blnCaptionCenter)
				{
					g.DrawString(m_strCaption,m_objFont,m_objBrush,
						(m_fltReportWidth - objSizeF.Width)/2+m_fltReportLeft,m_objPosition.Y);
				}
				else
				{
					g.DrawString(m_strCaption,m_objFont,m_objBrush,m_objPosition);
				}

				// The content is placed from m_objPosition.X even for centred captions. An empty
				// content string draws nothing.
				if(m_strContext!="")
				{
					g.DrawString(m_strContext,m_objFont,m_objBrush,
						m_objPosition.X+objSizeF.Width+1,m_objPosition.Y);
				}

				// The underline starts where the content starts and sits at the caption's bottom
				// edge.
				if(m_fltContentUnderLineLength>0)
				{
					g.DrawLine(m_objUnderLinePen,
						m_objPosition.X+objSizeF.Width+1,
						m_objPosition.Y+objSizeF.Height,
						m_objPosition.X+objSizeF.Width+1+m_fltContentUnderLineLength,
						m_objPosition.Y+objSizeF.Height
						);
				}
			}
		}

		#endregion
	}
}
