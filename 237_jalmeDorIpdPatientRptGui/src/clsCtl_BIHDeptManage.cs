/*
 * Controller behind the department-management report form. It fills the form's list of system
 * departments and its tree of report departments from clsDcl_BIHDeptManage, and copies a selected
 * report department into the edit fields. It forwards add, delete and statistics queries to that
 * same domain object, and turns a statistics DataTable into clsPatientTransfer records before
 * saving them. Two private methods insert and delete rows in the HIS_ZYLOG table of a second
 * database, whose connection settings are read from HISBA.xml. Set_GUI_Apperance must run before
 * any method that touches m_objViewer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
    /// <summary>
    /// 功能：clsCtl_BIHDeptManage类
    /// </summary>
    internal class clsCtl_BIHDeptManage : clsController_Base
    {
        #region " Controller Intialization "
        /// <summary>
        /// The form this controller drives. It stays null until Set_GUI_Apperance assigns it, so
        /// every display method depends on that call having been made first.
        /// </summary>
        private frmBIHDeptManage m_objViewer;
        /// <summary>
        /// Domain object that every data call in this class goes through. It is created once in the
        /// constructor and shared by all methods.
        /// </summary>
        private clsDcl_BIHDeptManage m_objDomain = null;   

        internal int m_intUpdateFlags = 0;
      
        public clsCtl_BIHDeptManage()
        {
            // Creating the domain object here means the data methods can run even before a form is
            // attached.
            m_objDomain = new clsDcl_BIHDeptManage();           
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the base class passes any form other than
            // frmBIHDeptManage.
            m_objViewer = (frmBIHDeptManage)frmMDI_Child_Base_in;
        }


        #endregion

        #region "Event Handlers"

        /// <summary>
        /// 功能：病人统计控件初始化默认值
        /// </summary>
        internal void m_mthInit()
        {
            // Selects the first level entry, so m_cboLevel must already hold at least one item or
            // setting the index throws.
            m_objViewer.m_cboLevel.SelectedIndex = 0;
        }

        /// <summary>
        /// 功能：加载系统科室
        /// </summary>
        internal void m_mthLoadSysDept()
        {
            //清空lsvSysDept
            m_objViewer.m_lsvSysDept.Items.Clear();
            clsSysDeptInfo[] p_objSysDeptArr = null;

            // The list is cleared before the query. If the query fails or returns null, the list
            // view is left empty rather than stale.
            long lngRes = m_objDomain.m_lngGetSysDeptInfo(out p_objSysDeptArr);
            // A positive result code with a non-null array counts as success. Any other
            // combination leaves the list empty without a message.
            if (lngRes > 0 && p_objSysDeptArr!=null )
            {
                ListViewItem item = null;
                foreach (clsSysDeptInfo deptinfo in p_objSysDeptArr)
                {
                    item = new ListViewItem(deptinfo.m_strDeptName);
                    // The department ID is kept in Tag, so selection code can read the ID while
                    // the user sees only the name.
                    item.Tag = deptinfo.m_strDeptID;
                    m_objViewer.m_lsvSysDept.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// 功能：加载报表科室
        /// </summary>
        internal void m_mthLoadConfigDept()
        {
            //清空trvRptDept
            m_objViewer.m_trvRptDept.Nodes.Clear();
            clsConfigDeptInfo[] p_objConfigDeptArr = null;

            // As with the system list, the tree is cleared first and stays empty when the query
            // does not succeed.
            long lngRes = m_objDomain.m_lngGetConfigDeptTree(out p_objConfigDeptArr);
            if (lngRes > 0 && p_objConfigDeptArr!=null)
            {
                //科室层次id
                for (int i = 0, j = p_objConfigDeptArr.Length; i < j; i++)
                {
                    //根据父id动态添加到对应的节点级数
                    TreeNode trnSon = new TreeNode(p_objConfigDeptArr[i].m_strDeptName);
                    // The node key is the department's sequence value, and m_mthAddNode finds
                    // parents by this key. A child's m_strParentDeptID must therefore equal its
                    // parent's m_strSeq.
                    trnSon.Name = p_objConfigDeptArr[i].m_strSeq;
                    // The whole clsConfigDeptInfo is kept on the node, so a selected node can be
                    // handed straight to m_mthSetView.
                    trnSon.Tag = p_objConfigDeptArr[i];
                    // Nodes are attached in array order. A parent must appear before its children,
                    // otherwise the Find call for the child returns nothing and the child is never
                    // added.
                    m_mthAddNode(p_objConfigDeptArr[i].m_strParentDeptID, trnSon);
                }
                //功能：展现treeview的所有节点
                m_objViewer.m_trvRptDept.ExpandAll();
            }
        }

        /// <summary>
        /// 功能：树加载科室结点
        /// </summary>
        /// <param name="strParentID">父节点id</param>
        /// <param name="p_trnSon">子节点</param>
        private void m_mthAddNode(string strParentID, TreeNode p_trnSon)
        {
            // A null or empty parent ID marks a top-level department.
            if (string.IsNullOrEmpty(strParentID))
            {
                //功能：直接添加第一层节点
                m_objViewer.m_trvRptDept.Nodes.Add(p_trnSon);
            }
            else
            {
                //功能：找到p_trnSon所属父节点
                TreeNode[] trnParentArr = m_objViewer.m_trvRptDept.Nodes.Find(strParentID, true);
                // Find searches all levels (searchAllChildren is true) and returns an empty array
                // when nothing matches. In that case the node is silently dropped. With duplicate
                // keys, the first match becomes the parent.
                if (trnParentArr != null && trnParentArr.Length > 0)
                {
                    //功能：找到父节点，把p_trnSon添加到父节点下
                    trnParentArr[0].Nodes.Add(p_trnSon);
                }
            }
        }

        /// <summary>
        /// 功能：编辑显示选中的科室名称
        /// </summary>
        /// <param name="p_objConfigDeptInfo">选中的报表科室</param>
        internal void m_mthSetView(clsConfigDeptInfo p_objConfigDeptInfo)
        {
            //显示选中科室
            m_objViewer.m_txtDeptName.Text = p_objConfigDeptInfo.m_strDeptName;
            //显示科室层级
            m_objViewer.m_cboLevel.Text = p_objConfigDeptInfo.m_intLevel.ToString();
            //显示床位数
            m_objViewer.m_txtBedNum.Text = p_objConfigDeptInfo.m_intBedNum.ToString();
            //显示科室是否显示
            if (p_objConfigDeptInfo.m_intVisible == 0)
            {
                // Only a stored value of 0 clears the check box; any other value, such as 1 or 2,
                // checks it.
                m_objViewer.m_chkVisible.Checked = false;
            }
            else
            {
                m_objViewer.m_chkVisible.Checked = true;
            }
        }

        /// <summary>
        /// 功能：新增编辑报表科室
        /// </summary>
        /// <param name="p_objConfigDeptInfo">报表科室</param>
        /// <param name="p_intUpdateFlags">更新标志</param>
        internal long m_lngAddConfigDeptInfo(clsConfigDeptInfo p_objConfigDeptInfo, int p_intUpdateFlags)
        {
            // Thin pass-through. The meaning of p_intUpdateFlags, for example insert versus edit,
            // is decided entirely by the domain method.
            return m_objDomain.m_lngAddConfigDeptInfo(p_objConfigDeptInfo, p_intUpdateFlags);
        }

        /// <summary>
        /// 功能：删除报表科室
        /// </summary>
        /// <param name="p_strSeq">科室序号</param>
        public long m_lngDelConfigDeptInfo(string p_strSeq)
        {
            // Pass-through delete keyed on the report department's sequence value, the same value
            // stored as the tree node Name.
            return m_objDomain.m_lngDelConfigDeptInfo(p_strSeq);
        }

        /// <summary>
        /// 功能：系统科室删除、添加后更新系统科室和报表科室
        /// </summary>
        internal void m_mthRefresh()
        {
            // System departments are reloaded first, then the report tree, and each load clears
            // its own control before refilling it.
            m_mthLoadSysDept();
            m_mthLoadConfigDept();
        }



        /// <summary>
        /// 功能：获取数据
        /// </summary>
        public long m_lngGetPatientTransferInfo(DateTime p_dtmDate,int p_intPatientType, out string strMessage, out  DataTable p_dtbResult)
        {
            // Pass-through query. The message and the result table come straight from the domain
            // layer without any checking here.
            return m_objDomain.m_lngGetPatientTransferInfo(p_dtmDate, p_intPatientType, out strMessage, out p_dtbResult);
        }


        /// <summary>
        /// 功能：保存
        /// </summary>
        /// <param name="p_dtbResult">统计数据</param>
        /// <param name="p_dtmDate">日期</param>
        /// <param name="p_intParm1134">类型  NT1134-1选日期，NT1134-2选月份</param>
        public void m_mthSaveRecord(DataTable p_dtbResult, DateTime p_dtmDate, int p_intParm1134, List<String> p_lstSysDept, Dictionary<string, string> p_dtnBaDeptId)
        {
            // A null table or one with no rows returns at once, without saving and without showing
            // any message.
            if (p_dtbResult == null || !(p_dtbResult.Rows.Count > 0))
            {
                //表格不能为空
                return;
            }
            int intRowCount = p_dtbResult.Rows.Count;
            // One clsPatientTransfer is built per row, in row order, so index i in the array
            // matches row i in the table.
            clsPatientTransfer[] objPatientTranArr = new clsPatientTransfer[intRowCount];
            DataRow dr = null;
            for (int i = 0; i < intRowCount; i++)
            {
                //获取每一行
                dr = p_dtbResult.Rows[i];
                objPatientTranArr[i] = new clsPatientTransfer();
                //科室代码
                objPatientTranArr[i].m_strDeptSeq = dr["deptseq"].ToString();                
                //科室名称
                objPatientTranArr[i].m_strDeptName = dr["deptname"].ToString();
                //床位数
                if (dr["bednum"] != DBNull.Value)
                {
                    // Each count column is converted only when it is not DBNull. A null cell
                    // leaves the property at whatever value a new clsPatientTransfer already
                    // holds.
                    objPatientTranArr[i].m_intBedNum = Convert.ToInt32(dr["bednum"]);
                }
                //昨日原有数
                if (dr["yesterdaynum"] != DBNull.Value)
                {
                    objPatientTranArr[i].m_intYesterdayNum = Convert.ToInt32(dr["yesterdaynum"]);
                }
                //入院数
                if (dr["inhjalririanum"] != DBNull.Value)
                {
                    objPatientTranArr[i].m_intInHjalririaNum = Convert.ToInt32(dr["inhjalririanum"]);
                }
                //科室转入
                if (dr["deptin"] != DBNull.Value)
                {
                    objPatientTranArr[i].m_intDeptIn = Convert.ToInt32(dr["deptin"]);
                }
                //区转入
                if (dr["areain"] != DBNull.Value)
                {
                    objPatientTranArr[i].m_intAreaIn = Convert.ToInt32(dr["areain"]);
                }
                //出院
                if (dr["outhjalririanum"] != DBNull.Value)
                {
                    objPatientTranArr[i].m_intOutHjalririaNum = Convert.ToInt32(dr["outhjalririanum"]);
                }
                //死亡
                if (dr["deathnum"] != DBNull.Value)
                {
                    objPatientTranArr[i].m_intDeathNum = Convert.ToInt32(dr["deathnum"]);
                }
                //科室转出
                if (dr["deptout"] != DBNull.Value)
                {
                    objPatientTranArr[i].m_intDeptOut = Convert.ToInt32(dr["deptout"]);
                }
                //区转出
                if (dr["areaout"] != DBNull.Value)
                {
                    objPatientTranArr[i].m_intAreaOut = Convert.ToInt32(dr["areaout"]);
                }
                //现有数
                if (dr["todaynum"] != DBNull.Value)
                {
                    objPatientTranArr[i].m_intTodayNum = Convert.ToInt32(dr["todaynum"]);
                }
                //使用率
                if (dr["userate"] != DBNull.Value)
                {
                    // The usage rate is kept as text here and parsed to a number only when rows
                    // are written to HIS_ZYLOG.
                    objPatientTranArr[i].m_strUseRate = Convert.ToString(dr["userate"]);
                }

                //判断是否系统科室  是：1；  否：0
                if (dr["deptseq"] != DBNull.Value)
                {
                    // The row is flagged as a system department only when its deptseq appears in
                    // p_lstSysDept; otherwise the flag is never set. For example, deptseq "12" in
                    // the list gives m_intIsSysDept = 1.
                    if (p_lstSysDept.Contains(dr["deptseq"].ToString()))
                    {
                        objPatientTranArr[i].m_intIsSysDept = 1;
                    }
                    //同步到病案传入His科室代码HIS_ZYLOG.FTykh
                    if (p_dtnBaDeptId.ContainsKey(dr["deptid"].ToString()))
                    {
                        // The record-database code is looked up by deptid, not deptseq. For
                        // example, a deptid of "5" with the dictionary entry {"5": "B05"} gives
                        // m_strBADeptSeq = "B05".
                        objPatientTranArr[i].m_strBADeptSeq = p_dtnBaDeptId[dr["deptid"].ToString()];
                    }


                }

                //科室使用标志  是：1；  否：0
                objPatientTranArr[i].m_intVisible = Convert.ToInt32(dr["ifvisible_int"]);
            }

            //添加记录到病人打印表，
            long lngRes = 0;
            try
            {
                // Any exception from the domain save is shown in a message box and the method
                // returns, so no success or failure message follows it.
                lngRes = m_objDomain.m_lngAddPatientTransferRecord(objPatientTranArr, p_dtmDate, p_intParm1134);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // A positive result code is treated as success; zero or a negative value counts as
            // failure.
            if (lngRes > 0)
            {
                MessageBox.Show("保存成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("保存失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// 功能：删除统计信息
        /// </summary>
        /// <param name="p_dtmDate">日期</param>
        /// <param name="p_intParm1134">类型  NT1134-1选日期，NT1134-2选月份</param>
        public void m_mthUpdateRecord(DateTime p_dtmDate, int p_intParm1134)
        {
            long lngRes = 0;

            try
            {
                // Despite the method name, the user-facing messages describe this call as a
                // deletion of the statistics for the given date and type.
                lngRes = m_objDomain.m_lngUpdatePatientTransferRecord(p_dtmDate, p_intParm1134);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Same result convention as saving: a value greater than 0 means the deletion
            // succeeded.
            if (lngRes > 0)
            {
                MessageBox.Show("删除成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("删除失败", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }



        /// <summary>
        /// 功能：保存病案同步的日报表
        /// </summary>
        /// <param name="p_objPatientTranArr">统计数据</param>
        /// <param name="p_dtmDate">日期</param>
        private long m_mthUpdatePatientTran(clsPatientTransfer[] p_objPatientTranArr,DateTime p_dtmDate)
        {
            // Holds the result of the most recent insert. If no row is flagged as a system
            // department, it stays 0 even though the commit still runs.
            long lngRes = 0;
            // 数据库连接
            clsBIHSqlConnection objHISConn = null;

            // The current XML path is saved so the finally block can restore it whether the writes
            // succeed or fail.
            string FilePath = clsBIHPublic.XMLFile;
            try
            {
                // m_strReadXML reads from whatever file XMLFile names, so XMLFile is pointed at
                // HISBA.xml next to the executable before any setting is read. The original value
                // is put back when the method returns.
                clsBIHPublic.XMLFile = Application.StartupPath + "\\HISBA.xml";
                //HIS
                string strHISConn = "server=" + clsBIHPublic.m_strReadXML("GUANGZHOU.GY3",
                  "ServerName", "AnyOne") + ";database=" + clsBIHPublic.m_strReadXML("GUANGZHOU.GY3",
                  "DataBase", "AnyOne") + ";uid=" + clsBIHPublic.m_strReadXML("GUANGZHOU.GY3",
                  "LogID", "AnyOne") + ";pwd=" + clsBIHPublic.m_strReadXML("GUANGZHOU.GY3",
                  "LogPassWord", "AnyOne");
               
               // Reading Length throws if the array is null. The catch block then reports the
               // error and the method returns 0.
               int RowCount = p_objPatientTranArr.Length;
               
                // A separate connection to the second database, created just for this call and
                // dropped in the finally block.
                objHISConn = new clsBIHSqlConnection(strHISConn);
                objHISConn.m_mthOpen();
                
                // One parameterized insert into HIS_ZYLOG, reused for every qualifying row, with
                // fifteen parameters that match the fifteen columns by name.
                string strSql = "insert into HIS_ZYLOG\r\n                                              (FRQ,\r\n                                               FTykh,\r\n                                               FKsName,\r\n                                               FBEDSUM,\r\n                                               FYRS,\r\n                                               FRYRS,\r\n                                               FTKZR,\r\n                                               FTQZR,\r\n                                               FCYRS,\r\n                                               FDEADRS,\r\n                                               FZRTK,\r\n                                               FZRTQ,\r\n                                               FXYRS,\r\n                                               FBCZYL,\r\n                                               FWorkrq)\r\n                                            values\r\n                                              (@FRQ,\r\n                                               @FTykh,\r\n                                               @FKsName,\r\n                                               @FBEDSUM,\r\n                                               @FYRS,\r\n                                               @FRYRS,\r\n                                               @FTKZR,\r\n                                               @FTQZR,\r\n                                               @FCYRS,\r\n                                               @FDEADRS,\r\n                                               @FZRTK,\r\n                                               @FZRTQ,\r\n                                               @FXYRS,\r\n                                               @FBCZYL,\r\n                                               @FWorkrq\r\n                                            )";              
                
                for( int i=0;i<RowCount;i++)
                {
                    // Only rows whose flag was set to 1 from p_lstSysDept in m_mthSaveRecord are
                    // written. All other departments are skipped.
                    if(p_objPatientTranArr[i].m_intIsSysDept!=1)continue;
                    //创建参数
                    SqlParameter[] objSqlParam=new  SqlParameter[15];
                    // Every slot of the array is then replaced by a new SqlParameter, so the array
                    // must have exactly 15 entries.
                    objHISConn.m_CreateParameter(15, out objSqlParam);
                    //  赋值
                    objSqlParam[0] = new SqlParameter("@FRQ", SqlDbType.VarChar);
                    // The date is stored as text in the current culture's short date format. The
                    // delete method matches FRQ with the same format, so both must run under the
                    // same culture to find each other's rows.
                    objSqlParam[0].Value = p_dtmDate.ToShortDateString();
                    //科室代码
                    objSqlParam[1] = new SqlParameter("@FTykh", SqlDbType.VarChar);
                    // FTykh is filled from m_strBADeptSeq, the mapped record-database code.
                    objSqlParam[1].Value = p_objPatientTranArr[i].m_strBADeptSeq;
                    //科室名称
                    objSqlParam[2] = new SqlParameter("@FKsName", SqlDbType.VarChar);
                    // Trim throws if the department name is null, which sends the whole batch to
                    // the rollback path.
                    objSqlParam[2].Value = p_objPatientTranArr[i].m_strDeptName.Trim();
                    //床位数
                    objSqlParam[3] = new SqlParameter("@FBEDSUM", SqlDbType.Int);
                    objSqlParam[3].Value = p_objPatientTranArr[i].m_intBedNum;
                    //昨日原有数
                    objSqlParam[4] = new SqlParameter("@FYRS", SqlDbType.Int);
                    objSqlParam[4].Value = p_objPatientTranArr[i].m_intYesterdayNum ;
                    //入院数
                    objSqlParam[5] = new SqlParameter("@FRYRS", SqlDbType.Int);
                    objSqlParam[5].Value = p_objPatientTranArr[i].m_intInHjalririaNum ;
                    //科室转入
                    objSqlParam[6] = new SqlParameter("@FTKZR", SqlDbType.Int);
                    objSqlParam[6].Value = p_objPatientTranArr[i].m_intDeptIn;
                    //区转入
                    objSqlParam[7] = new SqlParameter("@FTQZR", SqlDbType.Int);
                    objSqlParam[7].Value = p_objPatientTranArr[i].m_intAreaIn;
                    //出院                  
                    objSqlParam[8] = new SqlParameter("@FCYRS", SqlDbType.Int);
                    objSqlParam[8].Value = p_objPatientTranArr[i].m_intOutHjalririaNum ;
                    //死亡                 
                    objSqlParam[9] = new SqlParameter("@FDEADRS", SqlDbType.Int);
                    objSqlParam[9].Value = p_objPatientTranArr[i].m_intDeathNum;
                    //科室转出                 
                    objSqlParam[10] = new SqlParameter("@FZRTK", SqlDbType.Int);
                    objSqlParam[10].Value = p_objPatientTranArr[i].m_intDeptOut;
                    //区转出                  
                    objSqlParam[11] = new SqlParameter("@FZRTQ", SqlDbType.Int);
                    objSqlParam[11].Value = p_objPatientTranArr[i].m_intAreaOut;
                    //现有数                 
                    objSqlParam[12] = new SqlParameter("@FXYRS", SqlDbType.Int);
                    objSqlParam[12].Value = p_objPatientTranArr[i].m_intTodayNum;
                    //使用率                 
                    objSqlParam[13] = new SqlParameter("@FBCZYL", SqlDbType.Float);
                    // float.Parse uses the current culture. A rate string it cannot read raises an
                    // exception, and the whole batch is rolled back.
                    objSqlParam[13].Value= float.Parse(p_objPatientTranArr[i].m_strUseRate);

                    //工作日期                 
                    objSqlParam[14] = new SqlParameter("@FWorkrq", SqlDbType.DateTime);
                    // The work timestamp is the local time of this insert, not the report date.
                    objSqlParam[14].Value = DateTime.Now;
                    // Each call overwrites lngRes, so the value returned reflects only the last
                    // executed insert.
                    lngRes = objHISConn.m_lngExecuteNonQueryWithParm(strSql, objSqlParam);   
                                   
                }

                //提交事务
                objHISConn.objTrans.Commit();
                 // Inserts are committed together only after the loop, so a failure on any row
                 // means none of them is kept.
                 objHISConn.Close();
            }
            catch (Exception ex)
            {
                // Zero is the failure signal returned to callers after any exception.
                lngRes = 0;
                if (objHISConn != null)
                {
                    try
                    {
                        // Rollback and Close each sit in their own empty catch, so a failure
                        // during cleanup cannot hide the original error shown below.
                        objHISConn.objTrans.Rollback();
                    }
                    catch { }
                    try
                    {
                        objHISConn.Close();
                    }
                    catch { }
                }
                // The original exception message is shown to the user. The method still returns
                // normally, with 0.
                MessageBox.Show(ex.Message, "出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                //关闭临时连接
                objHISConn = null;
                // Restores the saved XML path even after an error, so later setting reads
                // elsewhere use the usual file again.
                clsBIHPublic.XMLFile = FilePath;
            }
            // Returns 0 on any exception; otherwise it returns the last insert's result, or 0 if
            // no row qualified.
            return lngRes;
        }


        /// <summary>
        /// 功能：删除病案同步的统计数据
        /// </summary> 
        private long m_lngDeletPatientTran(DateTime p_dtmDate )
        {
            // Holds the delete's result code, or 0 after an exception.
            long lngRes = 0;
            // 数据库连接
            clsBIHSqlConnection objHISConn = null;

            // Same save-and-restore of the settings path as the insert method, with the restore
            // done in the finally block.
            string FilePath = clsBIHPublic.XMLFile;
            try
            {
                // Connection settings come from the same HISBA.xml section and keys used by the
                // insert method, so both methods work on the same database.
                clsBIHPublic.XMLFile = Application.StartupPath + "\\HISBA.xml";
                //HIS
                string strHISConn = "server=" + clsBIHPublic.m_strReadXML("GUANGZHOU.GY3",
                  "ServerName", "AnyOne") + ";database=" + clsBIHPublic.m_strReadXML("GUANGZHOU.GY3",
                  "DataBase", "AnyOne") + ";uid=" + clsBIHPublic.m_strReadXML("GUANGZHOU.GY3",
                  "LogID", "AnyOne") + ";pwd=" + clsBIHPublic.m_strReadXML("GUANGZHOU.GY3",
                  "LogPassWord", "AnyOne");

                // A new connection is opened for this single delete and discarded afterwards.
                objHISConn = new clsBIHSqlConnection(strHISConn);
                objHISConn.m_mthOpen();
                
                // Deletes every HIS_ZYLOG row for the date, whatever its department.
                string strSqld = "delete from  HIS_ZYLOG where FRQ=@date";
                SqlParameter[] objSqlParam = new SqlParameter[1];
                objHISConn.m_CreateParameter(1, out objSqlParam);
                objSqlParam[0] = new SqlParameter("@date", SqlDbType.VarChar);
                // The date text must be formatted the same way as FRQ was written during insert,
                // or no rows will match.
                objSqlParam[0].Value = p_dtmDate.ToShortDateString();
                // The result code from this single statement becomes the method's return value
                // once the commit succeeds.
                lngRes = objHISConn.m_lngExecuteNonQueryWithParm(strSqld, objSqlParam);
          

                //提交事务
                objHISConn.objTrans.Commit();
                // The connection is closed only after the commit. On failure, the catch block
                // rolls back and closes instead.
                objHISConn.Close();
            }
            catch (Exception ex)
            {
                // Any exception resets the result to 0 before cleanup.
                lngRes = 0;
                if (objHISConn != null)
                {
                    try
                    {
                        objHISConn.objTrans.Rollback();
                    }
                    catch { }
                    try
                    {
                        objHISConn.Close();
                    }
                    catch { }
                }
                MessageBox.Show(ex.Message, "出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                //关闭临时连接
                objHISConn = null;
                // Puts the original settings path back, matching the insert method, so a failed
                // delete leaves no changed global state.
                clsBIHPublic.XMLFile = FilePath;
            }
            // Returns the delete's result, or 0 if an exception occurred.
            return lngRes;
        }
 

         #endregion
    }
}
