// 与 175_talvaNex/src/Component/DBGrid.cs 相同: 同一报表引擎在 talvaNex (175) 中的版本, 此处名称空间为 Base.Nurse.Report.
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;

using Base.Nurse.Report.DataSource;
using Base.Nurse.Report.Designer;

namespace Base.Nurse.Report.Component
{
	//---------------DBGrid-------------------//
	[Category("String.ReportComponent")]
	[Description("String.DBGrid")]
	[Designer(typeof(DBGridDesigner))]
	public class DBGrid:ReportControl
	{
	
		public DBGrid():base()
		{
			// The initial size is computed from the default band heights so the element appears at
			// 244 × 43.
			this.SetSize();
		}
		
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			// Starts at 1 to skip the frame line. Each band below must advance it exactly as
			// SetSize counts heights, or the drawing and the control size drift apart.
			int offsetY = 1;
			
			// Transparent means "draw nothing" for every colour in this method.
			if (this.FrameColor != Color.Transparent)
				e.Graphics.DrawRectangle( new Pen( this.FrameColor ), 0, 0, this.Width-1, this.Height-1);
				
			if (this.HeaderVisible && this.HeaderBackColor != Color.Transparent)
				e.Graphics.FillRectangle( new SolidBrush( this.HeaderBackColor ), 1, 1, this.Width-2, this.HeaderHeight);
				
			if (this.HeaderVisible && this.HeaderLineColor != Color.Transparent)
				e.Graphics.DrawLine(new Pen( this.HeaderLineColor ), 1, this.HeaderHeight + 1, this.Width-2, this.HeaderHeight + 1);

			if (this.HeaderVisible)
				offsetY += this.HeaderHeight + 1;
			
			if (this.BackColor != Color.Transparent)
				e.Graphics.FillRectangle( new SolidBrush( this.BackColor ), 1, offsetY, this.Width - 2, this.RowHeight);
			offsetY += this.RowHeight + 1;

			if (this.FooterVisible && this.FooterLineColor != Color.Transparent)
				e.Graphics.DrawLine(new Pen( this.FooterLineColor ), 1, offsetY - 1, this.Width-2, offsetY - 1);
				
			if (this.FooterVisible && this.FooterBackColor != Color.Transparent)
				e.Graphics.FillRectangle( new SolidBrush( this.FooterBackColor ), 1, offsetY, this.Width-2, this.FooterHeight);
				 
 			// With no columns, fixed column lines are drawn so the element shows a sample layout
 			// in the designer.
 			if (fColumns.Count ==0)
			{//demo
				
				e.Graphics.DrawLine(new Pen(this.ColumnLineColor),81,1,81,Height-1);
				e.Graphics.DrawLine(new Pen(this.ColumnLineColor),162,1,162,Height-1);
				
			}
			else
			{
			}
			
		}

		/// <summary>
		/// Any resize is overridden, so the size can only change through the band and column
		/// settings.
		/// </summary>
		protected override void OnResize(System.EventArgs e)
		{
			this.SetSize();
		}

		/// <summary>
		/// Height is always derived from the bands: 1 for the top frame, then each shown band plus
		/// its 1-pixel line. Defaults (header 20, row 20, no footer) give 1 + 21 + 21 = 43.
		/// </summary>
		private void SetSize()
		{

			int UseHeight = 1;
			
			if (this.fHeaderVisible)
				UseHeight += fHeaderHeight + 1;
				
			UseHeight += fRowHeight + 1;
			
			if (fFooterVisible) 
				UseHeight += fFooterHeight + 1;
			
			this.Height = UseHeight;
			
			// With no columns the width fits three 80-wide sample columns, each with a 1-pixel
			// line: 1 + 3 × 81 = 244, matching the demo lines at 81 and 162.
			if (fColumns.Count==0)
			{
				this.Width = 244;
			}
			else
			{
				// Each column adds its width plus a 1-pixel separator. For example, two 80-wide
				// columns give 1 + 81 + 81 = 163.
				int UseWidth = 1;
				foreach (DBGridColumn column in fColumns)
				{
					UseWidth += column.Width + 1;
				}
				this.Width = UseWidth;
			}
		}

		private Font fHeaderFont;
		public Font HeaderFont
		{
			get{return fHeaderFont;}
			set{fHeaderFont = value;this.Invalidate();}
		}
		
		private DBGridColumns fColumns = new DBGridColumns() ;
		public DBGridColumns Columns
		{
			get{return fColumns;}
			// Replacing or filling the columns does not recompute the width. SetSize runs only on
			// resize and on band height or visibility changes.
			set{fColumns = value;}
		}
		
		private int fHeaderHeight = 20;
		[ShowProperty(true)]
		[DefaultValue(null)]
		[Category("Appearance")]
		[Browsable(true)]
		public int HeaderHeight
		{
			get{return fHeaderHeight;}
			set
			{
				// Values below 10 are silently ignored and the previous height is kept. This
				// applies to all three band heights.
				if (value >=10 )
				{
					fHeaderHeight = value;
					SetSize();
				}
			}
		}

		private int fFooterHeight = 20;
		[ShowProperty(true)]
		[Category("Appearance")]
		[Browsable(true)]
		[DefaultValue(null)]
		public int FooterHeight
		{
			get{return fFooterHeight;}
			set
			{
				if (value >=10 )
				{
					fFooterHeight = value;
					SetSize();	
				}
			}
		}
		
		private int fRowHeight = 20;
		[DefaultValue(null)]
		[Category("Appearance")]
		[Browsable(true)]
		[ShowProperty(true)]
		public int RowHeight
		{
			get{return fRowHeight;}
			set
			{
				if (value >=10 )
				{
					fRowHeight = value;
					SetSize();
				}
			}
		}
		
		private bool fHeaderVisible = true;
		[Browsable(true)]
		[ShowProperty(true)]
		[DefaultValue(null)]
		[Category("Appearance")]
		public bool HeaderVisible
		{
			get{return fHeaderVisible;}
			set{fHeaderVisible = value;SetSize();this.Invalidate();}
		}

		private bool fFooterVisible = false;
		[Category("Appearance")]
		[DefaultValue(null)]
		[ShowProperty(true)]
		[Browsable(true)]		
		public bool FooterVisible
		{
			get{return fFooterVisible;}
			set{fFooterVisible = value;SetSize();this.Invalidate();}
		}
		
		private Color fFrameColor = Color.Black;
		[Browsable(true)]
		[ShowProperty(true)]
		[DefaultValue(null)]
		[Category("Appearance")]
		public Color FrameColor
		{
			get{return fFrameColor;}
			set{this.fFrameColor = value;this.Invalidate();}
		}

		private Color fRowLineColor = Color.Black;
		[DefaultValue(null)]
		[Category("Appearance")]
		[Browsable(true)]
		[ShowProperty(true)]
		public Color RowLineColor
		{
			get{return fRowLineColor;}
			set{this.fRowLineColor = value;this.Invalidate();}
		}

		private Color fColumnLineColor = Color.Black;
		[Category("Appearance")]
		[Browsable(true)]
		[DefaultValue(null)]
		[ShowProperty(true)]		
		public Color ColumnLineColor
		{
			get{return fColumnLineColor;}
			set{this.fColumnLineColor = value;this.Invalidate();}
		}

		private Color fHeaderLineColor = Color.Black;
		[ShowProperty(true)]
		[Category("Appearance")]
		[DefaultValue(null)]
		[Browsable(true)]
		public Color HeaderLineColor
		{
			get{return fHeaderLineColor;}
			set{this.fHeaderLineColor = value;this.Invalidate();}
		}

		private Color fFooterLineColor = Color.Black;
		[Category("Appearance")]
		[Browsable(true)]
		[DefaultValue(null)]
		[ShowProperty(true)]
		public Color FooterLineColor
		{
			get{return fFooterLineColor;}
			set{this.fFooterLineColor = value;this.Invalidate();}
		}

		private Color fHeaderBackColor = Color.LightGray;
		[Category("Appearance")]
		[Browsable(true)]
		[ShowProperty(true)]
		[DefaultValue(null)]
		public Color HeaderBackColor
		{
			get{return fHeaderBackColor;}
			set{this.fHeaderBackColor = value;this.Invalidate();}
		}

		private Color fFooterBackColor = Color.WhiteSmoke;
		[DefaultValue(null)]
		[ShowProperty(true)]
		[Category("Appearance")]
		[Browsable(true)]
		public Color FooterBackColor
		{
			get{return fFooterBackColor;}
			set{this.fFooterBackColor = value;this.Invalidate();}
		}
		
		private Color fBackColor = Color.Transparent;
		[Category("Appearance")]
		[ShowProperty(true)]
		[Browsable(true)]
		[DefaultValue(null)]
		public Color BackColor
		{
			get{return fBackColor;}
			set{this.fBackColor = value;this.Invalidate();}
		}

		private IDataTable fDataTable = null;
		internal IDataTable DataTable
		{
			get{return fDataTable;}
			set{fDataTable = value;}
		}
		
		public string DataTableName
		{
			get
			{
				// An unlinked grid reports an empty name, so an empty name round-trips through the
				// setter.
				if (this.DataTable == null)
					return "";
				else
					return this.DataTable.TableName();
			}
			set
			{
				// An empty name unlinks the table. Any other name is looked up in the report's
				// data source.
				if (value == "")
					this.DataTable = null;
				else
					this.DataTable = this.Report.DataSource.Table(value); 
			}
		}

	}
	
	public class DBGridColumn
	{
		public DBGridColumn(){}
		
		private string fCaption = "";
		public string Caption
		{
			get{return fCaption;}
			set{fCaption = value;}
		}
		
		private string fValue = "";
		public string Value
		{
			get{return fValue;}
			set{fValue = value;}
		}

		private string fFooter = "";
		public string Footer
		{
			get{return fFooter;}
			set{fFooter = value;}
		}
		
		private int fWidth = 80;
		public int Width
		{
			get{return fWidth;}
			set{fWidth = value;}
		}
	}
	
	public class DBGridColumns:ICollection
	{
		/// <summary>
		/// Duplicates are allowed. Remove drops only the first match, and bad indexes throw from
		/// ArrayList.
		/// </summary>
		private ArrayList al = new ArrayList();
		
		public void Add(DBGridColumn column)
		{
			al.Add(column);
		}
		
		public void Remove(DBGridColumn column)
		{
			al.Remove(column);
		}
		
		public void RemoveAt(int index)
		{
			al.RemoveAt(index);
		}
		
		public void Clear()
		{
			al.Clear();
		}

		public DBGridColumn this[ int index ]  
		{
			get {return (DBGridColumn)al[index] ; }
		}
		
		#region 实现 ICollection 接口
		public bool IsSynchronized
		{
			get{
				return al.IsSynchronized;}
		}

		public int Count
		{
			get{return al.Count;}
		}

		public void CopyTo(Array array, int index) 
		{
			al.CopyTo(array,index);
		}

		public object SyncRoot 
		{
			get{return al.SyncRoot; }
		}
		#endregion
		
		#region 实现IEnumerable 接口
		public IEnumerator GetEnumerator()
		{
			return al.GetEnumerator();
		}
		#endregion
		
	}
	
}
