/*
 * Edits the orders of one node (m_strCpId, m_intNode) in a grid, keeping one clsBIHOrder in the
 * Tag of each grid row. It fills that order from dictionary searches and pick lists, works out
 * quantities and flags, and writes the result into the row's cells. Most lookups go through
 * m_objManager, and frequency and usage records are cached in two Hashtables. The order picker is
 * a form loaded by reflection from Ipd.Doctor.Gui.dll, and the sample, part, frequency and usage
 * pick lists all share one ListView on the form. Saving checks the tagged orders, marks a parent
 * and children for each recipe number, then reads the cells back into VOs together with nurse,
 * treatment and checked template nodes. Set_GUI_Apperance must run first, and SetSPECORDERCATE,
 * m_Loadm_lngGetOrderCate and m_GetOrderClass must fill the shared lookup state before any search,
 * load or save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.CustomForm.Gui;
using jalmeDor.Pub.TempCharTool.Gui;
using MessageBox = System.Windows.Forms.MessageBox;


namespace jalmeDor.Cp.Dict.Gui
{
    /// <summary>
    /// Controller : ctl_CPEditOrder
    /// </summary>
    public class clsCtl_CpEditOrder : clsController_Base
    {
        /// <summary>
        /// The form this controller drives. It is set only in Set_GUI_Apperance, and most methods
        /// reach the grid, lists and text boxes through it, so that call must come before any
        /// other.
        /// </summary>
        private frmCpEditOrder m_objViewer;

        /// <summary>
        /// 医嘱类别专用VO的设置。从应用平台传过来的
        /// </summary>
        public clsSPECORDERCATE m_objSpecateVo;

        /// <summary>
        /// 执行频率
        /// </summary>
        public Hashtable m_htTempFreq = null;

        /// <summary>
        /// 用药方式
        /// </summary>
        public Hashtable m_htTempUsage = null;

        /// <summary>
        /// 医嘱类别
        /// </summary>
        public Hashtable m_htOrderCate = new Hashtable();

        /// <summary>
        /// 当前行的用药方式ID
        /// </summary>
        private string m_strDosetypeid = string.Empty;

        /// <summary>
        /// These fields, together with m_strDosetypeid above, are copied from the row's order in
        /// BindTheOrderToView. m_mthGetExeTimeSetting reads m_strExecFreqid and m_strDosetypeid
        /// from them when it looks up execution times.
        /// </summary>
        private string m_strDosetypename = string.Empty;
        private string m_strExecFreqid = string.Empty;
        private string m_strExecFreqname = string.Empty;

        /// <summary>
        /// 用药方式
        /// </summary>
        private clsBSEUsageType[] arrType;

        /// <summary>
        /// 医嘱选择窗体
        /// </summary>
        private dynamic objCtlRank;

        /// <summary>
        /// The data-access object behind most queries, the cache loads and the save. It is created
        /// in the constructor and kept for the controller's whole life.
        /// </summary>
        private clsDcl_CPMainInfo m_objManager;

        /// <summary>
        /// 医嘱分类
        /// </summary>
        public DataTable objResultArr;

        /// <summary>
        /// 医嘱分类ID及名称
        /// </summary>
        public string[,] ARRorder_cnid_name;

        #region Controller

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_CpEditOrder()
        {
            // The manager must exist before any lookup, because the frequency and usage caches
            // below are filled through it the first time they are used.
            m_objManager = new clsDcl_CPMainInfo();
        }

        /// <summary>
        /// 设置界面
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The base class receives the form first. The cast then throws InvalidCastException
            // for any form that is not a frmCpEditOrder, so this controller works only with that
            // form.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmCpEditOrder)frmMDI_Child_Base_in;
        }

        #endregion

        #region 方法

        #region 获取DataGridViewCell选中行的VO

        /// <summary>
        /// 主要作用：获取Datagridview选中行的医嘱明细类；
        /// 并将其关联到dgv的Tag属性上
        /// </summary>
        /// <returns></returns>
        public clsBIHOrder GetTheRowOrder()
        {
            // The row used is the one that holds m_Cell, not the grid's CurrentRow. A row whose
            // Tag is not a clsBIHOrder gets a fresh order; this covers an empty row and a row
            // still tagged with a DataRow. Example: if the tagged rows are numbered 1 and 3, a new
            // row gets recipe number 4, so each new row starts as its own group.
            clsBIHOrder ObjOrder = null; //实例化对象
            DataGridViewRow dgvRow = m_objViewer.m_dtvGroupDetail.Rows[m_objViewer.m_Cell.RowIndex]; //实例化当前行
            if (dgvRow.Tag is clsBIHOrder) //如果是医嘱明细类
            {
                ObjOrder = (clsBIHOrder) dgvRow.Tag; //类型转换
            }
            // GetMaxRecipenNo runs before the new order is stored in the Tag, so it counts only
            // the other rows. Later calls for this row return the same object, which is how the
            // search, lease and bind methods all edit one shared order.
            if (ObjOrder == null) //如果没有取到则实例化，并赋予新的方号
            {
                ObjOrder = new clsBIHOrder();
                ObjOrder.m_intRecipenNo = GetMaxRecipenNo();
                dgvRow.Tag = ObjOrder;
            }
            return ObjOrder; //返回医嘱明细类
        }

        #endregion

        #region 当一方中有几个药时自动判断

        /// <summary>
        /// 主要作用：同方医嘱判断
        /// </summary>
        /// <param name="ObjOrder"></param>
        public void CheckSameRecipenNo(clsBIHOrder ObjOrder)
        {
            if (ObjOrder == null) //医嘱为空，直接返回
            {
                return;
            }

            // Each order starts as a parent (1). It becomes a child (0) only if a tagged row other
            // than the grid's current row has the same recipe number.
            ObjOrder.m_intIFPARENTID_INT = 1;
            //循环遍历dgv所有行
            for (int index = 0; index < m_objViewer.m_dtvGroupDetail.RowCount; index++)
            {
                //判断每一行是否是医嘱明细类且不是当前行
                if (m_objViewer.m_dtvGroupDetail.Rows[index].Tag is clsBIHOrder &&
                    index != m_objViewer.m_dtvGroupDetail.CurrentCell.RowIndex)
                {
                    clsBIHOrder tempOrderInfo = (clsBIHOrder) m_objViewer.m_dtvGroupDetail.Rows[index].Tag;
                    // On a match the group's execution type, usage and frequency are copied onto
                    // this order, so all orders in one recipe agree, as SameOrderNo requires
                    // before saving. If several rows match, the last row scanned supplies the
                    // values.
                    if (ObjOrder.m_intRecipenNo == tempOrderInfo.m_intRecipenNo) //方号相同（说明是同方医嘱）
                    {
                        ObjOrder.m_intExecuteType = tempOrderInfo.m_intExecuteType; //重要属性取该行的值
                        ObjOrder.m_strDosetypeID = tempOrderInfo.m_strDosetypeID;
                        ObjOrder.m_strDosetypeName = tempOrderInfo.m_strDosetypeName;
                        ObjOrder.m_strExecFreqID = tempOrderInfo.m_strExecFreqID;
                        ObjOrder.m_strExecFreqName = tempOrderInfo.m_strExecFreqName;
                        ObjOrder.m_intIFPARENTID_INT = 0;
                        // The type was just copied, so this tests the group's type. Only type 1
                        // carries m_intATTACHTIMES_INT over; for other types the order keeps its
                        // own value.
                        if (ObjOrder.m_intExecuteType == 1) //长期医嘱才有补次
                        {
                            ObjOrder.m_intATTACHTIMES_INT = tempOrderInfo.m_intATTACHTIMES_INT;
                        }
                    }
                }
            }
        }

        #endregion

        #region 获取最大方号

        /// <summary>
        /// 获取最大方号加1
        /// </summary>
        /// <returns></returns>
        public int GetMaxRecipenNo()
        {
            // Rows without a clsBIHOrder Tag are ignored. Example: tagged rows numbered 2, 5 and 3
            // give 6, and a grid with no tagged rows gives 1.
            int intMax = 0; //保存最大方号

            //循环遍历所有行
            foreach (DataGridViewRow dgvRow in m_objViewer.m_dtvGroupDetail.Rows)
            {
                //判断每行的元素是否为医嘱明细类，并且其方号大于最大方号的数值
                if (dgvRow.Tag is clsBIHOrder && ((clsBIHOrder) dgvRow.Tag).m_intRecipenNo > intMax)
                {
                    intMax = ((clsBIHOrder) dgvRow.Tag).m_intRecipenNo; //最大方号的赋值
                }
            }
            return intMax + 1; //最大方号加1
        }

        #endregion

        #region 医嘱目录

        #region 查询医嘱

        /// <summary>
        /// 获取医嘱信息
        /// </summary>
        /// <param name="strFindCode"></param>
        internal void GetOrderName(string strFindCode)
        {
            ListView lst = new ListView(); //创建新对象

            // A blank search code ends the call before any lookup. strFindCode must not be null,
            // because Trim is called on it.
            if (strFindCode.Trim().Equals(string.Empty)) //查询码为空，直接返回
            {
                return;
            }
            clsBIHOrder ObjOrder = GetTheRowOrder(); //先取选中行的医嘱信息
            // If the row's order already has a name equal to the cell text, the cell has not
            // changed since the last pick, so the search and the dialog are skipped.
            if (m_objViewer.m_Cell.Value != null && ObjOrder.m_strName.Trim() != string.Empty &&
                ObjOrder.m_strName.Trim().Equals(m_objViewer.m_Cell.Value.ToString().Trim()))
            {
                return;
            }
            ArrayList arrItem = new ArrayList(); //医嘱目录列表，开始赋值为空
            lst.Items.Clear();
            DataSet dsDicCharge = new DataSet(); //新建数据集

            // SelectedIndex decides which code column the results show (see the switch below). It
            // is -1 when nothing is selected.
            int intSort = m_objViewer.seachClass.SelectedIndex; //医嘱目录分类，下拉列表框选中的索引

            #region 构造医嘱目录的类型

            string strORDERCATEID_Class = "";
            // The category filter comes from the text box's Tag. m_Loadm_lngGetOrderCate sets that
            // Tag to an empty string, which means no category filter.
            if (m_objViewer.m_txtOrderCate.Tag == null)
            {
                strORDERCATEID_Class = "";
            }
            else
            {
                strORDERCATEID_Class = (string) m_objViewer.m_txtOrderCate.Tag;
            }

            #endregion

            clsBIHOrderDic[] m_ibseArr = null; //医嘱目录列表类（门诊住院共用）
            long lngRes = 0; //业务层返回的查询状态变量
            string[] m_strOrederCateArr = new string[2];
            // Both medicine category IDs are read from m_objSpecateVo, so SetSPECORDERCATE must
            // have run first. The pair is passed to the query and also to the picker.
            m_strOrederCateArr[0] = m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR.Trim(); //西药
            m_strOrederCateArr[1] = m_objSpecateVo.m_strMID_MEDICINE_CHR.Trim(); //中成药
            // A new list is built on every search and later handed to the picker as
            // m_glsMedDeptID.
            m_strMedDept = new List<string>();

            #region 设定药剂科室查询的约束

            // The storage IDs added depend on the category. With no category, m_strWMStorageID and
            // m_strCMStorageID go in, plus m_strIvdStorageID when it is set. The
            // m_strMID_MEDICINE_CHR category gets only m_strCMStorageID. The
            // m_strORDERCATEID_MEDICINE_CHR category gets m_strIvdStorageID when set, then
            // m_strWMStorageID. Any other category leaves the list empty. m_mthGetStorageSetting
            // fills the three IDs.
            if (string.IsNullOrEmpty(strORDERCATEID_Class))
            {
                m_strMedDept.Add(m_objViewer.m_strWMStorageID);
                m_strMedDept.Add(m_objViewer.m_strCMStorageID);

                //检验科室
                if (!string.IsNullOrEmpty(m_objViewer.m_strIvdStorageID))
                {
                    m_strMedDept.Add(m_objViewer.m_strIvdStorageID);
                }
            }
            else if (strORDERCATEID_Class == m_objSpecateVo.m_strMID_MEDICINE_CHR) //显示为中成药
            {
                m_strMedDept.Add(m_objViewer.m_strCMStorageID);
            }
            else if (strORDERCATEID_Class == m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR) //显示为西药等
            {
                //检验科室
                if (!string.IsNullOrEmpty(m_objViewer.m_strIvdStorageID))
                {
                    m_strMedDept.Add(m_objViewer.m_strIvdStorageID);
                }
                m_strMedDept.Add(m_objViewer.m_strWMStorageID);
            }
            else
            {
                m_strMedDept.Clear();
            }

            #endregion

            // The query takes the find code, the column index, the category and the two medicine
            // category IDs, along with fixed arguments. It returns dictionary entries in m_ibseArr
            // and a DataSet, which is also passed to the picker when it has tables.
            lngRes = m_objManager.m_lngGetOrderDicCharge(
                strFindCode, intSort, strORDERCATEID_Class, true, 2, m_strOrederCateArr, null, out m_ibseArr,
                out dsDicCharge); //调用业务层方法

            // Items are built only when the call reports success (a positive value) and returns at
            // least one entry. Otherwise arrItem stays empty and the not-found message is shown.
            if (lngRes > 0 && m_ibseArr != null && m_ibseArr.Length > 0) //将返回的医嘱目录生成列表项
            {
                for (int j = 0; j < m_ibseArr.Length; j++)
                {
                    string strOrderCode = m_ibseArr[j].m_strUserCode;
                    // The second column shows the code that matches the search column. Indexes -1
                    // and 0 show m_strPYCode, 1 shows m_strWBCode, 2 the name and 3 the user code;
                    // any other index keeps the user code set above.
                    switch (intSort) //模糊查询，类型选项框中与对应的控件显示的是对应的值
                    {
                        case -1:
                            strOrderCode = m_ibseArr[j].m_strPYCode; //拼音码
                            break;

                        case 0:
                            strOrderCode = m_ibseArr[j].m_strPYCode; //拼音码
                            break;

                        case 1:
                            strOrderCode = m_ibseArr[j].m_strWBCode; //五笔码
                            break;

                        case 2:
                            strOrderCode = m_ibseArr[j].m_strName; //医嘱名称
                            break;

                        case 3:
                            strOrderCode = m_ibseArr[j].m_strUserCode; //医嘱用户码
                            break;

                        default:
                            break;
                    }

                    #region 界面显示

                    // Column layout: a running number from 1, the code, name, alias, spec, the
                    // price with four decimals, the dosage unit, then a flag column. The Tag
                    // carries the dictionary entry, which OrderNameSelectItem reads back after the
                    // pick.
                    ListViewItem item = new ListViewItem((j + 1).ToString(), 1); //显示界面
                    item.SubItems.Add(strOrderCode);
                    item.SubItems.Add(m_ibseArr[j].m_strName);
                    item.SubItems.Add(m_ibseArr[j].m_strAliasName);
                    item.SubItems.Add(m_ibseArr[j].m_strSpec);
                    item.SubItems.Add(m_ibseArr[j].m_dmlPrice.ToString("0.0000"));
                    item.SubItems.Add(m_ibseArr[j].m_strDosageUnit);
                    // The flag column gets the shortage text and a red font only when both
                    // m_intITEMSRCTYPE_INT and m_intIPNOQTYFLAG_INT are 1. In every other case it
                    // stays blank.
                    if (m_ibseArr[j].m_intITEMSRCTYPE_INT == 1 && m_ibseArr[j].m_intIPNOQTYFLAG_INT == 1)
                    {
                        item.SubItems.Add("缺药");
                        item.ForeColor = Color.Red; //缺药为红色
                    }
                    else
                    {
                        item.SubItems.Add("");
                    }
                    item.Tag = m_ibseArr[j]; //相当于绑定主键
                    arrItem.Add(item); //listitem添加到ArryList

                    #endregion
                }
            }

            if (arrItem.Count > 0)
            {
                ListViewItem[] arrlst =
                    (ListViewItem[]) arrItem.ToArray(typeof (ListViewItem)); //将ArryList转化为一个ListViewItem的数组
                lst.Visible = false;
                // The picker is built through a constructor that takes these eight values in this
                // order. Activator.CreateInstance finds that constructor at run time, so a change
                // in count, order or type here must match it.
                object[] objParams = new object[]
                    {
                        m_objViewer.m_txtOrderName.Text, //一：医嘱名称
                        strORDERCATEID_Class, //二：医嘱类别
                        m_objViewer.m_blLessMedControl, //三：药物缺数是否控制
                        intSort, //四：医嘱目录的分类 
                        m_objViewer.m_htOrderCate, //五：医嘱类别
                        m_objViewer.m_blStopControl, //六：是否停用
                        m_objViewer.m_blDeableMedControl, //七：停用是否显示
                        "" //八
                    };

                // The form type is loaded by path from Ipd.Doctor.Gui.dll in the startup folder,
                // so nothing is checked at compile time. Because objCtlRank is dynamic, each
                // member set below is bound only when its line runs, and a misspelt name fails at
                // that point.
                Assembly DoctorDllFile = Assembly.LoadFrom(Application.StartupPath + @"\Ipd.Doctor.Gui.dll");
                Type MyType = DoctorDllFile.GetType("jalmeDor.Ipd.Doctor.Gui.frmChargeList");
                //实例化组件的类型
                objCtlRank = Activator.CreateInstance(MyType, objParams); //动态调用组件

                // The prepared result items reach the picker through its arrItem member.
                objCtlRank.arrItem = arrlst; //将查询结果赋给组件

                #region 替换药物列表

                //药物科室列表赋值
                objCtlRank.m_glsMedDeptID = m_strMedDept;

                //药品被挤占后的其他药品获取
                if (dsDicCharge != null && dsDicCharge.Tables.Count > 0)
                {
                    // The DataSet, the medicine category IDs and m_objSpecateVo are given to the
                    // picker only when the DataSet has at least one table. Otherwise those members
                    // stay as the picker's constructor left them.
                    objCtlRank.m_dsDicChargeSet = dsDicCharge;

                    //药品类别
                    objCtlRank.m_strMedIDArr = m_strOrederCateArr;

                    //医嘱类别专用VO
                    objCtlRank.m_objSPECORDERCATE = m_objSpecateVo;
                }

                #endregion

                // ShowDialog blocks until the picker closes. On OK the chosen item, m_lviSItem, is
                // applied to the current row. The picker is hidden in both cases and stays in
                // objCtlRank until the next search replaces it.
                if (objCtlRank.ShowDialog(m_objViewer) == DialogResult.OK)
                {
                    objCtlRank.Hide();
                    OrderNameSelectItem(objCtlRank.m_lviSItem);
                    return;
                }

                objCtlRank.Hide();
            }
            else
            {
                // When nothing is found the row stays unchanged, and the search text is selected
                // so the user can type over it.
                MessageBox.Show("没有找到对应的医嘱，请输入其它的查询条件", "提示框！", MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                m_objViewer.m_txtOrderName.SelectAll();
            }
        }

        #endregion

        //药品库存及科室
        private List<string> m_strMedDept;

        /// <summary>
        /// 配置医嘱的科室ID
        /// </summary>
        public void m_mthGetStorageSetting()
        {
            clsStorageUserSettingVO objResultValue;
            // The storage IDs are read for the logged-in employee. If the call fails or returns
            // null, the form keeps its earlier IDs, and GetOrderName goes on using them.
            long m_lngRes = m_objManager.m_lngGetUserSetting(m_objViewer.LoginInfo.m_strEmpID, out objResultValue); //获取配置的科室信息
            if (m_lngRes > 0 && objResultValue != null)
            {
                m_objViewer.m_strWMStorageID = objResultValue.m_strWMStorageID; //西药库房
                m_objViewer.m_strCMStorageID = objResultValue.m_strCMStorageID;
                m_objViewer.m_strIvdStorageID = objResultValue.m_strIvdStorageID; //检验科室，成分输血使用           
            }
        }

        /// <summary>
        /// 把选择的医嘱绑定到当前行
        /// </summary>
        /// <param name="lviSelected"></param>
        private void OrderNameSelectItem(ListViewItem lviSelected)
        {
            // A null item, and an item with no Tag, both leave the row untouched.
            if (lviSelected == null) //选择的医嘱为空返回
            {
                return;
            }
            if (lviSelected.Tag == null) //同上
            {
                return;
            }
            if (lviSelected.Tag is clsBIHOrderDic) //如果是医嘱信息类
            {
                clsBIHOrderDic m_clsBIHOrderDic = (clsBIHOrderDic) lviSelected.Tag; //类型转换
                // The cell shows the dictionary name and keeps the dictionary entry in its Tag.
                // ShowOrderDic then gives the order the same name, which lets GetOrderName skip a
                // repeat search for unchanged text.
                DataGridViewCell m_cell = m_objViewer.m_Cell; //定位到当前单元格
                if (m_cell != null) //单元格非空时将选择的医嘱赋值给此单元格
                {
                    m_cell.Value = m_clsBIHOrderDic.m_strName;
                    m_cell.Tag = m_clsBIHOrderDic;
                }
                // The order of these calls matters. CheckSameRecipenNo first decides parent or
                // child. ShowOrderDic then gives only a parent the dictionary's default frequency
                // and usage. SetTheOrderGetMoust needs the dosage, pack size and frequency just
                // set. SetTheOrderNeelFeel needs the usage ID. BindTheOrderToView runs last and
                // copies the finished order into the row's cells.
                clsBIHOrder objOrder = GetTheRowOrder(); //先取出选中的医嘱
                CheckSameRecipenNo(objOrder); //判断当前医嘱是否是同方医嘱
                ShowOrderDic(m_clsBIHOrderDic, ref objOrder); //药物比对，医嘱辅助比对
                SetTheOrderGetMoust(ref objOrder); //带药或药物领量获取
                SetTheOrderNeelFeel(ref objOrder); //过敏试验比对
                BindTheOrderToView(null); //赋值
            }

            // Focus returns to the grid even when the picked item had no dictionary entry.
            m_objViewer.m_dtvGroupDetail.Focus();
        }

        /// <summary>
        /// 处理医嘱名称和Order的关系--
        /// </summary>
        /// <param name="objDic"></param>
        public void ShowOrderDic(clsBIHOrderDic objDic, ref clsBIHOrder order)
        {
            // Copies the dictionary entry onto the order. Dosage, dosage rate and use all receive
            // the dictionary's m_dmlDosageRate, so a new order starts with dosage equal to its
            // rate.
            order.m_strOrderDicID = objDic.m_strOrderDicID;
            order.m_strOrderDicCateID = objDic.m_strOrderCateID;
            order.m_strName = objDic.m_strName;
            // Only a parent takes the dictionary's default frequency and usage; a child keeps the
            // values CheckSameRecipenNo copied from its group. For an unknown ID the two lookups
            // return new, unfilled VOs, and the order takes their fields.
            if (order.m_intIFPARENTID_INT == 1) //父医嘱取目录的默认频率和用法
            {
                clsAIDRecipeFreq objTemp = GetFreqVoByFreqID(objDic.m_strFREQID_CHR); //频率比对
                clsBSEUsageType objTemp2 = GetUsageVoByUsageID(objDic.m_strUsageID_chr); //用药方式比对
                order.m_strExecFreqID = objTemp.m_strFreqID; //赋值
                order.m_strExecFreqName = objTemp.m_strFreqName;
                order.m_strDosetypeID = objTemp2.m_strUsageID; //赋值
                order.m_strDosetypeName = objTemp2.m_strUsageName;
            }
            order.m_dmlPACKQTY_DEC = objDic.m_dmlPACKQTY_DEC; //赋值
            order.m_dmlDosage = objDic.m_dmlDosageRate;
            order.m_dmlDosageRate = objDic.m_dmlDosageRate;
            order.m_strDosageUnit = objDic.m_strDosageUnit;
            order.m_dmlUse = objDic.m_dmlDosageRate;
            // The use unit and the get unit are always set to the same text. Source type 1 with
            // m_intIPCHARGEFLG_INT 1 takes the trimmed m_strUseUnit. Source type 1 with any other
            // flag takes m_strITEMOPUNIT_CHR. Any other source type takes m_strITEMUNIT_CHR.
            if (objDic.m_intITEMSRCTYPE_INT == 1)
            {
                if (objDic.m_intIPCHARGEFLG_INT == 1)
                {
                    order.m_strUseunit = objDic.m_strUseUnit.Trim();
                    order.m_strGetunit = objDic.m_strUseUnit.Trim();
                }
                else
                {
                    order.m_strUseunit = objDic.m_strITEMOPUNIT_CHR;
                    order.m_strGetunit = objDic.m_strITEMOPUNIT_CHR;
                }
            }
            else
            {
                order.m_strUseunit = objDic.m_strITEMUNIT_CHR;
                order.m_strGetunit = objDic.m_strITEMUNIT_CHR;
            }
            // Sample and part also come from the dictionary. m_SampleLease and m_CheckLease can
            // later overwrite them from the pick list.
            order.m_strSAMPLEID_VCHR = objDic.m_strSAMPLEID_VCHR.ToString().Trim();
            order.m_strSAMPLEName_VCHR = objDic.m_strSAMPLE_NAME.ToString().Trim();
            order.m_strPARTID_VCHR = objDic.m_strPARTID_VCHR.ToString().Trim();
            order.m_strPARTNAME_VCHR = objDic.m_strPART_NAME.ToString().Trim();
        }


        /// <summary>
        /// 临时用药频率
        /// </summary>
        private clsAIDRecipeFreq m_objTempFreq;

        /// <summary>
        /// 片剂领量计算方式：0按总用量计算，1按每次用量取整后计算
        /// </summary>
        public int m_intTypePControl;

        /// <summary>
        /// 根据频率ID获取执行频率
        /// </summary>
        /// <param name="m_strExecFreqID"></param>
        public clsAIDRecipeFreq GetFreqVoByFreqID(string m_strExecFreqID)
        {
            // The whole frequency table is loaded once, on the first call and with an empty
            // filter, then kept in m_htTempFreq keyed by frequency ID. Setting that public field
            // back to null makes the next call reload it.
            if (m_htTempFreq == null)
            {
                m_htTempFreq = new Hashtable();
                clsAIDRecipeFreq[] m_objTemp = null;
                m_objManager.m_lngGetRecipeFreq("", out m_objTemp);
                for (int j = 0; j < m_objTemp.Length; j++)
                {
                    m_htTempFreq.Add(m_objTemp[j].m_strFreqID, m_objTemp[j]);
                }
            }
            // A Hashtable returns null for a missing key, so an unknown or blank ID gives a new
            // empty clsAIDRecipeFreq instead of null. Callers can read its fields without a null
            // check.
            clsAIDRecipeFreq m_objFreq = (clsAIDRecipeFreq) m_htTempFreq[m_strExecFreqID];
            if (m_objFreq == null)
            {
                m_objFreq = new clsAIDRecipeFreq();
            }
            return m_objFreq;
        }

        /// <summary>
        /// Works like GetFreqVoByFreqID, but for usage types: the table is loaded once into
        /// m_htTempUsage, and an unknown ID gives a new empty clsBSEUsageType. If the loaded list
        /// repeats an ID, the first entry is kept.
        /// </summary>
        public clsBSEUsageType GetUsageVoByUsageID(string m_strUsageID)
        {
            if (m_htTempUsage == null)
            {
                clsBSEUsageType[] m_objTemp = null;
                m_htTempUsage = new Hashtable();
                m_objManager.m_lngGetUsageType("", out m_objTemp);
                for (int j = 0; j < m_objTemp.Length; j++)
                {
                    if (!m_htTempUsage.ContainsKey(m_objTemp[j].m_strUsageID))
                    {
                        m_htTempUsage.Add(m_objTemp[j].m_strUsageID, m_objTemp[j]);
                    }
                }
            }
            clsBSEUsageType m_objUsage = (clsBSEUsageType) m_htTempUsage[m_strUsageID];
            if (m_objUsage == null)
            {
                m_objUsage = new clsBSEUsageType();
            }
            return m_objUsage;
        }

        /// <summary>
        /// Works out the order's total get quantity (m_dmlGet) and its one-use quantity
        /// (m_dmlOneUse) from dosage, dosage rate, pack size, frequency count and days. An order
        /// whose category ID is not in m_htOrderCate is left unchanged, so m_Loadm_lngGetOrderCate
        /// must have run.
        /// </summary>
        public void SetTheOrderGetMoust(ref clsBIHOrder objOrder)
        {
            clsT_aid_bih_ordercate_VO m_objSpeOrderCate =
                (clsT_aid_bih_ordercate_VO) m_htOrderCate[objOrder.m_strOrderDicCateID];
            if (m_objSpeOrderCate == null)
            {
                return;
            }
            bool blIsPian = false;
            //是否药片类
            clsMEDICINEPREPTYPE_VO m_objRetVO = null;
            // The preparation type decides which branch runs: the tablet branch is taken when the
            // type name contains the tablet text. No preparation record means the non-tablet
            // branch.
            m_objManager.m_lngGetPrepTypeP(objOrder.m_strOrderDicID, out m_objRetVO);
            if (m_objRetVO == null)
            {
                blIsPian = false;
            }
            else
            {
                if (m_objRetVO.m_strMEDICINEPREPTYPENAME_VCHR.Trim().Contains("片剂"))
                {
                    blIsPian = true;
                }

                // When m_intFLAGA_INT is 1 and the attach count is 1, the attach count is kept
                // only for a once-a-day frequency (m_intFreqDays and m_intFreqTime both 1). For
                // any other frequency it is reset to 0.
                if ((objOrder.m_intATTACHTIMES_INT == 1) && (m_objRetVO.m_intFLAGA_INT == 1))
                {
                    if (!(objOrder.m_intFreqDays == 1 && objOrder.m_intFreqTime == 1))
                    {
                        objOrder.m_intATTACHTIMES_INT = 0; //补次标志为1时，只有频率为一天一次时才保留补次
                    }
                }
            }

            decimal dcGet = 0;
            decimal dcGetOne = 0;
            int intDays = 1;
            decimal dcDosage = objOrder.m_dmlDosage;
            decimal dcAggQty = (decimal) (-1);
            decimal dcPackQty = objOrder.m_dmlPACKQTY_DEC;
            decimal intDosageRate = objOrder.m_dmlDosageRate;
            // A pack size of zero or less, or m_intIPCHARGEFLG_INT equal to 1, sets the pack to 1,
            // so the quantity is counted in use units. A zero dosage rate becomes 1. Together
            // these keep every division below from dividing by zero.
            if ((dcPackQty <= 0) || (objOrder.m_intIPCHARGEFLG_INT == 1))
            {
                dcPackQty = 1;
            }
            if (intDosageRate == 0)
            {
                intDosageRate = 1;
            }
            if (blIsPian) //片剂类的计算
            {
                // Days default to 1. Execute type 3, and the m_strMID_MEDICINE_CHR category,
                // multiply by m_intOUTGETMEDDAYS_INT instead; the non-tablet branch uses the same
                // rule.
                if (objOrder.m_intExecuteType == 3 ||
                    m_objSpeOrderCate.m_strORDERCATEID_CHR.Equals(m_objSpecateVo.m_strMID_MEDICINE_CHR))
                {
                    intDays = objOrder.m_intOUTGETMEDDAYS_INT; //领量 = 药量 * 天数     中成药领量 = 服数
                }
                string strExeFreq = "";
                strExeFreq = objOrder.m_strExecFreqID;
                if (strExeFreq == string.Empty)
                {
                    dcGet = 0;
                }
                long lngRes = 1;
                // m_objTempFreq caches the frequency looked up last. It is refreshed only when the
                // order's trimmed frequency ID differs from the cached one.
                if ((m_objTempFreq == null) || (m_objTempFreq.m_strFreqID.Trim() != strExeFreq.Trim()))
                {
                    m_objTempFreq = GetFreqVoByFreqID(strExeFreq.Trim());
                }
                if (lngRes <= 0 || m_objTempFreq == null)
                {
                    dcGet = 1;
                    dcGetOne = 1;
                }

                // Mode 0 of m_intTypePControl, set by GetTheControl, divides the total dose before
                // rounding. Example: dosage 2, rate 1, 3 times a day, 1 day, pack 10: 2*3*1/1 = 6,
                // then 6/10 = 0.6, which rounds up to 1.
                if (m_intTypePControl == 0)
                {
                    dcAggQty = ((dcDosage * m_objTempFreq.m_intTimes * intDays) / intDosageRate); //药品实际用量（用量*频率的次数*天数/剂量）
                    dcGet = dcAggQty / (dcPackQty); //药品实领量（药品实际用量 / 药品的打包数）
                }
                else //每次用量先取整
                {
                    // Mode 1 rounds each single dose up first. Example: dosage 0.5, rate 1, 3
                    // times a day, 2 days, pack 1: ceiling(0.5) = 1, then 1*3*2 = 6, so the get
                    // quantity is 6. Mode 0 would give 0.5*3*2 = 3.
                    dcAggQty =
                        dcDosage / intDosageRate;
                    dcAggQty = Math.Ceiling(dcAggQty);
                    dcAggQty = dcAggQty * m_objTempFreq.m_intTimes * intDays;
                    dcGet = dcAggQty / (dcPackQty);
                }
                // The get quantity is rounded up to whole packs. The one-use quantity is one dose
                // in packs, also rounded up: dosage 2, rate 1, pack 10 gives ceiling(0.2) = 1.
                dcGet = Math.Ceiling(dcGet);
                dcGetOne = Math.Ceiling(dcDosage / intDosageRate / (dcPackQty));
            }
            else
            {
                if (objOrder.m_intExecuteType == 3 ||
                    m_objSpeOrderCate.m_strORDERCATEID_CHR.Equals(m_objSpecateVo.m_strMID_MEDICINE_CHR))
                {
                    intDays = objOrder.m_intOUTGETMEDDAYS_INT;
                }
                if (dcDosage < 0 || dcPackQty <= 0)
                {
                    dcGet = 1;
                }
                string strExeFreq = "";
                strExeFreq = objOrder.m_strExecFreqID;
                if (strExeFreq == string.Empty)
                {
                    dcAggQty = 0;
                }
                long lngRes = 1;
                if ((m_objTempFreq == null) || (m_objTempFreq.m_strFreqID.Trim() != strExeFreq.Trim()))
                {
                    m_objTempFreq = GetFreqVoByFreqID(strExeFreq.Trim());
                }
                if (lngRes <= 0 || m_objTempFreq == null)
                {
                    dcAggQty = 1;
                    dcGet = dcAggQty * intDays;
                }
                else
                {
                    // The non-tablet branch always rounds the single dose up before multiplying.
                    // Example: dosage 250, rate 500, 2 times a day, 1 day, pack 1: ceiling(0.5) =
                    // 1, so the get quantity is 1*2*1/1 = 2.
                    dcAggQty = dcDosage / intDosageRate;
                    dcAggQty = Math.Ceiling(dcAggQty);
                    dcGet = dcAggQty * m_objTempFreq.m_intTimes * intDays / dcPackQty;
                }
                // -Floor(-x) equals Ceiling(x), so both quantities are rounded up here too.
                // dcGetOne divides the rounded single dose by the pack.
                dcGet = (-1) * Math.Floor(-1 * dcGet);
                dcGetOne = (-1) * Math.Floor((-1 * dcAggQty / dcPackQty));
            }
            // Whichever branch ran, a result of zero or less is raised to 1, so an order that
            // passes through here never has a get quantity or one-use quantity below 1.
            if (dcGet <= 0)
            {
                dcGet = 1;
            }
            if (dcGetOne <= 0)
            {
                dcGetOne = 1;
            }

            objOrder.m_dmlGet = dcGet; //相关赋值
            objOrder.m_dmlOneUse = dcGetOne;
            // When the frequency equals m_strCONFREQID_CHR from m_objSpecateVo, the get quantity
            // becomes one use only, and the order's frequency time and days are both reset to 1.
            if (objOrder.m_strExecFreqID.Trim().Equals(m_objSpecateVo.m_strCONFREQID_CHR.Trim())) //连续频率时领量取一次用量
            {
                objOrder.m_dmlGet = objOrder.m_dmlOneUse;
                objOrder.m_intFreqTime = 1;
                objOrder.m_intFreqDays = 1;
            }
        }

        /// <summary>
        /// 根据医嘱用药方式，自动确定是否需要皮试
        /// </summary>
        /// <param name="objOrder"></param>
        internal void SetTheOrderNeelFeel(ref clsBIHOrder objOrder)
        {
            // The skin test flag follows the usage type: 1 when its m_intTEST_INT is 1, otherwise
            // 0. m_dosagetypeLease calls this again each time the usage changes.
            clsBSEUsageType m_objUsageTypeVO = GetUsageVoByUsageID(objOrder.m_strDosetypeID);
            if (m_objUsageTypeVO.m_intTEST_INT == 1)
            {
                objOrder.m_intISNEEDFEEL = 1;
            }
            else
            {
                objOrder.m_intISNEEDFEEL = 0;
            }
        }

        /// <summary>
        /// 是否为中成药或者是带药
        /// </summary>
        /// <param name="objOrder"></param>
        internal bool m_blOutDayORMid(clsBIHOrder objOrder)
        {
            // True for execute type 3 or for the m_strMID_MEDICINE_CHR category, which is the same
            // test that makes SetTheOrderGetMoust multiply by days. An order whose category is not
            // in m_htOrderCate gives false, even with type 3.
            bool blIsout = false;
            clsT_aid_bih_ordercate_VO m_objSpeOrderCate =
                (clsT_aid_bih_ordercate_VO) m_htOrderCate[objOrder.m_strOrderDicCateID];
            if (m_objSpeOrderCate != null)
            {
                if (objOrder.m_intExecuteType == 3 ||
                    m_objSpeOrderCate.m_strORDERCATEID_CHR.Equals(m_objSpecateVo.m_strMID_MEDICINE_CHR))
                {
                    blIsout = true;
                }
            }
            return blIsout;
        }

        #endregion

        #region 样本列表

        /// <summary>
        /// The sample, part, frequency and usage searches all fill the same m_lstDataList, and each
        /// stores a different Tag type; here it is the sample code string. Each lease method reads
        /// the Tag as its own type, so a pick must go to the lease method that matches the list's
        /// last fill.
        /// </summary>
        internal void GetTheSamperList(string strFindCode)
        {
            // The items are cleared before the query, so a search that finds nothing leaves the
            // list empty.
            m_objViewer.m_lstDataList.Items.Clear();
            DataTable dtbSampperInfo = null;
            m_objManager.m_lngGetSampleByFindString(strFindCode, out dtbSampperInfo);
            ListViewItem item = null;
            // Each item shows the trimmed sample code and the name, while the Tag keeps the code
            // untrimmed.
            if (dtbSampperInfo.Rows.Count > 0)
            {
                for (int index = 0; index < dtbSampperInfo.Rows.Count; index++)
                {
                    item = null;
                    item = new ListViewItem(
                        dtbSampperInfo.Rows[index]["sample_code"].ToString().Trim());
                    item.SubItems.Add(dtbSampperInfo.Rows[index]["sample_name"].ToString());
                    item.Tag = dtbSampperInfo.Rows[index]["sample_code"].ToString();
                    m_objViewer.m_lstDataList.Items.Add(item);
                }
            }
            else
            {
                MessageBox.Show("没有找到对应的样本，请输入其它的查询条件", "提示框！", MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }

            // The list is shown and focused, with its first item selected, only when it has items.
            if (m_objViewer.m_lstDataList.Items.Count > 0)
            {
                m_objViewer.m_lstDataList.Visible = true;
                m_objViewer.m_lstDataList.Focus();
                m_objViewer.m_lstDataList.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Writes the picked sample code (from the Tag) and the name (from the second column) onto
        /// the current row's order. A null item changes nothing.
        /// </summary>
        internal void m_SampleLease(ListViewItem lviSelected)
        {
            if (lviSelected == null)
            {
                return;
            }
            clsBIHOrder ObjOrder = GetTheRowOrder();
            ObjOrder.m_strSAMPLEID_VCHR = lviSelected.Tag.ToString();
            ObjOrder.m_strSAMPLEName_VCHR = lviSelected.SubItems[1].Text;
            m_objViewer.m_dtvGroupDetail.Focus();
        }

        #endregion

        #region 部位列表

        /// <summary>
        /// Works like GetTheSamperList, but for parts: the item text is assistcode_chr, the second
        /// column is partname, and the Tag is the partid string that m_CheckLease stores.
        /// </summary>
        internal void GetTheCheckList(string strFindCode)
        {
            m_objViewer.m_lstDataList.Items.Clear();
            DataTable dtbCheckInfo = null;
            m_objManager.m_lngFindGroupAndDetail(strFindCode, out dtbCheckInfo);
            ListViewItem item = null;
            if (dtbCheckInfo.Rows.Count > 0)
            {
                for (int index = 0; index < dtbCheckInfo.Rows.Count; index++)
                {
                    item = null;
                    item = new ListViewItem(
                        dtbCheckInfo.Rows[index]["assistcode_chr"].ToString().Trim());
                    item.SubItems.Add(dtbCheckInfo.Rows[index]["partname"].ToString());
                    item.Tag = dtbCheckInfo.Rows[index]["partid"].ToString();
                    m_objViewer.m_lstDataList.Items.Add(item);
                }
            }
            else
            {
                MessageBox.Show("没有找到对应的部位，请输入其它的查询条件", "提示框！", MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
            if (m_objViewer.m_lstDataList.Items.Count > 0)
            {
                m_objViewer.m_lstDataList.Visible = true;
                m_objViewer.m_lstDataList.Focus();
                m_objViewer.m_lstDataList.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Writes the picked part ID (from the Tag) and the part name (from the second column) onto
        /// the current row's order, then returns focus to the grid.
        /// </summary>
        internal void m_CheckLease(ListViewItem lviSelected)
        {
            if (lviSelected == null)
            {
                return;
            }
            clsBIHOrder ObjOrder = GetTheRowOrder();
            ObjOrder.m_strPARTID_VCHR = lviSelected.Tag.ToString();
            ObjOrder.m_strPARTNAME_VCHR = lviSelected.SubItems[1].Text;
            m_objViewer.m_dtvGroupDetail.Focus();
        }

        #endregion

        #region 用药频率列表

        /// <summary>
        /// Frequency search: each item shows the user code and name and keeps the clsAIDRecipeFreq
        /// in its Tag for m_FreqLease. The call must report a positive result with rows, or the
        /// not-found message appears.
        /// </summary>
        internal void GetTheFreqList(string strFindCode)
        {
            m_objViewer.m_lstDataList.Items.Clear();
            clsAIDRecipeFreq[] m_ibseArr = null;
            long lngRes = m_objManager.m_lngGetRecipeFreq(strFindCode, out m_ibseArr);
            if (lngRes > 0 && m_ibseArr != null && m_ibseArr.Length > 0)
            {
                for (int j = 0; j < m_ibseArr.Length; j++)
                {
                    ListViewItem item = m_objViewer.m_lstDataList.Items.Add(m_ibseArr[j].m_strUserCode);
                    item.SubItems.Add(m_ibseArr[j].m_strFreqName);
                    item.Tag = m_ibseArr[j];
                }
            }
            else
            {
                MessageBox.Show("没有找到对应的执行频率，请输入其它的查询条件", "提示框！", MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
            if (m_objViewer.m_lstDataList.Items.Count > 0)
            {
                m_objViewer.m_lstDataList.Visible = true;
                m_objViewer.m_lstDataList.Focus();
                m_objViewer.m_lstDataList.Items[0].Selected = true;
            }
        }

        #endregion

        #region 给药方式列表

        /// <summary>
        /// Usage search: the result is kept in the arrType field, and each usage ID is shown once,
        /// keeping the first. Example: IDs A, B, A give two items. With no rows the message is
        /// shown and the method returns before the list is shown.
        /// </summary>
        internal void GetTheUsageTypeList(string strFindCode)
        {
            m_objViewer.m_lstDataList.Items.Clear();

            long lngRes = m_objManager.m_lngGetUsageType(strFindCode, out arrType);
            List<string> Temp = new List<string>();
            if (arrType != null && arrType.Length > 0)
            {
                for (int j = 0; j < arrType.Length; j++)
                {
                    if (!Temp.Contains(arrType[j].m_strUsageID))
                    {
                        ListViewItem item = m_objViewer.m_lstDataList.Items.Add(arrType[j].m_strUserCode);
                        item.SubItems.Add(arrType[j].m_strUsageName);
                        item.Tag = arrType[j];
                        Temp.Add(arrType[j].m_strUsageID);
                    }
                }
            }
            else
            {
                MessageBox.Show("没有找到对应的给药方式，请输入其它的查询条件", "提示框！", MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                return;
            }
            if (m_objViewer.m_lstDataList.Items.Count > 0)
            {
                m_objViewer.m_lstDataList.Visible = true;
                m_objViewer.m_lstDataList.Focus();
                m_objViewer.m_lstDataList.Items[0].Selected = true;
            }
        }

        #endregion

        #region 用药频率租赁

        /// <summary>
        /// Applies a picked frequency. Type 1 orders take the frequency's m_strLExecTime as
        /// m_strEntrust; every other type takes m_strTExecTime. The get quantity is then worked out
        /// again, because it depends on the frequency's count.
        /// </summary>
        internal void m_FreqLease(ListViewItem lviSelected)
        {
            if (lviSelected.Tag == null)
            {
                return;
            }

            clsAIDRecipeFreq m_ibse = lviSelected.Tag as clsAIDRecipeFreq;
            clsBIHOrder ObjOrder = GetTheRowOrder();
            ObjOrder.m_strExecFreqID = m_ibse.m_strFreqID;
            ObjOrder.m_strExecFreqName = m_ibse.m_strFreqName;

            if (ObjOrder.m_intExecuteType == 1) //长期
            {
                ObjOrder.m_strEntrust = m_ibse.m_strLExecTime;
            }
            else //临时
            {
                ObjOrder.m_strEntrust = m_ibse.m_strTExecTime;
            }
            SetTheOrderGetMoust(ref ObjOrder);
            m_objViewer.m_dtvGroupDetail.Focus();
        }

        #endregion

        #region 给药方式租赁

        /// <summary>
        /// Applies a picked usage: the ID comes from the Tag's clsBSEUsageType and the name from
        /// the second column. The skin test flag is worked out again because it follows the usage.
        /// </summary>
        internal void m_dosagetypeLease(ListViewItem lviSelected)
        {
            clsBIHOrder ObjOrder = GetTheRowOrder();
            ObjOrder.m_strDosetypeID = (lviSelected.Tag as clsBSEUsageType).m_strUsageID;
            ObjOrder.m_strDosetypeName = (lviSelected.SubItems[1].Text);
            SetTheOrderNeelFeel(ref ObjOrder);
            m_objViewer.m_dtvGroupDetail.Focus();
        }

        #endregion

        #region 医嘱类别专用VO的设置

        /// <summary>
        /// 医嘱类别专用VO的设置。
        /// </summary>
        internal void SetSPECORDERCATE()
        {
            // Fills m_objSpecateVo. Its category and frequency IDs are read by the search,
            // quantity, bind, load and check methods, so this must run before any of them.
            m_objManager.m_lngAddGetSPECORDERCATE(out m_objSpecateVo);
        }

        #endregion

        #region 初始化医嘱类别

        /// <summary>
        /// 医嘱类别获取
        /// </summary>
        internal void m_Loadm_lngGetOrderCate()
        {
            // Loads the order categories into two tables keyed by m_strORDERCATEID_CHR. The
            // controller's m_htOrderCate serves the quantity, bind and check lookups; the form's
            // own table is what GetOrderName hands to the picker. If an ID repeats, each table
            // keeps the first entry.
            m_objManager.m_lngGetAidOrderCate(out m_objItemArr);

            m_htOrderCate.Clear();
            for (int j = 0; j < m_objItemArr.Length; j++)
            {
                if (!m_htOrderCate.Contains(m_objItemArr[j].m_strORDERCATEID_CHR))
                {
                    m_htOrderCate.Add(m_objItemArr[j].m_strORDERCATEID_CHR, m_objItemArr[j]);
                }
            }

            m_objViewer.m_htOrderCate.Clear();
            for (int j = 0; j < m_objItemArr.Length; j++)
            {
                if (!m_objViewer.m_htOrderCate.ContainsKey(m_objItemArr[j].m_strORDERCATEID_CHR))
                {
                    m_objViewer.m_htOrderCate.Add(m_objItemArr[j].m_strORDERCATEID_CHR, m_objItemArr[j]);
                }
            }

            // Resets the category filter. An empty Tag means all categories to GetOrderName.
            m_objViewer.m_txtOrderCate.Text = "全部";
            m_objViewer.m_txtOrderCate.Tag = "";
        }

        /// <summary>
        /// array 医嘱类别
        /// </summary>
        public clsT_aid_bih_ordercate_VO[] m_objItemArr;

        #endregion

        #region 医嘱分类及说明

        /// <summary>
        /// 获取医嘱分类
        /// </summary>
        internal void m_GetOrderClass()
        {
            // Builds ARRorder_cnid_name as rows of [cnid_chr, classname_chr]. The save uses it to
            // map a cell's class name back to its ID, and the load uses it to map IDs to names. If
            // the query returns no table, the array keeps whatever it held before.
            objResultArr = null;
            m_objManager.m_lngGetOrderClass(m_objViewer.strID, out objResultArr);
            if (objResultArr != null)
            {
                ARRorder_cnid_name = new string[objResultArr.Rows.Count, 2];
                for (int i = 0; i < objResultArr.Rows.Count; i++)
                {
                    ARRorder_cnid_name[i, 0] = objResultArr.Rows[i]["cnid_chr"].ToString();
                    ARRorder_cnid_name[i, 1] = objResultArr.Rows[i]["classname_chr"].ToString();
                }
            }
        }

        /// <summary>
        /// 按查询码查找医嘱分类：唯一时直接赋值（返回0），多条时显示列表（返回1），没有时返回-1
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        internal long m_GetOrderClassNew(string ID, int row)
        {
            // The class table is queried here only when no earlier call has loaded it.
            if (objResultArr == null)
            {
                m_objManager.m_lngGetOrderClass(m_objViewer.strID, out objResultArr);
            }
            if (objResultArr == null)
            {
                return -1;
            }

            // ToTable under a match-all filter gives a new copy holding every row, and the filter
            // is then cleared, so no filter left by an earlier search carries over.
            objResultArr.DefaultView.RowFilter = " 1 = 1 ";
            objResultArr = objResultArr.DefaultView.ToTable();
            objResultArr.DefaultView.RowFilter = "";
            DataTable dtbResult = null;
            if (!string.IsNullOrEmpty(ID))
            {
                // The code is upper-cased and escaped, then matched anywhere in pinyincode_chr,
                // classname_chr or wubicode_chr. Example: xy becomes the pattern %XY% in each of
                // the three LIKE terms.
                ID = ID.ToUpper();
                string strKey = m_strEscapeLikeValue(ID);
                objResultArr.DefaultView.RowFilter = " pinyincode_chr like '%" + strKey + "%' or classname_chr like '%" +
                                                     strKey + "%' or wubicode_chr like '%" + strKey + "%'";
            }
            else
            {
                // An empty code matches every row, so a table with just one class goes straight
                // into the cell.
                objResultArr.DefaultView.RowFilter = " 1 = 1 ";
            }
            dtbResult = objResultArr.DefaultView.ToTable();
            if (dtbResult != null && dtbResult.Rows.Count > 0)
            {
                if (dtbResult.Rows.Count == 1)
                {
                    // A single match is written straight into the row's cnid_chr cell, with the ID
                    // in the Tag and the class name as the value.
                    m_objViewer.m_dtvGroupDetail.Rows[row].Cells["cnid_chr"].Tag = dtbResult.Rows[0]["cnid_chr"].ToString().Trim();
                    m_objViewer.m_dtvGroupDetail.Rows[row].Cells["cnid_chr"].Value = dtbResult.Rows[0]["classname_chr"].ToString().Trim();
                    return 0;
                }
                // Several matches fill listView3 with ID, upper-cased pinyin code and name.
                // m_mthListViewDoubleClick reads columns 0 and 2 back from this layout.
                m_objViewer.listView3.Items.Clear();
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    ListViewItem item = new ListViewItem(dtbResult.Rows[i]["cnid_chr"].ToString().Trim());
                    item.SubItems.Add(dtbResult.Rows[i]["pinyincode_chr"].ToString().Trim().ToUpper());
                    item.SubItems.Add(dtbResult.Rows[i]["classname_chr"].ToString().Trim());
                    m_objViewer.listView3.Items.Add(item);
                }
                return 1;
            }
            // With no match the cell is cleared, in both Tag and value.
            m_objViewer.m_dtvGroupDetail.Rows[row].Cells["cnid_chr"].Tag = null;
            m_objViewer.m_dtvGroupDetail.Rows[row].Cells["cnid_chr"].Value = "";
            return -1;
        }

        /// <summary>
        /// 转义过滤表达式中like的值
        /// </summary>
        /// <param name="p_strValue"></param>
        /// <returns></returns>
        private static string m_strEscapeLikeValue(string p_strValue)
        {
            // Escapes text for a DataView RowFilter LIKE. '[', ']', '*' and '%' are wrapped in
            // brackets so they match literally, and a single quote is doubled so it cannot end the
            // string literal. Example: 50%'A becomes 50[%]''A.
            StringBuilder sbValue = new StringBuilder();
            foreach (char c in p_strValue)
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                {
                    sbValue.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    sbValue.Append("''");
                }
                else
                {
                    sbValue.Append(c);
                }
            }
            return sbValue.ToString();
        }

        /// <summary>
        /// 医嘱分类列表双击
        /// </summary>
        public void m_mthListViewDoubleClick()
        {
            // Uses the row index kept in the form's row field and the first selected item. There
            // must be a selection, or SelectedItems[0] throws.
            int intRow = m_objViewer.row;
            m_objViewer.m_dtvGroupDetail.Rows[intRow].Cells["cnid_chr"].Tag = m_objViewer.listView3.SelectedItems[0].SubItems[0].Text.Trim();
            m_objViewer.m_dtvGroupDetail.Rows[intRow].Cells["cnid_chr"].Value = m_objViewer.listView3.SelectedItems[0].SubItems[2].Text.Trim();
            m_mthlistView3Leave();
        }

        /// <summary>
        /// 医嘱分类列表按键
        /// </summary>
        /// <param name="e"></param>
        public void m_mthListViewKeyDown(KeyEventArgs e)
        {
            // Enter acts like a double click and applies the selected class; Escape only hides the
            // list.
            if (e.KeyCode == Keys.Enter)
            {
                m_mthListViewDoubleClick();
            }
            if (e.KeyCode == Keys.Escape)
            {
                m_mthlistView3Leave();
            }
        }

        /// <summary>
        /// 隐藏医嘱分类列表
        /// </summary>
        public void m_mthlistView3Leave()
        {
            m_objViewer.listView3.Hide();
        }

        /// <summary>
        /// 获取医嘱说明
        /// </summary>
        internal void m_GetExplain()
        {
            // Column 1 of each explanation row is added to the choices of the colExplain column,
            // after any choices already there.
            DataTable dtbExplain = null;
            m_objManager.m_lngGetExplainDes(out dtbExplain);
            if (dtbExplain != null)
            {
                string[] arrExplain = new string[dtbExplain.Rows.Count];
                for (int i = 0; i < dtbExplain.Rows.Count; i++)
                {
                    arrExplain[i] = dtbExplain.Rows[i][1].ToString();
                }
                m_objViewer.colExplain.Items.AddRange(arrExplain);
            }
        }

        #endregion

        #region 系统参数

        internal void GetTheSystemRole()
        {
        }

        /// <summary>
        /// 读取医嘱控制参数
        /// </summary>
        internal void GetTheControl()
        {
            // Setting 1024 chooses the tablet quantity mode for SetTheOrderGetMoust. Only the
            // exact text "0" gives mode 0; any other value gives mode 1.
            string strValue = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1024", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (strValue.Equals("0"))
            {
                m_intTypePControl = 0;
            }
            else
            {
                m_intTypePControl = 1;
            }

            int intLessMed = -1;
            int intDeableMed = -1;
            int intStop = -1;
            // int.TryParse leaves 0 in its target when parsing fails, so the -1 starting values
            // never survive. The first flag is true only for exactly 1. The other two are true for
            // any number except 0, so a blank or non-numeric setting makes them false.
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1025", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intLessMed);
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1036", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intDeableMed);
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1037", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intStop);

            m_objViewer.m_blLessMedControl = (intLessMed == 1);
            m_objViewer.m_blDeableMedControl = (intDeableMed != 0);
            m_objViewer.m_blStopControl = (intStop != 0);
        }

        #endregion

        #region 注意

        /// <summary>
        /// 数据表格及Tag的赋值
        /// </summary>
        /// <param name="m_ObjItem"></param>
        internal void BindTheOrderToView(clsT_aid_bih_ordergroup_detail_VO m_ObjItem)
        {
            // Copies the current row's order into its cells. Display cells show value plus unit,
            // while the ...Save cells hold the bare values that m_lngSaveCpAllInfo reads back.
            clsBIHOrder ObjOrder = GetTheRowOrder(); //如果是有医嘱就取现有医嘱，就如果没有则实例化

            if (ObjOrder != null)
            {
                // These fields feed m_mthGetExeTimeSetting at the end of this method, which looks
                // up the execution times for this frequency and usage.
                m_strDosetypeid = ObjOrder.m_strDosetypeID;
                m_strDosetypename = ObjOrder.m_strDosetypeName;
                m_strExecFreqid = ObjOrder.m_strExecFreqID;
                m_strExecFreqname = ObjOrder.m_strExecFreqName;
            }
            clsT_aid_bih_ordercate_VO objOrderCate =
                (clsT_aid_bih_ordercate_VO) m_htOrderCate[ObjOrder.m_strOrderDicCateID];

            // The row is taken from m_Cell again, so the cells written belong to the same row
            // whose Tag GetTheRowOrder returned.
            DataGridViewRow dgvRow = m_objViewer.m_dtvGroupDetail.Rows[m_objViewer.m_Cell.RowIndex];

            // The stock and stop cells are set only when a group detail VO is passed.
            // OrderNameSelectItem passes null, so those cells keep their earlier text. A stop
            // value of 0 wins over the stock flag: the row first turns red and then gray.
            if (m_ObjItem != null)
            {
                if (m_ObjItem.m_intIPNOQTYFLAG_INT == 1 || m_ObjItem.m_intOrderDicStop == 0)
                {
                    dgvRow.DefaultCellStyle.ForeColor = Color.Red;
                    dgvRow.Cells["dtv_NOQTYFLAG"].Value = "是";
                }
                else
                {
                    dgvRow.Cells["dtv_NOQTYFLAG"].Value = "否";
                }
                if (m_ObjItem.m_intOrderDicStop == 0)
                {
                    dgvRow.DefaultCellStyle.ForeColor = Color.Gray;
                    dgvRow.Cells["dtv_Stop"].Value = "是";
                }
                else
                {
                    dgvRow.Cells["dtv_Stop"].Value = "否";
                }
            }

            dgvRow.Cells["dtv_RecipeNo"].Value = ObjOrder.m_intRecipenNo.ToString();
            // An execute type other than 1, 2 or 3 shows the default text, which is the same text
            // as type 1.
            string strExecuteType = "长期";
            switch (ObjOrder.m_intExecuteType)
            {
                case 1:
                    strExecuteType = "长期";
                    break;
                case 2:
                    strExecuteType = "临时";
                    break;
                case 3:
                    strExecuteType = "带药";
                    break;
                default:
                    break;
            }
            dgvRow.Cells["dtv_ExecuteType"].Value = strExecuteType;
            dgvRow.Cells["dtv_Name"].Value = ObjOrder.m_strName;
            dgvRow.Cells["colorderdicid"].Value = ObjOrder.m_strOrderDicID;
            dgvRow.Cells["colsampleid"].Value = ObjOrder.m_strSAMPLEID_VCHR;
            dgvRow.Cells["colpartid"].Value = ObjOrder.m_strPARTID_VCHR;
            dgvRow.Cells["coldosetypeid"].Value = ObjOrder.m_strDosetypeID;

            string strOrderExplain = "";
            // The method column shows the sample name, the part name or a fixed label, depending
            // on the category's m_strVIEWNAME_VCHR. An unknown category, or any other view name,
            // leaves it blank.
            if (objOrderCate != null)
            {

                if (objOrderCate.m_strVIEWNAME_VCHR.ToString().Trim().Equals("检验"))
                {
                    strOrderExplain = ObjOrder.m_strSAMPLEName_VCHR;
                }
                if (objOrderCate.m_strVIEWNAME_VCHR.ToString().Trim().Equals("检查"))
                {
                    strOrderExplain = ObjOrder.m_strPARTNAME_VCHR;
                }
                if (objOrderCate.m_strVIEWNAME_VCHR.ToString().Trim().Equals("文字医嘱"))
                {
                    strOrderExplain = "文字医嘱";
                }
            }

            dgvRow.Cells["dtv_method"].Value = strOrderExplain;
            dgvRow.Cells["colUseUnit"].Value = ObjOrder.m_strDosageUnit;
            dgvRow.Cells["dtv_DosageSave"].Value = ObjOrder.m_dmlDosage.ToString();
            dgvRow.Cells["dtv_Dosage"].Value = ObjOrder.m_dmlDosage.ToString() + ObjOrder.m_strDosageUnit;
            dgvRow.Cells["dtv_UseType"].Value = ObjOrder.m_strDosetypeName;
            dgvRow.Cells["dtv_FreqSave"].Value = ObjOrder.m_strExecFreqID;
            dgvRow.Cells["dtv_Freq"].Value = ObjOrder.m_strExecFreqName;
            dgvRow.Cells["dtv_Get"].Value = ObjOrder.m_dmlGet.ToString() + ObjOrder.m_strGetunit;
            dgvRow.Cells["dtv_GetSave"].Value = ObjOrder.m_dmlGet.ToString();
            dgvRow.Cells["colGetUnit"].Value = ObjOrder.m_strGetunit;
            // For a text-order category the method stops here. The days, attach, skin test, rate,
            // execution time and remark cells then keep whatever they held before.
            if (objOrderCate != null)
            {
                if (objOrderCate.m_strVIEWNAME_VCHR.ToString().Trim().Equals("文字医嘱"))
                {
                    return;
                }
            }
            // For the m_strMID_MEDICINE_CHR category the days show with the dose-count suffix, and
            // for type 3 with the day suffix. Other orders store 0 and show nothing, which matches
            // the days rule in SetTheOrderGetMoust.
            if (ObjOrder.m_strOrderDicCateID.Equals(m_objSpecateVo.m_strMID_MEDICINE_CHR))
            {
                dgvRow.Cells["dtv_OUTGETMEDDAYS"].Value = ObjOrder.m_intOUTGETMEDDAYS_INT + "服";
                dgvRow.Cells["dtv_OUTGETMEDDAYSSave"].Value = ObjOrder.m_intOUTGETMEDDAYS_INT.ToString();
            }
            else if (ObjOrder.m_intExecuteType == 3)
            {
                dgvRow.Cells["dtv_OUTGETMEDDAYSSave"].Value = ObjOrder.m_intOUTGETMEDDAYS_INT.ToString();
                dgvRow.Cells["dtv_OUTGETMEDDAYS"].Value = ObjOrder.m_intOUTGETMEDDAYS_INT + "天";
            }
            else
            {
                dgvRow.Cells["dtv_OUTGETMEDDAYSSave"].Value = "0";
                dgvRow.Cells["dtv_OUTGETMEDDAYS"].Value = "";
            }

            // Only type 1 orders show their attach count. Other orders store 0, and the save reads
            // that 0 from the cell.
            if (ObjOrder.m_intExecuteType == 1)
            {
                dgvRow.Cells["dtv_ATTACHTIMES_INT"].Value = ObjOrder.m_intATTACHTIMES_INT.ToString();
            }
            else
            {
                dgvRow.Cells["dtv_ATTACHTIMES_INT"].Value = "0";
            }
            //是否需要皮试,与用药方式有关联
            string strNeedFell = "";
            // A value other than 0 or 1 leaves the skin test cell empty, and the rate switch below
            // does the same. The save then leaves the matching VO field unassigned.
            switch (ObjOrder.m_intISNEEDFEEL)
            {
                case 0:
                    strNeedFell = "否";
                    break;
                case 1:
                    strNeedFell = "是";
                    break;
                default:
                    break;
            }
            dgvRow.Cells["dtv_ISNEEDFEEL"].Value = strNeedFell;
            string p_strRATETYPE_INT = "";

            switch (ObjOrder.m_intRateType)
            {
                case 0:
                    p_strRATETYPE_INT = "否";
                    break;
                case 1:
                    p_strRATETYPE_INT = "是";
                    break;
                default:
                    break;
            }

            dgvRow.Cells["dtv_RATETYPE_INT"].Value = p_strRATETYPE_INT;

            string p_strExecTimes = "";
            // The execution times come from the manager, looked up for the frequency and usage
            // stored at the top of this method, not from the order itself.
            m_mthGetExeTimeSetting(out p_strExecTimes);
            dgvRow.Cells["dtv_ExecTimes"].Value = p_strExecTimes;
            dgvRow.Cells["dtv_Remark"].Value = ObjOrder.m_strREMARK_VCHR; 
        }

        internal void m_mthGetExeTimeSetting(out string p_strExeTime)
        {
            // The result stays an empty string when either stored ID is null or the lookup does
            // not report success.
            p_strExeTime = "";
            if (m_strExecFreqid == null || m_strDosetypeid == null)
            {
                return;
            }
            List<int> intTests = new List<int>();
            //住院
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.GD_DraleTixMedicine &&
                clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.SURGICAL_CERTIFICATE) == false)
            {
                intTests.Add(1);
                intTests.Add(3);
            }
            else
            {
                intTests.Add(1);
            }

            if (m_strExecFreqid == null || m_strDosetypeid == null)
            {
                return;
            }

            m_intGetFreqTimes(m_strExecFreqid);

            string strExeTime = null;
            // Execution times are looked up by the pair of frequency ID and usage ID, so changing
            // either one can change the text shown.
            long m_lngRes = m_objManager.m_lngGetExeTimeSetting(m_strExecFreqid, m_strDosetypeid, out strExeTime);
            if (m_lngRes > 0)
            {
                p_strExeTime = strExeTime;
            }
        }

        /// <summary>
        /// 获取频率次数
        /// </summary>
        /// <param name="p_strFreqID"></param>
        /// <returns></returns>
        private int m_intGetFreqTimes(string p_strFreqID)
        {
            // The count is read through the frequency cache, which loads the whole table on its
            // first use.
            clsAIDRecipeFreq m_objFreq = GetFreqVoByFreqID(p_strFreqID);
            return m_objFreq.m_intTimes;
        }

        #endregion

        #region 删除dgv行，且显示对应的方号及Tag

        /// <summary>
        /// 1、删除方法
        /// 2、删除后的方号显示
        /// 3、恢复数据行
        /// </summary>
        internal void m_GroupDtailDel()
        {
            // Only the grid's current row is removed. Without a current row nothing is deleted,
            // but the empty-grid step at the end still runs.
            if (m_objViewer.m_dtvGroupDetail.CurrentRow != null)
            {
                DataGridViewRow RowDel = m_objViewer.m_dtvGroupDetail.CurrentRow;
                m_objViewer.m_dtvGroupDetail.Rows.Remove(RowDel);

                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.GD_DraleTixMedicine)
                {
                    int Count;

                    // If the removed row was the last one, this branch returns before the
                    // blank-row step at the end.
                    if (m_objViewer.m_dtvGroupDetail.Rows.Count <= 0)
                    {
                        return;
                    }
                    // For one m_enmHjalriria setting, the recipe cells are renumbered from 1. Rows
                    // that shared a number before keep sharing one, and each change of number adds
                    // 1. Example: 1, 3, 3, 4 becomes 1, 2, 2, 3. The last grid row is not visited.
                    // Only the cell text changes; the m_intRecipenNo in each row's Tag stays as it
                    // was, and the save reads the cell.
                    int.TryParse(Convert.ToString(m_objViewer.m_dtvGroupDetail.Rows[0].Cells["dtv_RecipeNo"].Value), out Count);
                    m_objViewer.m_dtvGroupDetail.Rows[0].Cells["dtv_RecipeNo"].Value = 1;
                    for (int i = 1; i < m_objViewer.m_dtvGroupDetail.Rows.Count - 1; i++)
                    {
                        if (m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_RecipeNo"].Value != null &&
                            m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_RecipeNo"].Value.ToString() != "")
                        {
                            // value holds the previous row's original number and Count holds the
                            // current row's. Equal originals copy the new number of the row above;
                            // any change adds 1 to it.
                            int value = Count;
                            Count = Convert.ToInt32(m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_RecipeNo"].Value);

                            if (m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_RecipeNo"].Value.ToString() ==
                                value.ToString())
                            {
                                m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_RecipeNo"].Value =
                                    m_objViewer.m_dtvGroupDetail.Rows[i - 1].Cells["dtv_RecipeNo"].Value.ToString();
                            }
                            else
                            {
                                m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_RecipeNo"].Value =
                                    Convert.ToInt32(m_objViewer.m_dtvGroupDetail.Rows[i - 1].Cells["dtv_RecipeNo"].Value.ToString()) +
                                    1;
                            }
                        }
                    }
                }
            }
            // The grid is left with one blank row, so there is always a row to edit.
            if (m_objViewer.m_dtvGroupDetail.RowCount == 0)
            {
                m_objViewer.m_dtvGroupDetail.Rows.Add();
            }
        }

        #endregion

        #region 治疗点

        #region 治疗点的增加

        /// <summary>
        /// 治疗点的增加
        /// </summary>
        public void m_mthCpTreatAddToListview()
        {
            // Blank or whitespace-only text is ignored. The trimmed text is added and the box is
            // cleared for the next entry; the nurse method below works the same way.
            if (m_objViewer.m_txtTreatMent.Text.Trim() == "")
            {
                return;
            }
            ListViewItem l = new ListViewItem(m_objViewer.m_txtTreatMent.Text.Trim());
            m_objViewer.m_lsvTreat.Items.Add(l);
            m_objViewer.m_txtTreatMent.Text = "";
        }

        #endregion

        #region 护理点增加

        /// <summary>
        /// 护理点增加
        /// </summary>
        public void m_mthCpNurseAddToListview()
        {
            if (m_objViewer.m_txtNurse.Text.Trim() == "")
            {
                return;
            }
            ListViewItem l = new ListViewItem(m_objViewer.m_txtNurse.Text.Trim());
            m_objViewer.m_lsvNurse.Items.Add(l);
            m_objViewer.m_txtNurse.Text = "";
        }

        #endregion

        #region 删除单行治疗点

        /// <summary>
        /// 删除单行治疗点
        /// </summary>
        public void m_mthTreatDelSingleRow()
        {
            // Only the first selected item is removed, even when several are selected.
            if (m_objViewer.m_lsvTreat.SelectedItems.Count <= 0)
            {
                return;
            }
            m_objViewer.m_lsvTreat.Items.Remove(m_objViewer.m_lsvTreat.SelectedItems[0]);
        }

        #endregion

        #region 删除单行护理点

        /// <summary>
        /// 删除单行护理点
        /// </summary>
        public void m_mthNurseDelSingleRow()
        {
            if (m_objViewer.m_lsvNurse.SelectedItems.Count <= 0)
            {
                return;
            }

            m_objViewer.m_lsvNurse.Items.Remove(m_objViewer.m_lsvNurse.SelectedItems[0]);
        }

        #endregion

        #endregion

        #region 医嘱

        #region 在表格中删除空行

        /// <summary>
        /// 在表格中删除空行
        /// </summary>
        public void m_mthDelDgvEmptyLine()
        {
            // Removing row j shifts the next row into index j, which the inner loop's j++ then
            // passes over. Running the pass once per original row count catches each such row.
            // Example: names A, blank, blank, B: the first pass removes one blank and the second
            // pass removes the other.
            for (int i = 0, intRows = m_objViewer.m_dtvGroupDetail.Rows.Count; i < intRows; i++)
            {
                for (int j = 0; j < m_objViewer.m_dtvGroupDetail.Rows.Count; j++)
                {
                    if (m_objViewer.m_dtvGroupDetail.Rows[j].Cells["dtv_Name"].Value == null ||
                        m_objViewer.m_dtvGroupDetail.Rows[j].Cells["dtv_Name"].Value.ToString() == "")
                    {
                        m_objViewer.m_dtvGroupDetail.Rows.RemoveAt(j);
                    }
                }
            }
        }

        #endregion

        #region 保存整个路径信息（当前节点）

        /// <summary>
        /// 保存整个路径信息（当前节点）
        /// </summary>
        public long m_lngSaveCpAllInfo()
        {
            // Returns -1 without saving when a check fails; otherwise it returns the manager's
            // result.
            long lngRes = -1;

            //确认是否为空(界面数据的整合)
            if (!m_booInputValidate())
            {
                return lngRes;
            }

            // Parent flags are set on the tagged orders before any cells are read, because each VO
            // later takes m_intIFPARENTID_INT from its row's Tag.
            SetOrderSameNoParent(); //构造医嘱父节点号及父节点

            //病历模板treeview
            List<clsCpEmrDic_VO> lstEmrVO = new List<clsCpEmrDic_VO>();
            clsCpEmrDic_VO objEmrVO = new clsCpEmrDic_VO();
            
            
            // A top-level node with children contributes its checked children. A top-level node
            // without children contributes itself when checked. Only Tags of type clsCpEmrDic_VO
            // are collected.
            foreach (TreeNode tn1 in m_objViewer.m_checkedTreeViewEmr.Nodes)
            {
                
                if (tn1.Nodes.Count>0)
                {
                    foreach (TreeNode tn in tn1.Nodes)
                    {
                        if (tn.Checked)
                        {
                            if (tn.Tag != null)
                            {
                                if (tn.Tag is clsCpEmrDic_VO)
                                {
                                    objEmrVO = tn.Tag as clsCpEmrDic_VO;
                                    lstEmrVO.Add(objEmrVO);
                                }
                            }
                        }
                    }
                }                
                else
                {
                    if (tn1.Checked)
                    {
                        if (tn1.Tag != null)
                        {
                            if (tn1.Tag is clsCpEmrDic_VO)
                            {
                                objEmrVO = tn1.Tag as clsCpEmrDic_VO;
                                lstEmrVO.Add(objEmrVO);
                            }
                        }
                    }
                }                   
            }

            //护理计划
            List<clsCpNurseDic_VO> lstNurseVO = new List<clsCpNurseDic_VO>();
            // Each nurse line and each treatment line becomes a VO holding its text and the
            // current node number.
            for (int i = 0; i < m_objViewer.m_lsvNurse.Items.Count; i++)
            {
                clsCpNurseDic_VO objNurseVO = new clsCpNurseDic_VO();
                objNurseVO.strCpNurse = m_objViewer.m_lsvNurse.Items[i].SubItems[0].Text.ToString();
                objNurseVO.intCpNurseNodeNO = m_objViewer.m_intNode;
                lstNurseVO.Add(objNurseVO);
            }

            //治疗计划
            List<clsCpTreatDic_VO> lstTreatVO = new List<clsCpTreatDic_VO>();
            for (int i = 0; i < m_objViewer.m_lsvTreat.Items.Count; i++)
            {
                clsCpTreatDic_VO objTreatVO = new clsCpTreatDic_VO();
                objTreatVO.strCpTreatMent = m_objViewer.m_lsvTreat.Items[i].SubItems[0].Text.ToString();
                objTreatVO.intCpTreatNodeNO = m_objViewer.m_intNode;
                lstTreatVO.Add(objTreatVO);
            }

            List<clsCpOrderDict_VO> lstOrderVO = new List<clsCpOrderDict_VO>();

            // Rows without a name are removed first, so only named rows are turned into order VOs.
            m_mthDelDgvEmptyLine();

            //dgv中医嘱
            #region 组织医嘱列表

            int intCount = m_objViewer.m_dtvGroupDetail.Rows.Count;


            if (intCount > 0)
            {
                for (int i = 0; i < intCount; i++)
                {
                    clsCpOrderDict_VO objOrderVO = new clsCpOrderDict_VO();
                    objOrderVO.intCpOrderNodeNO = m_objViewer.m_intNode;
                    // Recipe number, type, dosage, frequency and get quantity come from the cells,
                    // using the ...Save cells for the bare numbers. Type text other than the three
                    // known labels leaves m_intEXECUTETYPE_INT unassigned.
                    objOrderVO.m_intRecipenNo = Convert.ToInt32(m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_RecipeNo"].Value.ToString());
                    if (m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_ExecuteType"].Value.ToString() == "长期")
                    {
                        objOrderVO.m_intEXECUTETYPE_INT = 1;
                    }
                    else if (m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_ExecuteType"].Value.ToString() == "临时")
                    {
                        objOrderVO.m_intEXECUTETYPE_INT = 2;
                    }
                    else if (m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_ExecuteType"].Value.ToString() == "带药")
                    {
                        objOrderVO.m_intEXECUTETYPE_INT = 3;
                    }
                    objOrderVO.m_strOrderdicName = m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_Name"].Value.ToString();
                    objOrderVO.m_strORDERDICID_CHR = m_objViewer.m_dtvGroupDetail.Rows[i].Cells["colorderdicid"].Value.ToString();
                    // float.Parse uses the current culture, the same culture ToString used when
                    // the cell was written.
                    objOrderVO.m_fltDOSAGE_DEC = float.Parse(m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_DosageSave"].Value.ToString());
                    objOrderVO.m_strUSEUNIT_CHR = m_objViewer.m_dtvGroupDetail.Rows[i].Cells["colUseUnit"].Value.ToString();
                    objOrderVO.m_strGETUNIT_CHR = m_objViewer.m_dtvGroupDetail.Rows[i].Cells["colGetUnit"].Value.ToString();
                    objOrderVO.m_strDosetypeName = m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_UseType"].Value.ToString();
                    objOrderVO.m_strFREQID_CHR = m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_FreqSave"].Value.ToString();
                    objOrderVO.m_strGET_DEC = m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_GetSave"].Value.ToString();
                    if (m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_ISNEEDFEEL"].Value.ToString() == "是")
                    {
                        objOrderVO.m_intISNEEDFEEL = 1;
                    }
                    else if (m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_ISNEEDFEEL"].Value.ToString() == "否")
                    {
                        objOrderVO.m_intISNEEDFEEL = 0;
                    }
                    if (m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_RATETYPE_INT"].Value.ToString() == "是")
                    {
                        objOrderVO.m_intRateType = 1;
                    }
                    else if (m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_RATETYPE_INT"].Value.ToString() == "否")
                    {
                        objOrderVO.m_intRateType = 0;
                    }
                    // The stop and stock flags are saved as 0, whatever the cells show.
                    objOrderVO.m_intOrderDicStop = 0;
                    objOrderVO.m_intIPNOQTYFLAG_INT = 0;
                    objOrderVO.m_intOUTGETMEDDAYS_INT = Convert.ToInt32(m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_OUTGETMEDDAYSSave"].Value.ToString());
                    objOrderVO.m_intATTACHTIMES_INT = Convert.ToInt32(m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_ATTACHTIMES_INT"].Value.ToString());
                    if (m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_ExecTimes"].Value == null)
                    {
                        objOrderVO.m_strExecTime = "";
                    }
                    else
                    {
                        objOrderVO.m_strExecTime = m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_ExecTimes"].Value.ToString();
                    }
                    if (m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_Remark"].Value == null)
                    {
                        objOrderVO.m_strRemark = "";
                    }
                    else
                    {
                        objOrderVO.m_strRemark = m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_Remark"].Value.ToString();
                    }
                    objOrderVO.m_strORDERDICID_CHR = m_objViewer.m_dtvGroupDetail.Rows[i].Cells["colorderdicid"].Value.ToString();
                    objOrderVO.m_strSAMPLEID_VCHR = m_objViewer.m_dtvGroupDetail.Rows[i].Cells["colsampleid"].Value.ToString();
                    objOrderVO.m_strPARTID_VCHR = m_objViewer.m_dtvGroupDetail.Rows[i].Cells["colpartid"].Value.ToString();
                    objOrderVO.m_strDOSETYPE_CHR = m_objViewer.m_dtvGroupDetail.Rows[i].Cells["coldosetypeid"].Value.ToString();
                    // The Tag supplies the parent flag, one-use quantity and dosage rate. The use
                    // value comes from the ColUse_dec cell when it has text, otherwise from the
                    // order's m_dmlUse. Rows still tagged with a DataRow skip all of these.
                    clsBIHOrder orderinfo = m_objViewer.m_dtvGroupDetail.Rows[i].Tag as clsBIHOrder;
                    if (orderinfo != null)
                    {
                        objOrderVO.m_intIFPARENTID_INT = orderinfo.m_intIFPARENTID_INT;
                        objOrderVO.m_dmlOneUse = orderinfo.m_dmlOneUse;                        
                        if (m_objViewer.m_dtvGroupDetail.Rows[i].Cells["ColUse_dec"].Value == null ||
                            m_objViewer.m_dtvGroupDetail.Rows[i].Cells["ColUse_dec"].Value.ToString() == "")
                        {
                            objOrderVO.m_strUSE_DEC = orderinfo.m_dmlUse.ToString();
                        }
                        else
                        {
                            objOrderVO.m_strUSE_DEC = m_objViewer.m_dtvGroupDetail.Rows[i].Cells["ColUse_dec"].Value.ToString();
                        }             
                        objOrderVO.m_dmlDosageRate = orderinfo.m_dmlDosageRate;
                    }
                    // m_strCPOrderseq is copied onto the VO only when the order has one.
                    if (orderinfo != null && !string.IsNullOrEmpty(orderinfo.m_strCPOrderseq))
                    {
                        objOrderVO.strOrderSeq = orderinfo.m_strCPOrderseq;
                    }
                    if (m_objViewer.m_dtvGroupDetail.Rows[i].Cells["cnid_chr"].Value == null)
                    {
                        objOrderVO.cnid_chr = "";
                    }
                    else
                    {
                        // The cell shows a class name, which is mapped back to its ID through
                        // ARRorder_cnid_name, with the last match winning. A name not found in the
                        // array leaves cnid_chr unassigned, and the array must have been built by
                        // m_GetOrderClass.
                        string[,] arrClassIDInfo = ARRorder_cnid_name;
                        for (int j = 0; j < arrClassIDInfo.GetLength(0); j++)
                        {
                            if (m_objViewer.m_dtvGroupDetail.Rows[i].Cells["cnid_chr"].Value.ToString() ==
                                arrClassIDInfo[j, 1].ToString())
                            {
                                objOrderVO.cnid_chr = arrClassIDInfo[j, 0].ToString();
                            }
                        }
                    }
                    if (m_objViewer.m_dtvGroupDetail.Rows[i].Cells["colExplain"].Value == null)
                    {
                        objOrderVO.explain_chr = "";
                    }
                    else
                    {
                        objOrderVO.explain_chr = m_objViewer.m_dtvGroupDetail.Rows[i].Cells["colExplain"].Value.ToString();
                    }                   
                    lstOrderVO.Add(objOrderVO);
                }
            }

        #endregion

            //调用业务层方法
            lngRes = m_objManager.m_lngSaveCpAllInfo(m_objViewer.m_strCpId, m_objViewer.m_intNode, lstNurseVO, lstTreatVO,
                                                     lstOrderVO, lstEmrVO);

            // The lists are handed to the form whatever the save returned.
            m_objViewer.lstNurseVONode = lstNurseVO;
            m_objViewer.lstTreatVONode = lstTreatVO;
            m_objViewer.lstOrderVONode = lstOrderVO;
            m_objViewer.lstEmrVONode = lstEmrVO;
            
            return lngRes;
        }

        #endregion

        #region 获取某节点下各信息

        /// <summary>
        /// 获取整个路径信息
        /// </summary>
        public void m_mthCpGetAllInfo()
        {
            List<clsBIHOrder> listOrder = null;
            DataTable dtbtemp1 = null;
            DataTable dtbtemp2 = null;
            DataTable dtbtemp5 = null;
            DataTable dtbtemp6 = null;


            //如果有空值返回
            if (m_objViewer.m_strCpId == "" || m_objViewer.m_intNode == 0)
            {
                return;
            }

            m_objManager.m_lngCpGetAllInfoByNode(m_objViewer.m_strCpId, m_objViewer.m_intNode, out dtbtemp1, out dtbtemp2,
                                                 out listOrder, out dtbtemp5, out dtbtemp6);


            // The treatment and nurse lists are cleared only when the node has rows for them;
            // otherwise they keep their current items.
            if (dtbtemp1 != null && dtbtemp1.Rows.Count > 0)
            {
                m_objViewer.m_lsvTreat.Items.Clear();
                int count = dtbtemp1.Rows.Count;
                ListViewItem item = null;
                DataRow row = null;
                for (int index = 0; index < count; index++)
                {
                    row = dtbtemp1.Rows[index];
                    item = new ListViewItem(row[0].ToString());
                    m_objViewer.m_lsvTreat.Items.Add(item);
                }
            }
            if (dtbtemp5 != null && dtbtemp5.Rows.Count > 0)
            {
                m_objViewer.m_lsvNurse.Items.Clear();
                int count = dtbtemp5.Rows.Count;
                ListViewItem item = null;
                DataRow row = null;
                for (int index = 0; index < count; index++)
                {
                    row = dtbtemp5.Rows[index];
                    item = new ListViewItem(row[0].ToString());
                    m_objViewer.m_lsvNurse.Items.Add(item);
                }
            }
            // The template tree is rebuilt from scratch, and its checks are restored from the
            // form's lstEmrVOCheckNode.
            m_mthSetTreeViewListEdit(true, false); //病历模板treeview
               

            #region 从数据库获取医嘱信息到dgv

            if (dtbtemp2 != null && dtbtemp2.Rows.Count > 0)
            {
                // Rows and orders are paired by index, so the table and the order list must be the
                // same length. On a mismatch a message is shown and the grid is left as it was.
                if (dtbtemp2.Rows.Count != listOrder.Count)
                {
                    MessageBox.Show(this.m_objViewer, "获取医嘱信息失败，请检查后台数据！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                m_objViewer.m_dtvGroupDetail.Rows.Clear();
                int count = dtbtemp2.Rows.Count;
                DataRow row = null;
                for (int index = 0; index < count; index++)
                {
                    row = dtbtemp2.Rows[index];
                    m_objViewer.m_dtvGroupDetail.Rows.Add();
                    DataGridViewRow dgvRow = m_objViewer.m_dtvGroupDetail.Rows[index];
                    // The DataRow is only a temporary Tag; the order from listOrder replaces it at
                    // the end of the loop body.
                    dgvRow.Tag = row;
                    // A row with the shortage flag, or a stopped row, turns red; a stopped row
                    // then turns gray and shows the stop flag.
                    if (row["ipnoqtyflag_int"].ToString() == "1" || row["stopstatus"].ToString() == "0")
                    {
                        dgvRow.DefaultCellStyle.ForeColor = Color.Red;
                        dgvRow.Cells["dtv_NOQTYFLAG"].Value = "是";
                    }
                    else
                    {
                        dgvRow.Cells["dtv_NOQTYFLAG"].Value = "否";
                    }
                    if (row["stopstatus"].ToString() == "0")
                    {
                        dgvRow.DefaultCellStyle.ForeColor = Color.Gray;
                        dgvRow.Cells["dtv_Stop"].Value = "是";
                    }
                    else
                    {
                        dgvRow.Cells["dtv_Stop"].Value = "否";
                    }
                    // The cells get the same layout that BindTheOrderToView writes, so loaded rows
                    // and freshly picked rows read back the same way in m_lngSaveCpAllInfo.
                    dgvRow.Cells["dtv_RecipeNo"].Value = row["recipeno_int"].ToString();
                    string strExecuteType = "长期";
                    switch (row["executetype_int"].ToString())
                    {
                        case "1":
                            strExecuteType = "长期";
                            break;

                        case "2":
                            strExecuteType = "临时";
                            break;

                        case "3":
                            strExecuteType = "带药";
                            break;

                        default:
                            break;
                    }
                    dgvRow.Cells["dtv_ExecuteType"].Value = strExecuteType;
                    dgvRow.Cells["dtv_Name"].Value = row["name_vchr"].ToString();
                    dgvRow.Cells["colorderdicid"].Value = row["orderdicid_chr"].ToString();
                    dgvRow.Cells["colsampleid"].Value = row["SAMPLEID_VCHR"].ToString();
                    dgvRow.Cells["colpartid"].Value = row["PARTID_VCHR"].ToString();
                    dgvRow.Cells["coldosetypeid"].Value = row["usageid_chr"].ToString();
                    string strOrderExplain = "";
                    if (row["viewname_vchr"].ToString().Equals("检验"))
                    {
                        strOrderExplain = row["sample_type_desc_vchr"].ToString();
                    }
                    if (row["viewname_vchr"].ToString().Trim().Equals("检查"))
                    {
                        strOrderExplain = row["partname"].ToString();
                    }
                    if (row["viewname_vchr"].ToString().Trim().Equals("文字医嘱"))
                    {
                        strOrderExplain = "文字医嘱";
                    }
                    dgvRow.Cells["dtv_method"].Value = strOrderExplain;
                    dgvRow.Cells["dtv_Dosage"].Value = row["dosage_dec"].ToString().Trim() +
                                                       row["dosageunit_chr"].ToString().Trim();
                    dgvRow.Cells["colUseUnit"].Value = row["dosageunit_chr"].ToString().Trim();
                    dgvRow.Cells["dtv_DosageSave"].Value = row["dosage_dec"].ToString().Trim();
                    dgvRow.Cells["dtv_UseType"].Value = row["dosetype_chr"].ToString().Trim();
                    dgvRow.Cells["dtv_FreqSave"].Value = row["freqid_chr"].ToString().Trim();
                    dgvRow.Cells["dtv_Freq"].Value = row["freqname_chr"].ToString().Trim();
                    dgvRow.Cells["dtv_Get"].Value = row["get_dec"].ToString().Trim() +
                                                    row["getunit_chr"].ToString().Trim();
                    dgvRow.Cells["dtv_GetSave"].Value = row["get_dec"].ToString().Trim();
                    dgvRow.Cells["colGetUnit"].Value = row["getunit_chr"].ToString().Trim();
                    if (row["ordercateid_chr"].ToString().Trim().Equals(m_objSpecateVo.m_strMID_MEDICINE_CHR))
                    {
                        dgvRow.Cells["dtv_OUTGETMEDDAYS"].Value = row["outgetmeddays_int"].ToString().Trim() + "服";
                        dgvRow.Cells["dtv_OUTGETMEDDAYSSave"].Value = row["outgetmeddays_int"].ToString().Trim();
                    }
                    else if (row["executetype_int"].ToString().Trim() == "3")
                    {
                        dgvRow.Cells["dtv_OUTGETMEDDAYS"].Value = row["outgetmeddays_int"].ToString().Trim() + "天";
                        dgvRow.Cells["dtv_OUTGETMEDDAYSSave"].Value = row["outgetmeddays_int"].ToString().Trim();
                    }
                    else
                    {
                        dgvRow.Cells["dtv_OUTGETMEDDAYS"].Value = "";
                        dgvRow.Cells["dtv_OUTGETMEDDAYSSave"].Value = "0";
                    }
                    if (row["executetype_int"].ToString().Trim() == "1")
                    {
                        dgvRow.Cells["dtv_ATTACHTIMES_INT"].Value = row["attachtimes_int"].ToString().Trim();
                    }
                    else
                    {
                        dgvRow.Cells["dtv_ATTACHTIMES_INT"].Value = "0";
                    }
                    string strNeedFell = "";
                    switch (row["isneedfeel"].ToString().Trim())
                    {
                        case "0":
                            strNeedFell = "否";
                            break;

                        case "1":
                            strNeedFell = "是";
                            break;

                        default:
                            break;
                    }
                    dgvRow.Cells["dtv_ISNEEDFEEL"].Value = strNeedFell.Trim();
                    string p_strRATETYPE_INT = "";

                    switch (row["ratetype_int"].ToString().Trim())
                    {
                        case "0":
                            p_strRATETYPE_INT = "否";
                            break;

                        case "1":
                            p_strRATETYPE_INT = "是";
                            break;

                        default:
                            break;
                    }

                    dgvRow.Cells["dtv_RATETYPE_INT"].Value = p_strRATETYPE_INT;
                    dgvRow.Cells["dtv_ExecTimes"].Value = row["exetimes_vchr"].ToString().Trim();
                    dgvRow.Cells["dtv_Remark"].Value = row["remark_vchr"].ToString().Trim();

                    // cnid_chr is turned into its class name through ARRorder_cnid_name, so
                    // m_GetOrderClass must have run. An ID not in the array leaves the cell
                    // untouched.
                    string[,] arrClassIDInfo = ARRorder_cnid_name;
                    for (int j = 0; j < arrClassIDInfo.GetLength(0); j++)
                    {
                        if (row["cnid_chr"].ToString() == arrClassIDInfo[j, 0].ToString())
                        {
                            dgvRow.Cells["cnid_chr"].Value = arrClassIDInfo[j, 1].ToString();
                        }
                    }
                    dgvRow.Cells["colExplain"].Value = row["explain_chr"].ToString().Trim();
                    dgvRow.Cells["ColUse_dec"].Value = row["use_dec"].ToString().Trim();
                    
                    dgvRow.Tag = listOrder[index];

                }
            }

            #endregion
        }
        #endregion

        #region 输入有效性验证

        /// <summary>
        /// 有效性验证
        /// </summary>
        /// <returns></returns>
        private bool m_booInputValidate()
        {
            string strMess = string.Empty;

            // The checks run in this order and stop at the first failure, whose message is shown
            // over the form.
            if (!OrderOutDaysCheck(out strMess)) //验证医嘱带药天数
            {
                MessageBox.Show(this.m_objViewer, strMess, "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (!SameOrderNo(out strMess)) //验证同方医嘱
            {
                MessageBox.Show(this.m_objViewer, strMess, "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (!OrderGetCheck(out strMess)) //验证医嘱领量
            {
                MessageBox.Show(this.m_objViewer, strMess, "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (!m_blnAttachCheck(out strMess)) //验证补次次数
            {
                MessageBox.Show(this.m_objViewer, strMess, "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (!m_blnExecTimesCheck(out strMess)) //验证执行时间
            {
                MessageBox.Show(this.m_objViewer, strMess, "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 验证医嘱带药天数
        /// </summary>
        /// <param name="strMess"></param>
        /// <returns></returns>
        private bool OrderOutDaysCheck(out string strMess)
        {
            // Orders of the m_strMID_MEDICINE_CHR category, or of type 3, need a positive
            // m_intOUTGETMEDDAYS_INT, unless they are text orders. A category missing from
            // m_htOrderCate passes. The message names the grid row, counted from 1.
            strMess = string.Empty;
            for (int i = 0; i < m_objViewer.m_dtvGroupDetail.RowCount; i++) //循环遍历所有行（对每行进行医嘱的正确性验证）
            {
                if (m_objViewer.m_dtvGroupDetail.Rows[i].Tag is clsBIHOrder)
                {
                    clsBIHOrder objOrder = (clsBIHOrder) m_objViewer.m_dtvGroupDetail.Rows[i].Tag;
                    if (objOrder.m_strOrderDicCateID.Equals(m_objSpecateVo.m_strMID_MEDICINE_CHR) ||
                        objOrder.m_intExecuteType == 3)
                    {
                        clsT_aid_bih_ordercate_VO m_objSpeOrderCate =
                            (clsT_aid_bih_ordercate_VO) m_htOrderCate[objOrder.m_strOrderDicCateID];
                        if (m_objSpeOrderCate != null && 
                            !m_objSpeOrderCate.m_strVIEWNAME_VCHR.ToString().Trim().Equals("文字医嘱") &&
                            objOrder.m_intOUTGETMEDDAYS_INT <= 0)
                        {
                            strMess = " 第" + (i + 1) + "行 带药天数或中药服数不能为0 !";
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 验证同方医嘱
        /// </summary>
        /// <param name="strMess"></param>
        /// <returns></returns>
        private bool SameOrderNo(out string strMess)
        {
            strMess = "";
            // Collects the tagged orders and compares every pair, so n orders take n(n-1)/2
            // comparisons. Orders sharing a recipe number must agree on type, frequency, usage,
            // days and attach count.
            ArrayList arrlistOder = new ArrayList();
            for (int i = 0; i < m_objViewer.m_dtvGroupDetail.RowCount; i++)
            {
                if (m_objViewer.m_dtvGroupDetail.Rows[i].Tag is clsBIHOrder)
                {
                    arrlistOder.Add(m_objViewer.m_dtvGroupDetail.Rows[i].Tag);
                }
            }

            for (int i = 0; i < arrlistOder.Count; i++)
            {
                clsBIHOrder objOrder1 = (clsBIHOrder) arrlistOder[i]; //方号比对
                for (int j = i + 1; j < arrlistOder.Count; j++)
                {
                    clsBIHOrder objOrder2 = (clsBIHOrder) arrlistOder[j];
                    if (objOrder1.m_intRecipenNo == objOrder2.m_intRecipenNo)//方号相同时，类型、频率、用法、天数及补次必须一致
                    {
                        if (!(objOrder1.m_intExecuteType == objOrder2.m_intExecuteType &&
                              objOrder1.m_strExecFreqID.Equals(objOrder2.m_strExecFreqID) &&
                              objOrder1.m_strDosetypeID.Equals(objOrder2.m_strDosetypeID) &&
                              objOrder1.m_intOUTGETMEDDAYS_INT.Equals(objOrder2.m_intOUTGETMEDDAYS_INT) &&
                              objOrder1.m_intATTACHTIMES_INT == objOrder2.m_intATTACHTIMES_INT))
                        {
                            // The message lists every field that differs for the first failing
                            // pair. The row number, j + 1, is a position among the collected
                            // orders.
                            strMess = "同方医嘱，方号为：" + objOrder1.m_intRecipenNo + " 第" + (j + 1) + "行 ";
                            if (objOrder1.m_intExecuteType != objOrder2.m_intExecuteType)
                            {
                                strMess = strMess + " 医嘱类型不一致";
                            }
                            if (!objOrder1.m_strExecFreqID.Equals(objOrder2.m_strExecFreqID))
                            {
                                strMess = strMess + " 医嘱频率不一致";
                            }
                            if (!objOrder1.m_strDosetypeID.Equals(objOrder2.m_strDosetypeID))
                            {
                                strMess = strMess + " 用药方式不一致";
                            }
                            if (!objOrder1.m_intOUTGETMEDDAYS_INT.Equals(objOrder2.m_intOUTGETMEDDAYS_INT))
                            {
                                strMess = strMess + " 带药天数不一致";
                            }
                            if (objOrder1.m_intATTACHTIMES_INT != objOrder2.m_intATTACHTIMES_INT)
                            {
                                strMess = strMess + " 医嘱不次不一致";
                            }
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 验证医嘱领量
        /// </summary>
        /// <param name="strMess"></param>
        /// <returns></returns>
        private bool OrderGetCheck(out string strMess)
        {
            // A get quantity of zero fails unless the order is a text order. Rows whose category
            // is unknown pass.
            strMess = "";
            for (int i = 0; i < m_objViewer.m_dtvGroupDetail.RowCount; i++)
            {
                if (m_objViewer.m_dtvGroupDetail.Rows[i].Tag is clsBIHOrder)
                {
                    clsBIHOrder objOrder1 = (clsBIHOrder) m_objViewer.m_dtvGroupDetail.Rows[i].Tag;
                    clsT_aid_bih_ordercate_VO m_objSpeOrderCate =
                        (clsT_aid_bih_ordercate_VO) m_htOrderCate[objOrder1.m_strOrderDicCateID];
                    if (m_objSpeOrderCate != null && !m_objSpeOrderCate.m_strVIEWNAME_VCHR.ToString().Trim().Equals("文字医嘱") &&
                        objOrder1.m_dmlGet == 0)
                    {
                        strMess = " 第" + (i + 1) + "行 领量不能为0  !";
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 验证补次次数
        /// </summary>
        /// <param name="strMess"></param>
        /// <returns></returns>
        private bool m_blnAttachCheck(out string strMess)
        {
            // Type 1 orders that fall outside both medicine categories from m_objSpecateVo must
            // have an attach count of 0.
            strMess = "";
            for (int i = 0; i < m_objViewer.m_dtvGroupDetail.RowCount; i++)
            {
                if (m_objViewer.m_dtvGroupDetail.Rows[i].Tag is clsBIHOrder)
                {
                    clsBIHOrder objOrder1 = (clsBIHOrder) m_objViewer.m_dtvGroupDetail.Rows[i].Tag;
                    if (objOrder1.m_intExecuteType == 1 &&
                        !(objOrder1.m_strOrderDicCateID.Equals(m_objSpecateVo.m_strMID_MEDICINE_CHR) ||
                          objOrder1.m_strOrderDicCateID.Equals(m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR)) &&
                        objOrder1.m_intATTACHTIMES_INT > 0)
                    {
                        strMess = " 第" + (i + 1) + "行 只有长嘱药品可以维护补次次数  !";
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// （自动产生执行时间必须按照按规则填写正确）
        /// </summary>
        /// <param name="strMess"></param>
        /// <returns></returns>
        private bool m_blnExecTimesCheck(out string strMess)
        {
            // Here an unknown category is handled like a non-text order: the order must have a
            // frequency, and its execution times must fit that frequency's count.
            strMess = "";
            clsT_aid_bih_ordercate_VO m_objSpeOrderCate = null;
            for (int i = 0; i < m_objViewer.m_dtvGroupDetail.RowCount; i++)
            {
                if (m_objViewer.m_dtvGroupDetail.Rows[i].Tag is clsBIHOrder)
                {
                    clsBIHOrder objOrder1 = (clsBIHOrder) m_objViewer.m_dtvGroupDetail.Rows[i].Tag;
                    m_objSpeOrderCate = (clsT_aid_bih_ordercate_VO) m_htOrderCate[objOrder1.m_strOrderDicCateID];
                    if (m_objSpeOrderCate == null || (!m_objSpeOrderCate.m_strVIEWNAME_VCHR.ToString().Trim().Equals("文字医嘱")))
                    {
                        if (string.IsNullOrEmpty(objOrder1.m_strExecFreqID)) //是否设置频率
                        {
                            strMess = "请设置执行频率";
                            return false;
                        }

                        clsAIDRecipeFreq m_objFreq = GetFreqVoByFreqID(objOrder1.m_strExecFreqID); //执行时间是否正确
                        // On success m_blnCheckFormat writes the normalized time string back into
                        // the order's own m_strExeTime.
                        if (!m_blnCheckFormat(objOrder1.m_strExeTime, m_objFreq.m_intTimes, ref objOrder1.m_strExeTime))
                        {
                            strMess = " 第" + (i + 1) + "行 执行时间设置错误  !";
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 检查执行时间是否按规则自动产生
        /// </summary>
        /// <param name="p_strExeTimes"></param>
        /// <param name="p_intTimes"></param>
        /// <param name="p_strExecTimes"></param>
        /// <returns></returns>
        private bool m_blnCheckFormat(string p_strExeTimes, int p_intTimes, ref string p_strExecTimes)
        {
            // An empty or null string passes and is left as it is.
            bool blnFlag = false;

            if (string.IsNullOrEmpty(p_strExeTimes))
            {
                return true;
            }

            string strTemp = "";

            // Times are split on half-width and full-width semicolons, and full-width colons
            // become ':'. Each piece must be either an hour from 0 to 24, or hour:minute with
            // minutes from 0 to 60. A bare hour gets ':00' added.
            string[] arrExeTimes = p_strExeTimes.Split(new char[2] {';', '；'});
            if (arrExeTimes.Length == 0)
            {
                return blnFlag;
            }

            string[] arrStrExec = null;
            int intValue = arrExeTimes.Length;

            int intTemp = 0;
            int intNum = 0;

            for (int i = 0; i < intValue; i++)
            {
                arrExeTimes[i] = arrExeTimes[i].Replace('：', ':');
                arrStrExec = arrExeTimes[i].Split(new char[1] {':'});
                intNum = intNum + 1;

                if (arrStrExec.Length > 2)
                {
                    return blnFlag;
                }
                if (arrStrExec.Length == 1)
                {
                    if (int.TryParse(arrStrExec[0], out intTemp))
                    {
                        if (intTemp < 0 || intTemp > 24)
                        {
                            return blnFlag;
                        }
                    }
                    else
                    {
                        return blnFlag;
                    }
                    strTemp = strTemp + arrStrExec[0] + ":00;";
                }
                else if (arrStrExec.Length == 2)
                {
                    if (int.TryParse(arrStrExec[0], out intTemp))
                    {
                        if (intTemp < 0 || intTemp > 24)
                        {
                            return blnFlag;
                        }
                    }
                    else
                    {
                        return blnFlag;
                    }
                    if (int.TryParse(arrStrExec[1], out intTemp))
                    {
                        if (intTemp < 0 || intTemp > 60)
                        {
                            return blnFlag;
                        }
                    }
                    else
                    {
                        return blnFlag;
                    }
                    strTemp = strTemp + arrExeTimes[i] + ";";
                }
            }

            // The number of pieces must equal the frequency's count. Example: 8；12:30;16 with
            // count 3 gives 8:00;12:30;16:00, and with count 2 it fails. A trailing semicolon
            // leaves an empty piece, which fails TryParse.
            if (intNum != p_intTimes)
            {
                return false;
            }

            // The reference parameter changes only here, after every piece has passed.
            p_strExecTimes = strTemp.TrimEnd(new char[1] {';'});
            return true;
        }

        #endregion

        #region 构造医嘱父节点号及父节点

        /// <summary>
        /// 构造医嘱父节点：
        /// 同一方号的医嘱中第一条为父医嘱，其余为子医嘱。
        /// </summary>
        private void SetOrderSameNoParent()
        {
            //已处理的方号集合
            ArrayList ArrayListOrderInfo = new ArrayList();

            //遍历所有行--查找是否为医嘱明细
            for (int i = 0; i < m_objViewer.m_dtvGroupDetail.RowCount; i++)
            {
                if (m_objViewer.m_dtvGroupDetail.Rows[i].Tag is clsBIHOrder)
                {
                    clsBIHOrder ObjOrder = (clsBIHOrder) m_objViewer.m_dtvGroupDetail.Rows[i].Tag;//将所有为医嘱明细的元素转换为医嘱类
                    // Each order starts as a parent. It becomes a child only if an earlier row has
                    // already recorded its recipe number.
                    ObjOrder.m_intIFPARENTID_INT = 1;
                    // 判断集合中是否已有当前医嘱的方号
                    if (ArrayListOrderInfo.Contains(ObjOrder.m_intRecipenNo.ToString())) //已有则为子医嘱
                    {
                        ObjOrder.m_intIFPARENTID_INT = 0;
                    }
                    else //没有则查找后面的同方医嘱
                    {
                        // A number is recorded only when a later row shares it, so a lone order
                        // stays a parent. Example: numbers 1, 1, 2, 1 in row order: row 1 is a
                        // parent and records 1, rows 2 and 4 become children, and row 3 stays a
                        // parent.
                        for (int j = i + 1; j < m_objViewer.m_dtvGroupDetail.RowCount; j++)
                        {
                            if (m_objViewer.m_dtvGroupDetail.Rows[j].Tag is clsBIHOrder)
                            {
                                clsBIHOrder objOrderPar = (clsBIHOrder) m_objViewer.m_dtvGroupDetail.Rows[j].Tag;//类型转换
                                if (ObjOrder.m_intRecipenNo == objOrderPar.m_intRecipenNo)//方号相同则当前医嘱为父医嘱
                                {
                                    ObjOrder.m_intIFPARENTID_INT = 1;
                                    ArrayListOrderInfo.Add(ObjOrder.m_intRecipenNo.ToString());//将方号添加到集合中
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region 临床路径编辑页面

        /// <summary>
        /// 检查是否选中
        /// </summary>
        /// <param name="p_blChecked"></param>
        public void m_mthInitCheckedListBoxEmr(bool p_blChecked)
        {
            // Checks or unchecks each top-level node; the form's CheckAllChildNodes passes the
            // same state on to the children.
            foreach (TreeNode tn in m_objViewer.m_checkedTreeViewEmr.Nodes)
            {
                tn.Checked = p_blChecked;
                if (tn.Nodes.Count>0)
                {
                    m_objViewer.CheckAllChildNodes(tn, p_blChecked);                    
                }                
            }           
        }

        /// <summary>
        /// ListView双击
        /// </summary>
        /// <param name="lv"></param>
        public void m_mthLsvDoubleClick(ListView lv)
        {
            // The target text box is chosen by the list's Name, so the two lists must keep these
            // exact names for this to work.
            if (lv != null && lv.SelectedItems.Count > 0)
            {
                if (lv.Name == "m_lsvNurse")
                {
                    m_objViewer.m_txtNurse.Text = lv.SelectedItems[0].Text;
                }
                if (lv.Name == "m_lsvTreat")
                {
                    m_objViewer.m_txtTreatMent.Text = lv.SelectedItems[0].Text;
                }
            }
        }

        /// <summary>
        /// 修改按钮
        /// </summary>
        /// <param name="para"></param>
        public void m_mthLsvModify(int para)
        {
        }        

        /// <summary>
        /// 复制节点医嘱
        /// </summary>
        /// <param name="cpTxt"></param>
        public void CopyOrder(string cpTxt)
        {
            string cpId = "";
            int intNode = -1;
            // cpTxt holds a path ID and a node number split at the first colon; for example, P1:3
            // gives ID P1 and node 3. A node part that is not a number shows a failure message.
            cpId = cpTxt.Substring(0, cpTxt.IndexOf(":"));
            if (!int.TryParse(cpTxt.Substring(cpTxt.IndexOf(":") + 1), out intNode))
            {
                MessageBox.Show("复制路径节点医嘱失败！");
                return;
            }
            List<clsBIHOrder> listOrder = null;
            DataTable dtbtemp1 = null;
            DataTable dtbtemp2 = null;
            DataTable dtbtemp5 = null;
            DataTable dtbtemp6 = null;

            //如果有空值返回
            if (m_objViewer.m_strCpId == "" || m_objViewer.m_intNode == 0)
            {
                // The current form must have its own path and node set, even though the rows are
                // read from the source path.
                return;
            }

            m_objManager.m_lngCpGetAllInfoByNode(cpId, intNode, out dtbtemp1, out dtbtemp2,
                                                 out listOrder, out dtbtemp5, out dtbtemp6);

            #region 从数据库获取医嘱信息到dgv

            // Copied rows are added after the existing ones. The grid is not cleared, and recipe
            // numbers are copied as stored.
            if (dtbtemp2 != null && dtbtemp2.Rows.Count > 0)
            {
                int count = dtbtemp2.Rows.Count;
                DataRow row = null;
                for (int index = 0; index < count; index++)
                {
                    row = dtbtemp2.Rows[index];
                    m_objViewer.m_dtvGroupDetail.Rows.Add();
                    // The new row is taken as the grid's last row, because the copies are added
                    // after rows that already exist.
                    DataGridViewRow dgvRow = m_objViewer.m_dtvGroupDetail.Rows[m_objViewer.m_dtvGroupDetail.Rows.Count - 1];
                    dgvRow.Tag = row;
                    if (row["ipnoqtyflag_int"].ToString() == "1" || row["stopstatus"].ToString() == "0")
                    {
                        dgvRow.DefaultCellStyle.ForeColor = Color.Red;
                        dgvRow.Cells["dtv_NOQTYFLAG"].Value = "是";
                    }
                    else
                    {
                        dgvRow.Cells["dtv_NOQTYFLAG"].Value = "否";
                    }
                    if (row["stopstatus"].ToString() == "0")
                    {
                        dgvRow.DefaultCellStyle.ForeColor = Color.Gray;
                        dgvRow.Cells["dtv_Stop"].Value = "是";
                    }
                    else
                    {
                        dgvRow.Cells["dtv_Stop"].Value = "否";
                    }
                    dgvRow.Cells["dtv_RecipeNo"].Value = row["recipeno_int"].ToString();
                    string strExecuteType = "长期";
                    switch (row["executetype_int"].ToString())
                    {
                        case "1":
                            strExecuteType = "长期";
                            break;

                        case "2":
                            strExecuteType = "临时";
                            break;

                        case "3":
                            strExecuteType = "带药";
                            break;

                        default:
                            break;
                    }
                    dgvRow.Cells["dtv_ExecuteType"].Value = strExecuteType;
                    dgvRow.Cells["dtv_Name"].Value = row["name_vchr"].ToString();
                    dgvRow.Cells["colorderdicid"].Value = row["orderdicid_chr"].ToString();
                    dgvRow.Cells["colsampleid"].Value = row["SAMPLEID_VCHR"].ToString();
                    dgvRow.Cells["colpartid"].Value = row["PARTID_VCHR"].ToString();
                    dgvRow.Cells["coldosetypeid"].Value = row["usageid_chr"].ToString();
                    string strOrderExplain = "";
                    if (row["viewname_vchr"].ToString().Equals("检验"))
                    {
                        strOrderExplain = row["sample_type_desc_vchr"].ToString();
                    }
                    if (row["viewname_vchr"].ToString().Trim().Equals("检查"))
                    {
                        strOrderExplain = row["partname"].ToString();
                    }
                    if (row["viewname_vchr"].ToString().Trim().Equals("文字医嘱"))
                    {
                        strOrderExplain = "文字医嘱";
                    }
                    dgvRow.Cells["dtv_method"].Value = strOrderExplain;
                    dgvRow.Cells["dtv_Dosage"].Value = row["dosage_dec"].ToString().Trim() +
                                                       row["dosageunit_chr"].ToString().Trim();
                    dgvRow.Cells["colUseUnit"].Value = row["dosageunit_chr"].ToString().Trim();
                    dgvRow.Cells["dtv_DosageSave"].Value = row["dosage_dec"].ToString().Trim();
                    dgvRow.Cells["dtv_UseType"].Value = row["dosetype_chr"].ToString().Trim();
                    dgvRow.Cells["dtv_FreqSave"].Value = row["freqid_chr"].ToString().Trim();
                    dgvRow.Cells["dtv_Freq"].Value = row["freqname_chr"].ToString().Trim();
                    dgvRow.Cells["dtv_Get"].Value = row["get_dec"].ToString().Trim() +
                                                    row["getunit_chr"].ToString().Trim();
                    dgvRow.Cells["dtv_GetSave"].Value = row["get_dec"].ToString().Trim();
                    dgvRow.Cells["colGetUnit"].Value = row["getunit_chr"].ToString().Trim();
                    if (row["ordercateid_chr"].ToString().Trim().Equals(m_objSpecateVo.m_strMID_MEDICINE_CHR))
                    {
                        dgvRow.Cells["dtv_OUTGETMEDDAYS"].Value = row["outgetmeddays_int"].ToString().Trim() + "服";
                        dgvRow.Cells["dtv_OUTGETMEDDAYSSave"].Value = row["outgetmeddays_int"].ToString().Trim();
                    }
                    else if (row["executetype_int"].ToString().Trim() == "3")
                    {
                        dgvRow.Cells["dtv_OUTGETMEDDAYS"].Value = row["outgetmeddays_int"].ToString().Trim() + "天";
                        dgvRow.Cells["dtv_OUTGETMEDDAYSSave"].Value = row["outgetmeddays_int"].ToString().Trim();
                    }
                    else
                    {
                        dgvRow.Cells["dtv_OUTGETMEDDAYS"].Value = "";
                        dgvRow.Cells["dtv_OUTGETMEDDAYSSave"].Value = "0";
                    }
                    if (row["executetype_int"].ToString().Trim() == "1")
                    {
                        dgvRow.Cells["dtv_ATTACHTIMES_INT"].Value = row["attachtimes_int"].ToString().Trim();
                    }
                    else
                    {
                        dgvRow.Cells["dtv_ATTACHTIMES_INT"].Value = "0";
                    }
                    string strNeedFell = "";
                    switch (row["isneedfeel"].ToString().Trim())
                    {
                        case "0":
                            strNeedFell = "否";
                            break;

                        case "1":
                            strNeedFell = "是";
                            break;

                        default:
                            break;
                    }
                    dgvRow.Cells["dtv_ISNEEDFEEL"].Value = strNeedFell.Trim();
                    string p_strRATETYPE_INT = "";

                    switch (row["ratetype_int"].ToString().Trim())
                    {
                        case "0":
                            p_strRATETYPE_INT = "否";
                            break;

                        case "1":
                            p_strRATETYPE_INT = "是";
                            break;

                        default:
                            break;
                    }

                    dgvRow.Cells["dtv_RATETYPE_INT"].Value = p_strRATETYPE_INT;
                    dgvRow.Cells["dtv_ExecTimes"].Value = row["exetimes_vchr"].ToString().Trim();
                    dgvRow.Cells["dtv_Remark"].Value = row["remark_vchr"].ToString().Trim();
                    // Orders are matched to rows by name, not by index. With equal names the last
                    // match wins. A row with no match keeps its DataRow as the Tag, and the
                    // Tag-based checks before saving then skip it.
                    for (int i = 0; i < listOrder.Count; i++)
                    {
                        if (listOrder[i].m_strName == row["name_vchr"].ToString())
                        {
                            dgvRow.Tag = listOrder[i];
                        }
                    }

                    string[,] arrClassIDInfo = ARRorder_cnid_name;
                    for (int j = 0; j < arrClassIDInfo.GetLength(0); j++)
                    {
                        if (row["cnid_chr"].ToString() == arrClassIDInfo[j, 0].ToString())
                        {
                            dgvRow.Cells["cnid_chr"].Value = arrClassIDInfo[j, 1].ToString();
                        }
                    }
                    dgvRow.Cells["colExplain"].Value = row["explain_chr"].ToString().Trim();
                    dgvRow.Cells["ColUse_dec"].Value = row["use_dec"].ToString().Trim();
                }
            }
            #endregion
        }

        /// <summary>
        /// 设置病历模板treeview
        /// </summary>
        /// <param name="m_blnLoadAllCase">是否读取所有状态病历模板</param>
        /// <param name="m_blnShowUnconfirmCase">是否显示未完成病历</param>
        private void m_mthSetTreeViewListEdit(bool m_blnLoadAllCase, bool m_blnShowUnconfirmCase)
        {
            // Rebuilds the template tree and the form's lstEmrVONode from three sources: case
            // templates, nursing forms visible to the current employee, and chart main forms for
            // the global m_strHJALRIRIAID_CHR.
            m_objViewer.m_checkedTreeViewEmr.Nodes.Clear();
            m_objViewer.lstEmrVONode.Clear();
            
            //根节点
            TreeNode rootTemplateNode = new TreeNode("病历模板");
            TreeNode rootFormNode = new TreeNode("护理表单");
            TreeNode rootSheetNode = new TreeNode("三测表");
            
            //病历模板
            clsCaseTemplateVO[] arrCaseTemplateAllInfo = null;
            // The flag only chooses the second argument passed to m_lngGetCaseTemplateAll.
            if (m_blnShowUnconfirmCase)
            {                
                 m_objManager.m_lngGetCaseTemplateAll(out arrCaseTemplateAllInfo, true);               
            }
            else
            {                
                m_objManager.m_lngGetCaseTemplateAll(out arrCaseTemplateAllInfo,false);
            }

            //护理表单
            clsCustom_SubmitValue[] m_objResultVObackForm = null; //存放新的护理表单
            clsCFPublicMethod m_objCFapi = new clsCFPublicMethod(); //调用护理表单接口方法
            // The forms list and the chart table are each added to the tree only when they come
            // back with entries or rows.
            long lngRes = m_objCFapi.m_lngGetSubmitFormsEmpCanSee(clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR, out m_objResultVObackForm);

            //三测表
            global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc m_objApi = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc>(); //调用三测单接口
            DataTable dt = null;
            lngRes = m_objApi.m_lngGetAllMainForm(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt); //三测表


            

            // Templates with m_strCaseType "4" or m_intSortID -999 are dropped before the tree is
            // built.
            if (arrCaseTemplateAllInfo != null)  //过滤没有设置分类的病历模板和国家模板
            {
                List<clsCaseTemplateVO> lstCaseTemplateAllInfo = new List<clsCaseTemplateVO>();
                foreach (clsCaseTemplateVO _vo in arrCaseTemplateAllInfo)
                {
                    if (_vo.m_strCaseType != "4" && _vo.m_intSortID != -999)
                    {
                        lstCaseTemplateAllInfo.Add(_vo);
                    }
                }
                arrCaseTemplateAllInfo = lstCaseTemplateAllInfo.ToArray();
            }

            //病历模板分支
            if (arrCaseTemplateAllInfo != null && arrCaseTemplateAllInfo.Length > 0) //当获取的根节点下有子节点时添加他
            {
                // A root is added only when its branch has entries, so empty branches do not
                // appear. Each leaf's Tag and the form's list share the same VO, with m_intType 0
                // for templates, 1 for forms and 2 for chart forms.
                m_objViewer.m_checkedTreeViewEmr.Nodes.Add(rootTemplateNode);
                foreach (clsCaseTemplateVO objCaseData in arrCaseTemplateAllInfo)
                {
                    if (objCaseData != null)
                    {
                        TreeNode tnNode = new TreeNode();
                        clsCpEmrDic_VO objObvCpEmrDic = new clsCpEmrDic_VO();
                        tnNode.Name = objCaseData.m_strCaseName;
                        tnNode.Text = objCaseData.m_strCaseName;
                        objObvCpEmrDic.m_strCpId = "";
                        objObvCpEmrDic.m_intCpEmrNodeNO = m_objViewer.m_intNode;
                        objObvCpEmrDic.m_strId = objCaseData.m_strCaseID;
                        objObvCpEmrDic.m_strName = objCaseData.m_strCaseName;
                        objObvCpEmrDic.m_intType = 0;
                        objObvCpEmrDic.m_strCaseType = objCaseData.m_strCaseType;
                        tnNode.Tag = objObvCpEmrDic;
                        m_objViewer.lstEmrVONode.Add(objObvCpEmrDic);
                        rootTemplateNode.Nodes.Add(tnNode);
                    }
                }
            }

            //护理表单分支
            if (m_objResultVObackForm != null && m_objResultVObackForm.Length > 0)
            {
                m_objViewer.m_checkedTreeViewEmr.Nodes.Add(rootFormNode);
                for (int i = 0; i < m_objResultVObackForm.Length; i++)
                {
                    TreeNode tnNode = new TreeNode();
                    clsCpEmrDic_VO objObvCpEmrDic = new clsCpEmrDic_VO();
                    tnNode.Name = m_objResultVObackForm[i].m_strFormName;
                    tnNode.Text = m_objResultVObackForm[i].m_strFormName;
                    objObvCpEmrDic.m_strCpId = "";
                    objObvCpEmrDic.m_intCpEmrNodeNO = m_objViewer.m_intNode;
                    objObvCpEmrDic.m_strId = m_objResultVObackForm[i].m_intFormID.ToString();
                    objObvCpEmrDic.m_strName = m_objResultVObackForm[i].m_strFormName;
                    objObvCpEmrDic.m_intType = 1;
                    tnNode.Tag = objObvCpEmrDic;
                    m_objViewer.lstEmrVONode.Add(objObvCpEmrDic);
                    rootFormNode.Nodes.Add(tnNode);
                }
            }

            //三测表分支
            if (dt != null && dt.Rows.Count > 0)
            {
                // Setting Sort on DefaultView and then calling ToTable on that same view gives a
                // copy sorted by TEMPCHARNAME_CHR.
                DataView dv = dt.DefaultView;
                dt.DefaultView.Sort = "TEMPCHARNAME_CHR";
                dt = dv.ToTable();

                m_objViewer.m_checkedTreeViewEmr.Nodes.Add(rootSheetNode);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    TreeNode tnNode = new TreeNode();
                    clsCpEmrDic_VO objObvCpEmrDic = new clsCpEmrDic_VO();
                    tnNode.Name = dt.Rows[i]["TEMPCHARNAME_CHR"].ToString().Trim();
                    tnNode.Text = dt.Rows[i]["TEMPCHARNAME_CHR"].ToString().Trim();
                    objObvCpEmrDic.m_strCpId = "";
                    objObvCpEmrDic.m_intCpEmrNodeNO = m_objViewer.m_intNode;
                    objObvCpEmrDic.m_strId = dt.Rows[i]["TEMPCHARMAINFORMID_CHR"].ToString().Trim();
                    objObvCpEmrDic.m_strName = dt.Rows[i]["TEMPCHARNAME_CHR"].ToString().Trim();
                    objObvCpEmrDic.m_strOneBcellId = dt.Rows[i]["ONEBCELLID_CHR"].ToString().Trim();
                    objObvCpEmrDic.m_intType = 2;
                    tnNode.Tag = objObvCpEmrDic;
                    m_objViewer.lstEmrVONode.Add(objObvCpEmrDic);
                    rootSheetNode.Nodes.Add(tnNode);                    
                }
            }

            //选中节点
            foreach (clsCpEmrDic_VO emrVo in m_objViewer.lstEmrVOCheckNode)
            {
                // A leaf is checked when its ID, name and type all equal one entry in the form's
                // lstEmrVOCheckNode. The type keeps a template and a form that share an ID apart.
                foreach (TreeNode tn in rootTemplateNode.Nodes)
                {
                    if (tn.Tag != null)
                    {
                        if (tn.Tag is clsCpEmrDic_VO)
                        {
                            if ((tn.Tag as clsCpEmrDic_VO).m_strId == emrVo.m_strId 
                                && (tn.Tag as clsCpEmrDic_VO).m_strName == emrVo.m_strName 
                                && (tn.Tag as clsCpEmrDic_VO).m_intType == emrVo.m_intType)
                            {
                                tn.Checked = true;
                            }
                        }
                    }
                }
                foreach (TreeNode tn in rootFormNode.Nodes)
                {
                    if (tn.Tag != null)
                    {
                        if (tn.Tag is clsCpEmrDic_VO)
                        {
                            if ((tn.Tag as clsCpEmrDic_VO).m_strId == emrVo.m_strId 
                                && (tn.Tag as clsCpEmrDic_VO).m_strName == emrVo.m_strName 
                                && (tn.Tag as clsCpEmrDic_VO).m_intType == emrVo.m_intType)
                            {
                                tn.Checked = true;
                            }
                        }
                    }
                }
                foreach (TreeNode tn in rootSheetNode.Nodes)
                {
                    if (tn.Tag != null)
                    {
                        if (tn.Tag is clsCpEmrDic_VO)
                        {
                            if ((tn.Tag as clsCpEmrDic_VO).m_strId == emrVo.m_strId 
                                && (tn.Tag as clsCpEmrDic_VO).m_strName == emrVo.m_strName 
                                && (tn.Tag as clsCpEmrDic_VO).m_intType == emrVo.m_intType)
                            {
                                tn.Checked = true;
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
