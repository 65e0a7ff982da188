/*
 * Adds four designer verbs to chart components. One opens ChartProperties for the chart's report,
 * one picks the X-axis column, one picks the Y-axis columns, and one picks the column whose name
 * becomes the chart title. Each picker changes the chart and repaints it only when its dialog
 * returns true.
 */
namespace Base.Nurse.Report.Designer
{
    using System;
    using System.Collections;
    using System.Data;
    using System.ComponentModel.Design;

    using System.Windows.Forms;
    using Base.Nurse.Report.Component.Designer;
    using Base.Nurse.Report.UI;
    using Base.Nurse.Report.Component;


    internal class ChartDesigner : jalmeDorShpaeDesigner
    {
        private Chart fChart = null;

        public ChartDesigner()
        {
        }

        public override void Initialize(System.ComponentModel.IComponent component)
        {
            base.Initialize(component);

            if(component is Chart)
            {
                fChart= (Chart)component;
            }
        }

        public override DesignerVerbCollection Verbs
        {
            get
            {
                DesignerVerbCollection verbs = new DesignerVerbCollection();
                // Each verb gets a fixed CommandID built from a constant Guid; only the Guid's
                // third part differs between the four verbs.
                DesignerVerb verbPropertiesData = new DesignerVerb("属性设定", new EventHandler(PropertiesData),
                    new CommandID(new Guid(0, 0, 1, 4, 5, 6, 7, 8, 9, 0, 1), 0));
                verbs.Add(verbPropertiesData);
                DesignerVerb VerbPropertiesX = new DesignerVerb("设定X轴数据源", new EventHandler(PropertiesX),
                    new CommandID(new Guid(0, 0, 2, 4, 5, 6, 7, 8, 9, 0, 1), 0));
                verbs.Add(VerbPropertiesX);
                DesignerVerb verbPropertiesY = new DesignerVerb("设定Y轴数据源", new EventHandler(PropertiesY),
                    new CommandID(new Guid(0, 0, 3, 4, 5, 6, 7, 8, 9, 0, 1), 0));
                verbs.Add(verbPropertiesY);
                DesignerVerb VerbPropertiesName = new DesignerVerb("设置标题名称", new EventHandler(PropertiesName),
                    new CommandID(new Guid(0, 0, 4, 4, 5, 6, 7, 8, 9, 0, 1), 0));
                verbs.Add(VerbPropertiesName);
                return verbs;
            }
        }

        private void PropertiesData(object sender, EventArgs e)
        {
            ChartProperties.Execute(fChart.Report,fChart );
        }

        private void PropertiesX(object sender, EventArgs e)
        {
            if (fChart != null)
            {
                Base.Nurse.Report.DataSource.IColumn column;
                // SelectFieldForm receives the current X column, and on success the chosen column
                // replaces XColumn.
                if (SelectFieldForm.Execute(fChart.Report, fChart.XColumn, out column))
                {
                    fChart.XColumn = column;
                    fChart.Invalidate();
                }
            }
        }

        private void PropertiesY(object sender, EventArgs e)
        {
            if (fChart != null)
            {
                ArrayList columnList;
                Base.Nurse.Report.DataSource.IDataTable dataTable;
                Base.Nurse.Report.DataSource.IDataTable dataTable2=null;
                // The X column's table, or null when no X column is set, is passed to the field
                // picker together with the current Y columns.
                if (fChart.XColumn != null)
                {
                    dataTable2 = fChart.XColumn.DataTable();
                }
                if (SelectFieldsForm.Execute(fChart.Report, fChart.YColumns, dataTable2, out columnList, out dataTable))
                {
                    // On success the returned list replaces YColumns as a whole.
                    fChart.YColumns = columnList;
                    fChart.Invalidate();
                }

            }
        }

        /// <summary>
        /// On success the title text is set from the chosen column's name. The column itself is
        /// kept in ReportInfo, which is passed back to the dialog on the next call.
        /// </summary>
        private void PropertiesName(object sender, EventArgs e)
        {
            if (fChart != null)
            {
                Base.Nurse.Report.DataSource.IColumn column;
                if (SelectFieldForm.Execute(fChart.Report, fChart.ReportInfo, out column))
                {
                    fChart.ReportName = column.ColumnName();
                    fChart.ReportInfo=column;
                    fChart.Invalidate();
                }
            }
        }
    }


}
