using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Doctor.Svc;

namespace jalmeDor.Ipd.Doctor.Gui.Control
{
    /// <summary>
    /// 医嘱明细控件: 状态字段、频率/用法字典、医生、录入框可用状态, 医嘱对象与录入框之间的取值和赋值
    /// </summary>
    public partial class ctlBIHOrderDetail
    {
        #region 状态
        /// <summary>开药的药房(查医嘱字典时只查这些药房的药)</summary>
        internal List<string> m_strMedDept;
        /// <summary>药品类的医嘱分类ID</summary>
        internal string[] m_strMedIDArr = null;
        /// <summary>中药饮片类(参数 3068)</summary>
        internal List<string> m_strZYGY3y = new List<string>();
        /// <summary>当前选中的医嘱字典项</summary>
        public clsBIHOrderDic m_objCurrentDic = null;
        /// <summary>当前医嘱(修改时)</summary>
        public clsBIHOrder m_objCurrentOrder = null;
        /// <summary>当前开嘱医生</summary>
        public clsBIHDoctor m_objCurrentDoctor = null;
        /// <summary>当前药品是否重点(特殊使用级)药品</summary>
        public bool m_blnIsSpecialMed = false;
        /// <summary>当前项目是否检验(要选标本)</summary>
        public bool m_blSampleItem = false;
        /// <summary>当前项目是否检查(要选部位)</summary>
        public bool m_blCheckItem = false;
        /// <summary>医嘱名称2只读</summary>
        public bool m_blOrderName2ReadOnly = false;
        /// <summary>医嘱分类视图名 -> 是否可追加次数</summary>
        public Dictionary<string, string> hasAppendViewType = new Dictionary<string, string>();
        /// <summary>频率下拉原选中项</summary>
        public int RateTypeOldIndex = 0;
        /// <summary>全部频率</summary>
        internal clsAIDRecipeFreq[] m_arrFreq = new clsAIDRecipeFreq[0];
        private Dictionary<string, clsAIDRecipeFreq> m_dicFreq = null;
        private Dictionary<string, clsBSEUsageType> m_dicUsage = new Dictionary<string, clsBSEUsageType>();
        /// <summary>当前用户是否医生</summary>
        public bool blnInputIsDoctor = true;
        /// <summary>病人年龄</summary>
        public int m_intAge = 0;
        /// <summary>病人ID</summary>
        public string PatientID = "";
        /// <summary>是否医保病人</summary>
        public bool IsZalranexMan = false;
        /// <summary>领量(文本)</summary>
        public string number = "";
        private bool m_blnReadOnly = false;

        /// <summary>录入结束(回车到最后)</summary>
        public event EventHandler m_evtInputEnd;
        /// <summary>录入方号</summary>
        public event EventHandler m_evtInputNO;
        #endregion

        public ctlBIHOrderDetail()
        {
            InitializeComponent();
            m_strMedDept = new List<string>(3);
            // 简单药品(不用计算制剂件数)表: 没有设置时为空, 所有药品按制剂计算
            m_htMEDICINEPREPTYPE = new Hashtable();
        }

        /// <summary>登记号</summary>
        public string RegisterID
        {
            get { return m_strRegisterID; }
            set { m_strRegisterID = value; }
        }

        /// <summary>只读: 录入框全部不可改</summary>
        public bool ReadOnly
        {
            get { return m_blnReadOnly; }
            set
            {
                m_blnReadOnly = value;
                foreach (System.Windows.Forms.Control ctl in this.Controls)
                {
                    if (ctl is TextBoxBase || ctl is ComboBox || ctl is CheckBox || ctl is DateTimePicker)
                    {
                        ctl.Enabled = !value;
                    }
                }
            }
        }

        #region 字典
        /// <summary>
        /// 按频率ID取频率(第一次调用时读出全部频率); 没有时返回新对象
        /// </summary>
        public clsAIDRecipeFreq GetFreqVoByFreqID(string p_strFreqID)
        {
            if (m_dicFreq == null)
            {
                m_dicFreq = new Dictionary<string, clsAIDRecipeFreq>();
                clsAIDRecipeFreq[] arrFreq = null;
                clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
                if (objDcl.m_lngGetRecipeFreq("", out arrFreq) > 0 && arrFreq != null)
                {
                    m_arrFreq = arrFreq;
                    foreach (clsAIDRecipeFreq objFreq in arrFreq)
                    {
                        if (objFreq.m_strFreqID != null && !m_dicFreq.ContainsKey(objFreq.m_strFreqID.Trim()))
                        {
                            m_dicFreq.Add(objFreq.m_strFreqID.Trim(), objFreq);
                        }
                    }
                }
            }
            clsAIDRecipeFreq objResult;
            if (p_strFreqID != null && m_dicFreq.TryGetValue(p_strFreqID.Trim(), out objResult))
            {
                return objResult;
            }
            return new clsAIDRecipeFreq();
        }

        /// <summary>
        /// 按用法ID取用法; 没有时返回新对象
        /// </summary>
        public clsBSEUsageType GetUsageVoByUsageID(string p_strUsageID)
        {
            string strID = p_strUsageID == null ? "" : p_strUsageID.Trim();
            clsBSEUsageType objUsage;
            if (m_dicUsage.TryGetValue(strID, out objUsage)) return objUsage;
            objUsage = null;
            if (strID != "")
            {
                clsDcl_OrderDetail objDcl = new clsDcl_OrderDetail();
                objDcl.m_lngGetUsageTypeByID(strID, out objUsage);
            }
            if (objUsage == null) objUsage = new clsBSEUsageType();
            else m_dicUsage[strID] = objUsage;
            return objUsage;
        }
        #endregion

        #region 医生
        /// <summary>
        /// 设置开嘱医生
        /// </summary>
        public void m_mthSetDoctor(string p_strDoctorID, string p_strDoctorName)
        {
            m_objCurrentDoctor = new clsBIHDoctor();
            m_objCurrentDoctor.m_strDoctorID = p_strDoctorID;
            m_objCurrentDoctor.m_strDoctorName = p_strDoctorName;
            m_txtDoctor.Tag = p_strDoctorID;
            m_txtDoctor.Text = p_strDoctorName;
        }

        /// <summary>
        /// 当前开嘱医生是否 p_strEmpID: 是返回 1, 没有设置医生返回 0, 是别人返回 -1
        /// </summary>
        public int m_mthGetDoctor(string p_strEmpID)
        {
            if (m_txtDoctor.Tag == null || m_txtDoctor.Tag.ToString().Trim() == "") return 0;
            return m_txtDoctor.Tag.ToString().Trim() == p_strEmpID ? 1 : -1;
        }
        #endregion

        #region 录入框
        /// <summary>频率可否录入</summary>
        internal void m_txtExecuteFreqControl(bool p_blnEnable)
        {
            m_txtExecuteFreq.Enabled = p_blnEnable;
            m_txtExecuteFreq.BackColor = p_blnEnable ? Color.White : SystemColors.Control;
        }

        /// <summary>剂量可否录入</summary>
        internal void m_txtDosageControl(bool p_blnEnable)
        {
            m_txtDosage.Enabled = p_blnEnable;
            m_txtDosage.BackColor = p_blnEnable ? Color.White : SystemColors.Control;
        }

        /// <summary>用法可否录入</summary>
        internal void m_txtDosageTypeControl(bool p_blnEnable)
        {
            m_txtDosageType.Enabled = p_blnEnable;
            m_txtDosageType.BackColor = p_blnEnable ? Color.White : SystemColors.Control;
        }

        /// <summary>
        /// 清空录入内容(保留医生、执行类型)
        /// </summary>
        public void EmptyInput()
        {
            m_objCurrentDic = null;
            m_objCurrentOrder = null;
            m_blnIsSpecialMed = false;
            m_blSampleItem = false;
            m_blCheckItem = false;
            m_txtOrderName.Text = ""; m_txtOrderName.Tag = null;
            m_txtOrderName2.Text = "";
            m_txtDosage.Text = ""; m_txtDosageUnit.Text = "";
            m_txtUse.Text = ""; m_txtUseUnit.Text = "";
            m_txtGet.Text = ""; m_txtGetUnit.Text = "";
            m_txtExecuteFreq.Text = ""; m_txtExecuteFreq.Tag = null;
            m_txtDosageType.Text = ""; m_txtDosageType.Tag = null;
            m_txtEntrust.Text = "";
            m_txtPrice.Text = ""; m_txtPackage.Text = ""; m_txtOrderSpec.Text = "";
            m_txtExecDept.Text = ""; m_txtExecDept.Tag = null;
            m_txtSample.Text = ""; m_txtSample.Tag = null;
            m_txtCheck.Text = ""; m_txtCheck.Tag = null;
            m_txtFatherOrder.Text = ""; m_txtFatherOrder.Tag = null;
            m_txtATTACHTIMES_INT.Text = "";
            m_txtExeTimes.Text = "";
            m_txtREMARK_VCHR.Text = "";
            m_chkIsRich.Checked = false;
            IsSubOrder = false;
            ParentOrder = null;
        }

        /// <summary>检验项目: 显示标本框</summary>
        public void setTheSampleBox()
        {
            m_txtSample.Visible = m_blSampleItem;
            m_lblSample.Visible = m_blSampleItem;
        }

        /// <summary>检查项目: 显示部位框</summary>
        public void setTheCheckBox()
        {
            m_txtCheck.Visible = m_blCheckItem;
            m_lblCheck.Visible = m_blCheckItem;
        }

        /// <summary>
        /// 按医嘱分类设置: 非药品不录剂量/用法
        /// </summary>
        public void OrdercateLogic(clsT_aid_bih_ordercate_VO p_objCate)
        {
            if (p_objCate == null) return;
            bool blnIsMedicine = ((frmBIHOrderInput)this.ParentForm).m_objSpecateVo != null
                && (p_objCate.m_strORDERCATEID_CHR == ((frmBIHOrderInput)this.ParentForm).m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR
                    || p_objCate.m_strORDERCATEID_CHR == ((frmBIHOrderInput)this.ParentForm).m_objSpecateVo.m_strMID_MEDICINE_CHR);
            m_txtDosageControl(blnIsMedicine || p_objCate.m_intAPPENDVIEWTYPE_INT == 1);
            m_txtDosageTypeControl(blnIsMedicine);
            m_txtATTACHTIMES_INT.Enabled = p_objCate.m_intAPPENDVIEWTYPE_INT == 1;
        }

        /// <summary>
        /// 特殊医嘱(出院、转科、术后、重整等, m_intTYPE_INT 非 0)不能改频率、剂量、用法
        /// </summary>
        public void OrderSpecialLogic(clsBIHOrder p_objOrder)
        {
            if (p_objOrder == null) return;
            bool blnNormal = p_objOrder.m_intTYPE_INT == 0;
            m_txtExecuteFreqControl(blnNormal);
            if (!blnNormal)
            {
                m_txtDosageControl(false);
                m_txtDosageTypeControl(false);
            }
        }

        /// <summary>
        /// 执行时间格式检查(按当前频率的次数), 通过时把规范后的时间写回执行时间框
        /// </summary>
        public bool m_blnCheckFormat(int p_intExecuteType)
        {
            if (m_txtExecuteFreq.Tag == null) return false;
            string strExecTimes = "";
            bool blnOK = m_blnCheckFormat(p_intExecuteType, m_txtExeTimes.Text.Trim(), m_intGetFreqTimes(m_txtExecuteFreq.Tag.ToString()), ref strExecTimes);
            if (blnOK) m_txtExeTimes.Text = strExecTimes;
            return blnOK;
        }

        /// <summary>
        /// 执行时间检查: 空时要求补当前时间(p_blnIsAddTime); 否则按格式和次数检查, 规范后的时间放在 p_strReExecTime
        /// </summary>
        public static bool m_blnExecTimeValidate(int p_intExecuteType, string p_strExecTime, int p_intTimes, string p_strOrderName, out bool p_blnIsAddTime, out string p_strReExecTime)
        {
            p_blnIsAddTime = false;
            p_strReExecTime = p_strExecTime;
            if (string.IsNullOrEmpty(p_strExecTime))
            {
                p_blnIsAddTime = true;
                return true;
            }
            string strExec = "";
            if (!m_blnCheckFormat(p_intExecuteType, p_strExecTime, p_intTimes, ref strExec))
            {
                MessageBox.Show("{" + p_strOrderName + "} 执行时间设置错误。格式为\"HH:mm\", 个数与频率次数相同。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            p_strReExecTime = strExec;
            return true;
        }

        /// <summary>
        /// 常规手注胰岛素: 剂量单位为"单位"的胰岛素类药品(名称含胰岛素)
        /// </summary>
        internal bool m_blnIsObdatixDsy(string p_strOrderDicID)
        {
            clsBIHOrderDic objDic = m_objCurrentDic;
            if (objDic == null || objDic.m_strOrderDicID != p_strOrderDicID) return false;
            return objDic.m_strName.Contains("胰岛素") && objDic.m_strDosageUnit.Trim() == "单位";
        }

        /// <summary>
        /// 胰岛素按剂量计算用量: 每次剂量(单位)按包装量折算, 不足一支按一支
        /// </summary>
        internal void m_mthComputeGNSUse_Obdatix(decimal p_dmlDosage, decimal p_dmlPackQty, out decimal p_dmlDosagePack)
        {
            if (p_dmlPackQty <= 0)
            {
                p_dmlDosagePack = p_dmlDosage;
                return;
            }
            p_dmlDosagePack = Math.Ceiling(p_dmlDosage / p_dmlPackQty) * p_dmlPackQty;
        }
        #endregion
    }

    /// <summary>
    /// 医嘱明细控件的服务调用
    /// </summary>
    internal class clsDcl_OrderDetail : clsDcl_GetSvcObject
    {
        public long m_lngGetUsageTypeByID(string p_strID, out clsBSEUsageType p_objResult)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetUsageTypeByID(objPrincipal, p_strID, out p_objResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_lngGetSampleByFindString(string p_strFind, out System.Data.DataTable p_dtbResult)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetSampleByFindString(objPrincipal, p_strFind, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_lngGetUsageType(string p_strFind, out clsBSEUsageType[] p_objResultArr)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetUsageType(objPrincipal, p_strFind, out p_objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
