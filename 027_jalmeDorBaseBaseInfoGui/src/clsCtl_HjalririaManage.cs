/*
 * Runs a form that lists hjalriria records, shows one in detail, and adds, updates or deletes
 * records through service proxies. On first show, m_mthShownView fills five address pickers, loads
 * the full featured-specialty list and the hjalriria rows, then calls m_mthFilterDiease. That
 * method builds the list view, selects its first item and calls m_mthDataBindDetail, which builds
 * the specialty checklist and copies the row into the form. Saving reads the form into a new row
 * of m_dtbHjalririaInfo, then adds or updates depending on m_blnIsNew, and on success refreshes
 * the list and rewrites the specialty set. Set_GUI_ApperanceEx must run first, because every other
 * method reaches the form through m_objViewer.
 */
using System;
using System.Data;
using System.Reflection;

using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;

using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Control;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// 医院基本信息
    /// </summary>
    public class clsCtl_HjalririaManage : clsController_Base
    {
        /// <summary>
        /// The form this controller drives. It stays null until Set_GUI_ApperanceEx assigns it, so
        /// no other method may run before that call.
        /// </summary>
        private frmHjalririaManage m_objViewer = null;
        /// <summary>
        /// 判断编辑：是否新建
        /// </summary>
        private bool m_blnIsNew = false;
        /// <summary>
        /// 医院信息
        /// </summary>
        private System.Data.DataTable m_dtbHjalririaInfo = null;
        /// <summary>
        /// 特色专科列表
        /// </summary>
        private System.Data.DataTable m_dtbSpecialty = null;
        /// <summary>
        /// 本院特色专科列表
        /// </summary>
        private System.Data.DataTable m_dtbSpecialtyByHos = null;
        /// <summary>
        /// One lookup table per address level. Each m_mthInit method replaces its table with the
        /// out parameter of its query, and the picker is fed a filtered copy, so these fields keep
        /// the full unfiltered result.
        /// </summary>
        DataTable dtbCity = new DataTable();
        DataTable dtbXian = new DataTable();
        DataTable dtbJieDao = new DataTable();
        DataTable dtbGuoJia = new DataTable();
        DataTable dtbSheng = new DataTable();

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_HjalririaManage()
        {
        }

        /// <summary>
        /// Link to tye instance of the GUI 
        /// referred in the controller
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">GUI instance</param>
        public override void Set_GUI_ApperanceEx(jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            // A direct cast, so a form of any other type throws InvalidCastException here, before
            // the base class sees it.
            m_objViewer = (frmHjalririaManage)frmMDI_Child_Base_in;
            // The field is set before the base call, so m_objViewer is ready by the time the base
            // class finishes linking the form.
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
        }




        #region 祖籍所在地信息处理
        #region 能用的数据筛选
        /// <summary>
        /// Loads dictionary kind "2" for the current hjalriria into the country picker. strFilter is
        /// a DataView RowFilter expression applied locally after the query, and an empty string
        /// keeps every row. If the query returns no rows, the picker is left unbound.
        /// </summary>
        internal void m_mthInitGuoJia(string strFilter)
        {
            // A new proxy is created on every call. Nothing is cached between loads.
            Inf_clsHjalririaManageSvc svc = clsServiceProxyFactory.Create<Inf_clsHjalririaManageSvc>();
            // {0} is the dictionary kind and {1} the current hjalriria id. Rows with dictid_chr '0'
            // are excluded and the rest are ordered by id.
            svc.m_lngGetCityInfo("t_aid_dict", string.Format(@"where t.hjalririaid_chr = '{1}'
and t.dictkind_chr = '{0}'
and t.dictid_chr <> '0'
order by t.dictid_chr asc", "2", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out dtbGuoJia);

            // Both null and empty results skip the whole binding block, so the picker keeps
            // whatever columns and source it had before.
            if (dtbGuoJia != null && dtbGuoJia.Rows.Count > 0)
            {
                // The code, pinyin and name columns become the picker's filter columns. Code is
                // the stored value and name is the displayed text.
                ctlTextBoxItemSelected.TextBoxFilterColumn[] columns = new ctlTextBoxItemSelected.TextBoxFilterColumn[] { new ctlTextBoxItemSelected.TextBoxFilterColumn("dictid_chr", "组织代码", 0), 
                new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音", 50),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("dictname_vchr", "名称", 100)
                };
                // AddRange appends to the picker's existing column collection.
                m_objViewer.txtCountry.Columns.AddRange(columns);
                m_objViewer.txtCountry.ValueMember = "dictid_chr";
                m_objViewer.txtCountry.DisplayMember = "dictname_vchr";
                // The filter runs on a DataView, and ToTable copies the matching rows. For
                // example, a filter of "dictname_vchr LIKE 'A%'" binds only names starting with A,
                // while dtbGuoJia itself keeps every row.
                DataView dv = new DataView(dtbGuoJia);
                dv.RowFilter = strFilter;
                m_objViewer.txtCountry.DataSource = dv.ToTable();
                // Set once the source is bound, as in each of the five loaders.
                m_objViewer.txtCountry.IsEnterShow = true;
            }
        }

        /// <summary>
        /// Same steps as the country loader, but with dictionary kind "3" into dtbSheng and the
        /// province picker. strFilter is a RowFilter expression, and an empty string keeps all
        /// rows.
        /// </summary>
        internal void m_mthInitSheng(string strFilter)
        {
            Inf_clsHjalririaManageSvc svc = clsServiceProxyFactory.Create<Inf_clsHjalririaManageSvc>();
            // Only the kind literal differs from the country query. The same hjalriria id and the
            // same exclusion of dictid_chr '0' apply.
            svc.m_lngGetCityInfo("t_aid_dict", string.Format(@"where t.hjalririaid_chr = '{1}'
and t.dictkind_chr = '{0}'
and t.dictid_chr <> '0'
order by t.dictid_chr asc", "3",  clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out dtbSheng);

            // With no rows, the province picker is left as it was.
            if (dtbSheng != null && dtbSheng.Rows.Count > 0)
            {
                ctlTextBoxItemSelected.TextBoxFilterColumn[] columns = new ctlTextBoxItemSelected.TextBoxFilterColumn[] { new ctlTextBoxItemSelected.TextBoxFilterColumn("dictid_chr", "组织代码", 0), 
                new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音", 50),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("dictname_vchr", "名称", 100)
                };
                m_objViewer.txtProvince.Columns.AddRange(columns);
                m_objViewer.txtProvince.ValueMember = "dictid_chr";
                m_objViewer.txtProvince.DisplayMember = "dictname_vchr";
                // The province picker gets a filtered copy, and dtbSheng keeps the full list.
                DataView dv = new DataView(dtbSheng);
                dv.RowFilter = strFilter;
                m_objViewer.txtProvince.DataSource = dv.ToTable();
                m_objViewer.txtProvince.IsEnterShow = true;
            }

        }

        /// <summary>
        /// The city list reads t_aid_city with no hjalriria clause, ordered by leadid_vchr. It binds
        /// on code_vchr rather than dictid_chr.
        /// </summary>
        internal void m_mthInitChengShi(string strFilter)
        {
            // The proxy comes from the same service as the dictionary loaders. Only the table name
            // and clause change.
            Inf_clsHjalririaManageSvc svc = clsServiceProxyFactory.Create<Inf_clsHjalririaManageSvc>();
            // The clause holds only an ordering, so every row of t_aid_city comes back.
            svc.m_lngGetCityInfo("t_aid_city", @"order by t.leadid_vchr asc", out dtbCity);

            // With no rows, the city picker stays unbound.
            if (dtbCity != null && dtbCity.Rows.Count > 0)
            {
                ctlTextBoxItemSelected.TextBoxFilterColumn[] columns = new ctlTextBoxItemSelected.TextBoxFilterColumn[] { new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "组织代码", 0), 
                new ctlTextBoxItemSelected.TextBoxFilterColumn("py_vchr", "拼音", 50),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("name_vchr", "名称", 100)
                };
                m_objViewer.txtCity.Columns.AddRange(columns);
                m_objViewer.txtCity.ValueMember = "code_vchr";
                m_objViewer.txtCity.DisplayMember = "name_vchr";
                // The filter is applied to a copy, so dtbCity stays complete for later loads.
                DataView dv = new DataView(dtbCity);
                dv.RowFilter = strFilter;
                m_objViewer.txtCity.DataSource = dv.ToTable();
                m_objViewer.txtCity.IsEnterShow = true;
            }
        }

        /// <summary>
        /// Loads t_aid_country into the txtXian picker. It uses the same code/pinyin/name columns
        /// as the city loader and applies strFilter locally.
        /// </summary>
        internal void m_mthInitXian(string strFilter)
        {
            Inf_clsHjalririaManageSvc svc = clsServiceProxyFactory.Create<Inf_clsHjalririaManageSvc>();
            // There is no hjalriria clause, so every row is read, ordered by leadid_vchr.
            svc.m_lngGetCityInfo("t_aid_country", @"order by t.leadid_vchr asc", out dtbXian);
            if (dtbXian != null && dtbXian.Rows.Count > 0)
            {
                ctlTextBoxItemSelected.TextBoxFilterColumn[] columns = new ctlTextBoxItemSelected.TextBoxFilterColumn[] { new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "组织代码", 0), 
                new ctlTextBoxItemSelected.TextBoxFilterColumn("py_vchr", "拼音", 50),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("name_vchr", "名称", 100)
                };
                m_objViewer.txtXian.Columns.AddRange(columns);
                m_objViewer.txtXian.ValueMember = "code_vchr";
                m_objViewer.txtXian.DisplayMember = "name_vchr";
                // txtXian gets a filtered copy, and dtbXian stays complete.
                DataView dv = new DataView(dtbXian);
                dv.RowFilter = strFilter;
                m_objViewer.txtXian.DataSource = dv.ToTable();
                m_objViewer.txtXian.IsEnterShow = true;
            }
        }

        /// <summary>
        /// Loads t_aid_town into the street picker with the same code/pinyin/name layout and a
        /// local strFilter.
        /// </summary>
        internal void m_mthInitJieDao(string strFilter)
        {
            Inf_clsHjalririaManageSvc svc = clsServiceProxyFactory.Create<Inf_clsHjalririaManageSvc>();
            // Rows are ordered by PARENTID_VCHR, not by leadid_vchr as in the city and
            // t_aid_country loads.
            svc.m_lngGetCityInfo("t_aid_town", @"order by t.PARENTID_VCHR asc", out dtbJieDao);
            if (dtbJieDao != null && dtbJieDao.Rows.Count > 0)
            {
                ctlTextBoxItemSelected.TextBoxFilterColumn[] columns = new ctlTextBoxItemSelected.TextBoxFilterColumn[] { new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "组织代码", 0), 
                new ctlTextBoxItemSelected.TextBoxFilterColumn("py_vchr", "拼音", 50),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("name_vchr", "名称", 100)
                };
                m_objViewer.txtStreet.Columns.AddRange(columns);
                m_objViewer.txtStreet.ValueMember = "code_vchr";
                m_objViewer.txtStreet.DisplayMember = "name_vchr";
                // The street picker gets a filtered copy, and dtbJieDao stays complete.
                DataView dv = new DataView(dtbJieDao);
                dv.RowFilter = strFilter;
                m_objViewer.txtStreet.DataSource = dv.ToTable();
                m_objViewer.txtStreet.IsEnterShow = true;
            }
        }


        #endregion

        /// <summary>
        /// Fills all five address pickers with no filter. Any exception is logged, not shown to the
        /// user.
        /// </summary>
        private void m_mthInitCity()
        {
            // One try covers all five loads, so a throw stops the ones after it. For example, if
            // the province query throws, the city, county and street pickers stay unbound.
            try
            {
                // An empty filter string makes the DataView keep every row.
                m_mthInitGuoJia("");
                m_mthInitSheng("");
                m_mthInitChengShi("");
                m_mthInitXian("");
                m_mthInitJieDao("");
            }
            catch (Exception er)
            {
                // The failure is only written to the text log, and the form still opens.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件m_mthInitCity操作异常，"
                    + er.Message);
            }
            finally
            { }
        }
        #endregion

        /// <summary>
        /// 视图首次显示时处理
        /// </summary>
        internal void m_mthShownView()
        {
            // This runs outside the try, which is fine because m_mthInitCity catches and logs its
            // own exceptions.
            this.m_mthInitCity();
            Inf_clsHjalririaManageSvc svc = null;
            Inf_clsTypeDictSvc_query svc2 = null;
            // This is set to the name of the service about to be called, so the log line in the
            // catch names the one that failed.
            string strServiceName = "Inf_clsTypeDictSvc_query";
            try
            {
                // The specialty list has to load before the hjalriria list is filled.
                svc2 = clsServiceProxyFactory.Create<Inf_clsTypeDictSvc_query>();
                // Fills m_dtbSpecialty, the full featured-specialty list, before the hjalriria list
                // is shown. m_mthDataBindDetail builds the checklist from it.
                svc2.m_lngGetDictInfoByMain(null, out m_dtbSpecialty, "特色专科", "TSZK", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                // Updated before the second proxy is created, so a failure from here on is logged
                // under this name.
                strServiceName = "Inf_clsHjalririaManageSvc";
                svc = clsServiceProxyFactory.Create<Inf_clsHjalririaManageSvc>();
                // Fills m_dtbHjalririaInfo for the current hjalriria id. The list view and every
                // later add or update work on this table.
                svc.m_lngGetHjalririaInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_dtbHjalririaInfo);

                // Builds the list from the table just loaded, using the filter box text as it
                // stands.
                m_mthFilterDiease();
                // With no hjalriria record yet, the form enters new mode and the number field opens
                // for input. With records, the number stays read-only.
                if (m_dtbHjalririaInfo == null || m_dtbHjalririaInfo.Rows.Count == 0)
                {
                    // The next save will call the add service, not the update service.
                    m_blnIsNew = true;
                    m_objViewer.m_txtHosp_No.Enabled = true;
                    m_objViewer.m_txtHosp_No.Focus();
                }
                else
                {
                    // An existing record's number can't be edited.
                    m_objViewer.m_txtHosp_No.Enabled = false;
                }
            }
            catch (Exception er)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件" + strServiceName + ")操作异常，"
                    + er.Message);
            }
            finally
            {
                // The finally only drops the local references. Nothing is disposed.
                if (svc != null)
                {
                    svc = null;
                }
                if (svc2 != null)
                {
                    svc2 = null;
                }
            }
        }

        /// <summary>
        /// 过滤诊断
        /// </summary>
        internal void m_mthFilterDiease()
        {
            // The list is emptied before rebuilding, so the items always mirror the current
            // filter.
            m_objViewer.m_lsvHjalririaInfo.Items.Clear();
            // The key is trimmed and upper-cased once. An empty key lists every row.
            string strKey = m_objViewer.m_txtFilter.Text.Trim().ToUpper();

            List<ListViewItem> lstItem = new List<ListViewItem>();
            ListViewItem item = null;
            // A non-empty key keeps rows whose real name, show name or number starts with it.
            if (strKey != string.Empty)
            {
                // This iterates m_dtbHjalririaInfo, so the hjalriria query has to have filled it
                // before this runs.
                foreach (DataRow objRow in m_dtbHjalririaInfo.Rows)
                {
                    // Both names are upper-cased before comparing, but the number is not. With key
                    // "AB", a real name "ab clinic" matches, while a number "ab01" does not.
                    if (objRow["hjalriria_realname_chr"].ToString().Trim().ToUpper().StartsWith(strKey)
                        || objRow["hjalriria_name_chr"].ToString().Trim().ToUpper().StartsWith(strKey)
                        || objRow["hjalriria_no_chr"].ToString().Trim (). StartsWith      (strKey))
                    {
                        // The item's own text column stays empty. Sub-items 1 to 3 hold id, real
                        // name and the main/branch label, and m_mthSaveDetail updates them by
                        // those positions.
                        item = new ListViewItem();
                        item.SubItems.Add(objRow["hjalririaid_chr"].ToString().Trim());
                        item.SubItems.Add(objRow["hjalriria_realname_chr"].ToString().Trim());
                        // Only "0" maps to the main label. Any other value, empty included, shows
                        // as branch.
                        item.SubItems.Add(objRow["isbranchcourts_int"].ToString().Trim() == "0" ? "总院" : "分院");
                        // The Tag holds the source row so the detail panel can be refilled from it
                        // later.
                        item.Tag = objRow;
                        lstItem.Add(item);
                    }
                }
            }
            else
            {
                foreach (DataRow objRow in m_dtbHjalririaInfo.Rows)
                {
                    item = new ListViewItem();
                    item.SubItems.Add(objRow["hjalririaid_chr"].ToString().Trim());
                    item.SubItems.Add(objRow["hjalriria_realname_chr"].ToString().Trim());
                    item.SubItems.Add(objRow["isbranchcourts_int"].ToString().Trim() == "0" ? "总院" : "分院");
                    item.Tag = objRow;
                    lstItem.Add(item);
                }
            }
            // With matches, the first item is selected and its detail bound. With none, the detail
            // panel is cleared.
            if (lstItem.Count > 0)
            {
                m_objViewer.m_lsvHjalririaInfo.Items.AddRange(lstItem.ToArray());
                // The item is selected before m_mthDataBindDetail runs, which reads SelectedItems.
                m_objViewer.m_lsvHjalririaInfo.Items[0].Selected = true;
                m_mthDataBindDetail();
            }
            else
            {
                m_mthClearDetail();
            }
        }

        /// <summary>
        /// 绑定医院信息
        /// </summary>
        internal void m_mthDataBindDetail()
        {
            // This hjalriria's specialties are reloaded from the service on every bind, and
            // m_dtbSpecialtyByHos is replaced by the out parameter.
            m_mthGetHospSpecialty();
            // The checklist is built only when the full specialty list has rows.
            if (m_dtbSpecialty != null && m_dtbSpecialty.Rows.Count > 0)
            {
                bool blnIsCheck = false;
                // Each specialty in the full list gets a box. The box is checked when a row of the
                // hjalriria's list has specialty_vchr equal to its dictseqid_chr, both trimmed.
                foreach (DataRow objRow in m_dtbSpecialty.Rows)
                {
                    // Compares each specialty against every row of this hjalriria's list and stops
                    // at the first match.
                    for (int i = 0; i < m_dtbSpecialtyByHos.Rows.Count; i++)
                    {
                        // The flag is reset on each pass. With hjalriria rows "A" and "B" and
                        // specialty "B", pass 0 leaves it false and pass 1 sets it true and
                        // breaks, so the box is checked.
                        blnIsCheck = false;
                        if (m_dtbSpecialtyByHos.Rows[i]["specialty_vchr"].ToString().Trim()
                           == objRow["dictseqid_chr"].ToString().Trim())
                        {
                            blnIsCheck = true;
                            break;
                        }
                    }
                    // Adds the specialty name with its checked state. Order follows
                    // m_dtbSpecialty.
                    m_objViewer.m_cklHosp_Specialty.Items.Add(objRow["dictname_vchr"].ToString().Trim(), blnIsCheck);
                }
            }
            if (m_dtbSpecialtyByHos != null && m_dtbSpecialtyByHos.Rows.Count > 0)
            {
                // Clears the selection highlight on the first box. It runs only when this
                // hjalriria has specialties.
                m_objViewer.m_cklHosp_Specialty.SetSelected(0, false);
            }
            // With nothing selected, only the checklist is rebuilt and the detail fields are left
            // untouched.
            if (m_objViewer.m_lsvHjalririaInfo.SelectedItems.Count == 0)
            {
                return;
            }
            // Binding an existing record switches out of new mode, so the next save updates.
            m_blnIsNew = false;
            ListViewItem itemSelected = m_objViewer.m_lsvHjalririaInfo.SelectedItems[0];
            if (itemSelected.Tag != null)
            {
                // The Tag is read with "as", so a non-DataRow Tag gives null.
                DataRow objRow = itemSelected.Tag as DataRow;
                m_mthFillDetail(objRow);
            }
            else
            {
                m_mthClearDetail();
            }
        }

        /// <summary>
        /// 清空Detail
        /// </summary>
        private void m_mthClearDetail()
        {
            // The hidden id is emptied, so a save after this carries an empty id.
            m_objViewer.m_txtHosp_Id.Text = string.Empty;
            // With no hjalriria record, the number field is emptied and opened for input. Otherwise
            // it stays read-only.
            if (m_dtbHjalririaInfo == null || m_dtbHjalririaInfo.Rows.Count == 0)
            {
                // With no records yet, the number field opens empty for a first entry.
                m_objViewer.m_txtHosp_No.Enabled = true;
                m_objViewer.m_txtHosp_No.Text = "";
                m_objViewer.m_txtHosp_No.Focus();
            }
            else
            {
                // With records, the number stays read-only and is refilled below.
                m_objViewer.m_txtHosp_No.Enabled = false;
                m_objViewer.m_txtHosp_No.Focus();
                if (m_objViewer.m_lsvHjalririaInfo.Items.Count > 0)
                {
                    // The number field is filled from sub-item 1 of the first list row, which
                    // holds hjalririaid_chr, not hjalriria_no_chr.
                    m_objViewer.m_txtHosp_No.Text = m_objViewer.m_lsvHjalririaInfo.Items[0].SubItems[1].Text.Trim();
                }
            }
            // Clears the name, phone, zip, address, memo and address-picker texts.
            m_objViewer.m_txtHosp_RealName.Text = string.Empty;
            m_objViewer.m_txtHosp_ShowName.Text = string.Empty;
            m_objViewer.m_txtHosp_PhoneNumber.Text = string.Empty;
            m_objViewer.m_txtHosp_PhoneNumber2.Text = string.Empty;
            m_objViewer.m_txtHosp_Zip.Text = string.Empty;
            m_objViewer.m_txtHosp_Address.Text = string.Empty;
            m_objViewer.m_txtHosp_Memo.Text = string.Empty;
            m_objViewer.txtCity.Text = "";
            m_objViewer.txtCountry.Text = "";
            m_objViewer.txtProvince.Text = "";
            m_objViewer.txtStreet.Text = "";
            m_objViewer.txtXian.Text = "";
            // The cleared form defaults to branch.
            m_objViewer.m_rdbFY.Checked = true;
        }

        /// <summary>
        /// 填充医院信息
        /// </summary>
        /// <param name="p_dtrSource"></param>
        private void m_mthFillDetail(DataRow p_dtrSource)
        {
            // Copies one hjalriria row into the form. Every column named here has to exist in the
            // row's table, or the indexer throws.
            m_objViewer.m_txtHosp_Id.Text = p_dtrSource["hjalririaid_chr"].ToString().Trim();
            // The number is shown as stored. It is editable only when the field is enabled.
            m_objViewer.m_txtHosp_No.Text = p_dtrSource["hjalriria_no_chr"].ToString().Trim();
            m_objViewer.m_txtHosp_RealName.Text = p_dtrSource["hjalriria_realname_chr"].ToString().Trim();
            m_objViewer.m_txtHosp_ShowName.Text = p_dtrSource["hjalriria_name_chr"].ToString().Trim();
            m_objViewer.m_txtHosp_PhoneNumber.Text = p_dtrSource["phone_number_chr"].ToString().Trim();
            m_objViewer.m_txtHosp_PhoneNumber2.Text = p_dtrSource["phone_number2_chr"].ToString().Trim();
            m_objViewer.m_txtHosp_Zip.Text = p_dtrSource["zip_chr"].ToString().Trim();
            m_objViewer.m_txtHosp_Address.Text = p_dtrSource["address_vchr"].ToString().Trim();
            // The longitude box is filled from the column named longlatitude, and
            // m_mthGetSpecialPayManVO writes it back to the same column.
            m_objViewer.m_txtHosp_Longitude.Text = p_dtrSource["longlatitude"].ToString().Trim();
            m_objViewer.m_txtHosp_Latitude.Text = p_dtrSource["latitude"].ToString().Trim();
            // ImageLocation holds a path or URL, and the PictureBox loads the image from it.
            m_objViewer.picLogo.ImageLocation = p_dtrSource["logoimage"].ToString().Trim();
            m_objViewer.picPhoto.ImageLocation = p_dtrSource["hjalririaimage"].ToString().Trim();
            m_objViewer.m_txtHosp_Memo.Text = p_dtrSource["memo_vchr"].ToString().Trim();
            // Only "0" selects the main button. Any other value selects branch and sets the parent
            // id.
            if (p_dtrSource["isbranchcourts_int"].ToString().Trim() == "0")
            {
                m_objViewer.m_rdbZY.Checked = true;
            }
            else
            {
                m_objViewer.m_rdbFY.Checked = true;
                // The parent hjalriria id is kept in the branch radio button's Tag.
                // m_mthGetSpecialPayManVO reads it back from there when building the row to save.
                m_objViewer.m_rdbFY.Tag = p_dtrSource["parent_hjalririaid_chr"].ToString().Trim();
            }
            #region 祖籍所在地
            //国家地区
            m_objViewer.txtCountry.Text = p_dtrSource["COUNTRYNAME_VCHR"].ToString().Trim();
            // The code is set only when present, after the name text, so a row without a code
            // keeps just the shown name.
            if (!String.IsNullOrEmpty(p_dtrSource["COUNTRYID_VCHR"].ToString()))
            {
                m_objViewer.txtCountry.SelectedValue = p_dtrSource["COUNTRYID_VCHR"].ToString();
            }
            //省
            m_objViewer.txtProvince.Text = p_dtrSource["PROVINCENAME_VCHR"].ToString().Trim();
            // The city, county and street names are written first, and their codes are applied
            // further down.
            m_objViewer.txtCity.Text = p_dtrSource["CITYNAME_VCHR"].ToString().Trim();
            m_objViewer.txtXian.Text = p_dtrSource["COUNTYNAME_VCHR"].ToString().Trim();
            m_objViewer.txtStreet.Text = p_dtrSource["TOWNNAME_VCHR"].ToString().Trim();
            //2019-11-8 解决未使用医保,listview明细没有医保机构编码导致保存后导致未填写用药医院
            m_objViewer.m_txtAgencyId.Text = p_dtrSource["AGENCYID"].ToString().Trim();
            // When the row has no agency id, the code tries to fetch one from a plug-in assembly.
            if (string.IsNullOrEmpty(p_dtrSource["AGENCYID"].ToString().Trim()))
            {
                //尝试调用获取广州医保平台机构
                try
                {
                    // The assembly is loaded from the application's start-up folder by file name.
                    Assembly myDll = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Ins.GZYBProvince.Gui.dll");
                    // dynamic defers binding of GetYBHostpitalInfo to run time, so a missing
                    // method throws here and is swallowed by the empty catch.
                    dynamic obj = myDll.CreateInstance("jalmeDor.Ins.GZYBProvince.Gui.clsInsGZYBPublic");
                    string ss = null, hospName = null;
                    // Passes the logged-in employee's id. Only the first out value is used, and
                    // the second is ignored.
                    obj.GetYBHostpitalInfo(clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, out ss, out hospName);
                    // A non-empty result fills the agency box. Otherwise the box stays empty.
                    if (!string.IsNullOrEmpty(ss))
                    {
                        m_objViewer.m_txtAgencyId.Text = ss;
                    }
                }
                catch
                { }
            }
            // Province, city, county and street codes are each applied only when non-empty, the
            // same way as the country code.
            if (!String.IsNullOrEmpty(p_dtrSource["PROVINCEID_VCHR"].ToString()))
            {
                m_objViewer.txtProvince.SelectedValue = p_dtrSource["PROVINCEID_VCHR"].ToString();
            }
            if (!String.IsNullOrEmpty(p_dtrSource["CITYID_VCHR"].ToString()))
            {
                m_objViewer.txtCity.SelectedValue = p_dtrSource["CITYID_VCHR"].ToString();
            }
            if (!String.IsNullOrEmpty(p_dtrSource["COUNTYID_VCHR"].ToString()))
            {
                m_objViewer.txtXian.SelectedValue = p_dtrSource["COUNTYID_VCHR"].ToString();
            }
            if (!String.IsNullOrEmpty(p_dtrSource["TOWNID_VCHR"].ToString()))
            {
                m_objViewer.txtStreet.SelectedValue = p_dtrSource["TOWNID_VCHR"].ToString();
            }

            // The QR code image is loaded from the stored location in the same way as the logo and
            // photo.
            m_objViewer.picWxcode.ImageLocation = p_dtrSource["WECHATQRCODE_VCHR"].ToString().Trim();
            #endregion
        }

        /// <summary>
        /// 清空Detail
        /// </summary>
        internal void m_mthNewDetail()
        {
            // The flag is set before clearing, so the next save takes the add path.
            m_blnIsNew = true;
            m_mthClearDetail();
            // When records exist, the number field is refilled and the cursor moves to the
            // real-name field.
            if (m_dtbHjalririaInfo == null || m_dtbHjalririaInfo.Rows.Count == 0)
            {
                m_objViewer.m_txtHosp_No.Enabled = true;
                m_objViewer.m_txtHosp_No.Text = "";
                m_objViewer.m_txtHosp_No.Focus();
            }
            else
            {
                // In new mode with existing records, the number stays locked to the first record's
                // number.
                m_objViewer.m_txtHosp_No.Enabled = false;
                if (m_objViewer.m_lsvHjalririaInfo.Items.Count > 0)
                {
                    if (m_objViewer.m_lsvHjalririaInfo.Items[0].Tag is DataRow)
                    {
                        // The first row's number is read from its Tag row, and the read is skipped
                        // when the Tag is not a DataRow.
                        m_objViewer.m_txtHosp_No.Text = ((DataRow)m_objViewer.m_lsvHjalririaInfo.Items[0].Tag)["hjalriria_no_chr"].ToString();
                    }
                }
                m_objViewer.m_txtHosp_RealName.Text = "";
                // The real name is the first field to enter for a new record.
                m_objViewer.m_txtHosp_RealName.Focus();
            }
        }

        /// <summary>
        /// 获取界面上设置的参数VO
        /// </summary>
        /// <param name="p_dtrDest"></param>
        private void m_mthGetSpecialPayManVO(out DataRow p_dtrDest)
        {
            // NewRow gives a detached row with the table's schema. It joins the table only after a
            // successful add in m_mthSaveDetail.
            p_dtrDest = m_dtbHjalririaInfo.NewRow();
            // The id comes from the hidden field, which is empty in new mode. The add service then
            // supplies the real id.
            p_dtrDest["hjalririaid_chr"] = m_objViewer.m_txtHosp_Id.Text.Trim();
            p_dtrDest["hjalriria_no_chr"] = m_objViewer.m_txtHosp_No.Text.Trim();
            p_dtrDest["hjalriria_realname_chr"] = m_objViewer.m_txtHosp_RealName.Text.Trim();
            p_dtrDest["hjalriria_name_chr"] = m_objViewer.m_txtHosp_ShowName.Text.Trim();
            p_dtrDest["phone_number_chr"] = m_objViewer.m_txtHosp_PhoneNumber.Text.Trim();
            p_dtrDest["phone_number2_chr"] = m_objViewer.m_txtHosp_PhoneNumber2.Text.Trim();
            p_dtrDest["zip_chr"] = m_objViewer.m_txtHosp_Zip.Text.Trim();
            p_dtrDest["address_vchr"] = m_objViewer.m_txtHosp_Address.Text.Trim();
            p_dtrDest["memo_vchr"] = m_objViewer.m_txtHosp_Memo.Text.Trim();
            p_dtrDest["longlatitude"] = m_objViewer.m_txtHosp_Longitude.Text.Trim();
            p_dtrDest["latitude"] = m_objViewer.m_txtHosp_Latitude.Text.Trim();
            // The image locations are copied as they are, without trimming.
            p_dtrDest["logoimage"] = m_objViewer.picLogo.ImageLocation;
            p_dtrDest["hjalririaimage"] = m_objViewer.picPhoto.ImageLocation;
            // A main hjalriria stores 0 and leaves the parent id as DBNull. A branch stores 1 plus
            // the parent id taken from the radio button's Tag.
            if (m_objViewer.m_rdbZY.Checked)
            {
                // The parent id column is left unset, so it stays DBNull.
                p_dtrDest["isbranchcourts_int"] = 0;
            }
            else
            {
                // A branch stores 1 and takes its parent id from the Tag that m_mthFillDetail set.
                p_dtrDest["isbranchcourts_int"] = 1;
                p_dtrDest["parent_hjalririaid_chr"] = m_objViewer.m_rdbFY.Tag.ToString();
            }

            // Each picker supplies its selected code and its text for the matching column pair.
            p_dtrDest["COUNTRYID_VCHR"] = m_objViewer.txtCountry.SelectedValue;
            p_dtrDest["COUNTRYNAME_VCHR"] = m_objViewer.txtCountry.SelectedText;
            p_dtrDest["PROVINCEID_VCHR"] = m_objViewer.txtProvince.SelectedValue;
            p_dtrDest["PROVINCENAME_VCHR"] = m_objViewer.txtProvince.SelectedText;
            p_dtrDest["CITYID_VCHR"] = m_objViewer.txtCity.SelectedValue;
            p_dtrDest["CITYNAME_VCHR"] = m_objViewer.txtCity.SelectedText;
            p_dtrDest["COUNTYID_VCHR"] = m_objViewer.txtXian.SelectedValue;
            p_dtrDest["COUNTYNAME_VCHR"] = m_objViewer.txtXian.SelectedText;
            p_dtrDest["TOWNID_VCHR"] = m_objViewer.txtStreet.SelectedValue;
            p_dtrDest["TOWNNAME_VCHR"] = m_objViewer.txtStreet.SelectedText;
            // The agency id is taken from the box, which may hold the value fetched from the
            // plug-in.
            p_dtrDest["AGENCYID"] = m_objViewer.m_txtAgencyId.Text.Trim();

            // The QR location is saved as it is, like the logo and photo.
            p_dtrDest["WECHATQRCODE_VCHR"] = m_objViewer.picWxcode.ImageLocation;
        }

        /// <summary>
        /// 保存医院信息
        /// </summary>
        internal void m_mthSaveDetail()
        {
            // Validation comes first, and a failing field stops the save before any service call.
            if (!m_blnDetailValidate())
            {
                return;
            }
            DataRow dtrDetail = null;
            // Builds the row from the form. It is not added to m_dtbHjalririaInfo at this point.
            this.m_mthGetSpecialPayManVO(out dtrDetail);
            // Leaves without saving and without a message.
            if (dtrDetail == null)
            {
                return;
            }
            string strPy = string.Empty;
            try
            {
                // The pinyin code is made from the real name. Any failure leaves strPy empty and
                // the save still goes ahead.
                clsCreateChinaCode obj = new clsCreateChinaCode();
                strPy = obj.m_strCreateChinaPinyinCode(dtrDetail["hjalriria_realname_chr"].ToString().Trim());
            }
            catch
            { }
            // A parent id is sent only for a branch. A main hjalriria sends an empty string.
            string strParentId = "";
            if (m_objViewer.m_rdbFY.Checked)
            {
                strParentId = dtrDetail["parent_hjalririaid_chr"].ToString().Trim();
            }
            // Stays 0 unless the service returns something else, and 0 counts as failure below.
            long lngRes = 0;

            //祖籍地信息
            string strCountryID = dtrDetail["COUNTRYID_VCHR"].ToString();//国家编码
            // Names are trimmed and codes are passed as read from the row.
            string strCountryName = dtrDetail["COUNTRYNAME_VCHR"].ToString().Trim();//国家名称
            string strProvinceID = dtrDetail["PROVINCEID_VCHR"].ToString();//省编码
            string strProvinceName = dtrDetail["PROVINCENAME_VCHR"].ToString().Trim();//省名称
            string strCityID = dtrDetail["CITYID_VCHR"].ToString();//市编码
            string strCityName = dtrDetail["CITYNAME_VCHR"].ToString().Trim();
            string strCountyID = dtrDetail["COUNTYID_VCHR"].ToString();
            string strCountyName = dtrDetail["COUNTYNAME_VCHR"].ToString().Trim();
            string strTownID = dtrDetail["TOWNID_VCHR"].ToString();
            string strTownName = dtrDetail["TOWNNAME_VCHR"].ToString().Trim();

            // m_blnIsNew picks the add service or the update service. The arguments are the same
            // except for the employee id and out id on add, and the existing id on update.
            if (m_blnIsNew)
            {
                string hjalririaId = string.Empty;
                // A fresh proxy for the modify service.
                Inf_clsHjalririaManageSvc_Modify svc = clsServiceProxyFactory.Create<Inf_clsHjalririaManageSvc_Modify>();
                // The current login's employee id goes with the add, and the new id comes back
                // through hjalririaId.
                lngRes = svc.m_lngAddHjalririaInfoWithAddress(dtrDetail["hjalriria_name_chr"].ToString().Trim(),
                     dtrDetail["address_vchr"].ToString().Trim(),
                       dtrDetail["longlatitude"].ToString().Trim(),
                     dtrDetail["latitude"].ToString().Trim(),
                     dtrDetail["logoimage"].ToString().Trim(),
                     dtrDetail["hjalririaimage"].ToString().Trim(),
                     dtrDetail["phone_number_chr"].ToString().Trim(),
                     dtrDetail["phone_number2_chr"].ToString().Trim(),
                     dtrDetail["zip_chr"].ToString().Trim(),
                     dtrDetail["memo_vchr"].ToString().Trim(),
                     dtrDetail["hjalriria_no_chr"].ToString().Trim(),
                     dtrDetail["hjalriria_realname_chr"].ToString().Trim(),
                     dtrDetail["isbranchcourts_int"].ToString().Trim() == "0" ? 0 : 1,
                     strPy,
                     m_objViewer.LoginInfo.m_strEmpID,
                     out hjalririaId,
                     strParentId,
                    strCountryID, strCountryName, strProvinceID, strProvinceName, strCityID, strCityName, strCountyID, strCountyName, strTownID, strTownName,
                    dtrDetail["AGENCYID"].ToString().Trim(),
                    dtrDetail["WECHATQRCODE_VCHR"].ToString().Trim());
                // The returned id is written into the row, so the list item and any later update
                // use it.
                dtrDetail["hjalririaid_chr"] = hjalririaId;
            }
            else
            {
                // The update path uses a fresh modify proxy as well.
                Inf_clsHjalririaManageSvc_Modify svc = clsServiceProxyFactory.Create<Inf_clsHjalririaManageSvc_Modify>();
                // The update is keyed by the hjalririaid_chr taken from the form's hidden id
                // field.
                lngRes = svc.m_lngUpdateHjalririaInfoWithAddress(dtrDetail["hjalriria_name_chr"].ToString().Trim(),
                     dtrDetail["address_vchr"].ToString().Trim(),
                       dtrDetail["longlatitude"].ToString().Trim(),
                     dtrDetail["latitude"].ToString().Trim(),
                     dtrDetail["logoimage"].ToString().Trim(),
                     dtrDetail["hjalririaimage"].ToString().Trim(),
                     dtrDetail["phone_number_chr"].ToString().Trim(),
                     dtrDetail["phone_number2_chr"].ToString().Trim(),
                     dtrDetail["zip_chr"].ToString().Trim(),
                     dtrDetail["memo_vchr"].ToString().Trim(),
                     dtrDetail["hjalriria_no_chr"].ToString().Trim(),
                     dtrDetail["hjalriria_realname_chr"].ToString().Trim(),
                     dtrDetail["isbranchcourts_int"].ToString().Trim() == "0" ? 0 : 1,
                     strPy,
                     dtrDetail["hjalririaid_chr"].ToString().Trim(),
                     strParentId, strCountryID, strCountryName, strProvinceID, strProvinceName, strCityID, strCityName, strCountyID, strCountyName, strTownID, strTownName,
                    dtrDetail["AGENCYID"].ToString().Trim(),
                    dtrDetail["WECHATQRCODE_VCHR"].ToString().Trim());
            }
            // A positive result is either success or a business code. For a main/branch conflict,
            // 99 means a main hjalriria already exists and 98 means no main hjalriria exists to hang
            // a branch on. Zero or less means failure.
            if (lngRes > 0)
            {
                // The message text depends on both the code and the mode.
                string strMsg = string.Empty;
                switch (lngRes)
                {
                    // Code 99 is a main-hjalriria conflict.
                    case 99:
                        if (m_blnIsNew)
                        {
                            strMsg = "总院已存在，不能再添加总院！";
                        }
                        else
                        {
                            strMsg = "总院已存在，不能更新为总院！";
                        }
                        break;
                    // Code 98 means there is no main hjalriria.
                    case 98:
                        if (m_blnIsNew)
                        {
                            strMsg = "总院不存在，不能添加分院！";
                        }
                        else
                        {
                            strMsg = "总院不存在，不能更新为分院！";
                        }
                        break;
                    // Any other positive code counts as success.
                    default:
                        if (m_blnIsNew)
                        {
                            // The detached row joins the table, and AcceptChanges marks it
                            // unchanged so it does not show as pending.
                            this.m_dtbHjalririaInfo.Rows.Add(dtrDetail);
                            this.m_dtbHjalririaInfo.AcceptChanges();
                            // Built with the same sub-item layout as m_mthFilterDiease.
                            ListViewItem newItem = new ListViewItem();
                            newItem.SubItems.Add(dtrDetail["hjalririaid_chr"].ToString().Trim());
                            newItem.SubItems.Add(dtrDetail["hjalriria_realname_chr"].ToString().Trim());
                            newItem.SubItems.Add(dtrDetail["isbranchcourts_int"].ToString().Trim() == "0" ? "总院" : "分院");
                            newItem.Tag = dtrDetail;
                            m_objViewer.m_lsvHjalririaInfo.Items.Add(newItem);
                            // Selects the new item in the list.
                            newItem.Selected = true;
                            // The new record now exists, so a second save updates it.
                            m_blnIsNew = false;
                        }
                        else
                        {
                            // The selected item's three sub-items and Tag are replaced with the
                            // saved values, and the row in m_dtbHjalririaInfo is left as it was.
                            if (m_objViewer.m_lsvHjalririaInfo.SelectedItems.Count > 0)
                            {
                                m_objViewer.m_lsvHjalririaInfo.SelectedItems[0].SubItems[1].Text = dtrDetail["hjalririaid_chr"].ToString().Trim();
                                m_objViewer.m_lsvHjalririaInfo.SelectedItems[0].SubItems[2].Text = dtrDetail["hjalriria_realname_chr"].ToString().Trim();
                                m_objViewer.m_lsvHjalririaInfo.SelectedItems[0].SubItems[3].Text = dtrDetail["isbranchcourts_int"].ToString().Trim() == "0" ? "总院" : "分院";
                                m_objViewer.m_lsvHjalririaInfo.SelectedItems[0].Tag = dtrDetail;
                            }
                        }
                        // Specialties are written only after the hjalriria record itself has saved.
                        m_mthSaveSpecialty();
                        // The success message is set after the specialty save. Specialty failures
                        // are only logged, so this message still shows.
                        strMsg = "保存成功！";
                        break;
                }
                // Both the conflict messages and the success message show here.
                m_mthShowMsg(strMsg);
            }
            else
            {
                // Zero or a negative result shows a plain failure message.
                m_mthShowMsg("保存失败！");
            }
        }

        /// <summary>
        /// 删除医院
        /// </summary>
        internal void m_mthDeleteDetail()
        {
            // Needs a selected item with a Tag. Otherwise the call does nothing.
            if (m_objViewer.m_lsvHjalririaInfo.SelectedItems.Count > 0 && m_objViewer.m_lsvHjalririaInfo.SelectedItems[0].Tag != null)
            {
                // The default button is No, so pressing Enter cancels.
                if (MessageBox.Show("是否删除所选的医院？", "操作询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                // The Tag row supplies the id and the branch flag.
                DataRow objRow = m_objViewer.m_lsvHjalririaInfo.SelectedItems[0].Tag as DataRow;
                string strHjalririaId = objRow["hjalririaid_chr"].ToString().Trim();
                // The branch flag goes to the service for its main/branch check. Reply 99 means
                // branches still exist so a main hjalriria can't go, and 98 means the hjalriria is
                // in use.
                int intIsBranchCourts = objRow["isbranchcourts_int"].ToString().Trim() == "0" ? 0 : 1;
                // An empty id skips the service call with no message.
                if (strHjalririaId != string.Empty)
                {
                    long lngRes = 0;

                    Inf_clsHjalririaManageSvc_Modify svc = null;
                    try
                    {
                        svc = clsServiceProxyFactory.Create<Inf_clsHjalririaManageSvc_Modify>();
                        // An exception here leaves lngRes at 0, so the user sees the failure
                        // message after the catch logs it.
                        lngRes = svc.m_lngDeleteHjalririaInfo(strHjalririaId, intIsBranchCourts);
                    }
                    catch (Exception er)
                    {
                        clsLogText objLogText = new clsLogText();
                        objLogText.LogError("连接中间件clsHjalririaManageSvc_Modify)操作异常，"
                            + er.Message);
                    }
                    finally
                    {
                        if (svc != null)
                        {
                            svc = null;
                        }
                    }
                    // Codes 99 and 98 block the delete, and any other positive code means it
                    // succeeded.
                    if (lngRes > 0)
                    {
                        string strMsg = string.Empty;
                        switch (lngRes)
                        {
                            case 99:
                                strMsg = "分院存在，不能删除总院！";
                                break;
                            case 98:
                                strMsg = "该院已被使用，不能删除！";
                                break;
                            default:
                                strMsg = "删除成功！";
                                // The index is kept so a neighbouring item can be selected after
                                // removal.
                                int intIndex = m_objViewer.m_lsvHjalririaInfo.SelectedItems[0].Index;
                                m_objViewer.m_lsvHjalririaInfo.SelectedItems[0].Remove();
                                // Clamps to the new last item. With three items and index 2
                                // deleted, two remain and index 1 is selected. Deleting the only
                                // item gives -1, and nothing is selected.
                                if (intIndex > m_objViewer.m_lsvHjalririaInfo.Items.Count - 1)
                                {
                                    intIndex = m_objViewer.m_lsvHjalririaInfo.Items.Count - 1;
                                }
                                if (intIndex >= 0)
                                {
                                    // Selecting the item raises the list's selection events, as
                                    // the form wires them.
                                    m_objViewer.m_lsvHjalririaInfo.Items[intIndex].Selected = true;
                                }
                                break;
                        }
                        m_mthShowMsg(strMsg);
                    }
                    else
                    {
                        m_mthShowMsg("删除失败！");
                    }
                }
            }
        }

        /// <summary>
        /// 验证Detail
        /// </summary>
        private bool m_blnDetailValidate()
        {
            // The number, real name and show name are checked in that order. The first empty one
            // gets the message and focus.
            if (m_objViewer.m_txtHosp_No.Text.Trim() == string.Empty)
            {
                m_mthShowMsg("请输入医院编码！");
                m_objViewer.m_txtHosp_No.Focus();
                return false;
            }
            if (m_objViewer.m_txtHosp_RealName.Text.Trim() == string.Empty)
            {
                m_mthShowMsg("请输入医院真实名称！");
                m_objViewer.m_txtHosp_RealName.Focus();
                return false;
            }
            if (m_objViewer.m_txtHosp_ShowName.Text.Trim() == string.Empty)
            {
                m_mthShowMsg("请输入医院显示名称！");
                m_objViewer.m_txtHosp_ShowName.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        /// <param name="p_strMsg"></param>
        private void m_mthShowMsg(string p_strMsg)
        {
            // Every message in this controller uses this one information-style box.
            MessageBox.Show(p_strMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 专科信息
        /// </summary>
        private void m_mthSaveSpecialty()
        {
            // Replaces the whole set. It deletes every specialty row of the current hjalriria, then
            // adds one row per checked box. A failed delete is only logged, and the adds still
            // run.
            m_mthDeleteHospSpecialty();
            // Runs over every box and adds one row for each box that is checked.
            for (int i = 0; i < m_objViewer.m_cklHosp_Specialty.Items.Count; i++)
            {
                if (m_objViewer.m_cklHosp_Specialty.GetItemChecked(i))
                {
                    // Selects box i so SelectedValue refers to it, then passes that value as a
                    // string.
                    m_objViewer.m_cklHosp_Specialty.SetSelected(i, true);
                    m_mthAddHospSpecialty(m_objViewer.m_cklHosp_Specialty.SelectedValue.ToString());
                }
            }
        }

        /// <summary>
        /// 【医院专科】 增加
        /// </summary>
        /// <param name="p_strSid">SID</param>
        internal void m_mthAddHospSpecialty(string p_strSid)
        {


            // A proxy is created per added specialty, so n checked boxes mean n service calls.
            Inf_clsHjalririaSpecialtySvc svc = null;
            try
            {
                // Failures are logged per specialty, and the remaining boxes are still processed.
                svc = clsServiceProxyFactory.Create<Inf_clsHjalririaSpecialtySvc>();
                // Specialty rows are keyed by the logged-in hjalriria's id, not by the id shown on
                // the form.
                svc.m_lngAddNew(p_strSid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception er)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHjalririaSpecialtySvc)操作异常，"
                    + er.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
        }

        /// <summary>
        /// 【医院专科】 删除
        /// </summary>
        internal void m_mthDeleteHospSpecialty()
        {
            Inf_clsHjalririaSpecialtySvc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsHjalririaSpecialtySvc>();
                // Deletes all specialty rows for the logged-in hjalriria's id, the same id that
                // m_mthAddHospSpecialty writes under.
                svc.m_lngDelete(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception er)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHjalririaSpecialtySvc)操作异常，"
                    + er.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
        }

        /// <summary>
        /// 【医院专科】 查询
        /// </summary>
        internal void m_mthGetHospSpecialty()
        {
            Inf_clsHjalririaSpecialtySvc_query svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsHjalririaSpecialtySvc_query>();
                // The result replaces m_dtbSpecialtyByHos through the out parameter, read by
                // m_mthDataBindDetail right after this call.
                svc.m_lngGetHjalririaSpecialty(out m_dtbSpecialtyByHos, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception er)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHjalririaSpecialtySvc_query)操作异常，"
                    + er.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
        }

        /// <summary>
        /// 打开表扩展表
        /// </summary>
        internal void m_mthOpenTableColumnExtend()
        {
            // Opens the column-extension editor for t_bse_hjalririainfo, modally, for the hjalriria
            // id on the form. It is loaded by reflection from an assembly beside the executable,
            // and with no try here, a missing file or type throws to the caller.
            string strTableName = "t_bse_hjalririainfo";
            // The assembly is loaded from the start-up folder by file name. A missing file throws
            // to the caller.
            Assembly objAssembly = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Base.TableColumnExtend.Gui.dll");
            // GetType returns null when the name is not found, and CreateInstance then throws.
            Type objType = objAssembly.GetType("Base.TableColumnExtend.Gui.Viewer.frmTabColumnExtendUsing");
            // To create instance of the type
            object objViewerInstance = System.Activator.CreateInstance(objType, new object[] { strTableName, m_objViewer.m_txtHosp_Id.Text, false });
            // The title is set through reflection as the parent form's title plus a suffix.
            objViewerInstance.GetType().GetProperty("Text").SetValue(objViewerInstance, m_objViewer.Text + " -- 扩展信息", null);
            // ShowDialog is called through reflection, so this call blocks until the editor
            // closes.
            objViewerInstance.GetType().InvokeMember("ShowDialog", System.Reflection.BindingFlags.InvokeMethod, null, objViewerInstance, null);
        }

    }
}
