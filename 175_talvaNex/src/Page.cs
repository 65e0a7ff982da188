// 报表页: 设计时放置带区(Band)与元件的画布, 打印时按带区排版成一页或多页.
// talvaNex (175) 与 Base.Nurse.Report (047) 共用本文件 (见 DataSource/IDataSource.cs).
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

#if NURSEREPORT
namespace Base.Nurse.Report
#else
namespace talvaNex
#endif
{
	using Component;
	using Component.Bands;
	using DataSource;

	/// <summary>
	/// 报表页. 页面大小取自纸张(以 1/100 英寸为像素), 页边距以 0.1 毫米为单位.
	/// 带区在页上纵向排列, 元件按其 Top 属于所在的带区; 打印时带区自上而下流动, 放不下时换页.
	/// </summary>
	[Designer(typeof(Designer.PageDesigner), typeof(IRootDesigner))]
	[ToolboxItem(false)]
	public class Page : UserControl
	{
		private Report fCurReport = null;
		private string fBeginPrintScript = "";
		private string fEndPrintScript = "";
		private bool fIsSubPage = false;
		private PaperSize fPaperSize = new PaperSize("A4", 827, 1169);
		private Margins fMargins = new Margins(100, 100, 100, 100);
		private bool fLandscape = false;

		#region 打印时的状态
		private IPrintPage fPrintPage = null;
		private int fCurTop = 0;
		private bool fPrinting = false;
		private bool fInPageBand = false;
		#endregion

		public Page()
		{
			this.BackColor = Color.White;
			SetPageSize();
		}

		public Page(Report report)
			: this()
		{
			fCurReport = report;
		}

		#region 属性
		/// <summary>
		/// 所属的报表.
		/// </summary>
		[Browsable(false)]
		public Report CurReport
		{
			get { return fCurReport; }
			set { fCurReport = value; }
		}

		/// <summary>
		/// 页开始打印前脚本
		/// </summary>
		[ShowProperty(true)]
		[Category("Script")]
		public string BeginPrintScript
		{
			get { return fBeginPrintScript; }
			set { fBeginPrintScript = value == null ? "" : value; }
		}

		/// <summary>
		/// 页打印完成后脚本
		/// </summary>
		[ShowProperty(true)]
		[Category("Script")]
		public string EndPrintScript
		{
			get { return fEndPrintScript; }
			set { fEndPrintScript = value == null ? "" : value; }
		}

		/// <summary>
		/// 子页: 不单独打印, 由 SubPage 元件在其位置打印.
		/// </summary>
		[ShowProperty(true)]
		public bool IsSubPage
		{
			get { return fIsSubPage; }
			set { fIsSubPage = value; }
		}

		/// <summary>
		/// 纸张, 宽高以 1/100 英寸计.
		/// </summary>
		public PaperSize PaperSize
		{
			get { return fPaperSize; }
			set
			{
				if (value == null) return;
				fPaperSize = value;
				SetPageSize();
			}
		}

		/// <summary>
		/// 页边距, 以 0.1 毫米计.
		/// </summary>
		public Margins Margins
		{
			get { return fMargins; }
			set
			{
				if (value == null) return;
				fMargins = value;
				Invalidate();
			}
		}

		/// <summary>
		/// 横向打印.
		/// </summary>
		public bool Landscape
		{
			get { return fLandscape; }
			set
			{
				fLandscape = value;
				SetPageSize();
			}
		}

		private void SetPageSize()
		{
			if (fPaperSize == null) return;
			if (fLandscape)
				this.Size = new Size(fPaperSize.Height, fPaperSize.Width);
			else
				this.Size = new Size(fPaperSize.Width, fPaperSize.Height);
		}

		/// <summary>
		/// 页边距换算成页面像素(1/100 英寸): 0.1 毫米 × 10 / 25.4.
		/// </summary>
		private static int MarginToPixel(int margin)
		{
			return (int)(margin * 10 / 25.4);
		}
		#endregion

		#region 带区与元件
		/// <summary>
		/// 页上第一个指定类型的带区, 没有时为null.
		/// </summary>
		public Band GetBand(Type bandType)
		{
			foreach (Control c in this.Controls)
			{
				if (c is Band && c.GetType() == bandType)
					return (Band)c;
			}
			return null;
		}

		/// <summary>
		/// 页上同类型的其他带区(除了可以有多个的带区): 设计器用来保证每种带区只放一个.
		/// </summary>
		public Band Repeat(Type bandType)
		{
			foreach (Control c in this.Controls)
			{
				if (c is Band && c.GetType() == bandType)
				{
					if (((Band)c).m_blnIsMutiBand())
						return null;
					return (Band)c;
				}
			}
			return null;
		}

		/// <summary>
		/// 页上的全部带区, 按 Top 从上到下.
		/// </summary>
		public ArrayList Bands()
		{
			ArrayList list = new ArrayList();
			foreach (Control c in this.Controls)
			{
				if (c is Band) list.Add(c);
			}
			list.Sort(new TopComparer());
			return list;
		}

		/// <summary>
		/// 属于某带区的元件(不含带区): 元件的 Top 落在带区的纵向范围内. 按 Top, Left 排序.
		/// </summary>
		public ArrayList BandControls(Band band)
		{
			ArrayList list = new ArrayList();
			if (band == null) return list;
			foreach (Control c in this.Controls)
			{
				if (c is Band || !(c is ReportControl)) continue;
				if (c.Top >= band.Top && c.Top < band.Top + band.Height)
					list.Add(c);
			}
			list.Sort(new TopComparer());
			return list;
		}

		private class TopComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				Control a = (Control)x;
				Control b = (Control)y;
				if (a.Top != b.Top) return a.Top.CompareTo(b.Top);
				return a.Left.CompareTo(b.Left);
			}
		}

		/// <summary>
		/// 解析脚本前整理页上的元件: 没有名称的元件取一个不重复的名称(脚本以名称引用它们),
		/// 带区放到最底层, 元件画在带区之上.
		/// </summary>
		public void ArrangeControl()
		{
			Hashtable names = new Hashtable();
			foreach (Control c in this.Controls)
			{
				if (c.Name != null && c.Name != "") names[c.Name] = c;
			}
			foreach (Control c in this.Controls)
			{
				if (c.Name == null || c.Name == "")
				{
					string baseName = c.GetType().Name;
					int i = 1;
					while (names.ContainsKey(baseName + i.ToString())) i++;
					c.Name = baseName + i.ToString();
					names[c.Name] = c;
				}
			}
			foreach (Control c in this.Controls)
			{
				if (c is Band) c.SendToBack();
			}
		}
		#endregion

		#region 设计时绘制
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// 页边距以虚线表示.
			using (Pen pen = new Pen(Color.Silver))
			{
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
				int l = MarginToPixel(fMargins.Left);
				int r = Width - MarginToPixel(fMargins.Right);
				int t = MarginToPixel(fMargins.Top);
				int b = Height - MarginToPixel(fMargins.Bottom);
				e.Graphics.DrawRectangle(pen, l, t, r - l, b - t);
			}
		}
		#endregion

		#region 打印
		/// <summary>
		/// 调用脚本中的一个方法(脚本不存在时什么也不做).
		/// </summary>
		private void CallScript(string method)
		{
			if (fCurReport != null && fCurReport.fParse != null)
				fCurReport.fParse.Call(method);
		}

		private void CallBeginPrint(ReportControl control)
		{
			if (control.BeginPrintScript != null && control.BeginPrintScript != "")
				CallScript(this.Name + "_" + control.Name + "_BeginPrint");
		}

		private void CallEndPrint(ReportControl control)
		{
			if (control.EndPrintScript != null && control.EndPrintScript != "")
				CallScript(this.Name + "_" + control.Name + "_EndPrint");
		}

		/// <summary>
		/// 取脚本中的一个值, 例如 Page1_ExpressionLabel1_Expression.
		/// </summary>
		internal object GetScriptValue(string name)
		{
			if (fCurReport == null || fCurReport.fParse == null)
				return null;
			return fCurReport.fParse.GetValue(name);
		}

		/// <summary>
		/// 可供带区使用的最下位置: 纸高减下边距, 再留出页脚带区.
		/// </summary>
		private int BottomLimit
		{
			get
			{
				int bottom = Height - MarginToPixel(fMargins.Bottom);
				Band footer = GetBand(typeof(PageFooterBand));
				if (footer != null && footer.Visible) bottom -= footer.Height;
				return bottom;
			}
		}

		/// <summary>
		/// 打印整页报表: 标题, 页眉, 主/明细/子明细数据, 分组, 汇总, 页脚; 放不下时换页.
		/// </summary>
		public void PrepareReport(IPrintPage printPage)
		{
			fPrintPage = printPage;
			fPrinting = true;
			try
			{
				if (fBeginPrintScript != "") CallScript(this.Name + "_BeginPrint");

				StartPage();

				PrintBand(GetBand(typeof(ReportTitleBand)));
				PrintBand(GetBand(typeof(MasterHeaderBand)));

				MasterDataBand master = (MasterDataBand)GetBand(typeof(MasterDataBand));
				GroupHeaderBand groupHeader = (GroupHeaderBand)GetBand(typeof(GroupHeaderBand));
				Band groupFooter = GetBand(typeof(GroupFooterBand));
				if (master != null)
				{
					IDataTable table = master.DataTable;
					if (table == null)
					{
						PrintBand(master);
					}
					else if (table.RowCount() > 0)
					{
						object lastGroup = null;
						table.First();
						for (int i = 0; i < table.RowCount(); i++)
						{
							// 准备窗口中按了取消.
							if (fCurReport.CancelPrepareReport) break;
							table.Goto(i);
							if (groupHeader != null)
							{
								object group = GetScriptValue(this.Name + "_" + groupHeader.Name + "_GroupCondition");
								if (i == 0 || !object.Equals(group, lastGroup))
								{
									if (i > 0) PrintBand(groupFooter);
									PrintBand(groupHeader);
								}
								lastGroup = group;
							}
							PrintBand(master);
							PrintDetail();
						}
						if (groupHeader != null) PrintBand(groupFooter);
					}
				}
				else
				{
					PrintDetail();
				}

				PrintBand(GetBand(typeof(MasterFooterBand)));
				PrintBand(GetBand(typeof(ReportSummaryBand)));
				PrintFillBands();

				FinishPage();

				if (fEndPrintScript != "") CallScript(this.Name + "_EndPrint");
			}
			finally
			{
				fPrinting = false;
				fPrintPage = null;
			}
		}

		/// <summary>
		/// 明细带区(每个主表行一次), 每个明细行再打印子明细.
		/// </summary>
		private void PrintDetail()
		{
			DetailDataBand detail = (DetailDataBand)GetBand(typeof(DetailDataBand));
			if (detail == null) return;
			IDataTable table = detail.DataTable;
			if (table != null && table.RowCount() == 0) return;

			PrintBand(GetBand(typeof(DetailHeaderBand)));
			if (table == null)
			{
				PrintBand(detail);
				PrintSubdetail();
			}
			else
			{
				table.First();
				for (int i = 0; i < table.RowCount(); i++)
				{
					if (fCurReport.CancelPrepareReport) break;
					table.Goto(i);
					PrintBand(detail);
					PrintSubdetail();
				}
			}
			PrintBand(GetBand(typeof(DetailFooterBand)));
		}

		private void PrintSubdetail()
		{
			SubdetailDataBand sub = (SubdetailDataBand)GetBand(typeof(SubdetailDataBand));
			if (sub == null) return;
			IDataTable table = sub.DataTable;
			if (table != null && table.RowCount() == 0) return;

			PrintBand(GetBand(typeof(SubdetailHeaderBand)));
			if (table == null)
			{
				PrintBand(sub);
			}
			else
			{
				table.First();
				for (int i = 0; i < table.RowCount(); i++)
				{
					if (fCurReport.CancelPrepareReport) break;
					table.Goto(i);
					PrintBand(sub);
				}
			}
			PrintBand(GetBand(typeof(SubdetailFooterBand)));
		}

		/// <summary>
		/// 自动打印行带区: 勾选了 AutoPrint 的行带区(按 Top 顺序)在最后一页重复打印, 直到填满页面.
		/// </summary>
		private void PrintFillBands()
		{
			ArrayList fill = new ArrayList();
			foreach (Band b in Bands())
			{
				if (b is AutoPrintLineBand && ((AutoPrintLineBand)b).AutoPrint && b.Visible && b.Height > 0)
					fill.Add(b);
#if NURSEREPORT
				if (b is FillTableBand && b.Visible && b.Height > 0)
					fill.Add(b);
#endif
			}
			if (fill.Count == 0) return;
			bool printed = true;
			while (printed)
			{
				printed = false;
				foreach (Band b in fill)
				{
					if (fCurTop + b.Height <= BottomLimit)
					{
						PrintBandAt(b, b.Height, 0);
						printed = true;
					}
				}
			}
		}

		/// <summary>
		/// 新的打印页: 页号加一, 先打印页眉.
		/// </summary>
		private void StartPage()
		{
			fCurReport.NewPrintPage(this, fPrintPage);
			fCurTop = MarginToPixel(fMargins.Top);
			Band header = GetBand(typeof(PageHeaderBand));
			if (header != null)
			{
				fInPageBand = true;
				PrintBand(header);
				fInPageBand = false;
			}
		}

		/// <summary>
		/// 结束当前打印页: 续打带区紧接内容之后, 页脚在页底.
		/// </summary>
		private void FinishPage()
		{
			Band footer = GetBand(typeof(PageFooterBand));
			if (footer != null && footer.Visible)
			{
				fInPageBand = true;
				fCurTop = Height - MarginToPixel(fMargins.Bottom) - footer.Height;
				PrintBand(footer);
				fInPageBand = false;
			}
		}

		/// <summary>
		/// 换页(脚本中的 PageN.NewPrintPage() 也调用此方法).
		/// </summary>
		public void NewPrintPage()
		{
			if (!fPrinting || fInPageBand) return;
			Band cont = GetBand(typeof(IsContinuePrintBand));
			if (cont != null && cont.Visible)
			{
				fInPageBand = true;
				PrintBandAt(cont, cont.Height, 0);
				fInPageBand = false;
			}
			FinishPage();
			StartPage();
		}

		/// <summary>
		/// 打印一个带区: 运行它的脚本, 量出元件增高, 放不下时换页, 然后打印元件.
		/// </summary>
		private void PrintBand(Band band)
		{
			if (band == null || !band.Visible) return;
			if (band is IsContinuePrintBand || (band is AutoPrintLineBand && ((AutoPrintLineBand)band).AutoPrint)) return;
#if NURSEREPORT
			if (band is FillTableBand) return;
#endif

			CallBeginPrint(band);

			ArrayList controls = BandControls(band);
			int inc = 0;
			foreach (Control c in controls)
			{
				if (c is jalmeDorShape && c.Visible)
				{
					jalmeDorShape shape = (jalmeDorShape)c;
					shape.m_mthGetIncHeight(fCurTop, band.Top);
					if (shape.IncHeight > inc) inc = shape.IncHeight;
				}
			}
			int height = band.Height + inc;

			if (!fInPageBand && fCurTop + height > BottomLimit && fCurTop > MarginToPixel(fMargins.Top))
			{
				NewPrintPage();
			}

			PrintControls(band, controls, inc);
			fCurTop += height;

			CallEndPrint(band);
		}

		/// <summary>
		/// 不运行带区脚本, 直接在当前位置打印带区的元件.
		/// </summary>
		private void PrintBandAt(Band band, int height, int inc)
		{
			PrintControls(band, BandControls(band), inc);
			fCurTop += height;
		}

		private void PrintControls(Band band, ArrayList controls, int inc)
		{
			foreach (Control c in controls)
			{
				if (!c.Visible) continue;
				ReportControl rc = (ReportControl)c;
				CallBeginPrint(rc);
				if (c is jalmeDorShape)
				{
					jalmeDorShape shape = (jalmeDorShape)c;
					int oldHeight = shape.Height;
					// 增高的元件按增高后的高度打印, 打印后恢复设计高度.
					if (shape.IncHeight > 0) shape.Height = oldHeight + shape.IncHeight;
					try
					{
						shape.DoPrint(fPrintPage, fCurTop, band.Top);
					}
					finally
					{
						if (shape.Height != oldHeight) shape.Height = oldHeight;
					}
				}
				else if (c is DBGrid)
				{
					PrintDBGrid((DBGrid)c, band);
				}
				CallEndPrint(rc);
			}
		}

		/// <summary>
		/// 打印数据网格: 表头, 每一数据行, 表尾; 行放不下时换页并重印表头.
		/// </summary>
		private void PrintDBGrid(DBGrid grid, Band band)
		{
			int top = grid.Top - band.Top + fCurTop;
			int left = grid.Left;
			Font headerFont = grid.HeaderFont != null ? grid.HeaderFont : grid.Font;
			StringFormat sf = new StringFormat();
			sf.LineAlignment = StringAlignment.Center;
			sf.Trimming = StringTrimming.EllipsisCharacter;
			Pen framePen = new Pen(grid.FrameColor == Color.Transparent ? Color.Black : grid.FrameColor);

			if (grid.HeaderVisible)
			{
				top = PrintDBGridRow(grid, left, top, grid.HeaderHeight, grid.HeaderBackColor, headerFont, 0);
			}
			IDataTable table = grid.DataTable;
			if (table != null && table.RowCount() > 0)
			{
				table.First();
				for (int i = 0; i < table.RowCount(); i++)
				{
					if (fCurReport.CancelPrepareReport) break;
					table.Goto(i);
					if (top + grid.RowHeight + 1 > BottomLimit)
					{
						// 换页后网格从新页内容的顶端继续.
						fCurTop = top;
						NewPrintPage();
						top = fCurTop;
						if (grid.HeaderVisible)
							top = PrintDBGridRow(grid, left, top, grid.HeaderHeight, grid.HeaderBackColor, headerFont, 0);
					}
					top = PrintDBGridRow(grid, left, top, grid.RowHeight, grid.BackColor, grid.Font, 1);
				}
			}
			if (grid.FooterVisible)
			{
				top = PrintDBGridRow(grid, left, top, grid.FooterHeight, grid.FooterBackColor, grid.Font, 2);
			}
			// 网格撑开的高度计入带区之后的位置.
			int used = top - (grid.Top - band.Top + fCurTop);
			int designed = grid.Height;
			if (used > designed) fCurTop += used - designed;
		}

		/// <summary>
		/// 打印网格的一行. kind: 0 表头(Caption), 1 数据行(列 Value 为列名), 2 表尾(Footer).
		/// 返回下一行的 Top.
		/// </summary>
		private int PrintDBGridRow(DBGrid grid, int left, int top, int height, Color backColor, Font font, int kind)
		{
			int x = left;
			int width = grid.Width;
			if (backColor != Color.Transparent)
				fPrintPage.FillRectangle(new SolidBrush(backColor), x, top, width, height + 1);
			Pen rowPen = new Pen(grid.RowLineColor == Color.Transparent ? Color.Black : grid.RowLineColor);
			Pen colPen = new Pen(grid.ColumnLineColor == Color.Transparent ? Color.Black : grid.ColumnLineColor);
			fPrintPage.DrawRectangle(rowPen, x, top, width - 1, height + 1);
			StringFormat sf = new StringFormat();
			sf.LineAlignment = StringAlignment.Center;
			sf.Trimming = StringTrimming.EllipsisCharacter;
			Brush brush = new SolidBrush(grid.ForeColor);
			int cx = x + 1;
			foreach (DBGridColumn column in grid.Columns)
			{
				string text = "";
				if (kind == 0) text = column.Caption;
				else if (kind == 2) text = column.Footer;
				else if (grid.DataTable != null && column.Value != null && column.Value != "")
				{
					IColumn col = grid.DataTable.Columns().Column(column.Value);
					if (col != null)
					{
						object v = grid.DataTable.DataValue(col.ColumnName());
						text = v == null ? "" : v.ToString();
					}
				}
				fPrintPage.DrawString(text, font, brush, new RectangleF(cx + 1, top + 1, column.Width - 2, height), sf);
				cx += column.Width + 1;
				fPrintPage.DrawLine(colPen, cx - 1, top, cx - 1, top + height + 1);
			}
			return top + height + 1;
		}
		#endregion
	}
}
