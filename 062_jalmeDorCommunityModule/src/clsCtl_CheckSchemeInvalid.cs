/*
 * Drives a WinForms screen that shows and edits one resident's physical-examination schemes. On
 * start it loads the employee list for the duty-doctor picker and the check types for the combo
 * box. After a resident is picked in a lookup dialog, it fetches that resident's schemes, scheme
 * items and recorded results through the domain object. It writes each recorded result into its
 * matching item row and binds schemes and items to two grids. Selecting a scheme fills the detail
 * controls and shows only that scheme's items. Saving a scheme inserts the scheme, then its
 * member, then its items; saving results updates the member record and updates or inserts item
 * results depending on a per-row flag.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ehr.Control;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using System.Data;


namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Controller between the ctlCheckSchemeInvalid view and the clsDcl_CheckSchemeInvalid domain
    /// object. It keeps the fetched tables as fields so later calls can filter and merge them
    /// without querying again.
    /// </summary>
    internal class clsCtl_CheckSchemeInvalid : clsController_Base
    {
        private ctlCheckSchemeInvalid m_objView;
        private clsDcl_CheckSchemeInvalid m_objDomain;

        /// <summary>
        /// Filled once by m_mthGetEmployee and handed to the duty-doctor list through the
        /// GetListDataSource callback; it stays null if that load fails.
        /// </summary>
        private DataTable m_dtEmployee;             //医生表

        /// <summary>
        /// Read by the clear, save and archive-view methods. The assignment in m_mthLoadInfoToForm
        /// targets the view's field of the same name, not this one.
        /// </summary>
        internal clsChrInBasInfo m_objCurInhBaseInfo;      //当前居民基础信息

        /// <summary>
        /// Bound directly to m_dgvScheme; its rows supply the values that
        /// m_mthSetViewByCheckSchmeTable and the save methods read.
        /// </summary>
        private DataTable m_dtCheckScheme;          //体检计划汇总表
        /// <summary>
        /// Holds the items of every scheme of the resident. It is never bound directly:
        /// m_mthSetCheckSchemeItemRowFilter copies one scheme's rows into the item grid.
        /// </summary>
        private DataTable m_dtCheckSchemeItem;      //居民体检计划通知单，左右联合后的体检项目详细
        /// <summary>
        /// Only used while m_mthLoadInfo copies results into item rows.
        /// </summary>
        private DataTable m_dtCheckedResult;        //居民体检结果记录

        //填充计划单信息的对应字段
        internal string m_strCommunityName;         //社区名称
        /// <summary>
        /// Both reset to "" and then filled from the first community row in m_mthLoadInfoToForm.
        /// m_mthSchemeClear copies them into the area text box and its Tag.
        /// </summary>
        internal string m_strCommunityCode;         //社区编码

        /// <summary>
        /// Set only when the disease query returns exactly two strings, name first and ICD second.
        /// Otherwise they keep their previous values, which m_blnSaveInhabitant then stores with a
        /// new member.
        /// </summary>
        internal string m_strDieaseName;            //疾病名称
        internal string m_strDieaseIcd;             //疾病ICD

        public clsCtl_CheckSchemeInvalid(ctlCheckSchemeInvalid p_objView)
        {
            // The view is kept so every method can read and write its controls; the domain object
            // does all database work.
            m_objView = p_objView;
            m_objDomain = new clsDcl_CheckSchemeInvalid();
        }

        /// <summary>
        /// 窗体初始化
        /// </summary>
        internal void m_mthFormInit()
        {
            // Employee data must be loaded before the list view is set up so the picker has rows
            // to show; check types fill the scheme combo.
            m_mthGetEmployee();  
            m_mthInitTxtList();
            m_mthGetCheckType();
      
            // Only the designer columns are shown, so the helper columns that m_mthLoadInfo adds
            // to the item table never appear as extra grid columns.
            m_objView.m_dgvScheme.AutoGenerateColumns = false;
            m_objView.m_dgvSchemeItem.AutoGenerateColumns = false;
        }

        /// <summary>
        /// 通过居民编号查询对应居民的基本信息
        /// </summary>
        /// <param name="p_strInhabitant">居民编号</param>
        internal void m_mthGetInhBaseInfo(string p_strInhabitant)
        {
            clsChrInBasInfo p_objVO;
            // A return value of zero or less counts as failure; the view's current resident is
            // then left unchanged.
            if (this.m_objDomain.m_lngGetInhBaseInfo(p_strInhabitant, out p_objVO) <= 0)
            {
                MessageBox.Show("获得居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            m_objView.m_objCurInhBaseInfo = p_objVO;
            return;
        }

        /// <summary>
        /// 填充体检计划类型
        /// </summary>
        internal void m_mthGetCheckType()
        {
            DataTable p_dtbCheckType;
            // The combo is bound only on a positive result; on failure it keeps any earlier data
            // source.
            if (this.m_objDomain.m_lngGetCheckType(out p_dtbCheckType) > 0)
            {
                this.m_objView.m_cboCheckType.DataSource = p_dtbCheckType;
            }
            else
            {
                MessageBox.Show("获得体检类型失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 查看计划模块：清空计划内容
        /// </summary>
        internal void m_mthSchemeClear()
        {
            // Does nothing until a current resident is known, so a new scheme can only be prepared
            // for a loaded resident.
            if(m_objCurInhBaseInfo == null)
            {
                return;
            }

            // An empty scheme id with enabled fields readies the form for a new scheme. The area
            // Tag gets the community code because m_mthGetVOFromView calls Tag.ToString() and
            // needs it to be non-null.
            m_objView.m_txtSchmeId.Text = "";
            m_objView.m_txtSchmeArea.Text = m_strCommunityName;
            m_objView.m_txtSchmeArea.Tag = m_strCommunityCode;
            m_objView.m_cboCheckType.Enabled = true;
            m_objView.m_txtSchmeAddress.Enabled = true;
            m_objView.m_txtSchmeAddress.Text = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            m_objView.m_dtSchemeStart.Enabled = true;
            // Dates use the same "yyyy年MM月dd日" text format that m_mthSetViewByCheckSchmeTable
            // writes and the VO fields carry as strings.
            m_objView.m_dtSchemeStart.Text = DateTime.Now.ToString("yyyy年MM月dd日");
            m_objView.m_dtSchemeEnd.Enabled = true;
            m_objView.m_dtSchemeEnd.Text = DateTime.Now.ToString("yyyy年MM月dd日");
            m_objView.m_dtSchemeNotify.Enabled = true;
            m_objView.m_dtSchemeNotify.Text = DateTime.Now.ToString("yyyy年MM月dd日");  
            m_objView.m_txtSchmeRemark.Enabled = true;
            m_objView.m_txtSchmeRemark.Text = string.Empty;

            // The result-entry groups are disabled while a new scheme is being entered.
            m_objView.groupBox2.Enabled = false;
            m_objView.groupBox3.Enabled = false;
        }

        /// <summary>
        /// 根据当前选中的行, 显示该次体检的具体信息
        /// </summary>
        internal void m_mthSetSelectedDetail()
        {
            // Leaves the view unchanged when nothing is bound or selected.
            if (m_objView.m_dgvScheme.DataSource == null || m_objView.m_dgvScheme.SelectedRows == null || m_objView.m_dgvScheme.SelectedRows.Count < 1)
            { return; }

            // Grid rows bound to a DataTable expose DataRowView items, so .Row reaches the row
            // inside m_dtCheckScheme.
            DataRow p_dataRow = (m_objView.m_dgvScheme.SelectedRows[0].DataBoundItem as DataRowView).Row;
            m_mthSetViewByCheckSchmeTable(p_dataRow);
            // The item table is null when its fetch failed; the details are shown but the item
            // grid is not refiltered.
            if (this.m_dtCheckSchemeItem == null)
            {
                return;
            }
            // Shows only the items of the selected scheme, matched on its checkschemeid_chr.
            m_mthSetCheckSchemeItemRowFilter(p_dataRow["checkschemeid_chr"].ToString());
        }

        /// <summary>
        /// 根据居民基础信息对象，填写对应控件列表
        /// </summary>
        /// <param name="p_objVO">基础信息对象</param>
        internal void m_mthSetViewByIhBaseInfoVO(clsChrInBasInfo p_objVO)
        {
            // A null VO leaves the controls as they are.
            if (p_objVO == null)
            { return; }

            m_objView.m_txtInhCode.Text = p_objVO.m_strInhabitantID;
            m_objView.m_txtFamilyCode.Text = p_objVO.m_strFamilyCode;
            m_objView.m_txtInhName.Text = p_objVO.m_strInhabitantName;
            m_objView.m_txtInhSex.Text = p_objVO.m_strSex;
            m_objView.m_txtInhBirth.Text = p_objVO.m_strBirthday;
            m_objView.m_txtInhPhone.Text = p_objVO.m_strPhoneNum;
            // Trimming writes back into the passed VO itself, not only into the text box.
            if (!string.IsNullOrEmpty(p_objVO.m_strAddress))
            {
                p_objVO.m_strAddress = p_objVO.m_strAddress.Trim();
            }
            m_objView.m_txtInhAddress.Text = p_objVO.m_strAddress;
        }

        /// <summary>
        /// 从界面得到体检计划表一行记录的对象方法
        /// </summary>
        /// <param name="p_objRecord">返回一个clsCheckScheme_VO对象</param>
        internal void m_mthGetVOFromView(out clsCheckScheme_VO p_objRecord)
        {
            // Every value is read as text from the controls. SelectedValue and the area Tag must
            // be set, either by m_mthSchemeClear or by m_mthSetViewByCheckSchmeTable, or
            // ToString() fails on null.
            p_objRecord = new clsCheckScheme_VO();

            p_objRecord.m_strCheckArea = m_objView.m_txtSchmeArea.Text;                    //社区
            p_objRecord.m_strCheckArea_vchr = m_objView.m_txtSchmeArea.Tag.ToString();     //社区编码
            p_objRecord.m_strCheckType_chr = m_objView.m_cboCheckType.SelectedValue.ToString();   //检查类型编码
            p_objRecord.m_strCheckTypeName = m_objView.m_cboCheckType.Text;                //检查类型名称
            p_objRecord.m_strNotifyDat_dat = m_objView.m_dtSchemeNotify.Text;              //结果通知时间
            p_objRecord.m_strStartDat_dat = m_objView.m_dtSchemeStart.Text;                //开始时间
            p_objRecord.m_strEndDat_dat = m_objView.m_dtSchemeEnd.Text;                    //结束时间
            p_objRecord.m_strCheckAddress_vchr = m_objView.m_txtSchmeAddress.Text;         //检查对象
            p_objRecord.m_strRemark_vchr = m_objView.m_txtSchmeRemark.Text;                //备注
            p_objRecord.m_strDutyDoctorID_chr = m_objView.m_txtListDutyDoc.Value;          //责任医生编码
            p_objRecord.m_strDutyDoctorName = m_objView.m_txtListDutyDoc.Text;             //责任医生姓名
        }

        /// <summary>
        /// 单击[保存]按钮时执行的方法
        /// </summary>
        internal void m_mthSaveScheme()
        {
            clsCheckScheme_VO p_objRecord = new clsCheckScheme_VO();
            this.m_mthGetVOFromView(out p_objRecord);

            if (p_objRecord == null)
            { return; }

            // The generated scheme id comes back through the out argument into the same VO. The
            // member and item saves below depend on that id, so the order scheme → member → items
            // matters. The literal 2 is passed on as it stands.
            long l =this.m_objDomain.m_lngInsertCheckScheme(p_objRecord, 2, out p_objRecord.m_strCheckSchemeId_chr);
            if (l> 0)
            {
                // Items are saved only after the member save succeeds. The success message does
                // not depend on the item save's return value.
                if (this.m_blnSaveInhabitant(p_objRecord))
                {
                    this.m_blnSaveSchemItem(p_objRecord);
                    MessageBox.Show("保存成功！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("保存失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Reloads from the database after any successful scheme insert, so the grids show
                // the stored rows, including the new one.
                this.m_mthLoadInfo(m_objCurInhBaseInfo);
            }
            else
            {
                MessageBox.Show("保存体检计划内容失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 保存体检表详细表
        /// </summary>
        /// <param name="p_objVO">体检表对象</param>
        internal bool m_blnSaveInhabitant(clsCheckScheme_VO p_objVO)
        {
            // Needs both a current resident and a scheme VO; the VO must already carry the id
            // returned by the insert.
            if (m_objCurInhBaseInfo == null || p_objVO == null)
            {
                return false;
            }
            clsCheckInhabitant_VO p_objBaseinfoVO = new clsCheckInhabitant_VO();
            p_objBaseinfoVO.m_strInhabitantId_vchr = m_objCurInhBaseInfo.m_strInhabitantID;      //居民编码
            p_objBaseinfoVO.m_strCheckSchemeId_chr = p_objVO.m_strCheckSchemeId_chr;            //体检计划ID
            p_objBaseinfoVO.m_strCheckType_chr = p_objVO.m_strCheckType_chr;                    //体检类别编码
            p_objBaseinfoVO.m_strDiseaseICD_vchr = m_strDieaseIcd;
            p_objBaseinfoVO.m_strDiseaseName_vchr = m_strDieaseName;
            // The member is saved as a one-element array through the same bulk call.
            if (m_objDomain.m_lngSaveSchemeMember(new clsCheckInhabitant_VO[] { p_objBaseinfoVO }) > 0)
            {
                return true;
            }
            else
            { return false; }
        }

        /// <summary>
        /// 根据体检计划对象保存体检项目
        /// </summary>
        /// <param name="p_objVO">对象</param>
        internal bool m_blnSaveSchemItem(clsCheckScheme_VO p_objVO)
        {
            // Without a scheme id or a check type code no item can be linked, so it returns false.
            if (p_objVO == null || string.IsNullOrEmpty(p_objVO.m_strCheckSchemeId_chr) ||
                    string.IsNullOrEmpty(p_objVO.m_strCheckType_chr))
            { return false; }

            clsCheckSchemeItem_VO[] p_objCheckSchmeItemArr;

            // Gets the template items for the check type; the result is judged by the array it
            // returns, not by the return code.
            this.m_objDomain.m_lngGetCheckTypeItem(p_objVO.m_strCheckType_chr, out p_objCheckSchmeItemArr);
            long[] p_ArrSeqId;
            if (p_objCheckSchmeItemArr != null && p_objCheckSchmeItemArr.Length != 0)
            {
                foreach (clsCheckSchemeItem_VO p_objItem in p_objCheckSchmeItemArr)
                {
                    // Each template item is stamped with the new scheme id before the bulk insert,
                    // linking all of them to this scheme.
                    p_objItem.m_strCheckSchemeId_chr = p_objVO.m_strCheckSchemeId_chr;
                }
                if (this.m_objDomain.m_lngSaveSchemeCheckItemByArr(p_objCheckSchmeItemArr, out p_ArrSeqId) > 0)
                    return true;
            }
            // Returns false both when the type has no items and when the bulk save fails.
            return false;
        }

        #region 加载体检计划信息
        /// <summary>
        /// 初始化辅助列表
        /// </summary>
        internal void m_mthInitTxtList()
        {
            // The field names must match columns of m_dtEmployee: employee number, name and pinyin
            // code, with widths 60, 120 and 60.
            clsColumns_VO[] objAssit = new clsColumns_VO[3];
            objAssit[0] = new clsColumns_VO("工号", "empno_chr", HorizontalAlignment.Left, 60);
            objAssit[1] = new clsColumns_VO("姓名", "lastname_vchr", HorizontalAlignment.Left, 120);
            objAssit[2] = new clsColumns_VO("拼音码", "pycode_chr", HorizontalAlignment.Left, 60);
            // The handler is attached before m_mthInitListView so the list can ask for data as
            // soon as it is set up.
            m_objView.m_txtListDutyDoc.GetListDataSource += new txtListView.EventExecuteGetDataMethod(m_txtListDutyDoc_GetListDataSource);
            m_objView.m_txtListDutyDoc.m_mthInitListView(objAssit);
        }
        /// <summary>
        /// 下拉列表数据源
        /// </summary>
        /// <returns>返回数据源</returns>
        private DataTable m_txtListDutyDoc_GetListDataSource()
        {
            // Returns the employee table, or null when it was not loaded.
            if (this.m_dtEmployee == null)
                return null;
            else
                return this.m_dtEmployee;
        }

        /// <summary>
        /// 获取员工信息
        /// </summary>
        internal void m_mthGetEmployee()
        {
            // The out argument writes directly into the field, so a failed load can still replace
            // the previous table.
            if (this.m_objDomain.m_lngGetEmployee(out this.m_dtEmployee) <= 0)
            {
                MessageBox.Show("获取员工信息失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region 从数据库中取体检表类信息，并且填充DataGridView
        /// <summary>
        /// 取得个人体检计划表
        /// </summary>
        /// <param name="p_strInhabitantId">居民编码</param>
        private void m_mthGetTableCheckScheme(string p_strInhabitantId)
        {
            // An empty resident id skips the query and keeps the previous table.
            if (string.IsNullOrEmpty(p_strInhabitantId))
            { return; }

            // On failure only a message is shown. On success the grid is bound here only when
            // there are rows, but m_mthLoadInfo binds m_dtCheckScheme again afterwards in either
            // case.
            if (m_objDomain.m_lngGetCheckSchemeByInhabitantID(p_strInhabitantId, out m_dtCheckScheme) <= 0)
            {
                MessageBox.Show("获取居民体检计划汇总表失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (m_dtCheckScheme != null && m_dtCheckScheme.Rows.Count > 0)
            {
                // Grids bound to a DataTable show its DefaultView, so this sort orders the schemes
                // by ascending seqid_int.
                m_dtCheckScheme.DefaultView.Sort = "seqid_int asc";
                m_objView.m_dgvScheme.DataSource = m_dtCheckScheme;
            }
        }

        /// <summary>
        /// 取得个人体检计划表日程
        /// </summary>
        /// <param name="p_strInhabitantId">居民编码</param>
        private void m_mthGetTableCheckSchemeItem(string p_strInhabitantId)
        {
            if (string.IsNullOrEmpty(p_strInhabitantId))
            { return; }

            // The table is kept unbound; the per-scheme item rows are copied out of it later.
            if (m_objDomain.m_lngGetCheckSchemeItemByInhabitantID(p_strInhabitantId, out m_dtCheckSchemeItem) <= 0)
            {
                MessageBox.Show("获取居民编号为“" + p_strInhabitantId + "”的所有体检项目失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 取得个人体检计划表中记录的体检结果
        /// </summary>
        /// <param name="p_strInhabitantId">居民编码</param>
        private void m_mthGetTableCheckedResult(string p_strInhabitantId)
        {
            if (string.IsNullOrEmpty(p_strInhabitantId))
            { return; }

            if (m_objDomain.m_lngGetCheckedResultByInhabitantID(p_strInhabitantId, out m_dtCheckedResult) <= 0)
            {
                MessageBox.Show("居民体检结果记录表失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 将体检表中的一条记录显示到textBox等控件
        /// </summary>
        /// <param name="p_dataRow">体检表的一条记录</param>
        internal void m_mthSetViewByCheckSchmeTable(DataRow p_dataRow)
        {
            if (p_dataRow == null)
            {
                return;
            }

            // A DBNull status counts as 0. Only status 2, marked complete, enables the delete
            // button, and m_blnIsInvalid uses the same test.
            int p_nStatus = p_dataRow["status_int"] == DBNull.Value ? 0 : Convert.ToInt32(p_dataRow["status_int"]);

            if (p_nStatus == 2)//已完成
            {
                m_objView.toolScript.Items["tlsDelete"].Enabled = true;
            }
            else
            {
                m_objView.toolScript.Items["tlsDelete"].Enabled = false;
            }

            m_objView.m_txtSchmeId.Text = p_dataRow["checkschemeid_chr"].ToString();
            m_objView.m_txtSchmeArea.Text = p_dataRow["communityname_vchr"].ToString();
            m_objView.m_txtSchmeArea.Tag = p_dataRow["addresscode_vchr"].ToString();
            // The type name text is set first, then SelectedValue picks the combo item whose value
            // matches the stored type code.
            m_objView.m_cboCheckType.Text = p_dataRow["checktypename_vchr"].ToString();
            m_objView.m_cboCheckType.SelectedValue = p_dataRow["checkedtype_chr"].ToString();
            m_objView.m_txtSchmeAddress.Text = p_dataRow["checkaddress_vchr"].ToString().Trim();
            // A DBNull date is shown as the blank mask "    年  月  日"; m_mthCheckedResultSave
            // rejects that exact text for the check date.
            m_objView.m_dtSchemeStart.Text = p_dataRow["startdate_dat"] == DBNull.Value ? "    年  月  日" : Convert.ToDateTime(p_dataRow["startdate_dat"]).ToString("yyyy年MM月dd日");
            m_objView.m_dtSchemeEnd.Text = p_dataRow["enddate_dat"] == DBNull.Value ? "    年  月  日" : Convert.ToDateTime(p_dataRow["enddate_dat"]).ToString("yyyy年MM月dd日");
            m_objView.m_dtSchemeNotify.Text = p_dataRow["notifydate_dat"] == DBNull.Value ? "    年  月  日" : Convert.ToDateTime(p_dataRow["notifydate_dat"]).ToString("yyyy年MM月dd日");  
            m_objView.m_txtSchmeRemark.Text = p_dataRow["remark_vchr"].ToString();
            m_objView.m_txtCheckOther.Text = p_dataRow["checkother_vchr"].ToString();
            m_objView.m_txtCureOption.Text = p_dataRow["opinion_vchr"].ToString();
            m_objView.m_txtDiagnose.Text = p_dataRow["checkresult_vchr"].ToString();
            m_objView.m_txtTreamment.Text = p_dataRow["treatment_vchr"].ToString();

            // If the row lacks either the doctor's name or id, both are replaced with the
            // logged-in employee, so the picker never holds half a pair.
            m_objView.m_txtListDutyDoc.Text = p_dataRow["lastname_vchr"].ToString();
            m_objView.m_txtListDutyDoc.Value = p_dataRow["checkdoctorid"].ToString();
            /// 没有对应得责任医生信息，据默认登陆医生
            if (string.IsNullOrEmpty(m_objView.m_txtListDutyDoc.Text) || string.IsNullOrEmpty(m_objView.m_txtListDutyDoc.Value))
            {
                m_objView.m_txtListDutyDoc.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                m_objView.m_txtListDutyDoc.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            }

            // The check date defaults to today and is replaced only when the row has a stored
            // date.
            m_objView.m_dtpCheckDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
            if (p_dataRow["checkdate_dat"] != DBNull.Value)
            {
                m_objView.m_dtpCheckDat.Text = Convert.ToDateTime(p_dataRow["checkdate_dat"]).ToString("yyyy年MM月dd日");
            }
        }
        
        /// <summary>
        ///  设置m_dgvCheckSchemeInhabitantItem的ｒｏｗＦｉｌｔｅｒ，
        /// 并且设置对应的控件
        /// </summary>
        /// <param name="p_strCheckSchmeId">过滤条件</param>
        internal void m_mthSetCheckSchemeItemRowFilter(string p_strCheckSchmeId)
        {
            // AcceptChanges turns every row Unchanged so the CurrentRows view includes them all.
            // The filter is built by concatenation: for id S1 it reads checkschemeid_chr = 'S1',
            // sorted by printorder_int. ToTable() gives the grid a detached copy, so edits in the
            // grid do not reach m_dtCheckSchemeItem until m_mthCheckedResultSave merges them back.
            m_dtCheckSchemeItem.AcceptChanges();
            DataView dv = new DataView(m_dtCheckSchemeItem, "checkschemeid_chr = '" + p_strCheckSchmeId + "'",
                "printorder_int asc", DataViewRowState.CurrentRows);
            m_objView.m_dgvSchemeItem.DataSource = dv.ToTable();
         
        }
        #endregion

         /// <summary>
        /// 删除体检计划
        /// </summary>
        /// <param name="p_strInhabitantId">居民编码</param>
        /// <param name="p_strCheckSchemeId">体检计划Id</param>
        internal bool m_blnDeleteScheme(string p_strInhabitantId, string p_strCheckSchemeId)
        {
            //删除体检计划内容
            if (this.m_objDomain.m_lngDelSchemeCheckItem(p_strCheckSchemeId) <= 0)
            {
                return false;
            }
            //删除体检计划人员
            if (this.m_objDomain.m_lngDelSchemeMember(p_strInhabitantId, p_strCheckSchemeId) <= 0)
            {               
                return false;
            }
            //删除体检计划
            if (this.m_objDomain.m_lngDelCheckScheme(p_strCheckSchemeId) <= 0)
            {
                return false;
            }
            return true;
        }
      
        /// <summary>
        /// 加载居民信息
        /// </summary>
        internal void m_mthLoadInfoToForm()
        {
            //从相关界面读出信息存入VO类
            clsChrInBasInfo p_objRecord = new clsChrInBasInfo();
            // The lookup dialog receives the VO by ref and fills it with the chosen resident.
            frmLookUpChronic p_frmSearchInh = new frmLookUpChronic(ref p_objRecord);

            p_frmSearchInh.Text = "查找居民";

            if (p_frmSearchInh.ShowDialog() == DialogResult.OK)
            {
                if (p_objRecord == null)
                {
                    return;
                }

                // The tables are reloaded only when no resident was loaded or a different one was
                // chosen. Picking the same resident again keeps the current grids.
                if (m_objCurInhBaseInfo == null || p_objRecord.m_strInhabitantID != m_objCurInhBaseInfo.m_strInhabitantID)
                {
                    m_mthLoadInfo(p_objRecord);
                }
                m_objView.m_objCurInhBaseInfo = p_objRecord;

                // Cleared before the query, so a resident with no community row leaves empty area
                // values.
                m_strCommunityCode = "";
                m_strCommunityName = "";
                if (m_objView.m_objCurInhBaseInfo != null && !string.IsNullOrEmpty(m_objView.m_objCurInhBaseInfo.m_strInhabitantID))
                {
                    System.Data.DataTable p_dtbRst = null;
                    m_objDomain.m_lngGetCommunity(m_objView.m_objCurInhBaseInfo.m_strInhabitantID, out p_dtbRst);

                    if (p_dtbRst != null && p_dtbRst.Rows.Count > 0)
                    {
                        m_strCommunityCode = p_dtbRst.Rows[0]["communitycode_chr"].ToString();
                        m_strCommunityName = p_dtbRst.Rows[0]["communityname_vchr"].ToString();
                    }

                    string[] strPram;
                    m_objDomain.m_lngGetDieaseByInhabitantId(m_objCurInhBaseInfo.m_strInhabitantID, out strPram);
                    // The disease values are accepted only when exactly two strings come back.
                    if (strPram != null && strPram.Length == 2)
                    {
                        m_strDieaseName = strPram[0];
                        m_strDieaseIcd = strPram[1];
                    }
                }
            }
        }

        /// <summary>
        /// 加载
        /// </summary>
        internal void m_mthLoadInfo(clsChrInBasInfo p_objRecord)
        {
            // A null record leaves the whole form unchanged.
            if (p_objRecord == null)
            {
                return;
            }

            //获取体检计划表、计划表人员的详细、偏差查询结果
            m_mthGetTableCheckScheme(p_objRecord.m_strInhabitantID);
            m_mthGetTableCheckSchemeItem(p_objRecord.m_strInhabitantID);
            m_mthGetTableCheckedResult(p_objRecord.m_strInhabitantID);

            //将查询的结果显示到界面上
            this.m_mthSetViewByIhBaseInfoVO(p_objRecord);
            // Bound again even when the table is null or empty, so the scheme grid always reflects
            // the latest fetch.
            this.m_objView.m_dgvScheme.DataSource = m_dtCheckScheme;
    
            //设置m_dgvSchemeItem的字段
            if (m_dtCheckSchemeItem != null)
            {
            // Adds two helper columns to the freshly fetched table: the recorded result text and a
            // "true"/"false" flag that tells the save whether a result row already exists in the
            // database.
            m_dtCheckSchemeItem.Columns.Add("checkedresult_vchr");
            m_dtCheckSchemeItem.Columns.Add("islastinputed_bln", typeof(string));

            DataRow p_drowCheckSchemeItem = null;
            DataRow p_drowCheckedResult = null;
            bool p_blnIsExitst = false;
            // Each item row is compared with the result rows on scheme id and item id as strings,
            // and the first match wins. For example, item (S1, 5) with result (S1, 5, "normal")
            // gets "normal" and flag "true". The cost grows with items × results.
            for (int i = 0; i < m_dtCheckSchemeItem.Rows.Count; i++)
            {
                p_blnIsExitst = false;
                p_drowCheckSchemeItem = m_dtCheckSchemeItem.Rows[i];
                for (int j = 0; !p_blnIsExitst && m_dtCheckedResult != null && j < m_dtCheckedResult.Rows.Count; j++)
                {
                    p_drowCheckedResult = m_dtCheckedResult.Rows[j];
                    if (p_drowCheckSchemeItem["checkschemeid_chr"].ToString().Equals(p_drowCheckedResult["checkschemeid_chr"].ToString()) &&
                        p_drowCheckSchemeItem["itemid_int"].ToString().Equals(p_drowCheckedResult["itemid_int"].ToString()))
                    {
                        p_drowCheckSchemeItem["checkedresult_vchr"] = p_drowCheckedResult["checkedresult_vchr"].ToString();
                        p_drowCheckSchemeItem["islastinputed_bln"] = "true";
                        p_blnIsExitst = true;
                    }
                }
                if (!p_blnIsExitst)
                {
                    // Items without a stored result get the default text and flag "false". The
                    // save inserts such rows instead of updating them.
                    p_drowCheckSchemeItem["checkedresult_vchr"] = "检查未发现异常...";
                    p_drowCheckSchemeItem["islastinputed_bln"] = "false";
                }
                p_drowCheckSchemeItem.EndEdit();
            }
            // The key on resident, scheme and item lets DataTable.Merge in m_mthCheckedResultSave
            // match the grid copy back to these rows. Duplicate key values would make this
            // assignment throw.
            m_dtCheckSchemeItem.PrimaryKey = new DataColumn[]{m_dtCheckSchemeItem.Columns["inhabitantid_vchr"], 
                    m_dtCheckSchemeItem.Columns["checkschemeid_chr"], m_dtCheckSchemeItem.Columns["itemid_int"]};
            // Commits the helper-column edits so later filters and merges see unchanged rows.
            m_dtCheckSchemeItem.AcceptChanges();
            }

            // Selecting the first scheme fills the detail controls and the item grid right after
            // loading.
            if (this.m_objView.m_dgvScheme.Rows.Count > 0)
            {
                m_objView.m_dgvScheme.Rows[0].Selected = true;
                m_mthSetSelectedDetail();
            }
            if (this.m_objView.m_dgvSchemeItem.Rows.Count > 0)
            {
                m_objView.m_dgvSchemeItem.Rows[0].Selected = true;
            }

            // Marks the view as showing stored schemes rather than a new one.
            m_objView.m_blnIsNewScheme = false;
        }
         #endregion

        /// <summary>
        /// 保存检查结果
        /// </summary>
        internal void m_mthCheckedResultSave()
        {
            m_objView.m_dgvScheme.Focus();
            if (m_objView.m_dgvScheme.Rows.Count < 1 ||m_objView.m_dgvScheme.SelectedRows.Count < 1)
            { return; }

            // The blank mask text means no check date was chosen.
            if (m_objView.m_dtpCheckDat.Text == "    年  月  日")
            {
                MessageBox.Show("请选择检查时间！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (m_objView.m_txtListDutyDoc.Text.Trim() == "")
            {
                MessageBox.Show("请进行医生签名！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            bool blnResult = true;

            //保存入口参考的责任医生信息
            DataRow p_dataRow = (m_objView.m_dgvScheme.SelectedRows[0].DataBoundItem as DataRowView).Row;
            // The member record is written only when a detail field, the date or the doctor id
            // differs from the bound row. Otherwise only the item results are saved.
            if (p_dataRow["checkother_vchr"].ToString().Trim() != m_objView.m_txtCheckOther.Text.Trim()
                || p_dataRow["opinion_vchr"].ToString().Trim() != m_objView.m_txtCureOption.Text.Trim()
                || p_dataRow["treatment_vchr"].ToString().Trim() != m_objView.m_txtTreamment.Text.Trim()
                || p_dataRow["checkresult_vchr"].ToString().Trim() != m_objView.m_txtDiagnose.Text.Trim()
                || p_dataRow["checkdate_dat"].ToString().Trim() != m_objView.m_dtpCheckDat.Text.Trim()
                || p_dataRow["checkdoctorid"].ToString().Trim() != m_objView.m_txtListDutyDoc.Value.Trim())//负责医生修改
                 {
                    clsCheckInhabitant_VO p_objVO = new clsCheckInhabitant_VO();

                    //序列号信息
                    long p_SeqId;
                    // TryParse leaves the sequence id 0 when the row value is not a number.
                    long.TryParse(p_dataRow["seqid_int"].ToString().Trim(), out p_SeqId);
                    p_objVO.m_lngSeqId = p_SeqId;
                    p_objVO.m_strCheckDat_dat = m_objView.m_dtpCheckDat.Text.Trim();                  //日期
                    p_objVO.m_strCheckDocId_chr = m_objView.m_txtListDutyDoc.Value;                   //责任医生编码
                    p_objVO.m_strCheckDocName = m_objView.m_txtListDutyDoc.Text;                      //责任医生姓名
                    p_objVO.m_strOtherCheck_vchr = m_objView.m_txtCheckOther.Text.Trim();              //补充检查项目
                    p_objVO.m_strOpinion_vchr = m_objView.m_txtCureOption.Text.Trim();                 //治疗意见
                    p_objVO.m_strTreatMent_vchr = m_objView.m_txtTreamment.Text.Trim();                 //处理意见
                    p_objVO.m_strCheckResult_vchr = m_objView.m_txtDiagnose.Text.Trim();              //诊断结果
                
                    //保存列表到数据库
                    if (m_objDomain.m_lngUpdateCheckMemberRecord(p_objVO) <= 0)
                    { blnResult =false; }
                    else
                    {
                    //保存列表初始引用的责任医生信息
                    p_dataRow["checkdoctorid"] = p_objVO.m_strCheckDocId_chr;                   //责任医生信息
                    p_dataRow["lastname_vchr"] = p_objVO.m_strCheckDocName;
                    p_dataRow["opinion_vchr"] = p_objVO.m_strOpinion_vchr;                      //体检主要内容信息
                    p_dataRow["checkother_vchr"] = p_objVO.m_strOtherCheck_vchr;
                    p_dataRow["treatment_vchr"] = p_objVO.m_strTreatMent_vchr;
                    p_dataRow["checkresult_vchr"] = p_objVO.m_strCheckResult_vchr;
                    p_dataRow["checkdate_dat"] = p_objVO.m_strCheckDat_dat; //时间：检查结果的时间
                    p_dataRow.EndEdit();
                    }
                } 

            //保存入口参考的体检项目详细表信息
            DataTable p_dataTable = this.m_objView.m_dgvSchemeItem.DataSource as DataTable;
            if (p_dataTable == null || p_dataTable.Rows.Count <= 0)
            { return; }

            DataView p_dataView = p_dataTable.DefaultView;
            DataRow[] p_dataRowArr = null;

            //如果是已经决定修改的数据执行修改操作
            if (blnResult)
            {
                // Rows flagged "true" already have stored results and are updated. The insert step
                // below runs only if this update did not fail.
                p_dataRowArr = p_dataTable.Select("islastinputed_bln = 'true'");
                clsCheckDetial_VO[] p_objVOArr;
                this.m_mthGetVOByView(p_dataRowArr, out p_objVOArr);
                if (p_objVOArr != null && p_objVOArr.Length > 0)
                {
                    if (m_objDomain.m_lngUpdateCheckMemberDetialArr(p_objVOArr) <= 0)
                    { blnResult = false; }
                }
            }

            //如果是未决定修改的数据执行添加操作
            if (blnResult)
            {
                // Rows flagged "false" have no stored result and are inserted; after success they
                // are flagged "true" so a second save updates them instead of inserting again.
                p_dataRowArr = p_dataTable.Select("islastinputed_bln = 'false'");
                clsCheckDetial_VO[] p_objVOArr;
                this.m_mthGetVOByView(p_dataRowArr, out p_objVOArr);
                if (p_objVOArr != null && p_objVOArr.Length > 0)
                {
                    if (m_objDomain.m_lngInsertCheckMemberDetialArr(p_objVOArr) <= 0)
                    { blnResult = false; }
                    else
                    {
                        foreach (DataRow temp in p_dataRowArr)
                        {
                            temp["islastinputed_bln"] = "true";
                            temp.EndEdit();
                        }
                    }
                }
            }

            // The edited copy is merged by primary key into m_dtCheckSchemeItem, carrying results
            // and flags back. It is then refiltered, so the grid gets a fresh copy that matches
            // the master table.
            p_dataTable.AcceptChanges();
            m_dtCheckSchemeItem.Merge(p_dataTable);
            string p_strCheckSchemeId = p_dataRow["checkschemeid_chr"].ToString();
            m_mthSetCheckSchemeItemRowFilter(p_strCheckSchemeId);

            if (blnResult)
            {
                MessageBox.Show("保存成功！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("保存失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 从界面上的检查结果获取检查表某行的值
        /// </summary>
        /// <param name="p_dataRowArr">用于保存的行列数组</param>
        /// <param name="p_objVOArr">个人检查结果详细对象数组</param>
        private void m_mthGetVOByView(DataRow[] p_dataRowArr, out clsCheckDetial_VO[] p_objVOArr)
        {
            // Returns null for a null or empty row array, and callers skip the database call in
            // that case.
            p_objVOArr = null;
            if (p_dataRowArr == null || p_dataRowArr.Length < 1)
            { return; }

            p_objVOArr = new clsCheckDetial_VO[p_dataRowArr.Length];
            int i = 0;
            foreach (DataRow temp in p_dataRowArr)
            {
                p_objVOArr[i] = new clsCheckDetial_VO();
                p_objVOArr[i].m_strCheckSchemeId_chr = temp["checkschemeid_chr"].ToString().Trim();   //用于查询的条件体检计划编码，检查人员编码，检查项目编码
                p_objVOArr[i].m_strItemId_chr = temp["itemid_int"].ToString().Trim();
                p_objVOArr[i].m_strInhabitantId = temp["inhabitantid_vchr"].ToString().Trim();
                // The postfix i++ moves to the next slot only after the last field of the current
                // VO is set.
                p_objVOArr[i++].m_strCheckedresult_vchr = temp["checkedresult_vchr"].ToString().Trim();  //偏向结果
            }
        }
        #region ////居民/家庭档案

        /// <summary>
        /// 查询该居民的居民档案
        /// </summary>
        internal void m_mthViewInhabitant()
        {
            // Needs a loaded resident with an id; the shared helper opens the resident archive
            // over this form. The literal 2 is passed on as it stands.
            if (m_objCurInhBaseInfo == null || string.IsNullOrEmpty(m_objCurInhBaseInfo.m_strInhabitantID))
            {
                return;
            }

            clsInhabitantRecord_VO p_objRecord =new clsInhabitantRecord_VO();
            p_objRecord.m_strINHABITANTCODE_CHR = m_objCurInhBaseInfo.m_strInhabitantID;
            clsCtl_SameFuctionInModules.m_mthViewInhabitant(p_objRecord, 2, m_objView.FindForm());
        }

        /// <summary>
        /// 查询该居民那所在家庭的家庭档案
        /// </summary>
        internal void m_mthViewFamily()
        {
            // Needs a family code on the current resident; otherwise nothing opens.
            if (m_objCurInhBaseInfo == null || string.IsNullOrEmpty(m_objCurInhBaseInfo.m_strFamilyCode))
            {
                return;
            }

            clsFamilyRecord_VO p_objRecord = new clsFamilyRecord_VO();
            p_objRecord.m_strFamilyCord_chr = m_objCurInhBaseInfo.m_strFamilyCode;
            clsCtl_SameFuctionInModules.m_mthViewFamily(p_objRecord, 2, m_objView.FindForm());
        }
        #endregion


        #region 作废
        /// <summary>
        /// 判断当前体检计划是否已作废
        /// </summary>
        /// <returns>
        /// true:已作废
        /// false:未作废
        /// </returns>
        internal bool m_blnIsInvalid()
        {
            // Without a bound, selected scheme the answer is false.
            DataGridView dgvScheme = this.m_objView.m_dgvScheme;
            if (dgvScheme == null || dgvScheme.Rows.Count == 0 || dgvScheme.SelectedRows == null || 
                dgvScheme.SelectedRows.Count == 0)
            { return false; }

            DataRowView selectedRowView = dgvScheme.SelectedRows[0].DataBoundItem as DataRowView;

            // The selected row counts as invalid only when status_int is 2; DBNull counts as 0,
            // the same rule that sets the delete button in m_mthSetViewByCheckSchmeTable.
            int p_nStatus = selectedRowView["status_int"] == DBNull.Value ? 0 : Convert.ToInt32(selectedRowView["status_int"]);
            if (p_nStatus == 2)//已完成
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
