/*
 * A text component whose caption is the text it shows and prints, with optional diagonal lines
 * across its box. Setting Caption copies it into ShowText of the base text shape and repaints,
 * while PrintText hands the same caption to printing. The two diagonal flags are drawn in
 * BorderColor both on screen and on the printed page.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.CodeDom;
using System.Xml.Serialization;

namespace talvaNex.Component
{
	/// <summary>
	/// Label represents a text object, either static or dynamic, either user editable or not.
	/// <seealso cref="TextShape"/>
	/// </summary>
	[Description("String.Label")]
	[DefaultProperty("Caption"), Designer(typeof(talvaNex.Designer.LabelDesigner))]
	public class Label : talvaNex.Component.TextShape
	{
		private bool drawForwardslashBorder;
		private bool drawBackslashBorder;
		private string fCaption = "";

		/// <summary>
		/// New labels start with none of the four edge borders and with the caption "Label".
		/// </summary>
		public Label() : base()
		{
			this.DrawLeftBorder = false;
			this.DrawTopBorder = false;
			this.DrawRightBorder = false;
			this.DrawBottomBorder = false;
			Caption = "Label";
		}

		[ShowProperty(true)]
		[Category("Main"), Description("The label text.")]
		public string Caption
		{
			get { return fCaption; }
			set
			{
				// Skipping equal values avoids a needless repaint.
				if (fCaption != value)
				{
					fCaption = value;
					this.ShowText = value;
					Invalidate();
				}
			}
		}

		[Category("Border"), Description("画正斜线.")]
		[ShowProperty(true)]
		public bool DrawForwardslashBorder
		{
			get{ return this.drawForwardslashBorder; }
			set
			{
				if (this.drawForwardslashBorder != value)
				{
					this.drawForwardslashBorder = value;
					this.Invalidate();
				}
			}
		}

		[Description("画反斜线.")]
		[ShowProperty(true)]
		[Category("Border")]
		public bool DrawBackslashBorder
		{
			get{ return this.drawBackslashBorder; }
			set
			{
				if (this.drawBackslashBorder != value)
				{
					this.drawBackslashBorder = value;
					this.Invalidate();
				}
			}
		}
		
		#region Protected members
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			// Both lines use a one-pixel pen in the border color.
			Pen   pen1 = new Pen(this.BorderColor, 1f);
			
			// This flag draws from the top-left corner to the bottom-right corner.
			if(this.drawForwardslashBorder)
				e.Graphics.DrawLine(pen1, 0, 0, this.Width, this.Height);

			// This flag draws from the top-right corner to the bottom-left corner.
			if(this.drawBackslashBorder)
				e.Graphics.DrawLine(pen1, this.Width, 0, 0, this.Height);

		}
		#endregion

		#region Public members
		/// <summary>
		/// Same diagonals as OnPaint, offset by Left and the printed top (Top - bandTop + printTop)
		/// into page coordinates. Keep both methods in step.
		/// </summary>
		public override void DoPrint(IPrintPage printPage, int printTop, int bandTop)
		{
			base.DoPrint (printPage, printTop, bandTop);

			Pen   pen1 = new Pen(this.BorderColor, 1f);
			int top = this.Top - bandTop + printTop;
			
			if(this.drawForwardslashBorder)
				printPage.DrawLine(pen1, this.Left, top, this.Left + this.Width, top + this.Height);

			if(this.drawBackslashBorder)
				printPage.DrawLine(pen1, this.Left + this.Width, top, this.Left, top + this.Height);
		}
		/// <summary>
		/// The printed text is the caption, matching what ShowText displays on screen.
		/// </summary>
		public override string PrintText
		{
			get
			{
				return Caption;
			}
		}
		#endregion


	}
}
