/*
 * Backs the drug-usage form for mental-illness visit records: it loads lookup tables for medicine,
 * usage and frequency, loads one record's drug rows, and adds, modifies or deletes single rows.
 * The controller keeps an in-memory list, m_ListRecord, that mirrors the ListView, and each
 * successful add, modify or delete changes that list first and then redraws the ListView from it.
 * Which path a save takes depends on the Tag of the drug-name text box: m_mthSetUI stores the
 * selected record there and m_mthClear removes it, so m_mthSave treats a present Tag as an edit
 * and an absent one as a new row. Database work goes through clsDcl_EditDrugUsage, and most checks
 * here treat a positive long result as success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using System.Windows.Forms;
using System.Data;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 编辑用药
    /// </summary>
    public class clsCtl_EditDrugUsage : clsController_Base
    {
        /// <summary>
        /// Form whose controls this controller reads and writes; it stays null when the
        /// parameterless constructor is used, so every method that touches the form needs the
        /// form-taking constructor.
        /// </summary>
        private frmEditDrugUsage m_objView;
        private clsDcl_EditDrugUsage m_objDomain;

        /// <summary>
        /// Working copy of the drug rows for the loaded record: m_mthGetRecord refills it in place,
        /// and saves and deletes edit it before the ListView is redrawn from it. The same instance
        /// is handed out through m_mthGetRecord's out parameter, so a caller holding it sees these
        /// later edits.
        /// </summary>
        internal List<clsMentalIllVisitRecord_Drug_VO> m_ListRecord;
        /// <summary>
        /// Raw array filled by the domain query in m_mthGetRecord; it is reset to null before each
        /// query and then copied into m_ListRecord.
        /// </summary>
        internal clsMentalIllVisitRecord_Drug_VO[] m_objVisitRecordDrugArr;

        /// <summary>
        /// Lookup tables filled through out arguments by the m_mthGet methods below; each call
        /// overwrites its field whether or not the domain reports success.
        /// </summary>
        internal DataTable m_dtMedicne;
        internal DataTable m_dtUsage;
        internal DataTable m_dtFrequency;
        public clsCtl_EditDrugUsage(frmEditDrugUsage p_objView)
        {
            this.m_objView = p_objView;
            this.m_objDomain = new clsDcl_EditDrugUsage();
        }


        /// <summary>
        /// Without a form, only the lookups and the methods that take their ListView as a parameter
        /// can run on this instance.
        /// </summary>
        public clsCtl_EditDrugUsage()
        {
            m_objDomain = new clsDcl_EditDrugUsage();
        }


        /// <summary>
        /// 获取用法
        /// </summary>
        internal void m_mthGetUsage()
        {
            // A result of zero or below shows a warning and nothing else; m_dtUsage has already
            // been replaced by the out value at that point.
            if (m_objDomain.m_lngGetUsage(out m_dtUsage) <= 0)
            {
                MessageBox.Show("获取用法失败！",
                                "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return;
            }
        }



        /// <summary>
        /// 获取频率
        /// </summary>
        internal void m_mthGetFrequency()
        {
 
            // Same rule as the usage lookup: zero or below only warns, and m_dtFrequency keeps
            // whatever the out argument delivered.
            if (m_objDomain.m_lngGetFrequency(out m_dtFrequency) <= 0)
            {
                MessageBox.Show("获取频率失败！",
                                "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return;
            }
        }
        /// <summary>
        /// 获取药物名称、规格、一次剂量单位
        /// </summary>
        internal void m_mthGetMedicine(int intIsCHeaseMedicine, int intIsChlorpromazine, string strInput)
        {
   
            // The two int flags and the typed text are passed to the domain unchanged; a result of
            // zero or below only warns, and m_dtMedicne is replaced either way.
            if (m_objDomain.m_lngGetMedicine(intIsCHeaseMedicine, intIsChlorpromazine, strInput, out m_dtMedicne) <= 0)
            {
                MessageBox.Show("获取药物名称失败！",
                                "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return;
            }

           
        }

        /// <summary>
        /// 清除编辑用药患者的输入
        /// </summary>
        public void m_mthClear()
        {
            // Removing the Tag is what switches the next m_mthSave from modifying a row to adding
            // a new one.
            m_objView.m_txtDrugName.Tag = null;
            m_objView.m_txtDrugName.Text = "";
            m_objView.m_txtUsage.Text = "";
            m_objView.m_txtUnit.Text = "";
            m_objView.m_txtOneTimeDose.Text = "";
            m_objView.m_txtFrequency.Text = "";
            m_objView.m_txtTotilDose.Text = "";
            m_objView.m_txtEffect.Text = "";
            // Both reaction radios are unchecked, so a following m_mthGetUIData leaves the
            // reaction flag of its target object unchanged.
            m_objView.m_rdbBLFY_Y.Checked = false;
            m_objView.m_rdbBLFY_W.Checked = false;
        }

        /// <summary>
        /// 从界面中获取药品情况
        /// </summary>
        /// <param name="p_objVisitRecordDrugVO"></param>
        public void m_mthGetUIData(ref clsMentalIllVisitRecord_Drug_VO p_objVisitRecordDrugVO)
        {
            // Each text box is trimmed before copying, so leading or trailing spaces do not reach
            // the saved record or the m_mthEquals check in m_mthSave.
            p_objVisitRecordDrugVO.m_strdrugname_vchr = m_objView.m_txtDrugName.Text.Trim();
            p_objVisitRecordDrugVO.m_strdruguseage_vchr = m_objView.m_txtUsage.Text.Trim();
            p_objVisitRecordDrugVO.m_strdrupdoseunit_vchr = m_objView.m_txtUnit.Text.Trim();
            p_objVisitRecordDrugVO.m_strdrupfrequency_vchr = m_objView.m_txtFrequency.Text.Trim();
            p_objVisitRecordDrugVO.m_strdrugreactions_vchr = m_objView.m_txtEffect.Text.Trim();
            p_objVisitRecordDrugVO.m_strdrugdoseones_vchr = m_objView.m_txtOneTimeDose.Text.Trim();
            p_objVisitRecordDrugVO.m_strdrugdosetotal_vhcr = m_objView.m_txtTotilDose.Text.Trim();
            // The reaction flag is written only when a radio is checked: Y gives 2 and W gives 1,
            // and W is checked second so it wins if both are set. With neither checked the object
            // keeps its current value, which for the fresh object built in m_mthSave is whatever
            // its constructor leaves.
            if (m_objView.m_rdbBLFY_Y.Checked)
            {
                p_objVisitRecordDrugVO.m_intdrugreactions_int = 2;
            }
            if (m_objView.m_rdbBLFY_W.Checked)
            {
                p_objVisitRecordDrugVO.m_intdrugreactions_int = 1;
            }
        }

        /// <summary>
        /// 设置编辑用药中的患者界面
        /// </summary>
        /// <param name="p_objDrugVO">药品对象</param>
        public void m_mthSetUI(clsMentalIllVisitRecord_Drug_VO p_objDrugVO)
        {
            // Storing the record object in the Tag marks the form as editing that row; m_mthSave
            // later reads its status, inhabitant code and drug sequence id back from it.
            m_objView.m_txtDrugName.Tag = p_objDrugVO;
            m_objView.m_txtDrugName.Text = p_objDrugVO.m_strdrugname_vchr;
            m_objView.m_txtUsage.Text = p_objDrugVO.m_strdruguseage_vchr;
            m_objView.m_txtUnit.Text = p_objDrugVO.m_strdrupdoseunit_vchr;
            m_objView.m_txtFrequency.Text = p_objDrugVO.m_strdrupfrequency_vchr;
            m_objView.m_txtEffect.Text = p_objDrugVO.m_strdrugreactions_vchr;
            m_objView.m_txtOneTimeDose.Text = p_objDrugVO.m_strdrugdoseones_vchr;
            m_objView.m_txtTotilDose.Text = p_objDrugVO.m_strdrugdosetotal_vhcr;
            // Flag 1 checks the W radio and 2 checks the Y radio, mirroring m_mthGetUIData; any
            // other value changes neither radio.
            if (p_objDrugVO.m_intdrugreactions_int == 1)
            {
                m_objView.m_rdbBLFY_W.Checked = true;
            }
            else if (p_objDrugVO.m_intdrugreactions_int == 2)
            {
                m_objView.m_rdbBLFY_Y.Checked = true;
            }
        }
        /// <summary>
        /// 获取病历用药记录
        /// </summary>
        /// <param name="p_strInhabitantID"> 居民ID </param>
        /// <param name="p_strDrugSeqID"> 病历ID</param>
        /// <param name="p_lvDisply">呈现的ListView</param>
        /// <param name="p_lstVisitRecordDrug">记录集合</param>
        public void m_mthGetRecord(
            string p_strInhabitantID,
            string p_strDrugSeqID, ListView p_lvDisply,
            out List<clsMentalIllVisitRecord_Drug_VO> p_lstVisitRecordDrug)
        {
            // Both outputs are reset first, so after a failed query the caller gets a null list
            // while the ListView keeps its previous items.
            m_objVisitRecordDrugArr = null;
            p_lstVisitRecordDrug = null;

            //获取病历的记录
            if (m_objDomain.m_lngGetEditDrugUsage(p_strInhabitantID, p_strDrugSeqID, ref m_objVisitRecordDrugArr) < 0)
                return;

            // Unlike the lookup methods, only a negative result aborts, so a zero result with a
            // non-null array is still shown. A null array leaves m_ListRecord and the ListView as
            // they were and the out list null.
            if (m_objVisitRecordDrugArr != null)
            {
                // The existing list is cleared rather than replaced, so references handed out
                // earlier stay valid and now hold the newly loaded rows.
                if (m_ListRecord == null)
                {
                    m_ListRecord = new List<clsMentalIllVisitRecord_Drug_VO>();
                }
                else
                {
                    m_ListRecord.Clear();
                }
                m_ListRecord.AddRange(m_objVisitRecordDrugArr);
                m_mthShowToListView(m_ListRecord, p_lvDisply);

                p_lstVisitRecordDrug = m_ListRecord;
            }
        }

        public void m_mthSave()
        {
            // A fresh object is filled from the form, and the drug-name Tag then decides whether
            // it updates an existing row or is inserted as a new one.
            var objVisitRecordDrugVO = new clsMentalIllVisitRecord_Drug_VO();
            m_mthGetUIData(ref objVisitRecordDrugVO);

            var tag = m_objView.m_txtDrugName.Tag as clsMentalIllVisitRecord_Drug_VO;

            if (tag != null)
            {
                // Identity fields are copied onto the new object before the comparison and the
                // update: the record sequence id from the form, and status, inhabitant code and
                // drug sequence id from the edited record.
                objVisitRecordDrugVO.m_lngseqid_int = m_objView.m_lngSeqID;
                objVisitRecordDrugVO.m_intstatus_int = tag.m_intstatus_int;
                objVisitRecordDrugVO.m_strInhabitantCode_chr = tag.m_strInhabitantCode_chr;
                objVisitRecordDrugVO.m_lngseqdrugid_int = tag.m_lngseqdrugid_int;

                // If m_mthEquals reports no difference the method returns quietly: no database
                // call, no message, and the form keeps its Tag and text.
                if (((clsMentalIllVisitRecord_Drug_VO)m_objView.m_txtDrugName.Tag).m_mthEquals(objVisitRecordDrugVO))
                {
                    return;
                }

                //保存修改
                if (m_objDomain.m_lngModifyEditDrugUsage(objVisitRecordDrugVO) > 0)
                {
                    // The saved object replaces the list entry with the same drug sequence id; if
                    // none is found the list stays as it is, but the form is still cleared and the
                    // full list redrawn.
                    int lngIndex = m_intFindListIndex(m_ListRecord, objVisitRecordDrugVO.m_lngseqdrugid_int);
                    if (lngIndex >= 0) m_ListRecord[lngIndex] = objVisitRecordDrugVO;

                    //清空编辑
                    m_mthClear();

                    //刷新列表
                    m_mthShowToListView(m_ListRecord, m_objView.m_listDrugUsage);

                    MessageBox.Show("保存修改成功", "编辑用药",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("保存失败", "编辑用药",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // New rows get status 1, the inhabitant id from the form's base info and the
                // form's record sequence id; the drug sequence id is only known after the insert.
                objVisitRecordDrugVO.m_intstatus_int = 1;
                objVisitRecordDrugVO.m_strInhabitantCode_chr = m_objView.m_objBaseInfoVO.m_strInhabitantID;
                objVisitRecordDrugVO.m_lngseqid_int = this.m_objView.m_lngSeqID;
                long sequenceId;
                if (m_objDomain.m_lngAddEditDrugUsage(objVisitRecordDrugVO, out sequenceId) > 0)
                {
                    // The id returned by the insert is stored so later modify, find and delete
                    // calls can match this row through m_lngseqdrugid_int.
                    objVisitRecordDrugVO.m_lngseqdrugid_int = sequenceId;
                    if (m_ListRecord == null)
                        m_ListRecord = new List<clsMentalIllVisitRecord_Drug_VO>();
                    // Unlike the modify and delete paths, the redraw after an add uses the
                    // overload that shows only rows whose record sequence id equals the new row's.
                    m_ListRecord.Add(objVisitRecordDrugVO);
                    //清空编辑
                    m_mthClear();

                    //刷新列表
                    m_mthShowToListView(m_ListRecord, m_objView.m_listDrugUsage, objVisitRecordDrugVO.m_lngseqid_int);

                    MessageBox.Show("保存成功", "编辑用药",
                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("保存失败", "编辑用药",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }

        }

        /// <summary>
        /// 删除编辑用药信息
        /// </summary>
        /// <param name="m_lngSeqId">序列Id</param>
        internal void m_mthDelEidtUsage(long m_lngSeqId)
        {
            // Nothing happens unless the user answers Yes; the id is sent to the domain delete and
            // then matched against m_lngseqdrugid_int to drop the row from m_ListRecord.
            if (MessageBox.Show("确定删除这条记录吗？", "编辑用药",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Information) == DialogResult.Yes)
            {
                if (m_objDomain.m_lngDelEidtUsage(m_lngSeqId) > 0)
                {
                    int lngIndex = m_intFindListIndex(m_ListRecord, m_lngSeqId);
                    // A missing list entry is skipped; the form is still cleared and the ListView
                    // redrawn from the remaining rows.
                    if (lngIndex >= 0) m_ListRecord.RemoveAt(lngIndex);

                    //清空编辑
                    m_mthClear();

                    //刷新列表
                    m_mthShowToListView(m_ListRecord, m_objView.m_listDrugUsage);

                    MessageBox.Show("删除成功！", "编辑用药",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                {
                    MessageBox.Show("删除失败！",
                                    "编辑用药",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// 显示记录集合
        /// </summary>
        /// <param name="p_objList">记录集合</param>
        /// <param name="p_ListView">呈现的ListView</param>
        internal void m_mthShowToListView(List<clsMentalIllVisitRecord_Drug_VO> p_objList, ListView p_ListView, long p_lngSeqID)
        {
            // Redraws the ListView with only the rows whose m_lngseqid_int equals p_lngSeqID. Any
            // exception is shown in a message box instead of propagating, and the finally block
            // balances BeginUpdate with EndUpdate, including on the early return for an empty
            // list; a null ListView returns before BeginUpdate.
            try
            {
                if (p_ListView == null) return;

                p_ListView.BeginUpdate();

                //清除掉ListView的对象集合
                p_ListView.Items.Clear();

                // The ListView is emptied before this check, so a null or empty list leaves it
                // blank.
                if (p_objList == null || p_objList.Count <= 0)
                    return;

                clsMentalIllVisitRecord_Drug_VO objDrugVO;
                var listItem = new ListViewItem();

                // Row numbers count only the matching rows: for records with sequence ids 5, 7, 5
                // and p_lngSeqID 5, the two shown rows are numbered 1 and 2.
                int seqId = 1; // ListView序列
                string reaction = string.Empty;

                //将集合中对象加到ListView中
                for (int i = 0; i < p_objList.Count; i++)
                {
                    if (p_objList[i].m_lngseqid_int == p_lngSeqID)
                    {
                        objDrugVO = p_objList[i];
                        // Flag 1 shows 无 and flag 2 shows 有; any other value leaves the column
                        // empty, because reaction is reset to empty after every added row.
                        if (objDrugVO.m_intdrugreactions_int == 1)
                        {
                            reaction = "无";
                        }
                        else if (objDrugVO.m_intdrugreactions_int == 2)
                        {
                            reaction = "有";
                        }

                        listItem = new ListViewItem(new[]{
                            Convert.ToString(seqId++), // 序列
                            objDrugVO.m_strdrugname_vchr, // 药品名称
                            objDrugVO.m_strdruguseage_vchr, // 用法
                            objDrugVO.m_strdrugdoseones_vchr, // 一次剂量
                            objDrugVO.m_strdrupdoseunit_vchr, // 单位
                            reaction, // 不良反应
                            objDrugVO.m_strdrupfrequency_vchr, // 频率
                            objDrugVO.m_strdrugreactions_vchr // 患者反映
                                                      });
                        // Tag keeps the record object itself, and Name holds its drug sequence id
                        // as a string key for the item.
                        listItem.Tag = objDrugVO;
                        listItem.Name = objDrugVO.m_lngseqdrugid_int.ToString();
                        p_ListView.Items.Add(listItem); // 添加项到ListView的集合中

                        reaction = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "编辑用药", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                if (p_ListView != null) p_ListView.EndUpdate();
            }

        }

        internal void m_mthShowToListView(List<clsMentalIllVisitRecord_Drug_VO> p_objList, ListView p_ListView)
        {
            // Shows every record in list order, numbered from 1, builds all items into an array
            // first and adds them in one AddRange call; errors and EndUpdate are handled as in the
            // filtered overload.
            try
            {
                if(p_ListView == null) return;

                p_ListView.BeginUpdate();

                //清除掉ListView的对象集合
                p_ListView.Items.Clear();

                if (p_objList == null || p_objList.Count <= 0)
                    return;
                clsMentalIllVisitRecord_Drug_VO objDrugVO;
                var listItems = new ListViewItem[p_objList.Count];
                string reaction = string.Empty;
                //将集合中对象加到ListView中
                for (int i = 0; i < p_objList.Count; i++)
                {
                    objDrugVO = p_objList[i];
                    // Same reaction mapping as the filtered overload, with the reset below keeping
                    // the cell blank for other values.
                    if (objDrugVO.m_intdrugreactions_int == 1)
                    {
                        reaction = "无";
                    }
                    else if (objDrugVO.m_intdrugreactions_int == 2)
                    {
                        reaction = "有";
                    }
                    listItems[i] = new ListViewItem(new string[]{
                        Convert.ToString(i+1), // 序列
                        objDrugVO.m_strdrugname_vchr, // 药品名称
                        objDrugVO.m_strdruguseage_vchr, // 用法
                        objDrugVO.m_strdrugdoseones_vchr, // 一次剂量
                        objDrugVO.m_strdrupdoseunit_vchr, // 单位
                        reaction, // 不良反应
                        objDrugVO.m_strdrupfrequency_vchr, // 频率
                        objDrugVO.m_strdrugreactions_vchr // 患者反映
                                              });
                    listItems[i].Tag = objDrugVO;
                    listItems[i].Name = objDrugVO.m_lngseqdrugid_int.ToString();
                    reaction = string.Empty;
                }

                p_ListView.Items.AddRange(listItems); // 添加项到ListView的集合中

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "编辑用药", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                if (p_ListView != null) p_ListView.EndUpdate();
            }
        }
        internal int m_intFindListIndex(List<clsMentalIllVisitRecord_Drug_VO> p_objList, long p_lngSeqId)
        {
            // Linear search for the first entry whose drug sequence id matches, returning -1 for a
            // null or empty list or no match; for ids 11, 12, 13 and a search for 13 it returns 2.
            if (p_objList == null || p_objList.Count <= 0) return -1;


            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngseqdrugid_int == p_lngSeqId)
                {
                    return i;
                }
            }

            return -1;
        }
    }
}
