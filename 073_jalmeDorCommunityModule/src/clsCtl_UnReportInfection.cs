/*
 * Lists infection cases not yet reported and starts a report for one of them.
 * m_mthGetUnReportInfection reads the view's _m_blnIsCanReport flag, so Set_GUI_Apperance must run
 * first. It loads rows either for the logged-in employee or for everyone, and binds them to the
 * grid. m_blnReReport checks one patient's diagnoses for one infection id against the aliases
 * already reported and shows those aliases. When there are diagnoses, it then loads the patient
 * and hands off to m_blnShowReportForm, which opens one report dialog per distinct infectious
 * diagnosis.
 */
using System;
using System.Text;
using System.Data;
using jalmeDor.CommunitySystemVO;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
namespace jalmeDor.CommunityModule
{
    internal class clsCtl_UnReportInfection:clsController_Base
    {
        private frmUnReportInfection m_objView;

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            m_objView = (frmUnReportInfection)frmMDI_Child_Base_in; 
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }
        private clsDcl_UnReportInfection m_objDomain;
        public clsCtl_UnReportInfection()
        {
            m_objDomain = new clsDcl_UnReportInfection();
        }
         internal DataTable m_dtResult=null;
        internal void m_mthGetUnReportInfection() 
        {
          // A reporting user sees only their own cases, so the doctor filter is hidden; otherwise
          // the report button is hidden and the unscoped query is used.
          if(m_objView._m_blnIsCanReport==true)
          {
              m_objView.m_chkDoctor.Visible = false;
              m_objView.m_txtDoctorName.Visible = false;
              m_objDomain.m_lngGetUnReportInfection(m_objView.LoginInfo.m_strEmpID, out m_dtResult);
          }
          else
          {
              m_objView.toolStrip1.Items["tlsReport"].Visible = false;
              m_objDomain.m_lngGetUnReportInfection(out m_dtResult);
          }
            // The domain's return code is not checked here; only a null table gives the message,
            // and an empty table is still bound to the grid.
            if (m_dtResult == null)
            {
                MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Sorting the default view needs a seqid_int column in the result and shows the
                // highest seqid_int first.
                m_dtResult.DefaultView.Sort = "seqid_int desc";
                m_objView.m_dgvInfRecords.DataSource = m_dtResult;
            }
        }

        public bool m_blnReReport(string p_strPatientId, long p_lngInfectionId)
        {
            bool blnReport = false;
            // The domain calls take arrays of infection ids, so the single id is wrapped in a
            // one-element array.
            long[] lngInfectionId = { p_lngInfectionId };
            if (string.IsNullOrEmpty(p_strPatientId)) return blnReport;
            if (lngInfectionId == null || lngInfectionId.Length == 0) return blnReport;

            //获取传染病/慢病疑似诊断信息
            clsInfectionICD_VO[] objInfectionICDVOArr = null;
           long[] _m_lngHepatitisId=null;
            Object objValue = null;
            try 
            {
                // Parameter 8006 for the current hjalriria: "0" leaves _m_lngHepatitisId null,
                // otherwise it is split on ';' and each part parsed, e.g. "3;7" gives {3, 7}.
                objValue = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("8006", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (objValue.ToString() != "0") {
                    string[] strVirusId = objValue.ToString().Trim().Split(';');
                    _m_lngHepatitisId = new long[strVirusId.Length];
                    for (int i = 0; i < _m_lngHepatitisId.Length; i++) {
                        _m_lngHepatitisId[i] = Convert.ToInt64(strVirusId[i]);
                    }
                }
            } catch (System.Exception ex) {
                string s = ex.Message;
                MessageBox.Show("获取系统参数失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return blnReport;
            }
            // A result of zero or below aborts with false; the id list from the parameter is
            // passed even when it is null.
            if (m_objDomain.m_lngGetDiseaseTypeAndICD(p_strPatientId, lngInfectionId,_m_lngHepatitisId, out objInfectionICDVOArr) <= 0)
            {
                MessageBox.Show("判断诊断是否传染病/慢病失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return blnReport;
            }
           
            StringBuilder sbb = new StringBuilder(64);
            clsInfectionAlias_VO[] objInfectionAlias = null;
            // The alias lookup's return code is not checked; a null alias array just means nothing
            // is listed as already reported.
            m_objDomain.m_lngGetInfectionAlias(lngInfectionId, out objInfectionAlias);
            long lngId = 0;
              // With diagnoses, only aliases that match none of them are listed and the method
              // goes on to open forms; with no diagnoses, every alias is listed and the method
              // always returns false.
              if(objInfectionICDVOArr!=null&&objInfectionICDVOArr.Length!=0)
              {
                  if(objInfectionAlias!=null&&objInfectionAlias.Length!=0)
                  {
                  //已报告
                      bool blnFlag=true;
                      lngId=0;
                  for (int i = 0; i < objInfectionAlias.Length; i++)
                  {
                      blnFlag = true;
                      for (int j = 0; j < objInfectionICDVOArr.Length;j++ )
                      {
                          // blnFlag stays true only when this alias's infection id matches no
                          // diagnosis's infection id.
                          if(objInfectionAlias[i].m_lngInfectionID==objInfectionICDVOArr[j].m_lngInfectiondesease_int)
                          {
                              blnFlag=false;
                              break;
                          }
                      }
                      if(blnFlag)
                      {
                           // Consecutive aliases with the same infection id are joined with a
                           // backslash on one line, e.g. (5,A),(5,B),(9,C) gives "【A】\【B】" then
                           // "【C】" on a new line.
                           if (objInfectionAlias[i].m_lngInfectionID == lngId)
                              sbb.Append(@"\").Append("【" + objInfectionAlias[i].m_strInfectionAlias + "】");
                          else
                          sbb.Append(Environment.NewLine).Append("【" + objInfectionAlias[i].m_strInfectionAlias + "】");
                      }
                      // lngId is updated even for aliases that were not listed, so grouping
                      // follows the raw alias order.
                      lngId = objInfectionAlias[i].m_lngInfectionID;
                  }
                  // The message is informational only; the method still continues to load the
                  // patient and open report forms.
                  if (!string.IsNullOrEmpty(sbb.ToString()))
                  {
                      MessageBox.Show("该患者已上报过" + Environment.NewLine + sbb.ToString() + Environment.NewLine + "报告卡！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                  }
                  }
              }
              else
              {
                  //已报告
                  lngId = 0;
                  for (int i = 0; objInfectionAlias != null && i < objInfectionAlias.Length; i++)
                  {
                      if (objInfectionAlias[i].m_lngInfectionID == lngId)
                          sbb.Append(@"\").Append("【" + objInfectionAlias[i].m_strInfectionAlias + "】");
                      else
                      sbb.Append(Environment.NewLine).Append("【" + objInfectionAlias[i].m_strInfectionAlias + "】");
                      lngId = objInfectionAlias[i].m_lngInfectionID;
                  }
                  if (!string.IsNullOrEmpty(sbb.ToString()))
                  {
                      MessageBox.Show("该患者已上报过" + Environment.NewLine + sbb.ToString() + Environment.NewLine + Environment.NewLine + "报告卡！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                  
                  }
                  return blnReport;
               }
            
            //获取病人信息
            clsInfectPatientInfo_VO objPatient = null;
            if (m_objDomain.m_lngGetInfectionPatientInfo(p_strPatientId, out objPatient) <= 0)
            {
                MessageBox.Show("获得病人信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return blnReport;
            }

            // A successful call that yields no patient returns false without any message.
            if (objPatient == null) { return blnReport; }
            
            //打开上报窗体
            blnReport = m_blnShowReportForm(objPatient, objInfectionICDVOArr); 
            return blnReport;
       }
        /// <summary>
        /// 打开上报窗体
        /// </summary>
        private bool m_blnShowReportForm(clsInfectPatientInfo_VO p_objPatient, clsInfectionICD_VO[] p_objRecordArr)
        {
            // p_objRecordArr must be non-null; the only caller passes it after checking it is
            // non-empty.
            bool blnReport = false;
            string strInfectionId = string.Empty;
            clsInfectionRecord_VO objDoubtRecord;
            for (int i = 0; i < p_objRecordArr.Length; i++)
            {
                // The same patient object is overwritten for each record, so a form built from it
                // sees the current record's ICD code and infection id.
                p_objPatient.m_strDeseaseICD = p_objRecordArr[i].m_strICDCode_vchr;
                p_objPatient.m_strDeseaseDict = p_objRecordArr[i].m_lngInfectiondesease_int.ToString();
                // Only back-to-back duplicates are skipped, e.g. ids 4,4,6,4 open forms for 4, 6
                // and 4; the ICD fields are already overwritten before the skip.
                if (p_objPatient.m_strDeseaseDict == strInfectionId) { continue; }
                strInfectionId = p_objPatient.m_strDeseaseDict;
                //传染病类型
                if (p_objRecordArr[i].m_strDeseaseType_chr == "1")
                {
                    // A failed doubt-record lookup skips this record silently; on success a found
                    // doubt record pre-fills the form, otherwise the patient data does.
                    if (m_objDomain.m_lngGetDoubtRecord(p_objPatient.m_strPatientId, (int)p_objRecordArr[i].m_lngInfectiondesease_int,out objDoubtRecord)>0)
                    {
                        //是否有传染病疑似记录
                        frmInfectionRecord objInfectionRecord;
                        if (objDoubtRecord != null)
                        { objInfectionRecord = new frmInfectionRecord(objDoubtRecord, strInfectionId); }
                        else
                        { objInfectionRecord = new frmInfectionRecord(p_objPatient); }
                        // Any other dialog result leaves blnReport as it was, so one Yes is enough
                        // for the method to return true.
                        if (objInfectionRecord.ShowDialog() == DialogResult.Yes) 
                        {
                            blnReport = true ;
                        }
                        objInfectionRecord.Dispose();
                    }
                }
             }

            return blnReport;
        }
    }
}
