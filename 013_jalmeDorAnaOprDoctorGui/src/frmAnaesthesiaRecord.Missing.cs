using System;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 麻醉记录单中设计器/其他各段已引用而树中没有的成员(事件处理等), 按调用处补写
    /// </summary>
    public partial class frmAnaesthesiaRecord
    {
        /// <summary>
        /// 中央监护传入的该手术间监护面板
        /// </summary>
        private jalmeDor.Ana.Control.Gui.ctlAnaMonitor m_objAnaMonitor = null;

        /// <summary>
        /// 本窗体的领域对象(构造时为 clsAnaesthesiaRecordDomain), 与基类 m_objDomain 同一对象
        /// </summary>
        private new clsAnaesthesiaRecordDomain m_objDomain
        {
            get { return base.m_objDomain as clsAnaesthesiaRecordDomain; }
            set { base.m_objDomain = value; }
        }

        /// <summary>
        /// 麻醉记录单绘图控件
        /// </summary>
        private jalmeDor.Ana.Control.Trend.ctlAnaesthesiaRecord ardData
        {
            get { return this.m_ArdAnaesthesiaRecord; }
        }

        /// <summary>
        /// 设置中央监护的手术间监护面板
        /// </summary>
        public void m_SetAnaMonitor(jalmeDor.Ana.Control.Gui.ctlAnaMonitor p_objMonitor)
        {
            m_objAnaMonitor = p_objMonitor;
        }

        /// <summary>
        /// 读取 DataCapture\Base.Control.Select.xml 中的波形/参数ID
        /// </summary>
        private void m_mthGetXml()
        {
            string strWaveIds = null;
            string strParamIds = null;
            m_mthGetWaveIdAndParamId(false, out strWaveIds, out strParamIds);
        }

        /// <summary>
        /// 清除急救标志
        /// </summary>
        private void m_mthCloseEmergencyMode()
        {
            m_blnIsEmergency = false;
            m_tmrEmergency.Stop();
            m_mthSetStartEmergencyText("开始抢救");
        }

        /// <summary>
        /// 清除病人生命体征输入
        /// </summary>
        private void m_mthClearControl()
        {
            m_txtWeight.Text = string.Empty;
            m_txtStature.Text = string.Empty;
            m_txtTemperature.Text = string.Empty;
            m_txtPulse.Text = string.Empty;
            m_txtBreath.Text = string.Empty;
            m_txtSBP.Text = string.Empty;
            m_txtDBP.Text = string.Empty;
            m_txtBloodType.Text = string.Empty;
        }

        #region 查询申请单/病人
        private void m_btnQuery_Click(object sender, EventArgs e)
        {
            m_objController.m_mthQueryAnaApplInfo();
        }

        private void m_dgAnaApplInfo_SelectionChanged(object sender, EventArgs e)
        {
            m_objController.m_mthSetApplInfo();
            // 选中申请的手术(按其麻醉ID)加载为当前手术, 与手术列表 m_lsvOperation 选中时相同
            if (m_dgAnaApplInfo.SelectedRows.Count == 0)
            {
                return;
            }
            System.Data.DataRow dr = ((System.Data.DataRowView)m_dgAnaApplInfo.SelectedRows[0].DataBoundItem).Row;
            if (dr["anaid_int"] == DBNull.Value)
            {
                return;
            }
            clsAnaesthesiaRecord objRecord = null;
            clsOperation objOperation = null;
            jalmeDor.Emr.ValueObject.clsEmrSigns_VO[] objSigns = null;
            Inf_clsAnaesthesiaRecordSvc objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>();
            if (objSvc.m_lngQueryAnaInfo(Convert.ToInt32(dr["anaid_int"]), out objRecord, out objOperation, out objSigns, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) > 0 && objOperation != null)
            {
                this.m_intAnaesthesiaID = 0;
                this.m_objCurrentOperation = null;
                this.m_mthSetOperation(objOperation);
                this.m_blnCreateNew = false;
                this.m_mthSetOperationRoom(objOperation.m_objRoom);
                // 已有麻醉记录时(进行中或已完成), 开始按钮按其结束时间为继续采集或监护回顾, 与选中记录树节点时相同
                this.m_objCollection = objRecord;
                this.m_mthSetOperationContent(objOperation);
            }
        }

        private void m_txtPateintQueryCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) m_btnQuery_Click(sender, EventArgs.Empty);
        }

        private void m_txtPatientCard_EventSelect()
        {
            m_objController.m_mthQueyPatintInfo();
        }

        private void m_txtPatientCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) m_objController.m_mthQueyPatintInfo();
        }

        private void m_ctlInPatientNO_EventSelect()
        {
            this.SelectNextControl(m_ctlInPatientNO, true, true, true, true);
        }

        private void m_ctlInPatientNO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) this.SelectNextControl(m_ctlInPatientNO, true, true, true, true);
        }
        #endregion

        #region 手术间/监护仪选择
        private void m_cboOperRoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_cboOperRoom.SelectedValue == null) return;
            this.m_lblOperationRoom.Text = m_cboOperRoom.Text;
            this.m_lblOperationRoom.Tag = m_cboOperRoom.SelectedValue.ToString();
        }

        private void m_cboMonitor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_cboMonitor.SelectedValue == null) return;
            m_strCurrentMonitorID = m_cboMonitor.SelectedValue.ToString();
        }

        private void m_cboSelectMonitor_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_strDeviceName = m_cboSelectMonitor.Text;
        }
        #endregion

        private void m_cboShowPeriod_DropDownClosed(object sender, EventArgs e)
        {
            this.m_cmdAddParam.Focus();
        }

        private void m_cboCollectionPeriod_DropDownClosed(object sender, EventArgs e)
        {
            this.m_cmdAddParam.Focus();
        }

        /// <summary>
        /// 麻醉方法按钮: 同麻醉方式
        /// </summary>
        private void ctlImageButton14_Click(object sender, EventArgs e)
        {
            m_cmdAnaMode_Click(sender, e);
        }

        /// <summary>
        /// 打印医嘱按钮(设计器中隐藏)
        /// </summary>
        private void m_cmdCreatyiZhu_Click(object sender, EventArgs e)
        {
        }
    }
}
