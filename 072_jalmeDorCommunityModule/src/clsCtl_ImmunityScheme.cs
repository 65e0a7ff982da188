/*
 * Drives the immunisation scheme screen, where scheme rows are edited directly in a grid bound to
 * m_dtImmunityScheme. Set_GUI_Apperance must run before the other methods, since it is the only
 * place the view is assigned. The user's edits build up as pending DataTable changes until
 * m_mthSave validates every changed row. It then sends modified rows as updates and added rows as
 * inserts through the domain object, writes the returned ids back and accepts all changes.
 * Deletion goes to the database at once and accepts only the removed row, and
 * m_mthGetVoFromDataRow turns the grid's display text into the codes stored in the VOs.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    class clsCtl_ImmunityScheme : clsController_Base
    {
        #region "===构造函数==="
        /// <summary>
        /// The cast throws InvalidCastException unless the form passed in is a frmImmunityScheme.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objView = (frmImmunityScheme)frmMDI_Child_Base_in;
        }
        frmImmunityScheme m_objView = null;
        clsDcl_ImmunityScheme m_objDomain = null;
        internal DataTable m_dtImmunityScheme = null;
        /// <summary>
        /// Filled by m_mthGetBacterinCodeName and null until then.
        /// </summary>
        internal DataTable m_dtBacterinCodeName = null;
        public clsCtl_ImmunityScheme()
        {
            m_objDomain = new clsDcl_ImmunityScheme();
            m_dtImmunityScheme = null;
            m_dtBacterinCodeName = null;
        }
        #endregion

        #region "===业务函数==="

        internal void m_lngGetImmunityScheme()
        { 
            // The grid is bound to whatever the out parameter returned, even after a failed load
            // and its error message.
            if(m_objDomain.m_lngGetImmunityScheme(out m_dtImmunityScheme)<=0)
            {
                MessageBox.Show("读取疫苗方案失败", "疫苗方案",MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            m_objView.m_dgvDetial.DataSource = m_dtImmunityScheme;
        }

        internal void m_mthGetBacterinCodeName()
        { 
            if(m_objDomain.m_lngGetBacterinCodeName(out m_dtBacterinCodeName)<=0)
            { 
                MessageBox.Show("读取疫苗编码失败", "疫苗方案", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Deletes from the database first and removes the local row only if that succeeds, so a
        /// failure leaves the grid and the database in step.
        /// </summary>
        internal void m_lngDelImmunityScheme(long p_lngSeqId)
        { 
            if(m_objDomain.m_lngDelImmunityScheme(p_lngSeqId)>0)
            {
                // Builds a filter such as "seqid_int = 42". A row is removed only on exactly one
                // match, so a missing row or duplicate ids leave the table unchanged.
                DataRow[] dr = m_dtImmunityScheme.Select("seqid_int = " + p_lngSeqId.ToString());
                if( dr != null && dr.Length == 1 )
                {
                    // A row that was already committed becomes Deleted here, while a row still in
                    // the Added state is detached instead, which the check below skips.
                    dr[0].Delete();
                    // Only the deleted row is accepted, so other pending rows stay for m_mthSave.
                    if (dr[0].RowState == DataRowState.Deleted)
                    {
                        dr[0].AcceptChanges();
                    }
                }
                MessageBox.Show("删除疫苗方案成功","疫苗方案",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("删除疫苗方案失败","疫苗方案",MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        internal void m_mthSave()
        {
            // Starts at 1 so that when there are no modified rows the update step counts as
            // successful and the inserts still run.
            long m_lngResult = 1;
            clsImmunityScheme_VO[] m_vosImmunityScheme=null;
            clsImmunityScheme_VO m_voImmunityScheme= null;
            DataRow m_dr = null;
            DataTable dt = null;

            //获取说有修改的和新增记录
            dt = m_dtImmunityScheme.GetChanges();
            
            // GetChanges returns null when nothing has changed; in that case save does nothing and
            // shows no message.
            if(dt!=null && dt.Rows.Count>0)
            {
                #region "保存前验证输入"
                // Every changed row is checked before anything is written. The first failing row
                // shows its message and returns, so one bad row blocks the whole save. Example:
                // acuscount_int 0 fails the count check, while birthspacing_int 0 passes the
                // interval check.
                for (int g = 0; g < dt.Rows.Count; g++)
                {
                    m_dr = dt.Rows[g];
                    //验证疫苗编码不为空
                    if (m_dr["bacterincodes_chr"] == DBNull.Value) //如果疫苗编码为空
                    {
                        MessageBox.Show("请选择疫苗", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    
                    //验证接种类型不为空
                    if (m_dr["inoculatetype_chr"] == DBNull.Value) //如果接种类型为空
                    {
                        MessageBox.Show("请选择接种类型", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    //验证针次数大于0
                    if (m_dr["acuscount_int"] == DBNull.Value || !(Convert.ToInt32(m_dr["acuscount_int"]) > 0))//如果针次数小于1
                    {
                        MessageBox.Show("针次必须是大于０的数字", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    //验证接种间隔为大于＝0的整数
                    if (m_dr["birthspacing_int"] != DBNull.Value && Convert.ToInt32(m_dr["birthspacing_int"]) >= 0 && m_dr["lasttimepacing_int"] != DBNull.Value
                        && Convert.ToInt32(m_dr["lasttimepacing_int"]) >= 0)
                    {

                    }
                    else//如果接种间隔小于０
                    {
                        MessageBox.Show("请输入间隔，必须是大于/等于０的数字", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    //验证接种范围为大于＝0的整数
                    if (m_dr["eligibilitybound_int"] != DBNull.Value && Convert.ToInt32(m_dr["eligibilitybound_int"]) >= 0 && m_dr["inspectbound_int"] != DBNull.Value
                        && Convert.ToInt32(m_dr["inspectbound_int"]) >= 0)
                    {

                    }
                    else//如果接种范围小于０
                    {
                        MessageBox.Show("请输入范围，必须是大于/等于０的数字", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    //验证单位不为空
                    if (m_dr["birthspacingunits_chr"] != DBNull.Value && m_dr["lasttimepacingunits_chr"] != DBNull.Value
                        && m_dr["eligibilitybound_chr"] != DBNull.Value && m_dr["inspectbound_chr"] != DBNull.Value)
                    {

                    }
                    else//如果单位为空
                    {
                        MessageBox.Show("请选择单位", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                #endregion

                #region "保存更新疫苗明细"
                //获取修改记录
                dt = m_dtImmunityScheme.GetChanges(DataRowState.Modified);

                // All modified rows are sent first, in a single update call.
                if (dt != null && dt.Rows.Count > 0)
                {
                    m_vosImmunityScheme = new clsImmunityScheme_VO[dt.Rows.Count];

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        m_dr = dt.Rows[i];

                        m_voImmunityScheme = new clsImmunityScheme_VO();
                        
                        this.m_mthGetVoFromDataRow(m_dr,ref m_voImmunityScheme);

                        m_vosImmunityScheme[i] = m_voImmunityScheme;
                    }

                    if (m_vosImmunityScheme.Length > 0)//如果有需要保存的疫苗信息
                    {
                        m_lngResult = m_objDomain.m_lngUpdateImmunityScheme(m_vosImmunityScheme);
                    }
                }

                #endregion

                // If the update fails, the inserts are skipped and no changes are accepted, so
                // every edit stays pending for another save.
                if (m_lngResult <= 0)
                {
                    MessageBox.Show("保存疫苗方案失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {

                    #region "保存新增疫苗明细"
                    //获取新增记录
                    dt = m_dtImmunityScheme.GetChanges(DataRowState.Added);

                    if (dt != null && dt.Rows.Count > 0)
                    {
                        m_vosImmunityScheme = new clsImmunityScheme_VO[dt.Rows.Count];

                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            m_dr = dt.Rows[i];

                            m_voImmunityScheme = new clsImmunityScheme_VO();
                            this.m_mthGetVoFromDataRow(m_dr, ref m_voImmunityScheme);

                            m_vosImmunityScheme[i] = m_voImmunityScheme;
                        }

                        long[] ids=null;
                        if (m_vosImmunityScheme.Length > 0)//如果有需要保存的疫苗信息
                        {
                            // The domain returns the new keys in ids, one per VO.
                            m_lngResult = m_objDomain.m_lngInsertImmunityScheme(m_vosImmunityScheme, out ids);
                            if (m_lngResult > 0)
                            {
                                // Writes the ids back by position: the k-th row still in the Added
                                // state, in table order, gets ids[k]. This relies on the domain
                                // returning ids in the order of the VO array, which was built from
                                // GetChanges(DataRowState.Added) in the same table order. Example:
                                // with two added rows, the first gets ids[0] and the second
                                // ids[1].
                                int k = 0;
                                foreach (DataRow row in m_dtImmunityScheme.Rows)
                                {
                                    if (row.RowState == DataRowState.Added)
                                    {
                                        row["seqid_int"] = ids[k++];
                                    }
                                }
                            }
                        }

                        // A failed insert returns before AcceptChanges, so updated rows stay
                        // Modified and the next save sends them again together with the inserts.
                        if (m_lngResult <= 0)
                        {
                            MessageBox.Show("保存疫苗方案失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }

                    #endregion
                    // Accepting only after both steps succeed clears the pending state, so the
                    // next save sends only new edits.
                    this.m_dtImmunityScheme.AcceptChanges();
                    MessageBox.Show("保存疫苗方案成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Converts a grid row's display values into the codes the VO stores. Empty numeric cells
        /// become 0, and an empty seqid_int, as on a row not yet inserted, also becomes 0.
        /// acuscount_int is converted without a null check and relies on m_mthSave's validation.
        /// Any inoculation type other than "基础", even an empty one, becomes "B".
        /// </summary>
        internal void m_mthGetVoFromDataRow(DataRow m_dr,ref clsImmunityScheme_VO m_objRecord)
        {
            m_objRecord.m_lngSeqId = m_dr["seqid_int"] == DBNull.Value ? 0 : Convert.ToInt64(m_dr["seqid_int"]);
            m_objRecord.m_strBacterinCode_chr = m_dr["bacterincodes_chr"].ToString();//疫苗编码
            m_objRecord.m_strInoculateType_chr = m_dr["inoculatetype_chr"].ToString()=="基础"?"A":"B";//接种类别
            m_objRecord.m_intAcusCount_int = Convert.ToInt32(m_dr["acuscount_int"]);//针次
            m_objRecord.m_intBirthSpacing_int = m_dr["birthspacing_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_dr["birthspacing_int"]);//出生间隔天数
            m_objRecord.m_strBirthSpacingUnits_chr = m_dr["birthspacingunits_chr"].ToString();//出生间隔单位
            // Unit text 天, 周, 月 and 年 maps to D, W, M and Y; any other text, including an empty
            // cell, gives an empty string. The three switches below apply the same mapping to the
            // other unit columns.
            switch (m_objRecord.m_strBirthSpacingUnits_chr)
            {
                case "天":
                    m_objRecord.m_strBirthSpacingUnits_chr = "D";
                    break;
                case "周":
                    m_objRecord.m_strBirthSpacingUnits_chr = "W";
                    break;
                case "月":
                    m_objRecord.m_strBirthSpacingUnits_chr = "M";
                    break;
                case "年":
                    m_objRecord.m_strBirthSpacingUnits_chr = "Y";
                    break;
                default:
                    m_objRecord.m_strBirthSpacingUnits_chr = "";
                    break;
            }
            
            m_objRecord.m_intLastTimepacing_int = m_dr["lasttimepacing_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_dr["lasttimepacing_int"]);//上针间隔
            m_objRecord.m_strLastTimepacingUnits_chr = m_dr["lasttimepacingunits_chr"].ToString();//上针间隔单位
            switch (m_objRecord.m_strLastTimepacingUnits_chr)
            {
                case "天":
                    m_objRecord.m_strLastTimepacingUnits_chr = "D";
                    break;
                case "周":
                    m_objRecord.m_strLastTimepacingUnits_chr = "W";
                    break;
                case "月":
                    m_objRecord.m_strLastTimepacingUnits_chr = "M";
                    break;
                case "年":
                    m_objRecord.m_strLastTimepacingUnits_chr = "Y";
                    break;
                default:
                    m_objRecord.m_strLastTimepacingUnits_chr = "";
                    break;
            }

            m_objRecord.m_intEligibilityBound_int = m_dr["eligibilitybound_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_dr["eligibilitybound_int"]); ;//接种范围
            m_objRecord.m_strEligibilityBound_chr = m_dr["eligibilitybound_chr"].ToString();//接种范围单位
            switch (m_objRecord.m_strEligibilityBound_chr)
            {
                case "天":
                    m_objRecord.m_strEligibilityBound_chr = "D";
                    break;
                case "周":
                    m_objRecord.m_strEligibilityBound_chr = "W";
                    break;
                case "月":
                    m_objRecord.m_strEligibilityBound_chr = "M";
                    break;
                case "年":
                    m_objRecord.m_strEligibilityBound_chr = "Y";
                    break;
                default:
                    m_objRecord.m_strEligibilityBound_chr = "";
                    break;
            }

            m_objRecord.m_intInspectBound_int = m_dr["inspectbound_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_dr["inspectbound_int"]); ;//嫌症范围
            m_objRecord.m_strInspectBound_chr = m_dr["inspectbound_chr"].ToString();//嫌症范围单位
            switch (m_objRecord.m_strInspectBound_chr)
            {
                case "天":
                    m_objRecord.m_strInspectBound_chr = "D";
                    break;
                case "周":
                    m_objRecord.m_strInspectBound_chr = "W";
                    break;
                case "月":
                    m_objRecord.m_strInspectBound_chr = "M";
                    break;
                case "年":
                    m_objRecord.m_strInspectBound_chr = "Y";
                    break;
                default:
                    m_objRecord.m_strInspectBound_chr = "";
                    break;
            }
        }
        #endregion
    }
}
