/*
 * Runs the patient search for the query form and fills its grid, along with the lookup data the
 * form needs. m_mthGetPatientInfo passes the condition text, its parameter values and types to the
 * domain object, keeps the returned array in m_objInhabitantRecordArr, and writes one grid row per
 * record, marking community-filed records in red. The remaining methods load departments and past
 * community names, or pass relevance changes and a settings lookup straight through to the domain
 * object. Set_GUI_Apperance must run first, since the methods that fill controls use m_objView.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;
using System.Data;
using System.Drawing;


namespace jalmeDor.CommunityModule
{
    internal class clsCtl_PatientQuery : clsController_Base
    {
        private frmPatientQuery m_objView;
        private clsDcl_PatientQuery m_objDomain;
        /// <summary>
        /// Results of the last successful search; each grid row's Tag points to one of these
        /// records.
        /// </summary>
        internal clsInhabitantRecord_VO[] m_objInhabitantRecordArr;
        internal DataTable m_dtDept;
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objView = (frmPatientQuery)frmMDI_Child_Base_in;
        }


        internal List<clsCommunityBaseInfo_VO> m_listCSRecord = null;

        public clsCtl_PatientQuery()
        {
            m_objDomain = new clsDcl_PatientQuery();
        }

        internal void m_mthGetDept()
        {
            // The department table arrives in m_dtDept through the out parameter; a status of zero
            // or less shows a warning.
            if (m_objDomain.m_lngGetDept(out m_dtDept) <= 0)
            {
                MessageBox.Show("获取用法失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// 获取历史社区标记记录
        /// </summary>
        internal void m_mthGetHisCommunityRecord()
        {
            string[] l_saCColumnsValue = null;
            long reVal = m_objDomain.m_lngGetHisCommunityRecords(out l_saCColumnsValue);
            if (reVal <= 0)
            {
                MessageBox.Show("获取村居记录失败", "社区健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (l_saCColumnsValue == null || l_saCColumnsValue.Length <= 0) return;
            // Names are appended to the combo box without clearing it first, so each call adds to
            // whatever is already listed.
            m_objView.m_cboCommunity.Items.AddRange(l_saCColumnsValue);
        }

        /// <summary>
        /// 获取基本信息
        /// </summary>
        internal void m_mthGetPatientInfo(string p_strCondition, object[] p_objParamsArr, DbType[] p_dtParamType, int p_intSelectType)
        {
            // The condition, parameters and select type go to the domain object unchanged; a
            // status of zero or less ends the search with an error and leaves the grid as it was.
            if (m_objDomain.m_lngGetPatientInfo(p_strCondition, p_objParamsArr, p_dtParamType, out m_objInhabitantRecordArr,p_intSelectType) <= 0)
            {
                MessageBox.Show("获取病人信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A null array means no match and keeps the previous rows; an empty array instead
            // clears the grid and reports zero records.
            if (m_objInhabitantRecordArr == null)
            {
                MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_objView.m_dgvPatientInfo.Rows.Clear();
            // One ten-element buffer is refilled for each record; Rows.Add takes its values when
            // it builds the new row.
            String[] l_strNewRow = new String[10];
            int l_intCount = 0;
            for (int i = 0; i < m_objInhabitantRecordArr.Length; i++)
            {
                l_strNewRow[0] = m_objInhabitantRecordArr[i].m_strPATIENTID_CHR;
                l_strNewRow[1] = m_objInhabitantRecordArr[i].m_strINHABITANTNAME_VCHR;
                l_strNewRow[2] = m_objInhabitantRecordArr[i].m_strPATIENTCARDID_CHR;
                l_strNewRow[3] = m_objInhabitantRecordArr[i].m_strSEX_VCHR;
                l_strNewRow[4] = m_objInhabitantRecordArr[i].m_dtmBIRTHDATE_DAT.ToString("yyyy-MM-dd");
                l_strNewRow[5] = m_objInhabitantRecordArr[i].m_strIDCARD_VCHR;
                l_strNewRow[6] = m_objInhabitantRecordArr[i].m_strPHONENUMBER_VCHR;
                // Null parts concatenate as empty strings. If any of the six structured address
                // fields has text, the column shows door plate plus door-plate number; only when
                // all six are null or empty does it fall back to the home address. For example, a
                // record with only a province set shows its door plate, which may be empty, plus
                // the number, not the home address.
                if ((m_objInhabitantRecordArr[i].m_strADDRESSPROVINCE_VCHR + m_objInhabitantRecordArr[i].m_strADDRESSCITY_VCHR + m_objInhabitantRecordArr[i].m_strADDRESSCOUNTY_VCHR + m_objInhabitantRecordArr[i].m_strADDRESSVILLAGE_VCHR + m_objInhabitantRecordArr[i].m_strADDRESSHAMLET_VCHR + m_objInhabitantRecordArr[i].m_strADDRESSDOORPLATE_VCHR) != string.Empty)
                {
                    l_strNewRow[7] = m_objInhabitantRecordArr[i].m_strADDRESSDOORPLATE_VCHR + m_objInhabitantRecordArr[i].m_strDoorPlateNum_vchr;
                }
                else
                {
                    l_strNewRow[7] = m_objInhabitantRecordArr[i].m_strHOMEADDRESS_VCHR;
                }
                l_strNewRow[8] = m_objInhabitantRecordArr[i].m_strLINKMANNAME_VCHR;
                l_strNewRow[9] = m_objInhabitantRecordArr[i].m_strLINKMANPHONENUMBER_VCHR;
                m_objView.m_dgvPatientInfo.Rows.Add(l_strNewRow);
                // A nonzero m_intSEQID_INT marks a record filed in the community system; such rows
                // turn red and are counted for the heading. Rows[i] is the row just added, because
                // the grid was cleared before the loop.
                if (m_objInhabitantRecordArr[i].m_intSEQID_INT != 0)
                {
                    m_objView.m_dgvPatientInfo.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    l_intCount++;
                }
                m_objView.m_dgvPatientInfo.Rows[m_objView.m_dgvPatientInfo.Rows.Count - 1].Tag = m_objInhabitantRecordArr[i];
            }

            // Clears the default selection, so no record looks picked until the user chooses one.
            m_objView.m_dgvPatientInfo.ClearSelection();

            m_objView.groupBox2.Text = "检索结果,红色标识为社区建档记录，黑色为门诊登记记录（共" + m_objInhabitantRecordArr.Length.ToString() + "条记录，其中已建档记录" + l_intCount.ToString() + "条）";
        }

        /// <summary>
        /// 更改关系
        /// </summary>
        internal long m_lngUpdatePatientRelevance(clsInhabitantRecord_VO objMZInhabitantVO,clsInhabitantRecord_VO objCommunityInhabitantVO,clsInhabitantRecord_VO objResult)
        {
            // Forwards both records and the result record to the domain object and returns its
            // status unchanged.
            return m_objDomain.m_lngUpdatePatientRelevance(objMZInhabitantVO,objCommunityInhabitantVO,objResult);
        }
        /// <summary>
        /// 政合不简易版保存关联关系
        /// </summary>
        internal void m_lngUpdatePatientRelevance_ZJ(clsInhabitantRecord_VO objCurrentInhabitantVO1, clsInhabitantRecord_VO objCurrentInhabitantVO2)
        {
            // Forwards the two records; the domain call's return value is not passed back.
            m_objDomain.m_lngUpdatePatientRelevance_ZJ(objCurrentInhabitantVO1, objCurrentInhabitantVO2);
        }
        /// <summary>
        /// 1判断只有执合才执行关联关系回写，其他情况不管
        /// </summary>
        internal long m_lngGetSystemFunctionSettingOutStatus(string p_strID1,string p_strID2,out long p_lngValue)
        {
            // Returns the domain status; the setting value comes back through p_lngValue.
            return m_objDomain.m_lngGetSystemFunctionSettingOutStatus(p_strID1,p_strID2,out p_lngValue);
        }
    }
}
