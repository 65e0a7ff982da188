/*
 * Controller for the infection report list. It fetches infection records from the domain into
 * m_lstInfectionRecord and renders them as list view rows, coloured for unchecked reports,
 * suspected cases without a correction, and correction reports. A correction links two selected
 * records through the domain, one correction report and one suspected record, then patches the
 * suspected record in memory and redraws the list. It also opens the print dialog and the doctor
 * report form, and loads the employee table the view reads. m_lstInfectionRecord is shared by the
 * fetch, render, lookup and correction methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunityModule.Controls;
using jalmeDor.CommunitySystem;
using System.Drawing;

namespace jalmeDor.CommunityModule
{
    class clsCtl_InfectionManage : clsController_Base
    {
        #region Init
        private ctlInfectionManage m_objView;
        private clsDcl_InfectionManage m_objDomain;
        #endregion

        #region 成员
        internal List<clsInfectionRecord_VO> m_lstInfectionRecord;
        /// <summary>
        /// Employee table filled by m_mthGetEmployee; it is null until that call.
        /// </summary>
        internal DataTable m_dtEmployee;
        #endregion

        #region 方法
        public clsCtl_InfectionManage(ctlInfectionManage p_objView)
        {
            m_objView = p_objView;
            m_objDomain = new clsDcl_InfectionManage();
            m_dtEmployee = null;
        }

        /// <summary>
        /// 获取科室及员工信息
        /// </summary>
        internal void m_mthGetEmployee()
        {
            // A failure shows a message, but m_dtEmployee still takes whatever the domain assigned
            // to the out parameter.
            if (!(m_objDomain.m_lngGetEmployee(out m_dtEmployee) > 0))
            {
                MessageBox.Show("获取员工信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #region 增删改
        /// <summary>
        /// 获取传染病记录
        /// </summary>
        internal void m_mthGetInfectionRecord()
        {
            clsInfectionRecord_VO[] objRecordArr = null;
            // The list is emptied before the query, so a failed fetch leaves it empty and the list
            // view is not redrawn.
            if (m_lstInfectionRecord == null)
                m_lstInfectionRecord = new List<clsInfectionRecord_VO>();
            else
                m_lstInfectionRecord.Clear();
            if (m_objDomain.m_lngGetInfectionRecord(out objRecordArr) > 0)
            {
                if (objRecordArr != null && objRecordArr.Length != 0)
                {
                    m_lstInfectionRecord.AddRange(objRecordArr);
                }
            }
            else
            {
                MessageBox.Show("获取传染病记录失败！", "传染病管理",MessageBoxButtons.OK , MessageBoxIcon.Error);
                return;
            }
            // Reached only on success; an empty result clears the list view.
            m_mthShowToListView(m_lstInfectionRecord, m_objView.m_lstView);

        }

        internal void m_mthShowToListView(List<clsInfectionRecord_VO> p_objList, ListView p_ListView)
        {
            try
            {
                if (p_ListView == null) return;
                p_ListView.BeginUpdate();
                // Rows are rebuilt from scratch each time, collected in an array and added with
                // one AddRange.
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                {
                    return;
                }
                clsInfectionRecord_VO objTemp;
                ListViewItem[] LviArr = new ListViewItem[p_objList.Count];
                int intCount = p_objList.Count;
                DateTime dtmBirthday = DateTime.MinValue;
                string strConvertFomat = "yyyy-MM-dd";
                for (int i = 0; i < intCount; i++)
                {
                    objTemp = p_objList[i];
                    // Convert.ToDateTime throws on a non-empty record date it cannot parse. The
                    // exception is caught below, and because the rows were already cleared, the
                    // view stays empty.
                    dtmBirthday = string.IsNullOrEmpty(objTemp.m_strRecordDate_dat) ? DateTime.MinValue : Convert.ToDateTime(objTemp.m_strRecordDate_dat);

                    // The column order here must match the list view's columns. Illness and
                    // examination dates are formatted as yyyy-MM-dd, and age is derived from the
                    // birthday.
                    LviArr[i] = new ListViewItem(new string[]{
                                                          objTemp.m_strRecordDate_dat,
                                                          objTemp.m_strPatientName_vchr,
                                                          objTemp.m_strPatientSex,
                                                          jalmeDor.CommunitySystem.clsCtl_Public.m_strBirthDay2Age(objTemp.m_dtmBirthday_dat),
                                                          objTemp.m_strPatientCareer,
                                                          objTemp.m_strDeptName,
                                                          m_strReturnDeseaseName(objTemp),
                                                          m_strReturnDiseaseType(objTemp.m_intIllType1_int),
                                                          objTemp.m_dtmIllDate_dat.ToString(strConvertFomat),
                                                          objTemp.m_dtmExamineDate_dat.ToString(strConvertFomat),
                                                          m_strReturnAddress(objTemp),
                                                          objTemp.m_strReportDoctorName,
                                                          objTemp.m_strPatientCard,
                                                          objTemp.m_strInPatientID});
                    LviArr[i].Tag = objTemp;
                    // Name holds the record's sequence id as text, and Tag holds the record
                    // itself.
                    LviArr[i].Name = objTemp.m_lngSeqId_int.ToString();
                    //订正报告或者未审核的记录 改变颜色
                    if (objTemp.m_intReportHasChecked_int == 0)
                    {
                        // Unchecked reports are OrangeRed whatever their type.
                        LviArr[i].ForeColor = Color.OrangeRed;
                    }
                    else
                    {
                        // Among checked reports, a suspected case (disease type 1) with no
                        // correction id and no correction date turns DodgerBlue. A report of type
                        // 2 turns Purple, and since that test comes second, Purple wins if both
                        // hold.
                        if (objTemp.m_intIllType1_int == 1 && objTemp.m_lngCorrectReportid_int <= 0 && string.IsNullOrEmpty(objTemp.m_strCorrectDate_dat))
                            LviArr[i].ForeColor = Color.DodgerBlue;
                        if (objTemp.m_intReportType_int == 2)
                            LviArr[i].ForeColor = Color.Purple;
                    }
                }
                p_ListView.Items.AddRange(LviArr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "传染病管理", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }

        internal string m_strReturnDeseaseName(clsInfectionRecord_VO p_objRecord)
        {
            // Example: content "A" with node "B" gives "A-B"; an empty node leaves just the
            // content.
            string temp = p_objRecord.m_strInfectioncontent;
            if (!String.IsNullOrEmpty(p_objRecord.m_strInfectionNode))
                temp += "-" + p_objRecord.m_strInfectionNode;
            return temp;
        }

        internal string m_strReturnDiseaseType(int p_intIllType)
        {
            string temp = String.Empty;
            // Maps disease type codes 1 to 4 to the suspected, clinical diagnosis, laboratory
            // confirmed and pathogen carrier labels; any other code gives an empty string.
            switch (p_intIllType)
            {
                case 1: temp = "疑似"; break;
                case 2: temp = "临床诊断"; break;
                case 3: temp = "实验室确诊"; break;
                case 4: temp = "病源携带者"; break;
                default: temp = ""; break;
            }
            return temp;
        }

        internal string m_strReturnAddress(clsInfectionRecord_VO p_objRecord)
        {
            // Parts are joined with single spaces from province down to road, stopping at the
            // first empty part. Province "P", empty city and county "C" gives just "P", because
            // every part after an empty one is dropped.
            string strTemp = p_objRecord.m_strPatientAddressProvice_vchr;
            if (String.IsNullOrEmpty(strTemp))
                return strTemp;
            if (String.IsNullOrEmpty(p_objRecord.m_strPatientAddressCity_vchr))
                return strTemp;
            strTemp += " " + p_objRecord.m_strPatientAddressCity_vchr;
            if (String.IsNullOrEmpty(p_objRecord.m_strPatientAddressCounty_vchr))
                return strTemp;
            strTemp += " " + p_objRecord.m_strPatientAddressCounty_vchr;
            if (String.IsNullOrEmpty(p_objRecord.m_strPatientAddressTown_vchr))
                return strTemp;
            strTemp += " " + p_objRecord.m_strPatientAddressTown_vchr;
            if (String.IsNullOrEmpty(p_objRecord.m_strPatientAddressVillage_vchr))
                return strTemp;
            strTemp += " " + p_objRecord.m_strPatientAddressVillage_vchr;
            if (String.IsNullOrEmpty(p_objRecord.m_strPatientAddressRoad_vchr))
                return strTemp;
            strTemp += " " + p_objRecord.m_strPatientAddressRoad_vchr;
            return strTemp;
        }

        internal void m_mthAddToList(List<clsInfectionRecord_VO> p_objList, clsInfectionRecord_VO p_objTemp)
        {
            // Upsert by sequence id: a record with the same id is replaced in place, otherwise the
            // new one is appended. Ids of zero or less never match, so such records are always
            // appended.
            int intIndex = m_mthFindIndexList(p_objList, p_objTemp.m_lngSeqId_int);
            if (intIndex < 0)
                p_objList.Add(p_objTemp);
            else if (intIndex < p_objList.Count)
            {
                p_objList[intIndex] = p_objTemp;
            }
        }

        /// <summary>
        /// 获取下标 没找到则返回-1
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        internal int m_mthFindIndexList(List<clsInfectionRecord_VO> p_objList, long p_lngSeqId)
        {
            // Linear scan returning the first match; a non-positive id or a null list gives -1.
            if (p_lngSeqId <= 0) return -1;
            if (p_objList == null)
                return -1;
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngSeqId_int == p_lngSeqId)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// 按日期查找传染病记录
        /// </summary>
        /// <param name="p_strStartDat"></param>
        /// <param name="p_strEndDat"></param>
        /// <param name="p_strDeptID"></param>
        /// <param name="p_strEmployeeID"></param>
        /// <param name="p_strPatientName"></param>
        /// <param name="p_strAddress"></param>
        /// <param name="p_iAgeArr"></param>
        internal void m_mthGetInfectionRecordByDat(string p_strStartDat, string p_strEndDat, string p_strDeptID, string p_strEmployeeID, string p_strPatientName, string p_strAddress, int[] p_iAgeArr)
        {
            clsInfectionRecord_VO[] objRecordArr = null;
            // Unlike m_mthGetInfectionRecord, this fills m_lstInfectionRecord without redrawing,
            // so the caller must call m_mthShowToListView. The filters go to the domain unchanged.
            if (m_lstInfectionRecord == null)
                m_lstInfectionRecord = new List<clsInfectionRecord_VO>();
            else
                m_lstInfectionRecord.Clear();
            if (m_objDomain.m_lngGetInfectionRecordByDat(p_strStartDat, p_strEndDat, p_strDeptID, p_strEmployeeID, p_strPatientName, p_strAddress, p_iAgeArr, out objRecordArr) > 0)
            {
                if (objRecordArr != null && objRecordArr.Length != 0)
                {
                    m_lstInfectionRecord.AddRange(objRecordArr);
                }
                else
                {
                    // A successful query with no rows shows a "no records found" notice and leaves
                    // the list empty.
                    MessageBox.Show("没有找到相关记录！", "传染病管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("获取传染病记录失败！", "传染病管理",MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        #endregion



        #region 订正报告
        /// <summary>
        /// 订正报告
        /// </summary>
        /// <param name="p_objRecordArr"></param>
        internal void m_mthCorrectReport(clsInfectionRecord_VO[] p_objRecordArr)
        {
            long lngCorrectReportSeqid = 0;
            string strCorrectDate = null;
            string strDoubtPatientID = null;
            string strDoubtReportDat = null;
            long lngReportSeqId = 0;
            // Reads exactly the first two records, so the array must hold at least two. A record
            // with report type 2 counts as the correction report, supplying its id and its report
            // date in year-month-day form. Otherwise a record with disease type 1 counts as the
            // suspected record. A record that is neither contributes nothing.
            if (p_objRecordArr[0].m_intReportType_int == 2)
            {
                lngCorrectReportSeqid = p_objRecordArr[0].m_lngSeqId_int;
                strCorrectDate = p_objRecordArr[0].m_dtmReportdate_dat.ToString("yyyy年MM月dd日");
            }
            else if (p_objRecordArr[0].m_intIllType1_int == 1)
            {
                strDoubtPatientID = p_objRecordArr[0].m_strPatientID_chr;
                strDoubtReportDat = p_objRecordArr[0].m_strRecordDate_dat;
                lngReportSeqId = p_objRecordArr[0].m_lngSeqId_int;
            }

            // Same test for the second record. If both are correction reports, the second
            // overwrites the first and the check below fails for lack of a suspected record.
            if (p_objRecordArr[1].m_intReportType_int == 2)
            {
                lngCorrectReportSeqid = p_objRecordArr[1].m_lngSeqId_int;
                strCorrectDate = p_objRecordArr[1].m_dtmReportdate_dat.ToString("yyyy年MM月dd日");
            }
            else if (p_objRecordArr[1].m_intIllType1_int == 1)
            {
                strDoubtPatientID = p_objRecordArr[1].m_strPatientID_chr;
                strDoubtReportDat = p_objRecordArr[1].m_strRecordDate_dat;
                lngReportSeqId = p_objRecordArr[1].m_lngSeqId_int;
            }

            // Requires a positive correction id, the suspected record's patient id and record
            // date, and a correction date; if any is missing, a prompt is shown and nothing is
            // sent.
            if (!(lngCorrectReportSeqid > 0 && !string.IsNullOrEmpty(strDoubtPatientID) && !string.IsNullOrEmpty(strDoubtReportDat) && !string.IsNullOrEmpty(strCorrectDate)))
            {
                MessageBox.Show("请选择正确的疑似病例记录和订正报告记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            //更新订正报告状态
            if (m_objDomain.m_lngCorrectReport(lngCorrectReportSeqid, strCorrectDate, strDoubtPatientID, strDoubtReportDat) > 0)
            {
                // The suspected record is patched in memory instead of refetched. If it is not in
                // m_lstInfectionRecord, the method returns without a message even though the
                // domain update succeeded.
                int intIndex = m_mthFindIndexList(m_lstInfectionRecord, lngReportSeqId);
                if (intIndex < 0)
                {
                    return;
                }
                m_lstInfectionRecord[intIndex].m_lngCorrectReportid_int = lngCorrectReportSeqid;
                m_lstInfectionRecord[intIndex].m_strCorrectDate_dat = strCorrectDate;
                // With a correction id above zero, the redraw no longer gives that row the
                // DodgerBlue colour.
                m_mthShowToListView(m_lstInfectionRecord, m_objView.m_lstView);
                MessageBox.Show("订正成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("订正失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion
        #region 打印
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <param name="p_intInfectionType">1 传染病报告卡打印 2 传染病疫情报告表打印</param>
        /// <param name="p_intPrintType">1 按订正报告卡 2 疑似报告卡</param>
        internal void m_mthPrint(clsInfectionRecord_VO p_objVO, int p_intInfectionType, int p_intPrintType)
        {
            // ShowDialog blocks until the print dialog closes, and Dispose then releases it.
            frmPrintSelected formPrint = new frmPrintSelected(p_objVO, true, p_intInfectionType, p_intPrintType);
            formPrint.ShowDialog();
            formPrint.Dispose();
        }
        #endregion


        #region 医生报告
        /// <summary>
        /// 医生报告
        /// </summary>
        /// <returns></returns>
        internal bool m_blnDoctorReport()
        {
            string strTempPatientId = null;
            // The domain's return code is ignored; only a null or empty patient id stops the form
            // from opening, and the method then returns false.
            m_objDomain.m_lngGetTempPatientId(out strTempPatientId);
            if (string.IsNullOrEmpty(strTempPatientId))
                return false;
            clsInfectPatientInfo_VO objPatientInfo_VO = new clsInfectPatientInfo_VO();
            objPatientInfo_VO.m_strPatientId = strTempPatientId;
            frmInfectionRecord formInfectRecordReport = new frmInfectionRecord(objPatientInfo_VO);
            DialogResult drRes = formInfectRecordReport.ShowDialog();
            formInfectRecordReport.Dispose();
            // Returns true only when the report form closes with DialogResult.Yes; any other
            // result gives false.
            if (drRes == DialogResult.Yes)
            {
                return true;
            }
            else
            {
                return false;
            }
        }



        #endregion  


        #endregion

    }
}
