/*
 * Draws a small tab above a report band in the designer. The tab shows the band's caption, plus
 * the table name for data bands, and selects the band when pressed. Each time the band paints, the
 * tab moves into the band's grandparent and is placed just above the band. The tab's own paint
 * then sizes it to its text and repeats that placement.
 */
namespace talvaNex.Designer {
	using talvaNex.Component.Bands;
	internal class BandTitle : System.Windows.Forms.Control {
		#region Member Variables
		private Band CurBand = null;
		private BandDesigner CurBandDesigner = null;
		private bool IsDrag = false;
		#endregion
		#region Constructor
		public BandTitle(Band Band, BandDesigner BandDesigner) {
			CurBandDesigner = BandDesigner;
			CurBand = Band;
			CurBand.Paint += new System.Windows.Forms.PaintEventHandler(ControlPaint);
			BackColor = System.Drawing.Color.SandyBrown;
			Width = 120;
			Height = 16;
			Left = 1;
		}
		#endregion
		#region Event Methods
		void ControlPaint(object sender, System.Windows.Forms.PaintEventArgs e) {
			if (CurBand.Parent.Parent != null)
				Parent = CurBand.Parent.Parent;
			// In grandparent coordinates: band Top 40 in a parent at Top 10, with tab Height 16,
			// gives Top 34, so the tab's bottom meets the band's top.
			Top = CurBand.Top - Height + CurBand.Parent.Top;
			Left = CurBand.Parent.Left + 1;
			BringToFront();
		}
		#endregion
		#region Overriding Methods
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
			string s = CurBand.Caption;
			if (CurBand is DataBand) {
				if (((DataBand)CurBand).DataTable != null) {
					s += " [" + ((DataBand)CurBand).DataTable.TableName() + "]";
				}
			}
			System.Drawing.SizeF size = e.Graphics.MeasureString(s, new System.Drawing.Font("宋体", 9));
			// Text 80 wide gives Width 94, leaving 7 pixels on each side for the slanted ends.
			Width = (int)size.Width + 14;
			Height = (int)size.Height + 3;

			System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
			// The outline is a trapezoid: the top edge runs from 6 to Width-6 and the bottom edge
			// spans the full width.
			gp.AddLine(6, 0, 0, Height);
			gp.AddLine(0, Height, Width, Height);
			gp.AddLine(Width, Height, Width - 6, 0);
			gp.AddLine(Width - 6, 0, 6, 0);
			Region = new System.Drawing.Region(gp);
			e.Graphics.FillRectangle(new System.Drawing.SolidBrush(BackColor), 0, 0, Width, Height);
			e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), Width - 7, 0, Width - 1, Height);
			e.Graphics.DrawString(s, new System.Drawing.Font("宋体", 9), new System.Drawing.SolidBrush(System.Drawing.Color.Black), 7, 2);
			// Repeated here because Height may have just changed above.
			Top = CurBand.Top - Height + CurBand.Parent.Top;
			Left = CurBand.Parent.Left + 1;
			BringToFront();
		}

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e) {
			IsDrag = true;
			System.Collections.ArrayList al = new System.Collections.ArrayList();
			al.Add(CurBand);
			// Replaces any existing selection with this band alone.
			CurBandDesigner.selectionService.SetSelectedComponents(al, System.ComponentModel.Design.SelectionTypes.Replace);
		}
		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e) {
			IsDrag = false;
		}
		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e) {
			if (IsDrag) {
			}
		}
		#endregion
	}
}
