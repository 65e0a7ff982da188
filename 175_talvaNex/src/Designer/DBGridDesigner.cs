// 与 047_BaseNurseReport/src/Designer/DBGridDesigner.cs 相同: 同一报表引擎在 Base.Nurse.Report (047) 中的版本, 此处名称空间为 talvaNex.
namespace talvaNex.Designer
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;

    using System.Drawing;
    using System.Windows.Forms.Design;
    using System.IO;
    using System.Reflection;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using talvaNex.UI;
    using talvaNex.Component;

    
    /// <summary>
    /// Designer for a DBGrid. It snaps both axes to the grid and offers data source and columns
    /// verbs.
    /// </summary>
    internal class DBGridDesigner : ControlDesigner
    {
        public ISelectionService selectionService = null;
        private IToolboxService toolboxService = null;
        private IDesignerOptionService designerOptionService = null;
        private DBGrid fDBGrid = null;

        public DBGridDesigner()
        {
        }

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            // 得到设计服务
            selectionService = (ISelectionService)Component.Site.GetService(typeof(ISelectionService));
            // 得到工具服务
            toolboxService = (IToolboxService)Component.Site.GetService(typeof(IToolboxService));
            // 得到设计参数服务
            designerOptionService = (IDesignerOptionService)Component.Site.GetService(typeof(IDesignerOptionService));

            if (Control is DBGrid)
            {
                fDBGrid = (DBGrid)Control;
                RectangleSelector RectS = new RectangleSelector(Control);

                // 锁定高和宽
                RectS.LockHeight = true;
                RectS.LockWidth = true;
            }

            Control.LocationChanged += new EventHandler(Control_LocationChanged);
            Control.Resize += new EventHandler(Control_Resize);
        }

        /// <summary>
        /// Left goes to the nearer grid line, and an exact half goes up. With grid 8, left 13 has
        /// remainder 5 and moves up to 16; left 11 has remainder 3 and moves down to 8. Top uses
        /// Math.Round instead, so a midpoint like 12 gives 1.5, rounds to 2, and becomes 16.
        /// </summary>
        protected  void Control_LocationChanged(object sender, EventArgs e)
        {
            bool SnapToGird = (bool)designerOptionService.GetOptionValue("WindowsFormsDesigner\\General", "SnapToGrid");
            if (SnapToGird)
            {
                Size GridSize = (Size)designerOptionService.GetOptionValue("WindowsFormsDesigner\\General", "GridSize");

                int InterLoc = 0;  

                InterLoc = Control.Left  % GridSize.Width;  
                if (InterLoc != 0) {
  
                  if (InterLoc < GridSize.Width/2)     Control.Left = Control.Left - InterLoc;
                  else                        Control.Left = Control.Left+(GridSize.Width-InterLoc);

                }

                if (Control.Top % GridSize.Height != 0)
                {
                    Double RecY = (double)Control.Top / (double)GridSize.Height;

                    Control.Top = (int)(Math.Round(RecY,0) * GridSize.Height);
                }
            }
        }

        /// <summary>
        /// The right and bottom edges are kept one pixel past a grid line. With grid 8, left 8 and
        /// width 50, the right edge is 58; 58/8 = 7.25 rounds to 7, and width = 56 - 8 + 1 = 49.
        /// The new right edge is 57, and 57 % 8 == 1, so the next Resize leaves it alone.
        /// </summary>
        protected void Control_Resize(object sender, EventArgs e)
        {
            bool SnapToGird = (bool)designerOptionService.GetOptionValue("WindowsFormsDesigner\\General", "SnapToGrid");
            if (SnapToGird)
            {
                Size GridSize = (Size)designerOptionService.GetOptionValue("WindowsFormsDesigner\\General", "GridSize");

                if ((Control.Left + Control.Width) % GridSize.Width != 1)
                {
                    Double RecX = (double)(Control.Left + Control.Width) / (double)GridSize.Width;
                    Control.Width = (int)(Math.Round(RecX) * GridSize.Width) - Control.Left + 1;
                }

                if ((Control.Top + Control.Height) % GridSize.Height != 1)
                {
                    Double RecY = (double)(Control.Top + Control.Height) / (double)GridSize.Height;
                    Control.Height = (int)(Math.Round(RecY) * GridSize.Height) - Control.Top + 1;
                }
            }
        }

        protected override void OnMouseDragBegin(int x, int y)
        {
            base.OnMouseDragBegin(x, y);
     
        }

        protected override void OnMouseDragMove(int x, int y)
        {
            base.OnMouseDragMove(x, y);
        }

        protected override void OnMouseDragEnd(bool cancel)
        {
            base.OnMouseDragEnd(cancel);
        }

        protected override void OnSetCursor()
        {
            if (toolboxService != null)
            {
                if (toolboxService.GetSelectedToolboxItem() == null)
                {
                    Assembly assem = Assembly.GetAssembly(typeof(jalmeDorShpaeDesigner));
                    Stream stream = assem.GetManifestResourceStream("talvaNex.Designer.CurMove.cur");
                    Cursor.Current = new Cursor(stream);
                }
                else
                {
                    Cursor.Current = Cursors.Cross;
                }
            }
        }

        /// <summary>
        /// The two verbs have fixed CommandIDs that differ in the last Guid byte and in the command
        /// number.
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                DesignerVerbCollection verbs = new DesignerVerbCollection();
                verbs.Add(new DesignerVerb(Language.GetString("Menu.DataSource"),
                    new EventHandler(VerbDataSource), new CommandID(new Guid(1,2,3,4,5,6,7,8,9,0,1), 0)));
                verbs.Add(new DesignerVerb(Language.GetString("Menu.Columns"),
                    new EventHandler(Columns), new CommandID(new Guid(1, 2, 3, 4, 5, 6, 7, 8, 9, 0, 2), 1)));
                return verbs;
            }
        }

        private void VerbDataSource(object sender, EventArgs e)
        {
            if (fDBGrid != null)
            {
                talvaNex.DataSource.IDataTable dt;
                if (talvaNex.UI.DataSourceForm.Execute(fDBGrid.Report.DataSource,
                    fDBGrid.DataTable, out dt))
                {
                    // Changing to a different table asks first. Cancel keeps the old binding, and
                    // OK clears the columns. A first binding, or picking the same table, keeps the
                    // columns.
                    if (fDBGrid.DataTable != null && !fDBGrid.DataTable.Equals(dt))
                    {
                        if (MessageBox.Show(Language.GetString("String.DBGridChangaDataSourceMessage"),
                        Language.GetString("String.ErrorInfo"), MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.OK)
                            return;

                        fDBGrid.Columns.Clear();
                        fDBGrid.Refresh();
                    }
                    fDBGrid.DataTable = dt;
                }
            }
        }

        private void Columns(object sender, EventArgs e)
        {
            // Edits the grid's column collection in place.
            talvaNex.UI.DBGridColumns.Execute(fDBGrid.Columns);
        }        
    }
}
