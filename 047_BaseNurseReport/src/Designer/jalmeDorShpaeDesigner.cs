/*
 * Base designer for the report's shape controls. Initialize fetches the selection, toolbox and
 * option services, attaches a RectangleSelector when the control is a jalmeDorShape, hooks
 * LocationChanged and Resize to snap the control to the designer grid, and takes the host's shared
 * DragService or creates it. Drag begin and end run the base behaviour first and then the
 * DragService; drag move uses the DragService instead of the base whenever one exists. OnSetCursor
 * shows an embedded move cursor unless a toolbox item is chosen.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.IO;

namespace Base.Nurse.Report.Designer
{
    /// <summary>
    /// 控件的Designer基类,主要处理共有属性.
    /// </summary>
    public class jalmeDorShpaeDesigner : ControlDesigner
    {
        /// <summary>
        /// 选择服务.
        /// </summary>
        public ISelectionService selectionService = null;
        /// <summary>
        /// 工具箱服务.
        /// </summary>
        private IToolboxService toolboxService = null;
        /// <summary>
        /// 设计器选项服务.
        /// </summary>
        private IDesignerOptionService designerOptionService = null;
        /// <summary>
        /// 当前控件.
        /// </summary>
        private jalmeDorShape fShape = null;
        /// <summary>
        /// 拖动服务.
        /// </summary>
        private DragService dragService = null;
        /// <summary>
        /// 构造函数.
        /// </summary>
        public jalmeDorShpaeDesigner()
        {
        }

        /// <summary>
        /// 初始化.
        /// </summary>
        /// <param name="component">设计的组件.</param>
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            // Component.Site is used without a null check, so the component must be sited before
            // Initialize runs.
            selectionService = (ISelectionService)Component.Site.GetService(typeof(ISelectionService));
            toolboxService = (IToolboxService)Component.Site.GetService(typeof(IToolboxService));
            designerOptionService = (IDesignerOptionService)Component.Site.GetService(typeof(IDesignerOptionService));
            if (Control is jalmeDorShape)
            {
                fShape = (jalmeDorShape)Control;
                // Only jalmeDorShape controls get selection handles. The selector hooks the control's
                // events in its constructor, and those handlers keep it alive without a field
                // here.
                new RectangleSelector(Control);
            }
            Control.LocationChanged += new EventHandler(Control_LocationChanged);
            Control.Resize += new EventHandler(Control_Resize);
            // Only the first designer on a host creates the service; its constructor adds it to
            // the host, so later designers receive the same instance here.
            dragService = (DragService)Component.Site.GetService(typeof(DragService));
            if (dragService == null)
            {
                dragService = new DragService((IDesignerHost)Component.Site.GetService(typeof(IDesignerHost)));
            }
        }
        
        /// <summary>
        /// 位置改变.
        /// </summary>
        /// <param name="sender">发送者.</param>
        /// <param name="e">参数.</param>
        protected void Control_LocationChanged(object sender, EventArgs e)
        {
            // designerOptionService must be present and the option must unbox to bool; both are
            // read fresh on each event, so option changes apply at once.
            bool despSnapToGrid = (bool)designerOptionService.GetOptionValue("WindowsFormsDesigner\\General", "SnapToGrid");
            if (despSnapToGrid)
            {
                Size despGridSize = (Size)designerOptionService.GetOptionValue("WindowsFormsDesigner\\General", "GridSize");
                // Left snaps to the nearest grid line, with halfway going right. Example grid 8:
                // Left 13 gives lo 5, not below 4, so Left becomes 16; Left 10 gives lo 2, so Left
                // becomes 8.
                int lo = Control.Left % despGridSize.Width;
                int to = Control.Top % despGridSize.Height;
                // Setting Left raises LocationChanged again; the second pass finds lo at 0 and
                // changes nothing more.
                if (lo != 0)
                {
                    if (lo < despGridSize.Width / 2)
                    {
                        Control.Left -= lo;
                    }
                    else
                    {
                        Control.Left += despGridSize.Width - lo;
                    }
                }

                if (to != 0)
                {
                    // Math.Round uses banker's rounding, so halfway Tops go to the even multiple.
                    // Example grid 8: Top 12 gives 1.5, which becomes 2, so Top is 16; Top 20
                    // gives 2.5, which also becomes 2, so Top is 16.
                    double tos = (double)Control.Top / (double)despGridSize.Height;
                    Control.Top = (int)(Math.Round(tos, 0) * despGridSize.Height);
                }
            }
        }
        /// <summary>
        /// 大小改变.
        /// </summary>
        /// <param name="sender">发送者.</param>
        /// <param name="e">参数.</param>
        protected void Control_Resize(object sender, EventArgs e)
        {
            bool despSnapToGrid = (bool)designerOptionService.GetOptionValue("WindowsFormsDesigner\\General", "SnapToGrid");
            if (despSnapToGrid)
            {
                Size despGridSize = (Size)designerOptionService.GetOptionValue("WindowsFormsDesigner\\General", "GridSize");
                if (Control.Left + Control.Width % despGridSize.Width != 1)
                {
                    double wos = (double)(Control.Left + Control.Width) / (double)despGridSize.Width;
                    // The right edge is rounded to the nearest grid line and Width set so Left +
                    // Width lands one pixel past it. Example grid 8, Left 16, Width 21: 37/8 =
                    // 4.625 rounds to 5, so Width = 40 - 16 + 1 = 25.
                    Control.Width = (int)(Math.Round(wos) * despGridSize.Width) - Control.Left + 1;
                }
                if (Control.Top + Control.Height % despGridSize.Height != 1)
                {
                    double los = (double)(Control.Top + Control.Height) / (double)despGridSize.Height;
                    // The bottom edge is rounded the same way. Example grid 8, Top 8, Height 30:
                    // 38/8 = 4.75 rounds to 5, so Height = 40 - 8 + 1 = 33.
                    Control.Height = (int)(Math.Round(los) * despGridSize.Height) - Control.Top + 1;
                }
            }
        }

        /// <summary>
        /// 鼠标拖动开始,不考虑窗体背景的情况.
        /// </summary>
        /// <param name="x">坐标.</param>
        /// <param name="y">坐标.</param>
        protected override void OnMouseDragBegin(int x, int y)
        {
            // Base handling runs first, then the service draws the first outlines.
            base.OnMouseDragBegin(x, y);
            if (dragService != null)
            {
                dragService.OnMouseDragBegin(x, y);
            }
        }
        /// <summary>
        /// 鼠标拖动中,不考虑窗体背景的情况.
        /// </summary>
        /// <param name="x">坐标.</param>
        /// <param name="y">坐标.</param>
        protected override void OnMouseDragMove(int x, int y)
        {
            // When a service exists, the base move is skipped, so only the service's outlines
            // appear during the drag.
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
        /// 鼠标拖动结束,不考虑窗体背景的情况.
        /// </summary>
        /// <param name="cancel">是否取消.</param>
        protected override void OnMouseDragEnd(bool cancel)
        {
            // Base ends the drag first; the service then erases its outlines and applies the
            // offset unless cancelled.
            base.OnMouseDragEnd(cancel);
            if (dragService != null)
            {
                dragService.OnMouseDragEnd(cancel);
            }
        }

        /// <summary>
        /// 设置指针.
        /// </summary>
        protected override void OnSetCursor()
        {
            // Without a toolbox service the cursor is left unchanged.
            if (toolboxService != null)
            {
                if (toolboxService.GetSelectedToolboxItem() == null)
                {
                    Assembly myAssembly = Assembly.GetAssembly(typeof(jalmeDorShpaeDesigner));
                    // A new cursor is built from the embedded resource on each call.
                    Stream myStream = myAssembly.GetManifestResourceStream("Base.Nurse.Report.Designer.CurMove.cur");
                    Cursor.Current = new Cursor(myStream);
                }
                else
                {
                    // A toolbox item is chosen, so the cross cursor marks a place to drop it.
                    Cursor.Current = Cursors.Cross;
                }
            }
        }
    }
}
