/*
 * Runs a predeposit screen for the current hjalriria: it loads deposit records from the query
 * service, builds a tree of card holders and shows one holder's transactions and totals in labels
 * and a grid. m_mthCreateTree() fills the shared DataView m_dvPat and the card-number set
 * m_hasPat. m_mthFind then picks a tree node by its text and calls m_mthFill, which filters
 * m_dvPat by patient id. Imports and single deals go through the update service and then rebuild
 * or patch the cached records, so the tree and the detail view show the change. Set_GUI_Apperance
 * must run first, because every method reaches the form through m_objViewer.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;

using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Charge.Dict.Gui
{
    public class clsCtl_Predeposit : clsController_Base
    {
        /// <summary>
        /// Assigned only in Set_GUI_Apperance; every other method dereferences it, so none of them
        /// can run before that call.
        /// </summary>
        public frmPredeposit m_objViewer; //视图
        /// <summary>
        /// Holds every record from the last load. m_mthFill sets a RowFilter and Sort on it that
        /// stay in place after it returns; m_mthCreateTree(int, string) swaps in a fresh view,
        /// which drops them.
        /// </summary>
        private DataView m_dvPat = null;
        /// <summary>
        /// Used only as a set: the keys are trimmed card numbers and every value is null. It keeps
        /// the tree from getting a second node for the same card.
        /// </summary>
        internal System.Collections.Hashtable m_hasPat = new System.Collections.Hashtable();
        /// <summary>
        /// Tint applied to the grid rows with even indices in m_mthFill.
        /// </summary>
        private Color CustomBackColor = Color.FromArgb(235, 240, 235);

        public clsCtl_Predeposit()
        {

        }
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            //设置GUI的外观
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException when the child form is not a frmPredeposit.
            m_objViewer = (frmPredeposit)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 初始化UI
        /// </summary>
        public void m_mthInit()
        {
            m_mthCreateTree();
        }

        /// <summary>
        /// 重置
        /// </summary>
        public void m_mthReset()
        {
            // m_mthFill calls this first, so no label or grid row from the previously shown holder
            // survives.
            m_objViewer.lblCardNo.Text = string.Empty;
            m_objViewer.lblPatName.Text = string.Empty;
            m_objViewer.lblSex.Text = string.Empty;
            m_objViewer.lblBirthday.Text = string.Empty;
            m_objViewer.lblRace.Text = string.Empty;
            m_objViewer.lblWorkplace.Text = string.Empty;
            m_objViewer.lblIDNo.Text = string.Empty;
            m_objViewer.lblAttachplace.Text = string.Empty;
            m_objViewer.lblAttachtelphone.Text = string.Empty;
            m_objViewer.lblAllInMoney.Text = string.Empty;
            m_objViewer.lblAllOutMoney.Text = string.Empty;
            m_objViewer.lblAllCurrMoney.Text = string.Empty;
            m_objViewer.dtgDepositDetail.Rows.Clear();
        }

        /// <summary>
        /// 生成人员树
        /// </summary>
        public void m_mthCreateTree()
        {
            // The bar is hidden in the outer finally, so it closes even if building the tree
            // throws.
            ProgressBar.Show("系统提示", "正在导入预存款信息，请稍候...");
            try
            {
                DataTable dtbTemp = null;

                long lngRes = 0;
                Inf_clsSvc_ChargeDict_Query svc = null;
                try
                {
                    // A service exception is only logged; lngRes then stays 0 and the check below
                    // leaves the existing tree and m_dvPat untouched.
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
                    // An empty card number asks for every holder of the current hjalriria.
                    lngRes = svc.m_lngGetPredepositInfo(string.Empty, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbTemp);
                }
                catch (Exception err)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + err.Message);
                }
                finally
                {
                    if (svc != null)
                    {
                        svc = null;
                    }
                }

                // The tree is rebuilt only on a positive result with at least one row; an empty
                // result keeps the old tree.
                if (lngRes > 0 && dtbTemp.Rows.Count > 0)
                {
                    m_dvPat = new DataView(dtbTemp);
                    // A fresh set, so card numbers from an earlier load do not block nodes on this
                    // one.
                    m_hasPat = new System.Collections.Hashtable();

                    List<string> lstPat = new List<string>();
                    string rid = string.Empty, text = string.Empty;
                    DataRow drTemp = null;

                    // One holder can own many deal rows, so this pass keeps only the first row per
                    // card number. Each entry is encoded as "id;name&card", e.g. "P01;Li&C9".
                    for (int i = 0; i < m_dvPat.Count; i++)
                    {
                        drTemp = m_dvPat[i].Row;
                        rid = drTemp["patientid_chr"].ToString().Trim();
                        text = drTemp["patientcardid_chr"].ToString().Trim();
                        if (!m_hasPat.ContainsKey(text))
                        {
                            m_hasPat.Add(text, null);

                            // Parsing below splits on the first ';' and the first '&', so the id
                            // must hold no ';' and neither the id nor the name may hold a '&'.
                            lstPat.Add(rid + ";" + drTemp["patname"].ToString().Trim() + "&" + text);
                        }
                    }

                    // Repainting is suspended while the nodes are added, then resumed by
                    // EndUpdate.
                    m_objViewer.tvPat.BeginUpdate();

                    m_objViewer.tvPat.Nodes.Clear();
                    // m_mthFind and m_mthCreateTree(int, string) both treat Nodes[0] as this
                    // single root.
                    m_objViewer.tvPat.Nodes.Add("医疗基金人员列表");

                    TreeNode root = m_objViewer.tvPat.Nodes[0];

                    root.Tag = "root";
                    root.Name = "root";
                    root.ImageIndex = 0;

                    int intPos1 = 0, intPos2 = 0;
                    string strResult = string.Empty;

                    string strName = string.Empty;
                    string strCardNo = string.Empty;

                    for (int i = 0; i < lstPat.Count; i++)
                    {
                        strResult = lstPat[i];
                        intPos1 = strResult.IndexOf(";");
                        intPos2 = strResult.IndexOf("&");
                        if (intPos1 < 0) continue;

                        rid = strResult.Substring(0, intPos1);
                        // Trace for "P01;Li&C9": intPos1 = 3 and intPos2 = 6, so rid = "P01", text
                        // = "Li" (length 6-3-1 = 2) and strCardNo = "C9".
                        text = strResult.Substring(intPos1 + 1, intPos2 - intPos1 - 1);
                        strCardNo = strResult.Substring(intPos2 + 1);
                        // Names shorter than three characters get two trailing spaces, so "Li"
                        // becomes the node "Li  [C9]".
                        if (text.Length < 3)
                        {
                            text += "  ";
                        }
                        TreeNode n = new TreeNode(text + "[" + strCardNo + "]");
                        // The Tag holds the patient id; m_mthFind hands it to m_mthFill.
                        n.Tag = rid;
                        root.Nodes.Add(n);
                        // Keeps the padded name of the first node. m_mthFind scans from index 0,
                        // so the first holder is the one selected and shown after a load.
                        if (i == 0)
                        {
                            strName = text;
                        }
                    }

                    m_objViewer.tvPat.EndUpdate();
                    m_objViewer.tvPat.ExpandAll();

                    if (strName != string.Empty)
                    {
                        m_mthFind(strName);
                    }
                }
            }
            finally
            {
                ProgressBar.Hide();
            }
        }

        /// <summary>
        /// 生成人员树
        /// </summary>
        /// <param name="p_intType"></param>
        /// <param name="p_strPatientCardID"></param>
        public void m_mthCreateTree(int p_intType, string p_strPatientCardID)
        {
            DataTable dtbTemp = null;

            long lngRes = 0;
            Inf_clsSvc_ChargeDict_Query svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
                // Asks for the records of one card only, so the cache can be patched without
                // reloading everyone.
                lngRes = svc.m_lngGetPredepositInfo(p_strPatientCardID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbTemp);
            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + err.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }

            if (lngRes > 0 && dtbTemp.Rows.Count > 0)
            {
                // With no full load yet there is no table to patch, so everything is loaded first.
                // That load already contains the new rows, but the remove-and-reload below
                // replaces them, so they are not doubled.
                if (m_dvPat == null)
                {
                    m_mthCreateTree();
                }

                DataRow drTemp = dtbTemp.Rows[0];
                DataTable newTable = m_dvPat.Table;

                // Removes every cached row whose patient id equals the first returned row's, then
                // loads all returned rows, which replaces that patient's whole history.
                DataRow[] rows = newTable.Select("patientid_chr = '" + drTemp["patientid_chr"].ToString().Trim() + "'");
                for (int i = 0; i < rows.Length; i++)
                {
                    newTable.Rows.Remove(rows[i]);
                }
                // Commits the removals before loading. LoadDataRow with true updates a row that
                // matches on a primary key, if the table has one, and otherwise appends a row.
                newTable.AcceptChanges();

                // Between BeginLoadData and EndLoadData, notifications, index upkeep and
                // constraint checks are suspended.
                newTable.BeginLoadData();
                for (int i = 0; i < dtbTemp.Rows.Count; i++)
                {
                    newTable.LoadDataRow(dtbTemp.Rows[i].ItemArray, true);
                }
                newTable.EndLoadData();
                newTable.AcceptChanges();

                m_dvPat = null;
                // The new view carries no RowFilter or Sort, so m_mthFill must set them again.
                m_dvPat = new DataView(newTable);

                string text = drTemp["patientcardid_chr"].ToString().Trim();

                // A node is added only for type 0 and a card that is not in the set yet. Other
                // types still refresh the data but add no node.
                if (p_intType == 0 && !m_hasPat.ContainsKey(text))
                {
                    TreeNode newNode = new TreeNode(drTemp["patname"].ToString().Trim() + "[" + text + "]");
                    newNode.Tag = (drTemp["patientid_chr"]).ToString().Trim();
                    m_objViewer.tvPat.Nodes[0].Nodes.Add(newNode);
                }

                // The card is recorded whatever the type, so a later type 0 deal for it adds no
                // node.
                if (!m_hasPat.ContainsKey(text))
                {
                    m_hasPat.Add(text, null);
                }
            }
        }

        /// <summary>
        /// 填充预存款详细信息
        /// </summary>
        /// <param name="p_strPatientID"></param>
        public void m_mthFill(string p_strPatientID)
        {
            // The cursor goes back to default at the end only if nothing in between throws.
            m_objViewer.Cursor = Cursors.WaitCursor;

            m_mthReset();

            DataRow drTemp = null;

            // p_strPatientID must match at least one row, because m_dvPat[0] is read without a
            // check. The view is sorted by deal number, and the first row supplies the personal
            // fields.
            m_dvPat.RowFilter = "patientid_chr = '" + p_strPatientID + "'";
            m_dvPat.Sort = "dealno_chr asc";

            drTemp = m_dvPat[0].Row;
            m_objViewer.lblCardNo.Text = drTemp["patientcardid_chr"].ToString().Trim();
            m_objViewer.lblPatName.Text = drTemp["patname"].ToString().Trim(); ;
            m_objViewer.lblSex.Text = drTemp["sex_chr"].ToString().Trim();
            // An unparseable birth date, or a null or unparseable deal date or amount, throws
            // here, and nothing in this method catches it.
            m_objViewer.lblBirthday.Text = drTemp["birth_dat"].ToString().Trim() == string.Empty ? string.Empty : Convert.ToDateTime(drTemp["birth_dat"].ToString()).ToString("yyyy.MM.dd");
            m_objViewer.lblRace.Text = drTemp["race_vchr"].ToString().Trim();
            m_objViewer.lblWorkplace.Text = drTemp["officepc_vchr"].ToString().Trim();
            m_objViewer.lblIDNo.Text = drTemp["idcard_chr"].ToString().Trim();
            m_objViewer.lblAttachplace.Text = drTemp["homeaddress_vchr"].ToString().Trim();
            m_objViewer.lblAttachtelphone.Text = drTemp["homephone_vchr"].ToString().Trim();

            // One sum per type_int code: -2 and -1 (repealed and refunded), 0 (deposited) and 1
            // (spent). A row with any other code adds to no sum.
            decimal decInMoney = 0;
            decimal decOutMoney = 0;
            decimal decRepealMoney = 0;
            decimal decRefundMoney = 0;

            string type = string.Empty, typeName = string.Empty;
            for (int i = 0; i < m_dvPat.Count; i++)
            {
                drTemp = m_dvPat[i].Row;

                type = drTemp["type_int"].ToString();
                if (type == "-2")
                {
                    decRepealMoney += clsOpdPublic.m_decConvertObjToDecimal(drTemp["dealmoney_dec"].ToString());
                    typeName = "撤销";
                }
                else if (type == "-1")
                {
                    decRefundMoney += clsOpdPublic.m_decConvertObjToDecimal(drTemp["dealmoney_dec"].ToString());
                    typeName = "退款";
                }
                else if (type == "0")
                {
                    decInMoney += clsOpdPublic.m_decConvertObjToDecimal(drTemp["dealmoney_dec"].ToString());
                    typeName = "存入";
                }
                else if (type == "1")
                {
                    decOutMoney += clsOpdPublic.m_decConvertObjToDecimal(drTemp["dealmoney_dec"].ToString());
                    typeName = "消费";
                }

                // Columns: a 1-based row number, the type name, the deal time, the amount, the
                // deal number, the operator and the note. The amount format gives 1234.5 as
                // "1,234.50".
                int intIndex = m_objViewer.dtgDepositDetail.Rows.Add(new string[]
                                                                                {
                                                                                    Convert.ToString(i+1),
                                                                                    typeName,
                                                                                    Convert.ToDateTime(drTemp["dealdate_date"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"),
                                                                                    Convert.ToDecimal(drTemp["dealmoney_dec"].ToString()).ToString("###,##0.00"),
                                                                                    drTemp["dealno_chr"].ToString().Trim(),
                                                                                    drTemp["opername"].ToString().Trim(),
                                                                                    drTemp["comment_vchr"].ToString().Trim(),                                                                                    
                                                                                });
                // 设置新添加记录行的背色
                if (Math.IEEERemainder((double)intIndex, 2) == 0)
                {
                    // Math.IEEERemainder(intIndex, 2) is 0 only for even indices, so rows 0, 2, 4…
                    // get the tint.
                    m_objViewer.dtgDepositDetail.Rows[intIndex].DefaultCellStyle.BackColor = CustomBackColor;
                }
                // 设置消费记录的字体为红色
                if (type == "1")
                {
                    m_objViewer.dtgDepositDetail.Rows[intIndex].DefaultCellStyle.ForeColor = Color.Red;
                }
            }

            // Math.Abs makes the stored sign irrelevant. Example: in 500, refund 100, out 150,
            // repeal 50 gives AllIn 400, AllOut 100 and current 500+50-100-150 = 300.
            m_objViewer.lblAllInMoney.Text = clsOpdPublic.m_decConvertObjToDecimal((Math.Abs(decInMoney) - Math.Abs(decRefundMoney))).ToString("###,##0.00");
            m_objViewer.lblAllOutMoney.Text = clsOpdPublic.m_decConvertObjToDecimal((Math.Abs(decOutMoney) - Math.Abs(decRepealMoney))).ToString("###,##0.00");
            m_objViewer.lblAllCurrMoney.Text = clsOpdPublic.m_decConvertObjToDecimal((Math.Abs(decInMoney) + Math.Abs(decRepealMoney) - Math.Abs(decRefundMoney) - Math.Abs(decOutMoney))).ToString("###,##0.00");

            m_objViewer.Cursor = Cursors.Default;

        }

        /// <summary>
        /// 查找指定姓名的人员
        /// </summary>
        /// <param name="p_strPatName"></param>
        public void m_mthFind(string p_strPatName)
        {
            // Returns quietly when the tree has no root or the root has no children.
            if (m_objViewer.tvPat.Nodes.Count == 0) return;

            TreeNode root = m_objViewer.tvPat.Nodes[0];
            if (root.Nodes.Count == 0) return;

            for (int i = 0; i < root.Nodes.Count; i++)
            {
                TreeNode node = root.Nodes[i];
                // Substring match on "name[card]" text, so a name or a card number both work; the
                // first match in tree order wins, and "Li" also matches "Lina".
                if (node.Text.Contains(p_strPatName))
                {
                    m_objViewer.tvPat.SelectedNode = node;
                    m_mthFill(node.Tag.ToString());
                    return;
                }
            }
        }

        /// <summary>
        /// 导入预存款
        /// </summary>
        /// <param name="p_dtPatMoney"></param>
        public void m_mthImport(DataTable p_dtPatMoney)
        {
            // Column 0 is read as the card number, column 2 as the name (compared with
            // lastname_vchr) and "Money" as the amount.
            if (p_dtPatMoney.Rows.Count == 0)
            {
                MessageBox.Show("无导入信息，操作终止。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            decimal decTemp = 0;
            for (int i = 0; i < p_dtPatMoney.Rows.Count; i++)
            {
                // The total is shown only for confirmation; the default button is No, so pressing
                // Enter cancels.
                decTemp += clsOpdPublic.m_decConvertObjToDecimal(p_dtPatMoney.Rows[i]["Money"].ToString());
            }
            if (MessageBox.Show("你将导入：" + p_dtPatMoney.Rows.Count.ToString() + "人，合计金额 ￥" + decTemp.ToString("###,##0.00") + "，导入前请再次确认？",
                "请注意............", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }

            try
            {
                // Shown inside the try, so the outer finally hides it on every early return too.
                ProgressBar.Show("系统提示", "正在导入Excel数据，请稍候...");
                DataTable dtbResult = new DataTable();

                long lngRes = 0;

                Inf_clsSvc_ChargeDict_Query svc = null;
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
                    // The check returns in dtbResult the people the database can match.
                    lngRes = svc.m_lngImportCheck(p_dtPatMoney, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);
                }
                catch (Exception err)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + err.Message);
                }
                finally
                {
                    if (svc != null)
                    {
                        svc = null;
                    }
                }

                // Also covers a failed service call, since lngRes then stays 0.
                if (lngRes <= 0)
                {
                    MessageBox.Show("导入数据失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (lngRes > 0)
                {
                    // A row-count mismatch counts as unmatched people. Each input row with no
                    // result row matching both card and name is listed, e.g. 3 input rows and 2
                    // matches gives one line, and the import stops before anything is written.
                    if (p_dtPatMoney.Rows.Count != dtbResult.Rows.Count)
                    {
                        DataRow drTemp = null;
                        string strResult = string.Empty;
                        for (int i = 0; i < p_dtPatMoney.Rows.Count; i++)
                        {
                            drTemp = p_dtPatMoney.Rows[i];
                            if (dtbResult.Select("patientcardid_chr = '" + drTemp[0].ToString().Trim() + "'" +
                                                    " and lastname_vchr = '" + drTemp[2].ToString().Trim() + "'").Length == 0)
                            {
                                strResult += "     " + drTemp[0].ToString().Trim() + "     " + drTemp[2].ToString().Trim() + "\r\n\r\n";
                            }
                        }
                        strResult = "下列人员的资料在数据库中找不到：\r\n\r\n" + strResult;
                        MessageBox.Show(strResult, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                Inf_clsSvc_ChargeDict_Update svcDel = null;
                try
                {
                    svcDel = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Update>();
                    // Writes the whole table under the logged-in employee id; on success the tree
                    // is rebuilt in full with m_mthCreateTree().
                    lngRes = svcDel.m_lngImportPatMoney(m_objViewer.LoginInfo.m_strEmpID, p_dtPatMoney, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception err)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" + err.Message);
                }
                finally
                {
                    if (svc != null)
                    {
                        svc = null;
                    }
                }

                if (lngRes > 0)
                {
                    MessageBox.Show("导入数据成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_mthCreateTree();
                }
                else
                {
                    MessageBox.Show("导入数据失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception err)
            {
                // Catches exceptions outside the logged service calls, such as a missing "Money"
                // column.
                MessageBox.Show("导入数据异常。" + "\r\n\r\n" + err.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                ProgressBar.Hide();
            }
        }

        /// <summary>
        /// 存款或退款，撤销
        /// </summary>
        /// <param name="p_intType"></param>
        /// <param name="p_strCardNo"></param>
        /// <param name="p_decMoney"></param>
        /// <param name="p_strNote"></param>
        public void m_mthDeal(int p_intType, string p_strCardNo, string p_strIDCard, decimal p_decMoney, string p_strNote)
        {
            try
            {
                long lngRes = 0;
                Inf_clsSvc_ChargeDict_Update svc = null;
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Update>();
                    // The deal is recorded under the logged-in employee id and the current
                    // hjalriria.
                    lngRes = svc.m_lngDeal(p_intType, p_strCardNo, p_decMoney, p_strNote, m_objViewer.LoginInfo.m_strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception err)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" + err.Message);
                }
                finally
                {
                    if (svc != null)
                    {
                        svc = null;
                    }
                }

                if (lngRes > 0)
                {
                    // On success only this card's cached records are patched, and
                    // m_mthFind(p_strCardNo) selects the node whose text holds the card number and
                    // refills the detail. If that card has no node, nothing is selected.
                    m_mthCreateTree(p_intType, p_strCardNo);
                    m_mthFind(p_strCardNo);
                }
                else
                {
                    MessageBox.Show("交易失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("交易异常：" + err.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
