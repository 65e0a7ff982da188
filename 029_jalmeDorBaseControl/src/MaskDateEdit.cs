/*
 * A TextBox that edits a date in place over a fixed layout built from Mask, where mask letters
 * show as spaces. ProcessCmdKey writes or blanks one character at a time, so key handling keeps
 * the text length unchanged. A drop-down button opens a MonthCalendar on the form, placed by the
 * free space around the box, and a picked date is formatted back through Mask. Text reports an
 * empty string while only the blank layout is shown. On losing focus, CheckDate resets and warns
 * when the text does not parse.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
namespace jalmeDor.Base.Control
{
	public class MaskDateEdit : System.Windows.Forms.TextBox
	{
		private Button button ;
		private MonthCalendar mc;
		private Color _backColor;
		/// <summary>
		/// GetMaskChars turns y, m, d and h in either case, plus s and #, into spaces, so only
		/// separator characters stay visible in the blank layout.
		/// </summary>
		private string _Mask="yyyy年MM月dd日";
		/// <summary>
		/// Holds the time part while the calendar is open: button_Click parses the current text
		/// into it (DateTime.MinValue if parsing fails), and the calendar handlers copy its hours
		/// and minutes into the result.
		/// </summary>
		private DateTime dtTemp=DateTime.Now;

		 [Browsable( true ), Description("焦点回退事件，相当于系统热键Shift+Tab")]
        public event FocusBackEventHandle BackFocus = null;

		public MaskDateEdit()
		{
			button=new Button();
			BindButton();

			_backColor=Color.White;
		}

		/// <summary>
		/// The value is kept only in _backColor; the base TextBox colour is neither read nor set
		/// here.
		/// </summary>
		public override Color BackColor 
		{
			get
			{
				return _backColor;
			}
			set
			{
				_backColor=value;
			}
		}

		/// <summary>
		/// Read-only; the blank layout reads as "" through Text, so an empty box fails conversion
		/// and surfaces as a plain Exception.
		/// </summary>
		public DateTime Value
		{
			get
			{
				try
				{
                    return Convert.ToDateTime(this.Text);
				}
				catch
				{
					throw new Exception("日期格式不正确。");
				}
			}
		}

		public string Mask
		{
			get
			{
				return _Mask;
			}
			set
			{
				_Mask=value;
				// Changing the mask discards any typed date and shows the new blank layout.
				Text=GetMaskChars();
			}
		}

		/// <summary>
		/// Runs from the constructor and on every size or location change; the Contains check keeps
		/// the button and its Click handler from being added twice, while the sizing lines re-fit
		/// the button each time.
		/// </summary>
		private void BindButton()
		{
			if(!Contains(button))
			{
				this.Controls.Add(button); 
				button.TabStop=false;
				button.Click+=new EventHandler(button_Click);
			}
			
			button.BringToFront();
			button.Text="6";
			button.Font = new Font("Webdings", 10);
			button.BackColor=Color.FromKnownColor(KnownColor.ControlLightLight);
			button.TextAlign=ContentAlignment.MiddleCenter;
			button.FlatStyle = System.Windows.Forms.FlatStyle.System;
			button.Width=16;
			// Example: a box 100 wide and 20 high gets a button 16 high with Left at 80.
			button.Height=this.Height-4;
			button.Left=this.Width-button.Width-4;

			Enter+=new EventHandler(MaskDateEdit_Enter);
			Leave+=new EventHandler(MaskDateEdit_Leave);
			ImeModeChanged+=new EventHandler(MaskDateEdit_ImeModeChanged);
		}
				
		private string GetMaskChars()
		{
			return Mask.Replace("y"," ").Replace("m"," ").Replace("d"," ").Replace("Y"," ").Replace("M"," ").Replace("D"," ").Replace("h"," ").Replace("H"," ").Replace("#"," ").Replace("s"," ");
		}

		/// <summary>
		/// The getter maps the blank layout to "" and the setter maps null or "" back to it, so
		/// callers see an empty string while the box still shows the layout.
		/// </summary>
		public override string Text
		{
			get
			{
				if((base.Text==this.GetMaskChars())||(base.Text==null))
					return "";
				else
					return base.Text;
			}
			set
			{
				if(value==null||value=="")
					base.Text=GetMaskChars();
				else
					base.Text=value;
			}
		}

		/// <summary>
		/// Arrow, Return and Tab keys go to the base; every other key returns true, marking it
		/// handled, and only Delete, Backspace and digits change the text.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData==Keys.Left||keyData==Keys.Right||keyData==Keys.Return||keyData==Keys.Tab)
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
			// keyData.ToString() yields "Tab, Shift" for Shift+Tab; BackFocus gets null arguments.
			if (keyData.ToString()=="Tab, Shift") 
			{
				if (this.BackFocus !=null)
				{
					 this.BackFocus(this, null);
				}
 
			}
			//删除
			if (keyData==System.Windows.Forms.Keys.Delete)
			{
				if(this.SelectionStart==0)
					return true;
				char[] cs=base.Text.ToCharArray();
				int i;
				// Delete scans right from the caret and blanks the first space or digit, leaving
				// separators, then puts the caret on that slot, or at the end if none was found.
				for(i=this.SelectionStart;i<base.Text.Length;i++)
				{
					if(cs[i]==' '||IsDigit(cs[i]))
					{
						cs[i]=' ';
						break;
					}
				}
				string s="";
				foreach(char c in cs)
				{
					s+=c.ToString();
				}
				base.Text= s;
				this.SelectionStart=i;
			}
            //回退
			if (keyData==System.Windows.Forms.Keys.Back)
			{
				if(this.SelectionStart==0)
					return true;
				char[] cs=base.Text.ToCharArray();
				int i;
				// Backspace scans left from the character before the caret; with the default mask,
				// a caret at 5 skips the separator at 4 and blanks slot 3.
				for(i=this.SelectionStart-1;i>=0;i--)
				{
					if(cs[i]==' '||IsDigit(cs[i]))
					{
						cs[i]=' ';
						break;
					}
				}
				string s="";
				foreach(char c in cs)
				{
					s+=c.ToString();
				}
				base.Text= s;
				this.SelectionStart=i;
			}
            //数字
			if(IsDigit(keyData))
			{ 
				// While the box is blank, Text is "", so this sends the first digit to slot 0.
				if(this.SelectionStart>=this.Text.Length)
					this.SelectionStart=0;
				this.SelectionLength=0;
				char[] cs=base.Text.ToCharArray();
				int i;
				for(i=this.SelectionStart;i<base.Text.Length;i++)
				{
					if(cs[i]==' '||IsDigit(cs[i]))
					{
						// Slot 10 is the blank between date and time in masks like "yyyy-MM-dd
						// HH:mm", so the digit moves on to 11.
						if(i==10)
							i++;
						cs[i]=GetDigit(keyData);
						break;
					}
				}
				string s="";
				foreach(char c in cs)
					s+=c.ToString(); 
				base.Text= s;

				// The caret then skips separators to the next slot: after filling slot 3 of the
				// default mask, it lands on 5.
				for(i=i+1;i<base.Text.Length;i++)
				{
					if(base.Text[i]==' '||IsDigit(base.Text[i]))
					{ 
						break;
					}
				}
				this.SelectionStart=i;
 			}
			return true;
		}

		/// <summary>
		/// Subtracts the base of whichever range the key value is in: 0x35 and 0x65 both give 5;
		/// callers check IsDigit first.
		/// </summary>
		private char GetDigit(Keys keyData)
		{
			int i=(int)keyData;
			if(i>=0x30&&i<=0x39)
			{
				i=i-0x30;
			}
			if(i>=0x60&&i<=0x69)
			{
				i=i-0x60;
			}
			return char.Parse(i.ToString());
		}

		private bool IsDigit(Keys keyData)
		{
			return (((int)keyData >= 0x30) && ((int)keyData <= 0x39)) || (((int)keyData >= 0x60) && ((int)keyData <= 0x69));
		}

		private bool IsDigit(char c)
		{
			return c<=0x39&&c>=0x30;
		}

		protected override void OnEnter(EventArgs e)
		{
			this.SelectionLength=0;
			this.SelectionStart=0;
			base.OnEnter (e);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			BindButton();
			base.OnSizeChanged (e);
		}

		protected override void OnLocationChanged(EventArgs e)
		{
			BindButton();
			base.OnLocationChanged (e);
		}

		/// <summary>
		/// Each click replaces any earlier calendar, converts the box location to form coordinates,
		/// and opens it below the box, or above it if less than its height is free below. Example:
		/// form height 300, Y 250, box height 20 leaves 30, so it goes above; it also shifts left
		/// to align right edges when it would overrun the form width.
		/// </summary>
		private void button_Click(object sender, EventArgs e)
		{
			if(mc!=null)
			{
				mc.Dispose();
				mc=null;
			}	

			mc=new MonthCalendar();
			this.FindForm().Controls.Add(mc);
			Point p=this.Parent.PointToScreen(this.Location);

			this.FindForm().Click+=new EventHandler(Parent_Click);
			mc.LostFocus+=new EventHandler(mc_LostFocus);
			mc.DateSelected+=new DateRangeEventHandler(mc_DateSelected);
			mc.DateChanged+=new DateRangeEventHandler(mc_DateChanged);
			mc.Focus();
			mc.Visible=true;
			mc.BringToFront();
 			p=this.FindForm().PointToClient(p);

			if(this.FindForm().Height-p.Y-this.Height<mc.Height)
			{
				p.Y=p.Y-mc.Height;
			}
			else
			{
				p.Y=p.Y+this.Height;
			}
			if(this.FindForm().Width-p.X-this.Width<mc.Width)
			{
				p.X=p.X-mc.Width+this.Width;
			}
			mc.Location=p;
			DateTime.TryParse(this.Text,out dtTemp);
		}

		private void mc_DateChanged(object sender, DateRangeEventArgs e)
		{
			// Collapses any range to one day before formatting.
			mc.SelectionEnd=mc.SelectionStart;
			this.Text=mc.SelectionEnd.ToString(this.Mask); 
			if(this.Mask=="yyyy-MM-dd HH:mm:ss")
			{
				this.Text=this.Text.Replace("00:00:00",dtTemp.ToString("HH:mm"));
			}

		}

		private void mc_LostFocus(object sender, EventArgs e)
		{
			// The calendar stays visible when the pointer is over the year title.
			MonthCalendar.HitTestInfo hit=mc.HitTest(mc.PointToClient(System.Windows.Forms.Control.MousePosition ));
			if(hit.HitArea==MonthCalendar.HitArea.TitleYear) return;
			mc.Visible=false;
		}

		private void mc_DateSelected(object sender, DateRangeEventArgs e)
		{
			this.Text=mc.SelectionEnd.ToString(this.Mask);
			if(this.Mask=="yyyy-MM-dd HH:mm")
			{
				this.Text=this.Text.Replace("00:00",dtTemp.ToString("HH:mm"));
			} 
 			this.Focus();
			mc.Visible=false;
		} 

		protected override void OnLostFocus(EventArgs e)
		{
			CheckDate();  
			base.OnLostFocus (e);
		}

		/// <summary>
		/// The blank layout counts as valid; any other text DateTime.Parse rejects is reset to
		/// blank, a warning is shown and focus is pulled back.
		/// </summary>
		private bool CheckDate()
		{
			bool result=true;
			if(base.Text==GetMaskChars())
				return true;
			try
			{
					DateTime.Parse(base.Text);
			}
			catch
			{
				result=false;
			}

			if(!result)
			{
				this.Text=GetMaskChars();
				MessageBox.Show(null,"日期格式非法!","警告",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				this.Focus();
			}
			return result;
		}

 
		private void Parent_Click(object sender, EventArgs e)
		{
			mc.Visible=false;
		}

		protected override void Dispose(bool disposing)
		{
			if(mc!=null)
				mc.Dispose();
			if(button!=null)
					button.Dispose();
			base.Dispose (disposing);
		}

		private void MaskDateEdit_Enter(object sender, EventArgs e)
		{
			// IME is disabled while the box has focus and set back to Disable if it changes; Leave
			// releases it.
			this.ImeMode=ImeMode.Disable;
		}

		private void MaskDateEdit_Leave(object sender, EventArgs e)
		{
			this.ImeMode=ImeMode.NoControl;
		}

		private void MaskDateEdit_ImeModeChanged(object sender, EventArgs e)
		{
			this.ImeMode=ImeMode.Disable;
		}
	}
}
