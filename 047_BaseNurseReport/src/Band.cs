// 与 175_talvaNex/src/Band.cs 相同: 同一报表引擎在 talvaNex (175) 中的版本, 此处名称空间为 Base.Nurse.Report.
using System;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Math = System.Math;

namespace Base.Nurse.Report
{
	/// <summary>
	/// 报表控件的基类，负责实现整体可选中和移动功能.
	/// </summary>
	[
    Description("String.DBGrid"),
    Category("String.ReportBand"),
	Designer(typeof(Base.Nurse.Report.Designer.BandDesigner))
    ]
    public abstract class Band : ReportControl
	{				
		private string fCaption="Band";
		public Band()
		{
            this.BackColor = Color.PeachPuff;
		}
        public virtual bool m_blnIsMutiBand()
        {
            return false;
        }
        public string Caption
        {
            get
            {
                return fCaption;
            }
            set
            {
                fCaption = value;
            }
        }
        public override Page Page
        {
            get {
                return base.Page;
            }
            set {
                base.Page = value;
                // Sending the band to the back of its parent's z-order keeps controls placed on
                // the page drawn above it and reachable by the mouse.
                this.SendToBack();
            }
        }
        #region Function for handling size setting when load the control
        /// <summary>
        /// A band always spans its parent's full width from the left edge. It is re-applied on
        /// parent, size and location changes, so any attempt to move or narrow it snaps back.
        /// </summary>
        private void SetSize()
        {
            if (Parent != null)
            {
                Left = 0;
                Width = Parent.Width;
            }
        }
        protected override void OnParentChanged(EventArgs e)
        {
            SetSize();
            base.OnParentChanged(e);
        }
        protected override void OnResize(EventArgs e)
        {
            // Keeps at least 2 pixels so the band stays visible and selectable. Setting Height
            // here raises Resize again, and the second pass sees 2 and stops.
            if (Height < 2) Height = 2;
            SetSize();
            base.OnResize(e);
        }
        protected override void OnLocationChanged(EventArgs e)
        {
            SetSize();
            base.OnLocationChanged(e);
        }
        #endregion

        #region Functions for drawing
        protected override void OnPaint(PaintEventArgs e)
        {
            // The gradient is rebuilt on every paint from the current size, so it always covers
            // the whole band.
            LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, Width, Height),
                Color.FromArgb(255, 244, 204), Color.FromArgb(255, 208, 145), LinearGradientMode.BackwardDiagonal);
            e.Graphics.FillRectangle(brush, 0, 0, Width, Height);
            base.OnPaint(e);
        }
        #endregion
    }
}
