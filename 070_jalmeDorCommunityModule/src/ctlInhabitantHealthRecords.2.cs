/*
 * Sets up and resets the pick-list text boxes on the inhabitant health record edit page, and
 * clears the whole form. Column layouts are set on each box, while option rows come from getters
 * that narrow the controller's shared dictionary table by a dictkind_chr value and return a copied
 * DataTable. Each dictionary getter shown writes a RowFilter onto
 * m_objController.m_dtDictSet.DefaultView and leaves it there, so any later read of that view sees
 * the most recent filter. m_mthClear empties or defaults the fields, reloads the address lists
 * from a stored default address, and ends by calling m_mthReInitTxtListView to rebind the lists
 * and choose their starting text.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using jalmeDor.Ehr.Control;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunityModule;
using com.obsania.Utility;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 个人档案内容编辑页
    /// </summary>
    public partial class ctlInhabitantHealthRecords : jalmeDor.CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
    {
        #region 
        /// <summary>
        /// 初始化其他字典控件列表
        /// </summary>
        private void m_mthInitOtherTxtListView()
        {
            // Each clsColumns_VO pairs a header caption with the source column it shows, plus an
            // alignment and a width. The name column dictname_vchr is the same field the Text
            // assignments below copy from.
            jalmeDor.Ehr.Control.clsColumns_VO[] l_objHeaders = new Ehr.Control.clsColumns_VO[] {
				new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
				new Ehr.Control.clsColumns_VO("性别","dictname_vchr",HorizontalAlignment.Left,120)};
            // This method only lays out columns and assigns no data source to any box. Rows are
            // bound separately, for example through m_dtbDataSourse in m_mthReInitTxtListView.
            this.m_txtListSex.m_mthInitListView(l_objHeaders);
            // No getter is called in this method, so DefaultView[0] is the first row under
            // whatever RowFilter a getter last left on the shared view, or the first row of the
            // whole table if no filter was ever set. If the view is empty, the Text keeps its
            // current value.
            if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                this.m_txtListSex.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();

            // The relation-to-household box gets columns here but no starting Text from the
            // dictionary view.
            l_objHeaders = new Ehr.Control.clsColumns_VO[] {
				new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
				new Ehr.Control.clsColumns_VO("与户主关系","dictname_vchr",HorizontalAlignment.Left,120)};
            this.m_txtListReHousehold.m_mthInitListView(l_objHeaders);

            l_objHeaders = new Ehr.Control.clsColumns_VO[] {
				new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
				new Ehr.Control.clsColumns_VO("国籍","dictname_vchr",HorizontalAlignment.Left,120)};
            this.m_txtNationality.m_mthInitListView(l_objHeaders);
            // Same guarded read as for the sex box: the text is the name in the first visible row
            // of the shared view.
            if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                this.m_txtNationality.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();

            l_objHeaders = new Ehr.Control.clsColumns_VO[] {
				new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
				new Ehr.Control.clsColumns_VO("民族","dictname_vchr",HorizontalAlignment.Left,120)};
            this.m_txtListNation.m_mthInitListView(l_objHeaders);
            if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                this.m_txtListNation.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();


            l_objHeaders = new Ehr.Control.clsColumns_VO[] {
				new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
				new Ehr.Control.clsColumns_VO("常住类型","dictname_vchr",HorizontalAlignment.Left,120)};
            this.m_txtResidentType.m_mthInitListView(l_objHeaders);
            if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                this.m_txtResidentType.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();

            l_objHeaders = new Ehr.Control.clsColumns_VO[] {
				new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
				new Ehr.Control.clsColumns_VO("文化程度","dictname_vchr",HorizontalAlignment.Left,120)};
            this.m_txtListCulture.m_mthInitListView(l_objHeaders);
            if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                this.m_txtListCulture.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();

            // The career list adds a third column, pycode_chr, next to code and name, so its
            // source table needs that column too.
            l_objHeaders = new Ehr.Control.clsColumns_VO[] {
				new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
				new Ehr.Control.clsColumns_VO("职业","dictname_vchr",HorizontalAlignment.Left,120),
                new Ehr.Control.clsColumns_VO("拼音码","pycode_chr",HorizontalAlignment.Left,60)};
            this.m_txtListCareer.m_mthInitListView(l_objHeaders);
            if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                this.m_txtListCareer.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();

            l_objHeaders = new Ehr.Control.clsColumns_VO[] {
				new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
				new Ehr.Control.clsColumns_VO("血型","dictname_vchr",HorizontalAlignment.Left,120)};
            this.m_txtBloodType.m_mthInitListView(l_objHeaders);
            if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                this.m_txtBloodType.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();

            l_objHeaders = new Ehr.Control.clsColumns_VO[] {
				new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
				new Ehr.Control.clsColumns_VO("RH阴性","dictname_vchr",HorizontalAlignment.Left,120)};
            // The RH box follows the same two-column layout and the same first-row read as the
            // blood-type box above.
            this.m_txtRHFeminine.m_mthInitListView(l_objHeaders);
            if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                this.m_txtRHFeminine.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();

            l_objHeaders = new Ehr.Control.clsColumns_VO[] {
				new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
				new Ehr.Control.clsColumns_VO("婚姻状况","dictname_vchr",HorizontalAlignment.Left,120)};
            this.m_txtListMarriage.m_mthInitListView(l_objHeaders);
            if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                this.m_txtListMarriage.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();


            l_objHeaders = new Ehr.Control.clsColumns_VO[] {
				new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
				new Ehr.Control.clsColumns_VO("居住情况","dictname_vchr",HorizontalAlignment.Left,120)};
            // The living-situation box gets columns only. The same is true further down for member
            // type, native place and the address-related boxes.
            this.m_txtListBideCase.m_mthInitListView(l_objHeaders);

            l_objHeaders = new Ehr.Control.clsColumns_VO[] {
				new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
				new Ehr.Control.clsColumns_VO("所需服务","dictname_vchr",HorizontalAlignment.Left,120)};


            l_objHeaders = new Ehr.Control.clsColumns_VO[] {
				new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
				new Ehr.Control.clsColumns_VO("居民类型","dictname_vchr",HorizontalAlignment.Left,120)};
            // The member-type box is not rebound in m_mthReInitTxtListView, so the text m_mthClear
            // gives it stays in place.
            this.m_txtListMemberType.m_mthInitListView(l_objHeaders);

            l_objHeaders = new Ehr.Control.clsColumns_VO[] {
				new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
				new Ehr.Control.clsColumns_VO("工作单位","dictname_vchr",HorizontalAlignment.Left,150),
                new Ehr.Control.clsColumns_VO("拼音码","pycode_chr",HorizontalAlignment.Left,60)};

            // The employee pick lists use empno_chr, lastname_vchr and pycode_chr instead of
            // dictionary columns. The matching getters further down return m_dtEmployee, which
            // must carry those columns.
            l_objHeaders = new Ehr.Control.clsColumns_VO[] {
				new Ehr.Control.clsColumns_VO("工号","empno_chr",HorizontalAlignment.Left,60),
				new Ehr.Control.clsColumns_VO("姓名","lastname_vchr",HorizontalAlignment.Left,120),
                new Ehr.Control.clsColumns_VO("拼音码","pycode_chr",HorizontalAlignment.Left,60)};
            // The creating-doctor box and the entry-person box below share the same three-column
            // employee layout.
            this.m_txtListCreateDoc.m_mthInitListView(l_objHeaders);

            l_objHeaders = new Ehr.Control.clsColumns_VO[] {
				new Ehr.Control.clsColumns_VO("工号","empno_chr",HorizontalAlignment.Left,60),
				new Ehr.Control.clsColumns_VO("姓名","lastname_vchr",HorizontalAlignment.Left,120),
                new Ehr.Control.clsColumns_VO("拼音码","pycode_chr",HorizontalAlignment.Left,60)};
            this.m_txtEntryPerson.m_mthInitListView(l_objHeaders);

            l_objHeaders = new Ehr.Control.clsColumns_VO[] {
				new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
				new Ehr.Control.clsColumns_VO("户口类型","dictname_vchr",HorizontalAlignment.Left,120)};
            this.m_txtListResType.m_mthInitListView(l_objHeaders);
            if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                this.m_txtListResType.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();

            l_objHeaders = new Ehr.Control.clsColumns_VO[] {
				new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
				new Ehr.Control.clsColumns_VO("籍贯","dictname_vchr",HorizontalAlignment.Left,120)};
            this.m_txtListNativeP.m_mthInitListView(l_objHeaders);

            l_objHeaders = new Ehr.Control.clsColumns_VO[] {
				new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
				new Ehr.Control.clsColumns_VO("名称","dictname_vchr",HorizontalAlignment.Left,120)};
            m_txtAddressProvince.m_mthInitListView(l_objHeaders);

            // The company-name and household-address boxes use a name column width of 258 instead
            // of 120.
            l_objHeaders = new Ehr.Control.clsColumns_VO[] {
				new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
				new Ehr.Control.clsColumns_VO("工作单位","dictname_vchr",HorizontalAlignment.Left,258)};
            m_txtCompanyName.m_mthInitListView(l_objHeaders);

            l_objHeaders = new Ehr.Control.clsColumns_VO[] {
                new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
				new Ehr.Control.clsColumns_VO("户口地址","dictname_vchr",HorizontalAlignment.Left,258)};
            m_txtNativateAdd.m_mthInitListView(l_objHeaders);

            // The creating-unit list has a single column bound to deptname, so whatever table
            // feeds it needs that column rather than the dictionary code and name columns.
            l_objHeaders = new Ehr.Control.clsColumns_VO[] {
				new Ehr.Control.clsColumns_VO("建档单位","deptname",HorizontalAlignment.Left,321)};
            m_txtCreateUnit.m_mthInitListView(l_objHeaders);

            // The household-address box gets the same first-row name as the other boxes, read from
            // the view as it stands at the end of this method.
            if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                this.m_txtNativateAdd.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();

        }

        /// <summary>
        /// 重新绑定字典数据源
        /// </summary>
        private void m_mthReInitTxtListView()
        {
          
            // The getter runs before the read. It sets the shared view's RowFilter to kind 12, so
            // DefaultView[0] on the next line is the first kind-12 row in table order, and its
            // dictname_vchr becomes the shown text. If the two lines were swapped, the box would
            // show a row from whichever dictionary was filtered before.
            this.m_txtListSex.m_dtbDataSourse = m_txtListSex_GetListDataSource();
            // An empty filtered view leaves Text unchanged. Because m_mthClear calls this method
            // last, a default it set (such as 未婚 on the marriage box) survives only when that
            // box's view has no rows.
            if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                this.m_txtListSex.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();
            // Same bind-then-read pattern. The 中国 text set in m_mthClear is overwritten whenever
            // DefaultView has rows at this point.
            this.m_txtNationality.m_dtbDataSourse = m_txtNationality_GetListDataSource();
            if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                this.m_txtNationality.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();
            // The household-type getter filters to kind 15 just before its first row is read.
            this.m_txtListResType.m_dtbDataSourse = m_txtListResType_GetListDataSource();
            if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                this.m_txtListResType.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();
            // The education getter filters to kind 16, and career just below filters to kind 17.
            this.m_txtListCulture.m_dtbDataSourse = m_txtListCulture_GetListDataSource();
            if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                this.m_txtListCulture.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();
            this.m_txtListCareer.m_dtbDataSourse = m_txtListCareer_GetListDataSource();
            if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                this.m_txtListCareer.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();
            this.m_txtBloodType.m_dtbDataSourse = m_txtBloodType_GetListDataSource();
            if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                this.m_txtBloodType.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();
            
            // The fee and disability boxes are bound through m_dgvDataSource instead of
            // m_dtbDataSourse. Their getters filter to kind 19 and kind 6098 just before each
            // first row is read.
            this.m_txtDgvFee.m_dgvDataSource = m_txtListFee_GetListDataSource();
            if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                this.m_txtDgvFee.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();
            this.m_txtDeformityCase.m_dgvDataSource = m_txtDeformityCase_GetListDataSource();
            if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                this.m_txtDeformityCase.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();

            // The household-address box is rebound here and takes the first row of the view as it
            // stands after its getter runs.
            this.m_txtNativateAdd.m_dtbDataSourse = m_txtNativateAdd_GetListDataSource();
            if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                this.m_txtNativateAdd.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();

            this.m_txtRHFeminine.m_dtbDataSourse = m_txtRHFeminine_GetListDataSource();
            if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                this.m_txtRHFeminine.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();

            this.m_txtResidentType.m_dtbDataSourse = m_txtResidentType_GetListDataSource();
            if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                this.m_txtResidentType.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();

            // The nation getter filters to kind 14, so the 汉族 text from m_mthClear is replaced by
            // the first kind-14 name whenever one exists.
            this.m_txtListNation.m_dtbDataSourse = m_txtListNation_GetListDataSource();
            if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                this.m_txtListNation.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();
            // Marriage is the last call. After this method returns, the shared view stays filtered
            // to kind 20, and any later DefaultView read elsewhere inherits that filter.
            this.m_txtListMarriage.m_dtbDataSourse = m_txtListMarriage_GetListDataSource();
            if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                this.m_txtListMarriage.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();

        }
        #endregion

        #region 字典数据源
        /// <summary>
        /// 性别下拉列表
        /// 全局字典
        /// </summary>
        private System.Data.DataTable m_txtListSex_GetListDataSource()
        {
            // Returns null only when the controller holds no dictionary table. Otherwise it
            // narrows DefaultView to one kind and returns a new table from ToTable. The caller
            // gets a copy unaffected by later filter changes, while the filter itself stays on the
            // shared view.
            if (m_objController.m_dtDictSet == null)
                return null;
            // A kind with no matching rows still yields a DataTable, just an empty one with the
            // same columns, so callers see an empty list rather than null.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 12";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        /// <summary>
        /// 与户主关系
        /// 字典类型:13
        /// </summary>
        private System.Data.DataTable m_txtListReHousehold_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            // Same pattern with kind 13. Calling any of these getters changes what every other
            // reader of DefaultView sees until the next filter is set.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 13";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// 民族下拉列表
        /// 字典类型:14
        /// </summary>
        private System.Data.DataTable m_txtListNation_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            // Kind 14. Its result is the source for the nation box in m_mthReInitTxtListView.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 14";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// 户口类型下拉列表
        /// 字典类型:15
        /// </summary>
        private System.Data.DataTable m_txtListResType_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            // Kind 15. Its result feeds m_txtListResType in the rebind method.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 15";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// 文化程度下拉列表
        /// 字典类型:16
        /// </summary>
        private System.Data.DataTable m_txtListCulture_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 16";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// 职业下拉列表
        /// 字典类型:17
        /// </summary>
        private System.Data.DataTable m_txtListCareer_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 17";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// 字典类型:18
        /// </summary>
        private System.Data.DataTable m_txtListBoolType_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            // Kind 18. Each call re-applies the filter and copies the rows present at that moment,
            // so a later change to the dictionary table needs another call to show up.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 18";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// 医疗费用支付方式
        /// 字典类型:19
        /// </summary>
        private System.Data.DataTable m_txtListFee_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            // Kind 19. Its copy is handed to the fee box's m_dgvDataSource.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 19";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }


        /// <summary>
        /// 残疾情况
        /// 字典类型:6098
        /// </summary>
        private System.Data.DataTable m_txtDeformityCase_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            // Kind 6098. Its copy goes to m_txtDeformityCase.m_dgvDataSource.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 6098";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// 各种意外情况
        /// 字典类型:90016
        /// </summary>
        private System.Data.DataTable m_txtGMYWCase_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            // Kind 90016, same filter-and-copy steps as the other dictionary getters.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 90016";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// 婚姻状况
        /// 字典类型:20
        /// </summary>
        private System.Data.DataTable m_txtListMarriage_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            // Kind 20. Because the marriage box is rebound last, this filter is the one left on
            // the shared view after a rebind.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 20";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// 居住情况
        /// 字典类型:21
        /// </summary>
        private System.Data.DataTable m_txtListBideCase_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 21";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// 所需服务
        /// 字典 类型:22
        /// </summary>
        private System.Data.DataTable m_txtListNeedService_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 22";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// 居民类型
        /// 字典类型:23
        /// </summary>
        private System.Data.DataTable m_txtListMemberType_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 23";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// 籍贯省份
        /// </summary>
        private System.Data.DataTable m_txtListNative_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            // The native-province getter filters to kind 29.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 29";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// 出生地点
        /// 字典类型:24
        /// </summary>
        private System.Data.DataTable m_txtListBirthAdd_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            // Kind 24, same filter-and-copy steps.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 24";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }



        /// <summary>
        /// 工作单位
        /// 字典类型:25
        /// </summary>
        private System.Data.DataTable m_txtListUnits_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            // Kind 25, same filter-and-copy steps.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 25";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// Loads employees on first use. When the controller table is null it calls
        /// m_lngGetEmployee, then returns the controller's m_dtEmployee reference itself, not a
        /// copy.
        /// </summary>
        private System.Data.DataTable m_txtListCreateDoc_GetListDataSource()
        {
            if (m_objController.m_dtEmployee == null)
            {
                m_objController.m_lngGetEmployee();
            }
            return m_objController.m_dtEmployee;
        }

        /// <summary>
        /// Same lazy load as the creating-doctor getter. Whichever of the two runs first triggers
        /// the load, and the other then returns the same cached table.
        /// </summary>
        private System.Data.DataTable m_txtEntryPerson_GetListDataSource()
        {
            if (m_objController.m_dtEmployee == null)
            {
                m_objController.m_lngGetEmployee();
            }
            return m_objController.m_dtEmployee;
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 是否迁出标志被修改
        /// </summary>
        private void m_chkMoveOut_CheckedChanged(object sender, EventArgs e)
        {
            // The date is cleared before Enabled changes, so toggling the checkbox either way
            // leaves the move-out date blank. The date can be edited only while the box is
            // checked.
            m_dtpMoveOutDat.Text = "";
            m_dtpMoveOutDat.Enabled = m_chkMoveOut.Checked;

        }

        /// <summary>
        /// 死亡意外被修改
        /// </summary>
        private void m_chkDeath_CheckedChanged(object sender, EventArgs e)
        {

        }


        #endregion

        /// <summary>
        /// Resets every field, applies fixed defaults to several pick-lists, refills address lists
        /// from m_strDefaultFamilyAdd and finally rebinds the dictionary boxes. Order matters here,
        /// because that last step can overwrite defaults set earlier in this method.
        /// </summary>
        internal void m_mthClear()
        {
            // Puts the row-tracking fields back to their starting values, -1 and true, alongside
            // the field resets.
            intPreRowIndex = -1;
            blnFirstSelectionChanged = true;
            m_txtName.Text = "";
            // Restores black text on the name box in case another colour was set on it.
            m_txtName.ForeColor = Color.Black;
            m_txtTreatCode.Text = "";
            // Pick-list boxes hold both a display Text and a Value. Both are cleared so no stale
            // code remains behind an empty label.
            m_txtListReHousehold.Text = "";
            m_txtListReHousehold.Value = "";
            m_txtListSex.Text = "";
            m_txtListSex.Value = "";
            m_dtpBirthDat.Text = "";
            // Fixed defaults such as this one are replaced at the end by m_mthReInitTxtListView
            // whenever that box's view has rows.
            m_txtNationality.Text = "中国";
            m_txtNationality.Value = "";
            m_txtListNation.Text = "汉族";
            m_txtListNation.Value = "";
            m_txtIDCard.Text = "";
            m_dtpActiveDate.Text = "";
            m_dtpLostDate.Text = "";
            m_txtIssueOrgan.Text = "";
            m_dtpWorkDate.Text = "";
            m_txtPhoneNumber.Text = "";
            m_txtLinkman.Text = "";
            m_txtLinkmanPhoneNumber.Text = "";
            m_txtResidentType.Text = "户籍";
            m_txtResidentType.Value = "";
            m_txtListCareer.Text = "";
            m_txtListCareer.Value = "";
            m_txtListMarriage.Text = "未婚";
            m_txtListMarriage.Value = "";

            // The address parts are emptied here and may be refilled from the default address
            // further down.
            m_txtHomeAddress.Text = "";
            m_txtAddressProvince.Text = "";
            m_txtAddressCity.Text = "";
            m_txtAddressCounty.Text = "";
            m_txtAddressVillage.Text = "";
            m_txtAddressDoorPlate.Text = "";
            m_txtDoorplate.Text = "";
            m_txtEmailAddress.Text = "";
            m_txtPostalCode.Text = "";

            // Genetic disease history resets to 无 rather than to an empty string.
            m_txtGeneticDiseaseHistory.Text = "无";
            m_txtTreatCode.Text = "";
            m_txtListCreateDoc.Text = "";
            m_txtListCreateDoc.Value = "";
            m_txtEntryPerson.Text = "";
            m_txtEntryPerson.Value = "";
            m_dtpCreateDat.Text = "";
            
            // All five status radio buttons end unchecked, so no status is selected after a reset.
            m_rdbIn.Checked = false;
            m_rdbMoveOut.Checked = false;
            m_rdbDeath_Yes.Checked = false;
            m_rdbLogOff.Checked = false;
            m_rdbEmptyHang.Checked = false;
            // The death date gets the blank mask text and is disabled.
            m_dtpDeathDate.Text = "    年  月  日";
            m_dtpDeathDate.Enabled = false;
            m_txtCreateUnit.Text = "";
            m_txtCreateUnit.Text = "";
            // The native-place and member-type boxes are not touched by m_mthReInitTxtListView, so
            // these defaults remain after the rebind.
            m_txtListNativeP.Text = "广东省";
            m_txtListMemberType.Text = "常住";
            m_txtListBideCase.Text = "";

            m_txtInhabitantCode.Text = "";
            m_txtBelongToCS.Text = "";
            // The Tag is cleared together with the text, so no object from the previous record
            // stays attached to the box.
            m_txtBelongToCS.Tag = null;
            m_txtMotherCode.Text = "";
            m_txtMotherName.Text = "";
            m_txtFatherCode.Text = "";
            m_txtFatherName.Text = "";
            m_txtFamilyHistory.Text = "";
            // The record date is set to today, formatted as four-digit year, two-digit month and
            // two-digit day with the 年, 月 and 日 characters.
            m_dtRecordDate.Text = DateTime.Now.ToString("yyyy年MM月dd日");
            m_rdbCompleteYes.Checked = false;
            m_rdbCompleteNo.Checked = false;

            m_txtHomePhone.Text = "";
            m_txtResidentCard.Text = "";
            // Both checkboxes are unchecked and their dates reset to the blank mask, as is the 签约
            // date below.
            chkYJZK.Checked = false;
            m_dtpYJZK.Text = "    年  月  日";
            chkEJZK.Checked = false;
            m_dtpEJZK.Text = "    年  月  日";
            m_dtpQYDate.Text = "    年  月  日";
            // SelectedIndex -1 leaves the combo with no selection. Setting DataSource to null on
            // the two cmbZK combos detaches their bound items.
            cmbZXGL.SelectedIndex = -1;
            cmbZK1.DataSource = null;
            cmbZK2.DataSource = null;
            cmbJZSX.Text = "";
            // With a null or empty default address, this whole block is skipped and the address
            // boxes stay blank.
            if (!string.IsNullOrEmpty(m_strDefaultFamilyAdd))
            {
                // Example: "P;C;X;V" splits into four parts, which fill province, city, county and
                // village in that order. "P;C" gives two parts, so the text boxes stay blank and
                // the city list is not reloaded. A trailing semicolon adds an empty fifth part and
                // skips the text fill as well.
                string[] m_Arr = m_strDefaultFamilyAdd.Split(';');
                if (m_Arr.Length == 4)
                {
                    m_txtAddressProvince.Text = m_Arr[0];
                    m_txtAddressCity.Text = m_Arr[1];
                    m_txtAddressCounty.Text = m_Arr[2];
                    m_txtAddressVillage.Text = m_Arr[3];
                    
                    // Columns are built only when the box has no list view yet, so repeated clears
                    // reuse the existing layout. The new data source is assigned and then
                    // m_mthFillData is called on it.
                    if (m_txtAddressCity.m_listView == null)
                    {
                        jalmeDor.Ehr.Control.clsColumns_VO[] l_objHeaders = new Ehr.Control.clsColumns_VO[] {
				        new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
				        new Ehr.Control.clsColumns_VO("名称","dictname_vchr",HorizontalAlignment.Left,120)};
                        m_txtAddressCity.m_mthInitListView(l_objHeaders);
                    }
                    m_txtAddressCity.m_dtbDataSourse = m_txtAddressCity_GetListDataSource();
                    m_txtAddressCity.m_mthFillData();
                }
                // This sits outside the four-part check, so the county, village and hamlet lists
                // are reloaded for any non-empty default address, even when the text fill was
                // skipped.
                if (m_txtAddressCounty.m_listView == null)
                {
                    jalmeDor.Ehr.Control.clsColumns_VO[] l_objHeaders = new Ehr.Control.clsColumns_VO[] {
                        new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
                        new Ehr.Control.clsColumns_VO("名称","dictname_vchr",HorizontalAlignment.Left,120)};
                    m_txtAddressCounty.m_mthInitListView(l_objHeaders);
                }
                m_txtAddressCounty.m_dtbDataSourse = m_txtAddressCounty_GetListDataSource();
                m_txtAddressCounty.m_mthFillData();
               
                if (m_txtAddressVillage.m_listView == null)
                {
                    jalmeDor.Ehr.Control.clsColumns_VO[] l_objHeaders = new Ehr.Control.clsColumns_VO[] {
                        new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
                        new Ehr.Control.clsColumns_VO("名称","dictname_vchr",HorizontalAlignment.Left,120)};
                    m_txtAddressVillage.m_mthInitListView(l_objHeaders);
                }
                m_txtAddressVillage.m_dtbDataSourse = m_txtAddressVillage_GetListDataSource();
                m_txtAddressVillage.m_mthFillData();
                
                // The hamlet box gets a fresh list but no text from the default address, which has
                // only four parts.
                if (m_txtAddressHamlet.m_listView == null)
                {
                    jalmeDor.Ehr.Control.clsColumns_VO[] l_objHeaders = new Ehr.Control.clsColumns_VO[] {
                        new Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
                        new Ehr.Control.clsColumns_VO("名称","dictname_vchr",HorizontalAlignment.Left,120)};
                    m_txtAddressHamlet.m_mthInitListView(l_objHeaders);
                }
                m_txtAddressHamlet.m_dtbDataSourse = m_txtAddressHamlet_GetListDataSource();
                m_txtAddressHamlet.m_mthFillData();
               
               
            }



            // Runs last, so the dictionary boxes end with freshly bound sources and their
            // first-entry text rather than the values set above. It also leaves the shared
            // dictionary view filtered to the marriage kind.
            m_mthReInitTxtListView();
            
        }
    }
}
