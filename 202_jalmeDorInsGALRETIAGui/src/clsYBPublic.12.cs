using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    /// <summary>
    /// clsYBPublic 的其余成员: 调用方用到而无文件写有的 toGetYbConfig、4002 与住院结算入口 m_lngInsCharge(189 按名调用).
    /// </summary>
    public partial class clsYBPublic
    {
        /// <summary>
        /// 医保接口配置(t_sys_config type_vchr = 'GALRETIA', code_vchr = 键, value_vchr = 值), 第一次读取后缓存.
        /// </summary>
        private static Dictionary<string, string> m_dicYbConfig = null;

        /// <summary>
        /// 取医保接口配置项(如 GALRETIA-svrIPMZ, GALRETIA-hsBH, hsBH), 无此项为空串
        /// </summary>
        public static string toGetYbConfig(string p_strKey)
        {
            if (m_dicYbConfig == null)
            {
                Dictionary<string, string> dicConfig = new Dictionary<string, string>();
                DataTable dtConfig;
                if (new clsDcl_YB().m_lngGetYBConfig("GALRETIA", out dtConfig) > 0 && dtConfig != null)
                {
                    foreach (DataRow dr in dtConfig.Rows)
                    {
                        dicConfig[dr["code_vchr"].ToString().Trim()] = dr["value_vchr"].ToString().Trim();
                    }
                }
                m_dicYbConfig = dicConfig;
            }
            string strValue;
            return m_dicYbConfig.TryGetValue(p_strKey, out strValue) ? strValue : string.Empty;
        }

        /// <summary>
        /// 4002 参保人员信息查询: 按身份证号(GMSFHM)与参保号(GRSXH)取人员信息, 出参按 clsGALRIRAPatient_VO 的字段名读取.
        /// </summary>
        /// <returns>1 成功 -1 失败</returns>
        public static long m_lngFun4002(string strID, string strCBH, out List<clsGALRIRAPatient_VO> lstPatient)
        {
            long lngRes = -1;
            lstPatient = new List<clsGALRIRAPatient_VO>();
            IntPtr pResultPtr = CreateInstace();
            if (pResultPtr.ToInt32() > 0)
            {
                SetParam(pResultPtr, "FN", "4002");
                SetParam(pResultPtr, "GMSFHM", strID);
                SetParam(pResultPtr, "GRSXH", strCBH);
                RunInstance(pResultPtr);
                StringBuilder sbTemp = new StringBuilder(1024);
                GetParam(pResultPtr, "FHZ", sbTemp, 1024);
                if (sbTemp.ToString() == "1")
                {
                    lngRes = 1;
                    clsGALRIRAPatient_VO objPatient = new clsGALRIRAPatient_VO();
                    foreach (FieldInfo objField in typeof(clsGALRIRAPatient_VO).GetFields(BindingFlags.Public | BindingFlags.Instance))
                    {
                        if (objField.FieldType != typeof(string))
                        {
                            continue;
                        }
                        sbTemp = new StringBuilder(1024);
                        GetParam(pResultPtr, objField.Name, sbTemp, 1024);
                        objField.SetValue(objPatient, sbTemp.ToString().Trim());
                    }
                    lstPatient.Add(objPatient);
                }
                else
                {
                    sbTemp = new StringBuilder(1024);
                    GetParam(pResultPtr, "MSG", sbTemp, 1024);
                    MessageBoxEx.Show("[ 4002 ] 错误信息:" + sbTemp.ToString(), "系统提示", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
                }
                DestroyInstance(pResultPtr);
            }
            return lngRes;
        }

        /// <summary>
        /// 住院医保结算(189 clsInsInterface 按名调用): 取本院该住院登记的医保登记(就诊记录号、参保号), 由结算明细窗 frmYB_ChargeDetail 结算;
        /// 窗口以 OK 关闭即结算成功, 带回医疗费总额、个人自付与结算业务号.
        /// </summary>
        /// <returns>1 成功 0 未结算 -1 无医保登记</returns>
        public long m_lngInsCharge(string p_strPaytype, clsInsPatient_VO p_objInsPatientVO, clsInsOutCharge_VO p_objInsOutChargeVO, DataTable p_dtInsChargeFee, out clsInsChargeReturn_VO p_objInsReturnVO)
        {
            long lngRes = 0;
            p_objInsReturnVO = new clsInsChargeReturn_VO();
            DataTable dtRegister;
            new clsDcl_YB().m_lngGetZYYBRegister(p_objInsOutChargeVO.m_strRegisterID, out dtRegister);
            if (dtRegister == null || dtRegister.Rows.Count == 0 || string.IsNullOrEmpty(dtRegister.Rows[0]["jzjlh_vchr"].ToString()))
            {
                UtilTools.ShowWarn("该病人未做医保入院登记！");
                return -1;
            }
            frmYB_ChargeDetail frmCharge = new frmYB_ChargeDetail();
            frmCharge.m_strRegisteid = p_objInsOutChargeVO.m_strRegisterID;
            frmCharge.m_strJYDJH = dtRegister.Rows[0]["jzjlh_vchr"].ToString();
            frmCharge.GRSXH = dtRegister.Rows[0]["grsxh"].ToString();
            frmCharge.strInvoiceNO = p_objInsOutChargeVO.m_strInvoiceNO;
            frmCharge.strName = p_objInsOutChargeVO.m_strPatientName;
            if (frmCharge.ShowDialog() == DialogResult.OK)
            {
                p_objInsReturnVO.m_blnFlag = true;
                p_objInsReturnVO.m_decTotalMny = frmCharge.m_decZFY;
                p_objInsReturnVO.m_strZFJE = frmCharge.m_decGRZZF.ToString();
                p_objInsReturnVO.m_decSubMny = frmCharge.m_decZFY - frmCharge.m_decGRZZF;
                lngRes = 1;
            }
            p_objInsReturnVO.m_strYBBillNO = frmCharge.m_strJSYWH;
            p_objInsReturnVO.m_strTransNO = frmCharge.m_strJSYWH;
            return lngRes;
        }
    }
}
