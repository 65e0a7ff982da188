/*
 * Drives a window that lists chronic disease records and lets the user re-report one of them. The
 * controller gets its form through Set_GUI_Apperance and uses the domain object built in its
 * constructor. Set_GUI_Apperance must therefore run before m_mthGetUnReportChronic, which reads
 * and changes the form's controls and binds the loaded table, kept in m_dtResult, to the grid.
 * m_blnReReport reads a system parameter of ICD ids and checks the patient's diagnoses. It then
 * lists cards already reported, loads patient details and hands them to m_blnShowReportForm, which
 * opens chronic report cards.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunitySystemVO;


namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 漏报慢病管理、慢病管理门诊系统
    /// </summary>
    internal class clsCtl_UnReportChronic :  jalmeDor.Base.Gui.clsController_Base
    {
        //医院Id
        private static string p_strHjalririaId;

        //视图层
        private jalmeDor.CommunityModule.frmUnReportChronic m_objView;

        //业务逻辑层
        private clsDcl_UnReportChronic m_objDomain;

        //DataTable[用于数据交换]
        internal DataTable m_dtResult;

        /// <summary>
        /// 获取窗体句柄
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException for any other form type, and it runs before the
            // base call, so on a wrong type the base class never receives the form.
            this.m_objView = (jalmeDor.CommunityModule.frmUnReportChronic)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }

        public clsCtl_UnReportChronic()
        {
            // Created once per controller; every data call in this class goes through this
            // instance.
            this.m_objDomain = new clsDcl_UnReportChronic();
        }

        #region 漏报慢病管理
        /// <summary>
        /// 获取记录
        /// </summary>
        internal void m_mthGetUnReportChronic()
        {
            // With the flag set, the doctor filter is hidden and records are loaded for the
            // logged-in employee ID; otherwise the report button and separator are hidden and the
            // overload without an employee ID is used. The toolbar must hold items keyed tlsReport
            // and toolStripSeparator1, since the string indexer gives null for a missing key and
            // setting Visible would then throw.
            if (m_objView._m_blnIsCanReport)
            {
                this.m_objView.m_chkDoctor.Visible = false;
                this.m_objView.m_txtDoctorName.Visible = false;
                this.m_objDomain.m_lngGetUnReportChronic(this.m_objView.LoginInfo.m_strEmpID, out this.m_dtResult);
            }
            else
            {
                m_objView.toolStrip1.Items["tlsReport"].Visible = false;
                m_objView.toolStrip1.Items["toolStripSeparator1"].Visible = false;
                this.m_objDomain.m_lngGetUnReportChronic(out this.m_dtResult);
            }

            // On a null table only a message is shown, and the grid keeps whatever it was bound to
            // before.
            if (m_dtResult == null)
            {
                MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The grid shows the table through its DefaultView, so this sort puts the highest
                // seqid_int first; the table must contain a seqid_int column.
                this.m_dtResult.DefaultView.Sort = "seqid_int desc";

                this.m_objView.m_dgvChronicRecords.DataSource = this.m_dtResult;
            }
        }

        /// <summary>
        /// 重新上报
        /// </summary>
        public bool m_blnReReport(string p_strPatientId, long p_lngChronicId)
        {
            // Every early exit below returns this false; only the final call can change it.
            bool blnRe = false;

            // The domain calls take arrays, so the single ID is wrapped in a one-element array.
            long[] p_lngChronicArr = { p_lngChronicId };
            //检查

            if (string.IsNullOrEmpty(p_strPatientId)) return blnRe;
            if (p_lngChronicArr == null || p_lngChronicArr.Length == 0) return blnRe;

            jalmeDor.CommunitySystemVO.clsInfectionICD_VO[] p_InfectionArr = null;
            long[] p_objICDCid = null;

            try
            {
                //参数设置
                string p_strInfectionICDCid = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("8006", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                // A value of "0" leaves p_objICDCid null, and it is passed on that way. Otherwise
                // the value is split on ';', so "12;34" becomes {12, 34}; an empty piece, as from
                // a trailing ';', makes Convert.ToInt64 throw and lands in the catch below.
                if (p_strInfectionICDCid != "0")
                {
                    string[] p_strInfectionICDCidArr = p_strInfectionICDCid.Trim().Split(new char[] { ';' });

                    p_objICDCid = new long[p_strInfectionICDCidArr.Length];
                    for (int i = 0; i < p_objICDCid.Length; i++)
                    {
                        p_objICDCid[i] = Convert.ToInt64(p_strInfectionICDCidArr[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                string p_strString = ex.Message;

                // Any exception while reading or converting the parameter ends here with false,
                // including a null value reaching Trim.
                MessageBox.Show("获取系统参数失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return blnRe;
            }

            //判断该病人是否具有该ICD诊断(可疑传染病)
            long p_lngRes = m_objDomain.m_lngGetDiseaseTypeAndICD(p_strPatientId, p_lngChronicArr, p_objICDCid, out p_InfectionArr);
            // A result code of zero or below counts as failure; a positive code with an empty
            // p_InfectionArr still goes on to the branches below.
            if (p_lngRes <= 0)
            {
                MessageBox.Show("判断诊断是否传染病/慢病失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return blnRe;
            }

            //提示上报过慢病/传染病
            System.Text.StringBuilder _strbtmp = new System.Text.StringBuilder(64);
            jalmeDor.CommunitySystemVO.clsInfectionAlias_VO[] p_objInfectionRe;
            // The result code of this call is not checked; p_objInfectionRe may be null, and both
            // branches below guard for that.
            m_objDomain.m_lngGetInfectionAlias(p_lngChronicArr, out p_objInfectionRe);

            // Holds the infection ID of the previous alias, so consecutive aliases with the same
            // ID share a line joined by a backslash and a new ID starts a new line. For IDs 5, 5,
            // 7 with aliases A, B, C the text is a newline, 【A】\【B】, a newline, 【C】.
            long p_lngInfectionAlias = 0;
            // With matching diagnoses, only aliases whose infection ID matches none of the
            // diagnosed disease IDs are listed, and the method goes on to open report cards.
            if (p_InfectionArr != null && p_InfectionArr.Length != 0)
            {
                if (p_objInfectionRe != null && p_objInfectionRe.Length != 0)
                {
                    bool blnIsExistRe = true;
                    p_lngInfectionAlias = 0;
                    for (int i = 0; i < p_objInfectionRe.Length; i++)
                    {
                        blnIsExistRe = true;
                        for (int j = 0; j < p_InfectionArr.Length; j++)
                        {
                            if (p_objInfectionRe[i].m_lngInfectionID == p_InfectionArr[j].m_lngInfectiondesease_int)
                            {
                                blnIsExistRe = false; break;
                            }
                        }
                        if (blnIsExistRe)
                        {
                            if (p_objInfectionRe[i].m_lngInfectionID == p_lngInfectionAlias)
                                _strbtmp.Append(@"\").Append("【" + p_objInfectionRe[i].m_strInfectionAlias + "】");
                            else
                                _strbtmp.Append(System.Environment.NewLine).Append("【" + p_objInfectionRe[i].m_strInfectionAlias + "】");
                        }
                        // Updated for skipped aliases too, so grouping depends on adjacency in the
                        // alias array, not only on the listed entries.
                        p_lngInfectionAlias = p_objInfectionRe[i].m_lngInfectionID;
                    }

                    if (!string.IsNullOrEmpty(_strbtmp.ToString()))
                    {
                        MessageBox.Show("该患者已上报过" + System.Environment.NewLine + _strbtmp.ToString() + System.Environment.NewLine + "报告卡！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else///* 查询传染病报过的卡 */
            {
                // With no matching diagnoses, every alias is listed and the method returns false
                // without opening any card.
                p_lngInfectionAlias = 0;
                for (int i = 0; p_objInfectionRe != null && i < p_objInfectionRe.Length; i++)
                {
                    if (p_objInfectionRe[i].m_lngInfectionID == p_lngInfectionAlias)
                        _strbtmp.Append(@"\").Append("【" + p_objInfectionRe[i].m_strInfectionAlias + "】");
                    else
                        _strbtmp.Append(System.Environment.NewLine).Append("【" + p_objInfectionRe[i].m_strInfectionAlias + "】");
                    p_lngInfectionAlias = p_objInfectionRe[i].m_lngInfectionID;
                }
                if (!string.IsNullOrEmpty(_strbtmp.ToString()))
                {
                    MessageBox.Show("该患者已上报过" + System.Environment.NewLine + _strbtmp.ToString() + System.Environment.NewLine + System.Environment.NewLine + "报告卡！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return blnRe;
            }

            //获得病人信息
            jalmeDor.CommunitySystemVO.clsInfectPatientInfo_VO p_objPatientInfo = null;

            long p_lngRes1 = m_objDomain.m_lngGetInfectionPatientInfo(p_strPatientId, out p_objPatientInfo);
            if (p_lngRes1 <= 0)
            {
                MessageBox.Show("获得病人信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return blnRe;
            }
            // A null patient object after a success code exits quietly, with no message.
            if (p_objPatientInfo == null) return blnRe;

            //显示上报卡 
            blnRe = m_blnShowReportForm(p_objPatientInfo, p_InfectionArr);

            return blnRe;
        }

        /// <summary>
        /// 显示上报卡
        /// </summary>
        private bool m_blnShowReportForm(jalmeDor.CommunitySystemVO.clsInfectPatientInfo_VO p_objPatient, jalmeDor.CommunitySystemVO.clsInfectionICD_VO[] p_objRecordArr)
        {
            bool blnIsSaveOk = false;
            //根据诊断区分
            String _strDeseaseDict = String.Empty;
            // p_objRecordArr is non-empty here, because m_blnReReport only calls this when
            // p_InfectionArr has entries. The same patient object is overwritten with each
            // record's ICD code and disease ID before it goes to the card.
            for (int i = 0; i < p_objRecordArr.Length;i++ )
            {
                p_objPatient.m_strDeseaseICD = p_objRecordArr[i].m_strICDCode_vchr;
                p_objPatient.m_strDeseaseDict = p_objRecordArr[i].m_lngInfectiondesease_int.ToString();
                // Only a change of disease ID from the previous record can open a card, so disease
                // IDs 3, 3, 4 open at most two cards, while 3, 4, 3 can open three.
                if (p_objPatient.m_strDeseaseDict != _strDeseaseDict)
                {
                    _strDeseaseDict = p_objPatient.m_strDeseaseDict;
                    // Only disease type "2" opens the chronic card; records of other types still
                    // update _strDeseaseDict, so they can split a run of one disease ID.
                    if (p_objRecordArr[i].m_strDeseaseType_chr == "2")
                    {
                        //调用慢病管理
                        frmChronicDiseasesReportcard p_frmChronicDiseasesReportcard = new frmChronicDiseasesReportcard(p_objPatient, true);
                        ((System.Windows.Forms.Form)p_frmChronicDiseasesReportcard).ShowDialog();
                        // A form shown with ShowDialog is not disposed when it closes, so the card
                        // is disposed here once the modal dialog returns.
                        p_frmChronicDiseasesReportcard.Dispose();
                    }
                }
            }     
            return blnIsSaveOk;
        }

        #endregion
    }
}
