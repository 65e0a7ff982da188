/*
 * Wraps an ADO.NET DataTable as a report data table with a movable row cursor. A root table reads
 * the table's DefaultView. A child table builds its view from the parent's current row through a
 * DataRelation and subscribes to the parent's OnPositionChanged. Each parent move therefore
 * rebuilds the child view, resets it to its first row and raises the child's own event, which
 * passes the change further down. The raw position runs from -1 (before the first row) to RowCount
 * (past the last row), and the current row is read at the clamped index.
 */
namespace Base.Nurse.Report.DataSource
{
    using System;
    using System.Data;



    public class ERDataTable : IDataTable
    {

        private DataTable fDataTable = null;
        private ERDataTable fParentDataTable = null;
        private DataRelation fDataRelation = null;
        private ERColumns fERColumns = null;
        private ERDataSource fERDataSource = null;
        /// <summary>
        /// Raw cursor that may hold -1 or RowCount, which Top and Bottom report; curPosition clamps
        /// it to a usable row index.
        /// </summary>
        private int fPosition = 0;
        private DataRowView fCurDataRow = null;
        /// <summary>
        /// Null for a child whose parent has no current row, in which case RowCount reports 0 and
        /// DataValue returns an empty string.
        /// </summary>
        private DataView fDataView = null;

        /// <summary>
        /// Root table: starts at raw position 0 and holds the first row when the default view has
        /// any rows.
        /// </summary>
        public ERDataTable(ERDataSource dataSource, DataTable dataTable)
        {
            fDataTable = dataTable;
            fERColumns = new ERColumns(fDataTable.Columns, this);
            fERDataSource = dataSource;

            fDataView = dataTable.DefaultView;

            if (fDataView.Count > 0)
                fCurDataRow = fDataView[fPosition];
        }


        /// <summary>
        /// Child table: when the parent has no current row the view stays null until the parent's
        /// position event rebuilds it.
        /// </summary>
        public ERDataTable(ERDataSource dataSource, DataTable dataTable, ERDataTable parentDataTable, DataRelation dataRelation)
        {
            // 根据数据表创建数据表
            fDataTable = dataTable;
            fParentDataTable = parentDataTable;
            fDataRelation = dataRelation;
            fERColumns = new ERColumns(fDataTable.Columns, this);
            fERDataSource = dataSource;

            if (fParentDataTable.CurDataRow != null)
            {
                fDataView = fParentDataTable.CurDataRow.CreateChildView(fDataRelation);
                if (fDataView.Count > 0)
                    fCurDataRow = fDataView[fPosition];
            }

            fParentDataTable.OnPositionChanged += new PositionChanged(fParentDataTable_OnPositionChanged);
        }

        /// <summary>
        /// Prefixes name with the parent's full TableName and an underscore. The parent's TableName
        /// recurses the same way, so the whole ancestor chain ends up in the name.
        /// </summary>
        private void GetParentTableName(ERDataTable dt, ref string name)
        {
            if (dt != null)
            {
                name = dt.TableName() + "_" + name;
            }
        }

        /// <summary>
        /// Private, but child instances of this class read it from their parent to build their
        /// views.
        /// </summary>
        DataRowView CurDataRow
        {
            get { return fCurDataRow; }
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
                // Example: a parent "Orders" and this table "Order Items" give
                // "Orders_Order_Items", because spaces in each level become underscores.
                string names = "";
                GetParentTableName(fParentDataTable, ref names);
                return names + ShortTableName();
            }
        }

        public string ShortTableName()
        {
            //返回数据表的名字
            if (fDataTable == null)
            {
                return null;
            }
            else
            {
                return fDataTable.TableName.Replace(" ", "_");
            }
        }

        /// <summary>
        /// 返回数据表的字段
        /// </summary>
        public IColumns Columns()
        {
            return fERColumns;
        }

        public IDataTable ParentDataTable()
        {
            return fParentDataTable;
        }

        public int Position()
        {
            return curPosition;
        }

        private int curPosition
        {
            // Ignores a value equal to the raw position or outside -1..RowCount. Repeating a move
            // raises no event, and Prior from -1 stays put.
            set
            {
                // 当前位置已经改变

                if (fPosition != value && value >= -1 && value <= RowCount())
                {
                    fPosition = value;

                    // The clamped index is negative only on an empty view. With rows present, -1
                    // and RowCount still select the first and last row.
                    if (curPosition < 0)
                    {
                        fCurDataRow = null;
                    }
                    else
                    {
                        if (fDataView != null)
                        {
                            fCurDataRow = fDataView[curPosition];
                        }
                    }
                    if (OnPositionChanged != null)
                        OnPositionChanged(this, curPosition);
                }
            }

            // Clamps the raw position: -1 reads as 0 and RowCount reads as RowCount-1, so with 3
            // rows a raw 3 reads as 2. On an empty view both -1 and 0 read as -1.
            get {
                int i = fPosition;

                if (i == -1) i = 0;
                if (i == RowCount()) i = RowCount() - 1;

                return i;
            }
        }

        /// <summary>
        /// Sets the position to -1. When the view has rows, the current row becomes the first one
        /// and Top reports true.
        /// </summary>
        public void First()
        {
            curPosition = -1;
        }


        /// <summary>
        /// Sets the position past the end. The current row becomes the last one and Bottom reports
        /// true.
        /// </summary>
        public void Last()
        {
            curPosition = RowCount();
        }


        public void Prior()
        {
            curPosition = fPosition - 1;
        }

        public void Next()
        {

            // At -1 the current row is already row 0, so the next step goes straight to 1. With a
            // single row, 1 equals RowCount, so the move is accepted and Bottom turns true.
            if (fPosition == -1)
                curPosition = 1;
            else
                curPosition = fPosition + 1;
        }


        public void Goto(int index)
        {
            curPosition = index;
        }


        /// <summary>
        /// Returns an empty string, not null, when there is no current row. The overload by column
        /// name follows the same rule.
        /// </summary>
        public object DataValue(int index)
        {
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
            else
            {
                return fDataView.Count;
            }
        }

        #endregion

        /// <summary>
        /// Raised with the clamped position after every accepted move and after a rebuild driven by
        /// the parent. Child tables subscribe to it.
        /// </summary>
        public event PositionChanged OnPositionChanged;

        //当父数据表行位置改变时，重写修改子数据集
        private void fParentDataTable_OnPositionChanged(IDataTable dataTable, int position)
        {
            // Rebuilds the view from the parent's new current row, or drops it when the parent has
            // none.
            if (fParentDataTable.CurDataRow != null)
                fDataView = fParentDataTable.CurDataRow.CreateChildView(fDataRelation);
            else
                fDataView = null;
            // Writes the raw field directly and bypasses the setter's equality check, so the event
            // below fires even if the position was already 0.
            fPosition = 0;
            fCurDataRow = RowCount() > 0 ? fDataView[0] : null;
            // Raising the event again lets grandchild tables rebuild in turn.
            if (OnPositionChanged != null)
                OnPositionChanged(this, curPosition);
            Top();
        }
    }
}
