/*
 * Draws a dental chart of 32 clickable cells in two rows of 16, plus a legend of four status
 * swatches, inside a PictureBox. Clicking a chart cell moves the blue focus border to it and
 * advances its status through 0, 1, 2, 3 and back to 0, then repaints. GetValue and SetValue
 * exchange the 32 statuses as semicolon-separated integers in array order. The constructor sets
 * the shared static cell size before building any cell, because each cell copies that size when
 * created.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using jalmeDor.Emr.ValueObject;
using Sybase.DataWindow;
using jalmeDor;

namespace jalmeDor.Ana.Control.Gui
{
	/// <summary>
	/// Summary description for clsToothControl.
	/// </summary>
	public class clsToothControl : PictureBox
	{
		private class clsTooth
		{
			/// <summary>
			/// Shared size read by every new cell; the control's constructor overwrites these with
			/// 30 by 15.
			/// </summary>
			public static int s_intHeight=10;
			public static int s_intWidth=5;

			public int m_intLeft;
			public int m_intTop;
			public int m_intWidth;
			public int m_intHeight;
			public int m_intStatus;
			public string m_strCaption="";
			
			public bool m_blnFocus;

			/// <summary>
			/// Any status outside 0 to 3 paints white, the same as status 0.
			/// </summary>
			public static Brush GetStatusBrush(int intStatus)
			{
				switch(intStatus)
				{
					case 0:
						return Brushes.White;
					case 1:
						return Brushes.Black;
					case 2:
						return Brushes.Red;
					case 3:
						return Brushes.Yellow;
				}
				return Brushes.White;
			}

			public static string GetStatusName(int intStatus)
			{
				switch(intStatus)
				{
					case 0:
						return "好牙";
					case 1:
						return "缺牙";
					case 2:
						return "蛀牙";
					case 3:
						return "牙帽";
				}
				return "未知";
			}

			public clsTooth(int intLeft,int intTop,int intStatus,string strCaption)
			{
				this.m_intStatus=intStatus;
				this.m_intTop=intTop;
				this.m_intLeft=intLeft;

				this.m_intWidth=clsTooth.s_intWidth;
				this.m_intHeight=clsTooth.s_intHeight;
				this.m_strCaption=strCaption.Trim();

			}

			public void ToPaint(Graphics g)
			{
				g.FillRectangle(clsTooth.GetStatusBrush(this.m_intStatus),this.m_intLeft,this.m_intTop,this.m_intWidth,this.m_intHeight);

				if(this.m_blnFocus)
				{
					g.DrawRectangle(Pens.Blue,this.m_intLeft,this.m_intTop,this.m_intWidth,this.m_intHeight);
				}
				else
				{	
					g.DrawRectangle(Pens.Black,this.m_intLeft,this.m_intTop,this.m_intWidth,this.m_intHeight);
				}

				if(this.m_strCaption!="")
				{
					
					// The caption sits 3 pixels below the cell's bottom edge.
					g.DrawString(this.m_strCaption,new Font("SimSun",10.5f),Brushes.Black,this.m_intLeft,this.m_intTop+this.m_intHeight+3);
				}

			}


			/// <summary>
			/// Both edges are inclusive, so a point on a border shared by neighbouring cells
			/// matches the cell earlier in the array.
			/// </summary>
			public bool IncludePoint(Point pos)
			{
				if(pos.X>=this.m_intLeft && pos.X<=this.m_intLeft + this.m_intWidth)
				{
					if(pos.Y>=this.m_intTop && pos.Y<=this.m_intTop+this.m_intHeight)
					{
						return true;
					}
				}

				return false;
			}
		}


		#region fields
		const int m_intToothNumPerSide=16;
		private int m_intItemHeight=30;
		private int m_intItemWidth=15;

        private clsTooth[]  m_objTooth;

		private int m_intCurFocusTooth;
		private clsTooth[]  m_objTemplate;

		#endregion

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public clsToothControl()
		{
			clsTooth.s_intHeight=this.m_intItemHeight;
			clsTooth.s_intWidth=this.m_intItemWidth;
			// Upper and lower rows are interleaved: even indexes hold the upper cell of a column,
			// odd indexes the lower one.
			this.m_objTooth=new clsTooth[m_intToothNumPerSide*2];

			Int32 intTop=10;
			Int32 intTopLower=intTop+this.m_intItemHeight+20;
			Int32 intLeft=2;

			for(Int32 i=0;i<m_intToothNumPerSide;i++)
			{
				// Labels run 8 down to 1 and then 1 up to 8: i=0 gives 8, i=7 gives 1, i=8 gives
				// 1, i=15 gives 8.
				Int32 intNumber = (i<8) ? (8-i): (i-7);

				// Columns step by the cell width, so column i starts at x = 2 + 15*i.
				m_objTooth[i*2]=new clsTooth(intLeft+clsTooth.s_intWidth*i,intTop,0,intNumber.ToString());
				m_objTooth[i*2+1]=new clsTooth(intLeft+clsTooth.s_intWidth*i,intTopLower,0,"");

			}

			intLeft=20;
			// With the upper row at 10 and the lower row at 60, the legend row lands at 120, and
			// its swatches are 60 pixels apart.
			Int32 intTop2=intTopLower+this.m_intItemHeight*2;

			this.m_objTemplate=new clsTooth[4];
			for(int i=0;i<4;i++)
			{
				// Each swatch's status equals its index, so it shows its own colour and name;
				// swatches are drawn but not clickable and not serialized.
				this.m_objTemplate[i]=new clsTooth(intLeft+this.m_intItemWidth*4*i,intTop2,i,clsTooth.GetStatusName(i));
			}
			
        }


		protected override void OnPaint(PaintEventArgs pe)
		{
			for(int i =0 ;i<this.m_objTooth.Length;i++)
			{
				this.m_objTooth[i].ToPaint(pe.Graphics);
			}

			for(int i =0 ;i<this.m_objTemplate.Length;i++)
			{
				this.m_objTemplate[i].ToPaint(pe.Graphics);
			}

		}

		private void TestClick(Point pos)
		{
			for(int i=0;i<this.m_objTooth.Length;i++)
			{
				if(this.m_objTooth[i].IncludePoint(pos))
				{
					// The focus index starts at 0, so the first click clears the focus flag on
					// cell 0.
					this.m_objTooth[this.m_intCurFocusTooth].m_blnFocus=false;
					this.m_intCurFocusTooth=i;
					this.m_objTooth[this.m_intCurFocusTooth].m_blnFocus=true;
					// The modulo wraps any stored value, so a status of 7 loaded by SetValue
					// becomes 0 on the next click.
					this.m_objTooth[this.m_intCurFocusTooth].m_intStatus=(this.m_objTooth[this.m_intCurFocusTooth].m_intStatus+1)%4;
					this.Invalidate();
					return;
				}
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			TestClick(new Point(e.X,e.Y));

		}

		public string GetValue()
		{
			string strAll="";

			for(int i=0;i<this.m_objTooth.Length;i++)
			{
				// Every entry ends with a semicolon, e.g. "0;1;0;...;", so splitting the result
				// yields a trailing empty element.
				strAll+=this.m_objTooth[i].m_intStatus.ToString().Trim()+";";
			}

			return strAll;
		}

		public void SetValue(string strValue)
		{
			string[] aryValue=strValue.Split(';');

			for(int i=0;i<this.m_objTooth.Length;i++)
			{
				if(aryValue==null)
				{
					this.m_objTooth[i].m_intStatus=0;
				}
				else if(i>=aryValue.Length)
				{
					this.m_objTooth[i].m_intStatus=0;
				}
				else
				{
					// Values are not range-checked; "5" is stored as 5 and painted white.
					this.m_objTooth[i].m_intStatus=ToInt(aryValue[i]);

				}

			}
			this.Invalidate();
		}

		private int ToInt(string strValue)
		{
			try
			{
				// Empty or non-numeric text throws here and is turned into 0.
				return Convert.ToInt32(strValue);
			}
			catch(Exception)
			{
				return 0;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

		}
		#endregion
	}
}
