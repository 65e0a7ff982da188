using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.HRPService;
using Ins.PRIRORIX.Gui.InsPublic;
using Newtonsoft.Json.Linq;

namespace Ins.PRIRORIX.Gui.DomainController
{
    /// <summary>
    /// 入院登记(frmRegiser)控制器: HIS住院信息取自 t_opr_bih_register, 医保登记记录存 t_ins_prir_register;
    /// 身份识别/待遇审批/入院登记/取消登记经 clsPRIRORIXYBClient 发往医保中心.
    /// 界面上 m_txtPrm_xxx 为身份识别返回的 xxx 字段, prm_xxx 为入院登记的 xxx 入参/反馈.
    /// </summary>
    public class clsCtl_RegiserControler : clsController_Base
    {
        private frmRegiser m_objViewer = null;
        private clsPRIRORIXYBClient m_objClient = new clsPRIRORIXYBClient();
        /// <summary>
        /// 病区选择列表
        /// </summary>
        private ListBox m_lsbDept = null;
        private DataTable m_dtDept = null;

        public override void Set_GUI_ApperanceEx(frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            m_objViewer = (frmRegiser)frmMDI_Child_Base_in;
        }

        private static string m_strHjalririaID
        {
            get { return clsGlobalValueTool.m_OblGlobalHjalriria == null ? "" : clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR; }
        }

        private static string m_strEmpNO
        {
            get { return clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR; }
        }

        private static DataTable m_dtQuery(string p_strSQL, params object[] p_objValues)
        {
            DataTable dt = null;
            using (clsHRPTableService objSvc = new clsHRPTableService())
            {
                System.Data.IDataParameter[] objParams = null;
                objSvc.CreateDatabaseParameter(p_objValues.Length, out objParams);
                for (int i = 0; i < p_objValues.Length; i++)
                {
                    objParams[i].Value = p_objValues[i];
                }
                objSvc.lngGetDataTableWithParameters(p_strSQL, ref dt, objParams);
            }
            return dt;
        }

        private static long m_lngExecute(string p_strSQL, params object[] p_objValues)
        {
            using (clsHRPTableService objSvc = new clsHRPTableService())
            {
                System.Data.IDataParameter[] objParams = null;
                objSvc.CreateDatabaseParameter(p_objValues.Length, out objParams);
                for (int i = 0; i < p_objValues.Length; i++)
                {
                    objParams[i].Value = p_objValues[i];
                }
                long lngAff = 0;
                return objSvc.lngExecuteParameterSQL(p_strSQL, ref lngAff, objParams);
            }
        }

        #region 界面字段
        /// <summary>
        /// 按前缀收集界面文本框: 字段名 -> 文本框
        /// </summary>
        private Dictionary<string, UCTextBoxEx> m_dicFields(string p_strPrefix)
        {
            Dictionary<string, UCTextBoxEx> dic = new Dictionary<string, UCTextBoxEx>(StringComparer.OrdinalIgnoreCase);
            m_mthCollect(m_objViewer, p_strPrefix, dic);
            return dic;
        }

        private void m_mthCollect(System.Windows.Forms.Control p_ctlParent, string p_strPrefix, Dictionary<string, UCTextBoxEx> p_dic)
        {
            foreach (System.Windows.Forms.Control ctl in p_ctlParent.Controls)
            {
                if (ctl is UCTextBoxEx && ctl.Name.StartsWith(p_strPrefix, StringComparison.Ordinal))
                {
                    p_dic[ctl.Name.Substring(p_strPrefix.Length)] = (UCTextBoxEx)ctl;
                }
                m_mthCollect(ctl, p_strPrefix, p_dic);
            }
        }

        private JObject m_objFromFields(string p_strPrefix)
        {
            JObject obj = new JObject();
            foreach (KeyValuePair<string, UCTextBoxEx> kv in m_dicFields(p_strPrefix))
            {
                obj[kv.Key.ToLower()] = kv.Value.Text.Trim();
            }
            return obj;
        }

        private void m_mthToFields(string p_strPrefix, JToken p_objData)
        {
            JObject obj = p_objData as JObject;
            if (obj == null)
            {
                return;
            }
            foreach (KeyValuePair<string, UCTextBoxEx> kv in m_dicFields(p_strPrefix))
            {
                JToken tok = obj.GetValue(kv.Key, StringComparison.OrdinalIgnoreCase);
                if (tok != null)
                {
                    kv.Value.Text = tok.Type == JTokenType.Null ? "" : tok.ToString();
                }
            }
        }

        private void m_mthShowStatus()
        {
            switch (m_objViewer.intYBstatus)
            {
                case 1: m_objViewer.m_txtInsSatatus.Text = "已登记"; break;
                case 0: m_objViewer.m_txtInsSatatus.Text = "已取消登记"; break;
                default: m_objViewer.m_txtInsSatatus.Text = "未登记"; break;
            }
        }
        #endregion

        /// <summary>
        /// HIS住院信息
        /// </summary>
        public void m_mthGetHisInHjalririaInfo()
        {
            DataTable dt = m_dtQuery(@"select a.inpatientid_chr, a.inpatient_dat, a.mzdiagnose_vchr, a.icd10diagid_vchr, a.des_vchr,
                                              d.deptname_vchr as deptname, e.deptname_vchr as areaname, a.bedid_chr,
                                              f.lastname_vchr as casedoctor, g.lastname_vchr as operemp,
                                              b.contactpersonfirstname_vchr, b.contactpersonphone_vchr, b.homeaddress_vchr, b.idcard_chr
                                         from t_opr_bih_register a
                                         left join t_opr_bih_registerdetail b on b.registerid_chr = a.registerid_chr and b.hjalririaid_chr = a.hjalririaid_chr
                                         left join t_bse_deptdesc d on d.deptid_chr = a.deptid_chr and d.hjalririaid_chr = a.hjalririaid_chr
                                         left join t_bse_deptdesc e on e.deptid_chr = a.areaid_chr and e.hjalririaid_chr = a.hjalririaid_chr
                                         left join t_bse_employee f on f.empid_chr = a.casedoctor_chr and f.hjalririaid_chr = a.hjalririaid_chr
                                         left join t_bse_employee g on g.empid_chr = a.operatorid_chr and g.hjalririaid_chr = a.hjalririaid_chr
                                        where a.registerid_chr = ? and a.hjalririaid_chr = ?", m_objViewer.strRegisteId, m_strHjalririaID);
            if (dt == null || dt.Rows.Count == 0)
            {
                MessageBox.Show("未找到住院登记信息", "入院登记");
                return;
            }
            DataRow dr = dt.Rows[0];
            m_objViewer.m_txtInpatientid.Text = Convert.ToString(dr["inpatientid_chr"]);
            m_objViewer.m_txttxtyke015.Text = Convert.ToString(dr["inpatientid_chr"]);
            m_objViewer.m_txtrydate.Text = dr["inpatient_dat"] == DBNull.Value ? "" : Convert.ToDateTime(dr["inpatient_dat"]).ToString("yyyy-MM-dd HH:mm:ss");
            m_objViewer.m_txtlogindepname.Text = Convert.ToString(dr["deptname"]);
            m_objViewer.m_txtbinquname.Text = Convert.ToString(dr["areaname"]);
            m_objViewer.m_txtbedcode.Text = Convert.ToString(dr["bedid_chr"]);
            m_objViewer.m_txtcasedoctor.Text = Convert.ToString(dr["casedoctor"]);
            m_objViewer.m_txtoperemp.Text = Convert.ToString(dr["operemp"]);
            m_objViewer.m_txtmzdiagnose.Text = Convert.ToString(dr["mzdiagnose_vchr"]);
            m_objViewer.m_txticd10diagid.Text = Convert.ToString(dr["icd10diagid_vchr"]);
            m_objViewer.m_txtcontactpersonfirstname.Text = Convert.ToString(dr["contactpersonfirstname_vchr"]);
            m_objViewer.m_txtcontactpersonphone.Text = Convert.ToString(dr["contactpersonphone_vchr"]);
            m_objViewer.m_txthomeaddress.Text = Convert.ToString(dr["homeaddress_vchr"]);
            m_objViewer.m_txttxtaae013.Text = Convert.ToString(dr["des_vchr"]);
            m_objViewer.m_strIDCard = Convert.ToString(dr["idcard_chr"]);
            m_objViewer.m_txtPrm_aac002.Text = m_objViewer.m_strIDCard;
        }

        /// <summary>
        /// 已保存的医保入院登记信息
        /// </summary>
        public void m_mthGetRegisterAllInfos()
        {
            DataTable dt = m_dtQuery("select status_int, reginfo_vchr, ybregdate_dat from t_ins_prir_register where registerid_chr = ? and hjalririaid_chr = ?",
                                     m_objViewer.strRegisteId, m_strHjalririaID);
            if (dt == null || dt.Rows.Count == 0)
            {
                m_objViewer.intYBstatus = -1;
                m_mthShowStatus();
                return;
            }
            DataRow dr = dt.Rows[0];
            m_objViewer.intYBstatus = Convert.ToInt32(dr["status_int"]);
            if (dr["reginfo_vchr"] != DBNull.Value && Convert.ToString(dr["reginfo_vchr"]) != "")
            {
                m_mthToFields("prm_", JObject.Parse(Convert.ToString(dr["reginfo_vchr"])));
            }
            if (dr["ybregdate_dat"] != DBNull.Value)
            {
                m_objViewer.dtpYBreTime.Value = Convert.ToDateTime(dr["ybregdate_dat"]);
            }
            m_mthShowStatus();
        }

        /// <summary>
        /// 已保存的身份识别信息
        /// </summary>
        public void m_mthGetHistoryInfo()
        {
            DataTable dt = m_dtQuery("select identinfo_vchr from t_ins_prir_register where registerid_chr = ? and hjalririaid_chr = ?",
                                     m_objViewer.strRegisteId, m_strHjalririaID);
            if (dt != null && dt.Rows.Count > 0 && dt.Rows[0]["identinfo_vchr"] != DBNull.Value && Convert.ToString(dt.Rows[0]["identinfo_vchr"]) != "")
            {
                m_mthToFields("m_txtPrm_", JObject.Parse(Convert.ToString(dt.Rows[0]["identinfo_vchr"])));
            }
        }

        /// <summary>
        /// 身份识别
        /// </summary>
        public void m_mthIdentification()
        {
            string strIDCard = m_objViewer.m_txtPrm_aac002.Text.Trim();
            if (strIDCard == "")
            {
                strIDCard = m_objViewer.m_strIDCard;
            }
            if (strIDCard == "")
            {
                MessageBox.Show("请输入身份证号码", "身份识别");
                return;
            }
            JObject objInput = new JObject();
            objInput["aac002"] = strIDCard;
            JToken objOut;
            string strErr;
            if (m_objClient.m_lngCall("1101", objInput, out objOut, out strErr) < 0)
            {
                MessageBox.Show(strErr, "身份识别");
                return;
            }
            m_mthToFields("m_txtPrm_", objOut);
            // 登记入参取自识别结果
            m_mthToFields("prm_", objOut);
        }

        /// <summary>
        /// 待遇审批
        /// </summary>
        public void m_mthTreatmentApproval()
        {
            JObject objInput = new JObject();
            objInput["aac001"] = m_objViewer.m_txtPrm_aac001.Text.Trim();
            objInput["aac002"] = m_objViewer.m_txtPrm_aac002.Text.Trim();
            objInput["ykb065"] = m_objViewer.m_txtPrm_ykb065.Text.Trim();
            objInput["aae030"] = m_objViewer.dtpYBreTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            JToken objOut;
            string strErr;
            if (m_objClient.m_lngCall("1102", objInput, out objOut, out strErr) < 0)
            {
                MessageBox.Show(strErr, "待遇审批");
                return;
            }
            m_mthToFields("prm_", objOut);
            MessageBox.Show("待遇审批通过", "待遇审批");
        }

        /// <summary>
        /// 入院登记
        /// </summary>
        public void m_mthInitReg()
        {
            if (string.IsNullOrEmpty(m_objViewer.strRegisteId))
            {
                MessageBox.Show("没有住院登记信息", "入院登记");
                return;
            }
            if (m_objViewer.intYBstatus == 1)
            {
                MessageBox.Show("该病人已医保登记", "入院登记");
                return;
            }
            JObject objInput = m_objFromFields("prm_");
            objInput["akc190"] = m_objViewer.m_txtInpatientid.Text.Trim();
            objInput["aae030"] = m_objViewer.dtpYBreTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            objInput["akc193"] = m_objViewer.m_txticd10diagid.Text.Trim();
            objInput["ykc014"] = m_objViewer.m_txtmzdiagnose.Text.Trim();
            objInput["yke015"] = m_objViewer.m_txttxtyke015.Text.Trim();
            objInput["aae013"] = m_objViewer.m_txttxtaae013.Text.Trim();
            JToken objOut;
            string strErr;
            if (m_objClient.m_lngCall("2401", objInput, out objOut, out strErr) < 0)
            {
                MessageBox.Show(strErr, "入院登记");
                return;
            }
            m_mthToFields("prm_", objOut);
            string strRegInfo = m_objFromFields("prm_").ToString(Newtonsoft.Json.Formatting.None);
            string strIdentInfo = m_objFromFields("m_txtPrm_").ToString(Newtonsoft.Json.Formatting.None);
            m_lngExecute("delete from t_ins_prir_register where registerid_chr = ? and hjalririaid_chr = ?", m_objViewer.strRegisteId, m_strHjalririaID);
            m_lngExecute(@"insert into t_ins_prir_register (registerid_chr, hjalririaid_chr, ybregno_vchr, aac001_vchr, aac002_vchr, ybregdate_dat, status_int, reginfo_vchr, identinfo_vchr, operatorno_chr, opdate_dat)
                           values (?, ?, ?, ?, ?, ?, 1, ?, ?, ?, ?)",
                         m_objViewer.strRegisteId, m_strHjalririaID, m_objViewer.prm_akc190.Text.Trim(), m_objViewer.prm_aac001.Text.Trim(), m_objViewer.prm_aac002.Text.Trim(),
                         m_objViewer.dtpYBreTime.Value, strRegInfo, strIdentInfo, m_strEmpNO, DateTime.Now);
            m_objViewer.intYBstatus = 1;
            m_mthShowStatus();
            MessageBox.Show("医保入院登记成功", "入院登记");
        }

        /// <summary>
        /// 取消登记
        /// </summary>
        public void m_mthCancelReg()
        {
            if (m_objViewer.intYBstatus != 1)
            {
                MessageBox.Show("该病人未医保登记", "取消登记");
                return;
            }
            m_mthCancel();
        }

        /// <summary>
        /// 取消登记(测试): 不看本地登记状态, 直接向医保中心撤销
        /// </summary>
        public void m_mthCancelReg1()
        {
            m_mthCancel();
        }

        private void m_mthCancel()
        {
            if (MessageBox.Show("确定取消医保入院登记?", "取消登记", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            JObject objInput = new JObject();
            objInput["aac001"] = m_objViewer.prm_aac001.Text.Trim();
            objInput["akc190"] = m_objViewer.prm_akc190.Text.Trim();
            JToken objOut;
            string strErr;
            if (m_objClient.m_lngCall("2404", objInput, out objOut, out strErr) < 0)
            {
                MessageBox.Show(strErr, "取消登记");
                return;
            }
            m_lngExecute("update t_ins_prir_register set status_int = 0, operatorno_chr = ?, opdate_dat = ? where registerid_chr = ? and hjalririaid_chr = ?",
                         m_strEmpNO, DateTime.Now, m_objViewer.strRegisteId, m_strHjalririaID);
            m_objViewer.intYBstatus = 0;
            m_mthShowStatus();
            MessageBox.Show("取消登记成功", "取消登记");
        }

        #region 病区选择
        /// <summary>
        /// 获得焦点: 在文本框下方显示病区列表
        /// </summary>
        public void m_ShowLis(object sender)
        {
            System.Windows.Forms.Control txt = sender as System.Windows.Forms.Control;
            if (txt == null)
            {
                return;
            }
            if (m_dtDept == null)
            {
                m_dtDept = m_dtQuery("select deptid_chr, deptname_vchr, pycode_chr from t_bse_deptdesc where hjalririaid_chr = ? and nvl(status_int, 1) = 1 order by deptid_chr", m_strHjalririaID) ?? new DataTable();
            }
            if (m_lsbDept == null)
            {
                m_lsbDept = new ListBox();
                m_lsbDept.Width = Math.Max(txt.Width, 200);
                m_lsbDept.Height = 200;
                m_lsbDept.DisplayMember = "deptname_vchr";
                m_lsbDept.ValueMember = "deptid_chr";
                m_lsbDept.DoubleClick += delegate { m_mthSelect(txt); };
                m_objViewer.Controls.Add(m_lsbDept);
            }
            System.Drawing.Point pt = m_objViewer.PointToClient(txt.Parent.PointToScreen(txt.Location));
            m_lsbDept.Location = new System.Drawing.Point(pt.X, pt.Y + txt.Height);
            m_FindLisDep(sender);
            m_lsbDept.Visible = true;
            m_lsbDept.BringToFront();
        }

        /// <summary>
        /// 按输入过滤病区
        /// </summary>
        public void m_FindLisDep(object sender)
        {
            if (m_lsbDept == null || m_dtDept == null)
            {
                return;
            }
            string strText = ((System.Windows.Forms.Control)sender).Text.Trim().ToUpper();
            DataTable dt = m_dtDept.Clone();
            foreach (DataRow dr in m_dtDept.Rows)
            {
                if (strText == "" || Convert.ToString(dr["deptname_vchr"]).ToUpper().Contains(strText) || Convert.ToString(dr["pycode_chr"]).ToUpper().Contains(strText) || Convert.ToString(dr["deptid_chr"]).StartsWith(strText))
                {
                    dt.ImportRow(dr);
                }
            }
            m_lsbDept.DataSource = dt;
        }

        /// <summary>
        /// 上下键移动, 回车选中
        /// </summary>
        public void m_mthKeyDown(object sender, KeyEventArgs e)
        {
            if (m_lsbDept == null || !m_lsbDept.Visible || m_lsbDept.Items.Count == 0)
            {
                return;
            }
            if (e.KeyCode == Keys.Down)
            {
                m_lsbDept.SelectedIndex = Math.Min(m_lsbDept.SelectedIndex + 1, m_lsbDept.Items.Count - 1);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Up)
            {
                m_lsbDept.SelectedIndex = Math.Max(m_lsbDept.SelectedIndex - 1, 0);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                m_mthSelect((System.Windows.Forms.Control)sender);
                e.Handled = true;
            }
        }

        private void m_mthSelect(System.Windows.Forms.Control p_txt)
        {
            DataRowView drv = m_lsbDept.SelectedItem as DataRowView;
            if (drv == null)
            {
                return;
            }
            p_txt.Text = Convert.ToString(drv["deptname_vchr"]);
            p_txt.Tag = Convert.ToString(drv["deptid_chr"]);
            m_lsbDept.Visible = false;
        }

        /// <summary>
        /// 失去焦点: 隐藏列表(焦点在列表上时保留)
        /// </summary>
        public void m_mthLeave()
        {
            if (m_lsbDept != null && !m_lsbDept.Focused)
            {
                m_lsbDept.Visible = false;
            }
        }
        #endregion
    }
}
