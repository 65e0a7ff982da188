/*
 * Edits a resident's medication records for a form. It loads lookup tables for usage, frequency
 * and medicines, reads two sets of drug records into lists, shows them in ListViews, and saves,
 * modifies or deletes single rows through the domain object. m_mthGetRecord fills m_ListRecord
 * with follow-up rows and m_ListRecordMZ with hjalriria rows, and draws both into one ListView.
 * The name box's Tag carries the record being edited: m_mthSetUI sets it, m_mthSave reads it to
 * choose between modify and insert, and m_mthClear resets it. After each successful save or
 * delete, m_ListRecord is updated in place and the ListView is redrawn from it.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;


namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Controller for the medication-editing form. It keeps the follow-up drug records in
    /// m_ListRecord and the hjalriria prescription records in m_ListRecordMZ, and mirrors both into
    /// ListViews.
    /// </summary>
    public class clsCtl_EditDrugUsage:clsController_Base
    {
        /// <summary>
        /// Set only by the one-argument constructor. Methods that read the form's controls or flags
        /// need it.
        /// </summary>
        private frmEditDrugUsage m_objView;
        private clsDcl_EditDrugUsage m_objDomain; 
     
        /// <summary>
        /// Holds the follow-up drug rows. m_mthSave and m_mthDelEidtUsage change it in place and
        /// redraw from it. It is the same List object that m_mthGetRecord hands to its caller.
        /// </summary>
        internal List<clsVisitRecordDrugVO> m_ListRecord;
        /// <summary>
        /// Filled only by m_mthGetRecord from the second query. It is not reset at the start of
        /// that method, so when the second query yields no array it keeps the rows of an earlier
        /// call.
        /// </summary>
        internal List<clsVisitRecordDrugVO> m_ListRecordMZ;
        
        /// <summary>
        /// Scratch array that receives each domain query in m_mthGetRecord. It is set to null
        /// before each query, so it only holds the latest result.
        /// </summary>
        internal clsVisitRecordDrugVO[] m_objVisitRecordDrugArr;


        /// <summary>
        /// These three tables are filled through out parameters by m_mthGetMedicine, m_mthGetUsage
        /// and m_mthGetFrequency. Each keeps whatever the domain call assigned, even when the call
        /// reports failure.
        /// </summary>
        internal DataTable m_dtMedicne;
        internal DataTable m_dtUsage;       
        internal DataTable m_dtFrequency ;


        /// <summary>
        /// Use this constructor for any work that touches the form. The parameterless one below
        /// leaves m_objView null.
        /// </summary>
        public clsCtl_EditDrugUsage(frmEditDrugUsage p_objView)
        {
            m_objView = p_objView;
            m_objDomain = new clsDcl_EditDrugUsage();
        }
        /// <summary>
        /// Without a form, only methods that never read m_objView can be used, such as
        /// m_mthGetLastTimeYYRecord and the lookup-table getters.
        /// </summary>
        public clsCtl_EditDrugUsage()
        {   
            m_objDomain = new clsDcl_EditDrugUsage();
        }
       
        #region UI获取数据
        /// <summary>
        /// 获取用法
        /// </summary>
        internal void m_mthGetUsage()
        {
            // A result of zero or below counts as failure here. It only raises a warning and no
            // retry is made.
            if (m_objDomain.m_lngGetUsage(out m_dtUsage)<=0)
            {
                MessageBox.Show("获取用法失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// 获取使用频率
        /// </summary>
        internal void m_mthGetFrequency()
        {
            if (m_objDomain.m_lngGetFrequency(out m_dtFrequency) <= 0)
            {
                MessageBox.Show("获取频率失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// 根据居中或输入文字获取药品
        /// </summary>
        internal void m_mthGetMedicine(int intIsCHeaseMedicine, int intIsChlorpromazine, string strInput)
        {
            // The two int flags and the input text go to the domain query unchanged. On failure
            // the method warns but still leaves m_dtMedicne as the domain set it.
            if (m_objDomain.m_lngGetMedicine(intIsCHeaseMedicine, intIsChlorpromazine, strInput, out m_dtMedicne)<=0)
            {
                MessageBox.Show("获取频率失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion 


        #region 界面数据处理
        /// <summary>
        /// 清空用药记录区域
        /// </summary>
        public void m_mthClear()
        {
            // Clearing Tag makes the next m_mthSave take the insert path instead of modifying the
            // last loaded record.
            m_objView.m_txtDrugName.Tag = null;
            m_objView.m_txtDrugName.Text = "";
            m_objView.m_cboDrugUseTime.Text = "";
            m_objView.m_txtUsage.Text = "";
            m_objView.m_txtUnit.Text = "";
            m_objView.m_txtOneTimeDose.Text = "";
            m_objView.m_txtFrequency.Text = "";
            m_objView.m_txtTotilDose.Text = "";
            m_objView.m_txtEffect.Text = "";

            // Both reaction buttons are unchecked, so a following save leaves the reaction flag of
            // the new record at its default.
            m_objView.m_rdbBLFY_Y.Checked = false;
            m_objView.m_rdbBLFY_W.Checked = false;
        }
        /// <summary>
        /// 获取界面用药数据
        /// </summary>
        public void m_mthGetUIData(ref clsVisitRecordDrugVO p_objVisitRecordDrugVO)
        {
            // Copies trimmed text from each box into the caller's record. Identity fields such as
            // the sequence ids are not set here and are left to m_mthSave.
            p_objVisitRecordDrugVO.m_strdrugname_vchr = m_objView.m_txtDrugName.Text.Trim();
            p_objVisitRecordDrugVO.m_strdate_vchr = m_objView.m_cboDrugUseTime.Text.Trim();
            p_objVisitRecordDrugVO.m_strdruguseage_vchr = m_objView.m_txtUsage.Text.Trim();
            p_objVisitRecordDrugVO.m_strdrupdoseunit_vchr = m_objView.m_txtUnit.Text.Trim();
            p_objVisitRecordDrugVO.m_strdrupfrequency_vchr = m_objView.m_txtFrequency.Text.Trim();
            p_objVisitRecordDrugVO.m_strdrugreactions_vchr = m_objView.m_txtEffect.Text.Trim();
            p_objVisitRecordDrugVO.m_strdrugdoseones_vchr = m_objView.m_txtOneTimeDose.Text.Trim();
            p_objVisitRecordDrugVO.m_strdrugdosetotal_vhcr = m_objView.m_txtTotilDose.Text.Trim();

            // The reaction flag becomes 2 when m_rdbBLFY_Y is checked and 1 when m_rdbBLFY_W is
            // checked. With neither checked, the field keeps whatever the passed record held.
            if (m_objView.m_rdbBLFY_Y.Checked)
            {
                p_objVisitRecordDrugVO.m_intdrugreactions_int = 2;
            }
            else if (m_objView.m_rdbBLFY_W.Checked)
            {
                p_objVisitRecordDrugVO.m_intdrugreactions_int = 1;
            }      
           
        }
        /// <summary>
        /// 将数据设置到界面上
        /// </summary>
        public void m_mthSetUI(clsVisitRecordDrugVO p_objDrugVO)
        {
            // Hjalriria prescription rows (m_intIsMZDrug == 1) leave Tag null. Saving one of them
            // from the form therefore goes down the insert path of m_mthSave, not the modify path.
            if (p_objDrugVO.m_intIsMZDrug == 1) m_objView.m_txtDrugName.Tag = null;
            else m_objView.m_txtDrugName.Tag = p_objDrugVO;
            m_objView.m_txtDrugName.Text = p_objDrugVO.m_strdrugname_vchr;
            m_objView.m_cboDrugUseTime.Text = p_objDrugVO.m_strdate_vchr;
            m_objView.m_txtUsage.Text = p_objDrugVO.m_strdruguseage_vchr;
            m_objView.m_txtUnit.Text = p_objDrugVO.m_strdrupdoseunit_vchr;
            m_objView.m_txtFrequency.Text = p_objDrugVO.m_strdrupfrequency_vchr;
            m_objView.m_txtEffect.Text = p_objDrugVO.m_strdrugreactions_vchr;
            m_objView.m_txtOneTimeDose.Text = p_objDrugVO.m_strdrugdoseones_vchr;
            m_objView.m_txtTotilDose.Text = p_objDrugVO.m_strdrugdosetotal_vhcr;
            // Only flags 1 and 2 set a button. For any other value neither button is changed here;
            // m_mthClear unchecks both, so a form cleared first shows neither.
            if (p_objDrugVO.m_intdrugreactions_int == 1)
            {
                m_objView.m_rdbBLFY_W.Checked = true;
            }
            else if (p_objDrugVO.m_intdrugreactions_int == 2)
            {
                m_objView.m_rdbBLFY_Y.Checked = true;
            }          
        }
       
        #endregion


        #region 数据库数据处理
        /// <param name="p_strInhabitantID">居民编码</param>
        public void m_mthGetRecord(int intType,string p_strInhabitantID, string p_strDrugSeqID, ListView p_lvDisply, out List<clsVisitRecordDrugVO> p_lstVisitRecordDrug)
        {
            //最近一次用药情况明细
            p_lvDisply.Items.Clear();
            // All three are reset first. When the first query fails, the caller gets a null list
            // and the ListView, already cleared, stays empty.
            m_objVisitRecordDrugArr = null;
            m_ListRecord = null;
            p_lstVisitRecordDrug = null;
            // A negative result ends the method before the hjalriria query runs. A zero result
            // falls through and the second query still runs.
            if (m_objDomain.m_lngGetEditDrugUsage(intType, p_strInhabitantID, p_strDrugSeqID, ref m_objVisitRecordDrugArr) < 0)
            {
                return;
            }
            else if (m_objVisitRecordDrugArr != null)
            {
                if (m_ListRecord == null)
                {
                    m_ListRecord = new List<clsVisitRecordDrugVO>();
                }
                else
                {
                    m_ListRecord.Clear();

                }
                // AddRange copies the array's references, so the rows in the list are the same
                // objects the domain returned.
                m_ListRecord.AddRange(m_objVisitRecordDrugArr);
                // This uses the overload that does not clear the ListView. The list is cleared
                // once at the top, so the follow-up rows and the hjalriria rows appended below
                // share one list.
                m_mthShowToListView(m_ListRecord, p_lvDisply);
                // The caller receives the same List object as m_ListRecord, so later saves and
                // deletes that change m_ListRecord also change the caller's list. When the first
                // query returns no array, this stays null.
                p_lstVisitRecordDrug = m_ListRecord;
               
            }
            //最近一次医院开药情况
            if (intType == 1) intType = 06;
            else if (intType == 2) intType = 07;
            else if (intType == 3) intType = 08;
            else if (intType == 4) intType = 10;
            else if (intType == 5) intType = 09;

            // Reset so the null check below cannot see the follow-up rows again if the domain
            // leaves the array untouched.
            m_objVisitRecordDrugArr = null;
            if (m_objDomain.m_lngGetEditDrugUsage(intType, p_strInhabitantID, p_strDrugSeqID, ref m_objVisitRecordDrugArr) < 0)
            {
                // A failed second query returns silently and keeps the follow-up rows already
                // drawn.
                return;              
            }
            else if (m_objVisitRecordDrugArr != null)
            {
                if (m_ListRecordMZ == null)
                {
                    m_ListRecordMZ = new List<clsVisitRecordDrugVO>();
                }
                else
                {
                    m_ListRecordMZ.Clear();

                }
                m_ListRecordMZ.AddRange(m_objVisitRecordDrugArr);
                // These rows are appended after the follow-up rows. Their numbering starts again
                // at 1, and hjalriria rows are drawn in red.
                m_mthShowToListView(m_ListRecordMZ,p_lvDisply);
            }
        }

        /// <summary>
        /// Runs the same domain query as m_mthGetRecord but only returns the rows as a new list. It
        /// does not touch the form, any ListView or the class's lists.
        /// </summary>
        public void m_mthGetLastTimeYYRecord(int intType, string p_strInhabitantID, string p_strDrugSeqID, 
             out List<clsVisitRecordDrugVO> p_lstVisitRecordDrug)
        {
            //最近一次用药情况明细
            clsVisitRecordDrugVO[] p_objVisitRecordDrugVOArr = null;
            p_lstVisitRecordDrug = null;           
            // A negative result and a null array both leave the out list null, and no message is
            // shown in either case.
            if (m_objDomain.m_lngGetEditDrugUsage(intType, p_strInhabitantID, p_strDrugSeqID, ref p_objVisitRecordDrugVOArr) < 0)
            {
            }
            else if (p_objVisitRecordDrugVOArr != null)
            {
                if (p_lstVisitRecordDrug == null)
                    p_lstVisitRecordDrug = new List<clsVisitRecordDrugVO>();
                else
                    p_lstVisitRecordDrug.Clear();
                p_lstVisitRecordDrug.AddRange(p_objVisitRecordDrugVOArr);
            }    
           
        }
        /// <summary>
        /// 保存用药数据
        /// </summary>
        public void m_mthSave()
        {
            // The record is built fresh from the form. Values that are not on the form come from
            // the Tag record or from the form's context below.
            clsVisitRecordDrugVO objVisitRecordDrug = new clsVisitRecordDrugVO();
            m_mthGetUIData(ref objVisitRecordDrug);
            // A non-null Tag selects the modify path; m_mthSetUI sets it only for non-hjalriria
            // rows. Otherwise the row is inserted.
            clsVisitRecordDrugVO drugVO = m_objView.m_txtDrugName.Tag as clsVisitRecordDrugVO;
            if (drugVO != null)
            {
                // Identity and status come from the loaded record. This lets the modify call
                // target the same row and lets m_intFindListIndex find it by m_lngseqdrugid_int.
                objVisitRecordDrug.m_lngseqid_int = drugVO.m_lngseqid_int;
                objVisitRecordDrug.m_intstatus_int = drugVO.m_intstatus_int;
                objVisitRecordDrug.m_strInhabitantCode_chr = drugVO.m_strInhabitantCode_chr;
                objVisitRecordDrug.m_lngseqdrugid_int = drugVO.m_lngseqdrugid_int;
               
               
                // When nothing differs from the loaded record, the method returns with no database
                // call and no message, and the form stays as it is.
                if(drugVO.m_mthEquals(objVisitRecordDrug)) return;
               
                if (m_objDomain.m_lngModifyEditDrugUsage(m_objView.intType, objVisitRecordDrug) > 0)
                {
                    // A row missing from m_ListRecord is still saved, but the index is -1, so the
                    // list is left unchanged and the redraw does not show the row.
                    int index = m_intFindListIndex(m_ListRecord, objVisitRecordDrug.m_lngseqdrugid_int);

                    if (index >= 0) m_ListRecord[index] = objVisitRecordDrug;
                    m_mthClear();
                    // The two-argument overload does not clear, so Items is cleared here. The
                    // redraw shows only m_ListRecord, not the hjalriria rows.
                    m_objView.m_listDrugUsage.Items.Clear();
                    m_mthShowToListView(m_ListRecord,m_objView.m_listDrugUsage);

                    MessageBox.Show("保存修改成功", "编辑用药", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("保存失败", "编辑用药", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // A new row gets status 1, the form's current inhabitant, and the form's
                // m_lngSeqID as its parent sequence id.
                objVisitRecordDrug.m_intstatus_int = 1;
                objVisitRecordDrug.m_strInhabitantCode_chr = m_objView.m_objBaseInfoVO.m_strInhabitantID;
               
                objVisitRecordDrug.m_lngseqid_int = m_objView.m_lngSeqID;
                long lngResult=0;
                // The domain returns the new row's id through lngResult. It becomes
                // m_lngseqdrugid_int so later edits and deletes can find the row.
                if (m_objDomain.m_lngAddEditDrugUsage(m_objView.intType, objVisitRecordDrug,out lngResult) > 0)
                {
                    objVisitRecordDrug.m_lngseqdrugid_int = lngResult;
                    // m_ListRecord is still null when m_mthGetRecord found no follow-up rows, so
                    // it is created on the first insert.
                    if (m_ListRecord == null) m_ListRecord = new List<clsVisitRecordDrugVO>();
                    m_ListRecord.Add(objVisitRecordDrug);
                    m_mthClear();
                    // With m_blnIsLastTimeDrugUsage set, all rows are drawn, with hjalriria rows
                    // in red. Otherwise only rows whose m_lngseqid_int equals the new row's are
                    // drawn.
                    if (m_objView.m_blnIsLastTimeDrugUsage)
                        m_mthShowToListView(m_ListRecord, m_objView.m_listDrugUsage, objVisitRecordDrug.m_lngseqid_int, true);
                    else
                        m_mthShowToListView(m_ListRecord, m_objView.m_listDrugUsage, objVisitRecordDrug.m_lngseqid_int);
                 
                    MessageBox.Show("保存成功", "编辑用药", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("保存失败", "编辑用药", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        internal void m_mthDelEidtUsage(long m_lngSeqId)
        {
            // The argument is matched against m_lngseqdrugid_int, which each ListView item also
            // carries as its Name, not against the parent sequence id.
            if (MessageBox.Show("确定删除这条记录吗？", "编辑用药", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                if (m_objDomain.m_lngDelEidtUsage(m_objView.intType, m_lngSeqId) > 0)
                {                  
                    // After a successful delete, the row is removed from m_ListRecord by id. If it
                    // is not there, the list is redrawn unchanged.
                    int index = m_intFindListIndex(m_ListRecord, m_lngSeqId);

                    if (index >= 0) m_ListRecord.RemoveAt(index);
                    m_mthClear();
                    m_objView.m_listDrugUsage.Items.Clear();
                    m_mthShowToListView(m_ListRecord, m_objView.m_listDrugUsage);
                    MessageBox.Show("删除成功！","编辑用药",MessageBoxButtons.OK,MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("删除失败！","编辑用药",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                }
            }
        }
        #endregion


        #region 工具方法
        /// <summary>
        /// 显示到ListView
        /// </summary>
        internal void m_mthShowToListView(List<clsVisitRecordDrugVO> p_objList, ListView p_ListView, long p_lngSeqID)
        {
            // Clears the ListView and draws only rows whose m_lngseqid_int equals p_lngSeqID,
            // numbering them in order of appearance. For example, with parent ids 3, 4, 3 and
            // p_lngSeqID 3, the two matching rows get numbers 1 and 2.
            try
            {
                if (p_ListView == null) return;
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();               
                if (p_objList == null || !(p_objList.Count > 0)) { 
                    return; 
                }
                clsVisitRecordDrugVO objVOClass;
                ListViewItem item = new ListViewItem();               
                int number = 1;
                string results = "";
                for (int i = 0; i < p_objList.Count; i++)
                {
                    if (p_objList[i].m_lngseqid_int == p_lngSeqID)
                    {
                        objVOClass = p_objList[i];

                        // Reaction flag 1 shows "无", 2 shows "有", and any other value leaves the
                        // cell empty.
                        if (objVOClass.m_intdrugreactions_int == 1) results = "无";
                        else if (objVOClass.m_intdrugreactions_int == 2) results = "有";
                        else results = "";

                        // There are nine columns, in order: number, name, usage, one-time dose,
                        // date, unit, reaction flag text, frequency and reaction text. The total
                        // dose is not shown.
                        item = new ListViewItem(new string[9] { 
                            Convert.ToString(number++), objVOClass.m_strdrugname_vchr, 
                            objVOClass.m_strdruguseage_vchr,objVOClass.m_strdrugdoseones_vchr,
                            objVOClass.m_strdate_vchr,objVOClass.m_strdrupdoseunit_vchr,
                            results,
                            objVOClass.m_strdrupfrequency_vchr,objVOClass.m_strdrugreactions_vchr
                        });
                        item.Tag = objVOClass;
                        // Name holds m_lngseqdrugid_int as text, so items can be looked up by key.
                        // Tag holds the record itself.
                        item.Name = objVOClass.m_lngseqdrugid_int.ToString();
                        p_ListView.Items.Add(item);
                        // Colour follows the form's m_blnIsLastTimeDrugUsage flag, not the row, so
                        // this overload needs m_objView.
                        if (m_objView.m_blnIsLastTimeDrugUsage)
                            item.ForeColor = System.Drawing.Color.Red;
                        else
                            item.ForeColor = System.Drawing.Color.Black;
                    }

                  
                }
            }
            catch (Exception objEx)
            { 
                MessageBox.Show(objEx.Message,"编辑用药",MessageBoxButtons.OK,MessageBoxIcon.Error); 
            }
            finally { 
                // EndUpdate in finally pairs with BeginUpdate, even when the list is empty or a
                // row throws.
                p_ListView.EndUpdate(); 
            }   
        }

        /// <summary>
        /// Rows are added only when blnIsLastTimeYY is true. Hjalriria prescription rows
        /// (m_intIsMZDrug == 1) are shown in red and all others in black.
        /// </summary>
        internal void m_mthShowToListView(List<clsVisitRecordDrugVO> p_objList, ListView p_ListView, long p_lngSeqID,bool blnIsLastTimeYY)
        {
            try
            {
                if (p_ListView == null) return;
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || !(p_objList.Count > 0))
                {
                    return;
                }
                clsVisitRecordDrugVO objVOClass;
                ListViewItem item = new ListViewItem();
                int number = 1;
                string results = "";
                if (blnIsLastTimeYY)
                {
                    for (int i = 0; i < p_objList.Count; i++)
                    {
                        
                            objVOClass = p_objList[i];

                            if (objVOClass.m_intdrugreactions_int == 1) results = "无";
                            else if (objVOClass.m_intdrugreactions_int == 2) results = "有";
                            else results = "";

                            // Numbering and columns match the three-argument overload, but every
                            // row in p_objList is drawn.
                            item = new ListViewItem(new string[9] { 
                            Convert.ToString(number++), objVOClass.m_strdrugname_vchr, 
                            objVOClass.m_strdruguseage_vchr,objVOClass.m_strdrugdoseones_vchr,
                            objVOClass.m_strdate_vchr,objVOClass.m_strdrupdoseunit_vchr,
                            results,
                            objVOClass.m_strdrupfrequency_vchr,objVOClass.m_strdrugreactions_vchr
                        });
                            item.Tag = objVOClass;
                            item.Name = objVOClass.m_lngseqdrugid_int.ToString();
                            p_ListView.Items.Add(item);
                            if (objVOClass.m_intIsMZDrug == 1)
                            {
                                item.ForeColor = System.Drawing.Color.Red;
                            }
                            else
                            {
                                item.ForeColor = System.Drawing.Color.Black;
                            }
                       
                       
                        
                    }

                }
            }
            catch (Exception objEx)
            {
                MessageBox.Show(objEx.Message, "编辑用药", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }

        /// <summary>
        /// This overload does not clear the ListView. Callers that redraw must clear Items first,
        /// and m_mthGetRecord relies on this to append the hjalriria rows after the follow-up rows.
        /// </summary>
        internal void m_mthShowToListView(List<clsVisitRecordDrugVO> p_objList, ListView p_ListView)
        {
            try
            {
                if (p_ListView == null) return;
                p_ListView.BeginUpdate();
                if (p_objList == null || !(p_objList.Count > 0))
                {
                    return;
                }
                clsVisitRecordDrugVO objVOClass;
                // Items are built into an array and added with one AddRange call. Each row's
                // number is its list index plus one, so a second call on the same ListView starts
                // again at 1.
                ListViewItem[] items = new ListViewItem[p_objList.Count];
                string results = "";
                for (int i = 0; i < p_objList.Count; i++)
                {
                        objVOClass = p_objList[i];

                        if (objVOClass.m_intdrugreactions_int == 1) results = "无";
                        else if (objVOClass.m_intdrugreactions_int == 2) results = "有";
                        else results = "";

                        items[i] = new ListViewItem(new string[9] { 
                            Convert.ToString(i+1), objVOClass.m_strdrugname_vchr, 
                            objVOClass.m_strdruguseage_vchr,objVOClass.m_strdrugdoseones_vchr,
                            objVOClass.m_strdate_vchr,objVOClass.m_strdrupdoseunit_vchr,
                             results,
                            objVOClass.m_strdrupfrequency_vchr,objVOClass.m_strdrugreactions_vchr
                        });
                        items[i].Tag = objVOClass;
                        items[i].Name = objVOClass.m_lngseqdrugid_int.ToString();

                        // Only hjalriria prescription rows get a colour. All other rows keep the
                        // ListView's default.
                        if (objVOClass.m_intIsMZDrug == 1)
                        {
                            items[i].ForeColor = System.Drawing.Color.Red;
                        }


                    

                }
                p_ListView.Items.AddRange(items);
            }
            catch (Exception objEx)
            {
                MessageBox.Show(objEx.Message, "编辑用药", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }



        /// <summary>
        /// 查找制定项的索引
        /// </summary>
        internal int m_intFindListIndex(List<clsVisitRecordDrugVO> p_objList, long p_lngSeqId)
        {
            // Linear search by m_lngseqdrugid_int that returns the first match. For example, with
            // ids 5, 9, 9 and a search for 9, the result is 1. A null or empty list, or no match,
            // gives -1.
            if (p_objList == null || !(p_objList.Count > 0)) return -1;
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngseqdrugid_int == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        }

        internal void m_mthGetAllGXYVisitRecordDrug(string p_strINHABITANTCODE_CHR, out clsVisitRecordDrugVO[] p_objVisitRecordDrugVOArr)
        {
            p_objVisitRecordDrugVOArr = null;
            // The out array is set to null first and then holds whatever the domain assigned. A
            // result of zero or below shows an information message, and the array is still
            // returned to the caller.
            if (m_objDomain.m_lngGetAllGXYVisitRecordDrug(p_strINHABITANTCODE_CHR, out p_objVisitRecordDrugVOArr) <= 0)
            {
                MessageBox.Show("获取随访用药信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        internal void m_mthGetAllTNBVisitRecordDrug(string p_strINHABITANTCODE_CHR, out clsVisitRecordDrugVO[] p_objVisitRecordDrugVOArr)
        {
            p_objVisitRecordDrugVOArr = null;
            // Same pattern as the method above, using the domain's TNB query instead of the GXY
            // one.
            if (m_objDomain.m_lngGetAllTNBVisitRecordDrug(p_strINHABITANTCODE_CHR, out p_objVisitRecordDrugVOArr) <= 0)
            {
                MessageBox.Show("获取随访用药信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }


        #endregion

      
    }
}
