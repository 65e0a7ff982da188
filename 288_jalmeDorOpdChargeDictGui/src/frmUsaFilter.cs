/*
 * Lets the user choose a set of usages, either those linked to one charge item or those whose
 * code, name or input codes contain typed text, and leaves their IDs in m_glstUsageID. The usages
 * to search come from the constructor, or are fetched on Load when none were given. Load also
 * fills the item picker through m_mthTextInit. The filter button builds the ID list and sets
 * DialogResult.OK only when it is non-empty, so a caller reads m_glstUsageID after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Charge.Dict.Gui
{
    /// <summary>
    /// 用法过滤设置窗体
    /// </summary>
    public partial class frmUsaFilter : jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo
    {
        public frmUsaFilter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist first, then copies the
        /// array into a new list; a null array makes the List constructor throw.
        /// </summary>
        public frmUsaFilter(clsUsageType_VO[] objResult)
            : this()
        {
            this.m_glstUsage = new List<clsUsageType_VO>(objResult);
        }

        private void frmUsaFilter_Load(object sender, EventArgs e)
        {
            // Index 0 is the any-field mode. The item picker starts disabled because the designer
            // checks radUsage, and radItem_CheckedChanged enables it later.
            this.comboBox1.SelectedIndex = 0;
            this.m_txtItem.Enabled = false;
            this.m_mthTextInit();
            if (this.m_glstUsage == null)
            {
                // Opened from the menu (not by a usage screen that hands its usages in): filter all usages.
                clsUsageType_VO[] objUsages;
                this.m_objManage.m_lngGetUsage(out objUsages, string.Empty, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // A null array is swapped for an empty one, so m_glstUsage is never null when the
                // filter button reads its Count.
                this.m_glstUsage = new List<clsUsageType_VO>(objUsages ?? new clsUsageType_VO[0]);
            }
        }

        private DataTable dtItemInfo = new DataTable();
        /// <summary>
        /// Looks up items using the picker's trimmed text and copies six columns of each returned
        /// row into a new table with display headers. It binds that table to m_txtItem with the ID
        /// column as value and the name as display. A null result shows an error and leaves the
        /// picker unbound.
        /// </summary>
        public void m_mthTextInit()
        {
            DataTable t_dtbItem = new DataTable();           
            string t_strInputTemp;
            t_strInputTemp = this.m_txtItem.Text.Trim();
            long t_lngRes = m_objManage.m_mthFindMedicineByID(t_strInputTemp, out this.dtItemInfo);           
            if (dtItemInfo != null)
            {
                t_dtbItem.Columns.Add("项目ID");    //此列对应value值
                t_dtbItem.Columns.Add("项目名称");  //此列对应value值所显示的值
                t_dtbItem.Columns.Add("项目编码");
                t_dtbItem.Columns.Add("项目规格");
                t_dtbItem.Columns.Add("剂量");
                t_dtbItem.Columns.Add("单价");
                System.Data.DataRow objrow = null;
                
                // Every field is stored as its ToString text; the left-hand column names must
                // match the ValueMember and DisplayMember set below.
                foreach (DataRow objItem in dtItemInfo.Rows)                
                {
                    objrow = t_dtbItem.NewRow();
                    objrow["项目ID"] = objItem["ITEMID_CHR"].ToString();
                    objrow["项目名称"] = objItem["ITEMNAME_VCHR"].ToString();
                    objrow["项目编码"] = objItem["ITEMCODE_VCHR"].ToString();
                    objrow["项目规格"] = objItem["ITEMSPEC_VCHR"].ToString();
                    objrow["剂量"] = objItem["DOSAGE_DEC"].ToString();
                    objrow["单价"] = objItem["ITEMPRICE_MNY"].ToString();
                    t_dtbItem.Rows.Add(objrow);
                }
                t_dtbItem.AcceptChanges();

                this.m_txtItem.ValueMember = "项目ID";
                this.m_txtItem.SelectedValue = "项目ID";
                this.m_txtItem.DisplayMember = "项目名称";
                this.m_txtItem.DataSource = t_dtbItem;
            }
            else
            {
                UCMessageBoxEx.Show("获取项目失败", "系统提示", null);              
            }
            return;
        }

        clsCtl_UsaFilter m_objManage = new clsCtl_UsaFilter();
        internal List<clsUsageType_VO> m_glstUsage = null;
        /// <summary>
        /// Filter result read by the caller; stays null until a filter finds something.
        /// </summary>
        internal List<string> m_glstUsageID = null;
        private void m_btnRef_Click(object sender, EventArgs e)
        {
            if (this.radItem.Checked)
            {
                //按项目包含的用法过滤
                if (this.m_txtItem.Tag == null)
                {
                    UCMessageBoxEx.Show("录入的收费项目有误，请重新选择。", null, null);
                    return;
                }
                List<string> t_glstRes;
                // The picker's selected value is sent as the item ID. The result replaces
                // m_glstUsageID only when non-empty, otherwise the earlier list is kept.
                long t_lngRes = m_objManage.m_lngGetUsageByItemID(this.m_txtItem.SelectedValue.ToString(), out t_glstRes);
                if (t_glstRes != null && t_glstRes.Count > 0)
                {
                    this.m_glstUsageID = new List<string>(t_glstRes);
                }
            }
            else if (this.radUsage.Checked)
            {
                //按用法内容过滤
                string t_strTemp = this.txtFilter.Text.Trim().ToUpper();
                // Capacity is preset to the usage count; TrimExcess shrinks it after matching.
                this.m_glstUsageID = new List<string>(this.m_glstUsage.Count);
                for (int i = 0; i < this.m_glstUsage.Count; i++)
                {
                    clsUsageType_VO t_objVO = this.m_glstUsage[i];
                    // The index follows the combo's item order: 0 any field, 1 code, 2 name, 3
                    // pinyin code, 4 wubi code. Any other index adds nothing.
                    switch (this.comboBox1.SelectedIndex)
                    {
                        case 0:
                            //任意内容
                            if (t_objVO.m_strUsageCode.Contains(t_strTemp) ||
                                t_objVO.m_strUsageName.Contains(t_strTemp) ||
                                t_objVO.m_strUsagePYCODE.Contains(t_strTemp) ||
                                t_objVO.m_strUsageWBCODE.Contains(t_strTemp))
                            {
                                this.m_glstUsageID.Add(t_objVO.m_strUsageID);
                            }
                            break;
                        case 1:
                            //用法编码
                            if (t_objVO.m_strUsageCode.Contains(t_strTemp))
                            {
                                this.m_glstUsageID.Add(t_objVO.m_strUsageID);
                            }
                            break;
                        case 2:
                            //用法名称
                            if (t_objVO.m_strUsageName.Contains(t_strTemp))
                            {
                                this.m_glstUsageID.Add(t_objVO.m_strUsageID);
                            }
                            break;
                        case 3:
                            //拼音码
                            if (t_objVO.m_strUsagePYCODE.Contains(t_strTemp))
                            {
                                this.m_glstUsageID.Add(t_objVO.m_strUsageID);
                            }
                            break;
                        case 4:
                            //五笔码
                            if (t_objVO.m_strUsageWBCODE.Contains(t_strTemp))
                            {
                                this.m_glstUsageID.Add(t_objVO.m_strUsageID);
                            }
                            break;
                    }
                }
            }

            // Setting DialogResult closes the modal dialog; with no matches it stays open for
            // another try.
            if (this.m_glstUsageID != null && this.m_glstUsageID.Count > 0)
            {
                this.m_glstUsageID.TrimExcess();
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                UCMessageBoxEx.Show("未有检索到相关用法，请重新操作。", null, null);
            }
        }

        private void buttonXP1_Click(object sender, EventArgs e)
        {
            // Returns No rather than Cancel.
            this.DialogResult = DialogResult.No;
        }

        private void radUsage_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radUsage.Checked)
            {
                this.txtFilter.Enabled = true;
                this.comboBox1.Enabled = true;
            }
            else
            {
                // Clearing the text means switching back starts with empty input, which matches
                // all usages.
                this.comboBox1.Enabled = false;
                this.txtFilter.Enabled = false;
                this.txtFilter.Text = "";
            }
        }

        private void radItem_CheckedChanged(object sender, EventArgs e)
        {
            // Only the item mode uses the picker, so it is enabled just while radItem is checked.
            if (this.radItem.Checked)
            {
                this.m_txtItem.Enabled = true;
            }
            else
            {
                this.m_txtItem.Enabled = false;
            }
        }
    }
}
