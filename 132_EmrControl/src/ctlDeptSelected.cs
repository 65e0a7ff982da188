/*
 * A text box that lists the current employee's departments or wards in a popup and fills in the
 * chosen name. The constructor builds a ctlDeptItemSelection inside a popup below the box. Outside
 * the designer, it also loads m_DtbDept through m_mthInitDeptData, which picks the query by the
 * 显示类型 value. Each time the box gets focus, the table is pushed into the grid and the popup opens.
 * A double-click in the grid comes back through m_EvnAreaSelectedEventHandler, which sets the text
 * and re-raises evtAreaChanged.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;

namespace EmrControl
{
    public class ctlDeptSelected : TextBox
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ctlDeptSelected()
        {
            this.m_ctlDeptItemSelection = new ctlDeptItemSelection();
            this.m_ctlDeptItemSelection.Width = 267;
            this.m_ctlDeptItemSelection.Height = 270;
            this.m_ctlDeptItemSelection.evtAreaChanged += new ctlDeptItemSelection.AreaSelectedEventHandler(this.m_EvnAreaSelectedEventHandler);

            this.m_ctlPop = new Popup();
            this.m_ctlPop.PlacementTarget = this;
            this.m_ctlPop.AllowsTransparency = true;
            this.m_ctlPop.PopupAnimation = PopupAnimation.Fade;
            this.m_ctlPop.Placement = PlacementMode.Bottom;

            // In the designer no data is loaded. At run time the load happens here, before any
            // 显示类型 value set from markup, so it uses the default 全部.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                this.m_mthInitDeptData();
            }

            this.m_ctlPop.Child = this.m_ctlDeptItemSelection;
        }
        private Popup m_ctlPop;
        private ctlDeptItemSelection m_ctlDeptItemSelection;
        public DataTable m_DtbDept { get; set; }

        [System.ComponentModel.Category("Custom")]
        [System.ComponentModel.Description("显示的部门科室类型")]
        public enmDeptAttributeType 显示类型
        {
            get
            {
                return this.m_enmDeptAttributeType;
            }
            set
            {
                // Setting this does not reload m_DtbDept. Call m_mthInitDeptData afterwards so the
                // new type takes effect on the next focus.
                this.m_enmDeptAttributeType = value;
                this.m_ctlDeptItemSelection.显示类型 = value;
            }
        }
        private enmDeptAttributeType m_enmDeptAttributeType = enmDeptAttributeType.全部;
        /// <summary>
        /// 加载科室
        /// </summary>
        public void m_mthInitDeptData()
        {
            string strEmpID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;

            clsPatientSelectedBaseInfoDomain objDeptDomainInfo = new clsPatientSelectedBaseInfoDomain();
            // Starts from an empty table, so when the 仅可见病区 branch has no employee id, m_DtbDept
            // stays empty instead of keeping older data.
            this.m_DtbDept = new DataTable();

            if (m_enmDeptAttributeType == enmDeptAttributeType.医生所属专业组)
            {
                this.m_DtbDept = objDeptDomainInfo.m_dtbGetDocGroupInfo(strEmpID);
            }
            else if (m_enmDeptAttributeType == enmDeptAttributeType.值班医生所见病区)
            {
                //增加值班医生的角色，显示能够看到的所有病区
                this.m_DtbDept = objDeptDomainInfo.m_dtbGetAreaByDocID(strEmpID);
            }
            else if (m_enmDeptAttributeType == enmDeptAttributeType.仅可见科室)
            {
                this.m_DtbDept = objDeptDomainInfo.m_dtbGetDeptDataByEmp(strEmpID, true);
            }
            else if (m_enmDeptAttributeType == enmDeptAttributeType.仅可见病区)
            {
                if (!string.IsNullOrEmpty(strEmpID))
                {
                    this.m_DtbDept = objDeptDomainInfo.m_dtbGetAreaDataByEmp(strEmpID, true);
                }
            }
            else
            {
                // Other types send the enum's integer value padded to seven digits with leading
                // zeros. For example, a value of 5 becomes 0000005.
                string strAttribute = ((int)m_enmDeptAttributeType).ToString().PadLeft(7, '0');
                this.m_DtbDept = objDeptDomainInfo.m_dtbGetDeptData(strAttribute);
            }
        }
        /// <summary>
        /// 设置部门名称
        /// </summary>
        public void m_mthSetDeptByID()
        {

        }
        /// <summary>
        /// 冒泡执行事件调用下拉列表选择
        /// </summary>
        /// <param name="e">类型参数</param>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            // Each focus pushes the current m_DtbDept into the grid before opening the popup. A
            // reload or a replaced table therefore shows up the next time the box is focused.
            base.OnGotFocus(e);
            //重新赋值
            m_ctlDeptItemSelection.m_mthInitDeptData(m_DtbDept);
            m_ctlPop.IsOpen = true;
        }

        /// <summary>
        /// 冒泡执行事件关闭下拉列表
        /// </summary>
        /// <param name="e">类型参数</param>
        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
        }
        /// <summary>
        /// 执行科室选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void m_EvnAreaSelectedEventHandler(object sender, clsAreaDataEventArg e)
        {
            // The name is shown even when there is no listener. The popup is closed only when
            // evtAreaChanged has a handler, and only after the handlers return.
            this.Text = e.SelectedArea.m_strDEPTNAME_VCHR;
            if (this.evtAreaChanged != null)
            {
                this.evtAreaChanged(this, e);
                this.m_ctlPop.IsOpen = false;
            }
        }
        /// <summary>
        /// 科室选中事件处理程序(As Delegate)
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">病区参数</param>
        public delegate void AreaSelectedEventHandler(object sender, clsAreaDataEventArg e);
        /// <summary>
        /// 科室被选中后出发的事件
        /// </summary>
        public event AreaSelectedEventHandler evtAreaChanged;
    }
}
