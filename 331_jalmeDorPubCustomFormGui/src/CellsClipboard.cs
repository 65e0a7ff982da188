/*
 * Holds a copied block of grid cells: the source grid, the cell the copy starts at, the copied
 * cells and the row and column counts. Dispose releases the source grid's cell editors, empties
 * its cells and then disposes the grid.
 */
using System;
using System.Collections.Generic;
using SourceGrid;

namespace jalmeDor.Pub.CustomForm.Gui
{
    /// <summary>
    /// 共有剪切板类
    /// </summary>
    public class CellsClipboard : IDisposable
    {
        /// <summary> CopyGrid.</summary>
        public ctlSourceGrid CopyGrid = null;
        /// <summary> startCell.</summary>
        public ctlSourceGrid.REsizableCell startCell = null;
        /// <summary>
        /// 没有使用 0 ,为复制的总行数
        /// </summary>
        public int SelectRows = 0;
        /// <summary>
        /// 没有使用 0 ,为复制的总列数
        /// </summary>
        public int selectColumns = 0;
        /// <summary> StartPosition.</summary>
        public Position StartPosition
        {
            get
            {
                // Reads the start of startCell's range, so startCell must be assigned before this
                // property is read.
                return startCell.Range.Start;
            }
        }
        /// <summary> Cells.</summary>
        public List<ctlSourceGrid.REsizableCell> Cells = new List<ctlSourceGrid.REsizableCell>();
        #region IDisposable Members
        public void Dispose()
        {
            if (CopyGrid == null)
                return;
            // Visits every row and column of the grid and skips positions that hold no cell.
            for (int r = 0; r < CopyGrid.RowsCount; r++)
            {
                for (int c = 0; c < CopyGrid.ColumnsCount; c++)
                {
                    if (CopyGrid[r, c] != null)
                    {
                        if (CopyGrid[r, c].Editor != null)
                        {
                            // The editor's control is disposed first, and only when mControl is
                            // set and not already disposed; the editor itself is disposed after
                            // that.
                            if (CopyGrid[r, c].Editor != null)
                                if (((SourceGrid.Cells.Editors.RichTextBox)CopyGrid[r, c].Editor).mControl != null)
                                    if (!((SourceGrid.Cells.Editors.RichTextBox)CopyGrid[r, c].Editor).mControl.IsDisposed)
                                        ((SourceGrid.Cells.Editors.RichTextBox)CopyGrid[r, c].Editor).Control.Dispose();
                            if (CopyGrid[r, c].Editor != null)
                            {
                                CopyGrid[r, c].Editor.Dispose();
                                CopyGrid[r, c].Editor = null;
                            }
                        }
                        // Each cell is removed from the grid before the grid itself is disposed.
                        CopyGrid[r, c] = null;
                    }
                }
            }

            CopyGrid.Dispose();
            // Forces a garbage collection once the grid has been released.
            GC.Collect();
        }

        #endregion
    }
}
