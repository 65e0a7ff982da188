/*
 * Wraps an ADO.NET DataTable as a row cursor. A top-level table reads the table's default view,
 * and a detail table reads the child view of its parent's current row through a DataRelation.
 * Moves go through curPosition, which checks the range, refreshes the current row and raises
 * OnPositionChanged. A child subscribes to its parent's OnPositionChanged, so each parent move
 * rebuilds the child view, resets the child to its first row and notifies the child's own
 * listeners. Table names are prefixed with every ancestor's name, joined by underscores.
 */
using System;
using System.Data;

namespace talvaNex.DataSource
{
    public class ERDataTable : DataSource.IDataTable
    {
        public event PositionChanged OnPositionChanged;

        DataTable fDataTable = null;
        ERDataTable fParentDataTable = null;
        DataRelation fDataRelation = null;
        ERColumns fERColumns = null;
        ERDataSource fERDataSource = null;

        int fPosition = 0;

        DataRowView fCurDataRow = null;

        System.Data.DataView fDataView = null;

        public ERDataTable(ERDataSource dataSource, DataTable dataTable)
        {
            this.fDataTable = dataTable;
            fERColumns = new ERColumns(this.fDataTable.Columns, this);
            fERDataSource = dataSource;
            fDataView = dataTable.DefaultView;
            if ( fDataView.Count > 0)
                fCurDataRow = fDataView[fPosition];
        }

        public ERDataTable(ERDataSource dataSource, DataTable dataTable, ERDataTable parentDataTable, DataRelation dataRelation)
        {
            this.fDataTable = dataTable;
            this.fParentDataTable = parentDataTable;
            fDataRelation = dataRelation;
            fERColumns = new ERColumns(this.fDataTable.Columns, this);
            fERDataSource = dataSource;
            // When the parent has no current row, for example because its view is empty, fDataView
            // stays null and RowCount reports 0 until the parent moves.
            if (fParentDataTable.CurDataRow != null)
            {
                fDataView = fParentDataTable.CurDataRow.CreateChildView(fDataRelation);
                if (fDataView.Count > 0)
                    fCurDataRow = fDataView[fPosition];
            }
            fParentDataTable.OnPositionChanged += new talvaNex.DataSource.PositionChanged(fParentDataTable_OnPositionChanged);
        }
        /// <summary>
        /// Prepends the parent's full name, so with a parent named "Orders" an empty name becomes
        /// "Orders_". Because TableName calls this recursively, a grandchild comes out as
        /// "Root_Orders_Lines".
        /// </summary>
        void GetParentTableName(ERDataTable dt,ref string name )
        {
            if (dt != null)
            {
                name = dt.TableName() + "_" + name;
            }
        }

        DataRowView CurDataRow
        {
            get {
                return fCurDataRow;
            }
        }

        #region IDataTable 成员

        public string TableName()
        {
            if (fDataTable == null)
            {
                return null;
            }
            else
            {
                string str = "";
                GetParentTableName(fParentDataTable, ref str);
                return str+ShortTableName();
            }
        }
        public string ShortTableName()
        {
            if (fDataTable == null)
            {
                return null;
            }
            else
            {
                // Spaces become underscores, so "Order Lines" becomes "Order_Lines".
                return fDataTable.TableName.Replace(" ","_");
            }
        }
        public talvaNex.DataSource.IColumns Columns()
        {
            return fERColumns;
        }

        public talvaNex.DataSource.IDataTable ParentDataTable()
        {
            return fParentDataTable;
        }
        public int Position()
        {
            return curPosition;
        }

        /// <summary>
        /// fPosition may hold -1 (before first) or RowCount (after last) as markers, and reads fold
        /// these back into range. With 5 rows, -1 reads as 0 and 5 reads as 4. With zero rows,
        /// fPosition 0 equals RowCount, so the read gives -1.
        /// </summary>
        int curPosition
        {
            get {
                int intPosition = fPosition;
                if (intPosition == -1)  intPosition = 0;
                if (intPosition == RowCount()) intPosition = RowCount() - 1;
                return intPosition;
            }
            set {
                // Only values from -1 to RowCount are accepted. A value equal to the current one,
                // or one outside that range, is ignored and raises no event.
                if (fPosition != value && value >=-1 && value <= this.RowCount() )
                {
                    fPosition = value;
                    // This check uses the folded position, so the markers still select the first
                    // or last row. Only an empty view leaves no current row.
                    if (curPosition < 0)
                    {
                        fCurDataRow = null;
                    }
                    else {
                        if (fDataView != null)
                        {
                            fCurDataRow = fDataView[curPosition];
                        }
                    }
                    if (OnPositionChanged != null)                    
                        OnPositionChanged(this, curPosition);
                }
            }
        }

        public void First()
        {
            curPosition = -1;
        }

        public void Last()
        {
            // Sets the after-last marker, so the last row becomes current and Bottom returns true.
            curPosition = RowCount();
        }

        public void Prior()
        {
            // From -1 the target -2 is out of range, so calling Prior at the start does nothing.
            curPosition = fPosition - 1;
        }

        public void Next()
        {
            // First leaves fPosition at -1, which already reads as row 0, so moving straight to 1
            // keeps row 0 from being visited twice.
            if (fPosition == -1)
                //跳过第一条记录
                curPosition = 1;
            else
                curPosition = fPosition + 1;
        }

        public void Goto(int index)
        {
            curPosition=index;
        }

        public object DataValue(int index)
        {
            // With no current row, for example over an empty view, this returns an empty string
            // instead of a cell value.
            if (CurDataRow == null)
                return "";
            else
                return CurDataRow[index];
        }

        public object DataValue(string columnName)
        {
            if (CurDataRow == null)
                return "";
            else
                return CurDataRow[columnName];
        }

        public bool Top()
        {
            return fPosition < 0;
        }

        public bool Bottom()
        {
            return fPosition >= RowCount();
        }

        public int RowCount()
        {
            if (fDataView == null)
            {
                return 0;
            }          
            else {
                return fDataView.Count;
            }
        }

        #endregion

        void fParentDataTable_OnPositionChanged(talvaNex.DataSource.IDataTable dataTable, int position)
        {
            if (fParentDataTable.CurDataRow != null)
                fDataView = fParentDataTable.CurDataRow.CreateChildView(fDataRelation);
            else
                fDataView = null;
            // The child restarts at row 0 without going through the setter, so the event is raised
            // explicitly below even when fPosition was already 0.
            fPosition = 0;
            fCurDataRow = RowCount() > 0 ? fDataView[0] : null;
            if (OnPositionChanged != null)
                OnPositionChanged(this, curPosition);
            this.Top();
        }
    }
}
