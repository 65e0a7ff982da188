/*
 * A department picker built on ctlTextBoxItemSelected that fetches department rows through
 * clsPatientSelectedBaseInfoDomain and passes them to the inherited m_mthBindingSource. The
 * m_mthInitDeptData overloads and m_mthInitDeptDataTB differ only in where the rows come from: by
 * the 显示类型 value, by employee (departments or wards), third-level departments by employee, or a
 * table the caller supplies. Every loader returns without binding when the result has no rows, so
 * whatever was bound before stays in place. m_objGetColumnsSetting maps the database field names
 * to display columns, and its column set depends on 显示类型 at the moment the base class asks for it.
 */
using System.Windows.Forms;

namespace jalmeDor.Ana.Control.Gui
{
    #region 科室ctl
    /// <summary>
    /// 部门科室下拉列表
    /// </summary>
    public class ctlDeptSelected : ctlTextBoxItemSelected
    {
        public ctlDeptSelected()
        {
            InitializeComponent();
        }

        #region 属性

        /// <summary>
        /// 显示的部门科室类型
        /// </summary>
        [System.ComponentModel.Category("Custom"),
        System.ComponentModel.Description("显示的部门科室类型")]
        public enmDeptAttributeType 显示类型
        {
            get { return m_enmDeptAttributeType; } 
            set {m_enmDeptAttributeType=value;}
        }

        #endregion

        #region 变量
        /// <summary>
        /// 科室id常量
        /// </summary>
        private const string c_strDeptIdString = "DEPTID_CHR";
        /// <summary>
        /// 科室名称常量
        /// </summary>
        private const string c_strDeptNameString = "DEPTNAME_VCHR";
        /// <summary>
        /// 科室编码常量
        /// </summary>
        private const string c_strShorNoString = "code_vchr";
        /// <summary>
        /// 拼音码常量
        /// </summary>
        private const string c_stPyCodeString = "pycode_chr";

        /// <summary>
        /// 科室属性常量
        /// </summary>
        private const string c_strAttributeIdString = "ATTRIBUTEID";

        /// <summary>
        /// 默认常量
        /// </summary>
        private const string c_strdefaultString = "default_inpatient_dept_int";

        /// <summary>
        /// 显示的科室id的列名常量
        /// </summary>
        private const string c_strDeptIdColumnName = "ID";
        /// <summary>
        /// 显示的科室名称的列名常量
        /// </summary>
        private const string c_strDeptNameColumnName = "科室名称";
        /// <summary>
        /// 显示的科室编码的列名常量
        /// </summary>
        private const string c_strShorNoColumnName = "科室编码";
        /// <summary>
        /// 显示的拼音码的列名常量
        /// </summary>
        private const string c_strPyCodeColumnName = "拼音码";

        private System.ComponentModel.IContainer components;

        #endregion


        #region 属性

        private enmDeptAttributeType m_enmDeptAttributeType;

        #endregion

        #region 成员方法 

        /// <summary>
        /// 初始化科室数据
        /// </summary>
        public void m_mthInitDeptData(string p_strEmpid)
        {
            // Loading is skipped in design mode and whenever a Site is assigned, so no domain
            // query runs in the designer or while the control is sited.
            if (this.DesignMode || this.Site != null)
            {
                return;
            }
            clsPatientSelectedBaseInfoDomain objDomain = new clsPatientSelectedBaseInfoDomain();
            // This empty table is only a placeholder: both branches below replace it with the
            // domain result.
            System.Data.DataTable dtbDeptData = new System.Data.DataTable();

            if (m_enmDeptAttributeType != enmDeptAttributeType.仅可见病区)
            {
                // The enum's numeric value is formatted as a seven-character string padded with
                // leading zeros. For example, a value of 1 becomes "0000001" and 12 becomes
                // "0000012".
                dtbDeptData = objDomain.m_dtbGetDeptData(((int)m_enmDeptAttributeType).ToString().PadLeft(7,'0'));
            }
            else 
            {
                // The ward-only type ignores the attribute code and loads the wards tied to
                // p_strEmpid instead.
                dtbDeptData = objDomain.m_dtbGetAreaDataByEmp(p_strEmpid,true);
            }
            if (dtbDeptData.Rows.Count == 0)
            {
                return;
            }
            m_mthBindingSource(dtbDeptData);
        }
        /// <summary>
        /// 初始化科室数据
        /// </summary>
        public void m_mthInitDeptData(System.Data.DataTable p_dtbSource)
        {
            // A null or empty table returns early, leaving the current binding untouched.
            if (p_dtbSource == null || p_dtbSource.Rows.Count == 0)
                return;

            m_mthBindingSource(p_dtbSource);
        }
        /// <summary>
        /// 初始化科室数据
        /// </summary>
        public void m_mthInitDeptData(string p_strEmpid,bool isShowOnlyDept)
        {
            if (this.DesignMode || this.Site != null)
            {
                return;
            }
            clsPatientSelectedBaseInfoDomain objDomain = new clsPatientSelectedBaseInfoDomain();
            System.Data.DataTable dtbDeptData = new System.Data.DataTable();
            // When isShowOnlyDept is true, departments are loaded for the employee; when it is
            // false, wards are loaded. Both calls pass true as the second argument.
            if (isShowOnlyDept)
            {
                dtbDeptData = objDomain.m_dtbGetDeptDataByEmp(p_strEmpid, true);
            }
            else
            {
                dtbDeptData = objDomain.m_dtbGetAreaDataByEmp(p_strEmpid, true);
            }
            if (dtbDeptData.Rows.Count == 0)
            {
                return;
            }

            m_mthBindingSource(dtbDeptData);
        }
        /// <summary>
        /// 查询3级科室
        /// </summary>
        public void m_mthInitDeptDataTB(string p_strEmpid)
        {
            // Uses the same design-time and empty-result guards as the other loaders, with a
            // single fixed query by employee.
            if (this.DesignMode || this.Site != null)
                return;
            clsPatientSelectedBaseInfoDomain objDomain = new clsPatientSelectedBaseInfoDomain();
            System.Data.DataTable dtbDeptData = new System.Data.DataTable();
            dtbDeptData = objDomain.m_dtbGetDeptDataTBByEmp(p_strEmpid);

            if (dtbDeptData.Rows.Count == 0)
                return;
            m_mthBindingSource(dtbDeptData);
        }

        /// <summary>
        /// 根据人员查找有没有权限访问的病区
        /// </summary>
        /// <param name="m_blnBA"></param>
        public void m_mthInitDeptData(bool m_blnBA)
        {
            if (this.DesignMode || this.Site != null)
            {
                return;
            }
            clsPatientSelectedBaseInfoDomain objDomain = new clsPatientSelectedBaseInfoDomain();
            System.Data.DataTable dtbDeptData = new System.Data.DataTable();
            // The flag is passed straight to the domain query, with no employee id.
            dtbDeptData = objDomain.m_dtbGetDeptDataByEmp(m_blnBA);

            if (dtbDeptData.Rows.Count == 0)
            {
                return;
            }
            m_mthBindingSource(dtbDeptData);
        }
        /// <summary>
        /// 获取科室的类型编码1-7
        /// </summary>
        /// <returns></returns>
        public string m_strGetAttributeId()
        {
            // Reads the text of the fourth sub-item (index 3) of the ListViewItem held in Tag. Any
            // other Tag, including null, yields an empty string. Indexing throws if the item has
            // fewer than four sub-items.
            if (this.Tag is System.Windows.Forms.ListViewItem)
            {
                return ((System.Windows.Forms.ListViewItem)this.Tag).SubItems[3].Text;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 获取科室的父节点
        /// </summary>
        /// <returns></returns>
        public string m_strGetParentId()
        {
            // Finds the selected row through the inherited lookup keyed on DEPTID_CHR. PARENTID is
            // not among the declared columns, so the bound table must contain it, or the DataRow
            // indexer throws.
            System.Data.DataRow dtrRow = m_objGetSelectedRow(c_strDeptIdString);
            if (dtrRow != null)
            {
                return dtrRow["PARENTID"].ToString();
            }
            else
            {
                return "";
            }
        }

        #endregion

        #region 属性

        /// <summary>
        /// 判断病区是否不分床
        /// </summary>
        public bool m_BlnIsContantBed
        {
            get
            {
                // Returns false in every case, whatever is selected.
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Builds the column list in display order: a hidden id column, then name, code and pinyin
        /// code, then a zero-width attribute column. The initial capacity of 6 matches the most
        /// columns this method can add.
        /// </summary>
        protected override clsColumnsSetting[] m_objGetColumnsSetting()
        {
            System.Collections.Generic.List<clsColumnsSetting> lstColumnsSetting = new System.Collections.Generic.List<clsColumnsSetting>(6);
            clsColumnsSetting objColumnSetting = new clsColumnsSetting();
            //科室编码
            objColumnSetting.m_strColumnId = c_strDeptIdString;
            objColumnSetting.m_strColumnName = c_strDeptIdColumnName;
            // The id column is kept in the data but hidden with zero width, so it can serve as the
            // key without being shown.
            objColumnSetting.IsVisble = false;
            objColumnSetting.m_intWidth = 0;
            lstColumnsSetting.Add(objColumnSetting);
            //科室名称
            objColumnSetting = new clsColumnsSetting();
            objColumnSetting.m_strColumnId = c_strDeptNameString;
            objColumnSetting.m_strColumnName = c_strDeptNameColumnName;
            objColumnSetting.m_intWidth = 120;
            lstColumnsSetting.Add(objColumnSetting);
            //科室短码
            objColumnSetting = new clsColumnsSetting();
            objColumnSetting.m_strColumnId = c_strShorNoString;
            objColumnSetting.m_strColumnName = c_strShorNoColumnName;
            objColumnSetting.m_intWidth = 100;
            objColumnSetting.m_enmHorizontalAlignment = HorizontalAlignment.Center;
            lstColumnsSetting.Add(objColumnSetting);
            //拼音码
            objColumnSetting = new clsColumnsSetting();
            objColumnSetting.m_strColumnId = c_stPyCodeString;
            objColumnSetting.m_strColumnName = c_strPyCodeColumnName;
            objColumnSetting.m_intWidth = 60;
            objColumnSetting.m_enmHorizontalAlignment = HorizontalAlignment.Center;
            lstColumnsSetting.Add(objColumnSetting);
            //科室属性
            objColumnSetting = new clsColumnsSetting();
            objColumnSetting.m_strColumnId = c_strAttributeIdString;
            // The empty header together with zero width keeps ATTRIBUTEID in the data without
            // showing it.
            objColumnSetting.m_strColumnName = string.Empty;
            objColumnSetting.m_intWidth = 0;
            lstColumnsSetting.Add(objColumnSetting);

            // Only the ward-only type adds a sixth, hidden column on default_inpatient_dept_int.
            // It has a default value of "1" and CanSetDefault set; all other types return five
            // columns.
            if (m_enmDeptAttributeType == enmDeptAttributeType.仅可见病区)
            {
                //默认列
                objColumnSetting = new clsColumnsSetting();
                objColumnSetting.m_strColumnId = c_strdefaultString;
                objColumnSetting.m_strColumnName = string.Empty;
                objColumnSetting.m_intWidth = 0;
                objColumnSetting.IsVisble = false;
                objColumnSetting.m_strDefaultValue = "1";
                objColumnSetting.CanSetDefault = true;
                lstColumnsSetting.Add(objColumnSetting);
            }
            return lstColumnsSetting.ToArray();
        }

        /// <summary>
        /// Disposes the designer container first, then lets the base class release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
    #endregion
}
