// 与 175_talvaNex/src/Component/Bands/AutoPrintLineBand.cs 相同: 同一报表引擎在 talvaNex (175) 中的版本, 此处名称空间为 Base.Nurse.Report.
using System;
using System.Text;
using System.ComponentModel;

namespace Base.Nurse.Report.Component.Bands
{
    [System.ComponentModel.Description("String.AutoPrintLineBand")]
    public class AutoPrintLineBand : Band, IComparable<AutoPrintLineBand>
    {
        public AutoPrintLineBand()
        {
            this.Caption = Language.GetString("String.AutoPrintLineBand");
        }
        public override bool m_blnIsMutiBand()
        {
            return true;
        }

        bool m_blnAutoPrint = false;

        [Description("自动适应大小.")]
        [Category("自定义属性")]
        [ShowProperty(true)]
        [DefaultValue( false )]
        public bool AutoPrint
        {
            get {
                return m_blnAutoPrint;
            }
            set {
                m_blnAutoPrint = value;
            }
        }

        bool m_blnChangePageLine = false;

        [Description("是否换页时打印底线和顶线.")]
        [DefaultValue(false)]
        [ShowProperty(true)]
        [Category("自定义属性")]
        public bool ChangePageLine
        {
            get
            {
                return m_blnChangePageLine;
            }
            set
            {
                m_blnChangePageLine = value;
            }
        }

        /// <summary>
        /// Sorts bands by Top ascending, so a sorted list runs top to bottom. Equal Top values
        /// compare as 0, and other must not be null.
        /// </summary>
        public int CompareTo(AutoPrintLineBand other)
        {
            return this.Top.CompareTo(other.Top);
        }
    }
}
