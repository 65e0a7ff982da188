/*
 * Controller for the resident death medical certificate form. It loads dictionary and employee
 * tables, reads settings and death records through the domain object, saves and updates
 * certificates, and looks up ICD codes by disease name. The loaders store their results in fields
 * (m_dtDictSet, p_dtbSource, m_objInfecRtVO, Death) rather than returning them. On a status of
 * zero or below they show a message box instead of throwing. m_objCurrentInhabitantVo must be set
 * before m_mthGetInhabitantDieInfo is called.
 */
using System.Data;
using System.Windows.Forms;
using jalmeDor;


namespace jalmeDor.CommunityModule
{
    public class clsCtl_InhabitantdieProve : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// The hosting form must be a frmInhabitantdieProve, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objView = (frmInhabitantdieProve)frmMDI_Child_Base_in;
        }
        private frmInhabitantdieProve m_objView;
        /// <summary>
        /// Filled by m_mthGetInhabitantDieInfo with the current resident's certificate.
        /// </summary>
        internal jalmeDor.CommunitySystemVO.clsInhabitantdieProveVO m_objInfecRtVO;//用以界面间传递数据
        private clsDcl_InhabitantdieProve m_objDomain;
        /// <summary>
        /// All death records of one resident, filled by m_mthGetInhabitantDeathInfo and replaced on
        /// each call.
        /// </summary>
        internal jalmeDor.CommunitySystemVO.clsInhabitantdieProveVO[] Death;////居民死亡信息领域对象
        /// <summary>
        /// Resident whose code m_mthGetInhabitantDieInfo queries; it must be assigned before that
        /// call.
        /// </summary>
        internal jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO m_objCurrentInhabitantVo;



        /// <summary>
        /// Dictionary text table filled by m_mthGetDictSet.
        /// </summary>
        public DataTable m_dtDictSet;

        /// <summary>
        /// Employee table filled by m_lngGetEmployee.
        /// </summary>
        public DataTable p_dtbSource;
        public clsCtl_InhabitantdieProve()
        {
            m_objDomain = new clsDcl_InhabitantdieProve();
        }


        #region 接收字典内容
        /// <summary>
        /// 取文字字典内容
        /// </summary>
        internal void m_mthGetDictSet()
        {
          
            // A status of zero or below counts as failure: the message is shown and the method
            // returns.
            if (m_objDomain.m_lngGetDictSet(out m_dtDictSet) <= 0)
            {
                MessageBox.Show("获取基本内容失败!", "居民死亡医学证明书", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

        }

        /// <summary>
        /// Returns nothing; callers read the employee rows from p_dtbSource after the call.
        /// </summary>
        public void m_lngGetEmployee()
        {
            long lngRes = 0;
            lngRes = m_objDomain.m_lngGetEmployee(out p_dtbSource);
            if (lngRes <= 0)
            {
                System.Windows.Forms.MessageBox.Show("获取员工信息失败！", "居民死亡医学证明书", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);

            }           
        }
        #endregion

             
        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="p_intSetStatus"></param>
        /// <param name="p_chrSetID"></param>
        /// <param name="p_chrModuleID"></param>
         internal void m_mthGetVersionSetting(out long p_intSetStatus, string p_chrSetID, string p_chrModuleID)
        {
            // The out value comes straight from the domain call. On a failing status the message
            // appears, but the value is still passed out as the domain set it.
            if (m_objDomain.m_lngGetSystemFunctionSettingOutStatus(out p_intSetStatus, p_chrSetID, p_chrModuleID) <= 0)
            {
                MessageBox.Show("获取参数失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }

        }

        #region 获取死亡信息
        

        /// <summary>
        /// 读取居民死亡信息
        /// </summary>
        internal void m_mthGetInhabitantDieInfo()
        {
           
            // Reads the code from m_objCurrentInhabitantVo, so a null current resident throws
            // NullReferenceException here.
            if (m_objDomain.m_lngGetInhabitantDieInfo(m_objCurrentInhabitantVo.m_strINHABITANTCODE_CHR, out m_objInfecRtVO) <= 0)
            {
                MessageBox.Show("获取居民死亡证明信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

       
     #endregion 

        #region "获取某居民所有死亡记录并显示在listview中"


        /// <summary>
        ///4。获取居民死亡信息
        /// </summary>
       
        internal void m_mthGetInhabitantDeathInfo(string p_strInhabitantCode, com.obsania.jalmeDor.CommunityModule.Viewer.frm_SelectDeathProve p_frmDeathView)
        {
            // On a failing status the method returns before touching the form.
            if (m_objDomain.m_lngGetInhabitantDeathInfo(p_strInhabitantCode, out Death) <= 0)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Builds one ListViewItem per record, with its column texts in a fixed order. Each
            // item keeps its record in Tag so it can be traced back to its VO.
            ListViewItem[] lvItems = new ListViewItem[Death.Length];
            for (int i = 0; i < Death.Length; i++)
            {
                lvItems[i] = new ListViewItem(new string[] {Death[i].m_strName, 
                        Death[i].m_strSex,
                        Death[i].m_strMarried,
                        Death[i].m_strIDCard,
                        Death[i].m_strRacr,
                        Death[i].m_strCulture,
                        Death[i].m_strEmployer, 
                        Death[i].m_strOccupation,
                        Death[i].m_strBirth,
                        Death[i].m_strRELATIONERNAME_VCHR,
                        Death[i].m_strBEFOREDIEINWHERE_VCHR,
                        Death[i].m_strPERMANENTADDRESS_VCHR,
                        Death[i].m_strDieaddress_int,
                        Death[i].m_strLEADDIEREASONSAAA_VCHR,
                        Death[i].m_strLEADAAASICKBBB_VCHR,
                        Death[i].m_strLEADBBBSICKORSITUACTION_VCHR,
                        Death[i].m_strORTHERLEADTODIEREASON_VCHR,
                        Death[i].m_strLEADAAADATE_VCHR,
                        Death[i].m_strLEADBBBDATE_VCHR,
                        Death[i].m_strLEADCCCDATE_VCHR,
                        Death[i].m_strFIRSTICDCODE_VCHR,
                        Death[i].m_strSECONDICDCODE_VCHR,

                        Death[i].m_strHIGHDIAGNOSEORG_INT,
                        Death[i].m_datDeathDate,
                        Death[i].m_strDOCSIGN,
                        Death[i].m_strDIEREASON_VCHR,
                        Death[i].m_strICDCODE_VCHR,
                        Death[i].m_strSTATID_VCHR,
                        Death[i].m_strMARREASON_VCHR,
                        Death[i].m_strECODE_VCHR,
                        Death[i].m_strSTATSEQID_VCHR
                        
                });
                lvItems[i].Tag = Death[i];


            }

            // The text boxes are filled from the first record only, so a success status is
            // expected to come with at least one record.
            p_frmDeathView.txt_xm.Text = Death[0].m_strName;
            p_frmDeathView.txt_xb.Text = Death[0].m_strSex;
            p_frmDeathView.txt_hyzk.Text = Death[0].m_strMarried;
            p_frmDeathView.txt_sfzh.Text = Death[0].m_strIDCard;
            p_frmDeathView.txt_mz.Text = Death[0].m_strRacr;
            p_frmDeathView.txt_whcd.Text = Death[0].m_strCulture;
            p_frmDeathView.txt_gzdw.Text = Death[0].m_strEmployer;
            p_frmDeathView.txt_zy.Text = Death[0].m_strOccupation;
            p_frmDeathView.txt_csrq.Text = Death[0].m_strBirth;
            p_frmDeathView.txt_tbrq.Text = Death[0].m_datREPORTDATE_VCHR;
            p_frmDeathView.txt_swrq.Text = Death[0].m_datDeathDate.ToString();
            p_frmDeathView.txt_swdd.Text = Death[0].m_strDieaddress_int;
            p_frmDeathView.txt_lxr.Text = Death[0].m_strRELATIONERNAME_VCHR;
            p_frmDeathView.txt_lxfs.Text = Death[0].m_strBEFOREDIEINWHERE_VCHR;
            p_frmDeathView.txt_hkdz.Text = Death[0].m_strPERMANENTADDRESS_VCHR;
            p_frmDeathView.txt_zjdzA.Text = Death[0].m_strLEADDIEREASONSAAA_VCHR;
            p_frmDeathView.txt_BYA.Text = Death[0].m_strLEADAAASICKBBB_VCHR;
            p_frmDeathView.txt_CYB.Text = Death[0].m_strLEADBBBSICKORSITUACTION_VCHR;
            p_frmDeathView.txt_qtzd.Text = Death[0].m_strORTHERLEADTODIEREASON_VCHR;

            p_frmDeathView.txt_aTime.Text = Death[0].m_strLEADAAADATE_VCHR;
            p_frmDeathView.txt_bTime.Text = Death[0].m_strLEADBBBDATE_VCHR;
            p_frmDeathView.txt_cTime.Text = Death[0].m_strLEADCCCDATE_VCHR;
            p_frmDeathView.txt_AICD.Text = Death[0].m_strFIRSTICDCODE_VCHR;
            p_frmDeathView.txt_BICD.Text = Death[0].m_strSECONDICDCODE_VCHR;

            p_frmDeathView.txt_CICD.Text = Death[0].m_strTHIRDICDCODE_VCHR;
            p_frmDeathView.txt_fbDieJG.Text = Death[0].m_strLEADOTHERSICKDATE_VCHR;

            p_frmDeathView.txt_zgzddw.Text = Death[0].m_strHIGHDIAGNOSEORG_INT;
            p_frmDeathView.txt_zgzdyj.Text = Death[0].m_strHIGHACCORDING_INT;
            p_frmDeathView.txt_ysqm.Text = Death[0].m_strDOCSIGN;
            p_frmDeathView.txt_gbswyy.Text = Death[0].m_strDIEREASON_VCHR;
            p_frmDeathView.txt_gbswyyicd.Text = Death[0].m_strICDCODE_VCHR;
            p_frmDeathView.txt_gbswyy_flh.Text = Death[0].m_strSTATID_VCHR;
            p_frmDeathView.txt_zdyy.Text = Death[0].m_strMARREASON_VCHR;
            p_frmDeathView.txt_zdyy_eid.Text = Death[0].m_strECODE_VCHR;
            p_frmDeathView.txt_zdyy_flh.Text = Death[0].m_strSTATSEQID_VCHR;
                        
            return;
        }
  


        #endregion


        #region 保存数据
        internal long m_lngInsertInhabitantdieProve(out int p_strRecordID, jalmeDor.CommunitySystemVO.clsInhabitantdieProveVO p_objCureVO)
        {
            long lngRes = 0;

            // Passes the domain's status and new record id through unchanged. No message is shown
            // here, so the caller must check the result.
            lngRes = m_objDomain.m_lngInsertInhabitantdieProve(out p_strRecordID, p_objCureVO);
            return lngRes;
        }
      #endregion

        #region 更新数据
        internal long m_lngUpdateInhabitantdieProve(jalmeDor.CommunitySystemVO.clsInhabitantdieProveVO m_objInhabitantProVO)
        {
            long lngRes = 0;

            // Returns the domain's status unchanged, with no message; the caller checks it.
            lngRes = m_objDomain.m_lngUpdateInhabitantdieProve(m_objInhabitantProVO);
            return lngRes;
        }

        #endregion 

        #region 通过疾病名称获取ICD编码
        /// <summary>
        /// 根据名称获取编码,
        /// -1处发异常
        /// 0无数据
        /// 1正常
        /// </summary>
        /// <param name="p_strDiseaseName"></param>
        /// <param name="p_strResultArr"></param>
        /// <returns></returns>
        internal int m_intFindICDCodeByName(string p_strDiseaseName,out string[] p_strResultArr)
        {
            // Result codes as the code sets them: -1 when the lookup fails or finds no rows, 1
            // when a code is chosen, and 0 only when the user closes the selection dialog without
            // OK.
            int l_intResult = 0;
            p_strResultArr = null;
            DataTable dtResult = null;
            if (m_objDomain.m_lngGetICDByName(p_strDiseaseName, out dtResult) <= 0)
            {
                System.Windows.Forms.MessageBox.Show("获取ICD编码失败", "居民死亡医学证明", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);

                l_intResult = -1;
                return l_intResult;
            }
            if (dtResult != null && dtResult.Rows.Count > 0)
            {
                if (dtResult.Rows.Count == 1)
                {//只有一个条记录，直接返回该条记录

                    // A single match is returned directly from its first two columns, in column
                    // order.
                    p_strResultArr = new string[2];
                    p_strResultArr[0] = dtResult.Rows[0][0].ToString();
                    p_strResultArr[1] = dtResult.Rows[0][1].ToString();
                    l_intResult = 1;

                }
                else
                {//唤出form进行选择

                    // The array is created before the dialog and passed by ref, so the dialog can
                    // fill it. On OK its contents are returned as the dialog left them.
                    p_strResultArr = new string[2];
                    frmICDSelected icdselect = new frmICDSelected(dtResult, ref p_strResultArr);
                    if (icdselect.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        l_intResult = 1;
                    }
                    else
                    {
                        // Cancelling sets the output to null, so callers never see a partial
                        // choice.
                        p_strResultArr = null;
                        l_intResult = 0;
                    }
                }

            }
            else//长度不大于0或者未查询到
            {
                // A null or empty table also yields -1, the same as a failed lookup, but no
                // message is shown for it.
                l_intResult = -1;
                
            }
            return l_intResult;

        }
        #endregion

    }
}
