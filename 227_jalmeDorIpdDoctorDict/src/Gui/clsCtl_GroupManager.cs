/*
 * Drives the order-group editing form: it searches group headers and their detail rows through
 * clsDcl_OrderGroupManager, turns each detail row into a clsBIHOrder kept in the Tag of a
 * detail-grid row, and writes that order's fields back into the grid cells. Editing goes through
 * GetTheRowOrder, which finds the order from the viewer's current cell (m_Cell). The dictionary,
 * usage, frequency, sample and part pickers change that order, and SetTheOrderGetMoust recomputes
 * its total and single dispensed quantities. Saving checks every tagged row, marks the parent row
 * of each shared recipe number, converts the orders back into detail objects and sends them with
 * the header. Category, frequency and usage lookups are cached in hashtables, so
 * m_Loadm_lngGetOrderCate and SetSPECORDERCATE must run before any method that reads m_htOrderCate
 * or m_objSpecateVo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

using jalmeDor;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Base.ValueObject;
using System.Linq;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.Doctor.Dict.Svc;
using System.Drawing;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ipd.Doctor.Dict.Gui
{
    /// <summary>
    /// 组套管理器
    /// </summary>
    public class clsCtl_GroupManager : clsController_Base
    {
        /// <summary>
        /// 医嘱列表类别
        /// </summary>
        public System.Collections.Hashtable m_htOrderCate = new Hashtable();

        /// <summary>
        /// 业务管理
        /// </summary>
        clsDcl_OrderGroupManager m_objManager;

        string p_strOldFindString = "";
        //医嘱类别
        private string m_strOrderCateID = "";

        /// <summary>
        /// 暂时存储组套明细
        /// </summary>
        System.Data.DataTable m_dtGroupDetail;

        /// <summary>
        /// 科室数组
        /// </summary>
        jalmeDor.Ipd.ValueObject.clsBIHArea[] objAreaAllItemArr;

        /// <summary>
        /// 给药方式
        /// </summary>
        jalmeDor.Ipd.ValueObject.clsBSEUsageType[] arrType;

        int m_intChangeRownum;

        /// <summary>
        /// 领量计算方式 0执行控制 1规则计数
        /// </summary>
        public int m_intTypePControl;

        /// <summary>
        /// 执行频率
        /// </summary>
        private clsAIDRecipeFreq m_objTempFreq;

        /// <summary>
        /// 暂存用法对象
        /// </summary>
        public Hashtable m_htTempUsage;

        /// <summary>
        /// 暂存执行频率对象
        /// </summary>
        public Hashtable m_htTempFreq;

        /// <summary>
        /// Special category settings loaded by SetSPECORDERCATE. Its medicine category IDs feed the
        /// dictionary search, the days and quantity branches and the validations, and its
        /// m_strCONFREQID_CHR frequency makes a single dose the whole quantity. Nearly every edit
        /// path dereferences it, so it must be loaded before the grid is used.
        /// </summary>
        public clsSPECORDERCATE m_objSpecateVo;

        /// <summary>        
        /// 医嘱列表数组
        /// </summary>
        public clsT_aid_bih_ordercate_VO[] m_objItemArr;

        /// <summary>
        /// 组套对象
        /// </summary>
        public clsT_aid_bih_ordergroup_VO m_objGroupVo;

        #region 构造函数

        /// <summary>
        /// Every lookup, search, save and delete in this controller goes through the one manager
        /// created here.
        /// </summary>
        public clsCtl_GroupManager()
        {
            m_objManager = new clsDcl_OrderGroupManager();
        }


        #endregion

        #region 继承
        /// <summary>
        /// 获得窗体
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The base class receives the form first; the cast below then gives this controller
            // typed access to the grid, text boxes and lists that every other method uses, so this
            // override must run before any of them.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmGroupManager)frmMDI_Child_Base_in;

        }


        #endregion

        #region 根据输入条件找到对应医嘱 选择对应医嘱 进入编辑状态
        /// <summary>
        /// The picker dialog is created by reflection in GetOrderName, so its members are bound at
        /// run time; a renamed property on that form only fails when this code reaches it.
        /// </summary>
        dynamic objCtlRank;
        frmGroupManager m_objViewer;
        /// <summary>
        /// 选择医嘱
        /// </summary>
        /// <param name="strFindCode"></param>
        internal void GetOrderName(string strFindCode)
        {
            System.Windows.Forms.ListView lvwList = new ListView();
            // Blank or whitespace-only search text returns at once, without a query and without a
            // message.
            if (strFindCode.Trim().Equals(""))
            {
                return;
            }
            clsBIHOrder order = GetTheRowOrder();
            // When the cell's edited text already equals the name of the order on this row, that
            // item is already chosen, so no search runs; for example, confirming an unchanged name
            // does not reopen the picker.
            if (m_objViewer.m_Cell.EditedFormattedValue != null && !order.m_strName.Trim().Equals("")
                && order.m_strName.Trim().Equals(m_objViewer.m_Cell.EditedFormattedValue.ToString().Trim()))
            {
                return;
            }
            ArrayList arlListviewitem = new ArrayList();
            lvwList.Items.Clear();
            DataSet objDsResult = new DataSet();
            //按类型查询
            int intClass = m_objViewer.seachClass.SelectedIndex;
            //组套查询
            string strGroupid = "";

            clsBIHOrderDic[] arrDic = null;
            long lngRes = 0;

            //检验 检查不查询
            string[] strDefaultNoSearchCatetory = new string[2];
            // The two category IDs come from m_objSpecateVo, so it must be loaded before this
            // runs; they are passed to the lookup as its no-search category list.
            strDefaultNoSearchCatetory[0] = m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR.Trim();
            strDefaultNoSearchCatetory[1] = m_objSpecateVo.m_strMID_MEDICINE_CHR.Trim();

            // The search mode is the selected index of seachClass, and the group ID passed is
            // always empty here. The matching dictionary entries come back in arrDic and the
            // charge data set in objDsResult.
            lngRes = m_objManager.m_lngGetOrderDicCharge(strFindCode, intClass, strGroupid, true, 2, strDefaultNoSearchCatetory, null, out arrDic, out objDsResult);

            if (lngRes > 0 && arrDic != null && arrDic.Length > 0)
            {
                for (int i = 0; i < arrDic.Length; i++)
                {
                    string strCode = arrDic[i].m_strUserCode;


                    // The code column shows the code that matches the search mode: no selection
                    // (-1) and 0 show the pinyin code, 1 the wubi code, 2 the item name, and 3 or
                    // any other index keeps the user code set above.
                    switch (intClass)
                    {
                        case -1:
                            strCode = arrDic[i].m_strPYCode;
                            break;
                        case 0://检索拼音码	   
                            strCode = arrDic[i].m_strPYCode;
                            break;
                        case 1:// 五笔码	
                            strCode = arrDic[i].m_strWBCode;
                            break;
                        case 2://按医嘱名称检索
                            strCode = arrDic[i].m_strName;
                            break;
                        case 3://基本药
                            strCode = arrDic[i].m_strUserCode;
                            break;
                    }

                    // The item text is the 1-based position in the results. The sub-items follow
                    // in a fixed order: code, name, common name, spec, price with four decimals,
                    // dosage unit and the stock-flag column.
                    ListViewItem listItem = new ListViewItem(System.Convert.ToString(i + 1), 1);
                    listItem.SubItems.Add(strCode);
                    listItem.SubItems.Add(arrDic[i].m_strName);
                    listItem.SubItems.Add(arrDic[i].m_strITEMCOMMNAME_VCHR);
                    listItem.SubItems.Add(arrDic[i].m_strSpec);
                    listItem.SubItems.Add(arrDic[i].m_dmlPrice.ToString("0.0000"));
                    listItem.SubItems.Add(arrDic[i].m_strDosageUnit);
                    // Only items with source type 1 can show the out-of-stock mark in red. Every
                    // other item still gets an empty last column, so all items have the same
                    // number of sub-items.
                    if (arrDic[i].m_intITEMSRCTYPE_INT == 1)
                    {
                        if (arrDic[i].m_intIPNOQTYFLAG_INT == 1)
                        {
                            listItem.SubItems.Add("缺药");
                            listItem.ForeColor = Color.Red;
                        }
                        else
                        {
                            listItem.SubItems.Add("");
                        }
                    }
                    else
                    {
                        listItem.SubItems.Add("");
                    }
                    // The Tag keeps the dictionary entry, which OrderNameSelectItem later reads
                    // back from the item chosen in the dialog.
                    listItem.Tag = arrDic[i];

                    arlListviewitem.Add(listItem);
                }

            }

            if (arlListviewitem.Count > 0)
            {
                System.Windows.Forms.ListViewItem[] lviDicItem = (System.Windows.Forms.ListViewItem[])arlListviewitem.ToArray(typeof(System.Windows.Forms.ListViewItem));
                lvwList.Visible = false;

                // The picker form is loaded from Ipd.Doctor.Gui.dll in the application's startup
                // folder and created by its full type name. The items, the special-category object
                // and, when present, the charge data set are handed to it as dynamic properties.
                System.Reflection.Assembly asm = System.Reflection.Assembly.LoadFrom(Application.StartupPath + @"\Ipd.Doctor.Gui.dll");
                objCtlRank = asm.CreateInstance("jalmeDor.Ipd.Doctor.Gui.frmChargeList");
                objCtlRank.m_objSPECORDERCATE = m_objSpecateVo;
                objCtlRank.arrItem = lviDicItem;

                if (objDsResult != null && objDsResult.Tables.Count > 0)
                {
                    objCtlRank.m_dsDicChargeSet = objDsResult;
                }
                // Only an OK result applies the chosen item, which the dialog exposes as
                // m_lviSItem. In both cases the dialog is hidden rather than closed here.
                if (objCtlRank.ShowDialog(m_objViewer) == DialogResult.OK)
                {
                    objCtlRank.Hide();
                    OrderNameSelectItem(objCtlRank.m_lviSItem);
                }
                else
                {
                    objCtlRank.Hide();

                }
            }
            else
            {
                // With no matches, a message is shown and the order-name text is selected, so the
                // next typing replaces it.
                MessageBox.Show("没有找到对应的医嘱，请输入其它的查询条件", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_objViewer.m_txtOrderName.SelectAll();
            }
        }

        /// <summary>
        /// 名称自动查询选中项
        /// </summary>
        /// <param name="lviSelected"></param>
        private void OrderNameSelectItem(ListViewItem lviSelected)
        {
            // A null selection, a null Tag or a Tag that is not a dictionary entry changes
            // nothing. Focus still returns to the grid whenever an item was passed.
            if (lviSelected != null)
            {
                if (lviSelected.Tag == null)
                {
                    return;
                }
                if (lviSelected.Tag is clsBIHOrderDic)
                {
                    clsBIHOrderDic dic = (clsBIHOrderDic)lviSelected.Tag;

                    DataGridViewCell cell = m_objViewer.m_Cell;

                    if (cell != null)
                    {
                        // The cell shows the dictionary name, and its Tag keeps the dictionary
                        // entry itself.
                        cell.Value = dic.m_strName;
                        cell.Tag = dic;
                    }
                    //根据医嘱的选择项自动展开其它的项
                    clsBIHOrder order = GetTheRowOrder();
                    // The order of these calls matters. ShowOrderDic first copies frequency,
                    // usage, dosage and units from the dictionary. SetTheOrderGetMoust then
                    // computes the quantities from those values, and SetTheOrderNeelFeel reads the
                    // usage ID just set. The cells are not rewritten here; BindTheOrderToView does
                    // that.
                    ShowOrderDic(dic, ref order);
                    SetTheOrderGetMoust(ref order);
                    SetTheOrderNeelFeel(ref order);
                }
                this.m_objViewer.m_dtvGroupDetail.Focus();
            }
        }

        #endregion

        #region 根据医嘱字典回填医嘱属性

        /// <summary>
        /// Returns the order held in the Tag of the row that contains m_Cell, so m_Cell must point
        /// at a detail-grid cell. A row without an order gets a new one on first use, with the next
        /// free recipe number, and the order is stored in the row's Tag so later calls return the
        /// same object.
        /// </summary>
        public clsBIHOrder GetTheRowOrder()
        {
            clsBIHOrder order = null;
            DataGridViewRow row = m_objViewer.m_dtvGroupDetail.Rows[m_objViewer.m_Cell.RowIndex];
            if (row.Tag is clsBIHOrder)
            {
                order = (clsBIHOrder)row.Tag;
            }

            if (order == null)
            {
                order = new clsBIHOrder();
                order.m_intRecipenNo = GetMaxRecipenNo();
                row.Tag = order;
            }
            return order;
        }

        /// <summary>
        /// Scans every row and returns the highest recipe number found plus one. Rows without an
        /// order are ignored, and an empty grid gives 1. For example, rows numbered 1, 1 and 3 give
        /// 4. GetTheRowOrder calls this before it tags the new row, so that row does not count.
        /// </summary>
        public int GetMaxRecipenNo()
        {
            int recipeno = 0;
            for (int i = 0; i < m_objViewer.m_dtvGroupDetail.RowCount; i++)
            {
                DataGridViewRow row = m_objViewer.m_dtvGroupDetail.Rows[i];
                if (row.Tag is clsBIHOrder && ((clsBIHOrder)row.Tag).m_intRecipenNo > recipeno)
                {
                    recipeno = ((clsBIHOrder)row.Tag).m_intRecipenNo;
                }
            }
            return recipeno + 1;
        }

        /// <summary>
        /// 根据医嘱字典回填医嘱属性
        /// </summary>
        /// <param name="objDic"></param>
        /// <param name="order"></param>
        public void ShowOrderDic(clsBIHOrderDic objDic, ref clsBIHOrder order)
        {
            //获得新的包装系数
            order.m_dmlPACKQTY_DEC = objDic.m_dmlPACKQTY_DEC;
            // Copies the dictionary entry onto the order: identity, name, frequency, usage,
            // dosage, units, sample and part. Execute type, days, attach times, recipe number and
            // remark are not touched, so choosing a new item on a row keeps them.
            order.m_strOrderDicID = objDic.m_strOrderDicID;
            order.m_strOrderDicCateID = objDic.m_strOrderCateID;
            order.m_strName = objDic.m_strName;

            // Both lookups return an empty object instead of null when the ID is not cached, so
            // the field reads below do not fail on an unknown ID.
            clsAIDRecipeFreq objFreq = GetFreqVoByFreqID(objDic.m_strFREQID_CHR);
            clsBSEUsageType objUsage = GetUsageVoByUsageID(objDic.m_strUsageID_chr);

            order.m_strExecFreqID = objFreq.m_strFreqID;
            order.m_strExecFreqName = objFreq.m_strFreqName;
            order.m_strDosetypeID = objUsage.m_strUsageID;
            order.m_strDosetypeName = objUsage.m_strUsageName;
            // Dosage and dosage rate both take the dictionary's m_dmlDosageRate, so a new item
            // starts with one use unit as its dosage; for example, a rate of 0.25 gives dosage
            // 0.25 and rate 0.25.
            order.m_dmlDosage = objDic.m_dmlDosageRate;
            order.m_dmlDosageRate = objDic.m_dmlDosageRate;

            order.m_strDosageUnit = objDic.m_strDosageUnit;
            // Use and get units always end up equal. For source type 1 they are the trimmed
            // m_strUseUnit when IPCHARGEFLG is 1, and ITEMOPUNIT otherwise. For any other source
            // type they are the item's own ITEMUNIT.
            if (objDic.m_intITEMSRCTYPE_INT == 1)//药品
            {
                if (objDic.m_intIPCHARGEFLG_INT == 1)//入库医嘱 取 最小单位
                {
                    order.m_strUseunit = objDic.m_strUseUnit.Trim();
                    order.m_strGetunit = objDic.m_strUseUnit.Trim();
                }
                else
                {//其他取 总发药单位
                    order.m_strUseunit = objDic.m_strITEMOPUNIT_CHR;
                    order.m_strGetunit = objDic.m_strITEMOPUNIT_CHR;
                }
            }
            else
            {//医嘱自身带的单位
                order.m_strUseunit = objDic.m_strITEMUNIT_CHR;
                order.m_strGetunit = objDic.m_strITEMUNIT_CHR;

            }
            // The sample and part IDs and names are copied trimmed, so the later checks and
            // displays see them without padding.
            order.m_strSAMPLEID_VCHR = objDic.m_strSAMPLEID_VCHR.ToString().Trim();
            order.m_strSAMPLEName_VCHR = objDic.m_strSAMPLE_NAME.ToString().Trim();
            order.m_strPARTID_VCHR = objDic.m_strPARTID_VCHR.ToString().Trim();
            order.m_strPARTNAME_VCHR = objDic.m_strPART_NAME.ToString().Trim();
        }

        #endregion

        #region 把医嘱显示给页面 如果医嘱有变化就重新显示出来
        /// <summary>
        /// 把医嘱显示给页面 如果医嘱有变化就重新显示出来
        /// </summary>
        internal void BindTheOrderToView()
        {
            // Rewrites the cells of the current row from its order. This overload does not touch
            // the stop and stock columns, the execution times or the remark; the overload that
            // takes a detail object writes those.
            clsBIHOrder order = GetTheRowOrder();

            // The category comes from the cache by the order's category ID. It is null when the
            // cache is not loaded or the ID is unknown; in that case the method column stays blank
            // and all quantity columns are written.
            clsT_aid_bih_ordercate_VO m_objOrderCate = (clsT_aid_bih_ordercate_VO)m_htOrderCate[order.m_strOrderDicCateID];

            DataGridViewRow row = m_objViewer.m_dtvGroupDetail.Rows[m_objViewer.m_Cell.RowIndex];
            row.Cells["dtv_RecipeNo"].Value = order.m_intRecipenNo.ToString();
            // Execute type 1 shows long-term (长期), 2 temporary (临时) and 3 take-home (带药). Any
            // other value, including 0 on a new order, falls back to long-term.
            string value = "长期";
            switch (order.m_intExecuteType)
            {
                case 1:
                    value = "长期";
                    break;
                case 2:
                    value = "临时";
                    break;
                case 3:
                    value = "带药";
                    break;
            }
            row.Cells["dtv_ExecuteType"].Value = value;
            row.Cells["dtv_Name"].Value = order.m_strName;

            #region 标本/部位

            // The method column depends on the category's view name: 检验 shows the sample name, 检查
            // the part name, and 文字医嘱 the literal text 文字医嘱. Any other category shows nothing.
            string m_strMethod = "";
            if (m_objOrderCate != null)
            {
                if (m_objOrderCate.m_strVIEWNAME_VCHR.ToString().Trim().Equals("检验"))
                {
                    m_strMethod = order.m_strSAMPLEName_VCHR;
                }
                if (m_objOrderCate.m_strVIEWNAME_VCHR.ToString().Trim().Equals("检查"))
                {
                    m_strMethod = order.m_strPARTNAME_VCHR;
                }
                if (m_objOrderCate.m_strVIEWNAME_VCHR.ToString().Trim().Equals("文字医嘱"))
                {
                    m_strMethod = "文字医嘱";
                }
            }
            row.Cells["dtv_method"].Value = m_strMethod;
            #endregion
            // Free-text orders stop here, so their dosage, usage, frequency, quantity and flag
            // cells keep whatever they held before.
            if (m_objOrderCate != null && m_objOrderCate.m_strVIEWNAME_VCHR.ToString().Trim().Equals("文字医嘱"))
            {
                //文字医嘱 不要求填写剂量
                return;
            }
            // Number and unit are joined with no space; for example, dosage 0.5 with unit g shows
            // 0.5g. The quantity cell below is built the same way from m_dmlGet and the get unit.
            row.Cells["dtv_Dosage"].Value = order.m_dmlDosage.ToString()
                + order.m_strDosageUnit;

            row.Cells["dtv_UseType"].Value = order.m_strDosetypeName;
            row.Cells["dtv_Freq"].Value = order.m_strExecFreqName;

            //领量
            row.Cells["dtv_Get"].Value = order.m_dmlGet.ToString()
                + order.m_strGetunit;

            // The days column checks the category first. An order in the m_strMID_MEDICINE_CHR
            // category shows its count with 服, otherwise a take-home order (type 3) shows it with
            // 天, and every other order shows nothing.
            if (order.m_strOrderDicCateID.Equals(m_objSpecateVo.m_strMID_MEDICINE_CHR))
            {
                row.Cells["dtv_OUTGETMEDDAYS"].Value = order.m_intOUTGETMEDDAYS_INT.ToString() + "服";
            }
            else if (order.m_intExecuteType == 3)
            {
                row.Cells["dtv_OUTGETMEDDAYS"].Value = order.m_intOUTGETMEDDAYS_INT.ToString() + "天";
            }
            else
            {
                row.Cells["dtv_OUTGETMEDDAYS"].Value = "";
            }

            // Attach times are shown only for long-term orders (type 1); BihorderToGroupVo also
            // saves 0 for every other type.
            if (order.m_intExecuteType == 1)
            {
                row.Cells["dtv_ATTACHTIMES_INT"].Value = order.m_intATTACHTIMES_INT.ToString();
            }
            else
            {
                row.Cells["dtv_ATTACHTIMES_INT"].Value = "";
            }
            string m_strNeedFeel = "";
            // Both flag columns map 0 to 否 and 1 to 是; any other value leaves the cell blank.
            switch (order.m_intISNEEDFEEL)
            {
                case 0:
                    m_strNeedFeel = "否";
                    break;
                case 1:
                    m_strNeedFeel = "是";
                    break;
            }
            row.Cells["dtv_ISNEEDFEEL"].Value = m_strNeedFeel;

            string strRateType = "";
            switch (order.m_intRateType)
            {
                case 0:
                    strRateType = "否";
                    break;
                case 1:
                    strRateType = "是";
                    break;
            }
            row.Cells["dtv_RATETYPE_INT"].Value = strRateType;
    }

        /// <summary>
        /// 把医嘱显示给页面 如果医嘱有变化就重新显示出来
        /// </summary>
        internal void BindTheOrderToView(clsT_aid_bih_ordergroup_detail_VO m_ObjItem)
        {
            // Used when a saved group is loaded, through BindTheCurrentRow. Besides the order
            // fields, it shows the stop and stock flags from the detail object and writes the
            // execution times and the remark.
            clsBIHOrder order = GetTheRowOrder();

            clsT_aid_bih_ordercate_VO m_objOrderCate = (clsT_aid_bih_ordercate_VO)m_htOrderCate[order.m_strOrderDicCateID];

            DataGridViewRow row = m_objViewer.m_dtvGroupDetail.Rows[m_objViewer.m_Cell.RowIndex];
            #region 项目停用

            // A null detail skips both flag columns and the row colours.
            if (m_ObjItem != null)
            {
                // NOQTYFLAG shows 是 when the item is out of stock or its stop status is 0. A
                // stopped row is painted gray after the red, so gray wins. For example, stock flag
                // 1 with stop status 1 gives red, 是 and 否; stop status 0 gives gray, 是 and 是.
                if (m_ObjItem.m_intIPNOQTYFLAG_INT == 1 || m_ObjItem.m_intOrderDicStop == 0)
                {
                    row.DefaultCellStyle.ForeColor = Color.Red;
                    row.Cells["dtv_NOQTYFLAG"].Value = "是";
                }
                else
                {
                    row.Cells["dtv_NOQTYFLAG"].Value = "否";
                }

                if (m_ObjItem.m_intOrderDicStop == 0)
                {
                    row.DefaultCellStyle.ForeColor = Color.Gray;
                    row.Cells["dtv_Stop"].Value = "是";
                }
                else
                {
                    row.Cells["dtv_Stop"].Value = "否";
                }
            }


            #endregion

            row.Cells["dtv_RecipeNo"].Value = order.m_intRecipenNo.ToString();
            string value = "长期";
            switch (order.m_intExecuteType)
            {
                case 1:
                    value = "长期";
                    break;
                case 2:
                    value = "临时";
                    break;
                case 3:
                    value = "带药";
                    break;
            }
            row.Cells["dtv_ExecuteType"].Value = value;

            row.Cells["dtv_Name"].Value = order.m_strName;
            #region 标本/部位

            string m_strMethod = "";
            if (m_objOrderCate != null)
            {
                if (m_objOrderCate.m_strVIEWNAME_VCHR.ToString().Trim().Equals("检验"))
                {
                    m_strMethod = order.m_strSAMPLEName_VCHR;
                }
                if (m_objOrderCate.m_strVIEWNAME_VCHR.ToString().Trim().Equals("检查"))
                {
                    m_strMethod = order.m_strPARTNAME_VCHR;
                }
                // Unlike the parameterless overload, a free-text row leaves the method column
                // empty here.
                if (m_objOrderCate.m_strVIEWNAME_VCHR.ToString().Trim().Equals("文字医嘱"))
                {
                    m_strMethod = "";
                }
            }
            row.Cells["dtv_method"].Value = m_strMethod;

            #endregion

            // Under the hjalriria setting checked here, free-text orders still show their usage.
            // Dosage and the cells after it are never written for them.
            if (m_objOrderCate != null && m_objOrderCate.m_strVIEWNAME_VCHR.ToString().Trim().Equals("文字医嘱"))
            {
                //文字医嘱 不要求填写剂量
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.xwyy_CJZFY)
                {
                    // Under that setting, only the usage cell is written for a free-text row
                    // before the method returns.
                    row.Cells["dtv_UseType"].Value = order.m_strDosetypeName;
                }
                return;
            }

            // Dosage and quantity cells join number and unit the same way as in the other
            // overload; for example, 2 with unit 支 shows 2支.
            row.Cells["dtv_Dosage"].Value = order.m_dmlDosage.ToString()
                + order.m_strDosageUnit;

            row.Cells["dtv_UseType"].Value = order.m_strDosetypeName;
            row.Cells["dtv_Freq"].Value = order.m_strExecFreqName;

            //领量
            row.Cells["dtv_Get"].Value = order.m_dmlGet.ToString()
                + order.m_strGetunit;

            // Days follow the same rule as the other overload: the m_strMID_MEDICINE_CHR category
            // shows 服, take-home shows 天, everything else is blank.
            if (order.m_strOrderDicCateID.Equals(m_objSpecateVo.m_strMID_MEDICINE_CHR))
            {
                row.Cells["dtv_OUTGETMEDDAYS"].Value = order.m_intOUTGETMEDDAYS_INT.ToString() + "服";
            }
            else if (order.m_intExecuteType == 3)
            {
                row.Cells["dtv_OUTGETMEDDAYS"].Value = order.m_intOUTGETMEDDAYS_INT.ToString() + "天";
            }
            else
            {
                row.Cells["dtv_OUTGETMEDDAYS"].Value = "";
            }

            if (order.m_intExecuteType == 1)
            {
                row.Cells["dtv_ATTACHTIMES_INT"].Value = order.m_intATTACHTIMES_INT.ToString();
            }
            else
            {
                row.Cells["dtv_ATTACHTIMES_INT"].Value = "";
            }
            string m_strNeedFeel = "";
            switch (order.m_intISNEEDFEEL)
            {
                case 0:
                    m_strNeedFeel = "否";
                    break;
                case 1:
                    m_strNeedFeel = "是";
                    break;
            }
            row.Cells["dtv_ISNEEDFEEL"].Value = m_strNeedFeel;

            string strRateType = "";
            switch (order.m_intRateType)
            {
                case 0:
                    strRateType = "否";
                    break;
                case 1:
                    strRateType = "是";
                    break;
            }
            row.Cells["dtv_RATETYPE_INT"].Value = strRateType;

            // The execution times and the remark are written only by this overload, so after a
            // later parameterless rebind these cells still show what was loaded.
            row.Cells["dtv_ExecTimes"].Value = order.m_strExeTime;
            row.Cells["dtv_Remark"].Value = order.m_strREMARK_VCHR;
        }

        #endregion

        #region 设置医嘱所有领量大小
        /// <summary>
        /// 设置医嘱所有领量大小
        /// </summary>
        /// <param name="objOrder"></param>
        public void SetTheOrderGetMoust(ref clsBIHOrder objOrder)
        {
            // Computes the total quantity (m_dmlGet) and the single quantity (m_dmlOneUse) for the
            // order. An order whose category is not in the cache returns here with both values
            // unchanged.
            clsT_aid_bih_ordercate_VO m_objOrderCate = (clsT_aid_bih_ordercate_VO)m_htOrderCate[objOrder.m_strOrderDicCateID];
            if (m_objOrderCate == null)
            {
                return;
            }

            //是否为片
            bool m_blnIsPian = false;
            clsMEDICINEPREPTYPE_VO m_medicineprepetype_vo = null;
            // The preparation type decides the tablet branch: its name must contain 片剂. When no
            // preparation type comes back, the non-tablet branch is used.
            m_objManager.m_lngGetPrepTypeP(objOrder.m_strOrderDicID, out m_medicineprepetype_vo);
            if (m_medicineprepetype_vo == null)
            {
                m_blnIsPian = false;
            }
            else
            {
                if (m_medicineprepetype_vo.m_strMEDICINEPREPTYPENAME_VCHR.Trim().Contains("片剂"))
                {
                    m_blnIsPian = true;
                }

                //片剂不能记次
                if (objOrder.m_intATTACHTIMES_INT == 1 && m_medicineprepetype_vo.m_intFLAGA_INT == 1)
                {
                    if (objOrder.m_intFreqDays != 1 || objOrder.m_intFreqTime != 1)//不为1次记一次  必须每天能记次，且每次能记次
                    {
                        objOrder.m_intATTACHTIMES_INT = 0;
                    }
                }
            }

            // dmlFactor stays 1 unless a branch below sets it to the order's days; dmlPackage and
            // dmlUse are the divisors used in every formula below.
            decimal dmlGet = 0;//最后领量大小
            decimal dmlOneGet = 0;//单次领量
            decimal dmlFactor = 1;//天数系数
            decimal dmlDosage = objOrder.m_dmlDosage;//订量
            decimal dmlDosage_get = -1;//中间变量
            decimal dmlPackage = objOrder.m_dmlPACKQTY_DEC;//包装系数
            decimal dmlUse = objOrder.m_dmlDosageRate;//用量

            // A package of zero or less, or an order with IPCHARGEFLG 1, uses package 1. A use of
            // 0 becomes 1. Both keep the divisions below from dividing by zero.
            if (dmlPackage <= 0 ||
                objOrder.m_intIPCHARGEFLG_INT == 1)//入库医嘱，包装系数和用量系数都为1,但领量确为用药领量，故用执行频率中的领量系数
            {
                dmlPackage = 1;
            }
            if (dmlUse == 0)
            {
                dmlUse = 1;
            }

            if (m_blnIsPian)
            {
                // Take-home orders and orders in the m_strMID_MEDICINE_CHR category multiply by
                // their days. A value of 0 there makes the total 0, which the clamp at the end
                // raises to 1.
                if (objOrder.m_intExecuteType == 3 || m_objOrderCate.m_strORDERCATEID_CHR.Equals(m_objSpecateVo.m_strMID_MEDICINE_CHR))//带药
                {
                    dmlFactor = objOrder.m_intOUTGETMEDDAYS_INT;//给药天数
                }
                string strFreqID = "";//医嘱执行频率
                strFreqID = objOrder.m_strExecFreqID;
                if (strFreqID == string.Empty)
                {
                    dmlGet = 0;
                }

                long lngRes = 1;
                #region 首次 查询医嘱频率
                // m_objTempFreq caches the frequency used last, and a new lookup happens only when
                // the order's frequency ID differs. GetFreqVoByFreqID returns an empty object for
                // an unknown ID, and its m_intTimes then feeds the formulas below.
                if (m_objTempFreq == null || m_objTempFreq.m_strFreqID.Trim() != strFreqID.Trim())
                {
                    m_objTempFreq = GetFreqVoByFreqID(strFreqID.Trim());
                }
                #endregion

                if (lngRes <= 0 || m_objTempFreq == null)
                {
                    dmlGet = 1;
                    dmlOneGet = 1;
                }
                else
                {
                    // m_intTypePControl comes from GetTheControl. Mode 0 rounds once at the end:
                    // dosage 0.75, use 0.5, times 3, factor 1, package 1 gives 4.5, rounded up to
                    // 5. Mode 1 rounds each dose up first: ceil(1.5) = 2, times 3 gives 6. In both
                    // modes the single quantity is ceil(0.75 / 0.5 / 1) = 2.
                    if (m_intTypePControl == 0)
                    {
                        dmlDosage_get = dmlDosage * m_objTempFreq.m_intTimes * dmlFactor / dmlUse;
                        dmlGet = dmlDosage_get / dmlPackage;
                    }
                    else
                    {
                        dmlDosage_get = Math.Ceiling(dmlDosage / dmlUse);
                        dmlDosage_get = dmlDosage_get * m_objTempFreq.m_intTimes * dmlFactor;
                        dmlGet = dmlDosage_get / dmlPackage;
                    }
                    dmlGet = Math.Ceiling(dmlGet);
                    dmlOneGet = Math.Ceiling(dmlDosage / dmlUse / dmlPackage);
                }
            }
            else
            {
                // Non-tablet items use the same days factor rule as the tablet branch above.
                if (objOrder.m_intExecuteType == 3 || m_objOrderCate.m_strORDERCATEID_CHR.Equals(m_objSpecateVo.m_strMID_MEDICINE_CHR))//带药
                {
                    dmlFactor = objOrder.m_intOUTGETMEDDAYS_INT;//给药天数
                }

                if (dmlDosage < 0 || dmlPackage <= 0)//负为药房自动计算
                {
                    dmlGet = 1;//给药量为1
                }

                string strFreqID = "";//医嘱执行频率
                strFreqID = objOrder.m_strExecFreqID;
                if (strFreqID == string.Empty)
                {
                    dmlDosage_get = 0;
                }

                long lngRes = 1;
                #region 首次 查询医嘱频率
                if (m_objTempFreq == null || m_objTempFreq.m_strFreqID.Trim() != strFreqID.Trim())
                {
                    m_objTempFreq = GetFreqVoByFreqID(strFreqID.Trim());
                }
                #endregion

                // For items m_blnIsObdatixDsy accepts, the dose is raised to the next whole
                // multiple of the raw package (0 counts as 1) and then counted in packages. For
                // example, dosage 250 with package 100 gives 300, then 3 per dose; with 2 times a
                // day and factor 1 the total is 6. This path does not round the total up, and it
                // uses the order's own package value, not the adjusted dmlPackage.
                if (m_blnIsObdatixDsy(objOrder.m_strOrderDicID))
                {
                    //常驻嗽  ==>带药的核心
                    //首先计算一次用多少量
                    m_mthComputeGNSUse_Obdatix(dmlDosage, objOrder.m_dmlPACKQTY_DEC == 0 ? 1 : objOrder.m_dmlPACKQTY_DEC, out dmlDosage_get);
                    //包装单位=>散装单位
                    dmlDosage_get /= (objOrder.m_dmlPACKQTY_DEC == 0 ? 1 : objOrder.m_dmlPACKQTY_DEC);

                    if (lngRes <= 0 || m_objTempFreq == null || string.IsNullOrEmpty(objOrder.m_strExecFreqID))
                    {
                        dmlGet = dmlDosage_get * dmlFactor;//天数*一次给药量
                    }
                    else
                    {
                        dmlGet = dmlDosage_get * m_objTempFreq.m_intTimes * dmlFactor;//天数*一次给药量
                    }
                    dmlOneGet = dmlDosage_get;
                }
                else
                {
                    // Standard rule: dose = ceil(dosage / use), total = ceil(dose × times × factor
                    // / package), single = ceil(dose / package). For example, dosage 1.5, use 1, 2
                    // times a day for 7 take-home days, package 10 gives dose 2, total ceil(28 /
                    // 10) = 3 and single ceil(0.2) = 1.
                    if (lngRes <= 0 || m_objTempFreq == null)
                    {
                        dmlDosage_get = 1;
                        dmlGet = dmlDosage_get * dmlFactor;
                    }
                    else
                    {
                        dmlDosage_get = Math.Ceiling(dmlDosage / dmlUse);

                        //领量计算
                        dmlGet = (dmlDosage_get * m_objTempFreq.m_intTimes)* dmlFactor / dmlPackage;
                    }
                    dmlGet = Math.Ceiling(dmlGet); //向上取整
                    dmlOneGet = Math.Ceiling(dmlDosage_get / dmlPackage);
                }
            }
            // Any total or single quantity at or below zero becomes 1, so an order computed here
            // always carries at least 1 of each.
            if (dmlGet <= 0)
            {
                dmlGet = 1;
            }
            if (dmlOneGet <= 0)
            {
                dmlOneGet = 1;
            }
            objOrder.m_dmlGet = dmlGet;
            objOrder.m_dmlOneUse = dmlOneGet;

            // When the order's frequency is the m_strCONFREQID_CHR frequency from m_objSpecateVo,
            // the total becomes the single quantity, and frequency times and days become 1.
            if (objOrder.m_strExecFreqID.Trim().Equals(m_objSpecateVo.m_strCONFREQID_CHR.Trim()))
            {
                //确定用药只领1次量
                objOrder.m_dmlGet = objOrder.m_dmlOneUse;
                objOrder.m_intFreqTime = 1;
                objOrder.m_intFreqDays = 1;
            }
        }

        /// <summary>
        /// 根据执行频率ID取的执行频率对象
        /// </summary>
        /// <param name="m_strExecFreqID"></param>
        /// <returns></returns>
        public clsAIDRecipeFreq GetFreqVoByFreqID(string m_strExecFreqID)
        {
            // On the first call, every frequency (empty search text) is loaded into m_htTempFreq,
            // and later calls read only that cache, which is never refreshed here. Duplicate
            // frequency IDs in the loaded list would make Hashtable.Add throw. An unknown ID
            // returns a new empty object, never null.
            if (m_htTempFreq == null)
            {
                m_htTempFreq = new Hashtable();
                clsAIDRecipeFreq[] m_arrFreq;

                m_objManager.m_lngGetRecipeFreq("", out m_arrFreq);
                for (int i = 0; i < m_arrFreq.Length; i++)
                {
                    m_htTempFreq.Add(m_arrFreq[i].m_strFreqID, m_arrFreq[i]);
                }
            }
            clsAIDRecipeFreq m_tempFreqVo = (clsAIDRecipeFreq)m_htTempFreq[m_strExecFreqID];
            if (m_tempFreqVo == null)
            {
                m_tempFreqVo = new clsAIDRecipeFreq();
            }

            return m_tempFreqVo;
        }

        /// <summary>
        /// 根据用法ID取得用法对象
        /// </summary>
        /// <param name="m_strUsageID"></param>
        /// <returns></returns>
        public clsBSEUsageType GetUsageVoByUsageID(string m_strUsageID)
        {
            // Works the same way as the frequency cache: every usage is loaded once on the first
            // call. Here a repeated usage ID is skipped, so the first one wins, and an unknown ID
            // returns a new empty object.
            if (m_htTempUsage == null)
            {
                clsBSEUsageType[] m_arrType;

                m_htTempUsage = new Hashtable();
                m_objManager.m_lngGetUsageType("", out m_arrType);
                for (int i = 0; i < m_arrType.Length; i++)
                {
                    if (!m_htTempUsage.ContainsKey(m_arrType[i].m_strUsageID))
                    {
                        m_htTempUsage.Add(m_arrType[i].m_strUsageID, m_arrType[i]);
                    }
                }
            }

            clsBSEUsageType m_tempUsageVo = (clsBSEUsageType)m_htTempUsage[m_strUsageID];

            if (m_tempUsageVo == null)
            {
                m_tempUsageVo = new clsBSEUsageType();
            }

            return m_tempUsageVo;
        }

        /// <summary>
        /// 根据用法设置是否需要皮试
        /// </summary>
        /// <param name="objOrder"></param>
        internal void SetTheOrderNeelFeel(ref clsBIHOrder objOrder)
        {
            // The skin-test flag follows the usage: 1 when the usage's TEST_INT is 1, otherwise 0.
            // A usage ID that is not cached is looked up as an empty object.
            if (GetUsageVoByUsageID(objOrder.m_strDosetypeID).m_intTEST_INT == 1)
            {
                objOrder.m_intISNEEDFEEL = 1;
                return;
            }
            objOrder.m_intISNEEDFEEL = 0;
        }
        #endregion

        #region 标本列表
        /// <summary>
        /// 标本列表初始化
        /// </summary>
        internal void m_txtCheck_m_evtInitListView(System.Windows.Forms.ListView lvwList)
        {
            // Sets up a 420 by 360 list with clickable headers and two centred columns: code (60
            // px) and name (120 px). Existing columns are cleared first, so calling it again does
            // not duplicate them.
            lvwList.Columns.Clear();
            lvwList.Width = 420;
            lvwList.Height = 360;
            lvwList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            lvwList.Columns.Add("编码", 60, HorizontalAlignment.Center);
            lvwList.Columns.Add("样本名称", 120, HorizontalAlignment.Center);

        }
        #endregion

        #region 检查列表查询
        internal void m_txtCheck_m_evtFindItem(object sender, string strFindCode, System.Windows.Forms.ListView lvwList)
        {
            // Part search uses the manager's one-argument m_lngFindGroupAndDetail overload. The
            // result table must have the columns assistcode_chr, partname and partid. The item
            // text is the code, the sub-item is the part name, and the Tag is the part ID that the
            // select handler reads.
            lvwList.Items.Clear();
            System.Data.DataTable objRes = null;
            m_objManager.m_lngFindGroupAndDetail(strFindCode, out objRes);
            System.Windows.Forms.ListViewItem listitem = null;

            for (int i = 0; i < objRes.Rows.Count; i++)
            {
                listitem = null;
                listitem = new ListViewItem(objRes.Rows[i]["assistcode_chr"].ToString().Trim());
                listitem.SubItems.Add(objRes.Rows[i]["partname"].ToString());
                listitem.Tag = objRes.Rows[i]["partid"].ToString();
                lvwList.Items.Add(listitem);
            }
        }
        #endregion

        #region 选择列表项目
        internal void m_txtCheck_m_evtSelectItem(object sender, System.Windows.Forms.ListViewItem lviSelected)
        {
            // A null selection changes nothing. Otherwise the part ID comes from the Tag and the
            // name from the second column, and both are stored on the current row's order; the
            // grid cells are not rewritten here.
            if (lviSelected == null)
            {
                return;
            }

            clsBIHOrder objOrder = GetTheRowOrder();
            objOrder.m_strPARTID_VCHR = lviSelected.Tag.ToString();
            objOrder.m_strPARTNAME_VCHR = lviSelected.SubItems[1].Text;
            
            this.m_objViewer.m_dtvGroupDetail.Focus();

        }
        #endregion

        #region 标本列表

        /// <summary>
        /// Same layout as the part list: 420 by 360, clickable headers, columns for code and name,
        /// cleared before the columns are added.
        /// </summary>
        internal void m_txtSample_m_evtInitListView(System.Windows.Forms.ListView lvwList)
        {
            lvwList.Columns.Clear();
            lvwList.Width = 420;
            lvwList.Height = 360;
            lvwList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            lvwList.Columns.Add("编码", 60, HorizontalAlignment.Center);
            lvwList.Columns.Add("样本名称", 120, HorizontalAlignment.Center);

        }
        #endregion

        #region 查询标本列表
        internal void m_txtSample_m_evtFindItem(object sender, string strFindCode, System.Windows.Forms.ListView lvwList)
        {
            // Sample search fills the list from sample_code and sample_name. The Tag repeats
            // sample_code, so the stored sample ID is the code shown in the first column.
            lvwList.Items.Clear();
            System.Data.DataTable objRes = null;
            m_objManager.m_lngGetSampleByFindString(strFindCode, out objRes);
            System.Windows.Forms.ListViewItem listitem = null;

            for (int i = 0; i < objRes.Rows.Count; i++)
            {
                listitem = null;
                listitem = new ListViewItem(objRes.Rows[i]["sample_code"].ToString().Trim());
                listitem.SubItems.Add(objRes.Rows[i]["sample_name"].ToString());
                listitem.Tag = objRes.Rows[i]["sample_code"].ToString();
                lvwList.Items.Add(listitem);
            }
        }
        #endregion

        #region 选择采样部位项目
        internal void m_txtSample_m_evtSelectItem(object sender, System.Windows.Forms.ListViewItem lviSelected)
        {
            // A null selection changes nothing. Otherwise the sample code and name are stored on
            // the current row's order, and focus goes back to the grid.
            if (lviSelected == null)
            {
                return;
            }

            clsBIHOrder objOrder = GetTheRowOrder();
            objOrder.m_strSAMPLEID_VCHR = lviSelected.Tag.ToString();
            objOrder.m_strSAMPLEName_VCHR = lviSelected.SubItems[1].Text;

            m_objViewer.m_dtvGroupDetail.Focus();
        }
        #endregion
        internal void m_Loadm_lngGetOrderCate()
        {
            // Loads all order categories into m_objItemArr and rebuilds m_htOrderCate keyed by
            // category ID, keeping the first of any repeated ID. Display, quantity and validation
            // code all read this cache.
            m_objManager.m_lngGetAidOrderCate(out m_objItemArr);
            m_htOrderCate.Clear();
            for (int i = 0; i < m_objItemArr.Length; i++)
            {
                if (!m_htOrderCate.Contains(m_objItemArr[i].m_strORDERCATEID_CHR))
                {
                    m_htOrderCate.Add(m_objItemArr[i].m_strORDERCATEID_CHR, m_objItemArr[i]);
                }
            }
        }
        internal void GetTheSystemRole()
        {
            bool m_blIsAdmin = false;
            // An administrator gets the public and department share options, the area search box
            // and the department list enabled. Anyone else only has the public option disabled;
            // the other controls keep the state the form gave them.
            m_objManager.GetTheSystemRole(this.m_objViewer.LoginInfo.m_strEmpID, out m_blIsAdmin);

            if (m_blIsAdmin)
            {
                m_objViewer.m_rdoSHARETYPE_INT2.Enabled = true;
                m_objViewer.m_rdoSHARETYPE_INT3.Enabled = true;
                m_objViewer.m_txtArea.Enabled = true;
                m_objViewer.m_listDept.Enabled = true;
                return;
            }
            m_objViewer.m_rdoSHARETYPE_INT2.Enabled = false;
        }

        #region 查询医嘱组

        /// <summary>
        /// 查询医嘱组
        /// </summary>
        internal void m_FindGroup()
        {
            // Searches groups by the trimmed group-name text, the login employee, the login
            // inpatient area and the selected search class. The detail table that comes back with
            // them is kept in m_dtGroupDetail, which m_BindGroupData filters later. With no groups
            // found, the list is left empty.
            m_objViewer.m_dgvGroupList.Rows.Clear();
            string p_strFindString = m_objViewer.m_txtGroupName.Text.Trim();
            string p_strEmpID = this.m_objViewer.LoginInfo.m_strEmpID;
            string p_strAreaID = this.m_objViewer.LoginInfo.m_strInpatientAreaID;
            int m_intClass = m_objViewer.seachClass.SelectedIndex;

            jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_VO[] m_arrGroup = null;
            p_strOldFindString = p_strFindString;
            m_objManager.m_lngFindGroupAndDetail(p_strFindString, p_strEmpID, p_strAreaID, m_intClass, out m_arrGroup, out m_dtGroupDetail);
            if (m_arrGroup != null && m_arrGroup.Length > 0)
            {
                fillTheGroupList(m_arrGroup);
            }
        }

        /// <summary>
        /// Same search as the overload above, but the search text and the class come from the
        /// caller instead of the form.
        /// </summary>
        internal void m_FindGroup(string p_strFindString,int m_intClass)
        {
            m_objViewer.m_dgvGroupList.Rows.Clear();
            string p_strEmpID = this.m_objViewer.LoginInfo.m_strEmpID;
            string p_strAreaID = this.m_objViewer.LoginInfo.m_strInpatientAreaID;

            jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_VO[] m_arrGroup = null;
            p_strOldFindString = p_strFindString;
            m_objManager.m_lngFindGroupAndDetail(p_strFindString, p_strEmpID, p_strAreaID, m_intClass, out m_arrGroup, out m_dtGroupDetail);
            if (m_arrGroup != null && m_arrGroup.Length > 0)
            {
                fillTheGroupList(m_arrGroup);
            }
        }

        /// <summary>
        /// 绑定查询的数据到Grid
        /// </summary>
        /// <param name="m_arrGroup"></param>
        private void fillTheGroupList(jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_VO[] m_arrGroup)
        {
            // Adds one row per group with a 1-based number. Share type 1 shows 私用 (private), 2 公用
            // (public), 3 科室 (department), and any other value shows nothing. The row Tag keeps
            // the group object, which m_BindGroupData reads back.
            m_objViewer.m_dgvGroupList.Rows.Clear();
            for (int i = 0; i < m_arrGroup.Length; i++)
            {
                m_objViewer.m_dgvGroupList.Rows.Add();
                DataGridViewRow obj_dgvRow = m_objViewer.m_dgvGroupList.Rows[
                    m_objViewer.m_dgvGroupList.RowCount - 1];
                obj_dgvRow.Cells["dtv_NO"].Value = i + 1;
                obj_dgvRow.Cells["m_dtvCode"].Value = m_arrGroup[i].m_strUSERCODE_VCHR;
                obj_dgvRow.Cells["m_dtvName"].Value = m_arrGroup[i].m_strNAME_CHR;
                obj_dgvRow.Cells["m_dtvGroupID"].Value = m_arrGroup[i].m_strGROUPID_CHR;

                string m_strShareType = "";
                switch (m_arrGroup[i].m_intSHARETYPE_INT)
                {
                    case 1:
                        m_strShareType = "私用";
                        break;
                    case 2:
                        m_strShareType = "公用";
                        break;
                    case 3:
                        m_strShareType = "科室";
                        break;
                }
                obj_dgvRow.Cells["m_dtvShareType"].Value = m_strShareType;
                obj_dgvRow.Cells["m_dtvCreator"].Value = m_arrGroup[i].m_strCreatorName;
                obj_dgvRow.Tag = m_arrGroup[i];
            }
        }

        #endregion

        #region 医嘱组list改变
        /// <summary>
        /// 医嘱组list改变 绑定页面
        /// </summary>
        internal void m_BindGroupData()
        {
            // With no row selected, the first row is selected; with no rows at all, nothing is
            // bound. A row whose Tag is null binds a new empty group.
            if (m_objViewer.m_dgvGroupList.SelectedRows.Count <= 0)
            {
                if (m_objViewer.m_dgvGroupList.RowCount > 0)
                {
                    m_objViewer.m_dgvGroupList.Rows[0].Selected = true;
                }
                else
                {
                    return;
                }
            }
            this.m_objGroupVo = (jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_VO)m_objViewer.m_dgvGroupList.SelectedRows[0].Tag;
            if (m_objGroupVo == null)
            {
                m_objGroupVo = new jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_VO();
            }

            //绑定組套明細
            BindtheGroupDetailControl(ref m_objGroupVo);

            #region 先绑定窗口数据
            FillTheGroupData(m_objGroupVo);

            #endregion

            #region 绑定组套属性

            FillTheGroupControl(m_objGroupVo);
            #endregion

            m_objViewer.m_txtNAME_CHR.Focus();
        }

        #region 填充组套属性

        private void FillTheGroupControl(jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_VO m_objGroupVo)
        {
            // The department list is cleared and the private option checked first, so a group with
            // an unknown share type shows as private with no departments.
            m_objViewer.m_listDept.Items.Clear();
            m_objViewer.m_rdoSHARETYPE_INT1.Checked = true; //默认个人组套

            m_objViewer.m_txtNAME_CHR.Text = m_objGroupVo.m_strNAME_CHR;
            m_objViewer.m_txtNAME_CHR.Tag = m_objGroupVo;
            m_objViewer.m_txtUSERCODE_VCHR.Text = m_objGroupVo.m_strUSERCODE_VCHR;
            m_objViewer.m_txtPYCODE_CHR.Text = m_objGroupVo.m_strPYCODE_CHR;
            m_objViewer.m_txtWBCODE_CHR.Text = m_objGroupVo.m_strWBCODE_CHR;
            m_objViewer.m_txtDES_VCHR.Text = m_objGroupVo.m_strDES_VCHR;

            //医嘱列表
            if (m_htOrderCate != null && !string.IsNullOrEmpty(m_objGroupVo.m_strOrderCateId))
            {
                m_objViewer.m_txtOrderCate.Text = ((clsT_aid_bih_ordercate_VO)m_htOrderCate[m_objGroupVo.m_strOrderCateId]).m_strVIEWNAME_VCHR;
                m_objViewer.m_txtOrderCate.Tag =m_objGroupVo.m_strOrderCateId;
            }
            else
            {
                m_objViewer.m_txtOrderCate.Text = "";
                m_objViewer.m_txtOrderCate.Tag = null;
            }

            switch (m_objGroupVo.m_intSHARETYPE_INT)
            {
                case 1:
                    m_objViewer.m_rdoSHARETYPE_INT1.Checked = true;
                    break;
                case 2:
                    m_objViewer.m_rdoSHARETYPE_INT2.Checked = true;
                    break;
                case 3:
                    m_objViewer.m_rdoSHARETYPE_INT3.Checked = true;
                    break;
            }
            // For department groups, the areas the login employee may see are reloaded into
            // objAreaAllItemArr. Only areas whose trimmed ID appears in the comma-separated
            // m_strAREAID_VCHR are listed; for example, "A1, A2" lists areas A1 and A2.
            if (m_objGroupVo.m_intSHARETYPE_INT == 3)
            {
                m_objViewer.m_listDept.Items.Clear();
                m_objManager.m_lngGetDept("", this.m_objViewer.LoginInfo.m_strEmpID, out objAreaAllItemArr);
                System.Collections.ArrayList arrTag = new System.Collections.ArrayList();
                string[] strTag = m_objGroupVo.m_strAREAID_VCHR.Split(",".ToCharArray());
                if (strTag.Length > 0)
                {
                    for (int i = 0; i < strTag.Length; i++)
                    {
                        arrTag.Add(strTag[i].Trim());
                    }
                    for (int i = 0; i < objAreaAllItemArr.Length; i++)
                    {
                        if (arrTag.Contains(objAreaAllItemArr[i].m_strAreaID.Trim()))
                        {
                            ListViewItem item = m_objViewer.m_listDept.Items.Add(objAreaAllItemArr[i].m_strAreaName);
                            item.Tag = objAreaAllItemArr[i].m_strAreaID;
                        }
                    }
                }
            }
        }
        #endregion

        #region 填充组套信息
        private void FillTheGroupData(jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_VO m_objGroupVo)
        {
            // The grid is rebuilt from the group's detail list with one row per detail, plus a
            // trailing empty row for new entries. A group with no details gets only that empty
            // row.
            m_objViewer.m_dtvGroupDetail.Rows.Clear();
            jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_detail_VO[] m_ObjGroupArr = m_objGroupVo.m_objGroupVoList;
            if (m_ObjGroupArr == null || m_ObjGroupArr.Length <= 0)
            {
                m_objViewer.m_dtvGroupDetail.Rows.Add();
                return;
            }
            for (int i = 0; i < m_ObjGroupArr.Length; i++)
            {
                m_objViewer.m_dtvGroupDetail.Rows.Add();
                DataGridViewRow obardetailRow = m_objViewer.m_dtvGroupDetail.Rows[
                   m_objViewer.m_dtvGroupDetail.RowCount - 1];

                BindTheCurrentRow(obardetailRow, m_ObjGroupArr[i], i);
            }

            //添加空行
            m_objViewer.m_dtvGroupDetail.Rows.Add();

        }

        private void BindTheCurrentRow(DataGridViewRow objRow, jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_detail_VO m_ObjItem, int i)
        {
            // The detail is converted to an order stored in the row's Tag. m_Cell is then moved to
            // column 0 of this row, so GetTheRowOrder inside BindTheOrderToView finds this order;
            // afterwards m_Cell stays on the last row bound.
            clsBIHOrder order = null;
            GroupVoToBihorder(m_ObjItem, out order);
            objRow.Tag = order;
            m_objViewer.m_Cell = m_objViewer.m_dtvGroupDetail[0, objRow.Index];

            BindTheOrderToView(m_ObjItem);
        }

        public void GroupVoToBihorder(jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_detail_VO m_ObjItem, out clsBIHOrder order)
        {
            // Builds a new order from a saved detail. The name normally comes from the dictionary
            // name read by GetGroupDetailData.
            order = new clsBIHOrder();
            order.m_strOrderDicID = m_ObjItem.m_strORDERDICID_CHR;
            order.m_strOrderDicCateID = m_ObjItem.m_strOrderDicCateID;

            order.m_strName = m_ObjItem.m_strOrderdicName; //由医嘱字典取，因为三方药品名称变更时，该字段不变更

            //如果为文字医嘱 那么医嘱名称取
            clsT_aid_bih_ordercate_VO m_objOrderCate = (clsT_aid_bih_ordercate_VO)m_htOrderCate[order.m_strOrderDicCateID];

            // A free-text order takes the row's own stored name instead of the dictionary name.
            if (m_objOrderCate != null && m_objOrderCate.m_strVIEWNAME_VCHR.ToString().Trim().Equals("文字医嘱")) //文字医嘱
            {
                order.m_strName = m_ObjItem.m_strOrderName;
            }

            // Frequency and usage IDs pass through the caches, so an ID that is no longer cached
            // leaves the order with the empty object's ID and name.
            clsAIDRecipeFreq objFreq = GetFreqVoByFreqID(m_ObjItem.m_strFREQID_CHR);
            clsBSEUsageType objUsage = GetUsageVoByUsageID(m_ObjItem.m_strDOSETYPE_CHR);

            order.m_strExecFreqID = objFreq.m_strFreqID;
            order.m_strExecFreqName = objFreq.m_strFreqName;
            order.m_strDosetypeID = objUsage.m_strUsageID;
            order.m_strDosetypeName = objUsage.m_strUsageName;
            // The saved values are floats. Convert.ToDecimal keeps at most seven significant
            // digits of each one.
            order.m_dmlDosage = Convert.ToDecimal(m_ObjItem.m_fltDOSAGE_DEC);
            order.m_dmlDosageRate = Convert.ToDecimal(m_ObjItem.m_fltUSE_DEC);
            order.m_dmlGet = Convert.ToDecimal(m_ObjItem.m_fltGET_DEC);

            order.m_strDosageUnit = m_ObjItem.m_strDOSAGEUNIT_CHR;
            order.m_strUseunit = m_ObjItem.m_strUSEUNIT_CHR.Trim();
            order.m_strGetunit = m_ObjItem.m_strGETUNIT_CHR.Trim();

            order.m_strSAMPLEID_VCHR = m_ObjItem.m_strSAMPLEID_VCHR;
            order.m_strSAMPLEName_VCHR = m_ObjItem.m_strSAMPLEName_VCHR;
            order.m_strPARTID_VCHR = m_ObjItem.m_strPARTID_VCHR;
            order.m_strPARTNAME_VCHR = m_ObjItem.m_strPARTNAME_VCHR;
            order.m_strEntrust = m_ObjItem.m_strENTRUST_VCHR;
            order.m_intExecuteType = m_ObjItem.m_intEXECUTETYPE_INT;
            order.m_intISNEEDFEEL = m_ObjItem.m_intISNEEDFEEL;
            order.m_intOUTGETMEDDAYS_INT = m_ObjItem.m_intOUTGETMEDDAYS_INT;
            order.m_intRecipenNo = m_ObjItem.m_intRecipenNo;
            order.m_intATTACHTIMES_INT = m_ObjItem.m_intATTACHTIMES_INT;
            order.m_intRateType = m_ObjItem.m_intRateType;

            order.m_strExeTime = m_ObjItem.m_strExecTime;  
            order.m_strREMARK_VCHR = m_ObjItem.m_strRemark;
        }

        private void BindtheGroupDetailControl(ref jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_VO m_objGroupVo)
        {
            // Nothing happens when no detail table is cached or it has no rows for this group; the
            // group's detail list then stays as it was.
            if (m_dtGroupDetail == null || m_dtGroupDetail.Rows.Count <= 0)
            {
                return;
            }
            System.Data.DataView dvRow = new System.Data.DataView(this.m_dtGroupDetail);
            // Rows are filtered on the trimmed group ID and sorted by recipe number, then detail
            // ID, so rows of one recipe stay together in the grid.
            dvRow.RowFilter = "groupid_chr='" + m_objGroupVo.m_strGROUPID_CHR.Trim() + "'";
            dvRow.Sort = "recipeno_int,detailid_chr";//按方号及明细ID排序
            if (dvRow.Count <= 0)
            {
                return;
            }
            GetGroupDetailData(dvRow, ref m_objGroupVo);
        }

        private void GetGroupDetailData(System.Data.DataView objRow, ref jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_VO m_objGroupVo)
        {
            // Builds one detail object per filtered row, in the view's sorted order, and attaches
            // the array to the group at the end.
            jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_detail_VO[] m_objItems = new jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_detail_VO[objRow.Count];
            for (int i = 0; i < objRow.Count; i++)
            {
                m_objItems[i] = new jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_detail_VO();
                m_objItems[i].m_strDETAILID_CHR = Convert.ToString(objRow[i]["DETAILID_CHR"].ToString().Trim());
                m_objItems[i].m_strGROUPID_CHR = Convert.ToString(objRow[i]["GROUPID_CHR"].ToString().Trim());
                m_objItems[i].m_strORDERDICID_CHR = Convert.ToString(objRow[i]["ORDERDICID_CHR"].ToString().Trim());
                // An empty dictionary name falls back to NAME_VCHR, while m_strOrderName always
                // takes NAME_VCHR; GroupVoToBihorder picks one of the two depending on the
                // category.
                m_objItems[i].m_strOrderdicName = Convert.ToString(objRow[i]["OrderdicName"].ToString().Trim());
                if (string.IsNullOrEmpty(m_objItems[i].m_strOrderdicName))
                {
                    m_objItems[i].m_strOrderdicName = Convert.ToString(objRow[i]["NAME_VCHR"].ToString().Trim());
                }
                m_objItems[i].m_strOrderName = Convert.ToString(objRow[i]["NAME_VCHR"].ToString().Trim());

                m_objItems[i].m_strFREQID_CHR = Convert.ToString(objRow[i]["FREQID_CHR"].ToString().Trim());
                m_objItems[i].m_strExecFreqName = Convert.ToString(objRow[i]["freqname_chr"].ToString().Trim());
                // Numeric columns are parsed only when their text is not empty, so an empty or
                // null value keeps the field's default.
                if (!objRow[i]["DOSAGE_DEC"].ToString().Trim().Equals(""))
                {
                    m_objItems[i].m_fltDOSAGE_DEC = float.Parse(objRow[i]["DOSAGE_DEC"].ToString().Trim());
                }
                m_objItems[i].m_strDOSAGEUNIT_CHR = Convert.ToString(objRow[i]["DOSAGEUNIT_CHR"].ToString().Trim());
                if (!objRow[i]["USE_DEC"].ToString().Trim().Equals(""))
                {
                    m_objItems[i].m_fltUSE_DEC = float.Parse(objRow[i]["USE_DEC"].ToString().Trim());
                }
                m_objItems[i].m_strUSEUNIT_CHR = Convert.ToString(objRow[i]["USEUNIT_CHR"].ToString().Trim());
                if (!objRow[i]["GET_DEC"].ToString().Trim().Equals(""))
                {
                    m_objItems[i].m_fltGET_DEC = float.Parse(objRow[i]["GET_DEC"].ToString().Trim());
                }
                m_objItems[i].m_strGETUNIT_CHR = Convert.ToString(objRow[i]["GETUNIT_CHR"].ToString().Trim());
                m_objItems[i].m_strDOSETYPE_CHR = Convert.ToString(objRow[i]["DOSETYPE_CHR"].ToString().Trim());
                m_objItems[i].m_strDosetypeName = Convert.ToString(objRow[i]["usagename_vchr"].ToString().Trim());
                m_objItems[i].m_strENTRUST_VCHR = Convert.ToString(objRow[i]["ENTRUST_VCHR"].ToString().Trim());
                if (!objRow[i]["ISRICH_INT"].ToString().Trim().Equals(""))
                {
                    m_objItems[i].m_intISRICH_INT = Int32.Parse(objRow[i]["ISRICH_INT"].ToString().Trim());
                }
                m_objItems[i].m_strPARENTID_CHR = Convert.ToString(objRow[i]["PARENTID_CHR"].ToString().Trim());
                if (!objRow[i]["IFPARENTID_INT"].ToString().Trim().Equals(""))
                {
                    m_objItems[i].m_intIFPARENTID_INT = Int32.Parse(objRow[i]["IFPARENTID_INT"].ToString().Trim());
                }
                if (!objRow[i]["EXECUTETYPE_INT"].ToString().Trim().Equals(""))
                {
                    m_objItems[i].m_intEXECUTETYPE_INT = Int32.Parse(objRow[i]["EXECUTETYPE_INT"].ToString().Trim());
                }
                if (!objRow[i]["OUTGETMEDDAYS_INT"].ToString().Trim().Equals(""))
                {
                    m_objItems[i].m_intOUTGETMEDDAYS_INT = Int32.Parse(objRow[i]["OUTGETMEDDAYS_INT"].ToString().Trim());
                }
                if (!objRow[i]["ATTACHTIMES_INT"].ToString().Trim().Equals(""))
                {
                    m_objItems[i].m_intATTACHTIMES_INT = Int32.Parse(objRow[i]["ATTACHTIMES_INT"].ToString().Trim());
                }
                m_objItems[i].m_strSAMPLEID_VCHR = Convert.ToString(objRow[i]["SAMPLEID_VCHR"].ToString().Trim());
                m_objItems[i].m_strSAMPLEName_VCHR = Convert.ToString(objRow[i]["sample_type_desc_vchr"].ToString().Trim());
                m_objItems[i].m_strPARTID_VCHR = Convert.ToString(objRow[i]["PARTID_VCHR"].ToString().Trim());
                m_objItems[i].m_strPARTNAME_VCHR = Convert.ToString(objRow[i]["partname"].ToString().Trim());
                m_objItems[i].m_strZalranexTypeName = Convert.ToString(objRow[i]["typename_vchr"].ToString().Trim());
                m_objItems[i].m_strOrderDicCateID = Convert.ToString(objRow[i]["ordercateid_chr"].ToString().Trim());
                m_objItems[i].m_strOrderDicCateName = Convert.ToString(objRow[i]["viewname_vchr"].ToString().Trim());
                if (!objRow[i]["RECIPENO_INT"].ToString().Trim().Equals(""))
                {
                    m_objItems[i].m_intRecipenNo = Int32.Parse(objRow[i]["RECIPENO_INT"].ToString().Trim());
                }
                if (!objRow[i]["RATETYPE_INT"].ToString().Trim().Equals(""))
                {
                    m_objItems[i].m_intRateType = Int32.Parse(objRow[i]["RATETYPE_INT"].ToString().Trim());
                }
                if (!objRow[i]["ISNEEDFEEL"].ToString().Trim().Equals(""))
                {
                    m_objItems[i].m_intISNEEDFEEL = Int32.Parse(objRow[i]["ISNEEDFEEL"].ToString().Trim());
                }
                // Unlike the columns around it, SINGLEAMOUNT_DEC is parsed without an empty check,
                // so every detail row must hold a number in it.
                m_objItems[i].m_dmlOneUse = decimal.Parse(objRow[i]["SINGLEAMOUNT_DEC"].ToString().Trim());

                if (!objRow[i]["stopStatus"].ToString().Trim().Equals(""))
                {
                    m_objItems[i].m_intOrderDicStop = int.Parse(objRow[i]["stopStatus"].ToString().Trim());
                }

                // The stock flag is read only for rows whose ITEMSRCTYPE_INT is 1; other rows keep
                // the default.
                if (!objRow[i]["IPNOQTYFLAG_INT"].ToString().Trim().Equals("") && objRow[i]["ITEMSRCTYPE_INT"].ToString().Trim().Equals("1"))
                {
                    m_objItems[i].m_intIPNOQTYFLAG_INT = int.Parse(objRow[i]["IPNOQTYFLAG_INT"].ToString().Trim());
                }

                // The execution time and remark columns are optional; when the table lacks them,
                // the fields keep their defaults.
                if (objRow[i].DataView.Table.Columns.Contains("exetimes_vchr"))
                {
                    m_objItems[i].m_strExecTime = objRow[i]["exetimes_vchr"].ToString();
                }

                if (objRow[i].DataView.Table.Columns.Contains("remark_vchr"))
                {
                    m_objItems[i].m_strRemark = objRow[i]["remark_vchr"].ToString();
                }

            }

            m_objGroupVo.m_objGroupVoList = m_objItems;
        }

        #endregion

        #region 刷新权限科室
        /// <summary>
        /// 刷新权限科室
        /// </summary>
        public void m_mthFillDeptList()
        {
            // New groups (no ID), groups not yet loaded and groups that are not department-shared
            // get every area the login employee may see. A department group gets only the areas
            // whose ID is in its comma-separated area list.
            m_objViewer.m_listDept.Items.Clear();
            clsBIHArea[] m_arrArea = null;
            m_objManager.m_lngGetDept("", this.m_objViewer.LoginInfo.m_strEmpID, out m_arrArea);

            if (m_objGroupVo == null ||
                string.IsNullOrEmpty(m_objGroupVo.m_strGROUPID_CHR) ||
                m_objGroupVo.m_intSHARETYPE_INT != 3) //创建模式下 或 非科室类型
            {
                int count = m_arrArea.Length;
                ListViewItem areaItem = null;
                for (int i = 0; i < count; i++)
                {
                    areaItem = new ListViewItem(m_arrArea[i].m_strAreaName);
                    areaItem.Tag = m_arrArea[i].m_strAreaID;
                    m_objViewer.m_listDept.Items.Add(areaItem);
                }
            }
            else
            {
                if (m_objGroupVo.m_intSHARETYPE_INT == 3)
                {
                    ArrayList arrTag = new ArrayList();
                    string[] strTag = m_objGroupVo.m_strAREAID_VCHR.Split(",".ToCharArray());
                    if (strTag.Length > 0)
                    {
                        for (int i = 0; i < strTag.Length; i++)
                        {
                            arrTag.Add(strTag[i].Trim());
                        }
                        for (int i = 0; i < m_arrArea.Length; i++)
                        {
                            if (arrTag.Contains(m_arrArea[i].m_strAreaID.Trim()))
                            {
                                ListViewItem item = m_objViewer.m_listDept.Items.Add(m_arrArea[i].m_strAreaName);
                                item.Tag = m_arrArea[i].m_strAreaID;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #endregion

        #region 组套添加
        internal void GroupAdd()
        {
            // Clearing the name box's Tag is what marks the form as a new group: TextBoxToVo then
            // sends an empty group ID, and m_booInputValidate runs the duplicate-name check. The
            // grid is left with one empty row.
            m_BindClearGroup();
            m_objViewer.m_dtvGroupDetail.Rows.Clear();
            m_objViewer.m_dtvGroupDetail.Rows.Add();
        }

        private void m_BindClearGroup()
        {
            // Resets the header fields and the category box, sets share type to private, and drops
            // the Tag that linked the form to a saved group.
            m_objViewer.m_txtNAME_CHR.Text = "";
            m_objViewer.m_txtNAME_CHR.Tag = null;
            m_objViewer.m_txtUSERCODE_VCHR.Text = "";
            m_objViewer.m_txtPYCODE_CHR.Text = "";
            m_objViewer.m_txtWBCODE_CHR.Text = "";
            m_objViewer.m_txtDES_VCHR.Text = "";
            m_objViewer.m_rdoSHARETYPE_INT1.Checked = true;
            m_objViewer.m_txtOrderCate.Text = "";
            m_objViewer.m_txtOrderCate.Tag= null;
        }
        #endregion

        #region 删除组套

        internal void m_GroupDel()
        {
            // Deletion needs a loaded group with a non-blank ID and a Yes answer. On success the
            // list is searched again with the current text, and both the header and every detail
            // row are cleared, leaving no empty row. A failed delete shows nothing.
            if (m_objViewer.m_txtNAME_CHR.Tag == null)
            {
                MessageBox.Show("请选择待删除的组套记录?", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string p_strGroupId = ((jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_VO)m_objViewer.m_txtNAME_CHR.Tag).m_strGROUPID_CHR;
            if (p_strGroupId.Trim().Equals(""))
            {
                MessageBox.Show("请选择待删除的组套记录?", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBox.Show("确定要删除当前组套吗?", "提示框！", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
            {
                return;
            }
            long lngRes = m_objManager.m_lngDeleteOrderGroup(p_strGroupId);
            if (lngRes > 0)
            {
                MessageBox.Show("删除成功!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_FindGroup();
                m_BindClearGroup();
                m_BindClearDetail();
            }

        }
        #endregion

        #region 组套明细删除

        internal void m_GroupDtailDel()
        {
            // Removes the current row. If that empties the grid, one empty row is added back so
            // there is always a row for editing.
            if (m_objViewer.m_dtvGroupDetail.CurrentRow != null)
            {
                DataGridViewRow obj_dgvRow = m_objViewer.m_dtvGroupDetail.CurrentRow;
                m_objViewer.m_dtvGroupDetail.Rows.Remove(obj_dgvRow);
            }
            if (m_objViewer.m_dtvGroupDetail.RowCount == 0)
            {
                m_objViewer.m_dtvGroupDetail.Rows.Add();
            }
        }
        #endregion

        #region 组套明细全部删除
        internal void m_BindClearDetail()
        {
            // Removes every detail row without adding an empty one; a row must be added before the
            // next edit.
            m_objViewer.m_dtvGroupDetail.Rows.Clear();
        }
        #endregion

        #region 保存

        public void m_SaveTheNew()
        {
            // Save runs in a fixed order: validate, mark the parent rows, build the header from
            // the form, convert the orders, then send both to m_lngSaveOrderGroupDetailNew.
            // SetOrderSameNoParent has to run before BingTheGroupVO, because the conversion copies
            // the parent flag.
            if (!m_booInputValidate())
            {
                return;
            }
            SetOrderSameNoParent();

            jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_VO m_objItem =
               new jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_VO();

            TextBoxToVo(out m_objItem);
            ArrayList arrGroupVo;
            BingTheGroupVO(out arrGroupVo);
            jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_detail_VO[] m_objGroupVo = null;
            // With no detail worth saving, a null detail array is sent together with the header.
            if (arrGroupVo.Count > 0)
            {
                m_objGroupVo = new jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_detail_VO[arrGroupVo.Count];
                for (int i = 0; i < arrGroupVo.Count; i++)
                {
                    m_objGroupVo[i] = (jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_detail_VO)arrGroupVo[i];
                }
            }

            long updateRows = this.m_objManager.m_lngSaveOrderGroupDetailNew(m_objItem, m_objGroupVo); //保存数据
            // A positive result reports success and refreshes the group list with the current
            // search text. Any other result shows the failure message and leaves the form as it
            // is.
            if (updateRows > 0)
            {
                MessageBox.Show(m_objViewer, "保存成功！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (m_objViewer.m_dgvGroupList.SelectedRows.Count == 0 && m_objViewer.m_dgvGroupList.RowCount > 0)
                {
                    m_objViewer.m_dgvGroupList.Rows[0].Selected = true;
                }
                m_FindGroup();
            }
            else
            {
                MessageBox.Show(m_objViewer, "添加失败！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// 把医嘱中同方医嘱父ID准确设置
        /// </summary>
        private void SetOrderSameNoParent()
        {
            // For each recipe number, only the first row that has a later row with the same number
            // gets IFPARENTID 1. For example, rows numbered 1, 1, 2, 1 mark only the first row;
            // the 2 has no later partner. The flag is only ever set here, never reset to 0.
            System.Collections.ArrayList arrOrderList = new ArrayList();
            for (int i = 0; i < m_objViewer.m_dtvGroupDetail.RowCount; i++)
            {
                if (m_objViewer.m_dtvGroupDetail.Rows[i].Tag is clsBIHOrder)
                {
                    clsBIHOrder objOrderParent = (clsBIHOrder)m_objViewer.m_dtvGroupDetail.Rows[i].Tag;
                    if (!arrOrderList.Contains(objOrderParent.m_intRecipenNo.ToString()))
                    {
                        for (int j = i + 1; j < m_objViewer.m_dtvGroupDetail.RowCount; j++)
                        {
                            if (m_objViewer.m_dtvGroupDetail.Rows[j].Tag is clsBIHOrder)
                            {
                                clsBIHOrder objOrderChild = (clsBIHOrder)m_objViewer.m_dtvGroupDetail.Rows[j].Tag;
                                if (objOrderParent.m_intRecipenNo == objOrderChild.m_intRecipenNo)
                                {
                                    objOrderParent.m_intIFPARENTID_INT = 1;
                                    arrOrderList.Add(objOrderParent.m_intRecipenNo.ToString());
                                }
                            }
                        }
                    }
                }
            }
        }

        private void BingTheGroupVO(out System.Collections.ArrayList m_arrGroupVo)
        {
            // Only rows with an order are converted, and only when the name, frequency ID or usage
            // ID is not blank. This drops the trailing empty row and any row that was tagged but
            // never filled in.
            m_arrGroupVo = new ArrayList();

            for (int i = 0; i < m_objViewer.m_dtvGroupDetail.RowCount; i++)
            {
                if (m_objViewer.m_dtvGroupDetail.Rows[i].Tag is clsBIHOrder)
                {
                    clsT_aid_bih_ordergroup_detail_VO m_ObjItem = null;
                    clsBIHOrder order = (clsBIHOrder)m_objViewer.m_dtvGroupDetail.Rows[i].Tag;

                    if (!order.m_strName.Trim().Equals("") ||
                        !order.m_strExecFreqID.Trim().Equals("") ||
                        !order.m_strDosetypeID.Trim().Equals(""))
                    {
                        BihorderToGroupVo(order, out m_ObjItem);
                        m_arrGroupVo.Add(m_ObjItem);
                    }
                }
            }
        }

        private void BihorderToGroupVo(clsBIHOrder order, out jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_detail_VO m_ObjItem)
        {
            // Copies the order into a new detail object field by field, leaving out the stop and
            // stock flags.
            m_ObjItem = new jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_detail_VO();
            m_ObjItem.m_strORDERDICID_CHR = order.m_strOrderDicID;
            m_ObjItem.m_strOrderDicCateID = order.m_strOrderDicCateID;
            m_ObjItem.m_strOrderdicName = order.m_strName;
            m_ObjItem.m_strFREQID_CHR = order.m_strExecFreqID;
            m_ObjItem.m_strFreqName = order.m_strExecFreqName;
            //该类医嘱默认不保存用法
            if (order.m_strOrderDicCateID == "16" &&
            jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.xwyy_CJZFY)
            {
                // For category "16" under any setting other than xwyy_CJZFY, the usage ID and name
                // are saved empty.
                m_ObjItem.m_strDOSETYPE_CHR = "";
                m_ObjItem.m_strDosetypeName = "";
            }
            else
            {
                m_ObjItem.m_strDOSETYPE_CHR = order.m_strDosetypeID;
                m_ObjItem.m_strDosetypeName = order.m_strDosetypeName;
            }
            // Each decimal is converted to float through its string form, so only float precision
            // (about seven digits) is saved.
            m_ObjItem.m_fltDOSAGE_DEC = float.Parse((order.m_dmlDosage.ToString()));
            m_ObjItem.m_fltUSE_DEC = float.Parse((order.m_dmlDosageRate.ToString()));
            m_ObjItem.m_fltGET_DEC = float.Parse((order.m_dmlGet.ToString()));
            m_ObjItem.m_strDOSAGEUNIT_CHR = order.m_strDosageUnit;
            m_ObjItem.m_strUSEUNIT_CHR = order.m_strUseunit;
            m_ObjItem.m_strGETUNIT_CHR = order.m_strGetunit;
            m_ObjItem.m_strSAMPLEID_VCHR = order.m_strSAMPLEID_VCHR;
            m_ObjItem.m_strSAMPLEName_VCHR = order.m_strSAMPLEName_VCHR;
            m_ObjItem.m_strPARTID_VCHR = order.m_strPARTID_VCHR;
            m_ObjItem.m_strPARTNAME_VCHR = order.m_strPARTNAME_VCHR;
            m_ObjItem.m_strENTRUST_VCHR = order.m_strEntrust;
            m_ObjItem.m_intEXECUTETYPE_INT = order.m_intExecuteType;
            m_ObjItem.m_intISNEEDFEEL = order.m_intISNEEDFEEL;
            m_ObjItem.m_intOUTGETMEDDAYS_INT = order.m_intOUTGETMEDDAYS_INT;
            m_ObjItem.m_intRecipenNo = order.m_intRecipenNo;
            // Attach times are saved only for long-term orders (type 1); every other type saves 0,
            // whatever the order holds.
            if (order.m_intExecuteType == 1)
            {
                m_ObjItem.m_intATTACHTIMES_INT = order.m_intATTACHTIMES_INT;
            }
            else
            {
                m_ObjItem.m_intATTACHTIMES_INT = 0;
            }
            m_ObjItem.m_intRateType = order.m_intRateType;
            m_ObjItem.m_dmlOneUse = order.m_dmlOneUse;

            m_ObjItem.m_intIFPARENTID_INT = order.m_intIFPARENTID_INT;

            m_ObjItem.m_strExecTime = order.m_strExeTime;
            m_ObjItem.m_strRemark = order.m_strREMARK_VCHR;
            
        }

        private void TextBoxToVo(out jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_VO objItem)
        {
            // The group ID is taken from the name box's Tag and is empty for a new group. The
            // share type comes from the radio buttons and is 0 if none is checked. The creator is
            // the login employee.
            string m_strGroupId = "";
            objItem = new jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_VO();
            if (m_objViewer.m_txtNAME_CHR.Tag != null)
            {
                m_strGroupId = ((jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_VO)m_objViewer.m_txtNAME_CHR.Tag).m_strGROUPID_CHR;
            }
            objItem.m_strGROUPID_CHR = m_strGroupId;
            objItem.m_strNAME_CHR = m_objViewer.m_txtNAME_CHR.Text.Trim();
            objItem.m_strDES_VCHR = m_objViewer.m_txtDES_VCHR.Text.Trim();
            objItem.m_strUSERCODE_VCHR = m_objViewer.m_txtUSERCODE_VCHR.Text.Trim();
            int iShareType = 0;
            if (m_objViewer.m_rdoSHARETYPE_INT1.Checked)
            {
                iShareType = 1;
            }
            else if (m_objViewer.m_rdoSHARETYPE_INT2.Checked)
            {
                iShareType = 2;
            }
            else if (m_objViewer.m_rdoSHARETYPE_INT3.Checked)
            {
                iShareType = 3;
            }
            objItem.m_intSHARETYPE_INT = iShareType;
            objItem.m_strWBCODE_CHR = m_objViewer.m_txtWBCODE_CHR.Text.Trim();
            objItem.m_strPYCODE_CHR = m_objViewer.m_txtPYCODE_CHR.Text.Trim();
            objItem.m_strCREATORID_CHR = this.m_objViewer.LoginInfo.m_strEmpID;
            string strTag = "";
            // Department groups save their area IDs joined by commas without a trailing comma; for
            // example, tags A1 and A2 give "A1,A2". Other share types save an empty string.
            if (objItem.m_intSHARETYPE_INT == 3)
            {
                for (int i = 0; i < this.m_objViewer.m_listDept.Items.Count; i++)
                {
                    strTag += (string)m_objViewer.m_listDept.Items[i].Tag + ",";
                }
                strTag = strTag.TrimEnd(",".ToCharArray());
            }
            objItem.m_strAREAID_VCHR = strTag;

            if (m_objViewer.m_txtOrderCate.Tag != null)
            {
                objItem.m_strOrderCateId = m_objViewer.m_txtOrderCate.Tag.ToString();
            }
        }

        private bool m_booInputValidate()
        {
            // Checks run in this order, and the first failure shows its message and stops: name
            // present, same-recipe rows consistent, quantity not zero, days set, attach times
            // allowed, execution times valid, and, for a new group only, the name not already
            // used.
            if (m_objViewer.m_txtNAME_CHR.Text.Trim() == "")
            {
                MessageBox.Show(m_objViewer, "医嘱组套名称不能少！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (!SameOrderNo())
            {
                MessageBox.Show(m_objViewer, "同方医嘱类型，用法，频率,补次次数必须一致！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (!OrderGetCheck())
            {
                MessageBox.Show(m_objViewer, "领量不能为0 !", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (!OrderOutDaysCheck())
            {
                MessageBox.Show(m_objViewer, "带药天数或中药服数不能为0 !", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (!m_blnAttachCheck())
            {
                MessageBox.Show(m_objViewer, "只有长嘱药品可以维护补次次数 !", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // m_blnExecTimesCheck rewrites each valid execution time into its normalized form, so
            // orders can be changed even when the name check after it fails.
            if (!m_blnExecTimesCheck())
            {
                MessageBox.Show(m_objViewer, "执行时间设置错误 !", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (this.m_objViewer.m_txtNAME_CHR.Tag == null)
            {
                bool blSame = false;
                this.m_lngGetTheOrderGroupName(this.m_objViewer.m_txtNAME_CHR.Text.Trim(), this.m_objViewer.LoginInfo.m_strEmpID, out blSame);
                if (blSame)
                {
                    MessageBox.Show(m_objViewer, "你已存在相同的组套名称！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_objViewer.m_txtNAME_CHR.Focus();
                    m_objViewer.m_txtNAME_CHR.SelectAll();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 检查组套名称是否已存在
        /// </summary>
        /// <param name="m_strNAME_CHR"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="m_blSame"></param>
        private void m_lngGetTheOrderGroupName(string m_strNAME_CHR, string p_strEmpID, out bool m_blSame)
        {
            // The result is false unless the manager reports that a group of this name already
            // exists for this employee.
            m_blSame = false;
            this.m_objManager.m_lngGetTheOrderGroupName(m_strNAME_CHR, p_strEmpID, out m_blSame);
        }

        private bool SameOrderNo()
        {
            //数据检查
            System.Collections.ArrayList arrOrderList = new ArrayList();
            // Every pair of orders with the same recipe number is compared. Execute type,
            // frequency ID, usage ID, days and attach times must all match. For example, two rows
            // with recipe 2, one daily and one twice daily, fail the check.
            for (int i = 0; i < m_objViewer.m_dtvGroupDetail.RowCount; i++)
            {
                if (m_objViewer.m_dtvGroupDetail.Rows[i].Tag is jalmeDor.Ipd.ValueObject.clsBIHOrder)
                {
                    arrOrderList.Add(m_objViewer.m_dtvGroupDetail.Rows[i].Tag);
                }
            }
            for (int i = 0; i < arrOrderList.Count; i++)
            {
                jalmeDor.Ipd.ValueObject.clsBIHOrder firstOrder = (jalmeDor.Ipd.ValueObject.clsBIHOrder)arrOrderList[i];
                for (int j = i + 1; j < arrOrderList.Count; j++)
                {
                    jalmeDor.Ipd.ValueObject.clsBIHOrder secondOrder = (jalmeDor.Ipd.ValueObject.clsBIHOrder)arrOrderList[j];
                    //同方剂号的类型 频率 用法必须一致
                    if (firstOrder.m_intRecipenNo == secondOrder.m_intRecipenNo)
                    {
                        if (!firstOrder.m_intExecuteType.Equals(secondOrder.m_intExecuteType) ||
                            !firstOrder.m_strExecFreqID.Equals(secondOrder.m_strExecFreqID) ||
                            !firstOrder.m_strDosetypeID.Equals(secondOrder.m_strDosetypeID) ||
                            !firstOrder.m_intOUTGETMEDDAYS_INT.Equals(secondOrder.m_intOUTGETMEDDAYS_INT)||
                            firstOrder.m_intATTACHTIMES_INT != secondOrder.m_intATTACHTIMES_INT)
                        {
                            return false;
                        }

                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 领量不能为0
        /// </summary>
        /// <returns></returns>
        private bool OrderGetCheck()
        {
            // A quantity of 0 fails only for an order whose category is cached and is not free
            // text; orders with an unknown category are not checked.
            System.Collections.ArrayList arrOrderList = new ArrayList();
            for (int i = 0; i < m_objViewer.m_dtvGroupDetail.RowCount; i++)
            {
                if (m_objViewer.m_dtvGroupDetail.Rows[i].Tag is jalmeDor.Ipd.ValueObject.clsBIHOrder)
                {
                    jalmeDor.Ipd.ValueObject.clsBIHOrder order = (jalmeDor.Ipd.ValueObject.clsBIHOrder)m_objViewer.m_dtvGroupDetail.Rows[i].Tag;
                    clsT_aid_bih_ordercate_VO m_objOrderCate = (clsT_aid_bih_ordercate_VO)m_htOrderCate[order.m_strOrderDicCateID];
                    //文字医嘱不校验
                    if (m_objOrderCate != null && !m_objOrderCate.m_strVIEWNAME_VCHR.ToString().Trim().Equals("文字医嘱"))
                    {
                        //数据校验  不能为空
                        if (order.m_dmlGet == 0)
                        {
                            return false;
                        }
                    }
                }

            }
            return true;

        }

        /// <summary>
        /// 带药或中药的天数不为0
        /// </summary>
        /// <returns></returns>
        private bool OrderOutDaysCheck()
        {
            // Orders in the m_strMID_MEDICINE_CHR category and take-home orders need days above 0.
            // Free-text orders and orders with an unknown category are skipped.
            for (int i = 0; i < m_objViewer.m_dtvGroupDetail.RowCount; i++)
            {
                if (m_objViewer.m_dtvGroupDetail.Rows[i].Tag is jalmeDor.Ipd.ValueObject.clsBIHOrder)
                {
                    jalmeDor.Ipd.ValueObject.clsBIHOrder order = (jalmeDor.Ipd.ValueObject.clsBIHOrder)m_objViewer.m_dtvGroupDetail.Rows[i].Tag;
                    if (order.m_strOrderDicCateID.Equals(m_objSpecateVo.m_strMID_MEDICINE_CHR) || order.m_intExecuteType == 3)
                    {
                        clsT_aid_bih_ordercate_VO m_objOrderCate = (clsT_aid_bih_ordercate_VO)m_htOrderCate[order.m_strOrderDicCateID];
                        if (m_objOrderCate != null && !m_objOrderCate.m_strVIEWNAME_VCHR.ToString().Trim().Equals("文字医嘱"))
                        {
                            if (order.m_intOUTGETMEDDAYS_INT <= 0)
                            {
                                return false;
                            }
                        }
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// 只有长嘱药品可以维护补次次数
        /// </summary>
        /// <returns></returns>
        private bool m_blnAttachCheck()
        {
            // Attach times above 0 are allowed only on long-term orders or in either of the two
            // medicine categories; any other order with attach times fails.
            for (int i = 0; i < m_objViewer.m_dtvGroupDetail.RowCount; i++)
            {
                if (m_objViewer.m_dtvGroupDetail.Rows[i].Tag is jalmeDor.Ipd.ValueObject.clsBIHOrder)
                {
                    jalmeDor.Ipd.ValueObject.clsBIHOrder order = (jalmeDor.Ipd.ValueObject.clsBIHOrder)m_objViewer.m_dtvGroupDetail.Rows[i].Tag;
                    if(order.m_intExecuteType != 1 &&
                        !order.m_strOrderDicCateID.Equals(m_objSpecateVo.m_strMID_MEDICINE_CHR) &&
                        !order.m_strOrderDicCateID.Equals(m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR)&&
                        order.m_intATTACHTIMES_INT > 0){
                            return false;
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// 执行时间
        /// </summary>
        /// <returns></returns>
        private bool m_blnExecTimesCheck()
        {
            // Unlike the checks before it, an order whose category is not cached is checked here;
            // only free-text orders are skipped.
            clsT_aid_bih_ordercate_VO m_objOrderCate = null;
            for (int i = 0; i < m_objViewer.m_dtvGroupDetail.RowCount; i++)
            {
                if (m_objViewer.m_dtvGroupDetail.Rows[i].Tag is jalmeDor.Ipd.ValueObject.clsBIHOrder)
                {
                    jalmeDor.Ipd.ValueObject.clsBIHOrder order = (jalmeDor.Ipd.ValueObject.clsBIHOrder)m_objViewer.m_dtvGroupDetail.Rows[i].Tag;
                    m_objOrderCate = (clsT_aid_bih_ordercate_VO)m_htOrderCate[order.m_strOrderDicCateID];
                    //文字医嘱不校验
                    if (m_objOrderCate == null || !m_objOrderCate.m_strVIEWNAME_VCHR.ToString().Trim().Equals("文字医嘱"))
                    {
                        //判断执行频率为空
                        if (string.IsNullOrEmpty(order.m_strExecFreqID))
                        {
                            // A missing frequency shows its own message here, and then the caller
                            // shows its general execution-time message as well.
                            System.Windows.Forms.MessageBox.Show("请设置执行频率");
                            return false;
                        }
                        clsAIDRecipeFreq objFreq = GetFreqVoByFreqID(order.m_strExecFreqID);
                        // The order's execution-time field is passed by ref, so a valid entry is
                        // replaced with its normalized form.
                        if (!m_blnCheckFormat(order.m_strExeTime, objFreq.m_intTimes, ref order.m_strExeTime))
                        {
                            return false;
                        }

                    }
                }
            }
            return true;
        }

        // 检查执行时间格式
        private bool m_blnCheckFormat(string p_strExeTimes, int p_intTimes, ref string p_strExecTimes)
        {
            // An empty value is valid and stays unchanged. Otherwise entries are split on ASCII or
            // full-width semicolons, and each entry must be H or H:M with the hour from 0 to 24
            // and the minute from 0 to 60.
            bool m_blnExecTimesRight = false;

            if (string.IsNullOrEmpty(p_strExeTimes))
            {
                return true;
            }
            string m_strExecTimes = "";
            string[] m_strArrRule = p_strExeTimes.Split(new char[] { ';', '；' });
            if (m_strArrRule.Length == 0)
            {
                return m_blnExecTimesRight;
            }
            string[] m_strArrTime = null;
            int m_iHour = p_intTimes;
            int m_iTemp = 0;
            int m_iCount = 0;
            for (int i = 0; i < m_strArrRule.Length; i++)
            {
                // Full-width colons are turned into ASCII colons first, so "14：30" is read as
                // 14:30.
                m_strArrRule[i] = m_strArrRule[i].Replace('：', ':');
                m_strArrTime = m_strArrRule[i].Split(new char[] { ':' });
                m_iCount++;
                if (m_strArrTime.Length > 2)
                {
                    //返回执行时间设置错误
                    return m_blnExecTimesRight;
                }
                if (m_strArrTime.Length == 1)
                {
                    if (int.TryParse(m_strArrTime[0], out m_iTemp))
                    {
                        if (m_iTemp < 0 || m_iTemp > 24)
                        {
                            //返回执行时间设置错误
                            return m_blnExecTimesRight;
                        }
                    }
                    else
                    {
                        return m_blnExecTimesRight;
                    }
                    // A bare hour gets ":00" added, while an H:M entry is kept as typed.
                    m_strExecTimes += m_strArrTime[0] + ":00" + ";";
                }
                else if (m_strArrTime.Length == 2)
                {
                    if (int.TryParse(m_strArrTime[0], out m_iTemp))
                    {
                        if (m_iTemp < 0 || m_iTemp > 24)
                        {
                            //返回执行时间设置错误
                            return m_blnExecTimesRight;
                        }
                    }
                    else
                    {
                        return m_blnExecTimesRight;
                    }
                    if (int.TryParse(m_strArrTime[1], out m_iTemp))
                    {
                        if (m_iTemp < 0 || m_iTemp > 60)
                        {
                            //返回执行时间设置错误
                            return m_blnExecTimesRight;
                        }
                    }
                    else
                    {
                        return m_blnExecTimesRight;
                    }
                    m_strExecTimes += m_strArrRule[i] + ";";
                }
            }
            // The number of entries must equal the frequency's times per day. For example,
            // "8；14：30" with 2 times gives "8:00;14:30", and the same text with 3 times fails. A
            // trailing semicolon adds an empty entry, which fails to parse.
            if (m_iCount != m_iHour)
            {
                return false;
            }

            p_strExecTimes = m_strExecTimes.TrimEnd(';');
          

            return true;
        }
        #endregion

        #region 医嘱组套用法选择

        public void m_txtAreaInitListView(System.Windows.Forms.ListView lvwList)
        {
            // The area search list has two left-aligned columns (code 60 px, name 90 px), no
            // header and a width of 170. Columns are added, not replaced.
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }

        public void m_txtAreaFindItem(string strFindCode, System.Windows.Forms.ListView lvwList)
        {
            clsBIHArea[] m_arrArea = null;
            // Lists areas matching the text that the login employee may see. The item text is the
            // area code, the sub-item the name, and the Tag the area ID. The list is not cleared
            // here.
            m_objManager.m_lngGetDept(strFindCode, this.m_objViewer.LoginInfo.m_strEmpID, out m_arrArea);

            ListViewItem deptItem;
            int count = m_arrArea.Length;
            for (int i = 0; i < count; i++)
            {
                deptItem = lvwList.Items.Add(m_arrArea[i].code);
                deptItem.SubItems.Add(m_arrArea[i].m_strAreaName);
                deptItem.Tag = m_arrArea[i].m_strAreaID;
            }

        }

        public void m_txtAreaSelectItem(System.Windows.Forms.ListViewItem lviSelected)
        {
            // An area whose ID is already in the department list is ignored. Otherwise it is added
            // with its name and its ID as the Tag, which TextBoxToVo joins into the saved area
            // list.
            if (lviSelected != null)
            {
                string strTag = "";
                strTag = (string)lviSelected.Tag;
                for (int i = 0; i < m_objViewer.m_listDept.Items.Count; i++)
                {
                    if (((string)m_objViewer.m_listDept.Items[i].Tag).Equals(strTag))
                    {
                        return;
                    }
                }
                m_objViewer.m_listDept.Items.Add(lviSelected.SubItems[1].Text);
                m_objViewer.m_listDept.Items[m_objViewer.m_listDept.Items.Count - 1].Tag = lviSelected.Tag;

            }
        }

        #region //生成拼音及五笔码
        /// <summary>
        /// 生成拼音及五笔码
        /// </summary>
        internal void m_lngGetpywb()
        {
            try
            {
                // A loaded group whose name, pinyin and wubi boxes all still match the saved
                // values keeps its codes. In every other case both codes are generated again from
                // the trimmed name. Any error shows a message and leaves the boxes as they were.
                if (m_objViewer.m_txtNAME_CHR.Tag is jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_VO)
                {
                    jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_VO g_vo = (jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_VO)(m_objViewer.m_txtNAME_CHR.Tag);
                    if (g_vo.m_strNAME_CHR.Trim().Equals(m_objViewer.m_txtNAME_CHR.Text.Trim()) &&
                        g_vo.m_strPYCODE_CHR.Trim().Equals(m_objViewer.m_txtPYCODE_CHR.Text.Trim()) &&
                        g_vo.m_strWBCODE_CHR.Trim().Equals(m_objViewer.m_txtWBCODE_CHR.Text.Trim()))
                    {
                        return;//无需生成
                    }
                }

                jalmeDor.Pub.Utility.clsCreateChinaCode objCreateCode = new jalmeDor.Pub.Utility.clsCreateChinaCode();
                m_objViewer.m_txtPYCODE_CHR.Text = objCreateCode.m_strCreateChinaPinyinCode(this.m_objViewer.m_txtNAME_CHR.Text.Trim()).Trim();
                m_objViewer.m_txtWBCODE_CHR.Text = objCreateCode.m_strCreateChinaWubiCode(this.m_objViewer.m_txtNAME_CHR.Text.Trim()).Trim();
            }
            catch
            {
                MessageBox.Show("生成生成五笔码/拼音码出错，请不要用英文字母", "jalmedor", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
        #region   生成用法选择列表
        internal void GetTheUsageTypeList(string strFindCode)
        {
            //显示用法选择的项目
            m_objViewer.m_lstDataList.Items.Clear();
            //根据代码查找医嘱用法项目

            m_objManager.m_lngGetUsageType(strFindCode,out arrType);

            // 把用法名称放在指定的表格里
            System.Collections.Generic.List<string> listType = new System.Collections.Generic.List<string>();
            // The matching usages are kept in arrType and listed in the shared m_lstDataList, one
            // per usage ID (first one wins). With no match, a message is shown and the cleared
            // list stays hidden. Otherwise the list is shown, focused and its first item selected;
            // the choice is applied through m_dosagetypeLease.
            if (arrType != null && arrType.Length > 0)
            {
                for (int i = 0; i < arrType.Length; i++)
                {
                    if (!listType.Contains(arrType[i].m_strUsageID))
                    {
                        ListViewItem item = m_objViewer.m_lstDataList.Items.Add(
                        arrType[i].m_strUserCode);
                        item.SubItems.Add(arrType[i].m_strUsageName);
                        item.Tag = arrType[i];
                        listType.Add(arrType[i].m_strUsageID);
                    }
                }
            }
            else
            {
                MessageBox.Show("没有找到对应的给药方式，请输入其它的查询条件", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (m_objViewer.m_lstDataList.Items.Count > 0)
            {
                if (m_objViewer.m_lstDataList.Items.Count > 0)
                {
                    m_objViewer.m_lstDataList.Visible = true;
                    m_objViewer.m_lstDataList.Focus();//选中
                    if (m_objViewer.m_lstDataList.Items.Count > 0)
                    {
                        m_objViewer.m_lstDataList.Items[0].Selected = true;
                    }
                    
                }
                else
                {
                    m_dosagetypeLease(m_objViewer.m_lstDataList.Items[0]);
                }
            }
        }
        #endregion

        internal void m_FreqLease(ListViewItem lviSelected)
        {

            // A null Tag changes nothing. The chosen frequency is stored on the current row's
            // order. The entrust text takes the frequency's long-term execution time for type 1
            // orders and its temporary one otherwise.
            if (lviSelected.Tag == null )
            {
                return;
            }

            clsAIDRecipeFreq lviSelectedItem =
                lviSelected.Tag as clsAIDRecipeFreq;

            clsBIHOrder objOrder = GetTheRowOrder();

            objOrder.m_strExecFreqID = lviSelectedItem.m_strFreqID;
            objOrder.m_strExecFreqName = lviSelectedItem.m_strFreqName;
            if (objOrder.m_intExecuteType == 1)
            {
                objOrder.m_strEntrust = lviSelectedItem.m_strLExecTime;
            }
            else
            {
                objOrder.m_strEntrust = lviSelectedItem.m_strTExecTime;
            }
            // The quantities are recomputed because the frequency's times per day are part of
            // every quantity formula.
            SetTheOrderGetMoust(ref objOrder);
            m_objViewer.m_dtvGroupDetail.Focus();
        }

        internal void m_dosagetypeLease(ListViewItem lviSelected)
        {
            // Stores the chosen usage's ID from the Tag and its name from the second column, then
            // sets the skin-test flag from it. The quantities are not recomputed, because usage is
            // not part of their formula.
            clsBIHOrder objOrder = GetTheRowOrder();
            objOrder.m_strDosetypeID = ((jalmeDor.Ipd.ValueObject.clsBSEUsageType)(lviSelected.Tag as jalmeDor.Ipd.ValueObject.clsBSEUsageType)).m_strUsageID;
            objOrder.m_strDosetypeName = lviSelected.SubItems[1].Text;

            SetTheOrderNeelFeel(ref objOrder);

            m_objViewer.m_dtvGroupDetail.Focus();

        }
        #region 生成执行频率选择列表
        internal void GetTheFreqList(string strFindCode)
        {
            //显示执行频率选择的项目
            m_objViewer.m_lstDataList.Items.Clear();
            //根据代码查找医嘱执行频率项目
            jalmeDor.Ipd.ValueObject.clsAIDRecipeFreq[] m_arrRecipeFreq;
            // Every matching frequency is listed with no removal of repeats, and its Tag keeps the
            // frequency object that m_FreqLease reads. With no match, a message is shown and the
            // list stays hidden.
            long m_lngRes = m_objManager.m_lngGetRecipeFreq(strFindCode, out m_arrRecipeFreq);
            if (m_lngRes > 0 && m_arrRecipeFreq != null && m_arrRecipeFreq.Length > 0)
            {
                for (int i = 0; i < m_arrRecipeFreq.Length; i++)
                {
                    ListViewItem item = m_objViewer.m_lstDataList.Items.Add(
                    m_arrRecipeFreq[i].m_strUserCode);
                    item.SubItems.Add(m_arrRecipeFreq[i].m_strFreqName);
                    item.Tag = m_arrRecipeFreq[i];
                }
            }
            else
            {
                MessageBox.Show("没有找到对应的执行频率，请输入其它的查询条件", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            if (m_objViewer.m_lstDataList.Items.Count > 0)
            {
                if (m_objViewer.m_lstDataList.Items.Count > 0)
                {
                    m_objViewer.m_lstDataList.Visible = true;
                    m_objViewer.m_lstDataList.Focus();//选中
                    if (m_objViewer.m_lstDataList.Items.Count > 0)
                    {
                        m_objViewer.m_lstDataList.Items[0].Selected = true;
                    }
                }
                else
                {
                    m_FreqLease(m_objViewer.m_lstDataList.Items[0]);
                }
            }
        }
        #endregion
        #region 生成检验样本选择列表
        internal void GetTheSamperList(string strFindCode)
        {
            //显示样本选择的项目
            m_objViewer.m_lstDataList.Items.Clear();
            //根据代码查找检验样本项目
            System.Data.DataTable objRes = null;
            // Samples are listed from sample_code and sample_name, with the code also kept in the
            // Tag. With no match, a message is shown and the list stays hidden.
            m_objManager.m_lngGetSampleByFindString(strFindCode, out objRes);
            System.Windows.Forms.ListViewItem listitem = null;

            if (objRes.Rows.Count > 0)
            {
                for (int i = 0; i < objRes.Rows.Count; i++)
                {
                    listitem = null;
                    listitem = new ListViewItem(objRes.Rows[i]["sample_code"].ToString().Trim());
                    listitem.SubItems.Add(objRes.Rows[i]["sample_name"].ToString());
                    listitem.Tag = objRes.Rows[i]["sample_code"].ToString();
                    m_objViewer.m_lstDataList.Items.Add(listitem);
                }
            }
            else
            {
                MessageBox.Show("没有找到对应的样本，请输入其它的查询条件", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            if (m_objViewer.m_lstDataList.Items.Count > 0)
            {
                if (m_objViewer.m_lstDataList.Items.Count > 0)
                {
                    m_objViewer.m_lstDataList.Visible = true;
                    m_objViewer.m_lstDataList.Focus();//选中
                    if (m_objViewer.m_lstDataList.Items.Count > 0)
                    {
                        m_objViewer.m_lstDataList.Items[0].Selected = true;
                    }
                }
                else
                {
                    m_SampleLease(m_objViewer.m_lstDataList.Items[0]);
                }
            }
        }

        /// <summary>
        /// 检验样本确定列表
        /// </summary>
        /// <param name="lviSelected"></param>
        internal void m_SampleLease(ListViewItem lviSelected)
        {
            // A null selection changes nothing. Otherwise the sample code and name go onto the
            // current row's order, and focus returns to the grid.
            if (lviSelected == null)
            {
                return;
            }

            clsBIHOrder objOrder = GetTheRowOrder();
            objOrder.m_strSAMPLEID_VCHR = lviSelected.Tag.ToString();
            objOrder.m_strSAMPLEName_VCHR = lviSelected.SubItems[1].Text;

            m_objViewer.m_dtvGroupDetail.Focus();
        }
        #endregion
        #region 生成检查部位选择列表
        internal void GetTheCheckList(string strFindCode)
        {
            //显示部位选择的项目
            m_objViewer.m_lstDataList.Items.Clear();
            //根据代码查找检查部位项目
            System.Data.DataTable objRes = null;
            // Parts are listed through the manager's one-argument search, with the part ID kept in
            // the Tag. With no match, a message is shown and the list stays hidden.
            m_objManager.m_lngFindGroupAndDetail(strFindCode, out objRes);
            System.Windows.Forms.ListViewItem listitem = null;

            if (objRes.Rows.Count > 0)
            {
                for (int i = 0; i < objRes.Rows.Count; i++)
                {
                    listitem = null;
                    listitem = new ListViewItem(objRes.Rows[i]["assistcode_chr"].ToString().Trim());
                    listitem.SubItems.Add(objRes.Rows[i]["partname"].ToString());
                    listitem.Tag = objRes.Rows[i]["partid"].ToString();
                    m_objViewer.m_lstDataList.Items.Add(listitem);
                }
            }
            else
            {
                MessageBox.Show("没有找到对应的部位，请输入其它的查询条件", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            if (m_objViewer.m_lstDataList.Items.Count > 0)
            {
                if (m_objViewer.m_lstDataList.Items.Count > 0)
                {
                    m_objViewer.m_lstDataList.Visible = true;
                    m_objViewer.m_lstDataList.Focus();//选中
                    if (m_objViewer.m_lstDataList.Items.Count > 0)
                    {
                        m_objViewer.m_lstDataList.Items[0].Selected = true;
                    }
                }
                else
                {
                    m_CheckLease(m_objViewer.m_lstDataList.Items[0]);
                }
            }
        }

        /// <summary>
        /// 检查确定列表
        /// </summary>
        /// <param name="lviSelected"></param>
        internal void m_CheckLease(ListViewItem lviSelected)
        {
            // A null selection changes nothing. Otherwise the part ID and name go onto the current
            // row's order, and focus returns to the grid.
            if (lviSelected == null)
            {
                return;
            }

            clsBIHOrder objOrder = GetTheRowOrder();
            objOrder.m_strPARTID_VCHR = lviSelected.Tag.ToString();
            objOrder.m_strPARTNAME_VCHR = lviSelected.SubItems[1].Text;

            m_objViewer.m_dtvGroupDetail.Focus();
        }
        #endregion
        #endregion

        #region 补次次数状态改变
        /// <summary>
        /// 补次次数状态改变
        /// </summary>
        internal void GetTheControl()
        {
            // Reads system setting "1024" for the current hjalriria ID. The value "0" selects mode
            // 0 for the tablet quantity formula; any other value selects mode 1.
            string strParamValue = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1024", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            if (strParamValue.ToString().Equals("0"))
            {//执行控制
                m_intTypePControl = 0;
                return;
            }

            //规则计数
            m_intTypePControl = 1;

        }
        #endregion

        #region 生成专用医嘱集合
        internal void SetSPECORDERCATE()
        {
            // Loads the special-category settings into m_objSpecateVo; this must happen before any
            // search, display or validation that reads them.
            m_objManager.m_lngAddGetSPECORDERCATE(out m_objSpecateVo);
        }
        #endregion

        internal bool m_blOutDayORMid(jalmeDor.Ipd.ValueObject.clsBIHOrder objOrder)
        {
            // True for take-home orders and orders in the m_strMID_MEDICINE_CHR category. Always
            // false when the order's category is not cached, whatever the execute type.
            bool m_blOut = false;

            clsT_aid_bih_ordercate_VO m_objOrderCate = (clsT_aid_bih_ordercate_VO)m_htOrderCate[objOrder.m_strOrderDicCateID];
            if (m_objOrderCate != null)
            {
                if (objOrder.m_intExecuteType == 3 || m_objOrderCate.m_strORDERCATEID_CHR.Equals(m_objSpecateVo.m_strMID_MEDICINE_CHR))//带药
                {
                    m_blOut = true;
                }
            }

            return m_blOut;
        }

        #region 常驻嗽 带药其它规则
        private bool m_blnIsObdatixDsy(string p_strOrderDicId)
        {
            // Only under the CareBase derive version does this ask the service for the item's
            // medicine type, and it returns true only when that type is "7". Under any other
            // version it is always false, so the matching branch in SetTheOrderGetMoust is
            // skipped.
            bool blnRes = false;
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.CareBase))//基础版
            {
                string strMedType = "";
                Inf_clsGroupManagerSvc svc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();
                svc.m_lngGetMedTypeId(objPrincipal, p_strOrderDicId, out strMedType, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (strMedType == "7")
                {
                    blnRes = true;
                }
            }
            return blnRes;
        }

        /// <summary>
        /// 常驻嗽规则 一次用药后如果不能被除尽 需往上提到最近能被除尽的量
        /// </summary>
        /// <param name="dmlDosage"></param>
        /// <param name="dmlPackage"></param>
        /// <param name="decUse"></param>
        private void m_mthComputeGNSUse_Obdatix(decimal dmlDosage, decimal dmlPackage, out decimal decUse)
        {
            // Rounds the dosage up to the next whole multiple of the package. For example, 250
            // with package 100 gives 2 whole packages plus 50 left over, so 3 packages and 300. An
            // exact 200 stays 200. If the calculation throws, the result stays -1.
            decUse = -1;
            try
            {
                int intCount = (int)(dmlDosage / dmlPackage);
                if ((dmlDosage - intCount * dmlPackage) > 0)
                {
                    intCount += 1;
                }
                decUse = intCount * dmlPackage;
            }
            catch
            {
            }
        }

        #endregion
       
    }
}
