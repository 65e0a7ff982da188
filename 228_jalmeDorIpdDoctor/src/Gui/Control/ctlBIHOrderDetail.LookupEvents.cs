using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Gui.Control
{
    /// <summary>
    /// 医嘱明细控件: 设计器挂上的事件处理(各查找框的列表初始化、查找、选中, 回车跳转等)
    /// </summary>
    public partial class ctlBIHOrderDetail
    {
        /// <summary>医嘱名称查找时正在填充的列表(m_OrderDicListView 填入)</summary>
        private ListView m_lvwOrderDic = null;

        private frmBIHOrderInput m_frmParentInput
        {
            get { return this.ParentForm as frmBIHOrderInput; }
        }

        private static void m_mthInitColumns(ListView p_lvw, params string[] p_arrColumn)
        {
            p_lvw.Columns.Clear();
            p_lvw.View = View.Details;
            p_lvw.FullRowSelect = true;
            p_lvw.HideSelection = false;
            foreach (string strCol in p_arrColumn)
            {
                p_lvw.Columns.Add(strCol, 100);
            }
        }

        private static bool m_blnMatch(string p_strFind, params string[] p_arrValue)
        {
            if (string.IsNullOrEmpty(p_strFind)) return true;
            string strFind = p_strFind.Trim().ToUpper();
            foreach (string strValue in p_arrValue)
            {
                if (strValue != null && strValue.ToUpper().Contains(strFind)) return true;
            }
            return false;
        }

        #region 医嘱名称
        private void m_txtOrderName_m_evtInitListView(ListView lvwList)
        {
            m_mthInitColumns(lvwList, "编码", "名称", "规格", "单价", "单位", "执行科室");
            lvwList.Columns[1].Width = 200;
        }

        private void m_txtOrderName_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            m_lvwOrderDic = lvwList;
            if (strFindCode.StartsWith("\\"))
            {
                m_lngGroupItems(strFindCode.TrimStart('\\'));
            }
            else if (strFindCode.StartsWith("?"))
            {
                m_lngNewPriceItems(strFindCode.TrimStart('?'));
            }
            else
            {
                m_lngNormalItems(strFindCode);
            }
        }

        /// <summary>
        /// 查到的医嘱字典项放入查找列表
        /// </summary>
        private void m_OrderDicListView(clsBIHOrderDic[] p_arrDic, DataSet p_dsCharge)
        {
            ListView lvw = m_lvwOrderDic ?? (m_txtOrderName.m_frmListView == null ? null : m_txtOrderName.m_frmListView.m_objListView);
            if (lvw == null || p_arrDic == null) return;
            lvw.BeginUpdate();
            lvw.Items.Clear();
            foreach (clsBIHOrderDic objDic in p_arrDic)
            {
                ListViewItem lvi = new ListViewItem(objDic.m_strUserCode);
                lvi.SubItems.Add(objDic.m_strName);
                lvi.SubItems.Add(objDic.m_strSpec);
                lvi.SubItems.Add(objDic.m_dmlPrice.ToString("0.00"));
                lvi.SubItems.Add(objDic.m_strITEMUNIT_CHR);
                lvi.SubItems.Add(objDic.m_strDEPTNAME_VCHR);
                lvi.Tag = objDic;
                lvw.Items.Add(lvi);
            }
            lvw.EndUpdate();
        }

        private void m_txtOrderName_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            clsBIHOrderDic objDic = lviSelected == null ? null : lviSelected.Tag as clsBIHOrderDic;
            if (objDic == null) return;
            m_objCurrentDic = objDic;
            m_txtOrderName.Text = objDic.m_strName;
            m_txtOrderName.Tag = objDic;
            m_txtOrderName2.Text = objDic.m_strName;
            m_txtOrderName2.Tag = objDic.m_strOrderDicID;
            m_txtOrderSpec.Text = objDic.m_strSpec;
            m_txtPrice.Text = objDic.m_dmlPrice.ToString("0.00");
            m_txtPackage.Text = objDic.m_StrPackage;
            m_txtDosageUnit.Text = objDic.m_strDosageUnit;
            m_txtUseUnit.Text = objDic.m_strUseUnit;
            m_txtGetUnit.Text = objDic.m_strITEMUNIT_CHR;
            m_txtExecDept.Text = objDic.m_strDEPTNAME_VCHR;
            m_txtExecDept.Tag = objDic.m_strDEPTID_CHR;
            m_chkIsRich.Checked = objDic.m_intIsRich == 1;
            if (!string.IsNullOrEmpty(objDic.m_strFREQID_CHR))
            {
                m_txtExecuteFreq.Tag = objDic.m_strFREQID_CHR;
                m_txtExecuteFreq.Text = objDic.m_strFreqname_chr;
            }
            if (!string.IsNullOrEmpty(objDic.m_strUsageID_chr))
            {
                m_txtDosageType.Tag = objDic.m_strUsageID_chr;
                m_txtDosageType.Text = objDic.m_strUsageName;
            }
            if (!string.IsNullOrEmpty(objDic.m_strSAMPLEID_VCHR))
            {
                m_txtSample.Tag = objDic.m_strSAMPLEID_VCHR;
                m_txtSample.Text = objDic.m_strSAMPLE_NAME;
            }
            if (m_txtDosage.Text.Trim() == "")
            {
                decimal dmlDosage = m_intAge > 0 && m_intAge < 14 && objDic.m_decCHILDDOSAGE_DEC > 0 ? objDic.m_decCHILDDOSAGE_DEC : objDic.m_decADULTDOSAGE_DEC;
                if (dmlDosage > 0) m_txtDosage.Text = dmlDosage.ToString("0.####");
            }
            OrderCateViewControl(objDic);
            if (m_frmParentInput != null && m_frmParentInput.m_objSpecateVo != null)
            {
                // 同 frmBIHOrderInput 修改医嘱时的判断: 检查项目显示部位框, LIS 分类且有申请单元的检验项目显示标本框
                m_blCheckItem = objDic.m_intCheckTypeID != -1 && objDic.m_strCheckType.Trim().Length > 0 && objDic.m_intDELETED == 0;
                m_blSampleItem = objDic.m_strLISAPPLYUNITID_CHR.Trim().Length > 0 && objDic.m_strOrderCateID.Trim() == m_frmParentInput.m_objSpecateVo.m_strORDERCATEID_LIS_CHR.Trim();
                setTheSampleBox();
                setTheCheckBox();
            }
            if (m_txtDosage.Enabled && m_txtDosage.Visible) m_txtDosage.Focus();
        }

        /// <summary>
        /// 医嘱分类视图(OrdercateLogic): 非药品不录剂量、用法(护理、病危等医嘱; 前一条药品医嘱留下的剂量、用法清掉), 按分类的追加次数设置
        /// 决定追加次数框能否录入
        /// </summary>
        private void OrderCateViewControl(clsBIHOrderDic p_objDic)
        {
            if (p_objDic == null || m_frmParentInput == null) return;
            clsT_aid_bih_ordercate_VO objCate;
            if (m_frmParentInput.m_htOrderCate.TryGetValue(p_objDic.m_strOrderCateID, out objCate) && objCate != null)
            {
                OrdercateLogic(objCate);
                if (!m_txtDosage.Enabled)
                {
                    m_txtDosage.Text = "";
                }
                if (!m_txtDosageType.Enabled && string.IsNullOrEmpty(p_objDic.m_strUsageID_chr))
                {
                    m_txtDosageType.Text = "";
                    m_txtDosageType.Tag = null;
                }
            }
        }

        private void m_txtOrderName2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) SendKeys.Send("{TAB}");
        }

        private void m_txtOrderName2_DoubleClick(object sender, EventArgs e)
        {
            if (!m_blOrderName2ReadOnly) m_txtOrderName2.SelectAll();
        }

        private void m_mnuCommonItems_Click(object sender, EventArgs e)
        {
            m_lngNormalItems(m_txtOrderName.Text.Trim());
        }

        private void m_mnuCpItems_Click(object sender, EventArgs e)
        {
            if (m_frmParentInput != null) m_frmParentInput.lblCp_Click(sender, e);
        }

        /// <summary>
        /// 同一医嘱项目: 再录一条与当前字典项相同的医嘱
        /// </summary>
        internal void m_cmdSameOrdic_Click(object sender, EventArgs e)
        {
            if (m_objCurrentDic == null) return;
            ListViewItem lvi = new ListViewItem(m_objCurrentDic.m_strName);
            lvi.Tag = m_objCurrentDic;
            m_txtOrderName_m_evtSelectItem(this, lvi);
        }
        #endregion

        #region 医嘱分类
        private void m_txtOrderCate_m_evtInitListView(ListView lvwList)
        {
            m_mthInitColumns(lvwList, "分类ID", "分类名称");
        }

        private void m_txtOrderCate_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            clsBIHOrderCate[] arrCate = null;
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            if (objDcl.m_lngDclGetOrderCate(out arrCate) <= 0 || arrCate == null) return;
            foreach (clsBIHOrderCate objCate in arrCate)
            {
                if (!m_blnMatch(strFindCode, objCate.m_strOrderCateID, objCate.m_strName)) continue;
                ListViewItem lvi = new ListViewItem(objCate.m_strOrderCateID);
                lvi.SubItems.Add(objCate.m_strName);
                lvi.Tag = objCate;
                lvwList.Items.Add(lvi);
            }
        }

        private void m_txtOrderCate_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            clsBIHOrderCate objCate = lviSelected == null ? null : lviSelected.Tag as clsBIHOrderCate;
            if (objCate == null) return;
            m_txtOrderCate.Text = objCate.m_strName;
            m_txtOrderCate.Tag = objCate.m_strOrderCateID;
            m_txtOrderName.Focus();
        }

        private void m_txtOrderCate_DoubleClick(object sender, EventArgs e)
        {
            m_txtOrderCate.Text = "";
            m_txtOrderCate.Tag = null;
        }

        private void m_cobOrderCate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) m_txtOrderName.Focus();
        }
        #endregion

        #region 频率、用法
        private void m_txtExecuteFreq_m_evtInitListView(ListView lvwList)
        {
            m_mthInitColumns(lvwList, "编码", "频率", "次数", "天数");
        }

        private void m_txtExecuteFreq_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            GetFreqVoByFreqID("");
            foreach (clsAIDRecipeFreq objFreq in m_arrFreq)
            {
                if (!m_blnMatch(strFindCode, objFreq.m_strFreqID, objFreq.m_strUserCode, objFreq.m_strFreqName)) continue;
                ListViewItem lvi = new ListViewItem(objFreq.m_strFreqID);
                lvi.SubItems.Add(objFreq.m_strFreqName);
                lvi.SubItems.Add(objFreq.m_intTimes.ToString());
                lvi.SubItems.Add(objFreq.m_intDays.ToString());
                lvi.Tag = objFreq;
                lvwList.Items.Add(lvi);
            }
        }

        private void m_txtExecuteFreq_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            clsAIDRecipeFreq objFreq = lviSelected == null ? null : lviSelected.Tag as clsAIDRecipeFreq;
            if (objFreq == null) return;
            m_objTempFreq = objFreq;
            m_txtExecuteFreq.Text = objFreq.m_strFreqName;
            m_txtExecuteFreq.Tag = objFreq.m_strFreqID;
            m_mthGetExeTimeSetting();
            m_txtDosageType.Focus();
        }

        private void m_txtExecuteFreq_EnabledChanged(object sender, EventArgs e)
        {
            m_txtExecuteFreq.BackColor = m_txtExecuteFreq.Enabled ? Color.White : SystemColors.Control;
        }

        private void m_txtDosageType_m_evtInitListView(ListView lvwList)
        {
            m_mthInitColumns(lvwList, "编码", "用法");
        }

        private void m_txtDosageType_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            clsBSEUsageType[] arrUsage = null;
            clsDcl_OrderDetail objDcl = new clsDcl_OrderDetail();
            if (objDcl.m_lngGetUsageType(strFindCode, out arrUsage) <= 0 || arrUsage == null) return;
            foreach (clsBSEUsageType objUsage in arrUsage)
            {
                ListViewItem lvi = new ListViewItem(objUsage.m_strUserCode);
                lvi.SubItems.Add(objUsage.m_strUsageName);
                lvi.Tag = objUsage;
                lvwList.Items.Add(lvi);
            }
        }

        private void m_txtDosageType_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            clsBSEUsageType objUsage = lviSelected == null ? null : lviSelected.Tag as clsBSEUsageType;
            if (objUsage == null) return;
            m_txtDosageType.Text = objUsage.m_strUsageName;
            m_txtDosageType.Tag = objUsage.m_strUsageID;
            m_mthGetExeTimeSetting();
            m_txtGet.Focus();
        }

        private void m_txtDosageType_EnabledChanged(object sender, EventArgs e)
        {
            m_txtDosageType.BackColor = m_txtDosageType.Enabled ? Color.White : SystemColors.Control;
        }

        private void m_txtDosage_EnabledChanged(object sender, EventArgs e)
        {
            m_txtDosage.BackColor = m_txtDosage.Enabled ? Color.White : SystemColors.Control;
        }

        private void m_txtDosage_DoubleClick(object sender, EventArgs e)
        {
            m_txtDosage.SelectAll();
        }

        private void m_lblDosage1_DoubleClick(object sender, EventArgs e)
        {
            m_lblDosage_DoubleClick(sender, e);
        }

        private void m_lblDosageType1_DoubleClick(object sender, EventArgs e)
        {
            m_lblDosageType_DoubleClick(sender, e);
        }

        private void m_lblExecuteFreq1_DoubleClick(object sender, EventArgs e)
        {
            m_lblExecuteFreq_DoubleClick(sender, e);
        }

        private void m_txtGet_Leave(object sender, EventArgs e)
        {
            decimal dmlGet;
            if (m_txtGet.Text.Trim() != "" && (!decimal.TryParse(m_txtGet.Text.Trim(), out dmlGet) || dmlGet < 0))
            {
                MessageBox.Show("领量必须是不小于 0 的数字!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_txtGet.Focus();
            }
        }

        /// <summary>
        /// 频率类型(长期/临时频率)改变: 记住选中项, 重新查频率
        /// </summary>
        internal void m_cboRateType_SelectedIndexChanged(object sender, EventArgs e)
        {
            RateTypeOldIndex = m_cboRateType.SelectedIndex;
        }
        #endregion

        #region 医生
        private void m_txtDoctor_m_evtInitListView(ListView lvwList)
        {
            m_mthInitColumns(lvwList, "工号", "姓名");
        }

        private void m_mthFindDoctor(string p_strFind, ListView p_lvwList)
        {
            clsBIHDoctor[] arrDoctor = null;
            clsDcl_CommitOrder objDcl = new clsDcl_CommitOrder();
            if (objDcl.m_lngDclFindDoctor(p_strFind, out arrDoctor) <= 0 || arrDoctor == null) return;
            foreach (clsBIHDoctor objDoctor in arrDoctor)
            {
                ListViewItem lvi = new ListViewItem(objDoctor.m_strDoctorNo);
                lvi.SubItems.Add(objDoctor.m_strDoctorName);
                lvi.Tag = objDoctor;
                p_lvwList.Items.Add(lvi);
            }
        }

        private void m_txtDoctor_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            m_mthFindDoctor(strFindCode, lvwList);
        }

        private void m_txtDoctor_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            clsBIHDoctor objDoctor = lviSelected == null ? null : lviSelected.Tag as clsBIHDoctor;
            if (objDoctor == null) return;
            m_mthSetDoctor(objDoctor.m_strDoctorID, objDoctor.m_strDoctorName);
            if (m_frmParentInput != null) m_frmParentInput.m_mthSetCurrentDoctor(objDoctor.m_strDoctorID, objDoctor.m_strDoctorName);
        }

        private void m_txtDoctor_Enter(object sender, EventArgs e)
        {
            m_txtDoctor.SelectAll();
        }

        private void m_txtDoctor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && m_objCurrentDoctor != null)
            {
                m_txtDoctor.Text = m_objCurrentDoctor.m_strDoctorName;
                m_txtDoctor.Tag = m_objCurrentDoctor.m_strDoctorID;
            }
        }

        private void m_txtDoctorList_m_evtInitListView(ListView lvwList)
        {
            m_mthInitColumns(lvwList, "工号", "姓名");
        }

        private void m_txtDoctorList_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            m_mthFindDoctor(strFindCode, lvwList);
        }

        private void m_txtDoctorList_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            clsBIHDoctor objDoctor = lviSelected == null ? null : lviSelected.Tag as clsBIHDoctor;
            if (objDoctor == null) return;
            m_txtDoctorList.Text = objDoctor.m_strDoctorName;
            m_txtDoctorList.Tag = objDoctor.m_strDoctorID;
        }
        #endregion

        #region 标本、部位、父医嘱
        private void m_txtSample_m_evtInitListView(ListView lvwList)
        {
            m_mthInitColumns(lvwList, "编码", "标本");
        }

        private void m_txtSample_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            DataTable dtbSample = null;
            clsDcl_OrderDetail objDcl = new clsDcl_OrderDetail();
            if (objDcl.m_lngGetSampleByFindString(strFindCode, out dtbSample) <= 0 || dtbSample == null) return;
            foreach (DataRow dr in dtbSample.Rows)
            {
                ListViewItem lvi = new ListViewItem(dr[0].ToString());
                lvi.SubItems.Add(dtbSample.Columns.Count > 1 ? dr[1].ToString() : dr[0].ToString());
                lvi.Tag = dr;
                lvwList.Items.Add(lvi);
            }
        }

        private void m_txtSample_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            if (lviSelected == null) return;
            m_txtSample.Tag = lviSelected.Text;
            m_txtSample.Text = lviSelected.SubItems.Count > 1 ? lviSelected.SubItems[1].Text : lviSelected.Text;
        }

        private void m_txtCheck_m_evtInitListView(ListView lvwList)
        {
            m_mthInitColumns(lvwList, "编码", "检查部位");
        }

        private void m_txtCheck_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            DataTable dtbPart = null;
            clsDclItemStandardPrice objDcl = new clsDclItemStandardPrice();
            if (objDcl.GetAllPartlist(out dtbPart) <= 0 || dtbPart == null) return;
            foreach (DataRow dr in dtbPart.Rows)
            {
                string strID = dr[0].ToString();
                string strName = dtbPart.Columns.Count > 1 ? dr[1].ToString() : strID;
                if (!m_blnMatch(strFindCode, strID, strName)) continue;
                ListViewItem lvi = new ListViewItem(strID);
                lvi.SubItems.Add(strName);
                lvwList.Items.Add(lvi);
            }
        }

        private void m_txtCheck_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            if (lviSelected == null) return;
            m_txtCheck.Tag = lviSelected.Text;
            m_txtCheck.Text = lviSelected.SubItems.Count > 1 ? lviSelected.SubItems[1].Text : lviSelected.Text;
        }

        private void m_txtCheck_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(m_txtCheck, m_txtCheck.Text);
        }

        private void m_txtFatherOrder_m_evtInitListView(ListView lvwList)
        {
            m_mthInitColumns(lvwList, "方号", "医嘱名称");
        }

        private void m_txtFatherOrder_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            if (m_frmParentInput == null) return;
            List<int> lstNo = new List<int>();
            foreach (DataGridViewRow row in m_frmParentInput.m_dtvOrder.Rows)
            {
                clsBIHOrder objOrder = row.Tag as clsBIHOrder;
                if (objOrder == null || lstNo.Contains(objOrder.m_intRecipenNo)) continue;
                if (objOrder.m_intStatus != 0 && objOrder.m_intStatus != 7) continue;
                if (!m_blnMatch(strFindCode, objOrder.m_intRecipenNo.ToString(), objOrder.m_strName)) continue;
                lstNo.Add(objOrder.m_intRecipenNo);
                ListViewItem lvi = new ListViewItem(objOrder.m_intRecipenNo.ToString());
                lvi.SubItems.Add(objOrder.m_strName);
                lvi.Tag = objOrder;
                lvwList.Items.Add(lvi);
            }
        }

        private void m_txtFatherOrder_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            clsBIHOrder objOrder = lviSelected == null ? null : lviSelected.Tag as clsBIHOrder;
            if (objOrder == null) return;
            ParentOrder = objOrder;
            IsSubOrder = true;
            m_txtFatherOrder.Text = objOrder.m_strName;
            m_txtFatherOrder.Tag = objOrder.m_strOrderID;
            m_txtRecipeNo.Text = objOrder.m_intRecipenNo.ToString();
            m_txtExecuteFreq.Tag = objOrder.m_strExecFreqID;
            m_txtExecuteFreq.Text = objOrder.m_strExecFreqName;
            m_txtDosageType.Tag = objOrder.m_strDosetypeID;
            m_txtDosageType.Text = objOrder.m_strDosetypeName;
        }
        #endregion

        #region 病区、床位
        private void m_txtArea_m_evtInitListView(ListView lvwList)
        {
            m_mthInitColumns(lvwList, "病区ID", "病区");
        }

        private void m_txtArea_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            clsBIHArea objArea = lviSelected == null ? null : lviSelected.Tag as clsBIHArea;
            if (objArea == null) return;
            m_txtArea.Tag = objArea;
            m_txtArea.Text = objArea.m_strAreaName;
            m_txtBedNo.Focus();
        }

        private void m_txtArea_Leave(object sender, EventArgs e)
        {
            clsBIHArea objArea = m_txtArea.Tag as clsBIHArea;
            if (objArea != null && m_txtArea.Text.Trim() != objArea.m_strAreaName) m_txtArea.Text = objArea.m_strAreaName;
        }

        private void m_txtArea_DoubleClick(object sender, EventArgs e)
        {
            m_txtArea.SelectAll();
        }

        private void m_txtBedNo2_m_evtInitListView(ListView lvwList)
        {
            m_mthInitColumns(lvwList, "床号", "病人");
        }

        private void m_txtBedNo2_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            clsBIHBed objBed = lviSelected == null ? null : lviSelected.Tag as clsBIHBed;
            if (objBed == null) return;
            m_txtBedNo.Tag = objBed;
            m_txtBedNo.Text = objBed.m_strBedName;
        }

        private void m_txtBedNo_DoubleClick(object sender, EventArgs e)
        {
            m_txtBedNo.SelectAll();
        }

        private void m_btnBedList_Click(object sender, EventArgs e)
        {
            if (m_frmParentInput != null) m_frmParentInput.lblLeft_Click();
        }
        #endregion

        #region 回车跳转、时间
        private void cboShiying_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) SendKeys.Send("{TAB}");
        }

        private void m_txtATTACHTIMES_INT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) SendKeys.Send("{TAB}");
        }

        private void m_txtExeTimes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) SendKeys.Send("{TAB}");
        }

        private void m_txtREMARK_VCHR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) m_mthEndInput();
        }

        private void m_txtRecipeNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) m_mthInputNO();
        }

        private void m_txtRecipeNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            m_mthOnlyNumber(sender, e);
        }

        private void m_txtRecipeNo_Leave(object sender, EventArgs e)
        {
            int intNo;
            if (m_txtRecipeNo.Text.Trim() != "" && !int.TryParse(m_txtRecipeNo.Text.Trim(), out intNo))
            {
                m_txtRecipeNo.Text = "";
            }
        }

        private void m_dtStartTime2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) SendKeys.Send("{TAB}");
        }

        private void m_dtFinishTime2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) SendKeys.Send("{TAB}");
        }

        private void m_dtFinishTime2_Leave(object sender, EventArgs e)
        {
            DateTime dtmStart, dtmFinish;
            if (DateTime.TryParse(m_dtStartTime2.Text, out dtmStart) && DateTime.TryParse(m_dtFinishTime2.Text, out dtmFinish) && dtmFinish < dtmStart)
            {
                MessageBox.Show("停止时间不能早于开始时间!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_dtFinishTime2.Focus();
            }
        }

        private void m_dtFinishTime_Leave(object sender, EventArgs e)
        {
            if (m_dtFinishTime.Value < m_dtStartTime.Value)
            {
                m_dtFinishTime.Value = m_dtStartTime.Value;
            }
        }

        private void m_cboExecuteType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            m_cboExecuteType_SelectedIndexChanged(sender, e);
        }

        private void m_chkIsZalranex_CheckedChanged(object sender, EventArgs e)
        {
            IsZalranexMan = m_chkIsZalranex.Checked;
        }

        private void m_picInfo_MouseEnter(object sender, EventArgs e)
        {
            if (m_objCurrentDic != null)
            {
                toolTip1.SetToolTip(m_picInfo, m_objCurrentDic.m_strName + " " + m_objCurrentDic.m_strSpec + "\r\n" + m_objCurrentDic.m_strMedcineREMARK);
            }
        }

        /// <summary>
        /// 定时器: 价格框显示当前字典项单价(字典项改变后刷新)
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (m_objCurrentDic != null && m_txtPrice.Text.Trim() == "")
            {
                m_txtPrice.Text = m_objCurrentDic.m_dmlPrice.ToString("0.00");
            }
        }
        #endregion
    }
}
