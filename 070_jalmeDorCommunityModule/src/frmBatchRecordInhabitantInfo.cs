/*
 * Provides a batch-entry form for residents, with cascading community pickers, dictionary-backed
 * pickers, a multi-level registered-address cascade and a grid whose rows are checked one by one.
 * Community levels and dictionary lists both come from controller tables (m_dtCurrentCS,
 * m_dtDictSet): the code sets the RowFilter of each table's shared DefaultView and copies the
 * visible rows with ToTable, so every getter overwrites the filter an earlier getter left behind.
 * Choosing an item at one level stores its value in a shared field (m_strChooseCS or
 * m_strNativeP/C/Q), and the getter for the next level reads that field, so a parent must be
 * chosen before its child list is filled. Choosing a community also copies its postal code and
 * regionalism code onto the form.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Drawing;

using jalmeDor;
using jalmeDor.Base.Gui;

namespace jalmeDor.CommunityModule
{
    /// 功能：批量录入居民信息
    public partial class frmBatchRecordInhabitantInfo : frmMDI_Child_Base
    {
        #region Get Add DataSource
        //初始化Add的listview的天套关系控制,3.4.5一样
        private System.Data.DataTable m_txtListAdd_GetListDataSource()
        {
            // Keeps only the communities whose parentcommunity_chr equals the value chosen last
            // (m_strChooseCS), so a chosen value X leaves just X's direct children. The filter
            // stays on the shared DefaultView until another caller replaces it.
            m_objController.m_dtCurrentCS.DefaultView.RowFilter = "parentcommunity_chr = '" + m_objController.m_strChooseCS + "'";
            // ToTable copies the visible rows into a new DataTable, so the picker gets a snapshot
            // that later RowFilter changes on the shared view do not alter.
            return m_objController.m_dtCurrentCS.DefaultView.ToTable();
        }
        /// <summary>
        /// 考虑到该方法调用会清空选中的值，把选择社区行政村的时候改变树社区股树形列表的方式另行处理，此方法废弃2011-02-08
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void m_txtListAdd_ItemSelectedOk(object s, EventArgs e)
        {
            // The sender is cast with as, so this handler must only be wired to txtListView
            // controls. Its Value becomes the parent key that m_txtListAdd_GetListDataSource
            // filters on for the next level.
            Ehr.Control.txtListView txtList = s as Ehr.Control.txtListView;
            m_objController.m_strChooseCS = txtList.Value;
            int intLevelCS = 0;

            //该控件从当前控件的提交到清空其余控件
            intLevelCS = int.Parse(txtList.Name.Substring(12)) + 1;
            // Every deeper level is cleared, hidden and disabled, so a stale choice below the
            // changed level cannot survive. Only the level directly below is reopened after this
            // loop.
            for (; intLevelCS < m_txtListAdd.Length; intLevelCS++)   //"txtListAdd_"有幻数
            {
                m_txtListAdd[intLevelCS].Text = "";
                m_txtListAdd[intLevelCS].Value = "";
                m_txtListAdd[intLevelCS].Visible = false;
                m_txtListAdd[intLevelCS].Enabled = false;
            }
            // Recomputed because the loop above left intLevelCS equal to the array length.
            intLevelCS = int.Parse(txtList.Name.Substring(12)) + 1;
            //end
            if (intLevelCS < m_txtListAdd.Length)
            {   //初始化即绑定数据源
                // A picker whose list view was never built only gets its columns in this pass and
                // is not given data. A picker that is already built is re-bound to the children of
                // the newly chosen parent and refilled.
                if (m_txtListAdd[intLevelCS].m_listView == null)
                {
                    Ehr.Control.clsColumns_VO[] objCols ={ 
                                            new Ehr.Control.clsColumns_VO("社区", "communityname_vchr", HorizontalAlignment.Left, 130), 
                                            new Ehr.Control.clsColumns_VO("编号", "communitycode_chr", HorizontalAlignment.Left, 110)};
                    m_txtListAdd[intLevelCS].m_mthInitListView(objCols);
                }

                else
                {
                    m_txtListAdd[intLevelCS].m_dtbDataSourse = m_txtListAdd_GetListDataSource();
                    m_txtListAdd[intLevelCS].m_mthFillData();
                }
                // The child level's row count decides what happens next. With at least one row it
                // is enabled, shown and focused, so entry moves downward. With none it stays
                // hidden, and the chosen community is the last level.
                if (m_txtListAdd[intLevelCS].m_dtvDataSouse != null && m_txtListAdd[intLevelCS].m_dtvDataSouse.Count > 0)
                {
                    m_txtListAdd[intLevelCS].Enabled = true;
                    m_txtListAdd[intLevelCS].Visible = true;
                    m_txtListAdd[intLevelCS].Focus();
                }
                else
                {
                    m_txtListAdd[intLevelCS].Visible = false;
                }
            }
            // The postal code and regionalism code follow the item just chosen at any level, so a
            // deeper choice overwrites what a shallower one set.
            if (txtList.SelectedItem != null)
            {
                m_mthSetPostCodeAddress(txtList.SelectedItem.Row);
            }
        }
        #endregion

        private void m_txtList_ItemPreSelected(object s, Ehr.Control.EventItemPreSelectedArgs e)
        {
        }
        /// <summary>
        /// 考虑到该方法调用会清空选中的值，把选择社区行政村的时候改变树社区股树形列表的方式另行处理，此方法废弃2011-02-08
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        /// 功能描述   过滤AreaAttripte==0|1，用于社区，预防保健门诊，卫生室 选择所属社区行政村
        /// 参数说明　　s控件名   e控件合法性校验
        /// 时间   2009/01/4
        /// 修改时间2009/02/18
        private void m_txtListBelongToCS_ItemSelectedOK(object s, EventArgs e)
        {
            // Uses the same cast as the level handler; the chosen value becomes the parent key for
            // level zero of m_txtListAdd.
            Ehr.Control.txtListView txtList = s as Ehr.Control.txtListView;
            m_objController.m_strChooseCS = txtList.Value;
            //该控件从当前控件的提交到清空其余控件
            if (m_txtListAdd != null && m_txtListAdd.Length != 0)
            {
                // Unlike the level handler, every level including level zero is cleared, because a
                // new top-level choice invalidates the whole chain beneath it.
                for (int lngGetLevelCS = 0; lngGetLevelCS < m_txtListAdd.Length; lngGetLevelCS++)   //"txtListAdd_"有幻数
                {
                    m_txtListAdd[lngGetLevelCS].Text = "";
                    m_txtListAdd[lngGetLevelCS].Value = "";
                    m_txtListAdd[lngGetLevelCS].Visible = false;
                    m_txtListAdd[lngGetLevelCS].Enabled = false;
                }
                //初始化即绑定数据源
                if (m_txtListAdd[0].m_listView == null)
                {
                    // As at deeper levels, an unbuilt picker only receives its columns here. A
                    // built one is re-bound and refilled with the children of the new choice.
                    Ehr.Control.clsColumns_VO[] objCols ={ 
                                            new Ehr.Control.clsColumns_VO("社区", "communityname_vchr", HorizontalAlignment.Left, 130), 
                                            new Ehr.Control.clsColumns_VO("编号", "communitycode_chr", HorizontalAlignment.Left, 110)};
                    m_txtListAdd[0].m_mthInitListView(objCols);
                }
                else
                {
                    m_txtListAdd[0].m_dtbDataSourse = m_txtListAdd_GetListDataSource();
                    m_txtListAdd[0].m_mthFillData();
                }
                // Level zero is shown and focused only when the new choice has children; otherwise
                // the chain ends at this control.
                if (m_txtListAdd[0].m_dtvDataSouse != null && m_txtListAdd[0].m_dtvDataSouse.Count > 0)
                {
                    m_txtListAdd[0].Enabled = true;
                    m_txtListAdd[0].Visible = true;
                    m_txtListAdd[0].Focus();
                }
                else
                {
                    m_txtListAdd[0].Visible = false;
                }
            }
            // The chosen community's postal and regionalism codes are copied onto the form.
            if (txtList.SelectedItem != null)
            {
                m_mthSetPostCodeAddress(txtList.SelectedItem.Row);
            }
        }

        private System.Data.DataTable m_txtListBelongToCS_GetListDataSource()
        {
            // At level 0 no data is returned, so the picker stays empty.
            if (m_objController.m_intCurrentCSLevel == 0)
            {
                return null;
            }
            else if (m_objController.m_intCurrentCSLevel == 1)
            {
                // At level 1 the controller's whole table is handed over as it is, with no filter
                // and no copy, so the picker shares that table.
                return m_objController.m_dtCurrentCS;
            }
            else
            {
                // From level 2 on, the rows pass through the DefaultView under whatever RowFilter
                // was set last, such as the parentcommunity_chr filter from
                // m_txtListAdd_GetListDataSource, and are copied into a new table.
                return m_objController.m_dtCurrentCS.DefaultView.ToTable();
            }
        }

        /// <summary>
        /// Sets up the dictionary pickers on the form. The two grid-style pickers get their
        /// headers, widths and data from their getters at once. All other pickers only get their
        /// column layout here, with the code column first at 60 pixels and the name column second.
        /// </summary>
        private void m_mthInitOtherTxtListView()
        {
            //残疾情况
            this.m_txtDeformityCase.m_mthDataGridViewInit(new string[] { "残疾情况", "编码" }, new int[] { 100, 80 }, m_txtDeformityCase_GetListDataSource());
            this.m_txtDeformityCase.m_mthDataGridViewDataBind(new string[] { "dictname_vchr", "dictdefinecode_vchr" });
            // Set to 0, the first bound column, which is dictname_vchr.
            this.m_txtDeformityCase.m_intPopertyColumnIndex = 0;
            //医疗费用类别
            this.m_txtDgvFee.m_mthDataGridViewInit(new string[] { "医费承担", "编码" }, new int[] { 100, 80 }, m_txtListFee_GetListDataSource());
            this.m_txtDgvFee.m_mthDataGridViewDataBind(new string[] { "dictname_vchr", "dictdefinecode_vchr" });
            this.m_txtDgvFee.m_intPopertyColumnIndex = 0;

            //国籍
            jalmeDor.Ehr.Control.clsColumns_VO[] objCols ={ new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60), 
                                                      new Ehr.Control.clsColumns_VO("国籍", "dictname_vchr", 
                                                        HorizontalAlignment.Left, 120)
                                               };
            // objCols is assigned a fresh array before each picker below, so no two controls are
            // handed the same array.
            this.m_txtNationality.m_mthInitListView(objCols);
            //民族
            objCols = new Ehr.Control.clsColumns_VO[]{  new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60), 
                                                        new Ehr.Control.clsColumns_VO("民族", "dictname_vchr", 
                                                        HorizontalAlignment.Left, 120)
                                                     };
            this.m_txtListNation.m_mthInitListView(objCols);
            //常住类型

            objCols = new Ehr.Control.clsColumns_VO[]{ new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60), 
                                                    new Ehr.Control.clsColumns_VO("常住类型", "dictname_vchr", 
                                                        HorizontalAlignment.Left, 120)
                                                     };
            this.m_txtResidentType.m_mthInitListView(objCols);
            //居住情况
            objCols = new Ehr.Control.clsColumns_VO[]{ new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60), 
                                                        new Ehr.Control.clsColumns_VO("居住情况", "dictname_vchr", 
                                                        HorizontalAlignment.Left, 150)
                                                     };
            this.m_txtListBideCase.m_mthInitListView(objCols);
            //居民类型
            objCols = new Ehr.Control.clsColumns_VO[]{ new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60), 
                                                        new Ehr.Control.clsColumns_VO("居民类型", "dictname_vchr", 
                                                        HorizontalAlignment.Left, 120)
                                                     };
            this.m_txtListMemberType.m_mthInitListView(objCols);
            //户口类型 
            objCols = new Ehr.Control.clsColumns_VO[]{ new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60), 
                                                        new Ehr.Control.clsColumns_VO("户口类型", "dictname_vchr", 
                                                        HorizontalAlignment.Left, 120)
                                                     };
            this.m_txtListResType.m_mthInitListView(objCols);
            //户口地址1＝省、2＝市、3＝县、4＝乡、5＝村、6＝居委...
            objCols = new Ehr.Control.clsColumns_VO[]{ new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60), 
                                                        new Ehr.Control.clsColumns_VO("名称", "dictname_vchr", 
                                                        HorizontalAlignment.Left, 120)
                                                     };
            // Only the province picker of the address chain is built here. The city, county and
            // village pickers are built on first use, when their parent level is chosen or in
            // m_mthSetDefaultHomeAdd.
            this.m_txtAddressProvince.m_mthInitListView(objCols);
            //婚姻状况
            objCols = new Ehr.Control.clsColumns_VO[]{ new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60), 
                                                        new Ehr.Control.clsColumns_VO("婚姻状况", "dictname_vchr", 
                                                        HorizontalAlignment.Left, 120)
                                                     };
            this.m_txtListMarriage.m_mthInitListView(objCols);
            //文化程度
            objCols = new Ehr.Control.clsColumns_VO[]{ new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60), 
                                                        new Ehr.Control.clsColumns_VO("文化程度", "dictname_vchr", 
                                                        HorizontalAlignment.Left, 120)
                                                     };
            this.m_txtListCulture.m_mthInitListView(objCols);
            //职业
            objCols = new Ehr.Control.clsColumns_VO[]{ new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60), 
                                                        new Ehr.Control.clsColumns_VO("职业", "dictname_vchr", 
                                                        HorizontalAlignment.Left, 240)
                                                     };
            this.m_txtListCareer.m_mthInitListView(objCols);

            //血型
            objCols = new Ehr.Control.clsColumns_VO[]{ new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60), 
                                                        new Ehr.Control.clsColumns_VO("血型", "dictname_vchr", 
                                                        HorizontalAlignment.Left, 120)
                                                     };
            this.m_txtBloodType.m_mthInitListView(objCols);
            //RH阴性
            objCols = new Ehr.Control.clsColumns_VO[]{ new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60), 
                                                        new Ehr.Control.clsColumns_VO("RH阴性", "dictname_vchr", 
                                                        HorizontalAlignment.Left, 120)
                                                     };
            this.m_txtRHFeminine.m_mthInitListView(objCols);
            //性别
            objCols = new Ehr.Control.clsColumns_VO[]{ new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60), 
                                                        new Ehr.Control.clsColumns_VO("性别", "dictname_vchr", 
                                                        HorizontalAlignment.Left, 120)
                                                     };
            this.m_txtListSex.m_mthInitListView(objCols);
            //籍贯
            objCols = new Ehr.Control.clsColumns_VO[]{ new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60), 
                                                        new Ehr.Control.clsColumns_VO("籍贯", "dictname_vchr", 
                                                        HorizontalAlignment.Left, 120)
                                                     };
            this.m_txtListNativeP.m_mthInitListView(objCols);
            //户口地址
            objCols = new Ehr.Control.clsColumns_VO[]{ new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60), 
                                                        new Ehr.Control.clsColumns_VO("户口地址", "dictname_vchr", 
                                                        HorizontalAlignment.Left, 258)
                                                     };
            this.m_txtNativateAdd.m_mthInitListView(objCols);
            //工作单位
            objCols = new Ehr.Control.clsColumns_VO[]{ new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60), 
                                                        new Ehr.Control.clsColumns_VO("工作单位", "dictname_vchr", 
                                                        HorizontalAlignment.Left, 258)
                                                     };
            this.m_txtCompanyName.m_mthInitListView(objCols);

            //录入人
            objCols = new Ehr.Control.clsColumns_VO[]{ new Ehr.Control.clsColumns_VO("工号","empno_chr", HorizontalAlignment.Left, 60),
                                                        new Ehr.Control.clsColumns_VO("姓名", "lastname_vchr", 
                                                        HorizontalAlignment.Left, 120),
                                                        new Ehr.Control.clsColumns_VO("拼音码", "pycode_chr", 
                                                        HorizontalAlignment.Left, 60)
                                                     };
            // The creator picker uses employee fields (empno_chr, lastname_vchr, pycode_chr)
            // instead of the dictionary columns used above, and has three columns instead of two.
            this.m_txtCreator.m_mthInitListView(objCols);


        }
       
        /// <summary>
        /// 国籍
        /// </summary>
        private System.Data.DataTable m_txtNationality_GetListDataSource()
        {
            // Each dictionary getter returns null while the controller's dictionary table is not
            // loaded, which leaves the picker without data.
            if (m_objController.m_dtDictSet == null)
            {
                return null;
            }
            // Selects one dictionary kind by setting the shared DefaultView filter. The filter
            // persists until the next getter replaces it, which is why every getter sets its own
            // filter before copying.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 6093";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        /// <summary>
        /// 民族
        /// </summary>
        private System.Data.DataTable m_txtListNation_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
            {
                return null;
            }
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 14";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        /// <summary>
        /// 户口类型
        /// </summary>
        private System.Data.DataTable m_txtListResType_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
            {
                return null;
            }
            // Follows the same pattern as the other fixed-kind getters; only the kind code
            // differs.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 15";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        /// <summary>
        /// 常住类型
        /// </summary>
        private System.Data.DataTable m_txtResidentType_GetListDataSource()
        {

            if (m_objController.m_dtDictSet == null)
            {
                return null;
            }
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 6073";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        /// <summary>
        /// 居住情况
        /// </summary>
        private System.Data.DataTable m_txtListBideCase_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
            {
                return null;
            }
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 21";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// 居民类型
        /// </summary>
        private System.Data.DataTable m_txtListMemberType_GetListDataSource()
        {

            if (m_objController.m_dtDictSet == null)
            {
                return null;
            }
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 23";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        /// <summary>
        /// 户口省
        /// </summary>
        private System.Data.DataTable m_txtAddressProvince_GetListDataSource()
        {

            if (m_objController.m_dtDictSet == null)
            {
                return null;
            }
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 29";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        /// <summary>
        /// 户口市
        /// </summary>
        private System.Data.DataTable m_txtAddressCity_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
            {
                return null;
            }
            // The city list is made of the dictionary rows whose dictkind_chr equals the chosen
            // province code, so each address level's codes act as the kind of the level below. An
            // empty province code filters on 0, and Convert.ToInt64 throws FormatException on a
            // non-numeric code.
            long lngpcode = this.m_strNativeP == string.Empty ? 0 : Convert.ToInt64(m_strNativeP);
            // For example, a province value of "12" gives the filter dictkind_chr='12'. The number
            // is quoted here, unlike in the fixed-kind getters.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr='" + lngpcode + "'";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        /// <summary>
        /// 户口县
        /// </summary>
        private System.Data.DataTable m_txtAddressCounty_GetListDataSource()
        {

            if (m_objController.m_dtDictSet == null)
            {
                return null;
            }
            // Applies the same parent-code rule one level down: the chosen city code in
            // m_strNativeC selects the counties.
            long lngpcode = this.m_strNativeC == string.Empty ? 0 : Convert.ToInt64(m_strNativeC);
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr='" + lngpcode + "'";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        /// <summary>
        /// 户口乡
        /// </summary>
        private System.Data.DataTable m_txtAddressVillage_GetListDataSource()
        {

            if (m_objController.m_dtDictSet == null)
            {
                return null;
            }
            // The chosen county code in m_strNativeQ selects the rows for the village level.
            long lngpcode = this.m_strNativeQ == string.Empty ? 0 : Convert.ToInt64(m_strNativeQ);
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr='" + lngpcode + "'";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        /// <summary>
        /// 残疾情况
        /// </summary>
        private System.Data.DataTable m_txtDeformityCase_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
            {
                return null;
            }
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 6098";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        internal void m_mthSetPostCodeAddress(DataRow p_dr)
        {
            // A null row leaves both fields unchanged.
            if (p_dr == null)
            {
                return;
            }
            // The row's table must contain postalcode_chr and regionalismcode_vchr, since indexing
            // a missing column throws.
            this.m_txtPostalCode.Text = p_dr["postalcode_chr"].ToString();
            this.m_lblXZQHDM.Text = p_dr["regionalismcode_vchr"].ToString();
        }
        internal void m_mthSetPostCodeAddress(Ehr.Control.txtListView p_txtListView)
        {
            DataRow dr = null;
            DataTable dt = p_txtListView.m_dtbDataSourse;
            // Nothing is set when the picker has no value or no data source.
            if (p_txtListView == null || string.IsNullOrEmpty(p_txtListView.Value) || dt == null)
            {
                return;
            }
            // Scans linearly for the first row whose save field (m_strSaveField) equals the
            // picker's Value, comparing them as strings.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];
                if (dr[p_txtListView.m_strSaveField].ToString() == p_txtListView.Value)
                {
                    break;
                }
            }
            this.m_mthSetPostCodeAddress(dr);
        }
        private void m_txtAddressProvince_ItemSelectedOK(object s, EventArgs e)
        {
            Ehr.Control.txtListView txtListBelongToCS = s as Ehr.Control.txtListView;
            // The province code is stored before the city getter runs, because
            // m_txtAddressCity_GetListDataSource reads m_strNativeP to build its filter.
            this.m_strNativeP = txtListBelongToCS.Value;
            // The city list view is built only on first use.
            if (this.m_txtAddressCity.m_listView == null)
            {
                jalmeDor.Ehr.Control.clsColumns_VO[] objCols ={ new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60), 
                                                      new Ehr.Control.clsColumns_VO("名称", "dictname_vchr", 
                                                        HorizontalAlignment.Left, 120)
                                                     };
                this.m_txtAddressCity.m_mthInitListView(objCols);
            }
            // Re-binding gives the city picker the cities of the new province.
            this.m_txtAddressCity.m_dtbDataSourse = this.m_txtAddressCity_GetListDataSource();
            this.m_txtAddressCity.m_mthFillData();
            // Clearing the city's text and value drops a city left over from the previous
            // province. The county and village pickers are not touched here.
            this.m_txtAddressCity.Text = "";
            this.m_txtAddressCity.Value = "";
        }

        private void m_txtAddressCity_ItemSelectedOK(object s, EventArgs e)
        {
            Ehr.Control.txtListView txtListBelongToCS = s as Ehr.Control.txtListView;
            // The city code is stored first so that m_txtAddressCounty_GetListDataSource filters
            // on the new city.
            this.m_strNativeC = txtListBelongToCS.Value;
            if (this.m_txtAddressCounty.m_listView == null)
            {
                jalmeDor.Ehr.Control.clsColumns_VO[] objCols ={ new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60), 
                                                      new Ehr.Control.clsColumns_VO("名称", "dictname_vchr", 
                                                        HorizontalAlignment.Left, 120)
                                                     };
                this.m_txtAddressCounty.m_mthInitListView(objCols);
            }
            // The county picker is re-bound and its old choice cleared, just as the province
            // handler does for cities.
            this.m_txtAddressCounty.m_dtbDataSourse = this.m_txtAddressCounty_GetListDataSource();
            this.m_txtAddressCounty.m_mthFillData();
            this.m_txtAddressCounty.Text = "";
            this.m_txtAddressCounty.Value = "";
        }

        private void m_txtAddressCounty_ItemSelectedOK(object s, EventArgs e)
        {
            Ehr.Control.txtListView txtListBelongToCS = s as Ehr.Control.txtListView;
            // The county code is stored first because m_txtAddressVillage_GetListDataSource reads
            // it.
            this.m_strNativeQ = txtListBelongToCS.Value;
            if (this.m_txtAddressVillage.m_listView == null)
            {
                jalmeDor.Ehr.Control.clsColumns_VO[] objCols ={ new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60), 
                                                      new Ehr.Control.clsColumns_VO("名称", "dictname_vchr", 
                                                        HorizontalAlignment.Left, 120)
                                                     };
                this.m_txtAddressVillage.m_mthInitListView(objCols);
            }
            this.m_txtAddressVillage.m_dtbDataSourse = this.m_txtAddressVillage_GetListDataSource();
            this.m_txtAddressVillage.m_mthFillData();
            this.m_txtAddressVillage.Text = "";
            this.m_txtAddressVillage.Value = "";

        }

        /// <summary>
        /// 设置默认户口类型、户口地址
        /// </summary>

        private void m_mthSetDefaultHomeAdd()
        {
            // Reads a system parameter into m_strDefaultFamilyAdd. It is used only when it splits
            // on ';' into exactly four parts, which go to the text of the province, city, county
            // and village pickers in that order; for example "A;B;C;D" fills all four. Only Text
            // is set, not Value.
            m_objController.m_lngGetSysparmValue("1", "2501", out m_strDefaultFamilyAdd);//家庭地址
            if (!string.IsNullOrEmpty(m_strDefaultFamilyAdd))
            {
                string[] strValue = m_strDefaultFamilyAdd.Split(';');
                // Any other part count, such as three, leaves the pickers untouched.
                if (strValue.Length == 4)
                {
                    this.m_txtAddressProvince.Text = strValue[0];
                    this.m_txtAddressCity.Text = strValue[1];
                    this.m_txtAddressCounty.Text = strValue[2];
                    this.m_txtAddressVillage.Text = strValue[3];

                }

            }
            string m_strDefaultFamilyOrgin = string.Empty;
            // A second system parameter supplies the codes for the cascading registered-address
            // pickers.
            m_objController.m_lngGetSysparmValue("1", "2502", out m_strDefaultFamilyOrgin);//户籍住址
            string[] strAddress = m_strDefaultFamilyOrgin.Split(';');
            // With exactly four parts, the codes are stored first and the lists are then filled
            // from the top down. Each getter reads the code stored for the level above it: cities
            // under m_strNativeP, counties under m_strNativeC, villages under m_strNativeQ.
            if (strAddress.Length == 4)
            {
                m_strNativeP = strAddress[0];
                m_strNativeC = strAddress[1];
                m_strNativeQ = strAddress[2];
                m_strNativeV = strAddress[3];
                // Each picker's list view is built on first use, then bound and filled. Unlike the
                // selection handlers, this method does not clear Text or Value.
                if (this.m_txtAddressCity.m_listView == null)
                {

                    jalmeDor.Ehr.Control.clsColumns_VO[] objCols = {    
                                                         new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60),
                                                         new Ehr.Control.clsColumns_VO("名称", "dictname_vchr", 
                                                        HorizontalAlignment.Left, 120)
                                                   };
                    this.m_txtAddressCity.m_mthInitListView(objCols);
                }
                this.m_txtAddressCity.m_dtbDataSourse = this.m_txtAddressCity_GetListDataSource();
                this.m_txtAddressCity.m_mthFillData();


                if (this.m_txtAddressCounty.m_listView == null)
                {

                    jalmeDor.Ehr.Control.clsColumns_VO[] objCols = {    
                                                         new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60),
                                                         new Ehr.Control.clsColumns_VO("名称", "dictname_vchr", 
                                                        HorizontalAlignment.Left, 120)
                                               };
                    this.m_txtAddressCounty.m_mthInitListView(objCols);
                }
                this.m_txtAddressCounty.m_dtbDataSourse = this.m_txtAddressCounty_GetListDataSource();
                this.m_txtAddressCounty.m_mthFillData();

                if (this.m_txtAddressVillage.m_listView == null)
                {


                    jalmeDor.Ehr.Control.clsColumns_VO[] objCols = {    
                                                         new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60),
                                                         new Ehr.Control.clsColumns_VO("名称", "dictname_vchr", 
                                                        HorizontalAlignment.Left, 120)
                                               };

                    this.m_txtAddressVillage.m_mthInitListView(objCols);
                }
                this.m_txtAddressVillage.m_dtbDataSourse = this.m_txtAddressVillage_GetListDataSource();
                this.m_txtAddressVillage.m_mthFillData();
                // The hamlet picker is set up the same way and filled through
                // m_txtAddressHamlet_GetListDataSource.
                if (this.m_txtAddressHamlet.m_listView == null)
                {
                    jalmeDor.Ehr.Control.clsColumns_VO[] objCols = {    
                                                         new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60),
                                                         new Ehr.Control.clsColumns_VO("名称", "dictname_vchr", 
                                                        HorizontalAlignment.Left, 120)
                                               };
                    this.m_txtAddressHamlet.m_mthInitListView(objCols);
                }
                this.m_txtAddressHamlet.m_dtbDataSourse = this.m_txtAddressHamlet_GetListDataSource();
                this.m_txtAddressHamlet.m_mthFillData();
            }
        }
        private void m_dgvRecord_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The number is drawn inside the row header, in an area 4 pixels narrower than the
            // header, so the right-aligned text keeps a margin from the grid cells.
            Rectangle rect = new Rectangle(e.RowBounds.Location.X,
                e.RowBounds.Location.Y,
                m_dgvRecord.RowHeadersWidth - 4,
                e.RowBounds.Height);

            // Rows are numbered from 1: row index 0 is labelled "1".
            TextRenderer.DrawText(e.Graphics,
                (e.RowIndex + 1).ToString(),
                m_dgvRecord.RowHeadersDefaultCellStyle.Font,
                rect,
                 m_dgvRecord.RowHeadersDefaultCellStyle.ForeColor,
                TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }

        private void m_dgvRecord_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Zero-based columns 7 and 9 (the 8th and 10th) open the resident search. Header rows
            // (index -1) are ignored.
            if (e.RowIndex >= 0 && (e.ColumnIndex == 7 || e.ColumnIndex == 9))//设置双击第8或第10单元格是触发居民查询事件
            {
                frmInhabitantQuery frmSelect = new frmInhabitantQuery();
                //7->4 居委 ，  9 -> 5 户籍地
                frmSelect.M_intInhabitantType = e.ColumnIndex == 7 ? 4 : 5;

                // Only a Yes result writes anything back; any other result leaves the row
                // unchanged.
                if (frmSelect.ShowDialog() == DialogResult.Yes)
                {
                    // The name goes into the current cell, which is the double-clicked one, and
                    // the code goes into the column to its right (8 or 10). Each searchable column
                    // must therefore be followed by its code column.
                    m_dgvRecord.CurrentCell.Value = frmSelect.objSelectInhabitantVO.m_strINHABITANTNAME_VCHR;
                    m_dgvRecord.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value = frmSelect.objSelectInhabitantVO.m_strINHABITANTCODE_CHR;
                }
            }
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            // The second button, No, is the default, so pressing Enter does not close the form.
            if (MessageBox.Show("确实要关闭录入窗口么?", "确认", MessageBoxButtons.YesNo,
                                          MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Checks the grid row by row and returns true when a problem is found, not when the data
        /// is valid. It stops at the first failure, shows a warning with the 1-based row number and
        /// moves focus to the offending cell.
        /// </summary>
        private bool m_blnCheckedNullValue()
        {
            // Holds the parsed date only because TryParse needs an out argument; the value itself
            // is not used.
            DateTime dtmResut = DateTime.MinValue;
            for (int i = 0; i < m_dgvRecord.Rows.Count; i++)
            {

                // Each row is checked in a fixed order: name (xm), sex (xb), presence of the birth
                // date (csrq), format of the birth date, then card id (cardid). A row with several
                // problems reports only the first.
                if (m_dgvRecord.Rows[i].Cells["xm"].Value == null
                       || m_dgvRecord.Rows[i].Cells["xm"].Value.ToString() == string.Empty)
                {
                    MessageBox.Show("第" + (i + 1).ToString() + "行名称为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_dgvRecord.Focus();
                    m_dgvRecord.CurrentCell = m_dgvRecord.Rows[i].Cells["xm"];
                    return true;
                }

                if (m_dgvRecord.Rows[i].Cells["xb"].Value == null
                    || m_dgvRecord.Rows[i].Cells["xb"].Value.ToString() == string.Empty)
                {
                    MessageBox.Show("第" + (i + 1).ToString() + "行性别为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_dgvRecord.Focus();
                    m_dgvRecord.CurrentCell = m_dgvRecord.Rows[i].Cells["xb"];
                    return true;
                }

                // An empty-string date passes this null check, then fails TryParse below and is
                // reported as wrong rather than missing.
                if (m_dgvRecord.Rows[i].Cells["csrq"].Value == null)
                {
                    MessageBox.Show("第" + (i + 1).ToString() + "行出生日期为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_dgvRecord.Focus();
                    m_dgvRecord.CurrentCell = m_dgvRecord.Rows[i].Cells["csrq"];
                    return true;
                }

                // TryParse follows the current culture's date rules, so what counts as a valid
                // date depends on the machine's regional settings.
                if (!DateTime.TryParse(m_dgvRecord.Rows[i].Cells["csrq"].Value.ToString(), out dtmResut))
                {
                    MessageBox.Show("第" + (i + 1).ToString() + "行出生日期有误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_dgvRecord.Focus();
                    m_dgvRecord.CurrentCell = m_dgvRecord.Rows[i].Cells["csrq"];
                    return true;
                }

                // The card id may be left empty: a null cell skips the check, while any other
                // value must pass m_blnIDCard.
                if (m_dgvRecord.Rows[i].Cells["cardid"].Value != null
                     && !m_blnIDCard(m_dgvRecord.Rows[i].Cells["cardid"].Value.ToString()))
                {
                    MessageBox.Show("第" + (i + 1).ToString() + "行身份证号有误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_dgvRecord.Focus();
                    m_dgvRecord.CurrentCell = m_dgvRecord.Rows[i].Cells["cardid"];
                    return true;

                }

                if (m_dgvRecord.Rows[i].Cells["cardid"].Value != null
                     && m_dgvRecord.Rows[i].Cells["cardid"].Value.ToString() != string.Empty)
                {
                    string strCardID = m_dgvRecord.Rows[i].Cells["cardid"].Value.ToString();
                    System.Data.DataTable dtbResult = new System.Data.DataTable();
                    if (m_cmdAdd.Text == "保存")
                    {
                    }
                }
            }
            // Reached only when every row passed every check.
            return false;

        }
    }
}
