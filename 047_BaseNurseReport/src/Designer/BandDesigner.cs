/*
 * Gives report bands their design-time behaviour. When snap-to-grid is on, BandDesigner snaps a
 * band's top edge and bottom edge to the designer grid. On a plain drag it widens the selection so
 * the band's controls, and those of other selected bands, move with it. It forwards drag moves to
 * a DragService and sets the cursor by whether a toolbox item is picked. BandTitle is a tab drawn
 * just above each band that shows its caption and, for data bands, the table name; clicking the
 * tab selects the band.
 */
namespace Base.Nurse.Report.Designer
{
    using Base.Nurse.Report;
    using Base.Nurse.Report.Component.Bands;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    internal class BandDesigner : ControlDesigner
    {
        /// <summary>
        /// Public so that BandTitle can change the selection through it.
        /// </summary>
        public ISelectionService selectionService = null;
        private IToolboxService toolboxService = null;
        private IDesignerOptionService designerOptionService = null;
        private Band fBand = null;
        /// <summary>
        /// Taken from the site when a DragService is registered there, otherwise created for this
        /// designer from the designer host.
        /// </summary>
        private DragService dragService = null;
        protected BandTitle fBandTitle = null;

        public BandDesigner()
        {
        }

        public Band Band
        {
            get { return fBand; }
        }

        /// <summary>
        /// base.Initialize runs first so that Component and Control are set before services are
        /// read from the site.
        /// </summary>
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            // 得到设计服务
            selectionService = (ISelectionService)Component.Site.GetService(typeof(ISelectionService));

            // 得到工具服务
            toolboxService = (IToolboxService)Component.Site.GetService(typeof(IToolboxService));

            // 得到设计参数服务
            designerOptionService = (IDesignerOptionService)Component.Site.GetService(typeof(IDesignerOptionService));

            fBandTitle = new BandTitle((Band)Control, this);
            // The title hooks the band's Paint event, and disposing the band disposes the title
            // too.
            Control.Disposed += new EventHandler(ControlDisposed);

            if (Control is Band)
            {
                fBand = (Band)Control;
                // Unlike DBGridDesigner, no height or width lock is set on the selector here.
                RectangleSelector RectS = new RectangleSelector(Control);
            }

            Control.LocationChanged += new EventHandler(Control_LocationChanged);
            Control.Resize += new EventHandler(Control_Resize);

            dragService = (DragService)Component.Site.GetService(typeof(DragService));
            if (dragService == null)
            {
                dragService = new DragService((IDesignerHost)Component.Site.GetService(typeof(IDesignerHost)));
            }
        }

        /// <summary>
        /// Rounds only the top edge to a grid row; the left edge is left alone. With a grid height
        /// of 8, a top of 13 gives 1.625, which rounds to 2, so the top becomes 16. Math.Round
        /// rounds halves to even, so a top of 4 goes to 0 and a top of 12 goes to 16. Setting Top
        /// raises this event again, but the remainder is then 0 and nothing changes.
        /// </summary>
        protected void Control_LocationChanged(object sender, EventArgs e)
        {
            bool SnapToGird = (bool)designerOptionService.GetOptionValue("WindowsFormsDesigner\\General", "SnapToGrid");
            if (SnapToGird)
            {
                Size GridSize = (Size)designerOptionService.GetOptionValue("WindowsFormsDesigner\\General", "GridSize");

                if (Control.Top % GridSize.Height != 0)
                {
                    Double RecY = (double)Control.Top / (double)GridSize.Height;

                    Control.Top = (int)(Math.Round(RecY) * GridSize.Height);
                }
            }
        }

        /// <summary>
        /// Makes the bottom edge end one pixel past a grid line. With grid 8, top 16 and height 21,
        /// the bottom is 37, 37/8 = 4.625 rounds to 5, and the height becomes 40 - 16 + 1 = 25. Top
        /// plus height is then 41, and 41 % 8 = 1 stops the Resize that the new height raises.
        /// </summary>
        protected void Control_Resize(object sender, EventArgs e)
        {
            bool SnapToGird = (bool)designerOptionService.GetOptionValue("WindowsFormsDesigner\\General", "SnapToGrid");
            if (SnapToGird)
            {
                Size GridSize = (Size)designerOptionService.GetOptionValue("WindowsFormsDesigner\\General", "GridSize");

                if ((Control.Top + Control.Height) % GridSize.Height != 1)
                {
                    Double RecX = (double)(Control.Top + Control.Height) / (double)GridSize.Height;

                    Control.Height = (int)(Math.Round(RecX) * GridSize.Height) - Control.Top + 1;
                }
            }
        }

        /// <summary>
        /// Removes the title together with the band, since the title lives on the band's
        /// grandparent rather than on the band itself.
        /// </summary>
        private void ControlDisposed(object sender, EventArgs e)
        {
            if (fBandTitle != null)
            {
                fBandTitle.Dispose();
            }
        }

        /// <summary>
        /// With no modifier key held, the selection is widened before the base drag starts. If the
        /// band is not selected the selection is cleared first. The band, what Page.BandControls
        /// returns for it, and the controls of every other selected band are then selected together
        /// so that they move as one.
        /// </summary>
        protected override void OnMouseDragBegin(int x, int y)
        {
            if (Control.ModifierKeys == Keys.None)
            {
                if (fBand.Page != null)
                {
                    ArrayList selectedList = new ArrayList();
                    if (!selectionService.GetComponentSelected(fBand))
                        selectionService.SetSelectedComponents(selectedList, SelectionTypes.Replace);

                    //为简化拖动速度，只有这些类别可以拖动
                    ICollection ls = selectionService.GetSelectedComponents();
                    selectedList.AddRange(ls);
                    selectedList.Add(fBand);
                    selectedList.AddRange(fBand.Page.BandControls(fBand));

                    foreach (object o in ls)
                    {
                        if (o is Band)
                        {
                            selectedList.AddRange(fBand.Page.BandControls((Band)o));
                        }
                    }

                    selectionService.SetSelectedComponents(selectedList, SelectionTypes.Replace);
                }
            }

            // The base drag starts on the widened selection, then DragService receives the same
            // start point.
            base.OnMouseDragBegin(x, y);

            if (dragService != null)
            {
                dragService.OnMouseDragBegin(x, y);
            }
        }

        /// <summary>
        /// When a DragService is present it handles moves alone; the base handler runs only without
        /// it.
        /// </summary>
        protected override void OnMouseDragMove(int x, int y)
        {
            if (dragService != null)
            {
                dragService.OnMouseDragMove(x, y);
            }
            else
            {
                base.OnMouseDragMove(x, y);
            }
        }

        /// <summary>
        /// After both drags have ended, a plain drag leaves only the band selected and drops the
        /// controls that were added when the drag began.
        /// </summary>
        protected override void OnMouseDragEnd(bool cancel)
        {
            base.OnMouseDragEnd(cancel);
            if (dragService != null)
            {
                dragService.OnMouseDragEnd(cancel);
            }
            if (Control.ModifierKeys == Keys.None)
            {
                ArrayList list = new ArrayList();
                list.Add(Control);
                selectionService.SetSelectedComponents(list, SelectionTypes.Replace);
            }
        }

        /// <summary>
        /// Shows the move cursor from a resource in the assembly holding jalmeDorShpaeDesigner when
        /// no toolbox item is picked. Shows a crosshair when one is.
        /// </summary>
        protected override void OnSetCursor()
        {
            // Without a toolbox service the cursor is left as it is. A new Cursor is built from
            // the embedded resource on every call.
            if (toolboxService != null)
            {
                if (toolboxService.GetSelectedToolboxItem() == null)
                {
                    Assembly assem = Assembly.GetAssembly(typeof(jalmeDorShpaeDesigner));
                    Stream stream = assem.GetManifestResourceStream("Base.Nurse.Report.Designer.CurMove.cur");
                    Cursor.Current = new Cursor(stream);
                }
                else
                {
                    Cursor.Current = Cursors.Cross;
                }
            }
        }
    }

    /// <summary>
    /// Tab-shaped label placed on the band's grandparent just above the band. It is repositioned on
    /// each paint of the band and on each paint of itself.
    /// </summary>
    internal class BandTitle : Control
    {
        private Band CurBand = null;
        private BandDesigner CurBandDesigner = null;
        private bool IsDrag = false;

        public BandTitle(Band Band, BandDesigner BandDesigner)
        {
            CurBandDesigner = BandDesigner;
            CurBand = Band;

            CurBand.Paint += new PaintEventHandler(ControlPaint);

            BackColor = System.Drawing.Color.SandyBrown;
            Width = 120;
            Height = 16;
            Left = 1;
        }

        /// <summary>
        /// Runs on each band paint. It moves the title onto the band's grandparent when there is
        /// one, then places it Height pixels above the band in that parent's coordinates. For
        /// example, a band top of 100 inside a parent at top 40, with a 16-pixel title, gives a
        /// title top of 124. BringToFront keeps the band from covering it.
        /// </summary>
        private void ControlPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (CurBand.Parent.Parent != null) Parent = CurBand.Parent.Parent;

            Top = CurBand.Top - Height + CurBand.Parent.Top;
            Left = CurBand.Parent.Left + 1;

            BringToFront();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            string Caption = CurBand.Caption;
            // A data band with a table shows "Caption [TableName]", using the prefixed table name
            // of nested tables.
            if (CurBand is DataBand)
            {
                if (((DataBand)CurBand).DataTable != null)
                {
                    Caption = Caption + " [" + ((DataBand)CurBand).DataTable.TableName() + "]";
                }
            }

            SizeF Locate = e.Graphics.MeasureString(Caption, new System.Drawing.Font("宋体", 9));

            // Sizes itself to the caption measured in the 9-point font plus padding. A caption
            // measuring 80 by 12 gives a tab of 94 by 15.
            Width = (int)Locate.Width + 14;
            Height = (int)Locate.Height + 3;

            GraphicsPath GP = new GraphicsPath();

            // The path is a trapezoid whose top corners sit 6 pixels in from each side. Setting
            // Region to it clips the control to the tab shape.
            GP.AddLine(6, 0, 0, Height);
            GP.AddLine(0, Height, Width, Height);
            GP.AddLine(Width, Height, Width - 6, 0);
            GP.AddLine(Width - 6, 0, 6, 0);

            Region = new Region(GP);

            e.Graphics.FillRectangle(new SolidBrush(BackColor), 0, 0, Width, Height);
            // Draws a dark line just inside the right slanted edge.
            e.Graphics.DrawLine(new Pen(Color.Black), Width - 7, 0, Width - 1, Height);
            e.Graphics.DrawString(Caption, new System.Drawing.Font("宋体", 9), new SolidBrush(Color.Black), 7, 2);

            // Repositions again because the height may have changed since ControlPaint placed the
            // title.
            Top = CurBand.Top - Height + CurBand.Parent.Top;
            Left = CurBand.Parent.Left + 1;

            BringToFront();
        }

        /// <summary>
        /// Pressing on the tab makes its band the only selected component.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            IsDrag = true;

            ArrayList selectedList = new ArrayList();
            selectedList.Add(CurBand);
            CurBandDesigner.selectionService.SetSelectedComponents(selectedList, System.ComponentModel.Design.SelectionTypes.Replace);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            IsDrag = false;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (IsDrag == true)
            {
            }
        }
    }
}
