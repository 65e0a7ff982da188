using System;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Gui.Control
{
    /// <summary>
    /// 医嘱明细控件: 医嘱对象与录入框之间的取值和赋值
    /// </summary>
    public partial class ctlBIHOrderDetail
    {
        /// <summary>领量单位(文本)</summary>
        public string danwei = "";

        private static decimal m_dmlParse(string p_strValue)
        {
            decimal dmlValue;
            return decimal.TryParse(p_strValue == null ? "" : p_strValue.Trim(), out dmlValue) ? dmlValue : 0;
        }

        private static int m_intParse(string p_strValue)
        {
            int intValue;
            return int.TryParse(p_strValue == null ? "" : p_strValue.Trim(), out intValue) ? intValue : 0;
        }

        /// <summary>
        /// 计算领量(按剂量、频率、天数)和总量
        /// </summary>
        public void AutoFillData()
        {
            AutoFillPZData();
            AutoFillData2();
        }

        /// <summary>
        /// 备注: 写入备注框
        /// </summary>
        internal void m_lngREMARK_VCHR(string p_strRemark)
        {
            m_txtREMARK_VCHR.Text = p_strRemark == null ? "" : p_strRemark.Trim();
        }

        /// <summary>
        /// 新医嘱的基础内容: 病人、病区床位、开嘱医生、录入人、开立科室、执行类型、方号、开始时间
        /// </summary>
        public void SetTheBaseOrder(out clsBIHOrder p_objOrder)
        {
            p_objOrder = new clsBIHOrder();
            frmBIHOrderInput frmInput = this.ParentForm as frmBIHOrderInput;
            clsBIHPatientInfo objPatient = frmInput == null ? null : frmInput.m_ctlPatient.m_objPatient;
            if (objPatient != null)
            {
                p_objOrder.m_strRegisterID = objPatient.m_strRegisterID;
                p_objOrder.m_strPatientID = objPatient.m_strPatientID;
                p_objOrder.m_strCURAREAID_CHR = objPatient.m_strDeptID;
                p_objOrder.m_strCURNURSEUNIT_VCHR = objPatient.m_strAreaID;
                p_objOrder.m_strCURBEDID_CHR = objPatient.m_strBedID;
            }
            p_objOrder.m_intExecuteType = m_cboExecuteType.SelectedIndex + 1;
            p_objOrder.m_intStatus = 0;
            p_objOrder.m_intRecipenNo = m_intParse(m_txtRecipeNo.Text);
            p_objOrder.m_strDOCTORID_CHR = m_txtDoctor.Tag == null ? "" : m_txtDoctor.Tag.ToString();
            p_objOrder.m_strDOCTOR_VCHR = m_txtDoctor.Text.Trim();
            p_objOrder.m_strCreatorID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            p_objOrder.m_strCreator = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            p_objOrder.m_dtCreatedate = DateTime.Now;
            DateTime dtmStart;
            p_objOrder.m_dtStartDate = DateTime.TryParse(m_dtStartTime2.Text, out dtmStart) ? dtmStart : DateTime.Now;
            if (frmInput != null)
            {
                p_objOrder.m_strCREATEAREA_ID = Convert.ToString(frmInput.m_txtCREATEAREA.Tag);
                p_objOrder.m_strCREATEAREA_Name = frmInput.m_txtCREATEAREA.Text;
                p_objOrder.m_strDOCTORGROUPID_CHR = frmInput.m_strDOCTORGROUPID_CHR;
            }
            p_objOrder.m_intOrderType = (frmInput != null && frmInput.m_intNursesView == 1) ? 2 : 1;
        }

        /// <summary>
        /// 由医嘱字典项生成一条医嘱(取字典项的默认频率、用法、单位和执行科室)
        /// </summary>
        public clsBIHOrder m_objGetOrderByOrderDic(clsBIHPatientInfo p_objPatient, clsBIHOrderDic p_objDic, bool p_blnIsSub)
        {
            clsBIHOrder objOrder;
            SetTheBaseOrder(out objOrder);
            if (p_objPatient != null)
            {
                objOrder.m_strRegisterID = p_objPatient.m_strRegisterID;
                objOrder.m_strPatientID = p_objPatient.m_strPatientID;
            }
            m_mthSetOrderDic(objOrder, p_objDic);
            objOrder.m_strExecFreqID = p_objDic.m_strFREQID_CHR;
            objOrder.m_strExecFreqName = p_objDic.m_strFreqname_chr;
            objOrder.m_strDosetypeID = p_objDic.m_strUsageID_chr;
            objOrder.m_strDosetypeName = p_objDic.m_strUsageName;
            objOrder.m_dmlDosage = p_objDic.m_decADULTDOSAGE_DEC;
            objOrder.m_dmlGet = 1;
            if (p_blnIsSub && ParentOrder != null)
            {
                objOrder.m_strParentID = ParentOrder.m_strOrderID;
                objOrder.m_intRecipenNo = ParentOrder.m_intRecipenNo;
            }
            return objOrder;
        }

        private void m_mthSetOrderDic(clsBIHOrder p_objOrder, clsBIHOrderDic p_objDic)
        {
            if (p_objDic == null) return;
            p_objOrder.m_strOrderDicID = p_objDic.m_strOrderDicID;
            p_objOrder.m_strOrderDicCateID = p_objDic.m_strOrderCateID;
            p_objOrder.m_strName = p_objDic.m_strName;
            p_objOrder.m_strDicName = p_objDic.m_strName;
            p_objOrder.m_strSpec = p_objDic.m_strSpec;
            p_objOrder.m_dmlPrice = p_objDic.m_dmlPrice;
            p_objOrder.m_strCHARGEITEMID_CHR = p_objDic.m_strChargeItemID;
            p_objOrder.m_strExecDeptID = p_objDic.m_strDEPTID_CHR;
            p_objOrder.m_strExecDeptName = p_objDic.m_strDEPTNAME_VCHR;
            p_objOrder.m_strDosageUnit = p_objDic.m_strDosageUnit;
            p_objOrder.m_strUseunit = p_objDic.m_strUseUnit;
            p_objOrder.m_strGetunit = p_objDic.m_strITEMUNIT_CHR;
            p_objOrder.m_dmlDosageRate = p_objDic.m_dmlDosageRate;
            p_objOrder.m_dmlPACKQTY_DEC = p_objDic.m_dmlPACKQTY_DEC;
            p_objOrder.m_intIsRich = p_objDic.m_intIsRich;
            p_objOrder.m_intIPCHARGEFLG_INT = p_objDic.m_intIPCHARGEFLG_INT;
            p_objOrder.m_intPieceFlag = p_objDic.m_intPieceFlag;
            p_objOrder.m_strSAMPLEID_VCHR = p_objDic.m_strSAMPLEID_VCHR;
            p_objOrder.m_strSAMPLEName_VCHR = p_objDic.m_strSAMPLE_NAME;
            p_objOrder.m_strLISAPPLYUNITID_CHR = p_objDic.m_strLISAPPLYUNITID_CHR;
            p_objOrder.m_strZalranexTypeName = p_objDic.m_strZalranexTypeName;
        }

        /// <summary>
        /// 录入框的内容写入医嘱(主医嘱); p_objOrder 为空时新建
        /// </summary>
        public clsBIHOrder m_objGetOrder(clsBIHPatientInfo p_objPatient, clsBIHOrder p_objOrder)
        {
            clsBIHOrder objOrder = p_objOrder;
            if (objOrder == null)
            {
                SetTheBaseOrder(out objOrder);
            }
            if (p_objPatient != null)
            {
                objOrder.m_strRegisterID = p_objPatient.m_strRegisterID;
                objOrder.m_strPatientID = p_objPatient.m_strPatientID;
            }
            clsBIHOrderDic objDic = m_txtOrderName.Tag as clsBIHOrderDic;
            if (objDic != null && objDic.m_strOrderDicID != objOrder.m_strOrderDicID)
            {
                m_mthSetOrderDic(objOrder, objDic);
            }
            if (m_txtOrderName.Text.Trim() != "") objOrder.m_strName = m_txtOrderName.Text.Trim();
            objOrder.m_intExecuteType = m_cboExecuteType.SelectedIndex + 1;
            objOrder.m_intRateType = m_cboRateType.SelectedIndex;
            objOrder.m_intRecipenNo = m_intParse(m_txtRecipeNo.Text);
            objOrder.m_dmlDosage = m_dmlParse(m_txtDosage.Text);
            if (m_txtDosageUnit.Text.Trim() != "") objOrder.m_strDosageUnit = m_txtDosageUnit.Text.Trim();
            objOrder.m_dmlUse = m_dmlParse(m_txtUse.Text);
            if (m_txtUseUnit.Text.Trim() != "") objOrder.m_strUseunit = m_txtUseUnit.Text.Trim();
            objOrder.m_dmlGet = m_dmlParse(m_txtGet.Text);
            if (m_txtGetUnit.Text.Trim() != "") objOrder.m_strGetunit = m_txtGetUnit.Text.Trim();
            objOrder.m_strExecFreqID = m_txtExecuteFreq.Tag == null ? "" : m_txtExecuteFreq.Tag.ToString();
            objOrder.m_strExecFreqName = m_txtExecuteFreq.Text.Trim();
            clsAIDRecipeFreq objFreq = GetFreqVoByFreqID(objOrder.m_strExecFreqID);
            objOrder.m_intFreqTime = objFreq.m_intTimes;
            objOrder.m_intFreqDays = objFreq.m_intDays;
            objOrder.m_strDosetypeID = m_txtDosageType.Tag == null ? "" : m_txtDosageType.Tag.ToString();
            objOrder.m_strDosetypeName = m_txtDosageType.Text.Trim();
            objOrder.m_strEntrust = m_txtEntrust.Text.Trim();
            objOrder.m_strREMARK_VCHR = m_txtREMARK_VCHR.Text.Trim();
            objOrder.m_strEXECTIME_VCHR = m_txtExeTimes.Text.Trim();
            objOrder.m_intATTACHTIMES_INT = m_intParse(m_txtATTACHTIMES_INT.Text);
            objOrder.m_intOUTGETMEDDAYS_INT = m_intParse(m_txtDays.Text);
            objOrder.m_intIsRich = m_chkIsRich.Checked ? 1 : 0;
            if (m_txtExecDept.Tag != null && m_txtExecDept.Tag.ToString() != "")
            {
                objOrder.m_strExecDeptID = m_txtExecDept.Tag.ToString();
                objOrder.m_strExecDeptName = m_txtExecDept.Text.Trim();
            }
            if (m_txtSample.Tag != null)
            {
                objOrder.m_strSAMPLEID_VCHR = m_txtSample.Tag.ToString();
                objOrder.m_strSAMPLEName_VCHR = m_txtSample.Text.Trim();
            }
            if (m_txtCheck.Tag != null)
            {
                objOrder.m_strPARTID_VCHR = m_txtCheck.Tag.ToString();
                objOrder.m_strPARTNAME_VCHR = m_txtCheck.Text.Trim();
            }
            DateTime dtmTime;
            if (DateTime.TryParse(m_dtStartTime2.Text, out dtmTime)) objOrder.m_dtStartDate = dtmTime;
            if (DateTime.TryParse(m_dtFinishTime2.Text, out dtmTime)) objOrder.m_dtFinishDate = dtmTime;
            objOrder.m_strDOCTORID_CHR = m_txtDoctor.Tag == null ? objOrder.m_strDOCTORID_CHR : m_txtDoctor.Tag.ToString();
            objOrder.m_strDOCTOR_VCHR = m_txtDoctor.Text.Trim() == "" ? objOrder.m_strDOCTOR_VCHR : m_txtDoctor.Text.Trim();
            return objOrder;
        }

        /// <summary>
        /// 录入框的内容写入子医嘱: 方号、频率、用法、开始时间跟随父医嘱, 执行科室取同组的执行科室
        /// </summary>
        public clsBIHOrder m_objGetSubOrder(clsBIHPatientInfo p_objPatient, clsBIHOrder p_objOrder, string p_strExecDeptID)
        {
            clsBIHOrder objOrder = m_objGetOrder(p_objPatient, p_objOrder);
            if (ParentOrder != null)
            {
                objOrder.m_strParentID = m_txtFatherOrder.Tag == null ? ParentOrder.m_strOrderID : m_txtFatherOrder.Tag.ToString();
                objOrder.m_strParentName = ParentOrder.m_strName;
                objOrder.m_intRecipenNo = ParentOrder.m_intRecipenNo;
                objOrder.m_strExecFreqID = ParentOrder.m_strExecFreqID;
                objOrder.m_strExecFreqName = ParentOrder.m_strExecFreqName;
                objOrder.m_strDosetypeID = ParentOrder.m_strDosetypeID;
                objOrder.m_strDosetypeName = ParentOrder.m_strDosetypeName;
                objOrder.m_dtStartDate = ParentOrder.m_dtStartDate;
                objOrder.m_intExecuteType = ParentOrder.m_intExecuteType;
            }
            if (!string.IsNullOrEmpty(p_strExecDeptID))
            {
                objOrder.m_strExecDeptID = p_strExecDeptID;
            }
            objOrder.m_intIsSubOrderAdd = 1;
            return objOrder;
        }

        /// <summary>
        /// 录入框的内容写入提交医嘱(含病人信息)
        /// </summary>
        public void m_objGetCommitOrder(clsBIHPatientInfo p_objPatient, clsBIHOrder p_objOrder, ref clsCommitOrder p_objCommitOrder)
        {
            clsBIHOrder objOrder = m_objGetOrder(p_objPatient, p_objOrder);
            if (p_objCommitOrder == null) p_objCommitOrder = new clsCommitOrder();
            objOrder.m_mthCopyTo(p_objCommitOrder);
            if (p_objPatient != null)
            {
                p_objCommitOrder.m_strPatientName = p_objPatient.m_strPatientName;
                p_objCommitOrder.m_strsex_chr = p_objPatient.m_strSex;
                p_objCommitOrder.m_strAge = p_objPatient.m_strAge;
                p_objCommitOrder.m_strBedID = p_objPatient.m_strBedID;
                p_objCommitOrder.m_strBedName = p_objPatient.m_strBedName;
                p_objCommitOrder.m_strAreaID = p_objPatient.m_strAreaID;
                p_objCommitOrder.m_strAreaName = p_objPatient.m_strAreaName;
                p_objCommitOrder.m_strDEPTID_CHR = p_objPatient.m_strDeptID;
                p_objCommitOrder.m_strDEPTNAME_VCHR = p_objPatient.m_strDeptName;
                p_objCommitOrder.m_strINPATIENTID_CHR = p_objPatient.m_strInHjalririaNo;
                p_objCommitOrder.m_strPATIENTCARDID_CHR = p_objPatient.m_strPATIENTCARDID_CHR;
                p_objCommitOrder.m_strDIAGNOSE_VCHR = p_objPatient.m_strDiagnose;
            }
            p_objCommitOrder.m_decTotalPrice = p_objCommitOrder.m_dmlPrice * p_objCommitOrder.m_dmlGet;
        }

        /// <summary>
        /// 把医嘱显示到录入框; 空时清空
        /// </summary>
        public void m_mthSetOrder(clsBIHOrder p_objOrder)
        {
            clsBIHOrder objParent = ParentOrder;
            EmptyInput();
            if (p_objOrder == null) return;
            m_objCurrentOrder = p_objOrder;
            if (p_objOrder.m_intExecuteType >= 1 && p_objOrder.m_intExecuteType <= m_cboExecuteType.Items.Count)
            {
                m_cboExecuteType.SelectedIndex = p_objOrder.m_intExecuteType - 1;
            }
            if (p_objOrder.m_intRateType >= 0 && p_objOrder.m_intRateType < m_cboRateType.Items.Count)
            {
                m_cboRateType.SelectedIndex = p_objOrder.m_intRateType;
            }
            clsBIHOrderDic objDic = new clsBIHOrderDic();
            objDic.m_strOrderDicID = p_objOrder.m_strOrderDicID;
            objDic.m_strOrderCateID = p_objOrder.m_strOrderDicCateID;
            objDic.m_strName = p_objOrder.m_strName;
            objDic.m_strSpec = p_objOrder.m_strSpec;
            objDic.m_dmlPrice = p_objOrder.m_dmlPrice;
            objDic.m_strDosageUnit = p_objOrder.m_strDosageUnit;
            m_objCurrentDic = objDic;
            m_txtOrderName.Text = p_objOrder.m_strName;
            m_txtOrderName.Tag = objDic;
            m_txtOrderName2.Text = p_objOrder.m_strName;
            m_txtOrderName2.Tag = p_objOrder.m_strOrderDicID;
            m_txtRecipeNo.Text = p_objOrder.m_intRecipenNo.ToString();
            m_txtOrderSpec.Text = p_objOrder.m_strSpec;
            m_txtPrice.Text = p_objOrder.m_dmlPrice.ToString("0.00");
            m_txtDosage.Text = p_objOrder.m_dmlDosage.ToString("0.####");
            m_txtDosageUnit.Text = p_objOrder.m_strDosageUnit;
            m_txtUse.Text = p_objOrder.m_dmlUse.ToString("0.####");
            m_txtUseUnit.Text = p_objOrder.m_strUseunit;
            m_txtGet.Text = p_objOrder.m_dmlGet.ToString("0.####");
            m_txtGetUnit.Text = p_objOrder.m_strGetunit;
            m_txtExecuteFreq.Tag = p_objOrder.m_strExecFreqID;
            m_txtExecuteFreq.Text = p_objOrder.m_strExecFreqName;
            m_txtDosageType.Tag = p_objOrder.m_strDosetypeID;
            m_txtDosageType.Text = p_objOrder.m_strDosetypeName;
            m_txtEntrust.Text = p_objOrder.m_strEntrust;
            m_txtREMARK_VCHR.Text = p_objOrder.m_strREMARK_VCHR;
            m_txtExeTimes.Text = p_objOrder.m_strEXECTIME_VCHR;
            m_txtATTACHTIMES_INT.Text = p_objOrder.m_intATTACHTIMES_INT == 0 ? "" : p_objOrder.m_intATTACHTIMES_INT.ToString();
            m_txtDays.Text = p_objOrder.m_intOUTGETMEDDAYS_INT == 0 ? "" : p_objOrder.m_intOUTGETMEDDAYS_INT.ToString();
            m_txtExecDept.Tag = p_objOrder.m_strExecDeptID;
            m_txtExecDept.Text = p_objOrder.m_strExecDeptName;
            m_chkIsRich.Checked = p_objOrder.m_intIsRich == 1;
            if (!string.IsNullOrEmpty(p_objOrder.m_strSAMPLEID_VCHR))
            {
                m_txtSample.Tag = p_objOrder.m_strSAMPLEID_VCHR;
                m_txtSample.Text = p_objOrder.m_strSAMPLEName_VCHR;
            }
            if (!string.IsNullOrEmpty(p_objOrder.m_strPARTID_VCHR))
            {
                m_txtCheck.Tag = p_objOrder.m_strPARTID_VCHR;
                m_txtCheck.Text = p_objOrder.m_strPARTNAME_VCHR;
            }
            if (p_objOrder.m_dtStartDate > DateTime.MinValue.AddYears(1)) m_dtStartTime2.Text = p_objOrder.m_dtStartDate.ToString("yyyy-MM-dd HH:mm");
            if (p_objOrder.m_dtFinishDate > DateTime.MinValue.AddYears(1)) m_dtFinishTime2.Text = p_objOrder.m_dtFinishDate.ToString("yyyy-MM-dd HH:mm");
            if (!string.IsNullOrEmpty(p_objOrder.m_strDOCTORID_CHR))
            {
                m_txtDoctor.Tag = p_objOrder.m_strDOCTORID_CHR;
                m_txtDoctor.Text = p_objOrder.m_strDOCTOR_VCHR;
            }
            IsSubOrder = !string.IsNullOrEmpty(p_objOrder.m_strParentID);
            if (IsSubOrder)
            {
                // 子医嘱 sets the parent before it shows the new sub-order, which keeps it.
                if (string.IsNullOrEmpty(p_objOrder.m_strOrderID)) ParentOrder = objParent;
                m_txtFatherOrder.Tag = p_objOrder.m_strParentID;
                m_txtFatherOrder.Text = p_objOrder.m_strParentName;
            }
        }
    }
}
