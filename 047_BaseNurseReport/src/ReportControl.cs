/*
 * Base for controls placed on a report page. It ties the control to its Page, reaches the owning
 * Report through that page and keeps per-control begin and end print scripts. It also re-exposes
 * position, size and name with extra attributes and rules. Setting Page sets Parent, and parenting
 * the control to a Page sets Page, so either route keeps the two in step.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Base.Nurse.Report
{
    public abstract class ReportControl : Control
    {
        private Page fPage = null;
        private string fBeginPrintScript = "";
        private string fEndPrintScript = "";

        public virtual Page Page
        {
            get { return fPage; }
            set
            {
                // Assigning a page also makes the control that page's child, shown in front of the
                // other controls.
                fPage = value;
                this.Parent = value;

                if (this.Parent != null)
                {
                    this.Visible = true;
                    this.BringToFront();
                }

            }
        }

        public Report Report
        {
            get
            {
                // Null while the control is not on a page.
                if (Page != null)
                {
                    return this.Page.CurReport;
                }
                else return null;
            }
        }


        /// <summary>
        /// 组件开始打印前脚本
        /// </summary>
        public string BeginPrintScript
        {
            get { return fBeginPrintScript; }
            set { fBeginPrintScript = value; }
        }
        /// <summary>
        /// 组件打印完成后脚本
        /// </summary>
        public string EndPrintScript
        {
            get { return fEndPrintScript; }
            set { fEndPrintScript = value; }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if ((Parent != null) && (Parent is Page))
            {
                this.Page = (Page)Parent;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            // Keeps the control at least 4 by 4; for example, resizing to width 2 sets the width
            // back to 4 before the base handler runs.
            if (this.Width < 4) this.Width = 4;
            if (this.Height < 4) this.Height = 4;
            base.OnResize(e);
        }

        /// <summary>
        /// 组件左坐标
        /// </summary>
        [ShowProperty(true)]
        [Category("Layout"), Browsable(false), DefaultValue(0)]
        new public int Left
        {
            get { return base.Left; }
            set { base.Left = value; }
        }
        /// <summary>
        /// 组件顶端坐标
        /// </summary>
        [ShowProperty(true)]
        [Category("Layout"), Browsable(false), DefaultValue(0)]
        new public int Top
        {
            get { return base.Top; }
            set { base.Top = value; }
        }
        /// <summary>
        /// 组件宽度
        /// </summary>
        [ShowProperty(true)]
        [Category("Layout"), Browsable(false), DefaultValue(0)]
        new public int Width
        {
            get { return base.Width; }
            // Invalidate makes the control repaint at its new size.
            set { base.Width = value; Invalidate(); }
        }
        /// <summary>
        /// 组件高度
        /// </summary>
        [ShowProperty(true)]
        [Category("Layout"), Browsable(false), DefaultValue(0)]
        new public int Height
        {
            get { return base.Height; }
            set { base.Height = value; Invalidate(); }
        }

        /// <summary>
        /// 组件名称
        /// </summary>
        [ShowProperty(true)]
        [Category("Design")]
        new public string Name
        {
            get { return base.Name; }
            set
            {
                // A new name already used by another component in the same container is ignored,
                // and the old name stays in place.
                if (base.Name != value)
                {
                    if (this.Container != null)
                    {
                        if (this.Container.Components[value] != null) return;
                    }
                    base.Name = value;
                }
            }
        }

    }
}
