/*
 * Shows a list of departments in the dgvDept grid and reports a double-clicked row as a department
 * value object. m_mthInitDeptData turns each row of a DataTable into a clsDeptItem and binds the
 * collection as the grid's items. The double-click handler copies the five fields of the selected
 * item into a new clsEmrDept_VO and raises evtAreaChanged with it. The hosting ctlDeptSelected
 * feeds the table and listens to that event.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Data;
using jalmeDor.Emr.ValueObject;

namespace EmrControl
{
    /// <summary>
    /// ctlDeptItemSelection.xaml 的交互逻辑
    /// </summary>
    public partial class ctlDeptItemSelection : UserControl
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ctlDeptItemSelection()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Row object bound to the grid, holding one department's fields as strings.
        /// </summary>
        public class clsDeptItem
        {
            /// <summary>
            /// 部门ID
            /// </summary>
            public string m_strDEPTID_CHR { get; set; }
            /// <summary>
            /// 部门名称
            /// </summary>
            public string m_strDEPTNAME_VCHR { get; set; }
            /// <summary>
            /// 部门简称
            /// </summary>
            public string m_strSHORTNO_CHR { get; set; }
            /// <summary>
            /// 拼音码
            /// </summary>
            public string m_strPYCODE_CHR { get; set; }
            /// <summary>
            /// 属性
            /// </summary>
            public string m_strATTRIBUTEID { get; set; }

            public clsEmrDept_VO m_objEmrDept_VO;

        }

        [Category("Custom")]
        [Description("显示的部门科室类型")]
        public enmDeptAttributeType 显示类型
        {
            get
            {
                return m_enmDeptAttributeType;
            }
            set
            {
                m_enmDeptAttributeType = value;
            }
        }
        private enmDeptAttributeType m_enmDeptAttributeType = enmDeptAttributeType.全部;
        /// <summary>
        /// 加载科室
        /// </summary>
        public void m_mthInitDeptData(DataTable p_dtbResult)
        {
            // Each call replaces the grid's item source with a freshly built collection, so
            // earlier rows and the earlier selection are dropped.
            this.dgvDept.ItemsSource = m_GetLstEmrDept_VO(p_dtbResult);
        }
        /// <summary>
        /// 查找科室
        /// </summary>
        /// <returns></returns>
        private ObservableCollection<clsDeptItem> m_GetLstEmrDept_VO(DataTable dtbResult)
        {
            ObservableCollection<clsDeptItem> objDeptItemList = new ObservableCollection<clsDeptItem>();
            int intdtbResultCount = dtbResult.Rows.Count;
            for (var i = 0; i < intdtbResultCount; i++)
            {
                clsDeptItem objDeptItem = new clsDeptItem();
                DataRow objRow = dtbResult.Rows[i];

                // The table must have the columns deptid_chr, deptname_vchr, shortno_chr,
                // pycode_chr and attributeid, because looking up a missing column name throws.
                // Database nulls become empty strings through Convert.ToString, and an empty table
                // yields an empty list.
                objDeptItem.m_strDEPTID_CHR = Convert.ToString(objRow["deptid_chr"]);
                objDeptItem.m_strDEPTNAME_VCHR = Convert.ToString(objRow["deptname_vchr"]);
                objDeptItem.m_strSHORTNO_CHR = Convert.ToString(objRow["shortno_chr"]);
                objDeptItem.m_strPYCODE_CHR = Convert.ToString(objRow["pycode_chr"]);
                objDeptItem.m_strATTRIBUTEID = Convert.ToString(objRow["attributeid"]);
                objDeptItemList.Add(objDeptItem);
            }
            return objDeptItemList;
        }

        private void dgvDept_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Nothing is raised when no row is selected. Items come from m_mthInitDeptData, so the
            // cast yields the clsDeptItem for that row.
            if (dgvDept.SelectedItem != null)
            {
                clsDeptItem p_objSelected = dgvDept.SelectedItem as clsDeptItem;
                // A new value object is filled on each click, so subscribers never share the
                // grid's row objects.
                clsEmrDept_VO p_objDept = new clsEmrDept_VO();
                p_objDept.m_strDEPTID_CHR = p_objSelected.m_strDEPTID_CHR;
                p_objDept.m_strDEPTNAME_VCHR = p_objSelected.m_strDEPTNAME_VCHR;
                p_objDept.m_strSHORTNO_CHR = p_objSelected.m_strSHORTNO_CHR;
                p_objDept.m_strPYCODE_CHR = p_objSelected.m_strPYCODE_CHR;
                p_objDept.m_strATTRIBUTEID = p_objSelected.m_strATTRIBUTEID;
                clsAreaDataEventArg p_objAreaData = new clsAreaDataEventArg(p_objDept);
                // The event is raised only when a handler is attached. ctlDeptSelected attaches
                // one in its constructor.
                if (this.evtAreaChanged != null)
                    this.evtAreaChanged(this, p_objAreaData);
            }
        }
        /// <summary>
        /// 科室选中事件处理程序(As Delegate)
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">类型参数</param>
        public delegate void AreaSelectedEventHandler(object sender, clsAreaDataEventArg e);
        /// <summary>
        /// 科室被选中后出发的事件
        /// </summary>
        public event AreaSelectedEventHandler evtAreaChanged;
    }
}
