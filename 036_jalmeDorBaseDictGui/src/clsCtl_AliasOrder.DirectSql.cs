/*
 * Drives the order-alias maintenance form. It loads or searches the order list into dtgOrderList,
 * lists and edits the aliases of the picked order in dtgAliasList, and keeps the alias group box
 * title showing the current order name. Grid filling and alias writes go through
 * clsDrugControler_DATA, while reads go through objLabor.blnRead with SQL text built here. The
 * form stores the clicked order id in m_StrSelectMId before it calls m_mthGetAliasList, and the
 * save and alias-query paths rely on that id. m_mthWorkState must read the settings string before
 * it patches and applies it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor;



namespace jalmeDor.Base.Dict.Gui
{
    public partial class clsCtl_AliasOrder : jalmeDor.Base.Gui.clsController_Base
    {
        string m_StrLoginUserId;        //当前用户ID
        /// <summary>
        /// Settings string filled by m_mthGetSetInfo. m_mthWorkState overwrites its first character
        /// and m_mthSetControl reads its third, so it must hold at least three characters.
        /// </summary>
        string m_StrAliasingFlag;       //工具栏设置控制字符串

        string m_StrOrderCodeClass;     //当前纳入本院《医疗服务项目表》的项目
        string m_StrOrderCode;          //当前纳入《医院医疗服务价格项目表》的项目
        /// <summary>
        /// Id of the order row last clicked, written by the form before it loads that order's
        /// aliases. The duplicate check, the save call and the alias query use this id, not the
        /// order grid's current row.
        /// </summary>
        public string m_StrSelectMId;  //当前选择药品ID

        /// <summary>
        /// Each value except All selects one column and one match style in m_mthQueryMedicine2.
        /// </summary>
        enum enmOrderQueryType { All,Code, Name, PyCode, WbCode, CommName   }; //药品查询方式     

        //初始化
        public void m_mthInit()
        {
            // Only the staff id and an empty order code are set here; the grids stay empty until a
            // list or search call fills them.
            m_StrLoginUserId = clsPubVar_Base.StaffId;
            m_StrOrderCode = "";
        }
        #region 药品列表函数
        //获取药品列表
        public void m_mthGetOrderList()
        {
            string tmpSQLCmd;

            //构建SQL语句
            jalmeDor.Base.Rpt.Gui.clsPubVar_RPT _Var_Rpt = new jalmeDor.Base.Rpt.Gui.clsPubVar_RPT();
            tmpSQLCmd = jalmeDor.Base.Rpt.Gui.clsrptFunc_Rpt.m_strGetrptCommisionOrderList();
            // If the CommisionOrder table or view exists in the login database, the report
            // helper's SQL is used. Otherwise the list is read from v_CommisionOrderList.
            if (_Var_Rpt.blnIsDataTableExists(jalmeDor.Base.Gui.FormHandle.frmLogin.dbSourcePath, "CommisionOrder")) //判断视图是否存在
            {
                tmpSQLCmd = jalmeDor.Base.Rpt.Gui.clsrptFunc_Rpt.m_strGetrptCommisionOrderList();

            }
            else
            {
                tmpSQLCmd = "Select * from v_CommisionOrderList";
            }
            // When the read fails the method returns and the grid keeps its previous rows. When it
            // succeeds, the shared dtbDrugInfoList is handed to m_mthGetOrderList2.
            if (objLabor.blnRead(out dtbDrugInfoList, tmpSQLCmd) == false)
            {
                return;
            }

            m_mthGetOrderList2(dtbDrugInfoList);
            
        }

        //获取药品列表2
        private void m_mthGetOrderList2(DataTable dtbInput)
        {
            // Shared display step for the full list and for every search. The controller fills the
            // grid from the table, then both grids are barred from user-added rows and the order
            // grid is made read-only.
            clsDrugControler_DATA mobjControler = new clsDrugControler_DATA();

            //获取药品列表
            mobjControler.m_mthGetOrderList(((frmAliasOrder)FormBusiness).dtgOrderList, dtbInput);

            //初始化页面
            ((frmAliasOrder)FormBusiness).dtgOrderList.AllowUserToAddRows = false;
            ((frmAliasOrder)FormBusiness).dtgAliasList.AllowUserToAddRows = false;

            //设置该表为只读
            ((frmAliasOrder)FormBusiness).dtgOrderList.ReadOnly = true;
        }

        #region 药品查询函数
        //查询药品
        public void m_mthQueryMedicine()
        {
          
            // Combo indices follow the designer's item order: 0 code, 1 name, 2 pinyin, 3 wubi, 4
            // common name. Any other index, including -1 when nothing is picked, falls back to
            // code search.
            switch (((frmAliasOrder)FormBusiness).cmbMKey.SelectedIndex)
            {
                case 0:
                    m_mthQueryMedicine2((frmAliasOrder)FormBusiness, enmOrderQueryType.Code);
                     break;  
                case 1:
                    m_mthQueryMedicine2((frmAliasOrder)FormBusiness, enmOrderQueryType.Name);
                    break;    
                case 2:
                    m_mthQueryMedicine2((frmAliasOrder)FormBusiness, enmOrderQueryType.PyCode);
                    break;    
                case 3:
                    m_mthQueryMedicine2((frmAliasOrder)FormBusiness, enmOrderQueryType.WbCode);
                    break;
                case 4:
                    m_mthQueryMedicine2((frmAliasOrder)FormBusiness, enmOrderQueryType.CommName);
                    break;
                default :
                    m_mthQueryMedicine2((frmAliasOrder)FormBusiness, enmOrderQueryType.Code);
                    break;
            }
        }
        //诊疗项目查询2
        private void m_mthQueryMedicine2(frmAliasOrder objForm, enmOrderQueryType enmQueryType)
        {
            string mStrQueryString;

            //设置表达式
            mStrQueryString = objForm.txtMKey.Text.Trim().Replace("'", "''");
            // Code and name use a contains match ('%x%'). Pinyin and wubi upper-case the text and
            // match only as a prefix, so typing ab gives py_code LIKE 'AB%'. Common name
            // upper-cases the text but still matches anywhere.
            switch (enmQueryType)
            {
                case enmOrderQueryType.Code:
                    //编码查询
                    mStrQueryString = " * from V_CommisionOrderList where  order_code  LIKE '%" + mStrQueryString + "%'";
                    break;
                case enmOrderQueryType.Name:
                    //名称查询
                    mStrQueryString = " * from V_CommisionOrderList where  order_name  LIKE '%" + mStrQueryString + "%'";
                    break;
                case enmOrderQueryType.PyCode:
                    //拼音查询
                    mStrQueryString = " * from V_CommisionOrderList where py_code LIKE '" + mStrQueryString.ToUpper() + "%'";
                    break;
                case enmOrderQueryType.WbCode:
                    //五笔查询
                    mStrQueryString = " * from V_CommisionOrderList where wb_code  LIKE '" + mStrQueryString.ToUpper() + "%'";
                    break;
                case enmOrderQueryType.CommName:
                    //常用名称查询
                    mStrQueryString = " * from V_CommisionOrderList where comm_name  LIKE '%" + mStrQueryString.ToUpper() + "%'";
                    break;
            }

            //执行查询
            if (objLabor.blnRead(out dtbDrugInfoList, mStrQueryString))
            {
                //显示结果
                m_mthGetOrderList2(dtbDrugInfoList);
                ((frmAliasOrder)FormBusiness).dtgOrderList.Tag = mStrQueryString;
            }
        }
        #endregion
        #endregion

        #region 药品别名函数
        //获取药品别名列表
        public void m_mthGetAliasList(string strMId,int SelectIndex)
        {
            string mStrSQLCmd;
            string strMName;

            clsDrugControler_DATA mobjControler = new clsDrugControler_DATA();
            DataTable dtbTable;

            // Starts empty so the title is still built, as '(当前项目：)', when the name lookup fails
            // or finds no row.
            strMName = "";

            //构建SQL语句
            mStrSQLCmd = "* from t_gy_alias where order_or_class=2  and Order_Id = " + strMId + "  and account_id=" + clsGlobal_Gui.m_intAccountId;
                //执行
            if (objLabor.blnRead(out dtbTable, mStrSQLCmd))
            {
                mobjControler.m_mthGetAliasListList(((frmAliasOrder)FormBusiness).dtgAliasList, dtbTable);
                // The alias query text is kept in queryStrOrderAlias after a successful read.
                queryStrOrderAlias = mStrSQLCmd;

                // The grid's default first-row selection is cleared, then SelectIndex is
                // reselected only when it is not -1 and still in range. For example, after row 2
                // of 3 is deleted, index 2 is not below the new count of 2, so no row ends up
                // selected.
                if (dtbTable.Rows.Count > 0)
                {
                    ((frmAliasOrder)FormBusiness).dtgAliasList.Rows[0].Selected = false;
                    if (SelectIndex != -1 && SelectIndex < ((frmAliasOrder)FormBusiness).dtgAliasList.Rows.Count)
                    {
                        ((frmAliasOrder)FormBusiness).dtgAliasList.Rows[SelectIndex].Selected = true;
                    }
                }
            }

            // A second read fetches the order name for the group box title, taking the first
            // column of the first row.
            mStrSQLCmd = "select order_name from V_CommisionOrderList where Order_Id = " + strMId + "";
            if (objLabor.blnRead(out dtbTable, mStrSQLCmd))
            {
                if (dtbTable.Rows.Count > 0)
                {
                    strMName = dtbTable.Rows[0][0].ToString();
                }
            }
            ((frmAliasOrder)FormBusiness).grbAlias.Text = "诊疗项目别名信息(当前项目：";
            // A name whose trimmed length exceeds 35 is cut to its first 35 characters followed by
            // '...)'; a 40-character name shows 35 characters and the ellipsis.
            if (strMName.Trim().Length > 35)
            {
                ((frmAliasOrder)FormBusiness).grbAlias.Text = ((frmAliasOrder)FormBusiness).grbAlias.Text + strMName.Substring(0, 35) + "...)";
            }
            else
            {
                ((frmAliasOrder)FormBusiness).grbAlias.Text = ((frmAliasOrder)FormBusiness).grbAlias.Text + strMName.Trim() + ")";
            }
        }

        //设置显示当前选择药品名称
        public void m_mthShowCurrentMName()
        {
            ((frmAliasOrder)FormBusiness).grbAlias.Text = "诊疗项目别名信息(当前项目：";
            // Builds the same title from the order grid's current row instead of the database. The
            // current row must be set whenever the grid has rows.
            if (((frmAliasOrder)FormBusiness).dtgOrderList.Rows.Count > 0)
            {
                if (((frmAliasOrder)FormBusiness).dtgOrderList["ColumnOrderName", ((frmAliasOrder)FormBusiness).dtgOrderList.CurrentRow.Index].Value.ToString().Trim().Length > 35)
                {
                    ((frmAliasOrder)FormBusiness).grbAlias.Text = ((frmAliasOrder)FormBusiness).grbAlias.Text + ((frmAliasOrder)FormBusiness).dtgOrderList["ColumnOrderName", ((frmAliasOrder)FormBusiness).dtgOrderList.CurrentRow.Index].Value.ToString().Trim().Substring(0, 35) + "...)";
                }
                else
                {
                    ((frmAliasOrder)FormBusiness).grbAlias.Text = ((frmAliasOrder)FormBusiness).grbAlias.Text + ((frmAliasOrder)FormBusiness).dtgOrderList["ColumnOrderName", ((frmAliasOrder)FormBusiness).dtgOrderList.CurrentRow.Index].Value.ToString().Trim() + ")";
                }
            }
        }
        #region 常用按钮函数
        //检查文本
        public Boolean m_blnTxtIsNull()
        {
            // Checks the four required editors in a fixed order and stops at the first empty one,
            // showing a message and focusing it. A true result means the input is invalid. The
            // status combo is not checked.
            if (((frmAliasOrder)FormBusiness).txtUserCode.Text.Trim() == "")
            {
                MessageBox.Show("用户编码不能为空！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ((frmAliasOrder)FormBusiness).txtUserCode.Focus();
                return true;
            }
            if (((frmAliasOrder)FormBusiness).txtAliasName.Text.Trim() == "")
            {
                MessageBox.Show("项目别名不能为空！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ((frmAliasOrder)FormBusiness).txtAliasName.Focus();
                return true;
            }
            if (((frmAliasOrder)FormBusiness).txtPyCode.Text.Trim() == "")
            {
                MessageBox.Show("拼音码不能为空！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ((frmAliasOrder)FormBusiness).txtPyCode.Focus();
                return true;
            }
            if (((frmAliasOrder)FormBusiness).txtWbCode.Text.Trim() == "")
            {
                MessageBox.Show("五笔码不能为空！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ((frmAliasOrder)FormBusiness).txtWbCode.Focus();
                return true;
            }

            return false;
        }
        //保存药品别名
        public void m_mthSaveAlias()
        {
            string mstrSTMID;
            int mintSelectIndex;
            string mstrSQLCmd;
            DataTable dtbDrug;
            try
            {
                // Reading the current order id throws when there is no current row; the catch
                // turns that into an empty id for the refresh at the end.
                mstrSTMID = ((frmAliasOrder)FormBusiness).dtgOrderList["ColumnOrderId", ((frmAliasOrder)FormBusiness).dtgOrderList.CurrentRow.Index].Value.ToString();
            }
            catch
            {
                mstrSTMID = "";
            }
            // Holds -1 when no alias row is current, which m_mthGetAliasList treats as "select
            // nothing".
            mintSelectIndex = ((frmAliasOrder)FormBusiness).dtgAliasList.CurrentRow == null ? -1 : ((frmAliasOrder)FormBusiness).dtgAliasList.CurrentRow.Index;

            // Duplicate check: an existing class-2 alias of the selected order, with the same
            // trimmed user code under this account, blocks the save.
            mstrSQLCmd = "* from t_gy_alias where Order_Id = " + m_StrSelectMId + " and order_or_class = 2 and userordercode = '" + ((frmAliasOrder)FormBusiness).txtUserCode.Text.Trim().Replace("'", "''") + "'  and account_id=" + clsGlobal_Gui.m_intAccountId;
            objLabor.blnRead(out dtbDrug, mstrSQLCmd);

            if (dtbDrug.Rows.Count > 0)
            {
                MessageBox.Show("该药品的别名编码已被使用，请修改！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ((frmAliasOrder)FormBusiness).txtUserCode.Focus();
                return;
            }

            // After the write, the alias list is reloaded with the previous selection index and
            // the buttons return to browse mode: Delete on, Cancel off.
            clsDrugControler_DATA mobjControler = new clsDrugControler_DATA();
            //保存药品别名信息
            mobjControler.m_mthSaveAlias((frmAliasOrder)FormBusiness, m_StrSelectMId, "2");

            //重新检索别名
            m_mthGetAliasList(mstrSTMID, mintSelectIndex);

            ((frmAliasOrder)FormBusiness).dtgOrderList.Focus();
            ((frmAliasOrder)FormBusiness).cmdDelete.Enabled = true;
            ((frmAliasOrder)FormBusiness).cmdCancel.Enabled = false;
        }
        //获取药品别名
        public void m_mthGetAlias()
        {
            clsDrugControler_DATA mobjControler = new clsDrugControler_DATA();
            // When aliases are listed, the controller copies the selected alias into the editors.
            // When there are none, the four text boxes are cleared and both Delete and Cancel are
            // disabled, leaving nothing to delete or abandon.
            if (((frmAliasOrder)FormBusiness).dtgAliasList.Rows.Count > 0)
            {
                //获取药品别名内容
                mobjControler.m_mthGetAlias((frmAliasOrder)FormBusiness);
                ((frmAliasOrder)FormBusiness).cmdDelete.Enabled = true;
                ((frmAliasOrder)FormBusiness).cmdCancel.Enabled = false;
            }
            else
            {
                //清空内容
                ((frmAliasOrder)FormBusiness).txtAliasName.Text = "";
                ((frmAliasOrder)FormBusiness).txtPyCode.Text = "";
                ((frmAliasOrder)FormBusiness).txtWbCode.Text = "";
                ((frmAliasOrder)FormBusiness).txtUserCode.Text = "";
                ((frmAliasOrder)FormBusiness).cmdDelete.Enabled = false;
                ((frmAliasOrder)FormBusiness).cmdCancel.Enabled = false;
            }
        }
        //删除药品别名
        public Boolean m_blnDeleteAlias()
        {
            string mstrSTMID;
            int mintSelectIndex;

            try
            {
                mstrSTMID = ((frmAliasOrder)FormBusiness).dtgOrderList["ColumnOrderId", ((frmAliasOrder)FormBusiness).dtgOrderList.CurrentRow.Index].Value.ToString();
            }
            catch
            {
                mstrSTMID = "";
            }
            // Unlike save and query, this reads CurrentRow directly, so a current alias row must
            // exist before the call.
            mintSelectIndex = ((frmAliasOrder)FormBusiness).dtgAliasList.CurrentRow.Index;

            clsDrugControler_DATA mobjControler = new clsDrugControler_DATA();
            //删除药品别名
            if (mobjControler.m_blnDeleteAlias(((frmAliasOrder)FormBusiness).dtgAliasList, 0))
            {
                //重新检索
                m_mthGetAliasList(mstrSTMID, mintSelectIndex);
                ((frmAliasOrder)FormBusiness).dtgOrderList.Focus();
                return true;
            }

            return false;
        }
        //查询药品别名
        public void m_mthQueryAlias()
        {
            // Indices 0-3 map to the type codes "1"-"4" passed to the controller's alias query.
            // With no selection (-1) nothing runs.
            switch (((frmAliasOrder)FormBusiness).cmbAKey.SelectedIndex)
            {
                case 0:
                    m_mthQueryAlias2((frmAliasOrder)FormBusiness, "1");
                    break;
                case 1:
                    m_mthQueryAlias2((frmAliasOrder)FormBusiness, "2");
                    break;
                case 2:
                    m_mthQueryAlias2((frmAliasOrder)FormBusiness, "3");
                    break;
                case 3:
                    m_mthQueryAlias2((frmAliasOrder)FormBusiness, "4");
                    break;
            }
        }
        #endregion
        #region 药品别名查询函数
        //药品查询
        private Boolean m_mthQueryAlias2(frmAliasOrder objForm, string StrQType)
        {
            string mstrSTMID;
            int mintSelectIndex;

            //数据容器
            clsDrugControler_DATA mobjControler = new clsDrugControler_DATA();
            try
            {
                mstrSTMID = ((frmAliasOrder)FormBusiness).dtgOrderList["ColumnOrderId", ((frmAliasOrder)FormBusiness).dtgOrderList.CurrentRow.Index].Value.ToString();
            }
            catch
            {
                mstrSTMID = "";
            }
            mintSelectIndex = ((frmAliasOrder)FormBusiness).dtgAliasList.CurrentRow == null ? -1 : ((frmAliasOrder)FormBusiness).dtgAliasList.CurrentRow.Index;

            //执行查询
            if (mobjControler.m_blnAliasQuery(((frmAliasOrder)FormBusiness).txtAKey.Text, m_StrSelectMId, StrQType, 0))
            {
                //重新显示
                m_mthGetAliasList(mstrSTMID, mintSelectIndex);
            }

            return false;
        }
        #endregion
        #region 工作状态设置函数
        //设置工作状态
        public void m_mthWorkState()
        {
            //读取设置信息
            m_mthGetSetInfo();
            //设置控制参数
            if (((frmAliasOrder)FormBusiness).dtgOrderList.Rows.Count > 0)
            {
                // Only the first character is replaced: "3" when the order grid has rows and "1"
                // otherwise. For example, "122" becomes "322" in the first case and stays "122" in
                // the second.
                m_StrAliasingFlag = "3" + m_StrAliasingFlag.Substring(1);
            }
            else
            {
                m_StrAliasingFlag = "1" + m_StrAliasingFlag.Substring(1);
            }
            //设置控件状态
            m_mthSetControl(this);
        }
        //设置控件
        public void m_mthSetControl(clsCtl_AliasOrder objController)
        {
            //根据设置设置按钮
            if (objController.m_StrAliasingFlag.Substring(2,1) == "1")
            {
                ((frmAliasOrder)FormBusiness).cmbAKey.Items[0] = "编码";
            }
            else
            {
                ((frmAliasOrder)FormBusiness).cmbAKey.Items[0] = "自编码";
            }

        }
        //读取设置信息
        private void m_mthGetSetInfo()
        {
            string mStrSQLCmd;
            DataTable dtbAliasSet;

            //SQL语句
            mStrSQLCmd = "SELECT special_item_value from gy_y_category WHERE [special_item_id] = 20002";
            //执行
            objLabor.blnRead(out dtbAliasSet, mStrSQLCmd);
            // Takes the first column of the first row, so the query must return at least one row.
            // The whole stored value replaces the flag.
            m_StrAliasingFlag = dtbAliasSet.Rows[0][0].ToString();
        }
        #endregion
        #endregion
    }
}
