/*
 * Fills a nurse-unit bed management form from a data-layer object. It loads the area list, the
 * department combo, the bed grid and the attachment grid, and opens the add and edit dialogs.
 * Set_GUI_Apperance must run first, because it stores the form that every other method reads. Bed
 * loading goes through m_mthGetAllBeds or m_mthGetBedsByAreaId: each keeps the raw table on the
 * form in m_dtbReulst and hands a DataView to m_mthBuildDgvData, which turns stored codes into
 * display text. The last two methods build XML from every grid row and send it through types
 * created by reflection from an assembly in the startup folder.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text;
using System.Reflection;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Bed.Dict.Gui
{
    /// <summary>
    /// Holds no state except the form reference; each method creates its own
    /// clsDclNurseUnitBedManage for data calls.
    /// </summary>
    class clsCtlNurseUnitBedManage : clsController_Base
    {
        /// <summary>
        /// Stays null until Set_GUI_Apperance runs, so calling any other member first throws
        /// NullReferenceException.
        /// </summary>
        private frmNurseUnitBedManage m_objViewer;

        /// <summary>
        /// 设定规则信息与界面的对应关系
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">界面</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException when the form passed in is not a
            // frmNurseUnitBedManage.
            m_objViewer = (frmNurseUnitBedManage)frmMDI_Child_Base_in;


            
        }

        /// <summary>
        /// 加载可用的护理单元
        /// </summary>
        public void m_mthLoadAreaID()
        {
            //list索引

            m_objViewer.lsvAreaInfo.Items.Clear();
            //定义一个存储取得科室信息的结构数组
            clsT_BSE_DEPTDESC_VO[] p_arrDeptDesc;

            // The search text is trimmed, upper-cased and has each single quote doubled before it
            // is placed inside the quoted LIKE patterns below; for example, input "ab' " becomes
            // "AB''" and matches codes or names starting with AB'.
            string p_strShotNo = m_objViewer.m_txtArea.Text.ToString().Trim().ToUpper().Replace("'", "''");
            //where子句
            String p_strWhereAccnt = " where attributeid = '0000003' and status_int = 1 and (shortno_chr like '" + p_strShotNo + "%' or deptname_vchr like '" + p_strShotNo + "%' or pycode_chr like '" + p_strShotNo + "%' or wbcode_chr like '" + p_strShotNo + "%')";

            //定义调用业务类的实例
            clsDclNurseUnitBedManage objDcl = new clsDclNurseUnitBedManage();
            //当调用业务类的m_lngGetAreaInfo方法去病区信息且返回值大于0,并且病区信息组的长度不为空
            if (objDcl.m_lngGetAreaInfo(p_strWhereAccnt, out p_arrDeptDesc) > 0 && p_arrDeptDesc.Length != 0)
            {
                // The list is filled only when the call returns a positive result and at least one
                // area. When nothing matches, the earlier Clear leaves it completely empty,
                // without even the whole-hospital row.
                m_objViewer.lsvAreaInfo.Items.Clear();
                // Row 0 is the 全院 entry with an empty code and an empty-string Tag; a real area
                // row carries its clsT_BSE_DEPTDESC_VO in Tag, so the Tag type tells the two
                // apart.
                ListViewItem item = new ListViewItem("");
                item.SubItems.Add("全院");
                item.Tag = "";
                m_objViewer.lsvAreaInfo.Items.Add(item);
                // Array element i lands at list row i + 1 because row 0 is the 全院 entry; with 3
                // areas the list ends with 4 rows.
                for (int i = 0; i < p_arrDeptDesc.Length; i++)
                {
                    //索引
                    item = new ListViewItem(p_arrDeptDesc[i].m_strCODE_VCHR); //挂号编码
                    item.SubItems.Add(p_arrDeptDesc[i].m_strDEPTNAME_VCHR); //病区名称
                    item.Tag = p_arrDeptDesc[i];
                    m_objViewer.lsvAreaInfo.Items.Add(item);
                    m_objViewer.lsvAreaInfo.Items[i + 1].Tag = p_arrDeptDesc[i];
                }
            }
        }

        /// <summary>
        /// 加载护理单元对应的科室
        /// </summary>
        public void m_mthGetDeptArrByNurseUnitID(string p_strNurseUnitID)
        {
            // Clearing first means a failed or empty lookup leaves no departments from a
            // previously chosen nurse unit.
            m_objViewer.m_cboDept.Items.Clear();
            //定义调用业务类的实例
            clsDclNurseUnitBedManage objDcl = new clsDclNurseUnitBedManage();
            clsT_BSE_DEPTDESC_VO[] p_arrDeptDesc;
            long lngRes = objDcl.m_lngGetDeptArrByNurseUnitID(p_strNurseUnitID, out p_arrDeptDesc);
            // A null array clears the combo again. A non-null array that is empty, or a
            // non-positive result, also leaves the combo empty, with no 全部 entry.
            if (p_arrDeptDesc != null)
            {
                if (lngRes > 0 && p_arrDeptDesc.Length != 0)
                {
                    // 全部 occupies index 0, so combo index k corresponds to element k - 1 of the
                    // array stored in Tag below; for example, index 2 is p_arrDeptDesc[1].
                    m_objViewer.m_cboDept.Items.Add("全部");
                    for (int i = 0; i < p_arrDeptDesc.Length; i++)
                    {
                        m_objViewer.m_cboDept.Items.Add(p_arrDeptDesc[i].m_strDEPTNAME_VCHR);
                    }
                    m_objViewer.m_cboDept.SelectedIndex = 0;
                    m_objViewer.m_cboDept.Tag = p_arrDeptDesc;
                }
            }
            else
            {
                m_objViewer.m_cboDept.Items.Clear();
            }

        }

        /// <summary>
        /// 获取所有的病床信息
        /// </summary>
        public void m_mthGetAllBeds()
        {
            // The grid is cleared before the query. If the call fails or returns no rows, the grid
            // stays empty while m_dtbReulst still holds the previously loaded table.
            clsDclNurseUnitBedManage objDCL = new clsDclNurseUnitBedManage();
            //清空已有的数据
            m_objViewer.m_dgvBedList.Rows.Clear();
            //临时存储返回的信息
            DataTable objResult;
            if (objDCL.m_lngGetAllBeds(out objResult) > 0 && objResult.Rows.Count > 0)
            {
                //数据集
                m_objViewer.m_dtbReulst = null;
                // m_dtbReulst keeps the unfiltered table, so m_mthModifyBed can later build
                // filtered views from it without querying again.
                m_objViewer.m_dtbReulst = objResult;
                DataView objDvw = new DataView(objResult);
                //加载到表格中
                m_mthBuildDgvData(objDvw);

            }

        }

        /// <summary>
        /// 获取病区的病床信息
        /// </summary>
        /// <param name="p_strNurseunitId">病区ID</param>
        public void m_mthGetBedsByAreaId(string p_strNurseunitId)
        {
            clsDclNurseUnitBedManage objDCL = new clsDclNurseUnitBedManage();
            //清空已有的数据
            m_objViewer.m_dgvBedList.Rows.Clear();
            //临时存储返回的信息
            DataTable objResult;
            // Same flow as m_mthGetAllBeds, but limited to one nurse unit id; the same empty-grid
            // and stale-table behaviour applies on failure.
            if (objDCL.m_lngGetBedsByAreaId(p_strNurseunitId, out objResult) > 0 && objResult.Rows.Count > 0)
            {
                //数据集
                m_objViewer.m_dtbReulst = null;
                m_objViewer.m_dtbReulst = objResult;
                DataView objDvw = new DataView(objResult);
                //调佣加载数据的接口
                m_mthBuildDgvData(objDvw);

               
            }
        }

        /// <summary>
        /// 加载数据到表格
        /// </summary>
        /// <param name="p_dvReulst">数据集</param>
        public void m_mthBuildDgvData(DataView p_dvReulst)
        {

            DataRowView drTem = null;
         
                    // Iterates the view rather than the table, so any RowFilter set by the caller
                    // decides which beds appear and in what order.
                    for (int j = 0; j < p_dvReulst.Count; j++)
                    {
                        drTem = p_dvReulst[j];//将数据结果集中的数据放到textbox里！
                        // Rows.Add with a string array fills cells by position, so each index must
                        // match the grid's column order. m_mthDeleteBed, for example, expects the
                        // STATUS_INT cell to hold the status text written at index 9.
                        string[] rows = new string[11];

                        rows[0] = drTem["BEDID_CHR"].ToString();
                        rows[1] = drTem["DEPTNAME_VCHR"].ToString();
                        // A database NULL comes back as DBNull.Value, whose ToString is the empty
                        // string, so a NULL default department also shows as "".
                        if (drTem["defaultdeptname"] != null)
                        {
                            rows[2] = drTem["defaultdeptname"].ToString();
                        }
                        else
                        {
                            rows[2] = "";
                        }
                        rows[3] = drTem["CODE_CHR"].ToString();

                        // Sex codes 1, 2 and 3 map to 男, 女 and 不限; any other value, including an
                        // empty one, shows as 婴儿床.
                        switch (drTem["SEX_INT"].ToString())
                        {
                            case "1":
                                rows[4] = "男";
                                break;
                            case "2":
                                rows[4] = "女";
                                break;
                            case "3":
                                rows[4] = "不限";
                                break;
                            default:
                                rows[4] = "婴儿床";
                                break;
                        }
                        rows[5] = drTem["Bed_charge_Name"].ToString();
                        rows[6] = drTem["Air_Chanrge_Name"].ToString();
                        // Only flags 0 and 1 get text; any other value leaves the column blank.
                        switch (drTem["AIRCHARGEFLG_INT"].ToString())
                        {
                            case "0":
                                rows[7] = "不收费";
                                break;
                            case "1":
                                rows[7] = "收费";
                                break;
                            default:
                                rows[7] = "";
                                break;
                        }

                        // Category codes 1 to 3 map to 开放, 加床 and 虚床; unknown codes show blank.
                        switch (drTem["CATEGORY_INT"].ToString())
                        {
                            case "1":
                                rows[8] = "开放";
                                break;
                            case "2":
                                rows[8] = "加床";
                                break;
                            case "3":
                                rows[8] = "虚床";
                                break;
                            default:
                                rows[8] = "";
                                break;
                        }

                        // Status codes 1 to 5 get their own labels. Any other value also shows as
                        // 空床, the same text as code 1, so m_mthDeleteBed treats such a bed as
                        // empty.
                        switch (drTem["STATUS_INT"].ToString())
                        {
                            case "1":
                                rows[9] = "空床";
                                break;
                            case "2":
                                rows[9] = "占床";
                                break;

                            case "3":
                                rows[9] = "预约";
                                break;
                            case "4":
                                rows[9] = "包房";
                                break;
                            case "5":
                                rows[9] = "预出院";
                                break;
                            default:
                                rows[9] = "空床";
                                break;
                        }
                        // The area id goes in the last of the 11 positions.
                        rows[10] = drTem["areaid_chr"].ToString();
                        //显示
                        m_objViewer.m_dgvBedList.Rows.Add(rows);
                    }


        }

        /// <summary>
        /// Returns the charge item's name, or an empty string when the lookup result is not
        /// positive.
        /// </summary>
        private string m_strGetItemNameById(string chargeItemId)
        {
            clsDclNurseUnitBedManage objDCL = new clsDclNurseUnitBedManage();
            clsChargeItem_VO objValue;
            //存储项目名称
            string strName = "";
            if (objDCL.m_lngGetChargeItemById(chargeItemId, out objValue) > 0)
            {
                strName = objValue.m_strItemName;
            }
            return strName;
        }
        /// <summary>
        /// 修改病床
        /// </summary>
        public void m_mthModifyBed()
        {
            //表格没有记录则不用修改
            if (m_objViewer.m_dgvBedList.SelectedRows.Count > 0)
            {

                // The selected position is saved before the dialog opens, because the reload below
                // clears and rebuilds the grid. Reselecting the same index finds the same bed only
                // if the rebuilt order and filter match.
                int p_intModifyRow = m_objViewer.m_dgvBedList.SelectedRows[0].Index;

                // The edit dialog receives the selected row's bed id, with null as its second
                // argument.
                Form objfrm = new frmNurseUnitBedInfo(m_objViewer.m_dgvBedList.SelectedRows[0].Cells["BEDID_CHR"].Value.ToString(), null);
                objfrm.ShowDialog();
                // Only an OK result triggers a reload; any other result leaves the grid and
                // selection untouched.
                if (objfrm.DialogResult == DialogResult.OK)
                {
                    // A null Tag on the area box means no nurse unit is chosen, so all beds are
                    // reloaded instead of one unit's beds.
                    if (m_objViewer.m_txtArea.Tag == null)
                    {
                        m_mthGetAllBeds();
                    }
                    else
                    {
                        //病区ID
                        string p_strNurseunitId = m_objViewer.m_txtArea.Tag.ToString();
                        //获取病区的病床信息
                        m_mthGetBedsByAreaId(p_strNurseunitId);
                        // Under the belratix setting, the freshly loaded table is filtered again
                        // by the department combo. 全部 rebuilds from the full table; any other text
                        // keeps only rows whose defaultdeptname equals that text.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.belratix)
                        {
                            if (m_objViewer.m_cboDept.Text.ToString() == "全部")
                            {
                                DataView objDvw = new DataView(m_objViewer.m_dtbReulst);
                                m_objViewer.m_dgvBedList.Rows.Clear();
                                m_mthBuildDgvData(objDvw);
                            }
                            else
                            {
                                DataView objDvw = new DataView(m_objViewer.m_dtbReulst);
                                // The combo text is quoted inside the filter expression; text 内科
                                // gives defaultdeptname='内科'.
                                objDvw.RowFilter = "defaultdeptname='" + m_objViewer.m_cboDept.Text.ToString() + "'";
                                m_objViewer.m_dgvBedList.Rows.Clear();
                                m_mthBuildDgvData(objDvw);
                            }
                        }
                    }


                    //选中就要改的行
                    if (m_objViewer.m_dgvBedList.Rows.Count > p_intModifyRow)
                    {
                        // A row count greater than the saved index guarantees that both row 0 and
                        // the saved row exist. Row 0 is deselected before the saved position is
                        // selected.
                        m_objViewer.m_dgvBedList.Rows[0].Selected = false;
                        m_objViewer.m_dgvBedList.Rows[p_intModifyRow].Selected = true;

                    }


                }

            }
        }

        /// <summary>
        /// 新增病床
        /// </summary>
        public void m_mthAddBed()
        {
            string p_strNurseUnitID;
            // A null Tag is treated the same as an empty one.
            if (m_objViewer.m_txtArea.Tag == null)
            {
                p_strNurseUnitID = "";
            }
            else
            {
                p_strNurseUnitID = m_objViewer.m_txtArea.Tag.ToString();
            }
            // An empty nurse-unit id or "%" means no single nurse unit is chosen, so adding is
            // refused with a prompt and no dialog opens.
            if (p_strNurseUnitID == "" || p_strNurseUnitID == "%")
            {
                MessageBox.Show("请选择护理单元!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
 
                return;
            }
            // The dialog gets the nurse-unit id, and its name box is prefilled from the area box
            // before it is shown.
            frmNurseUnitBedInfo objfrm = new frmNurseUnitBedInfo(p_strNurseUnitID);
            objfrm.m_txtNurseunitName.Text = m_objViewer.m_txtArea.Text;
            objfrm.ShowDialog();
            // After OK, only that unit's beds are reloaded; the department filter applied in
            // m_mthModifyBed is not reapplied here.
            if (objfrm.DialogResult == DialogResult.OK)
            {

                //获取病区的病床信息
                m_mthGetBedsByAreaId(p_strNurseUnitID);
            }

        }


        /// <summary>
        /// 注销删除病床
        /// </summary>
        public void m_mthDeleteBed()
        {

            // Without a selected row nothing happens and no prompt is shown.
            if (m_objViewer.m_dgvBedList.SelectedRows.Count > 0)
            {
                #region "业务判断提示"
                // This compares the displayed status text written by m_mthBuildDgvData, so beds
                // with unknown status codes, shown as 空床, can still be deleted.
                if (m_objViewer.m_dgvBedList.SelectedRows[0].Cells["STATUS_INT"].Value.ToString() != "空床")
                {
                    MessageBox.Show("该病床已经安排了病人，不能删除。", "提示");
                    return;
                }
                //提示用户是否删除
                string strBedCode = m_objViewer.m_dgvBedList.SelectedRows[0].Cells["CODE_CHR"].Value.ToString();
                // The default button is Button2 (No), so pressing Enter cancels the deletion.
                if (MessageBox.Show("你真的要删除床位 " + strBedCode + " 吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }                //注销时的病床ID
                // On a successful delete only the selected grid row is removed, without a reload;
                // m_dtbReulst still contains that bed until the next load.
                string p_strBedID = m_objViewer.m_dgvBedList.SelectedRows[0].Cells["BEDID_CHR"].Value.ToString();
                #endregion

                #region "业务逻辑"
                //定义调用业务类的实例
                clsDclNurseUnitBedManage objDCL = new clsDclNurseUnitBedManage();
                //调用删除病床信息的方法
                if (objDCL.m_lngDeleteBed(p_strBedID) > 0)
                {

                    //获取选中行的索引
                    int index = m_objViewer.m_dgvBedList.SelectedRows[0].Index;
                    //执行删除操作
                    m_objViewer.m_dgvBedList.Rows.RemoveAt(index);
                }
                #endregion
            }
        }

        /// <summary>
        /// 获取病床的附属费用信息
        /// </summary>
        internal void m_mthSetBedAttachInfo()
        {
            // Cleared first, so with no selected bed or no attachment rows the attachment grid
            // ends empty.
            m_objViewer.m_dgvAttach.Rows.Clear();

            if (m_objViewer.m_dgvBedList.SelectedRows.Count > 0)
            {
                //所选中病床的ID
                string p_strBedId = m_objViewer.m_dgvBedList.SelectedRows[0].Cells["bedid_chr"].Value.ToString();


                #region 调用业务获取对应该病床的附属费用，存储于objResult
                //定义调用业务类的实例
                clsDclNurseUnitBedManage objDCL = new clsDclNurseUnitBedManage();
                //存储附属费用的临时容器
                DataTable objResult;
                // A single array is refilled for each row; Add copies the string values into the
                // new row's cells, so later refills do not change rows already added. The charge
                // flag is shown as its raw value, not mapped to text.
                if (objDCL.m_lngGetAttachInfoByBedId(p_strBedId, out objResult) > 0 && objResult.Rows.Count > 0)
                {
                    //存储附属费用的收费项目名称和附属装态（是否收费）
                    string[] rows = new string[2];
                    //容器中有几个附属费用就循环几次
                    for (int i = 0; i < objResult.Rows.Count; i++)
                    {
                        //收费项目名称
                        rows[0] = objResult.Rows[i]["itemname_vchr"].ToString();
                        //附属费用状态
                        rows[1] = objResult.Rows[i]["chargeflag_int"].ToString();
                        //显示
                        m_objViewer.m_dgvAttach.Rows.Add(rows);
                    }
                }
                #endregion
            }
        }
        #region 医保接口
        /// <summary>
        /// Returns the result of m_strSendAndGetResult unchanged.
        /// </summary>
        public bool m_thUploadBedInfo()
        {
            bool p_blnIsSuccess = false;

            p_blnIsSuccess = m_strSendAndGetResult();

            return p_blnIsSuccess;
        }
        public bool m_strSendAndGetResult()
        {

            // This control XML is passed as the last argument of the interface call;
            // m_thStopUseBedInfo builds the same one.
            StringBuilder p_sbXmlPara = new StringBuilder(256);

            p_sbXmlPara.Append("<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\" ?>");
            p_sbXmlPara.Append("<control>");
            p_sbXmlPara.Append("<yab003>" + "0000" + "</yab003>"); //区县编号6位    
            p_sbXmlPara.Append("</control>");






            StringBuilder pstrInput = new StringBuilder(256);
            // These five objects are passed by ref to receive the call's outputs; only
            // p_strXmlRsot is read afterwards.
            object p_strXmlCbxx = new object();
            object p_strXmlCwxx = new object();
            object p_strXmlRsot = new object();
            object p_strXmlRsin = new object();
            object p_strXmlMessage = new object();
            string p_strBedTotalNum = string.Empty;

            clsDclNurseUnitBedManage dalBll = new clsDclNurseUnitBedManage();
            // The total bed count is written into yke409. The call's return value is not checked,
            // so on failure the string keeps its empty start value and the element is empty.
            dalBll.m_lngGetBedTotalNum(out p_strBedTotalNum);

            pstrInput.Clear();
            pstrInput.Append("<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\" ?>");
            pstrInput.Append("<data>");
            pstrInput.Append("<datasetyyjbxx>");
            pstrInput.Append("<yke409>" + p_strBedTotalNum + "</yke409>");
            pstrInput.Append("</datasetyyjbxx>");
            DataTable dtstr = new DataTable();
            dynamic p_objCallYBInterface;
            // The assembly is loaded from the startup folder on every call. LoadFrom throws if the
            // file is missing, and CreateInstance returns null for an unknown type name, which
            // makes the later dynamic calls throw; nothing here catches either case.
            Assembly p_objAssembly = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Ins.GYYB_YH.Gui.dll");
            p_objCallYBInterface = p_objAssembly.CreateInstance("jalmeDor.Ins.GYYB_YH.Gui.clsCtl_Common");
            dtstr = p_objCallYBInterface.m_mthGetYiBaoCodeInfoByTypeEx("yke411");
            dtstr = p_objCallYBInterface.m_mthGetYiBaoCodeInfoByTypeEx("YKE414");
            pstrInput.Append("<datasetcw>");
            // One row element is written for each row currently in the grid, so which beds are
            // sent depends on the last load and department filter.
            for (int i = 0; i < m_objViewer.m_dgvBedList.Rows.Count; i++)
            {
                pstrInput.Append("<row>");
                // An empty charge item id is sent as 0. A cell whose Value is null throws
                // NullReferenceException on ToString.
                if (string.IsNullOrEmpty(m_objViewer.m_dgvBedList.Rows[i].Cells["CHARGEITEMID_CHR"].Value.ToString()) == true)
                {
                    pstrInput.Append("<yke410>0</yke410>");
                }
                else
                {
                    pstrInput.Append("<yke410>" + m_objViewer.m_dgvBedList.Rows[i].Cells["CHARGEITEMID_CHR"].Value.ToString() + "</yke410>");
                }

                pstrInput.Append("<yke411>3</yke411>");
                pstrInput.Append("<yke414>02010600</yke414>");
                pstrInput.Append("<yke506>" + m_objViewer.m_dgvBedList.Rows[i].Cells["DefaultDeptID"].Value.ToString() + "</yke506>");
                pstrInput.Append("<yke412>" + m_objViewer.m_dgvBedList.Rows[i].Cells["DEPTNAME_VCHR"].Value.ToString() + "</yke412>");
                pstrInput.Append("<yke413>" + m_objViewer.m_dgvBedList.Rows[i].Cells["CODE_CHR"].Value.ToString() + "</yke413>");
                pstrInput.Append("<aae013></aae013>");
                // The logged-in employee name is written with a trailing space, and the timestamp
                // uses the local clock in yyyy-MM-dd HH:mm:ss form.
                pstrInput.Append("<aae011>" + clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName + " </aae011>");
                pstrInput.Append("<aae036>" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "</aae036>");
                pstrInput.Append("</row>");
            }


            pstrInput.Append("</datasetcw>");
            pstrInput.Append("</data>");




            // A second type from the same assembly performs the call with function code "100";
            // m_thStopUseBedInfo uses "101".
            p_objCallYBInterface = p_objAssembly.CreateInstance("jalmeDor.Ins.GYYB_YH.Gui.clsInsGYYBPublic");
            long p_lngRes = p_objCallYBInterface.m_lngCallYBInfterfaceExt("100", pstrInput.ToString(), ref p_strXmlCbxx, ref p_strXmlCwxx, ref p_strXmlRsot, ref p_strXmlRsin, ref p_strXmlMessage, p_sbXmlPara.ToString());

            // The request XML and the returned p_strXmlRsot are written through LogError whether
            // or not the call succeeded.
            new clsLogText().LogError("床位信息上传记录:" + pstrInput.ToString() + "\r\n 返回：" + p_strXmlRsot);
            // Success requires a positive return code and a p_strXmlRsot that is non-null with a
            // non-empty string form; anything else returns false.
            if (p_lngRes > 0 && p_strXmlRsot != null && string.IsNullOrEmpty(p_strXmlRsot.ToString()) == false)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Uses the same control XML, assembly loading and logging as m_strSendAndGetResult, but
        /// sends function code "101". Its data block has no datasetyyjbxx section.
        /// </summary>
        public bool m_thStopUseBedInfo()
        {

            StringBuilder p_sbXmlPara = new StringBuilder(256);

            p_sbXmlPara.Append("<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\" ?>");
            p_sbXmlPara.Append("<control>");
            p_sbXmlPara.Append("<yab003>" + "0000" + "</yab003>"); //区县编号6位    
            p_sbXmlPara.Append("</control>");






            StringBuilder pstrInput = new StringBuilder(256);
            object p_strXmlCbxx = new object();
            object p_strXmlCwxx = new object();
            object p_strXmlRsot = new object();
            object p_strXmlRsin = new object();
            object p_strXmlMessage = new object();
            string p_strBedTotalNum = string.Empty;

            clsDclNurseUnitBedManage dalBll = new clsDclNurseUnitBedManage();
            dalBll.m_lngGetBedTotalNum(out p_strBedTotalNum);

            pstrInput.Clear();
            pstrInput.Append("<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\" ?>");
            pstrInput.Append("<data>");

            DataTable dtstr = new DataTable();
            dynamic p_objCallYBInterface;
            Assembly p_objAssembly = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Ins.GYYB_YH.Gui.dll");
            p_objCallYBInterface = p_objAssembly.CreateInstance("jalmeDor.Ins.GYYB_YH.Gui.clsCtl_Common");
            dtstr = p_objCallYBInterface.m_mthGetYiBaoCodeInfoByTypeEx("yke411");
            dtstr = p_objCallYBInterface.m_mthGetYiBaoCodeInfoByTypeEx("YKE414");
            pstrInput.Append("<datasetcw>");
            for (int i = 0; i < m_objViewer.m_dgvBedList.Rows.Count; i++)
            {
                // Each row carries only yke414, yke506, yke413, aae011 and aae036, taken from the
                // grid, the login info and the current time as in the upload method.
                pstrInput.Append("<row>");

                pstrInput.Append("<yke414>02010600</yke414>");
                pstrInput.Append("<yke506>" + m_objViewer.m_dgvBedList.Rows[i].Cells["DefaultDeptID"].Value.ToString() + "</yke506>");
                pstrInput.Append("<yke413>" + m_objViewer.m_dgvBedList.Rows[i].Cells["CODE_CHR"].Value.ToString() + "</yke413>");
                pstrInput.Append("<aae011>" + clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName + " </aae011>");
                pstrInput.Append("<aae036>" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "</aae036>");
                pstrInput.Append("</row>");
            }


            pstrInput.Append("</datasetcw>");
            pstrInput.Append("</data>");


            p_objCallYBInterface = p_objAssembly.CreateInstance("jalmeDor.Ins.GYYB_YH.Gui.clsInsGYYBPublic");
            // Same call signature as the upload; only the function code and the request body
            // differ.
            long p_lngRes = p_objCallYBInterface.m_lngCallYBInfterfaceExt("101", pstrInput.ToString(), ref p_strXmlCbxx, ref p_strXmlCwxx, ref p_strXmlRsot, ref p_strXmlRsin, ref p_strXmlMessage, p_sbXmlPara.ToString());

            new clsLogText().LogError("床位信息上传记录:" + pstrInput.ToString() + "\r\n 返回：" + p_strXmlRsot);
            // The same success rule as the upload method: a positive code and a non-empty
            // p_strXmlRsot.
            if (p_lngRes > 0 && p_strXmlRsot != null && string.IsNullOrEmpty(p_strXmlRsot.ToString()) == false)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        #endregion
    }
}
