using System;
using System.Globalization;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 日期时间列: 编辑时用日期时间框, 单元格值为"yyyy年MM月dd日 HH:mm:ss"格式的文本
    /// </summary>
    public class DataGridViewCalendarColumn : DataGridViewColumn
    {
        public DataGridViewCalendarColumn()
            : base(new DataGridViewCalendarCell())
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get { return base.CellTemplate; }
            set
            {
                if (value != null && !(value is DataGridViewCalendarCell))
                {
                    throw new InvalidCastException("必须是DataGridViewCalendarCell");
                }
                base.CellTemplate = value;
            }
        }
    }

    /// <summary>
    /// 日期时间单元格
    /// </summary>
    public class DataGridViewCalendarCell : DataGridViewTextBoxCell
    {
        internal const string c_strFormat = "yyyy年MM月dd日 HH:mm:ss";

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewCalendarEditingControl ctl = this.DataGridView.EditingControl as DataGridViewCalendarEditingControl;
            if (ctl == null)
            {
                return;
            }
            DateTime dtmValue;
            object objValue = this.GetValue(rowIndex);
            if (objValue is DateTime)
            {
                ctl.Value = (DateTime)objValue;
            }
            else if (objValue != null && ctlMaskedDateTimePicker.s_blnTryParse(objValue.ToString(), out dtmValue))
            {
                ctl.Value = dtmValue;
            }
            else
            {
                ctl.Value = DateTime.Now;
            }
        }

        public override Type EditType
        {
            get { return typeof(DataGridViewCalendarEditingControl); }
        }

        public override Type ValueType
        {
            get { return typeof(string); }
        }
    }

    /// <summary>
    /// 日期时间单元格的编辑控件
    /// </summary>
    public class DataGridViewCalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        private DataGridView m_dgvOwner;
        private bool m_blnValueChanged;
        private int m_intRowIndex;

        public DataGridViewCalendarEditingControl()
        {
            this.Format = DateTimePickerFormat.Custom;
            this.CustomFormat = DataGridViewCalendarCell.c_strFormat;
        }

        public object EditingControlFormattedValue
        {
            get { return this.Value.ToString(DataGridViewCalendarCell.c_strFormat, CultureInfo.InvariantCulture); }
            set
            {
                DateTime dtmValue;
                if (value != null && ctlMaskedDateTimePicker.s_blnTryParse(value.ToString(), out dtmValue))
                {
                    this.Value = dtmValue;
                }
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.CalendarForeColor = dataGridViewCellStyle.ForeColor;
            this.CalendarMonthBackground = dataGridViewCellStyle.BackColor;
        }

        public int EditingControlRowIndex
        {
            get { return m_intRowIndex; }
            set { m_intRowIndex = value; }
        }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            switch (key & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public DataGridView EditingControlDataGridView
        {
            get { return m_dgvOwner; }
            set { m_dgvOwner = value; }
        }

        public bool EditingControlValueChanged
        {
            get { return m_blnValueChanged; }
            set { m_blnValueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            m_blnValueChanged = true;
            if (m_dgvOwner != null)
            {
                m_dgvOwner.NotifyCurrentCellDirty(true);
            }
            base.OnValueChanged(eventargs);
        }
    }
}
