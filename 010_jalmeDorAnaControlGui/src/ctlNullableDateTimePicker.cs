/*
 * Extends DateTimePicker so it can show and hold no date. A nullable field sits beside the base
 * date, and while it is null a blank custom format hides the text. Assigning a date, or picking
 * one from the calendar, copies the date into that field and brings back the configured format.
 * Backspace or Delete clears it. The control starts out blank even though the base control still
 * holds a date.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace jalmeDor.Ana.Control.Gui
{
    /// <summary>
    /// 允许输入为null的时间控件
    /// </summary>
    public partial class ctlNullableDateTimePicker : DateTimePicker
    {
        private string _formatString = "yyyy年MM月dd日";
        private DateTime? _value;
        /// <summary>
        /// Format applied when a date is shown. CustomFormat, and so FormatString, only takes
        /// effect while this stays Custom.
        /// </summary>
        private DateTimePickerFormat _originalFormat = DateTimePickerFormat.Custom;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ctlNullableDateTimePicker()
        {
            this.SetNullText();
        }

        /// <summary>
        /// 值
        /// </summary>
        [Browsable(true),
        global::System.ComponentModel.Category("扩展属性"),
        global::System.ComponentModel.Description("可空日期(值改变前为null)")]
        public new DateTime? Value
        {
            get
            {
                return this._value;
            }
            set
            {
                // Null leaves base.Value holding the last date and only blanks the text.
                if (!value.HasValue)
                {
                    this._value = null;
                    SetNullText();
                    return;
                }                
                this._value = value;
                base.Value = (DateTime)value;
                // Needed when the date equals the one the base already holds: the base then raises
                // no ValueChanged, so a blank format would otherwise stay.
                SetDateTimeText();
            }
        }

        [Browsable(true),
        global::System.ComponentModel.Category("扩展属性"),
        global::System.ComponentModel.Description("格式字符串")]
        public string FormatString
        {
            get
            {
                return this._formatString;
            }
            set
            {
                this._formatString = value;
            }
        }


        [Browsable(true),
        global::System.ComponentModel.Category("扩展属性"),
        global::System.ComponentModel.Description("设置格式")]
        public DateTimePickerFormat OriginalFormat
        {
            get
            {
                return this._originalFormat;
            }
            set
            {
                this._originalFormat = value;
            }
        }

        private void SetNullText()
        {
            this.Format = DateTimePickerFormat.Custom;
            // A single space rather than an empty string, so the control draws blank text.
            this.CustomFormat = " ";
        }

        private void SetDateTimeText()
        {
            this.Format = _originalFormat;
            this.CustomFormat = _formatString;
        }
        protected override void OnValueChanged(EventArgs eventargs)
        {
            this._value = base.Value;
            this.SetDateTimeText();

            base.OnValueChanged(eventargs);
        }

        /// <summary>
        /// Catches a pick of the date the base already holds, which raises no ValueChanged but must
        /// still leave the blank state.
        /// </summary>
        protected override void OnCloseUp(EventArgs eventargs)
        {
            this._value = base.Value;
            this.SetDateTimeText();
            base.OnCloseUp(eventargs);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                // The field is cleared before the base handles the key.
                this.Value = null;
            }
            base.OnKeyDown(e);
        }
    }
}
