/*
 * Design-time designer for a chart component that offers three verbs: one opens the chart's
 * property dialog, one picks the X column and one picks the Y columns. Initialize keeps the chart
 * in fChart, and the verb handlers read and update it. A handler writes a dialog's choice back
 * only when the dialog returns true, then calls Invalidate so the chart repaints. The default
 * action runs the first verb through the menu command service.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using talvaNex.DataSource;
using talvaNex.Component;
using talvaNex.Component.Designer;
using talvaNex.UI;

namespace talvaNex.Designer
{
    class ChartDesigner : jalmeDorShpaeDesigner
    {
        talvaNex.Component.Chart fChart = null;

        public ChartDesigner() : base()
        {
        }

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            // The check means a component that is not a chart leaves fChart null, and the X and Y
            // handlers then do nothing.
            if (component is talvaNex.Component.Chart)
            {
                fChart = (talvaNex.Component.Chart)component;
            }
        }

        #region IDesigner interface implementation

        public override DesignerVerbCollection Verbs
        {
            // A new collection is built on every read, so the verbs hold no state between calls.
            // The first entry must stay the properties verb, because DoDefaultAction invokes
            // Verbs[0].
            get
            {
                DesignerVerbCollection col = new DesignerVerbCollection();
                DesignerVerb dv = new DesignerVerb("属性设定",
                    new EventHandler(this.PropertiesData),
                    new CommandID(new Guid(0x0000, 0x0000, 0x0001, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x00, 0x01), 0x0000));
                col.Add(dv);
                DesignerVerb dv1 = new DesignerVerb("设定X轴数据源",
                    new EventHandler(this.PropertiesX),
                    new CommandID(new Guid(0x0000, 0x0000, 0x0002, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x00, 0x01), 0x0000));
                col.Add(dv1);
                DesignerVerb dv2 = new DesignerVerb("设定Y轴数据源",
                    new EventHandler(this.PropertiesY),
                    new CommandID(new Guid(0x0000, 0x0000, 0x0003, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x00, 0x01), 0x0000));
                col.Add(dv2);
                return col;
            }
        }

        public override void DoDefaultAction()
        {
            IMenuCommandService mcs = (IMenuCommandService)GetService(typeof(IMenuCommandService));
            // Requires the host to supply an IMenuCommandService.
            mcs.GlobalInvoke(Verbs[0].CommandID);
        }

        #endregion

        #region Actions

        private void PropertiesData(object sender, EventArgs e)
        {
            //显示修改页面
            ChartProperties.Execute(fChart.Report, fChart);
        }

        private void PropertiesX(object sender, EventArgs e)
        {
            //显示修改页面
            if (fChart != null)
            {
                IColumn Column;
                if (SelectFieldForm.Execute(fChart.Report, fChart.XColumn, out Column))
                {
                    fChart.XColumn = Column;
                    fChart.Invalidate();
                }
            }
        }

        private void PropertiesY(object sender, EventArgs e)
        {
            //显示修改页面
            if (fChart != null)
            {
                ArrayList arrColumns;
                IDataTable dt=null;

                // When an X column is set, its table is passed to the Y selection dialog;
                // otherwise null is passed.
                if (fChart.XColumn != null)
                {
                    dt = fChart.XColumn.DataTable();
                }

                if (SelectFieldsForm.Execute(fChart.Report, fChart.YColumns, dt, out arrColumns, out dt))
                {
                    fChart.YColumns = arrColumns;
                    fChart.Invalidate();
                }
            }
        } 
        #endregion
    }
}
