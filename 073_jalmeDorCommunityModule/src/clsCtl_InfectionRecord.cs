/*
 * Drives the infection report entry form: it loads a dictionary table and an employee table for
 * lookups, and saves the report the form fills in. m_lngSaveReport reads a value object from the
 * form and inserts it (no sequence id yet) or updates it. After a save succeeds it caches the
 * record and its keys in the controller fields. m_mthProcessPropmtDialog then uses that cached
 * record to open extra forms listed in a per-infection configuration, built by reflection, and
 * records a commit link. Set_GUI_Apperance must run first, because most methods use the form
 * reference it stores.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystem;
using jalmeDor.Base.Ehr.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.CommunityModule
{
    /*****************************************************************************
     * 类 名 称    : clsCtl_InfectionRecord
     * 文件名      : clsCtl_InfectionRecord.cs
     * 功能说明    : 对传染病录入窗口对象层，窗口控制/窗体之间控制
     *****************************************************************************/
    public class clsCtl_InfectionRecord : clsController_Base
    {
        /// <summary>
        /// 窗体对象层。
        /// </summary>
        private frmInfectionRecord m_objView;

        /// <summary>
        /// Patient details for a new report, set from outside. When present, m_lngSaveReport takes
        /// the ICD code and patient id from it, and m_mthGetNotInfectionVO builds a not-infection
        /// record from it. When null, those steps fall back to _m_objRecord or produce nothing.
        /// </summary>
        public clsInfectPatientInfo_VO _m_objPatientInfo;

        /// <summary>
        /// The last record saved by m_lngSaveReport. It is replaced on every successful save,
        /// compared against to skip unchanged updates, and read without a null check by
        /// m_mthProcessPropmtDialog, so a save must come first.
        /// </summary>
        internal clsInfectionRecord_VO _m_objRecord;

        internal clsInfectionRecord_VO _m_objOldRecord;

        /// <summary>
        /// Filled by m_mthGetDictSet. The lookup helpers read its dictseqid_chr, dictname_vchr and
        /// dictkind_chr columns and return an empty string while it is null or empty.
        /// </summary>
        internal DataTable m_dtDictSet;

        /// <summary>
        /// Filled by m_lngGetEmployee and read by m_strReturnDoctorName through the empid_chr and
        /// lastname_vchr columns.
        /// </summary>
        public DataTable m_dtEmployee;

        private clsDcl_InfectionRecord m_objDomain;

        /// <summary>
        /// Together with m_strRecordDate and m_lngSeqID, holds the keys of the saved record. They
        /// are set after each successful save, so later saves update the same row.
        /// </summary>
        internal string m_strPatientID;

        /// <summary>
        /// An empty value means nothing has been saved yet. m_lngSaveReport then builds the keys
        /// from the patient info or the cached record instead of from these fields.
        /// </summary>
        internal string m_strRecordDate;

        /// <summary>
        /// A value of -1 (or any value &lt;= 0) means not inserted yet. m_lngSaveReport inserts in
        /// that case and updates otherwise.
        /// </summary>
        internal long m_lngSeqID;

        /// <summary>
        /// Passed as the first argument of m_lngUpdateCommitID in the modification branch of
        /// m_mthProcessPropmtDialog. It starts at -1 and nothing in this class changes it.
        /// </summary>
        internal long m_lngPreSeqId;

        /// <summary>
        /// Stores the form reference used by the other methods. The cast throws
        /// InvalidCastException if the form is not a frmInfectionRecord.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in); 
            
            m_objView = (frmInfectionRecord)frmMDI_Child_Base_in;
        }

        #region 传染病Control层
        public clsCtl_InfectionRecord()
        {
            m_objDomain = new clsDcl_InfectionRecord();

            m_strPatientID = string.Empty;
            m_strRecordDate = string.Empty;
            m_lngSeqID = -1;
            m_lngPreSeqId = -1;
        }

        /// <summary>
        /// A result &lt;= 0 only shows a message. m_dtDictSet may then be null, and every
        /// dictionary lookup returns an empty string.
        /// </summary>
        internal void m_mthGetDictSet()
        {
            long lngRes = 0;

            lngRes = m_objDomain.m_lngGetDictSet(out m_dtDictSet);

            if (lngRes <= 0)
            {
                MessageBox.Show("获取基本内容失败!", "传染病报告", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns an empty string for an id &lt;= 0, for a missing table, or when the id matches
        /// zero rows or more than one row. For example, id 12 filters on "dictseqid_chr = 12" and
        /// returns that row's dictname_vchr.
        /// </summary>
        internal string m_strReturnDictName(long p_lngSeqId)
        {
            string strReturn = "";

            if (p_lngSeqId <= 0)
            {
                return strReturn;
            }

            if ((m_dtDictSet != null) && (m_dtDictSet.Rows.Count > 0))
            {
                DataRow[] m_drRow = m_dtDictSet.Select("dictseqid_chr = " + p_lngSeqId.ToString());
                if ((m_drRow != null) && (m_drRow.Length == 1))
                {
                    strReturn = m_drRow[0]["dictname_vchr"].ToString();
                }
            }
            return strReturn;
        }

        /// <summary>
        /// Same matching rules as m_strReturnDictName, but it returns dictkind_chr.
        /// m_mthGetInfection uses that value as the next sequence id to look up.
        /// </summary>
        internal string m_strReturnDictKind(long p_lngSeqId)
        {
            string strReturn = "";

            if (p_lngSeqId <= 0)
            {
                return strReturn;
            }

            if ((m_dtDictSet != null) && (m_dtDictSet.Rows.Count > 0))
            {
                DataRow[] m_drRow = m_dtDictSet.Select("dictseqid_chr = " + p_lngSeqId.ToString());
                if ((m_drRow != null) && (m_drRow.Length == 1))
                {
                    strReturn = m_drRow[0]["dictkind_chr"].ToString();
                }
            }
            return strReturn;
        }

        /// <summary>
        /// Reverse lookup from name to sequence id, returned as a string. Single quotes are doubled
        /// for the filter syntax, so a'b becomes 'a''b'. Duplicate names give an empty result.
        /// </summary>
        internal string m_strReturnDictValue(string m_strDictName)
        {
            string strReturn = "";

            if (string.IsNullOrEmpty(m_strDictName))
                return strReturn;

            if ((m_dtDictSet != null) && (m_dtDictSet.Rows.Count > 0))
            {
                DataRow[] m_drRow = m_dtDictSet.Select("dictname_vchr = '" + m_strDictName.Replace("'", "''") + "'");
                if ((m_drRow != null) && (m_drRow.Length == 1))
                {
                    strReturn = m_drRow[0]["dictseqid_chr"].ToString();
                }
            }
            return strReturn;
        }

        /// <summary>
        /// Returns an empty string when m_lngGetEmployee has not loaded a table or when the id does
        /// not match exactly one row.
        /// </summary>
        internal string m_strReturnDoctorName(string p_strDoctorId)
        {
            string strReturn = "";
            if (string.IsNullOrEmpty(p_strDoctorId))
                return strReturn;

            if ((m_dtEmployee != null) && (m_dtEmployee.Rows.Count > 0))
            {
                DataRow[] m_drRow = m_dtEmployee.Select("empid_chr = '" + p_strDoctorId.Replace("'", "''") + "'");
                if ((m_drRow != null) && (m_drRow.Length == 1))
                {
                    strReturn = m_drRow[0]["lastname_vchr"].ToString();
                }
            }
            return strReturn;
        }

        /// <summary>
        /// Despite its name it returns nothing. A failure only shows a message and can leave
        /// m_dtEmployee null.
        /// </summary>
        public void m_lngGetEmployee()
        {
            long lngRes = 0;

            lngRes = m_objDomain.m_lngGetEmployee(out m_dtEmployee);

            if (lngRes <= 0)
            {
                MessageBox.Show("获取员工信息失败！", "传染病报告", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns the domain result; a value &gt; 0 means success. An update skipped because
        /// nothing changed also returns 1.
        /// </summary>
        internal long m_lngSaveReport()
        {
            clsInfectionRecord_VO m_objVO = null;

            //从界面获取数据
            m_objView.m_mthGetVOFromView(out m_objVO);

            // Operation type 2 is a new report, so the keys come from the patient info, else from
            // the cached record. The record date is stamped with the current time and the report
            // is marked unchecked. Operation type 1 copies the keys and the date from the cached
            // record and marks it checked.
            if (string.IsNullOrEmpty(m_strRecordDate))
            {
                if (m_objView._m_intOpType == 2)
                {
                    if (_m_objPatientInfo != null)
                    {
                        m_objVO.m_strInfectionICD = _m_objPatientInfo.m_strDeseaseICD;
                        m_objVO.m_strPatientID_chr = _m_objPatientInfo.m_strPatientId;
                    }
                    else if (_m_objRecord != null)
                    {
                        m_objVO.m_strInfectionICD = _m_objRecord.m_strInfectionICD;
                        m_objVO.m_strPatientID_chr = _m_objRecord.m_strPatientID_chr;
                    }
                    m_objVO.m_strRecordDate_dat = DateTime.Now.ToString("yyyy年MM月dd日 HH时mm分ss秒");
                    m_objVO.m_intReportHasChecked_int = 0;
                }
                else if (m_objView._m_intOpType == 1)//按病人检索
                {
                    if (_m_objRecord != null)
                    {
                        m_objVO.m_strInfectionICD = _m_objRecord.m_strInfectionICD;
                        m_objVO.m_strPatientID_chr = _m_objRecord.m_strPatientID_chr;
                        m_objVO.m_strRecordDate_dat = _m_objRecord.m_strRecordDate_dat;
                        m_objVO.m_intReportHasChecked_int = 1;
                    }

                }
            }
            else
            {
                // A record was already saved in this session, so the stored patient id, date and
                // sequence id are reused and the save targets the same row.
                m_objVO.m_strInfectionICD = _m_objRecord.m_strInfectionICD;
                m_objVO.m_strPatientID_chr = m_strPatientID;
                m_objVO.m_strRecordDate_dat = m_strRecordDate;
                m_objVO.m_lngSeqId_int = m_lngSeqID;
            }

            long m_lngRes = 1;
            // The insert writes the new sequence id back into the value object through the out
            // parameter. The update is skipped when m_mthEquals finds the value object unchanged
            // from _m_objRecord.
            if (m_lngSeqID <= 0)
            {
                m_lngRes = m_objDomain.m_lngSaveReport(m_objVO, out m_objVO.m_lngSeqId_int);
            }
            else
            {
                if (!m_objVO.m_mthEquals(_m_objRecord))
                    m_lngRes = m_objDomain.m_lngUpdateReport(m_objVO);
            }

            // Caching the saved record and its keys makes the next call update rather than insert,
            // and enables the commit button. If the form is in correction mode with a positive id
            // to correct, the new record is linked to that id. The mode flag is cleared only when
            // linking succeeds, so a later save tries again.
            if (m_lngRes > 0)
            {
                _m_objRecord = m_objVO;
                m_strRecordDate = m_objVO.m_strRecordDate_dat;
                m_lngSeqID = m_objVO.m_lngSeqId_int;
                m_strPatientID = m_objVO.m_strPatientID_chr;

                m_objView.m_cmdCommit.Enabled = true;
                if (m_objView.m_blnIsCorrent)
                {
                    if (m_objView.m_lngNeedCorrentID > 0)
                    {
                        if (m_objDomain.m_lngCurrentReport(m_objVO.m_lngSeqId_int, m_objView.m_lngNeedCorrentID) > 0)
                        {
                            m_objView.m_blnIsCorrent = false;
                        }
                    }
                }
            }

            return m_lngRes;
        }

        /// <summary>
        /// Returns true only when all configured extra forms are accepted and the commit link is
        /// stored, or when the system parameter check skips the forms. Cancelling a form or hitting
        /// an exception returns false.
        /// </summary>
        internal bool m_mthProcessPropmtDialog(int p_intOpType)
        {
            bool blnReturn = false;

            int intReportType = _m_objRecord.m_intReportType_int;

            DateTime dtmIlldate = DateTime.MinValue;
            // For report type 2, looks up the patient's first record date for this infection,
            // using a non-zero node id in place of the content id. That date is later passed to
            // the extra forms.
            if (intReportType == 2)
            {
                int intInfection = _m_objRecord.m_intInfectioncontent_int;
                if (_m_objRecord.m_intInfectionNode_int != 0)
                {
                    intInfection = _m_objRecord.m_intInfectionNode_int;
                }
                m_objDomain.m_lngGetFirstRecordDate(_m_objRecord.m_strPatientID_chr, intInfection, out dtmIlldate);
            }

            // A positive node id takes precedence over the content id for choosing the
            // configuration. For example, node 0 and content 7 give id 7.
            int intInfectionId = 0;
            if (_m_objRecord.m_intInfectionNode_int > 0)
            {
                intInfectionId = _m_objRecord.m_intInfectionNode_int;
            }
            else
            {
                intInfectionId = _m_objRecord.m_intInfectioncontent_int;
            }

            /*
             * 1.计划免疫疑似病例判断表单弹出
             * 订制表单选择判断
             */
            string strConfig = Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("8005", Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            clsInfectionConfig_VO[] m_objConfigVO = null;

            bool blnContinue = true;

            long lngRes = 0;
            int i = 0;

            if (!string.Equals(strConfig, "0") && _m_objRecord.m_intIllType2_int == 2 && _m_objRecord.m_dtmBirthday_dat.AddYears(15) < DateTime.Now && string.Equals(intInfectionId.ToString(), strConfig))
            {
                blnReturn = true;
            }
            else
            {
                // Each configuration entry names an assembly and a type. They are instantiated in
                // order and shown as dialogs.
                lngRes = m_objDomain.m_lngGetInfectionConfig(intInfectionId, out m_objConfigVO);
                if (lngRes > 0 && m_objConfigVO != null && m_objConfigVO.Length > 0)
                {
                    try
                    {
                        clsCtl_Public m_objObjectCreator = new clsCtl_Public();
                        // Default constructor arguments are patient id, record date, operation
                        // type, a flag, and record date again. Convert.ToDateTime needs the stored
                        // date string to parse. A new report of type 1 passes only the record
                        // object. Type 2 sets slot 2 to 2, slot 3 to true and slot 4 to the
                        // first-record date. Any other operation passes 1 and true. A new report
                        // with another report type leaves the arguments null.
                        object[] objObjs = new object[] { _m_objRecord.m_strPatientID_chr, Convert.ToDateTime(_m_objRecord.m_strRecordDate_dat), p_intOpType, false, Convert.ToDateTime(_m_objRecord.m_strRecordDate_dat) };
                        object[] m_objConstructArgs = null;
                        if (p_intOpType == 2)
                        {
                            if (intReportType == 1)//如果传染病添加报告则直接传参
                            {
                                m_objConstructArgs = new object[] { _m_objRecord };
                            }
                            else if (intReportType == 2)
                            {
                                objObjs[2] = 2;
                                objObjs[3] = true;
                                objObjs[4] = dtmIlldate;
                                m_objConstructArgs = objObjs;
                            }
                        }
                        else
                        {
                            objObjs[2] = 1;
                            objObjs[3] = true;
                            m_objConstructArgs = objObjs;
                        }

                        object m_objNewOject = null;
                        // The loop ends at the first dialog not answered Yes. Once the form is
                        // committed, each form instead gets the caller's operation type with the
                        // flag false.
                        for (i = 0; blnContinue && i < m_objConfigVO.Length; i++)
                        {
                            if (m_objView.m_blnIsCommited)
                            {
                                objObjs[2] = p_intOpType;
                                objObjs[3] = false;
                                m_objConstructArgs = objObjs;
                            }
                            m_objNewOject = m_objObjectCreator.m_mthCreateObjectWithReflection(m_objConfigVO[i].m_strdllname_vchr, m_objConfigVO[i].m_strnamespace_vchr, m_objConstructArgs, null, null);
                            if (m_objNewOject != null)
                            {
                                Form frmPromt = m_objNewOject as Form;
                                // For the two hepatitis forms, in a new report of type 2, calls
                                // their m_mthReportTypeRemove method by reflection with the label
                                // 疑似病例 before showing them.
                                if (string.Equals(frmPromt.Name, "frmVirusHepatitisRecord") || string.Equals(frmPromt.Name, "frmVirusHeptitisResearch"))
                                {
                                    if (p_intOpType == 2 && _m_objRecord.m_intReportType_int == 2)
                                    {
                                        MethodInfo m_objMethod = null;
                                        m_objMethod = frmPromt.GetType().GetMethod("m_mthReportTypeRemove", new Type[] { typeof(string) });
                                        m_objMethod.Invoke(frmPromt, new string[] { "疑似病例" });
                                    }
                                }
                                if (!(frmPromt.ShowDialog() == DialogResult.Yes))
                                {
                                    blnContinue = false;
                                }
                                else
                                {
                                    // In a new type 1 report, the next form is constructed from
                                    // the accepted form's m_ObjRecord property, so each form
                                    // receives the record the previous one returned.
                                    if (p_intOpType == 2 && intReportType == 1)
                                    {
                                        PropertyInfo m_objPropertyInfo = null;
                                        m_objPropertyInfo = frmPromt.GetType().GetProperty("m_ObjRecord");
                                        m_objConstructArgs = new object[] { m_objPropertyInfo.GetValue(m_objNewOject, null) };
                                    }
                                }
                            }
                        }
                    }
                    catch (ObjectDisposedException objEx)
                    {
                        string strMssage = objEx.Message;
                        MessageBox.Show("数据库中没有该病人【" + m_objConfigVO[i].m_stroperaname_vchr + "】记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return blnReturn;
                    }
                    catch (Exception objEx)
                    {
                        string strMssage = objEx.Message;
                        MessageBox.Show("弹出传染病附加表单遇到错！可能是传染病弹出窗体配置错误！但保存传染病还会继续！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return blnReturn;
                    }
                }
            }

            //失败中断
            if (!blnContinue)
            {
                // After a cancel, additional records for this patient and date are deleted only
                // when more than one entry is configured, with mode 1.
                if ((m_objConfigVO != null) && m_objConfigVO.Length > 1)
                {
                    lngRes = m_objDomain.m_lngDelAdditionRecords(m_objConfigVO, _m_objRecord.m_strPatientID_chr, _m_objRecord.m_strRecordDate_dat, 1);
                }

                return blnReturn;
            }
            else
            {
                // A new report that is not yet committed links its own sequence id to itself. A
                // modification links m_lngPreSeqId to the current id, with mode 2 when the commit
                // button reads 修改 and mode 1 otherwise.
                if (p_intOpType == 2)//传染病报告
                {
                    if (!m_objView.m_blnIsCommited)
                    {
                        lngRes = m_objDomain.m_lngSaveCommitID(_m_objRecord.m_lngSeqId_int, _m_objRecord.m_lngSeqId_int);
                    }
                }
                else//传染病修改
                {
                    if (m_objView.m_cmdCommit.Text != "修改")
                        lngRes = m_objDomain.m_lngUpdateCommitID(m_lngPreSeqId, _m_objRecord.m_lngSeqId_int, 1);
                    else
                        lngRes = m_objDomain.m_lngUpdateCommitID(m_lngPreSeqId, _m_objRecord.m_lngSeqId_int, 2);
                }

                if (lngRes > 0)
                {
                    blnReturn = true;
                }

                return blnReturn;
            }
        }

        /// <summary>
        /// Passes the domain result through, showing a warning when it is &lt;= 0. The array is
        /// whatever the domain returned.
        /// </summary>
        internal long m_lngAuditingReport(out clsInfectionRecord_VO[] p_objVO)
        {
            long lngReturn = 0;
            lngReturn = m_objDomain.m_lngAuditingReport(out p_objVO);

            if (lngReturn <= 0)
            {
                MessageBox.Show("获取数据失败!", "传染病报告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return lngReturn;
        }

        /// <summary>
        /// Copies the keys and status from the cached record, so only the form-edited fields
        /// change, and marks the report checked. It then shows the configured extra forms before
        /// updating.
        /// </summary>
        internal long m_lngUpdateReport(clsInfectionRecord_VO p_objVO)
        {
            long lngRes = 0;
            if (_m_objRecord != null)
            {
                p_objVO.m_strInfectionICD = _m_objRecord.m_strInfectionICD;
                p_objVO.m_strPatientID_chr = _m_objRecord.m_strPatientID_chr;
                p_objVO.m_strRecordDate_dat = _m_objRecord.m_strRecordDate_dat;
                p_objVO.m_lngSeqId_int = _m_objRecord.m_lngSeqId_int;
                p_objVO.m_intStatus_int = _m_objRecord.m_intStatus_int;
            }
            p_objVO.m_intReportHasChecked_int = 1;
            lngRes = 1;
            int intInfectionId = 0;
            if (p_objVO.m_intInfectionNode_int > 0)
            {
                intInfectionId = p_objVO.m_intInfectionNode_int;
            }
            else
            {
                intInfectionId = p_objVO.m_intInfectioncontent_int;
            }

            clsInfectionConfig_VO[] m_objConfigVO = null;
            int i = 0;
            // A lookup result <= 0 skips the forms and returns before the update, so the report is
            // updated only when a configuration exists.
            lngRes = m_objDomain.m_lngGetInfectionConfig(intInfectionId, out m_objConfigVO);
            if (lngRes > 0 && m_objConfigVO != null && m_objConfigVO.Length > 0)
            {
                try
                {
                    clsCtl_Public m_objObjectCreator = new clsCtl_Public();
                    // These forms receive only the patient id and record date. A dialog not
                    // answered Yes sets the result to 0, which stops the loop at the next pass and
                    // prevents the update.
                    object[] objObjs = new object[] { p_objVO.m_strPatientID_chr, Convert.ToDateTime(p_objVO.m_strRecordDate_dat) };

                    object m_objNewOject = null;
                    for (i = 0; i < m_objConfigVO.Length; i++)
                    {
                        if (lngRes <= 0)
                        {
                            break;
                        }
                        m_objNewOject = m_objObjectCreator.m_mthCreateObjectWithReflection(m_objConfigVO[i].m_strdllname_vchr, m_objConfigVO[i].m_strnamespace_vchr, objObjs, null, null);
                        if (m_objNewOject != null)
                        {
                            if (!(((Form)m_objNewOject).ShowDialog() == DialogResult.Yes))
                            {
                                lngRes = 0;
                            }
                            else
                            {
                                lngRes = 1;
                            }
                        }
                    }
                }
                catch (ObjectDisposedException)
                {
                    MessageBox.Show("数据库中没有该病人【" + m_objConfigVO[i].m_stroperaname_vchr + "】记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception)
                {
                    MessageBox.Show("弹出传染病附加表单遇到错！可能是传染病弹出窗体配置错误！但保存传染病还会继续！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            if (lngRes <= 0)
            {
                return lngRes;
            }

            lngRes = m_objDomain.m_lngUpdateReport(p_objVO);

            return lngRes;
        }

        /// <summary>
        /// Climbs at most three dictionary levels, starting with the given id and then following
        /// each row's kind value as the next id. For example, 30 named A with kind 3, where 3 is
        /// named B with an empty kind, gives names [A, B] and ids [30, 3]. Both arrays stay null
        /// when the first name is not found. Ids must be numeric strings, or Convert.ToInt64
        /// throws.
        /// </summary>
        internal void m_mthGetInfection(string p_strDict, out string[] p_strInNameArr, out string[] p_strInSeqArr)
        {
            p_strInNameArr = null;
            p_strInSeqArr = null;
            string strTemp = "";
            List<string> lstDict = new List<string>();
            List<string> lstInfName = new List<string>();

            lstDict.Add(p_strDict);
            strTemp = m_strReturnDictName(Convert.ToInt64(p_strDict));
            if (string.IsNullOrEmpty(strTemp))
            {
                return;
            }

            lstInfName.Add(strTemp);
            p_strDict = m_strReturnDictKind(Convert.ToInt64(p_strDict));
            if (string.IsNullOrEmpty(p_strDict))
            {
                p_strInNameArr = lstInfName.ToArray();
                p_strInSeqArr = lstDict.ToArray();
                return;
            }

            strTemp = m_strReturnDictName(Convert.ToInt64(p_strDict));
            if (string.IsNullOrEmpty(strTemp))
            {
                p_strInNameArr = lstInfName.ToArray();
                p_strInSeqArr = lstDict.ToArray();
                return;
            }

            lstDict.Add(p_strDict);
            lstInfName.Add(strTemp);
            p_strDict = m_strReturnDictKind(Convert.ToInt64(p_strDict));
            if (string.IsNullOrEmpty(p_strDict))
            {
                p_strInNameArr = lstInfName.ToArray();
                p_strInSeqArr = lstDict.ToArray();
                return;
            }

            strTemp = m_strReturnDictName(Convert.ToInt64(p_strDict));
            if (string.IsNullOrEmpty(strTemp))
            {
                p_strInNameArr = lstInfName.ToArray();
                p_strInSeqArr = lstDict.ToArray();
                return;
            }
            lstDict.Add(p_strDict);
            lstInfName.Add(strTemp);
            p_strInNameArr = lstInfName.ToArray();
            p_strInSeqArr = lstDict.ToArray();
        }

        /// <summary>
        /// Returns 0 without calling the domain when no patient info is set.
        /// </summary>
        internal long m_lngSaveNotInfection()
        {
            clsNotInfection_VO p_objNotInfectionVO = null;

            m_mthGetNotInfectionVO(out p_objNotInfectionVO);

            if (p_objNotInfectionVO != null)
                return m_objDomain.m_lngSaveNotInfection(p_objNotInfectionVO);
            else
                return 0;
        }

        /// <summary>
        /// Builds the record from the patient info, the current time and the logged-in employee,
        /// with empty diagnoses and status 1. The disease dictionary value must be numeric, or
        /// Convert.ToInt32 throws.
        /// </summary>
        void m_mthGetNotInfectionVO(out clsNotInfection_VO p_objNotInfectionVO)
        {
            p_objNotInfectionVO = null;

            if (_m_objPatientInfo == null)
                return;

            p_objNotInfectionVO = new clsNotInfection_VO();

            if (!string.IsNullOrEmpty(_m_objPatientInfo.m_strPatientId))
                p_objNotInfectionVO.m_strPatientID = _m_objPatientInfo.m_strPatientId;
            p_objNotInfectionVO.m_dtmRecordDate = DateTime.Now;
            p_objNotInfectionVO.m_strReportDoctor = m_objView.LoginInfo.m_strEmpID;
            if (!string.IsNullOrEmpty(_m_objPatientInfo.m_strDeseaseDict))
                p_objNotInfectionVO.m_intInfectionID = Convert.ToInt32(_m_objPatientInfo.m_strDeseaseDict);

            p_objNotInfectionVO.m_strDiagnoses = "";
            p_objNotInfectionVO.m_intStatus = 1;
        }

        /// <summary>
        /// Passes the two ids straight to the domain and returns its result and value unchanged.
        /// </summary>
        internal long m_lngGetSystemFunctionSettingOutStatus(string p_strID1, string p_strID2, out long p_lngValue)
        {
            return m_objDomain.m_lngGetSystemFunctionSettingOutStatus(p_strID1, p_strID2, out p_lngValue);
        }
        #endregion
    }
}
