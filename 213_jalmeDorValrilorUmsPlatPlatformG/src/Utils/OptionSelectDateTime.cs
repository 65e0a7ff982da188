// 213 copy of 208's OptionSelectDateTime, retargeted to 214's DataElmentEnum (Date / Time).
// 日期/时间下拉的内容 (UCProDataGridAdvEx 的日期单元格): 按单元格类型取日期、时间或日期时间,
// 点"确定"后 IsSuccess 为 true, SelectDateText 为按类型格式化的文本.
using System;
using System.Windows.Forms;
using jalmeDor.Valrilor.UmsPlatPlatform.Vo;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Utils
{
    public class OptionSelectDateTime : UserControl
    {
        private readonly DateTimePicker m_dtpValue = new DateTimePicker();
        private readonly Button m_btnOk = new Button();
        private readonly string m_strFormat;

        public OptionSelectDateTime(ProDataGridCellAdvConfig config)
        {
            if (config.CellType == DataElmentEnum.Date)
            {
                m_strFormat = "yyyy-MM-dd";
            }
            else if (config.CellType == DataElmentEnum.Time)
            {
                m_strFormat = "HH:mm";
            }
            else
            {
                m_strFormat = "yyyy-MM-dd HH:mm:ss";
            }
            m_dtpValue.Format = DateTimePickerFormat.Custom;
            m_dtpValue.CustomFormat = m_strFormat;
            m_dtpValue.ShowUpDown = config.CellType == DataElmentEnum.Time;
            DateTime dtmValue;
            if (!string.IsNullOrEmpty(config.Value) && DateTime.TryParse(config.Value, out dtmValue))
            {
                m_dtpValue.Value = dtmValue;
            }
            m_dtpValue.SetBounds(6, 8, 170, 24);
            m_btnOk.Text = "确定";
            m_btnOk.SetBounds(182, 7, 56, 26);
            m_btnOk.Click += (s, e) =>
            {
                IsSuccess = true;
                ToolStripDropDown dropDown = this.Parent as ToolStripDropDown;
                if (dropDown != null) dropDown.Close();
            };
            this.Controls.Add(m_dtpValue);
            this.Controls.Add(m_btnOk);
            this.Size = new System.Drawing.Size(246, 42);
        }

        /// <summary>
        /// 是否点了确定
        /// </summary>
        public bool IsSuccess { get; private set; }

        /// <summary>
        /// 选择的日期文本
        /// </summary>
        public string SelectDateText
        {
            get { return m_dtpValue.Value.ToString(m_strFormat); }
        }
    }
}
