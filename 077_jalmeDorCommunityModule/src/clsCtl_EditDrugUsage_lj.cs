/*
 * Backs a second drug-editing form built on clsMentalIllEmeTreRecordLJ_Drug_VO records: it looks
 * up medicines and usages, loads one record's drug rows, and adds, modifies or deletes single
 * rows. Instead of frequency and reaction radios, this form has free-text dose, unit, usage,
 * effect and other fields. m_ListEmeTreDrug is the in-memory copy from which lsv_drugcure is
 * redrawn after each successful save or delete. The drug-name text box Tag separates editing from
 * adding: m_mthSetUI stores the selected record there and m_mthClear removes it. Each saved object
 * also carries the logged-in employee id read from the global login info.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.CommunityModule
{
    public class clsCtl_EditDrugUsage_lj : clsController_Base
    {
        /// <summary>
        /// Form whose controls are read and written; it is null after the parameterless
        /// constructor, so methods that touch the form need the form-taking one.
        /// </summary>
        private frmEditDrugUsage_lj m_objView;
        private clsDcl_EditDrugUsage_lj m_objDomain;
        /// <summary>
        /// Medicine lookup table, replaced through the out argument on every m_mthGetMedicine call,
        /// whether or not the domain reports success.
        /// </summary>
        internal DataTable m_dtbMedicne;
        /// <summary>
        /// Working list of drug rows for the loaded record: m_mthGetEmeTreRecordDrug refills it in
        /// place, save and delete edit it, and lsv_drugcure is then redrawn from it. The same
        /// instance is returned through the load method's out parameter.
        /// </summary>
        internal List<clsMentalIllEmeTreRecordLJ_Drug_VO> m_ListEmeTreDrug;
        /// <summary>
        /// Raw query result; it is reset to null before each load and then copied into
        /// m_ListEmeTreDrug.
        /// </summary>
        internal clsMentalIllEmeTreRecordLJ_Drug_VO[] m_objEmeTreRecordDrugArr;
        /// <summary>
        /// Usage lookup table, replaced through the out argument on every m_mthGetUsage call.
        /// </summary>
        internal DataTable m_dtbUsage;

        /// <summary>
        /// Leaves m_objView null, so only methods that do not touch the form can run on this
        /// instance.
        /// </summary>
        public clsCtl_EditDrugUsage_lj()
        {
            m_objDomain = new clsDcl_EditDrugUsage_lj();
        }

        public clsCtl_EditDrugUsage_lj(frmEditDrugUsage_lj p_objView)
        {
            this.m_objView = p_objView;
            this.m_objDomain = new clsDcl_EditDrugUsage_lj();
        }

        /// <summary>
        /// 获取药物名称、规格、一次剂量单位
        /// </summary>
        internal void m_mthGetMedicine(int intIsCHeaseMedicine, int intIsChlorpromazine, string strInput)
        {
            // The flags and typed text go to the domain unchanged; a result of zero or below only
            // shows a warning.
            if (m_objDomain.m_lngGetMedicine(intIsCHeaseMedicine, intIsChlorpromazine, strInput, out m_dtbMedicne) <= 0)
            {
                MessageBox.Show("获取药物名称失败！",
                                         "提示",
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Warning);
                return;
            }

         
        }
        /// <summary>
        /// 获取用法
        /// </summary>
        internal void m_mthGetUsage()
        {
            // A result of zero or below only warns; unlike the visit-record controller, this one
            // has no frequency lookup.
            if (m_objDomain.m_lngGetUsage(out m_dtbUsage) <= 0)
            {
                MessageBox.Show("获取用法失败！",
                                "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return;
            }

          
        }
        /// <summary>
        /// 显示记录集合
        /// </summary>
        /// <param name="p_objList">记录集合</param>
        /// <param name="p_ListView">呈现的ListView</param>
        internal void m_mthShowToListView(List<clsMentalIllEmeTreRecordLJ_Drug_VO> p_objList, ListView p_ListView, long p_lngSeqID)
        {
            // Shows only rows whose m_lngseqid_int equals p_lngSeqID, numbering them from 1 among
            // the matches. Exceptions end in a message box, and the finally block calls EndUpdate
            // after every BeginUpdate, including when an empty list returns early.
            try
            {
                if (p_ListView == null) return;

                p_ListView.BeginUpdate();

                //清除掉ListView的对象集合
                p_ListView.Items.Clear();

                if (p_objList == null || p_objList.Count <= 0)
                    return;

                clsMentalIllEmeTreRecordLJ_Drug_VO objDrugVO;
                var listItem = new ListViewItem();

                int seqId = 1; // ListView序列

                //将集合中对象加到ListView中
                for (int i = 0; i < p_objList.Count; i++)
                {
                    if (p_objList[i].m_lngseqid_int == p_lngSeqID)
                    {
                        objDrugVO = p_objList[i];

                        // Columns are number, name, dose, unit, usage, effect text and other text;
                        // all of them are shown as stored, with no flag mapping.
                        listItem = new ListViewItem(new[]{
                            Convert.ToString(seqId++), // 序列
                            objDrugVO.m_strdrugname_vchr, // 药品名称
                            objDrugVO.m_strdrugdose_vchr, // 一次剂量
                            objDrugVO.m_strdrupdoseunit_vchr, // 单位                            
                            objDrugVO.m_strdruguseage_vchr, // 用法
                            objDrugVO.m_strdrugeffect_vchr, // 不良反应
                            objDrugVO.m_strdrugother_vchr // 患者反映
                                                      });
                        // Tag keeps the record object, and Name holds its drug sequence id as a
                        // string key.
                        listItem.Tag = objDrugVO;
                        listItem.Name = objDrugVO.m_lngseqdrugid_int.ToString();
                        p_ListView.Items.Add(listItem); // 添加项到ListView的集合中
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
        /// <summary>
        /// 显示记录集合
        /// </summary>
        /// <param name="p_objList">记录集合</param>
        /// <param name="p_ListView">呈现的ListView</param>
        internal void m_mthShowToListView(List<clsMentalIllEmeTreRecordLJ_Drug_VO> p_objList, ListView p_ListView)
        {
            // Unfiltered overload: shows every record in list order, numbered from 1, and adds all
            // items in one AddRange call after building them in an array.
            try
            {
                if (p_ListView == null) return;

                p_ListView.BeginUpdate();

                //清除掉ListView的对象集合
                p_ListView.Items.Clear();

                if (p_objList == null || p_objList.Count <= 0)
                    return;

                clsMentalIllEmeTreRecordLJ_Drug_VO objDrugVO;
                var listItems = new ListViewItem[p_objList.Count];
                //将集合中对象加到ListView中
                for (int i = 0; i < p_objList.Count; i++)
                {
                    objDrugVO = p_objList[i];
                    listItems[i] = new ListViewItem(new[]{
                        Convert.ToString(i+1), // 序列
                        objDrugVO.m_strdrugname_vchr, // 药品名称
                        objDrugVO.m_strdrugdose_vchr, // 一次剂量
                        objDrugVO.m_strdrupdoseunit_vchr, // 单位
                        objDrugVO.m_strdruguseage_vchr, // 用法
                        objDrugVO.m_strdrugeffect_vchr, // 不良反应
                        objDrugVO.m_strdrugother_vchr // 患者反映
                                              });
                    listItems[i].Tag = objDrugVO;
                    listItems[i].Name = objDrugVO.m_lngseqdrugid_int.ToString();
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

        /// <summary>
        /// 清除编辑药物输入
        /// </summary>
        public void m_mthClear()
        {
            // Removing the Tag makes the next m_mthSave insert a new row instead of modifying one.
            m_objView.m_txtDrugName.Tag = null;
            m_objView.m_txtDrugName.Text = "";
            m_objView.txtDose.Text = "";
            m_objView.m_txtUnit.Text = "";
            m_objView.txtUsage.Text = "";
            m_objView.txtEffect.Text = "";
            m_objView.txtOther.Text = "";
        }
        /// <summary>
        /// 保存药物治疗编辑药物用药信息
        /// </summary>
        public void m_mthSave()
        {

            // A fresh object is filled from the form, including the operator id, and the Tag then
            // decides between update and insert.
            var objEmeTreRecordDrugVO = new clsMentalIllEmeTreRecordLJ_Drug_VO();

            m_mthGetUIInfo(ref objEmeTreRecordDrugVO);

            var tag = m_objView.m_txtDrugName.Tag as clsMentalIllEmeTreRecordLJ_Drug_VO;

            if (tag != null)
            {
                // Identity fields are copied onto the new object: the record sequence id from the
                // form, and status, inhabitant code and drug sequence id from the edited record.
                objEmeTreRecordDrugVO.m_lngseqid_int = m_objView.m_lngSeqID;
                objEmeTreRecordDrugVO.m_intstatus_int = tag.m_intstatus_int;
                objEmeTreRecordDrugVO.m_strinhabitantcode_chr = tag.m_strinhabitantcode_chr;
                objEmeTreRecordDrugVO.m_lngseqdrugid_int = tag.m_lngseqdrugid_int;

                // If m_mthEquals finds no difference, the method returns without a database call
                // or message, and the form keeps its content.
                if (((clsMentalIllEmeTreRecordLJ_Drug_VO)m_objView.m_txtDrugName.Tag).m_mthEquals(objEmeTreRecordDrugVO))
                {
                    return;
                }

                //保存修改
                if (m_objDomain.m_lngModifyCureDrug(objEmeTreRecordDrugVO) > 0)
                {
                    // The saved object replaces the list entry with the same drug sequence id; if
                    // none matches, the list is unchanged but still redrawn in full.
                    int lngIndex = m_intFindListIndex(m_ListEmeTreDrug, objEmeTreRecordDrugVO.m_lngseqdrugid_int);
                    if (lngIndex >= 0) m_ListEmeTreDrug[lngIndex] = objEmeTreRecordDrugVO;
                    
                    //清空编辑
                    m_mthClear();

                    //刷新列表
                    m_mthShowToListView(m_ListEmeTreDrug, m_objView.lsv_drugcure);

                    MessageBox.Show("保存修改成功", "编辑用药",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("保存修改失败！", "编辑用药",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            else
            {
                // New rows get status 1, the inhabitant id from the form's base info and the
                // form's record sequence id; the drug sequence id comes back from the insert.
                objEmeTreRecordDrugVO.m_intstatus_int = 1;
                objEmeTreRecordDrugVO.m_strinhabitantcode_chr = m_objView.m_objBaseInfoVO.m_strInhabitantID;
                objEmeTreRecordDrugVO.m_lngseqid_int = m_objView.m_lngSeqID;  // 表单序列
                long sequenceId;
                if (m_objDomain.m_lngAddCureDrug(objEmeTreRecordDrugVO, out sequenceId) > 0)
                {
                    // Storing the returned id lets later modify, find and delete calls match this
                    // row through m_lngseqdrugid_int.
                    objEmeTreRecordDrugVO.m_lngseqdrugid_int = sequenceId;
                    if (m_ListEmeTreDrug == null)
                    {
                        m_ListEmeTreDrug = new List<clsMentalIllEmeTreRecordLJ_Drug_VO>();
                    }
                    // After an add, the redraw uses the filtered overload, so only rows sharing
                    // this record sequence id are shown; modify and delete redraw the whole list.
                    m_ListEmeTreDrug.Add(objEmeTreRecordDrugVO);
                    //清空编辑
                    m_mthClear();

                    //刷新列表
                    m_mthShowToListView(m_ListEmeTreDrug, m_objView.lsv_drugcure, objEmeTreRecordDrugVO.m_lngseqid_int);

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
        /// 删除药物治疗编辑药物用药信息
        /// </summary>
        internal void m_mthDelDrugCure(long p_lngSeqId)
        {
            // Nothing happens unless the user answers Yes; the id goes to the domain delete and is
            // then matched against m_lngseqdrugid_int.
            if (MessageBox.Show("确定删除这条记录吗？", "编辑药物治疗",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Information) == DialogResult.Yes)
            {
                if (m_objDomain.m_lngDelDrugCure(p_lngSeqId) > 0)
                {
                    int lngIndex = m_intFindListIndex(m_ListEmeTreDrug, p_lngSeqId);
                    // A missing list entry is skipped; the form is still cleared and the list
                    // redrawn.
                    if (lngIndex >= 0)
                    {
                        m_ListEmeTreDrug.RemoveAt(lngIndex);
                    }

                    //清空编辑
                    m_mthClear();

                    //刷新列表
                    m_mthShowToListView(m_ListEmeTreDrug, m_objView.lsv_drugcure);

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
        /// 从界面获取信息
        /// </summary>
        /// <param name="p_objEmeTreRecordDrug">药物治疗中编辑药物用药记录</param>
        public void m_mthGetUIInfo(ref clsMentalIllEmeTreRecordLJ_Drug_VO p_objEmeTreRecordDrug)
        {
            // Text fields are trimmed, so surrounding spaces do not reach the saved object or the
            // m_mthEquals check.
            p_objEmeTreRecordDrug.m_strdrugname_vchr = m_objView.m_txtDrugName.Text.Trim();
            p_objEmeTreRecordDrug.m_strdrugdose_vchr = m_objView.txtDose.Text.Trim();
            p_objEmeTreRecordDrug.m_strdrupdoseunit_vchr = m_objView.m_txtUnit.Text.Trim();
            p_objEmeTreRecordDrug.m_strdruguseage_vchr = m_objView.txtUsage.Text.Trim();
            p_objEmeTreRecordDrug.m_strdrugeffect_vchr = m_objView.txtEffect.Text.Trim();
            p_objEmeTreRecordDrug.m_strdrugother_vchr = m_objView.txtOther.Text.Trim();
            // The operator id is taken from the global login info at the time of the save, not
            // from the form, and m_mthSetUI never shows it.
            p_objEmeTreRecordDrug.m_stroperatorid_chr = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
        }

        /// <summary>
        /// 设置药物治疗编辑药物用药信息
        /// </summary>
        /// <param name="p_objDrugVO">药物治疗中编辑药物用药记录</param>
        public void m_mthSetUI(clsMentalIllEmeTreRecordLJ_Drug_VO p_objDrugVO)
        {
            // Storing the record in the Tag marks the form as editing that row for m_mthSave.
            m_objView.m_txtDrugName.Tag = p_objDrugVO;
            m_objView.m_txtDrugName.Text = p_objDrugVO.m_strdrugname_vchr;
            m_objView.txtDose.Text = p_objDrugVO.m_strdrugdose_vchr;
            m_objView.m_txtUnit.Text = p_objDrugVO.m_strdrupdoseunit_vchr;
            m_objView.txtUsage.Text = p_objDrugVO.m_strdruguseage_vchr;
            m_objView.txtEffect.Text = p_objDrugVO.m_strdrugeffect_vchr;
            m_objView.txtOther.Text = p_objDrugVO.m_strdrugother_vchr;
        }

        /// <summary>
        /// 查询药物治疗中编辑药物用药记录
        /// </summary>
        /// <param name="p_strInhabitantID">居民编号</param>
        /// <param name="p_strDrugSeqID">表单序列</param>
        /// <param name="p_lvDisply">呈现的ListView</param>
        /// <param name="p_lstEmeTreRecordDrug">药物治疗中编辑药物用药记录集合</param>
        public void m_mthGetEmeTreRecordDrug(
            string p_strInhabitantID,
            string p_strDrugSeqID,
            ListView p_lvDisply,
            out List<clsMentalIllEmeTreRecordLJ_Drug_VO> p_lstEmeTreRecordDrug)
        {
            // Both outputs are reset first, so after a failed query the caller gets a null list
            // and the ListView keeps its old items.
            m_objEmeTreRecordDrugArr = null;
            p_lstEmeTreRecordDrug = null;

            //获取病历的记录
            if (m_objDomain.m_lngGetEmeTreRecordDrug(p_strInhabitantID, p_strDrugSeqID, ref m_objEmeTreRecordDrugArr) < 0)
                return;

            // Only a negative result aborts; a null array leaves m_ListEmeTreDrug and the ListView
            // unchanged and the out list null.
            if (m_objEmeTreRecordDrugArr != null)
            {
                // Clearing in place keeps earlier references to the list valid, and they now hold
                // the new rows.
                if (m_ListEmeTreDrug == null)
                {
                    m_ListEmeTreDrug = new List<clsMentalIllEmeTreRecordLJ_Drug_VO>();
                }
                else
                {
                    m_ListEmeTreDrug.Clear();
                }
                m_ListEmeTreDrug.AddRange(m_objEmeTreRecordDrugArr);
                m_mthShowToListView(m_ListEmeTreDrug, p_lvDisply);

                p_lstEmeTreRecordDrug = m_ListEmeTreDrug;
            }
        }

        internal int m_intFindListIndex(List<clsMentalIllEmeTreRecordLJ_Drug_VO> p_objList, long p_lngSeqId)
        {
            // Linear search for the first entry whose drug sequence id matches; it returns -1 for
            // a null or empty list or no match.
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
