/*
 * A nurse-unit picker built on the department selector. It supplies the column layout for the item
 * list, opens that list only when Enter is pressed, and exposes the selected ID through
 * SelectedValue. The inherited flag m_blnIsRaseEnterEvent is cleared at construction, in every
 * OnEnter and in m_mthFocus, so gaining focus alone does not open the list. OnKeyDown instead
 * copies the current text into the search text and calls m_mthShowItemView. m_objGetColumnsSetting
 * adds one extra hidden default-value column, but only when the attribute type is 仅可见病区.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.Ana.Control.Gui
{
    public class ctlNurseUnitSelected_EnterKeyActive : ctlDeptSelected
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// These are the data column ids read by m_objGetColumnsSetting; each pairs with a header
        /// string in the next group, while the attribute and default columns get an empty header.
        /// </summary>
        private static readonly string c_strDeptIdString = "DEPTID_CHR";
        private static readonly string c_strDeptNameString = "DEPTNAME_VCHR";
        private static readonly string c_strShorNoString = "code_vchr";
        private static readonly string c_stPyCodeString = "pycode_chr";
        private static readonly string c_strAttributeIdString = "ATTRIBUTEID";
        private static readonly string c_strdefaultString = "default_inpatient_dept_int";

        private static readonly string c_strDeptIdColumnName = "ID";
        private static readonly string c_strDeptNameColumnName = "护理单元名称";
        private static readonly string c_strShorNoColumnName = "护理单元编码";
        private static readonly string c_strPyCodeColumnName = "拼音码";

        /// <summary>
        /// m_objGetColumnsSetting compares this value to decide whether the extra default column is
        /// appended.
        /// </summary>
        private enmDeptAttributeType m_enmDeptAttributeType;

        public ctlNurseUnitSelected_EnterKeyActive()
        {
            InitializeComponent();
            // The popup-on-focus flag starts off; IsEnterShow reads and writes this same field.
            m_blnIsRaseEnterEvent = false;
            this.Tag = this.Tag;
        }

        /// <summary>
        /// 为true时Focus会触发项选择弹出框(本控件进入时总是清除它, 只有回车弹出)
        /// </summary>
        public bool IsEnterShow
        {
            get { return m_blnIsRaseEnterEvent; }
            set { m_blnIsRaseEnterEvent = value; }
        }

        /// <summary>
        /// 显示的列名
        /// </summary>
        public string DisplayMember { get; set; } = string.Empty;

        /// <summary>
        /// 选中项的标识(护理单元ID)
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string SelectedValue
        {
            // Reads and writes go through the base item-id members, so the value is the ID column,
            // not the displayed text.
            get { return this.StrItemId; }
            set { this.SetStrItemId = value; }
        }

        public void m_mthFocus(bool p_blnIsShowSelection)
        {
            // The argument is not read; the flag is cleared before focusing, so focusing by itself
            // does not open the list.
            m_blnIsRaseEnterEvent = false;
            this.Focus();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return sends the typed text as the search text and opens the list, and it is not
                // passed on to the base handler; every other key is.
                m_mthSetSearchText(this.Text);
                m_mthShowItemView();
            }
            else
                base.OnKeyDown(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // The flag is cleared after the base handler has run, so a true value set through
            // IsEnterShow lasts only until the next time the control is entered.
            m_blnIsRaseEnterEvent = false;
        }

        protected override clsColumnsSetting[] m_objGetColumnsSetting()
        {
            // A capacity of 6 is the largest count: five fixed columns plus the optional default
            // column. The order of adds is the column order: hidden ID (width 0), name (120), code
            // and pinyin code (100 each, centred), then the attribute id column with width 0 and
            // no header.
            List<clsColumnsSetting> l_lstSource = new List<clsColumnsSetting>(6);
            clsColumnsSetting l_objTmp = new clsColumnsSetting();
            l_objTmp.m_strColumnId = c_strDeptIdString;
            l_objTmp.m_strColumnName = c_strDeptIdColumnName;
            l_objTmp.IsVisble = false;
            l_objTmp.m_intWidth = 0;
            l_lstSource.Add(l_objTmp);

            l_objTmp = new clsColumnsSetting();
            l_objTmp.m_strColumnId = c_strDeptNameString;
            l_objTmp.m_strColumnName = c_strDeptNameColumnName;
            l_objTmp.m_intWidth = 120;
            l_lstSource.Add(l_objTmp);

            l_objTmp = new clsColumnsSetting();
            l_objTmp.m_strColumnId = c_strShorNoString;
            l_objTmp.m_strColumnName = c_strShorNoColumnName;
            l_objTmp.m_intWidth = 100;
            l_objTmp.m_enmHorizontalAlignment = HorizontalAlignment.Center;

            l_lstSource.Add(l_objTmp);

            l_objTmp = new clsColumnsSetting();
            l_objTmp.m_strColumnId = c_stPyCodeString;
            l_objTmp.m_strColumnName = c_strPyCodeColumnName;
            l_objTmp.m_intWidth = 100;
            l_objTmp.m_enmHorizontalAlignment = HorizontalAlignment.Center;
            l_lstSource.Add(l_objTmp);

            l_objTmp = new clsColumnsSetting();
            l_objTmp.m_strColumnId = c_strAttributeIdString;
            l_objTmp.m_strColumnName = String.Empty;
            l_objTmp.m_intWidth = 0;

            l_lstSource.Add(l_objTmp);

            // Only for this attribute type is a hidden default_inpatient_dept_int column added,
            // with default value "1" and CanSetDefault set, giving six settings instead of five.
            if (m_enmDeptAttributeType == enmDeptAttributeType.仅可见病区)
            {
                l_objTmp = new clsColumnsSetting();
                l_objTmp.m_strColumnId = c_strdefaultString;
                l_objTmp.m_strColumnName = String.Empty;
                l_objTmp.m_intWidth = 0;
                l_objTmp.IsVisble = false;
                l_objTmp.m_strDefaultValue = "1";
                l_objTmp.CanSetDefault = true;
                l_lstSource.Add(l_objTmp);
            }
            return l_lstSource.ToArray();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
