/*
 * Maintains a disease dictionary on a form: it reads and writes disease categories and individual
 * diseases through m_objDomain, and shows them in the form's list views, combo boxes and text
 * boxes. Each category and disease row carries a type_mode code of 0, 1 or 2, shown as one of
 * three dictionary labels. The methods convert between these codes, the labels and combo indices
 * by exact string comparison. Set_GUI_Apperance must run before any other method, because every
 * method reads m_objViewer. cboDZLB2_Change loads the category combo and stores its filtered
 * DataTable in cbo_TypeClass.Tag, which the disease save, update and delete methods later read to
 * turn a category name into its ID.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// Controller for one frmSingleDisease. Beyond the view and the domain object it holds no data,
    /// so all working state lives in the form's controls and their Tag properties.
    /// </summary>
    public class clsCtl_SingleDisease : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Hides the base class's viewer field with the concrete form type. It stays null until
        /// Set_GUI_Apperance assigns it.
        /// </summary>
        private new frmSingleDisease m_objViewer = null;
        private clsDcl_SingleDisease m_objDomain = null;

        public clsCtl_SingleDisease()
        {
            // Created here, so data calls can work as soon as the controller exists, while the
            // view only arrives later in Set_GUI_Apperance.
            m_objDomain = new clsDcl_SingleDisease();
        }

        // 设置病种分类GUI
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is not a
            // frmSingleDisease.
            m_objViewer = (frmSingleDisease)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Adds a category. It first rejects a new category when any listed row with the same
        /// dictionary label (column 3, compared with cboDZLB.Text) already has the entered name
        /// (column 2) or ID (column 0). Rows under other labels are not compared, so one ID can
        /// appear under two schemes. The comparison uses the box text as typed, before the Trim
        /// that is applied when saving.
        /// </summary>
        public void Save_TypeClass()
        {
            for (int i = 0; i < m_objViewer.m_lsvTypeClass.Items.Count; i++)
            {
                if (m_objViewer.m_lsvTypeClass.Items[i].SubItems[3].Text == m_objViewer.cboDZLB.Text.ToString())
                {
                    if (m_objViewer.m_lsvTypeClass.Items[i].SubItems[2].Text == m_objViewer.txt_TypeName.Text.ToString()
                      || m_objViewer.m_lsvTypeClass.Items[i].SubItems[0].Text == m_objViewer.txt_TypeClassID.Text.ToString())
                    {
                        MessageBox.Show(m_objViewer, "病种分类ID或病种分类名称重复？", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }



            int iTypeNumber = 0;
            // A blank or non-integer type number leaves iTypeNumber at 0 rather than stopping the
            // save. For example, "12a" is saved as 0.
            int.TryParse(m_objViewer.txt_TypeNumber.Text.ToString().Trim(), out iTypeNumber);
            long lngRes = -1;
            // The scheme is passed as cboDZLB.SelectedIndex, which relies on combo positions 0, 1
            // and 2 lining up with the type_mode codes. With nothing selected, -1 is passed.
            lngRes = m_objDomain.m_lngSaveTypeClass(m_objViewer.txt_TypeClassID.Text.ToString().Trim(), iTypeNumber, m_objViewer.txt_TypeName.Text.ToString().Trim(), m_objViewer.cboDZLB.SelectedIndex);

            // Any result of zero or less counts as failure. On failure the boxes keep their text
            // so the user can retry.
            if (lngRes <= 0)
            {
                MessageBox.Show(m_objViewer, "保存失败!", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The list is reloaded from the data source before the boxes are cleared, so the
                // newly saved row appears.
                m_FillListView_TypeClass();
                m_objViewer.txt_TypeClassID.Text = "";
                m_objViewer.txt_TypeNumber.Text = "";
                m_objViewer.txt_TypeName.Text = "";
                MessageBox.Show(m_objViewer, "保存成功!", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        // 生成病种分类listView
        public void m_FillListView_TypeClass()
        {
            DataTable dtbReturn = null;
            // The returned result code is not checked; only the output table is used.
            m_objDomain.m_lngGetTypeClass(out dtbReturn);

            // The list is cleared first, so an empty or null result leaves it empty.
            m_objViewer.m_lsvTypeClass.Items.Clear();
            if (dtbReturn == null || dtbReturn.Rows.Count == 0)
                return;

            ListViewItem litResult;

            for (int i = 0; i < dtbReturn.Rows.Count; i++)
            {
                DataRow dtrResult = dtbReturn.Rows[i];
                litResult = new ListViewItem(dtrResult["typeid_chr"].ToString());
                litResult.SubItems.Add(dtrResult["type_int"].ToString());
                litResult.SubItems.Add(dtrResult["typename_vchr"].ToString());
                // A row whose type_mode is not 0, 1 or 2 gets only three subitems. Reading column
                // 3 of such a row in Save_TypeClass or Select_TypeClass throws
                // ArgumentOutOfRangeException.
                if (dtrResult["type_mode"].ToString() == "0")
                {
                    litResult.SubItems.Add("市职工医保病种字典");
                }

                if (dtrResult["type_mode"].ToString() == "1")
                {
                    litResult.SubItems.Add("南铁医保病种字典");
                }

                if (dtrResult["type_mode"].ToString() == "2")
                {
                    litResult.SubItems.Add("新农合医保病种字典");
                }

                m_objViewer.m_lsvTypeClass.Items.Add(litResult);
            }
        }

        // 生成病种信息listView
        public void m_FillListView_Disease()
        {
            // 获取当前combox所选择的医保类型，0-市职工，1-南铁，2-新农合（drgs病种的医保类型为 全部-1）
            int iMedMode = -1;
            // The mode is chosen by exact label text. Any other text, including an empty combo,
            // leaves -1, and that value goes to the domain unchanged.
            if (m_objViewer.cboDZLB2.Text == "市职工医保病种字典")
            {
                iMedMode = 0;
            }
            if (m_objViewer.cboDZLB2.Text == "南铁医保病种字典")
            {
                iMedMode = 1;
            }
            if (m_objViewer.cboDZLB2.Text == "新农合医保病种字典")
            {
                iMedMode = 2;
            }

            DataTable dtbReturn = null;
            // The list is cleared before the query, so an empty result leaves the list empty. The
            // Tag, however, is set only below, so it still holds the previous table in that case.
            m_objViewer.m_lsvDisease.Items.Clear();
            m_objDomain.m_lngGetDisease(iMedMode, out dtbReturn);

            if (dtbReturn == null || dtbReturn.Rows.Count == 0)
                return;

            // The raw query result is kept in Tag alongside the rows shown.
            m_objViewer.m_lsvDisease.Tag = dtbReturn;
            ListViewItem litResult;
            for (int i = 0; i < dtbReturn.Rows.Count; i++)
            {
                DataRow dtrResult = dtbReturn.Rows[i];
                // Each disease row gets these columns: 0 ID, 1 name, 2 pinyin code, 3 wubi code, 4
                // category name, 5 dictionary label, 6 remark, 7 type number, 8 limit-money kind,
                // 9 limit money, 10 status. Select_Disease reads them by these indices.
                litResult = new ListViewItem(dtrResult["diseaseid_chr"].ToString());
                litResult.SubItems.Add(dtrResult["diseaseename_vchr"].ToString());
                litResult.SubItems.Add(dtrResult["pycode_vchr"].ToString());
                litResult.SubItems.Add(dtrResult["wbcode_vchr"].ToString());
                litResult.SubItems.Add(dtrResult["typename_vchr"].ToString());
                // If type_mode is outside 0 to 2, that column is skipped and every later column
                // moves one index left. The same happens when limitmoneytype_int is outside 0 to
                // 1. Select_Disease would then read the wrong fields.
                if (dtrResult["type_mode"].ToString() == "0")
                {
                    litResult.SubItems.Add("市职工医保病种字典");
                }
                if (dtrResult["type_mode"].ToString() == "1")
                {
                    litResult.SubItems.Add("南铁医保病种字典");
                }
                if (dtrResult["type_mode"].ToString() == "2")
                {
                    litResult.SubItems.Add("新农合医保病种字典");
                }
                litResult.SubItems.Add(dtrResult["beizhu_vchr"].ToString());
                litResult.SubItems.Add(dtrResult["type_int"].ToString());
                if (dtrResult["limitmoneytype_int"].ToString() == "0")
                {
                    litResult.SubItems.Add("总费用");
                }
                if (dtrResult["limitmoneytype_int"].ToString() == "1")
                {
                    litResult.SubItems.Add("基本医疗费");
                }
                litResult.SubItems.Add(dtrResult["limitmoney_chr"].ToString());
                if (dtrResult["status_int"].ToString() == "0")
                {
                    litResult.SubItems.Add("有效");
                }
                if (dtrResult["status_int"].ToString() == "1")
                {
                    litResult.SubItems.Add("无效");
                }
                m_objViewer.m_lsvDisease.Items.Add(litResult);
            }
        }

        // 生成病种信息listView
        public void m_FillListView_Disease(string strTypeid_chr, string strDiseaseNumber, string strDiseaseName)
        {
            // 获取当前cboDZLB2所选择的医保类型，0-市职工，1-南铁，2-新农合，-1（drgs病种的医保类型为 全部-1）
            int iMedMode = -1;
            if (m_objViewer.cboDZLB2.Text == "市职工医保病种字典")
            {
                iMedMode = 0;
            }
            if (m_objViewer.cboDZLB2.Text == "南铁医保病种字典")
            {
                iMedMode = 1;
            }
            if (m_objViewer.cboDZLB2.Text == "新农合医保病种字典")
            {
                iMedMode = 2;
            }

            string strTypeid_UsedToSearch = "";
            DataTable dtbReturn_Type = null;
            // 获取病种分类的所有信息
            m_objDomain.m_lngGetDiseaseType(out dtbReturn_Type);
            // 对数据按医保类型进行筛选
            DataView dvDT_Disease = new DataView(dtbReturn_Type);
            // The filter compares type_mode with a quoted value. For example, the second label
            // gives "type_mode = '1'", and an unmatched label gives "type_mode = '-1'".
            dvDT_Disease.RowFilter = "type_mode = '" + iMedMode + "'";
            // ToTable copies only the filtered rows, so the name lookup below sees only categories
            // of the current scheme.
            dtbReturn_Type = dvDT_Disease.ToTable();

            // 如果病种分类信息不为空
            if (strTypeid_chr != "" && dtbReturn_Type != null && dtbReturn_Type.Rows.Count > 0)
            {
                // If several categories share the name, the ID of the last matching row is used.
                // If nothing matches, or the name is empty, an empty ID is passed to the domain.
                for (int i = 0; i < dtbReturn_Type.Rows.Count; i++)
                {
                    if (dtbReturn_Type.Rows[i]["typename_vchr"].ToString() == strTypeid_chr)
                    {
                        strTypeid_UsedToSearch = dtbReturn_Type.Rows[i]["typeid_chr"].ToString();
                    }
                }
            }

            DataTable dtbReturn = null;
            m_objViewer.m_lsvDisease.Items.Clear();
            m_objDomain.m_lngGetDisease(iMedMode, strTypeid_UsedToSearch, strDiseaseNumber, strDiseaseName, out dtbReturn);

            if (dtbReturn == null || dtbReturn.Rows.Count == 0)
                return;

            // Rows are built exactly as in the parameterless overload, so Select_Disease reads the
            // same columns after a search.
            m_objViewer.m_lsvDisease.Tag = dtbReturn;
            ListViewItem litResult;
            for (int i = 0; i < dtbReturn.Rows.Count; i++)
            {
                DataRow dtrResult = dtbReturn.Rows[i];
                litResult = new ListViewItem(dtrResult["diseaseid_chr"].ToString());
                litResult.SubItems.Add(dtrResult["diseaseename_vchr"].ToString());
                litResult.SubItems.Add(dtrResult["pycode_vchr"].ToString());
                litResult.SubItems.Add(dtrResult["wbcode_vchr"].ToString());
                litResult.SubItems.Add(dtrResult["typename_vchr"].ToString());
                if (dtrResult["type_mode"].ToString() == "0")
                {
                    litResult.SubItems.Add("市职工医保病种字典");
                }
                if (dtrResult["type_mode"].ToString() == "1")
                {
                    litResult.SubItems.Add("南铁医保病种字典");
                }
                if (dtrResult["type_mode"].ToString() == "2")
                {
                    litResult.SubItems.Add("新农合医保病种字典");
                }
                litResult.SubItems.Add(dtrResult["beizhu_vchr"].ToString());
                litResult.SubItems.Add(dtrResult["type_int"].ToString());
                if (dtrResult["limitmoneytype_int"].ToString() == "0")
                {
                    litResult.SubItems.Add("总费用");
                }
                if (dtrResult["limitmoneytype_int"].ToString() == "1")
                {
                    litResult.SubItems.Add("基本医疗费");
                }
                litResult.SubItems.Add(dtrResult["limitmoney_chr"].ToString());
                if (dtrResult["status_int"].ToString() == "0")
                {
                    litResult.SubItems.Add("有效");
                }
                if (dtrResult["status_int"].ToString() == "1")
                {
                    litResult.SubItems.Add("无效");
                }
                m_objViewer.m_lsvDisease.Items.Add(litResult);
            }
        }



        /// <summary>
        /// 选择病种后，右侧列表区域显示相关信息
        /// </summary>
        public void Select_TypeClass()
        {
            m_objViewer.txt_TypeClassID.Text = m_objViewer.m_lsvTypeClass.SelectedItems[0].SubItems[0].Text;
            m_objViewer.txt_TypeNumber.Text = m_objViewer.m_lsvTypeClass.SelectedItems[0].SubItems[1].Text;
            m_objViewer.txt_TypeName.Text = m_objViewer.m_lsvTypeClass.SelectedItems[0].SubItems[2].Text;
            // A label that matches none of the three leaves cboDZLB on its previous index.
            if (m_objViewer.m_lsvTypeClass.SelectedItems[0].SubItems[3].Text == "市职工医保病种字典")
            {
                m_objViewer.cboDZLB.SelectedIndex = 0;
            }
            if (m_objViewer.m_lsvTypeClass.SelectedItems[0].SubItems[3].Text == "南铁医保病种字典")
            {
                m_objViewer.cboDZLB.SelectedIndex = 1;
            }
            if (m_objViewer.m_lsvTypeClass.SelectedItems[0].SubItems[3].Text == "新农合医保病种字典")
            {
                m_objViewer.cboDZLB.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// 删除病种分类
        /// </summary>
        public void Delete_TypeClass()
        {
            // Both the ID and the name must be filled. Only then is the category checked for
            // diseases and deleted.
            if (m_objViewer.txt_TypeClassID.Text == "" || m_objViewer.txt_TypeName.Text == "")
            {
                MessageBox.Show(m_objViewer, "病种分类名称或病种分类ID不能为空!", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DataTable dtbReturn = null;

            int _iMedMode = -1;
            // The mode for the check comes from cboDZLB's text, while the delete call below passes
            // cboDZLB.SelectedIndex. Both read the same combo.
            if (m_objViewer.cboDZLB.Text == "市职工医保病种字典")
            {
                _iMedMode = 0;
            }
            if (m_objViewer.cboDZLB.Text == "南铁医保病种字典")
            {
                _iMedMode = 1;
            }
            if (m_objViewer.cboDZLB.Text == "新农合医保病种字典")
            {
                _iMedMode = 2;
            }

            String _strTypeid_chr = m_objViewer.txt_TypeClassID.Text.ToString().Trim();

            // Asks for diseases with this category ID under this scheme, with empty number and
            // name filters. Any row returned means the category is still in use.
            m_objDomain.m_lngGetDisease(_iMedMode, _strTypeid_chr, "", "", out dtbReturn);
            // A null table is treated as having no diseases, so the delete goes ahead.
            if (dtbReturn != null)
            {
                if (dtbReturn.Rows.Count != 0)
                {
                    MessageBox.Show(m_objViewer, "该病种分类有详细的病种信息，无法删除此病种分类!", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            long lngRes = -1;
            // The delete is keyed by the trimmed ID, the trimmed name and the scheme index
            // together.
            lngRes = m_objDomain.m_lngDeleteTypeClass(m_objViewer.txt_TypeClassID.Text.ToString().Trim(), m_objViewer.txt_TypeName.Text.ToString().Trim(), m_objViewer.cboDZLB.SelectedIndex);

            if (lngRes <= 0)
            {
                MessageBox.Show(m_objViewer, "删除失败!", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                m_FillListView_TypeClass();
                m_objViewer.txt_TypeClassID.Text = "";
                m_objViewer.txt_TypeNumber.Text = "";
                m_objViewer.txt_TypeName.Text = "";
                MessageBox.Show(m_objViewer, "删除成功!", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 更新病种分类
        /// </summary>
        public void Update_TypeClass()
        {
            // Unlike Save_TypeClass, this runs no duplicate check. The ID, number, name and scheme
            // index go straight to the domain, and a non-numeric number becomes 0.
            int iTypeNumber = 0;
            int.TryParse(m_objViewer.txt_TypeNumber.Text.ToString().Trim(), out iTypeNumber);
            long lngRes = -1;
            lngRes = m_objDomain.m_lngUpdateTypeClass(m_objViewer.txt_TypeClassID.Text.ToString().Trim(), iTypeNumber, m_objViewer.txt_TypeName.Text.ToString().Trim(), m_objViewer.cboDZLB.SelectedIndex);

            if (lngRes <= 0)
            {
                MessageBox.Show(m_objViewer, "修改失败!", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                m_FillListView_TypeClass();
                m_objViewer.txt_TypeClassID.Text = "";
                m_objViewer.txt_TypeNumber.Text = "";
                m_objViewer.txt_TypeName.Text = "";
                MessageBox.Show(m_objViewer, "修改成功!", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 在病种里面调出病种分类相关信息
        /// </summary>
        public void cboDZLB2_Change()
        {
            DataTable dtbReturn = null;
            m_objDomain.m_lngGetDiseaseType(out dtbReturn);

            // If no categories exist at all, it returns early and leaves the old combo items, the
            // Tag and the disease list untouched.
            if (dtbReturn == null || dtbReturn.Rows.Count == 0) return;
            String strType_mode = "";

            // With a SelectedIndex outside 0 to 2 the filter stays empty. DataTable.Select with an
            // empty filter returns all rows, so every category of every scheme is then listed.
            if (m_objViewer.cboDZLB2.SelectedIndex == 0)
            {
                strType_mode = "type_mode = 0";
            }
            if (m_objViewer.cboDZLB2.SelectedIndex == 1)
            {
                strType_mode = "type_mode = 1";
            }
            if (m_objViewer.cboDZLB2.SelectedIndex == 2)
            {
                strType_mode = "type_mode = 2";
            }

            m_objViewer.cbo_TypeClass.Items.Clear();
            DataRow[] foundRows = dtbReturn.Select(strType_mode, "type_int");
            // When no category row matches the chosen scheme, an empty table with the same
            // columns is used.
            DataTable dt_Result = foundRows.Length > 0 ? foundRows.CopyToDataTable() : dtbReturn.Clone();
            // Save_Disease, Update_Disease and Delete_Disease use this table to map a category
            // name back to its typeid_chr.
            m_objViewer.cbo_TypeClass.Tag = dt_Result;
            for (int i = 0; i < foundRows.Length; i++)
            {
                DataRow row = foundRows[i];
                m_objViewer.cbo_TypeClass.Items.Add(row["typename_vchr"].ToString());
            }
            // The disease list is rebuilt after the combo, so both match the newly chosen scheme.
            m_FillListView_Disease();

            m_objViewer.txt_DiseaseNumber.Text = "";
            m_objViewer.txt_DiseaseName.Text = "";
            m_objViewer.txt_DiseaseBk.Text = "";
            m_objViewer.txt_DiseasePYM.Text = "";
            m_objViewer.txt_DiseaseWB.Text = "";
            // Clearing the category selection last leaves no category chosen for the next entry.
            m_objViewer.cbo_TypeClass.SelectedIndex = -1;
        }

        /// <summary>
        /// 选择病种以后右侧操作区病种信息的赋值
        /// </summary>
        public void Select_Disease()
        {
            // Requires a selected disease row, and reads columns by the layout built in the fill
            // methods.
            m_objViewer.txt_DiseaseNumber.Text = m_objViewer.m_lsvDisease.SelectedItems[0].SubItems[0].Text;
            // The original number is kept in Tag. Update_Disease compares against it to refuse
            // renumbering.
            m_objViewer.txt_DiseaseNumber.Tag = m_objViewer.m_lsvDisease.SelectedItems[0].SubItems[0].Text;
            m_objViewer.txt_DiseaseName.Text = m_objViewer.m_lsvDisease.SelectedItems[0].SubItems[1].Text;
            m_objViewer.txt_DiseasePYM.Text = m_objViewer.m_lsvDisease.SelectedItems[0].SubItems[2].Text;
            m_objViewer.txt_DiseaseWB.Text = m_objViewer.m_lsvDisease.SelectedItems[0].SubItems[3].Text;

            // Matching needs cbo_TypeClass to have been loaded by cboDZLB2_Change. If the category
            // name is not among its items, the combo selection stays as it was.
            for (int i = 0; i < m_objViewer.cbo_TypeClass.Items.Count; i++)
            {
                // The list text being matched is the category name (column 4), and the entry
                // selected is the last combo item with exactly that text.
                String item1 = m_objViewer.m_lsvDisease.SelectedItems[0].SubItems[4].Text;
                String item2 = m_objViewer.cbo_TypeClass.Items[i].ToString();
                if (item1 == item2)
                {
                    m_objViewer.cbo_TypeClass.SelectedIndex = i;
                }
            }


            // This sets cboDZLB, the combo used by the category methods, from the disease's
            // dictionary label.
            if (m_objViewer.m_lsvDisease.SelectedItems[0].SubItems[5].Text == "市职工医保病种字典")
            {
                m_objViewer.cboDZLB.SelectedIndex = 0;
            }
            if (m_objViewer.m_lsvDisease.SelectedItems[0].SubItems[5].Text == "南铁医保病种字典")
            {
                m_objViewer.cboDZLB.SelectedIndex = 1;
            }
            if (m_objViewer.m_lsvDisease.SelectedItems[0].SubItems[5].Text == "新农合医保病种字典")
            {
                m_objViewer.cboDZLB.SelectedIndex = 2;
            }

            m_objViewer.txt_DiseaseBk.Text = m_objViewer.m_lsvDisease.SelectedItems[0].SubItems[6].Text;

            // Columns 8 and 10 are read on the assumption that the label at column 5 and the money
            // kind at column 8 were added. Otherwise the indices shift, as noted in the fill
            // methods.
            if (m_objViewer.m_lsvDisease.SelectedItems[0].SubItems[8].Text == "总费用")
            {
                m_objViewer.cbo_MoneyClass.SelectedIndex = 0;
            }
            if (m_objViewer.m_lsvDisease.SelectedItems[0].SubItems[8].Text == "基本医疗费")
            {
                m_objViewer.cbo_MoneyClass.SelectedIndex = 1;
            }
            if (m_objViewer.m_lsvDisease.SelectedItems[0].SubItems[10].Text == "有效")
            {
                m_objViewer.cob_status.SelectedIndex = 0;
            }
            if (m_objViewer.m_lsvDisease.SelectedItems[0].SubItems[10].Text == "无效")
            {
                m_objViewer.cob_status.SelectedIndex = 1;
            }
            m_objViewer.txt_LimiteMoney.Text = m_objViewer.m_lsvDisease.SelectedItems[0].SubItems[9].Text;
        }

        /// <summary>
        /// 生成拼音字母编码和五笔编码
        /// </summary>
        internal void m_lngGetpywb()
        {
            try
            {
                String StrXm = m_objViewer.txt_DiseaseName.Text.Trim();
                if (StrXm.Trim().Equals(""))
                {
                    return;
                }

                Pub.Utility.clsCreateChinaCode objCreateChinaCode = new Pub.Utility.clsCreateChinaCode();
                m_objViewer.txt_DiseasePYM.Text = objCreateChinaCode.m_strCreateChinaPinyinCode(StrXm);
                m_objViewer.txt_DiseaseWB.Text = objCreateChinaCode.m_strCreateChinaWubiCode(StrXm);

                return;
            }
            catch
            {
                MessageBox.Show("生成生成拼音码出错，请不要用英文字母", "jalmedor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// 保存病种
        /// </summary>
        public void Save_Disease()
        {
            for (int i = 0; i < m_objViewer.m_lsvDisease.Items.Count; i++)
            {
                if (m_objViewer.m_lsvDisease.Items[i].SubItems[0].Text == m_objViewer.txt_DiseaseNumber.Text.ToString()
                  || m_objViewer.m_lsvDisease.Items[i].SubItems[1].Text == m_objViewer.txt_DiseaseName.Text.ToString())
                {
                    MessageBox.Show(m_objViewer, "病种编号或病种名称重复!", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            String _strDiseaseNumber = m_objViewer.txt_DiseaseNumber.Text.Trim().ToString();
            String _strDiseaseName = m_objViewer.txt_DiseaseName.Text.Trim().ToString();
            String _strDiseaseBz = m_objViewer.txt_DiseaseBk.Text.Trim().ToString();
            String _strDiseasePymCode = m_objViewer.txt_DiseasePYM.Text.Trim().ToString();
            String _strDiseaseWbCode = m_objViewer.txt_DiseaseWB.Text.Trim().ToString();
            // The scheme comes from cboDZLB2's index, so it follows the disease-side combo, not
            // the label shown in cboDZLB.
            int _iDZLB = m_objViewer.cboDZLB2.SelectedIndex;
            String _strTypeClass = m_objViewer.cbo_TypeClass.Text.Trim().ToString();

            int _iMoneyClass = m_objViewer.cbo_MoneyClass.SelectedIndex;
            String _strLimiteMoney = m_objViewer.txt_LimiteMoney.Text.Trim().ToString();
            int _iStatus = m_objViewer.cob_status.SelectedIndex;

            // If cboDZLB2_Change has never loaded the combo, Tag is null and reading Rows throws
            // NullReferenceException.
            DataTable dt_ypes = (DataTable)m_objViewer.cbo_TypeClass.Tag;
            // Converts the chosen category name into its ID. If several rows share the name, the
            // last one wins. If none matches, the name text itself is sent as the category.
            for (int i = 0; i < dt_ypes.Rows.Count; i++)
            {
                if (_strTypeClass == dt_ypes.Rows[i]["typename_vchr"].ToString())
                {
                    _strTypeClass = dt_ypes.Rows[i]["typeid_chr"].ToString();
                }
            }

            long lngRes = -1;
            lngRes = m_objDomain.m_lngSaveDisease(_strDiseaseNumber, _strDiseaseName, _strDiseaseBz,
                    _strDiseasePymCode, _strDiseaseWbCode, _iDZLB, _strTypeClass, _iMoneyClass, _strLimiteMoney, _iStatus);

            if (lngRes <= 0)
            {
                MessageBox.Show(m_objViewer, "保存失败!", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                m_FillListView_Disease();
                m_objViewer.txt_DiseaseNumber.Text = "";
                m_objViewer.txt_DiseaseName.Text = "";
                m_objViewer.txt_DiseaseBk.Text = "";
                m_objViewer.txt_DiseasePYM.Text = "";
                m_objViewer.txt_DiseaseWB.Text = "";
                // After a save, the status and money-kind combos reset to index 0 and the list
                // reloads without search filters.
                m_objViewer.cob_status.SelectedIndex = 0;
                m_objViewer.cbo_MoneyClass.SelectedIndex = 0;
                m_objViewer.txt_LimiteMoney.Text = "";

                MessageBox.Show(m_objViewer, "保存成功!", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 修改病种
        /// </summary>
        public void Update_Disease()
        {
            // Values are read untrimmed here, except the limit money, unlike Save_Disease.
            String _strDiseaseNumber = m_objViewer.txt_DiseaseNumber.Text;
            String _strDiseaseName = m_objViewer.txt_DiseaseName.Text;
            String _strDiseaseBz = m_objViewer.txt_DiseaseBk.Text;
            String _strDiseasePymCode = m_objViewer.txt_DiseasePYM.Text;
            String _strDiseaseWbCode = m_objViewer.txt_DiseaseWB.Text;
            int _iDZLB = m_objViewer.cboDZLB2.SelectedIndex;
            String _strTypeClass = m_objViewer.cbo_TypeClass.Text;

            int _iMoneyClass = m_objViewer.cbo_MoneyClass.SelectedIndex;
            String _strLimiteMoney = m_objViewer.txt_LimiteMoney.Text.Trim().ToString();
            int _iStatus = m_objViewer.cob_status.SelectedIndex;

            // Tag is set only by Select_Disease. If nothing has been selected since load it is
            // null, any number text differs from it, and the update is refused.
            String _strDiseaseNumber_old = (string)m_objViewer.txt_DiseaseNumber.Tag;

            // Only the number is compared with the stored value. The category is passed on as
            // currently chosen.
            if (_strDiseaseNumber != _strDiseaseNumber_old)
            {
                MessageBox.Show("不允许修改病种编号和病种分类！请删除后重新添加！", "修改提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            else
            {
                DataTable dt_ypes = (DataTable)m_objViewer.cbo_TypeClass.Tag;
                for (int i = 0; i < dt_ypes.Rows.Count; i++)
                {
                    if (_strTypeClass == dt_ypes.Rows[i]["typename_vchr"].ToString())
                    {
                        _strTypeClass = dt_ypes.Rows[i]["typeid_chr"].ToString();
                    }
                }

                long lngRes = -1;
                lngRes = m_objDomain.m_lngUpdateDisease(_strDiseaseNumber, _strDiseaseName, _strDiseaseBz,
                    _strDiseasePymCode, _strDiseaseWbCode, _iDZLB, _strTypeClass, _iMoneyClass, _strLimiteMoney, _iStatus);

                if (lngRes <= 0)
                {
                    MessageBox.Show(m_objViewer, "修改失败!", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    m_FillListView_Disease();
                    m_objViewer.txt_DiseaseNumber.Text = "";
                    m_objViewer.txt_DiseaseName.Text = "";
                    m_objViewer.txt_DiseaseBk.Text = "";
                    m_objViewer.txt_DiseasePYM.Text = "";
                    m_objViewer.txt_DiseaseWB.Text = "";
                    m_objViewer.txt_LimiteMoney.Text = "";
                    m_objViewer.cob_status.SelectedIndex = 0;
                    m_objViewer.cbo_MoneyClass.SelectedIndex = 0;
                    MessageBox.Show(m_objViewer, "修改成功!", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// 删除病种
        /// </summary>
        public void Delete_Disease()
        {
            // Deletes using whatever the edit boxes hold: the number, the scheme index from
            // cboDZLB2, and the category ID resolved through cbo_TypeClass.Tag as in Save_Disease.
            String _strDiseaseNumber = m_objViewer.txt_DiseaseNumber.Text;
            int _iDZLB = m_objViewer.cboDZLB2.SelectedIndex;
            String _strTypeClass = m_objViewer.cbo_TypeClass.Text;

            DataTable dt_ypes = (DataTable)m_objViewer.cbo_TypeClass.Tag;
            for (int i = 0; i < dt_ypes.Rows.Count; i++)
            {
                if (_strTypeClass == dt_ypes.Rows[i]["typename_vchr"].ToString())
                {
                    _strTypeClass = dt_ypes.Rows[i]["typeid_chr"].ToString();
                }
            }

            long lngRes = -1;
            lngRes = m_objDomain.m_lngDeleteDisease(_strDiseaseNumber, _iDZLB, _strTypeClass);

            if (lngRes <= 0)
            {
                MessageBox.Show(m_objViewer, "删除失败!", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // After a delete, the status, money kind and limit money are not reset here,
                // unlike save and update.
                m_FillListView_Disease();
                m_objViewer.txt_DiseaseNumber.Text = "";
                m_objViewer.txt_DiseaseName.Text = "";
                m_objViewer.txt_DiseaseBk.Text = "";
                m_objViewer.txt_DiseasePYM.Text = "";
                m_objViewer.txt_DiseaseWB.Text = "";
                MessageBox.Show(m_objViewer, "删除成功!", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Searches with the current number, name and category text as filters. The category is
        /// passed as a name, and the overload resolves it to an ID.
        /// </summary>
        public void Seach_Disease()
        {
            String _strDiseaseNumber = m_objViewer.txt_DiseaseNumber.Text;
            String _strDiseaseName = m_objViewer.txt_DiseaseName.Text;
            String _strTypeClass = m_objViewer.cbo_TypeClass.Text;

            m_FillListView_Disease(_strTypeClass, _strDiseaseNumber, _strDiseaseName);
        }
    }
}
