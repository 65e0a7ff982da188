/*
 * A DataGrid subclass that remaps keyboard navigation. Tab becomes Right and Ctrl+Tab becomes
 * Left, and Enter becomes a key looked up per column in a private column-to-key table that
 * defaults to Right. ProcessCmdKey first lets the hand-writer path handle Ctrl+V; otherwise it
 * rewrites the key in both keyData and msg.WParam before base handling, then raises m_evtKeyDown
 * with the key as it was pressed. When the grid is bound to a DataTable it also paints row numbers
 * into the row header, and it repaints fully after every scroll so those numbers follow the rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// DataGrid的定制版本
    /// </summary>
    internal class clsDataGrid : DataGrid
    {
        /// <summary>
        /// Raised after key-down or sys-key-down processing, carrying the key as pressed rather
        /// than the converted one.
        /// </summary>
        public event KeyEventHandler m_evtKeyDown;

        private class clsEnterKeyConverter
        {
            /// <summary>
            /// Returned for any column with no entry, so by default Enter moves right.
            /// </summary>
            public static readonly Keys s_objDefaultKey = Keys.Right;

            /// <summary>
            /// Empties both arrays, so every column falls back to the default key.
            /// </summary>
            public void m_mthClear()
            {
                m_arrColumns = new int[] { };
                m_arrKeys = new Keys[] { };
            }

            /// <summary>
            /// Replaces the key of a column already present; otherwise grows both arrays by one and
            /// appends the pair, so each column appears at most once. For example, Add(2, Down)
            /// then Add(2, Up) leaves the single entry (2, Up).
            /// </summary>
            public void m_mthAdd(int intCol, Keys objKey)
            {
                //先修改转换列表
                for (int I = 0; I < m_arrColumns.Length; I++)
                {
                    if (m_arrColumns[I] == intCol)
                    {
                        m_arrKeys[I] = objKey;
                        return;
                    }
                }
                //没有发现再增加
                int[] arrColumns = new int[m_arrColumns.Length + 1];
                m_arrColumns.CopyTo(arrColumns, 0);
                arrColumns[arrColumns.Length - 1] = intCol;

                Keys[] arrKeys = new Keys[m_arrKeys.Length + 1];
                m_arrKeys.CopyTo(arrKeys, 0);
                arrKeys[arrKeys.Length - 1] = objKey;

                // Both fields are replaced only after both new arrays are filled, which keeps
                // their lengths equal.
                m_arrColumns = arrColumns;
                m_arrKeys = arrKeys;
            }

            /// <summary>
            /// Linear search that returns the key of the column's single entry, or the default key.
            /// </summary>
            public Keys m_objGetKey(int intCol)
            {
                for (int I = 0; I < m_arrColumns.Length; I++)
                {
                    if (m_arrColumns[I] == intCol) return m_arrKeys[I];
                }
                return s_objDefaultKey;
            }

            private int[] m_arrColumns = new int[] { };
            private Keys[] m_arrKeys = new Keys[] { };
        }

        private clsEnterKeyConverter m_objEnterKeyConverter = new clsEnterKeyConverter();

        /// <summary>
        /// 是否允许手写板输入
        /// </summary>
        public bool HandWriterEnabled = false;

        /// <summary>
        /// Reset on every ProcessCmdKey call; it is true only for plain Enter, so Enter with any
        /// modifier leaves it false.
        /// </summary>
        public bool m_blnLastKeyIsEnter = false;
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsDataGrid()
        {
            // ResizeRedraw repaints the whole control on resize, which keeps the border drawn in
            // OnPaint correct; double buffering reduces flicker from the extra drawing.
            SetStyle(ControlStyles.ResizeRedraw
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer
                , true);
        }

        /// <summary>
        /// Returns true only when it consumed the key: hand-writer input is enabled, the message is
        /// key-down or sys-key-down, and the key is exactly Ctrl+V. In that case p_blnHandResult
        /// holds the base result, and the caller returns it without any Tab or Enter remapping.
        /// Otherwise it returns false with p_blnHandResult false.
        /// </summary>
        private bool m_blnProceHandWriter(ref Message msg, Keys keyData, out bool p_blnHandResult)
        {
            p_blnHandResult = false;
            if (HandWriterEnabled)
            {
                //只有手写板输入时才设置ctrl+v为word中的粘贴
                if (msg.Msg == clsWin32.WM_KEYDOWN || msg.Msg == clsWin32.WM_SYSKEYDOWN)
                {
                    if (keyData == (Keys.Control | Keys.V))
                    {                        
                        // Writes the Keys value into WParam so the message the base receives
                        // matches keyData.
                        msg.WParam = (IntPtr)((int)keyData);
                        p_blnHandResult=base.ProcessCmdKey(ref msg, keyData);                    
                        // The message type is checked again because the base call receives msg by
                        // ref.
                        if (msg.Msg == clsWin32.WM_KEYDOWN || msg.Msg == clsWin32.WM_SYSKEYDOWN)
                        {
                            //只有非系统键才传递
                            if (m_evtKeyDown != null) m_evtKeyDown(this, new KeyEventArgs(keyData));
                        }
                        return true;
                    }
                }
            }
            return false;
        }



        /// <summary>
        /// Reads the clipboard text and tests it against a pattern chosen by type. For decimal the
        /// pattern allows an optional minus, then digits, an optional dot and more digits, so
        /// "-12.5" matches and ".5" does not. For int only digits are allowed. Any other type has
        /// no pattern and returns false. p_strContent receives the text only on a match.
        /// </summary>
        private bool m_blnClipboardIsNumberal(Type p_objSupportType, out string p_strContent)
        {            
            p_strContent = "";
            System.Windows.Forms.IDataObject iData = Clipboard.GetDataObject();
            if (iData.GetDataPresent(DataFormats.Text))
            {
                string strValue = (string)iData.GetData(DataFormats.Text);
                System.Text.RegularExpressions.Regex reg = null;
                if (p_objSupportType == typeof(decimal))
                {
                    reg = new System.Text.RegularExpressions.Regex(@"^[-]?\d+[.]?\d*$");
                }
                else if (p_objSupportType == typeof(int))
                {
                    reg = new System.Text.RegularExpressions.Regex(@"^[0-9]*$");
                }
                if (reg != null && reg.IsMatch(strValue))
                {
                    p_strContent = strValue;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// ('V' - 'A' + 1) is 22, the control character that Ctrl+V produces in KeyPress. The
        /// method returns true only when hand-writer input is on and the clipboard text passes the
        /// numeric check for the type; the clipboard text itself is not passed back.
        /// </summary>
        internal bool m_blnIsPasteInKeyPress(Type p_objSupportType,KeyPressEventArgs e)
            {
                if (HandWriterEnabled && e.KeyChar == ('V' - 'A' + 1))
                {
                    string strContent ="";
                    if (m_blnClipboardIsNumberal(p_objSupportType, out strContent))
                    {
                        return true;                        
                    }
                }
                return false;
            }

        /// <summary>
        /// Runs for command keys before normal key handling. The hand-writer Ctrl+V path is tried
        /// first; every other key is remapped, handled by the base, and then reported through
        /// m_evtKeyDown.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            m_blnLastKeyIsEnter=(keyData==Keys.Enter);
            bool blnResult = false;
            if (m_blnProceHandWriter(ref msg, keyData, out blnResult))
            {
                return blnResult;
            }
            else
            {
                // Saved before remapping so subscribers see the key the user actually pressed.
                Keys OldKeyData = keyData;
                if (msg.Msg == clsWin32.WM_KEYDOWN || msg.Msg == clsWin32.WM_SYSKEYDOWN)
                {
                    //特殊铵件转换为正常的铵键
                    switch (keyData)
                    {
                        case Keys.Control | Keys.Tab:
                            keyData = Keys.Left;
                            break;
                        case Keys.Tab:
                            keyData = Keys.Right;
                            break;
                        // Enter is replaced by the key registered for the current cell's column,
                        // or Right when none is registered.
                        case Keys.Enter:
                            //转换
                            keyData = m_objEnterKeyConverter_GetKey(this.CurrentCell.ColumnNumber);

                            break;
                    }
                    // WParam is rewritten so the message agrees with the converted keyData that
                    // the base receives.
                    msg.WParam = (IntPtr)((int)keyData);
                }
                blnResult = base.ProcessCmdKey(ref msg, keyData);
                if (msg.Msg == clsWin32.WM_KEYDOWN || msg.Msg == clsWin32.WM_SYSKEYDOWN)
                {
                    //只有非系统键才传递
                    if (m_evtKeyDown != null)
                    {
                        // Processes pending window messages before subscribers are notified of the
                        // key.
                        Application.DoEvents();
                        m_evtKeyDown(this, new KeyEventArgs(OldKeyData));
                    }
                }
                return blnResult;
            }
        }

        /// <summary>
        /// Moves the cell by sending Right or Left arrow keystrokes to the focused control, then
        /// processes pending messages so the move happens before returning.
        /// </summary>
        private void MoveCellTab(bool bForward)
        {
            if (bForward)
                SendKeys.Send("{Right}");
            else
                SendKeys.Send("{Left}");
            Application.DoEvents();
        }

        /// <summary>
        /// Wrappers that let callers configure the Enter mapping per column index.
        /// </summary>
        public void m_mthEnterKeyConverter_Clear()
        {
            m_objEnterKeyConverter.m_mthClear();
        }

        public void m_mthEnterKeyConverter_Add(int intCol, Keys objKey)
        {
            m_objEnterKeyConverter.m_mthAdd(intCol, objKey);
        }

        public Keys m_objEnterKeyConverter_GetKey(int intCol)
        {
            return m_objEnterKeyConverter.m_objGetKey(intCol);
        }

        /// <summary>
        /// Exposes the protected horizontal scroll bar to other types in the assembly.
        /// </summary>
        internal ScrollBar ScrollBar_Horiz
        {
            get
            {
                return HorizScrollBar;
            }
        }

        /// <summary>
        /// Exposes the protected vertical scroll bar to other types in the assembly.
        /// </summary>
        internal ScrollBar ScrollBar_Hert
        {
            get
            {
                return VertScrollBar;
            }
        }

        /// <summary>
        /// Exposes the protected CancelEditing to other types in the assembly.
        /// </summary>
        internal void m_mthCancelEditing()
        {
            CancelEditing();
        }

        #region Things We Had To Copy From The Original DataGrid

        /// <summary>
        /// Sets white backgrounds, a single border, 9-point regular and bold caption fonts, and the
        /// same light grey for grid lines as the border drawn in OnPaint.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // clsDataGrid
            // 
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GridLineColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.HeaderBackColor = System.Drawing.Color.White;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// After base painting, draws a 1-pixel grey border. When row headers are shown and
        /// DataSource is a non-empty DataTable, it writes 1-based row numbers at x = 12, two pixels
        /// below each row's top edge; row index 0 is labelled "1". Exceptions during numbering are
        /// swallowed, so the paint still completes.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            ControlPaint.DrawBorder(pe.Graphics, this.ClientRectangle, Color.FromArgb(205, 205, 205), ButtonBorderStyle.Solid);

            //不管表格内容绘制的效果怎样，此行头需要序号均以此方式绘制
            if (this.RowHeadersVisible)
            {
                DataTable mDataTable = this.DataSource as DataTable;
                if ((mDataTable != null) && mDataTable.Rows.Count > 0)
                {
                    try
                    {
                        PointF mPointF;
                        for (int i = 0; i < mDataTable.Rows.Count; i++)
                        {
                            mPointF = new PointF(Convert.ToSingle(12), Convert.ToSingle(this.GetCellBounds(i, 0).Top + 2));
                            pe.Graphics.DrawString((i + 1).ToString(), this.Font, new SolidBrush(Color.Black), mPointF);
                        }
                    }
                    catch
                    {
                    }
                }
            }

        }


        /// <summary>
        /// Invalidates after scrolling so the row numbers are redrawn at the rows' new positions.
        /// </summary>
        protected override void GridHScrolled(object sender, ScrollEventArgs se)
        {
            base.GridHScrolled(sender, se);
            Invalidate();
        }

        protected override void GridVScrolled(object sender, ScrollEventArgs se)
        {
            base.GridVScrolled(sender, se);
            Invalidate();
        }




        #endregion Things We Had To Copy From The Original DataGrid
    }
}
