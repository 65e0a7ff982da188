/*
 * Provides a department picker text box built on ctlTSTextBoxItemSelected. The caller sets 显示类型,
 * then calls one of the m_mthInitDeptData overloads, which either fetch a DataTable through
 * clsPatientSelectedBaseInfoDomain or take one supplied by the caller, and hand it to the base
 * class through m_mthBindingSource. The fetching overload picks its query from the display type
 * and the employee id. m_objGetColumnsSetting overrides the base column layout, mapping data
 * column ids to headers, widths and alignment. m_strGetAttributeId reads a value back from the
 * ListViewItem kept in Tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Control
{
    /// <summary>
    /// 控件名称:部门输入框 
    /// CTL名称: ctlTSDeptSelected
    /// 
    /// </summary>
    public class ctlTSDeptSelected : ctlTSTextBoxItemSelected
    {

        // 列ID
        private const string c_strDeptIdString = "DEPTID_CHR";// --部门ID  
        private const string c_strDeptNameString = "DEPTNAME_VCHR";// --部门名称  
        private const string c_strShorNoString = "code_vchr";// --标示号  
        private const string c_stPyCodeString = "pycode_chr";// --拼音码
        private const string c_strAttributeIdString = "ATTRIBUTEID";// --部门属性ID
        private const string c_strdefaultString =  "default_inpatient_dept_int"; //默认住院科室标志- int 主键可空
        
        //显示列名称 
        private const string c_strDeptIdColumnName = "ID";// --部门ID  
        private const string c_strDeptNameColumnName = "科室名称";// --部门名称  
        private const string c_strShorNoColumnName = "科室编码";// --标示号  
        private const string c_strPyCodeColumnName = "拼音码";// --拼音码

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        #region fields

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 需要的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Defaults to 全部, so the fetching overload uses the attribute-code query unless the
        /// property is changed first.
        /// </summary>
        private enmDeptAttributeType m_enmDeptAttributeType = enmDeptAttributeType.全部;
        #endregion
        #region 构造函数

        /// <summary>
        /// 无参数显式构造函数,由Winform控件类使用
        /// </summary>
        public ctlTSDeptSelected()
        {
            // Only the designer container is created here, so the list stays empty until
            // m_mthInitDeptData is called.
            InitializeComponent();
            //不能在此处初始化列表,要通过公开方法初始化
        }
        #endregion

        #region 公开属性

        /// <summary>
        /// 显示什么类型的部门，全部还是住院(内，外，住院))
        /// </summary>
        [System.ComponentModel.Category("Custom")]
        [System.ComponentModel.Description("显示的部门科室类型")]
        public enmDeptAttributeType 显示类型
        {
            get { return m_enmDeptAttributeType; }
            set { m_enmDeptAttributeType = value; }
        }
        #endregion
        #region 方法

        /// <summary>
        /// 初始化下拉框
        /// </summary>
        /// <param name="p_strEmpid">登录用户Id</param>
        public void m_mthInitDeptData(String p_strEmpid)
        {
            // Nothing loads at design time or while the control is sited, so no data query runs in
            // the designer.
            if (this.DesignMode || this.Site != null) return;
            clsPatientSelectedBaseInfoDomain objPSBIDomain = new clsPatientSelectedBaseInfoDomain();
            DataTable dtbSource = new DataTable();
            if (m_enmDeptAttributeType == enmDeptAttributeType.医生所属专业组)
            {
                dtbSource = objPSBIDomain.m_dtbGetDocGroupInfo(p_strEmpid);
            }
            else if (m_enmDeptAttributeType == enmDeptAttributeType.值班医生所见病区)
            {
                dtbSource = objPSBIDomain.m_dtbGetAreaByDocID(p_strEmpid);
            }
            else if (m_enmDeptAttributeType == enmDeptAttributeType.仅可见科室)
            {
                // The two visibility modes pass true to their employee queries, while the other
                // branches pass only the employee id.
                dtbSource = objPSBIDomain.m_dtbGetDeptDataByEmp(p_strEmpid, true);
            }
            else if (m_enmDeptAttributeType == enmDeptAttributeType.仅可见病区)
            {
                // With a null or empty employee id, dtbSource stays the empty table created above,
                // so the row check below returns early.
                if (!string.IsNullOrEmpty(p_strEmpid))
                {
                    dtbSource = objPSBIDomain.m_dtbGetAreaDataByEmp(p_strEmpid, true);
                }
            }
            else
            {
                // The enum's numeric value is zero-padded to seven characters as the attribute
                // code. For example, a value of 5 becomes "0000005".
                dtbSource = objPSBIDomain.m_dtbGetDeptData(((int)this.m_enmDeptAttributeType).ToString().PadLeft(7, '0'));
            }

            // An empty result returns without binding, so whatever list was bound earlier is left
            // in place.
            if (dtbSource.Rows.Count == 0)
            { return; }

            base.m_mthBindingSource(dtbSource);
        }
        /// <summary>
        /// 初始化下拉框
        /// </summary>
        /// <param name="p_dtbSource">由服务器取得的数据</param>
        public void m_mthInitDeptData(DataTable p_dtbSource)
        {
            // Does the same as the fetching overload but uses a caller-supplied table, and returns
            // without binding on null or zero rows.
            if (p_dtbSource == null || p_dtbSource.Rows.Count == 0) { return; }

            base.m_mthBindingSource(p_dtbSource);
        }

        /// <summary>
        /// 选中的部门的属性id
        /// </summary>
        public string m_strGetAttributeId()
        {
            if (this.Tag is ListViewItem)
            {
                // Reads the text of the fourth sub-item, at index 3, of the ListViewItem held in
                // Tag.
                return ((ListViewItem)this.Tag).SubItems[3].Text;
            }
            else
            {
                // Returns an empty string, not null, when no ListViewItem is held in Tag.
                return "";
            }
        }
        /// <summary>
        /// 定制显示列
        /// </summary>
        protected override clsColumnsSetting[] m_objGetColumnsSetting()
        {
            // The capacity of 6 matches the largest number of columns this method can add.
            List<clsColumnsSetting> objColumns = new List<clsColumnsSetting>(6);

            clsColumnsSetting objColumn = new clsColumnsSetting();
            objColumn.m_strColumnId = c_strDeptIdString;
            objColumn.m_strColumnName = c_strDeptIdColumnName;
            // The ID column is kept for data but is hidden and has zero width.
            objColumn.IsVisble = false;
            objColumn.m_intWidth = 0;
            objColumns.Add(objColumn);//部门ID

            objColumn = new clsColumnsSetting();
            objColumn.m_strColumnId = c_strDeptNameString;
            objColumn.m_strColumnName = c_strDeptNameColumnName;
            objColumn.m_intWidth = 120;
            objColumns.Add(objColumn);//部门名称

            objColumn = new clsColumnsSetting();
            objColumn.m_strColumnId = c_strShorNoString;
            objColumn.m_strColumnName = c_strShorNoColumnName;
            objColumn.m_intWidth = 100;
            // Code and pinyin columns are centred, and the name column keeps the base alignment.
            objColumn.m_enmHorizontalAlignment = HorizontalAlignment.Center;
            objColumns.Add(objColumn);//标示号

            objColumn = new clsColumnsSetting();
            objColumn.m_strColumnId = c_stPyCodeString;
            objColumn.m_strColumnName = c_strPyCodeColumnName;
            objColumn.m_intWidth = 60;
            objColumn.m_enmHorizontalAlignment = HorizontalAlignment.Center;
            objColumns.Add(objColumn);//拼音码

            objColumn = new clsColumnsSetting();
            objColumn.m_strColumnId = c_strAttributeIdString;
            // This column has no header and zero width, so it carries data without taking visible
            // space.
            objColumn.m_strColumnName = string.Empty;
            objColumn.m_intWidth = 0;
            objColumns.Add(objColumn);//部门属性ID

            // The sixth column is added only when the current display type is 仅可见病区, so the layout
            // depends on the property value at the time this method runs.
            if (this.m_enmDeptAttributeType == enmDeptAttributeType.仅可见病区)
            {
                objColumn = new clsColumnsSetting();
                objColumn.m_strColumnId = c_strdefaultString;
                objColumn.m_strColumnName = string.Empty;
                objColumn.m_intWidth = 0;
                objColumn.IsVisble = false;
                // The hidden flag column is given a default value of "1" and is marked so that the
                // default can be applied.
                objColumn.m_strDefaultValue = "1";
                objColumn.CanSetDefault = true;
                objColumns.Add(objColumn);//默认值标志
            }
            return objColumns.ToArray();
        }
        #endregion
    }
}
