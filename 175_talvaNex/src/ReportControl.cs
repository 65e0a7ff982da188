/*
 * Base class for controls placed on a report Page. Setting Page makes that page the control's
 * parent and shows the control. A control that gains a Page as its parent gets Page set in turn,
 * so both routes keep the two in step. The class also stores begin and end print script text,
 * keeps a minimum size of 4 pixels, exposes layout properties marked ShowProperty, and ignores
 * renames that clash with another component in the container.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;

namespace talvaNex 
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
                fPage = value;

                // Page must be a Control for this cast. A null Page stays null here, so clearing
                // Page also detaches the control from its parent.
                Parent = (Control)value;

                if (Parent!=null)
                {
                    Visible = true;
                    this.BringToFront();
                }
            }
        }

        public Report Report
        {
            get
            {
                if (Page!=null)
                    return Page.CurReport;
                else
                    return null;
            }
        }

        public string BeginPrintScript 
        {
            get { return fBeginPrintScript; }
            set { fBeginPrintScript = value; }
        }

        public string EndPrintScript 
        {
            get { return fEndPrintScript; }
            set { fEndPrintScript = value; }
        }

        protected override void OnParentChanged(EventArgs e) 
        {
            base.OnParentChanged(e);

            if (Parent != null && Parent is Page) 
            {
                // Page's setter assigns the parent the control already has, then shows the control
                // and brings it to the front.
                this.Page = (Page)base.Parent;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            // The size is clamped before the base handler runs. Setting Width or Height raises
            // Resize again, and that pass finds the size already in range.
            if (this.Width<4) this.Width=4;
            if (this.Height<4) this.Height=4;
            base.OnResize (e);
        }

        protected ReportControl() 
        {
        }

        /// <summary>
        /// Left, Top, Width and Height are hidden from the standard property grid by
        /// Browsable(false) but marked ShowProperty. Width and Height also repaint when changed.
        /// </summary>
        [ShowProperty(true)]
        [Category("Layout")]
        [Browsable(false)]
        [DefaultValue(0)]
        public new int Left
        {
            get{return base.Left;}
            set{base.Left=value;}
        }

        [ShowProperty(true)]
        [Category("Layout")]
        [Browsable(false)]
        [DefaultValue(0)]
        public new int Top
        {
            get{return base.Top;}
            set{base.Top=value;}
        }

        [ShowProperty(true)]
        [Category("Layout")]
        [Browsable(false)]
        [DefaultValue(0)]
        public new int Width
        {
            get{return base.Width;}
            set
            {
                base.Width=value;
                Invalidate();
            }
        }

        [ShowProperty(true)]
        [Category("Layout")]
        [Browsable(false)]
        [DefaultValue(0)]
        public new int Height
        {
            get{return base.Height;}
            set
            {
                base.Height=value;
                Invalidate();
            }
        }

        [Category("Design")]
        [ShowProperty(true)]
        public new string Name 
        {
            get 
            { 
                return base.Name; 
            }            
            set 
            {
                if (base.Name != value)
                {
                    // A name already used by another component in the container is ignored, and
                    // the old name stays. An unchanged name is skipped by the check above.
                    if ((base.Container!=null)&&(Container.Components[value]!=null))
                        return;
                    base.Name = value;
                }
            }
        }
    }
}
