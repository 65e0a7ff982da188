/*
 * Manages the vaccine definition screen. It loads the vaccine table from the domain object and
 * binds it to the view's grid, saves the record the view builds as either an update or an insert,
 * and deletes rows. m_mthGetBacterin must run before save or delete, because both work on
 * m_dtBacterin. The edit state lives in the Tag of the bacterin code text box: when it holds a
 * grid row, save updates that row, and after a successful insert save points it at the new row.
 * Yes/no flags travel as 1/0 in the VO and as "√"/"×" text in the table and grid, and the
 * converters here translate between the two.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    class clsCtl_DefineBacterin : clsController_Base
    {
        /// <summary>
        /// Gives access to the grid, to the code text box whose Tag marks the edit state, and to
        /// the VO builder used by save.
        /// </summary>
        ctlDefineBacterin m_objView = null;//界面

        clsDcl_DefineBacterin m_objDomain;//数据层

        /// <summary>
        /// Stays null until m_mthGetBacterin fills it. The insert branch of m_mthSave and
        /// m_mthDelBacterin call AcceptChanges on it, so it must be loaded before either of them
        /// runs.
        /// </summary>
        internal DataTable m_dtBacterin;

        public clsCtl_DefineBacterin(ctlDefineBacterin p_objView)
        {
            this.m_objView = p_objView;

            this.m_objDomain = new clsDcl_DefineBacterin();

            this.m_dtBacterin = null;            
        }

        #region "===ＵＩ业务处理==="
        
        /// <summary>
        /// 获取疫苗记录
        /// </summary>
        internal void m_mthGetBacterin()
        {
            // The domain call signals success with a positive result. On zero or less the grid
            // keeps its previous data source and only an error message is shown.
            if (this.m_objDomain.m_lngGetBacterins(out this.m_dtBacterin) > 0)
            {
                this.m_objView.m_dgvDetial.DataSource = this.m_dtBacterin;
            }
            else
                MessageBox.Show("获取疫苗信息失败", "疫苗定义", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// 保存疫苗信息
        /// </summary>
        internal void m_mthSave()
        {
            #region "读取疫苗"
            //疫苗VO
            clsDefineBacterin_VO m_voClassBacterin;
            // The view builds the whole VO from its input controls, so save never reads the
            // record's values from the grid.
            m_objView.m_mthGetVoFromView(out m_voClassBacterin);

            #endregion

            // A non-null Tag selects the update path. The update branch expects Tag to hold the
            // grid row being edited. After an insert Tag is set to the new grid row, so saving
            // again goes through update.
            if (this.m_objView.m_txtBacterinCode.Tag != null)
            {
                if (this.m_objDomain.m_lngUpdateBacterins(m_voClassBacterin) > 0)
                {
                    // Copies the saved values straight into the edited grid row's cells, including
                    // display text for the level and dosage unit codes, so the grid shows the
                    // change without reloading from the database.
                    this.m_mthSetDgvRowFromVO(this.m_objView.m_txtBacterinCode.Tag as DataGridViewRow, m_voClassBacterin);

                    // Commits the pending edits in the table so they no longer count as changes;
                    // the database already holds them.
                    this.m_dtBacterin.AcceptChanges();

                    MessageBox.Show("保存成功", "疫苗定义",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("保存失败", "疫苗定义", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

            }
            else
            {
                // On success the domain writes the new sequence id into the VO's m_lngSeqId
                // through the out parameter, so the row built next carries the stored key.
                if (this.m_objDomain.m_lngSaveBacterins(m_voClassBacterin, out m_voClassBacterin.m_lngSeqId) > 0)
                {
                    // NewRow returns a row with the table's schema, including the display-only
                    // property and dosageunits columns that m_mthNewDataRowFromVO fills.
                    DataRow m_row = this.m_dtBacterin.NewRow();

                    this.m_mthNewDataRowFromVO(m_voClassBacterin, ref m_row);

                    // Adding the row to the bound table makes the grid show a matching row, which
                    // the loop below looks for.
                    this.m_dtBacterin.Rows.Add(m_row);

                    this.m_dtBacterin.AcceptChanges();

                    // Finds the grid row bound to the new data row by comparing each DataRowView's
                    // Row. If no row matches, Tag stays null and the next save inserts again.
                    foreach (DataGridViewRow m_dgvRow in this.m_objView.m_dgvDetial.Rows)
                    {
                        if (m_dgvRow.DataBoundItem is DataRowView && ((DataRowView)m_dgvRow.DataBoundItem).Row == m_row)
                            this.m_objView.m_txtBacterinCode.Tag = m_dgvRow;
                    }

                    MessageBox.Show("保存成功", "疫苗定义",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // A failed insert leaves the table and Tag untouched, so the user can retry
                    // with the same input.
                    MessageBox.Show("保存失败", "疫苗定义", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);                
                }
            }


        }        

        /// <summary>
        /// 用表行保存数据到VO
        /// </summary>
        /// <param name="p_dr">表行</param>
        /// <param name="p_objRecord">VO</param>
        internal void m_mthSetVOFromDataRow(DataRow p_dr, ref clsDefineBacterin_VO p_objRecord)  
        {
            //序列号
            p_objRecord.m_lngSeqId = Convert.ToInt64(p_dr["seqid_int"]);

            //疫苗编码
            p_objRecord.m_strBacterinCode_chr = p_dr["bacterincode_chr"].ToString();

            //疫苗名称
            p_objRecord.m_strBacterinName_vchr = p_dr["bacterinname_vchr"].ToString();

            //疫苗别名
            p_objRecord.m_strBacterinByName_vchr = p_dr["bacterinbyname_vchr"].ToString();

            //疫苗英文名字
            p_objRecord.m_strEnglishName_vchr = p_dr["englishname_vchr"].ToString();
            
            //疫苗类型（部级，省，市，区，镇级（接种点），村级（社区），推荐，自愿，）
            p_objRecord.m_intProperty_int = Convert.ToInt32(p_dr["property_int"]);

            //基础疫苗资格
            p_objRecord.m_intBaseEligibility_int = Convert.ToInt32(p_dr["baseeligibility_int"]);

            //接种顺序
            p_objRecord.m_intInoculateOrder_int = Convert.ToInt32(p_dr["inoculateorder_int"]);

            //计量
            p_objRecord.m_dbldosage_int = Convert.ToDouble(p_dr["dosage_int"]);

            //计量单位(2毫升，粒，3支)
            p_objRecord.m_intDosageUnits_int = Convert.ToInt32(p_dr["dosageunits_int"]);
                                          
            //通知接种疾病
            p_objRecord.m_intNoticeInoculator_int = Convert.ToInt32(p_dr["noticeinoculator_int"]);
                                                        
            //组合疫苗
            p_objRecord.m_strComBinebacter_chr = p_dr["combinebacter_chr"].ToString();

            //疫苗有效期
            p_objRecord.m_intEndMonth_int = Convert.ToInt32(p_dr["endmonth_int"]);

            //基础必须费用
            p_objRecord.m_dblMustBaseMoney_int = Convert.ToDouble(p_dr["mustbasemoney_int"]);

            //加强必须费用
            p_objRecord.m_dblMustEnhanceMoney_int = Convert.ToDouble(p_dr["mustenhancemoney_int"]);

            //基础非必须费用
            p_objRecord.m_dblNotMustBaseMoney_int = Convert.ToDouble(p_dr["notmustbasemoney_int"]);

            //加强非必须费用
            p_objRecord.m_dblNotMustEnhanceMoney_int = Convert.ToDouble(p_dr["notmustenhancemoney_int"]);

            //可提前预订
            p_objRecord.m_intIsBespoken_int = p_dr["isbespoken_chr"].ToString() == "√" ? 1 : 0;

            //有效期管理
            p_objRecord.m_intIsManage_int = p_dr["ismanage_int"].ToString() == "√" ? 1 : 0;

            //基础针次
            p_objRecord.m_intBaseCount_int = Convert.ToInt32(p_dr["basecount_int"]);

            //加强针次
            p_objRecord.m_intEnhanceCount_int = Convert.ToInt32(p_dr["enhancecount_int"]);

            //报表统计软件类型
            p_objRecord.m_intReportFormsSoft_int = Convert.ToInt32(p_dr["reportformssoft_int"]);

            //疾控知晓
            p_objRecord.m_intIsStat_int = p_dr["isstat_int"].ToString() == "√" ? 1 : 0;

            //可不同生产厂家分别预约
            p_objRecord.m_intNotGenusbespoke_int = p_dr["notgenusbespoke_int"].ToString() == "√" ? 1 : 0;

            //是否是免费疫苗
            p_objRecord.m_intIsFree_int = p_dr["isfree_int"].ToString() == "√" ? 1 : 0;

            //是否是计划内免费
            p_objRecord.m_intIsDefaultFree_int = p_dr["isdefaultfree_int"].ToString() == "√" ? 1 : 0;

            //综合服务费用
            p_objRecord.m_dblServiceCharge_int = Convert.ToDouble(p_dr["servicecharge_int"]);

            //状态
            p_objRecord.m_intStatus_int = 1;
        }

        /// <summary>
        /// Fills every column of a new table row from the VO, the inverse of m_mthSetVOFromDataRow.
        /// A flag equal to 1 becomes "√" and any other value becomes "×", status_int is always set
        /// to 1, and the level and dosage unit codes are also turned into display text in the
        /// property and dosageunits columns. Example: m_intIsFree_int 1 writes "√" to isfree_int,
        /// which m_mthSetVOFromDataRow reads back as 1.
        /// </summary>
        internal void m_mthNewDataRowFromVO(clsDefineBacterin_VO p_objRecord,ref DataRow p_dr)
        {
            //序列号
            p_dr["seqid_int"] = p_objRecord.m_lngSeqId;
            
            //疫苗编码
            p_dr["bacterincode_chr"] = p_objRecord.m_strBacterinCode_chr;
            
            //疫苗名称
            p_dr["bacterinname_vchr"] = p_objRecord.m_strBacterinName_vchr;
            
            //疫苗别名
            p_dr["bacterinbyname_vchr"] = p_objRecord.m_strBacterinByName_vchr;
            
            //疫苗英文名字
            p_dr["englishname_vchr"] = p_objRecord.m_strEnglishName_vchr;
            
            //疫苗类型（部级，省，市，区，镇级（接种点），村级（社区），推荐，自愿，）
            p_dr["property_int"] = p_objRecord.m_intProperty_int;
            
            //基础疫苗资格
            p_dr["baseeligibility_int"] = p_objRecord.m_intBaseEligibility_int;
            
            //接种顺序
            p_dr["inoculateorder_int"] = p_objRecord.m_intInoculateOrder_int;
            
            //计量
            p_dr["dosage_int"] = p_objRecord.m_dbldosage_int;
            
            //计量单位
            p_dr["dosageunits_int"] = p_objRecord.m_intDosageUnits_int;
            
            //通知接种疾病
            p_dr["noticeinoculator_int"] = p_objRecord.m_intNoticeInoculator_int;
            
            //组合疫苗
            p_dr["combinebacter_chr"] = p_objRecord.m_strComBinebacter_chr;

            //疫苗有效期
            p_dr["endmonth_int"] = p_objRecord.m_intEndMonth_int;
            
            //基础必须费用
            p_dr["mustbasemoney_int"] = p_objRecord.m_dblMustBaseMoney_int;
            
            //加强必须费用
            p_dr["mustenhancemoney_int"] = p_objRecord.m_dblMustEnhanceMoney_int;
            
            //基础非必须费用
            p_dr["notmustbasemoney_int"] = p_objRecord.m_dblNotMustBaseMoney_int;
            
            //加强非必须费用
            p_dr["notmustenhancemoney_int"] = p_objRecord.m_dblNotMustEnhanceMoney_int;
            
            //可提前预订
            p_dr["isbespoken_chr"] = p_objRecord.m_intIsBespoken_int == 1 ? "√" : "×";
           
            //有效期管理
            p_dr["ismanage_int"] = p_objRecord.m_intIsManage_int == 1 ? "√" : "×";
            
            //基础针次
            p_dr["basecount_int"] = p_objRecord.m_intBaseCount_int;
            
            //加强针次
            p_dr["enhancecount_int"] = p_objRecord.m_intEnhanceCount_int;
            
            //综合服务费用
            p_dr["servicecharge_int"] = p_objRecord.m_dblServiceCharge_int;

            //报表统计软件
            p_dr["reportformssoft_int"] = p_objRecord.m_intReportFormsSoft_int;
            
            //疾控知晓
            p_dr["isstat_int"] = p_objRecord.m_intIsStat_int == 1 ? "√" : "×";
            
            //可不同生产厂家分别预约
            p_dr["notgenusbespoke_int"] = p_objRecord.m_intNotGenusbespoke_int == 1 ? "√" : "×";
            
            //是否是免费疫苗
            p_dr["isfree_int"] = p_objRecord.m_intIsFree_int == 1 ? "√" : "×";
            
            //是否是计划内免费
            p_dr["isdefaultfree_int"] = p_objRecord.m_intIsDefaultFree_int == 1 ? "√" : "×";

            p_dr["remark_vchr"] = p_objRecord.m_strRemark_vchr;

            //状态 
            p_dr["status_int"] = 1;

            // Maps level codes 1 to 8 to their display text; any other code, such as 0 or 9,
            // leaves the property column as an empty string. Example: code 5 is shown as
            // "镇级（接种点）".
            switch (p_objRecord.m_intProperty_int)
            {
                case 1:
                    p_dr["property"] = "部级";
                    break;
                case 2:
                    p_dr["property"] = "省级";
                    break;
                case 3:
                    p_dr["property"] = "市级";
                    break;
                case 4:
                    p_dr["property"] = "县区级";
                    break;
                case 5:
                    p_dr["property"] = "镇级（接种点）";
                    break;
                case 6:
                    p_dr["property"] = "村级（社区）";
                    break;
                case 7:
                    p_dr["property"] = "推荐";
                    break;
                case 8:
                    p_dr["property"] = "自愿";
                    break;
                default:
                    p_dr["property"] = "";
                    break;
            }

            // Dosage unit codes 1, 2 and 3 become 毫升, 粒 and 支; any other code gives an empty
            // string.
            switch (p_objRecord.m_intDosageUnits_int)
            {
                case 1:
                    p_dr["dosageunits"] = "毫升";
                    break;
                case 2:
                    p_dr["dosageunits"] = "粒";
                    break;
                case 3:
                    p_dr["dosageunits"] = "支";
                    break;
                default:
                    p_dr["dosageunits"] = "";
                    break;
            }
        }

        /// <summary>
        /// Rewrites an existing grid row's cells by column name from the VO, so the grid reflects
        /// an update without reloading. Level and dosage unit are written twice: as display text in
        /// m_colProperty and m_colDosageUnits, and as raw codes in m_colproperty_int and
        /// m_coldosageunits_int. The sequence id cell is not touched, so the row keeps its key.
        /// Each name must match a grid column, because the Cells lookup throws on an unknown name.
        /// </summary>
        internal void m_mthSetDgvRowFromVO(DataGridViewRow p_dgvRow , clsDefineBacterin_VO p_objRecord)
        { 
            p_dgvRow.Cells["m_colBacterinCode"].Value = p_objRecord.m_strBacterinCode_chr;
            p_dgvRow.Cells["m_colBacterinCodeName"].Value = p_objRecord.m_strBacterinName_vchr;
            p_dgvRow.Cells["m_colBacterinByName"].Value = p_objRecord.m_strBacterinByName_vchr;
            p_dgvRow.Cells["m_colEnglishName"].Value = p_objRecord.m_strEnglishName_vchr;

            // Uses the same level mapping as m_mthNewDataRowFromVO, so the two switches must be
            // kept in step.
            switch (p_objRecord.m_intProperty_int)
            {
                case 1:
                    p_dgvRow.Cells["m_colProperty"].Value = "部级";
                    break;
                case 2:
                    p_dgvRow.Cells["m_colProperty"].Value = "省级";
                    break;
                case 3:
                    p_dgvRow.Cells["m_colProperty"].Value = "市级";
                    break;
                case 4:
                    p_dgvRow.Cells["m_colProperty"].Value = "县区级";
                    break;
                case 5:
                    p_dgvRow.Cells["m_colProperty"].Value = "镇级（接种点）";
                    break;
                case 6:
                    p_dgvRow.Cells["m_colProperty"].Value = "村级（社区）";
                    break;
                case 7:
                    p_dgvRow.Cells["m_colProperty"].Value = "推荐";
                    break;
                case 8:
                    p_dgvRow.Cells["m_colProperty"].Value = "自愿";
                    break;
                default:
                    p_dgvRow.Cells["m_colProperty"].Value = "";
                    break;
            }

            p_dgvRow.Cells["m_colBaseCount"].Value = p_objRecord.m_intBaseCount_int;
            p_dgvRow.Cells["m_colEnhanceCount"].Value = p_objRecord.m_intEnhanceCount_int;
            p_dgvRow.Cells["m_colEndMonth"].Value = p_objRecord.m_intEndMonth_int;
            p_dgvRow.Cells["m_colDosage"].Value = p_objRecord.m_dbldosage_int;

            switch (p_objRecord.m_intDosageUnits_int)
            {
                case 1:
                    p_dgvRow.Cells["m_colDosageUnits"].Value = "毫升";
                    break;
                case 2:
                    p_dgvRow.Cells["m_colDosageUnits"].Value = "粒";
                    break;
                case 3:
                    p_dgvRow.Cells["m_colDosageUnits"].Value = "支";
                    break;
                default:
                    p_dgvRow.Cells["m_colDosageUnits"].Value = "";
                    break;
            }

            p_dgvRow.Cells["m_colNoticeIncoulator"].Value = p_objRecord.m_intNoticeInoculator_int;
            p_dgvRow.Cells["m_colBaseEligibility"].Value = p_objRecord.m_intBaseEligibility_int;
            p_dgvRow.Cells["m_colIncoulaterOrder"].Value = p_objRecord.m_intInoculateOrder_int;
            p_dgvRow.Cells["m_colReportFormsSoft"].Value = p_objRecord.m_intReportFormsSoft_int;
            p_dgvRow.Cells["m_colMustBaseMoney"].Value = p_objRecord.m_dblMustBaseMoney_int;
            p_dgvRow.Cells["m_colMustEnhanceMoney"].Value = p_objRecord.m_dblMustEnhanceMoney_int;
            p_dgvRow.Cells["m_colNotMustBaseMoney"].Value = p_objRecord.m_dblNotMustBaseMoney_int;
            p_dgvRow.Cells["m_colNotMustEnhanceMoney"].Value = p_objRecord.m_dblNotMustEnhanceMoney_int;
            p_dgvRow.Cells["m_colServiceCharge"].Value = p_objRecord.m_dblServiceCharge_int;
            p_dgvRow.Cells["m_colCombineBacter"].Value = p_objRecord.m_strComBinebacter_chr;
            // A flag is shown as "√" only when it is exactly 1; any other value is shown as "×".
            p_dgvRow.Cells["m_colIsBespoken"].Value = p_objRecord.m_intIsBespoken_int == 1 ? "√" : "×";
            p_dgvRow.Cells["m_colIsManage"].Value = p_objRecord.m_intIsManage_int == 1 ? "√" : "×";

            p_dgvRow.Cells["m_colIsStat"].Value = p_objRecord.m_intIsStat_int == 1 ? "√" : "×";
            p_dgvRow.Cells["m_colNotGenusBespoke"].Value = p_objRecord.m_intNotGenusbespoke_int == 1 ? "√" : "×";
            p_dgvRow.Cells["m_colIsFree"].Value = p_objRecord.m_intIsFree_int == 1 ? "√" : "×";
            p_dgvRow.Cells["m_colIsDefaultFree"].Value = p_objRecord.m_intIsDefaultFree_int == 1 ? "√" : "×";
            p_dgvRow.Cells["m_colRemark"].Value = p_objRecord.m_strRemark_vchr;

            // Stores the raw codes alongside the display text written above, so the row holds both
            // forms.
            p_dgvRow.Cells["m_colproperty_int"].Value = p_objRecord.m_intProperty_int;
            p_dgvRow.Cells["m_coldosageunits_int"].Value = p_objRecord.m_intDosageUnits_int;
        }

        /// <summary>
        ///删除疫苗记录 
        /// </summary>
        /// <param name="p_drDel">行记录</param>
        internal void m_mthDelBacterin(DataRow p_drDel)
        {
            // A row whose sequence id is zero or less exists only in the local table, so it is
            // removed without a database call. seqid_int must not be DBNull, because
            // Convert.ToInt64 throws on it.
            if (Convert.ToInt64(p_drDel["seqid_int"]) > 0)
            {
                if (this.m_objDomain.m_lngDelBacterins(Convert.ToInt64(p_drDel["seqid_int"])) <= 0)
                {
                    MessageBox.Show("删除失败", "疫苗定义", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Returning here keeps the row in the table, so the grid still matches the
                    // database.
                    return;
                }
            }

            // Delete followed by AcceptChanges removes the row from the table outright rather than
            // leaving it in the Deleted state, and the bound grid drops it.
            p_drDel.Delete();
            this.m_dtBacterin.AcceptChanges();

            MessageBox.Show("删除成功", "疫苗定义", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        #endregion

    }
}
