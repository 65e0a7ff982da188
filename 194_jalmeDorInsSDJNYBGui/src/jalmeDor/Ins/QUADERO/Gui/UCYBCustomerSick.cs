/*
 * Downloads the disease catalogue from the insurance interface page by page, shows the entries
 * that are not cancelled in the grid, and can export them to Excel or write them into a local
 * dictionary. btnDownload_Click runs m_mthDownLoadNext inside a waiting dialog, which appends
 * every page to the shared ybjb list, then turns that list into a DataTable bound to the grid.
 * Export and update both read that DataTable back from the grid's DataSource, so they work only on
 * the rows of the last download. ybInterface is created in the Load handler, so downloading needs
 * the control to have loaded first.
 */
namespace jalmeDor.Ins.QUADERO.Gui
{
    using jalmeDor.Base.Control;
    using jalmeDor.Ins.SDJNYB.ValueObject;
    using jalmeDor.Ins.SDJNYB.Gui;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// @productname:基本医疗保险-住院机构/病种/疾病
    /// @des:0021-基本医疗疾病目录下载
    /// </summary>
    public partial class UCYBCustomerSick : UserControlBase
    {
        /// <summary>
        /// clsDcl_Common的实体类
        /// </summary>
        private clsDcl_Common m_objDomain;

        /// <summary>
        /// YBProvider的实体类
        /// </summary>
        internal YBProvider ybInterface = null;

        /// <summary>
        /// query_si_sick_by_torvavia_data接口返回的list集合
        /// </summary>
        private List<query_si_sick_by_torvavia_data> ybjb;

        /// <summary>
        /// SaveFileDialog控件
        /// </summary>
        private SaveFileDialog m_objSave = new SaveFileDialog();

        /// <summary>
        /// 初始化控件
        /// </summary>
        public UCYBCustomerSick()
        {
            // InitializeComponent must run first because it creates dataGridView1, which the next
            // lines configure.
            this.InitializeComponent();
            m_objDomain = new clsDcl_Common();
            // With automatic generation off, the grid shows only the designer's columns, each
            // matched to a DataTable column through its DataPropertyName.
            this.dataGridView1.AutoGenerateColumns = false;

            // The provider is built on Load rather than here, so ybInterface stays null until the
            // control has loaded.
            this.Load += delegate { ybInterface = YBProvider.Build(ybEnum); };
        }

        /// <summary>
        /// 下载按钮
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件区域</param>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            // A fresh list for each click keeps pages from an earlier download out;
            // m_mthDownLoadNext only appends to it.
            ybjb = new List<query_si_sick_by_torvavia_data>();
            //清除界面数据
            dataGridView1.DataSource = null;

            //声明临时表
            DataTable dt = new DataTable();
            // These names match the grid columns' DataPropertyName values and are read back by
            // name in btnExport_Click and btnUpdate_Click.
            dt.Columns.Add("jbbm");
            dt.Columns.Add("jbmc");
            dt.Columns.Add("py");
            dt.Columns.Add("mzdblb");
            dt.Columns.Add("sbjgbh");
            dt.Columns.Add("xzfw");
            dt.Columns.Add("zxbz");
            dt.Columns.Add("fwfw");
            dt.Columns.Add("bz");

            WaittingUI.WaittingForWork("正在下载数据，请稍候...", o =>
            {
                // Two passes fill the same list: the first with the current sbjgbh and an empty
                // start number, which m_mthDownLoadNext sends as "0"; the second with sbjgbh set
                // to the fixed code. The code is cleared afterwards so later calls don't carry it.
                m_mthDownLoadNext("");

                ybInterface.sbjgbh = "37019L";
                m_mthDownLoadNext("0");
                ybInterface.sbjgbh = "";

                // Skipping these rows keeps them out of the grid, and therefore out of the export
                // and the dictionary update too.
                for (int i = 0; i < ybjb.Count; i++)
                {
                    query_si_sick_by_torvavia_data temp = ybjb[i];
                    if (temp.zxbz == "1")  //注销标志（1为注销）
                        continue;

                    DataRow drM = dt.NewRow();
                    drM["jbbm"] = temp.jbbm;
                    drM["jbmc"] = temp.jbmc;
                    drM["py"] = temp.py;
                    drM["mzdblb"] = temp.mzdblb;
                    drM["sbjgbh"] = temp.sbjgbh;
                    drM["xzfw"] = temp.xzfw;
                    drM["zxbz"] = temp.zxbz;
                    drM["fwfw"] = temp.fwfw;
                    drM["bz"] = temp.bz;

                    dt.Rows.Add(drM);
                }

            }, null);

            // Binding happens only after the waiting call, once the table is filled; export and
            // update cast this DataSource back to DataTable.
            dataGridView1.DataSource = dt;
        }

        /// <summary>
        /// 迭代下载数据
        /// </summary>
        /// <param name="strNo">顺序号</param>
        private void m_mthDownLoadNext(string strNo)
        {
            // A new request is built for each page, so nothing from the previous page carries over
            // except the start number.
            query_si_sick_by_torvavia_vo objVO = new query_si_sick_by_torvavia_vo();
            objVO.p_filetype = "json";

            if (string.IsNullOrEmpty(strNo))
                objVO.p_torvavia = "0";
            else
                objVO.p_torvavia = strNo;

            string strErrorMessage = string.Empty;
            // Excute fills strErrorMessage, which is parsed as a JSON ResponseError when
            // resultcode is not "0".
            query_si_sick_by_torvavia_res objResponse = ybInterface.Excute<query_si_sick_by_torvavia_vo, query_si_sick_by_torvavia_res>(objVO, out strErrorMessage);

            if(objResponse.resultcode != "0")
            {
                ResponseError objErrorInfo = JsonHelper.DeserializeObject<ResponseError>(strErrorMessage);

                // After the warning the method returns without touching ybjb, so pages added
                // earlier stay and are still listed by the caller.
                UtilHelper.ShowWarn(objVO.infno + "接口调用失败：" + objErrorInfo.resulttext);
                return;
            }

            ybjb.AddRange(objResponse.ybjb_ds);
            if (objResponse.sfjxxz == "1")
            {
                // The torvavia of the last record on this page becomes the start number of the next
                // request. Each further page adds one level of recursion. This relies on ybjb_ds
                // holding at least one record whenever sfjxxz is "1".
                strNo = objResponse.ybjb_ds[objResponse.ybjb_ds.Count - 1].torvavia;
                m_mthDownLoadNext(strNo);
            }
            else
                return;
        }

        /// <summary>
        /// 导出按钮
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件区域</param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // AllowUserToAddRows is false, so there is no placeholder row and the count is zero
            // when nothing has been downloaded.
            if (dataGridView1.Rows.Count > 0)
            {
                clsExcelExporterNPOI objExport = new clsExcelExporterNPOI();
                System.Data.DataSet objSet = new System.Data.DataSet();

                //单表导出
                DataTable dtXls = new DataTable();
                dtXls.Columns.Add("疾病编码");
                dtXls.Columns.Add("疾病名称");
                dtXls.Columns.Add("疾病名称拼音");
                dtXls.Columns.Add("门诊大病类别");
                dtXls.Columns.Add("机构编号");
                dtXls.Columns.Add("险种范围");
                dtXls.Columns.Add("注销标志");
                dtXls.Columns.Add("服务范围");
                dtXls.Columns.Add("备注");

                // This is the DataTable built in btnDownload_Click; its English column names are
                // copied into the Chinese-headed export table.
                System.Data.DataTable dtps = dataGridView1.DataSource as System.Data.DataTable;

                int j = 0;
                foreach (DataRow row in dtps.Rows)
                {
                    j++;
                    DataRow dr = dtXls.NewRow();
                    dr["疾病编码"] = row["jbbm"];
                    dr["疾病名称"] = row["jbmc"];
                    dr["疾病名称拼音"] = row["py"];
                    dr["门诊大病类别"] = row["mzdblb"];
                    dr["机构编号"] = row["sbjgbh"];
                    dr["险种范围"] = row["xzfw"];
                    dr["注销标志"] = row["zxbz"];
                    dr["服务范围"] = row["fwfw"];
                    dr["备注"] = row["bz"];
                    dtXls.Rows.Add(dr);
                }

                m_objSave.DefaultExt = "xls";
                m_objSave.Filter = "Excel文件(*.xls)|*.xls";

                // The rows are split into tables of at most 30000, and each piece gets its own
                // save dialog and file. The message numbers come from the index: i = 1 reports
                // rows 30001~60000.
                DataTable[] ObjSource = UtilHelper.SplitDataTable(dtXls, 30000);
                for (int i = 0; i < ObjSource.Length; i++)
                {
                    if (m_objSave.ShowDialog() == DialogResult.OK)
                    {
                        // The same DataSet is reused, so clearing it keeps each file to the
                        // current piece only.
                        objSet.Tables.Clear();
                        objSet.Tables.Add(ObjSource[i]);
                        objExport.DataSource = objSet;

                        if (objExport.m_mthExport(m_objSave.FileName))
                            UtilHelper.ShowOk(string.Format("正在保存第{0}条~{1}条信息导出成功", i * 30000 + 1, i * 30000 + 30000));
                    }
                }
            }
        }

        /// <summary>
        /// 更新按钮
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件区域</param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count > 0)
            {
                //生成待保存的字典数据
                System.Data.DataTable dtImport = new System.Data.DataTable();
                dtImport.Columns.Add("code");
                dtImport.Columns.Add("name");
                dtImport.Columns.Add("type");
                dtImport.Columns.Add("seq");

                System.Data.DataTable dtps = dataGridView1.DataSource as System.Data.DataTable;
                if (dtps != null)
                {
                    int j = 0;
                    foreach (DataRow row in dtps.Rows)
                    {
                        j++;
                        var dr = dtImport.NewRow();
                        // Each grid row becomes one dictionary entry of type "JBBM", with jbbm as
                        // code, jbmc as name and seq counting 1, 2, 3 in grid order.
                        dr["type"] = "JBBM";
                        dr["code"] = row["jbbm"];
                        dr["name"] = row["jbmc"];
                        dr["seq"] = j.ToString();
                        dtImport.Rows.Add(dr);
                    }
                }

                WaittingUI.WaittingForWork("正在更新数据，请稍候...", o =>
                {
                    // Existing JBBM entries are deleted first; the new ones are saved only when
                    // that delete reports a count above zero.
                    if (m_objDomain.m_lngDeleteYBDictory("JBBM") > 0)
                    {
                        // Saving goes in pieces of 2000 rows, and each piece reports success or
                        // failure on its own while the loop carries on. For example, i = 1 is
                        // shown as rows 2001~4000.
                        var ObjSource = UtilHelper.SplitDataTable(dtImport, 2000);
                        for (int i = 0; i < ObjSource.Length; i++)
                        {
                            o.UpdateMessage((string.Format("正在保存第{0}条~{1}条信息到数据库中", i * 2000 + 1, i * 2000 + 2000)));

                            //调用数据链接类保存数据到数据库中
                            if (m_objDomain.m_lngSaveDictory(ObjSource[i]) > 0)
                                o.UpdateMessage((string.Format("第{0}条~{1}条信息保存成功", i * 2000 + 1, i * 2000 + 2000)));
                            else
                                o.UpdateMessage((string.Format("第{0}条~{1}条信息保存失败", i * 2000 + 1, i * 2000 + 2000)));
                        }
                    }
                }, null);
            }
        }
    }
}
