/*
 * Controller behind frmEditSign that manages the resident signatures attached to one
 * health-education record, identified by the view's m_lngSeqID. It reads the form's text box and
 * patient fields, sends them through clsDcl_EditSign to the health-education service, and keeps
 * m_ListRecord as a local copy. That copy is redrawn into a ListView or a semicolon-joined TextBox
 * after each load, save or delete. Save checks for an existing signature before adding, and delete
 * removes the local entry only after the service reports success. Any method that touches
 * m_objView needs the constructor that takes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunityModule
{
    public class clsCtl_EditSign : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Null when the parameterless constructor is used, so Clear, Save, GetUIData, SetUI and
        /// the delete method cannot be called then.
        /// </summary>
        private frmEditSign m_objView;
        private clsDcl_EditSign m_objDomain;
        /// <summary>
        /// Local copy of the signatures loaded by m_mthGetRecord and grown by m_mthSave.
        /// m_mthGetRecord hands this same list object back to its caller, so later changes show
        /// through that reference.
        /// </summary>
        internal List<clsHealthEducation_SignVO> m_ListRecord;
        /// <summary>
        /// Passed by ref to the service, so it holds whatever array the last load left in it.
        /// </summary>
        internal clsHealthEducation_SignVO[] m_objSignArr;
        internal DataTable m_dtbPatientTable;
        #region 构造函数
        /// <summary>
        /// 初始化
        /// </summary>
        public clsCtl_EditSign(frmEditSign p_objView)
        {
            m_objView = p_objView;
            m_objDomain = new clsDcl_EditSign();
        }
        public clsCtl_EditSign()
        {
            m_objDomain = new clsDcl_EditSign();
        }
        internal void m_mthGetPatient(string p_strPatientName)
        {
            long lngRes = 0;
            m_dtbPatientTable = new DataTable();
            // The out argument replaces the empty table created just above.
            lngRes = m_objDomain.m_lngGetPatientByName(p_strPatientName, out m_dtbPatientTable);
            // Zero and negative results both count as failure here.
            if (lngRes <= 0)
                MessageBox.Show("居民信息获取失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
        #region 外界方法
        public void m_mthClear()
        {
            // Clearing Tag drops any record put there by m_mthSetUI, so the box no longer points
            // to an existing signature.
            m_objView.m_txtSign.Tag = null;
            m_objView.m_txtSign.Text = "";
            m_objView.m_txtSign.Focus();
        }
        public void m_mthGetUIData(ref clsHealthEducation_SignVO p_objVisitRecordDrugVO)
        {
            p_objVisitRecordDrugVO.m_strPATIENTNAME_VCHR = m_objView.m_txtSign.Text.Trim();
            p_objVisitRecordDrugVO.m_strPATIENTID_CHR = m_objView.m_strPatientID;
            p_objVisitRecordDrugVO.m_strINHABITANTCODE_CHR = m_objView.m_strInhabitantcode;
            // ToLongTimeString gives only the local time of day, without a date.
            p_objVisitRecordDrugVO.m_strRECORDET_DAT = System.DateTime.Now.ToLongTimeString();
            // The same logged-in employee ID fills both the recorder and the modifier fields.
            p_objVisitRecordDrugVO.m_strRECORDERID_VCHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            p_objVisitRecordDrugVO.m_strMODIFEID_VCHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;

        }
        public void m_mthSetUI(clsHealthEducation_SignVO p_objDrugVO)
        {
            m_objView.m_txtSign.Tag = p_objDrugVO;
            m_objView.m_txtSign.Text = p_objDrugVO.m_strPATIENTNAME_VCHR;

        }
        /// <summary>
        /// Loads every signature for one edit ID, replaces the local list with them, and draws them
        /// into each display control that is not null; p_txtTotal is not used. p_lsvRecord stays
        /// null when the call fails or no array comes back.
        /// </summary>
        public void m_mthGetRecord(string p_strSEQEditID, TextBox p_TextBox, TextBox p_txtTotal, ListView p_lvDisply, out List<clsHealthEducation_SignVO> p_lsvRecord)
        {
            p_lsvRecord = null;
            if (m_ListRecord == null)
            {
                m_ListRecord = new List<clsHealthEducation_SignVO>();
            }
            else
            {
                m_ListRecord.Clear();
            }
            // Only a negative result stops here; zero still goes on to use m_objSignArr.
            if (m_objDomain.m_lngGetEidtSign(p_strSEQEditID, ref m_objSignArr) < 0)
            {
                return;
            }
            if (m_objSignArr != null)
            {
                m_ListRecord.AddRange(m_objSignArr);
                if (p_TextBox != null)
                {
                    //显示到文本框
                    int p_intCount = 0;
                    // The count returned here is not used.
                    m_mthShowToTextBox(m_ListRecord, p_TextBox, out p_intCount);
                }
                if (p_lvDisply != null)
                {
                    m_mthShowToListView(m_ListRecord, p_lvDisply);
                }

                p_lsvRecord = m_ListRecord;
            }
        }

        /// <summary>
        /// Saves the text box as a new signature for the current edit record. The steps run in
        /// order: empty text stops at once, the form data is copied into a new record with status
        /// 1, and the service is asked whether this patient already signed this edit record. Only
        /// if that check succeeds and finds no signature is the record added. If the existence
        /// check returns zero or less, nothing is saved and no message is shown.
        /// </summary>
        public void m_mthSave()
        {
            if (m_objView.m_txtSign.Text == "")
            {
                return;

            }

            clsHealthEducation_SignVO p_objRecord = new clsHealthEducation_SignVO();
            m_mthGetUIData(ref p_objRecord);
            p_objRecord.m_intSTATUS_INT = 1;
            p_objRecord.m_lngSEQEDIT_INT = m_objView.m_lngSeqID;
            bool IsExistSign = false;
            // Keyed by the edit ID as a string plus the patient ID: for example, edit 42 and
            // patient "P01" block a second "P01" on edit 42.
            if (m_objDomain.m_lngIsExistSign(p_objRecord.m_lngSEQEDIT_INT.ToString(), p_objRecord.m_strPATIENTID_CHR, ref IsExistSign) > 0)
            {
                if (IsExistSign)
                {
                    MessageBox.Show("该居民已经签过名了，如果是相同姓名的居民签名，可以直接输入名称后保存。", "健康宣教", MessageBoxButtons.OK);
                    p_objRecord = null;
                    return;

                }
                long lngNewSeqID;
                if (m_objDomain.m_lngAddEidtSign(p_objRecord, out lngNewSeqID) > 0)
                {

                    // Storing the new key lets m_mthDelEidtUsage find this entry later by
                    // m_lngSEQID_INT.
                    p_objRecord.m_lngSEQID_INT = lngNewSeqID;
                    if (m_ListRecord == null)
                    {
                        m_ListRecord = new List<clsHealthEducation_SignVO>();
                    }
                    m_ListRecord.Add(p_objRecord);
                    m_mthClear();
                    // Redraws only the rows that belong to this edit record.
                    m_mthShowToListView(m_ListRecord, m_objView.m_lsvEidtSign, p_objRecord.m_lngSEQEDIT_INT);
                    MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information); ;
                    m_objView.m_txtSign.Focus();
                }
                else
                {
                    //提示保存失败
                    MessageBox.Show("保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_objView.m_txtSign.Focus();
                }
            }
        }
        #endregion
        #region 内部方法
        /// <summary>
        /// 删除签名记录
        /// </summary>
        internal void m_mthDelEidtUsage(long m_lngSeqId, clsHealthEducation_SignVO p_objRecord)
        {
            // The service is called first; the local list and the ListView change only when it
            // reports success.
            if (m_objDomain.m_lngDelEidtSign(m_lngSeqId, p_objRecord) > 0)
            {
                // If no entry has that key, the list is left as is, but the ListView is still
                // redrawn.
                int intIndex = m_intFindListIndex(m_ListRecord, m_lngSeqId);
                if (intIndex >= 0)
                {
                    m_ListRecord.RemoveAt(intIndex);
                }
                m_mthShowToListView(m_ListRecord, m_objView.m_lsvEidtSign);
                MessageBox.Show("删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information); ;
            }
            else
            {
                //提示删除失败
                MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Draws only the records whose edit ID equals p_lngSeqID. Row numbers count matching
        /// records only: edit IDs 5, 7, 5 with p_lngSeqID 5 give rows 1 and 2. Each item's Tag is
        /// the record and its Name is the edit ID.
        /// </summary>
        internal void m_mthShowToListView(List<clsHealthEducation_SignVO> p_objList, ListView p_ListView, long p_lngSeqID)
        {
            try
            {
                if (p_ListView == null)
                    return;
                // Every early return inside the try still reaches the finally block, so EndUpdate
                // always pairs with this BeginUpdate.
                p_ListView.BeginUpdate();
                // Items are cleared before the empty check, so a null or empty list leaves the
                // view blank.
                p_ListView.Items.Clear();
                if ((p_objList == null) || (p_objList.Count <= 0))
                {
                    return;
                }
                clsHealthEducation_SignVO p_objTemp;
                ListViewItem lviTemp = new ListViewItem();
                int intIndex = 1;
                for (int i = 0; i < p_objList.Count; i++)
                {
                    if (p_objList[i].m_lngSEQEDIT_INT == p_lngSeqID)
                    {
                        p_objTemp = p_objList[i];
                        lviTemp = new ListViewItem(new string[]{
                    Convert.ToString(intIndex++)
                    ,p_objTemp.m_strPATIENTNAME_VCHR
                    ,p_objTemp.m_strINHABITANTCODE_CHR
                    });
                        lviTemp.Tag = p_objTemp;
                        lviTemp.Name = p_objTemp.m_lngSEQEDIT_INT.ToString();
                        p_ListView.Items.Add(lviTemp);
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message
                , "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                if (p_ListView != null)
                    p_ListView.EndUpdate();
            }
        }
        /// <summary>
        /// Draws every record, numbering rows by list position from 1. Each item's Name is the
        /// record's own m_lngSEQID_INT and its Tag is the record. The items are built into an array
        /// and added in one AddRange call.
        /// </summary>
        internal void m_mthShowToListView(List<clsHealthEducation_SignVO> p_objList, ListView p_ListView)
        {
            try
            {
                if (p_ListView == null)
                    return;
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if ((p_objList == null) || (p_objList.Count <= 0))
                {
                    return;
                }
                clsHealthEducation_SignVO p_objTemp;
                ListViewItem[] lviTemp = new ListViewItem[p_objList.Count];
                for (int i = 0; i < p_objList.Count; i++)
                {
                    p_objTemp = p_objList[i];
                    lviTemp[i] = new ListViewItem(new string[]{
                    Convert.ToString(i+1)
                    ,p_objTemp.m_strPATIENTNAME_VCHR
                    ,p_objTemp.m_strINHABITANTCODE_CHR});
                    lviTemp[i].Tag = p_objTemp;
                    lviTemp[i].Name = p_objTemp.m_lngSEQID_INT.ToString();
                }
                p_ListView.Items.AddRange(lviTemp);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message
                , "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                if (p_ListView != null)
                    p_ListView.EndUpdate();
            }
        }
        /// <summary>
        /// Linear search for the first record whose m_lngSEQID_INT matches. Returns -1 for a null
        /// or empty list, or when nothing matches.
        /// </summary>
        internal int m_intFindListIndex(List<jalmeDor.CommunitySystemVO.clsHealthEducation_SignVO> p_objList, long p_lngSeqId)
        {
            if ((p_objList == null || p_objList.Count <= 0))
                return -1;
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngSEQID_INT == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Joins patient names with semicolons, so "A" and "B" give "A;B", and reports the record
        /// count through p_intCount. TrimEnd removes every trailing semicolon, including one that
        /// ends the last name. Exceptions, such as a null text box, are shown in a message box and
        /// leave p_intCount as it was set so far.
        /// </summary>
        internal void m_mthShowToTextBox(List<clsHealthEducation_SignVO> p_objList, TextBox p_TextBox, out int p_intCount)
        {
            p_intCount = 0;
            try
            {

                if (!String.IsNullOrEmpty(p_TextBox.Text))
                    p_TextBox.Text = string.Empty;
                if ((p_objList == null) || (p_objList.Count <= 0))
                {
                    return;
                }
                clsHealthEducation_SignVO p_objTemp;
                string ListName = string.Empty;
                p_intCount = p_objList.Count;
                for (int i = 0; i < p_intCount; i++)
                {
                    p_objTemp = p_objList[i];
                    ListName = ListName + p_objTemp.m_strPATIENTNAME_VCHR + ";";
                }
                p_TextBox.Text = ListName.TrimEnd(';');
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message
                , "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        #endregion



    }
}
