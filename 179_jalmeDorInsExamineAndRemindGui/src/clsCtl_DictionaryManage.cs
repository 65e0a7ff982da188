/*
 * Controller behind the dictionary management form: it downloads a code dictionary and paged
 * disease categories from the insurance API through a provider, shows them in the form's two
 * grids, and writes grid contents back through m_objDomain. Set_GUI_Apperance must run before
 * m_mthInit, because the provider is built from the viewer's ybEnum. m_mthInit must run before
 * either download, since both call that provider. Each save reads the DataTable currently bound to
 * its grid, so a download must come first. The disease download collects its pages in the shared
 * dtDisease field, and the last lsh read back from it serves as the paging cursor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ins.ExamineAndRemind.ValueObject;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.ExamineAndRemind.Gui
{
    public class clsCtl_DictionaryManage : clsController_Base
    {
        /// <summary>
        /// The form this controller drives; it stays null until Set_GUI_Apperance casts the
        /// incoming child form, so every method that touches a grid depends on that call.
        /// </summary>
        private frmDictionaryManage m_objViewer = null;
        private clsDcl_Common m_objDomain = null;
        private YBProjectApiProvider provider;

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // Retrieve the viewer.
            m_objViewer = (frmDictionaryManage)(frmMDI_Child_Base_in);
        }

        public void m_mthInit()
        {
            // Built once from the viewer's ybEnum and the fixed string "1360"; both download
            // methods call Excute on this provider, so calling them before m_mthInit fails on a
            // null provider.
            provider = YBProjectApiProvider.Build(m_objViewer.ybEnum, "1360");
        }

        #region 单病种病种信息
        internal void m_mthDownLoadDictionary()
        {
            // Unbinding first means a failed call leaves the grid empty rather than showing an
            // earlier download, and m_mthSaveDictory then finds no DataTable and does nothing.
            m_objViewer.dgvDictory.DataSource = null;
            WaittingUI.WaittingForWork(
                new Action<WaittingUI.WaittingForWorkObject>(o =>
                {
                    o.UpdateMessage("正在调用接口下载字典，请稍后...");
                    RequestApi1961_Vo vo = new RequestApi1961_Vo();
                    // The request is sent with no fields set; any infcode other than zero counts
                    // as failure and ends the work before the grid is bound.
                    ResponseYBApiData<ResponseApi1961_Vo> res = provider.Excute<RequestApi1961_Vo, ResponseApi1961_Vo>(vo);
                    if (res.infcode != 0)
                    {
                        UtilHelper.ShowWarn(vo.info + "字典下载接口调用失败：" + res.err_msg, "医保智能监管系统提示");
                        return;
                    }
                    
                    // A fresh table per download, so rows never mix with an earlier result.
                    DataTable dt = CreateDataTable();
                    foreach (var item in res.output.code)
                    {
                        DataRow dr = dt.NewRow();
                        dr["dmbh"] = item.dmbh;
                        dr["code"] = item.code;
                        dr["content"] = item.content;

                        dt.Rows.Add(dr);
                    }
                    m_objViewer.dgvDictory.DataSource = dt;
                }
            ), null);
        }

        private DataTable CreateDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("dmbh");
            dt.Columns.Add("code");
            dt.Columns.Add("content");

            return dt;
        }

        internal void m_mthSaveDictory()
        {
            // The DataSource is only a DataTable after a successful download; otherwise the method
            // returns without prompting.
            DataTable dtSource = m_objViewer.dgvDictory.DataSource as DataTable;
            if (dtSource != null)
            {
                DialogResult DgR = MessageBox.Show("此操作会覆盖之前的数据，请谨慎操作！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (DgR == DialogResult.OK)
                {
                    WaittingUI.WaittingForWork("正在保存数据，请稍候...",
                         new Action<WaittingUI.WaittingForWorkObject>(o =>
                        {
                            // Existing entries are deleted first, passing an empty string. The
                            // save runs only if the delete returns a positive count, and the
                            // success message appears only when both return positive, so a failure
                            // at either step ends without a message.
                            long Res = m_objDomain.m_lngDeleteYBDictory(string.Empty); //删除YB_DICTIONARY
                            if (Res > 0)
                            {
                                Res = m_objDomain.m_lngSaveDictory(dtSource);
                                if (Res > 0)
                                {
                                    // Send runs the callback through the work object's
                                    // synchronization context and waits for it to finish.
                                    o.Context.Send(new SendOrPostCallback(t =>
                                    {
                                        UtilHelper.ShowOk("保存成功", "医保智能监管系统提示");
                                    }), null);
                                }
                            }
                        }
                    ), null);
                }
            }
        }
        #endregion


        #region 门慢门特病种信息
        /// <summary>
        /// Shared accumulator for the disease download: m_mthDownLoadDisease replaces it at the
        /// start of each run and m_mthShowDataIn appends each page's rows to it.
        /// </summary>
        DataTable dtDisease = new DataTable();
        public clsCtl_DictionaryManage()
        {
            m_objDomain = new clsDcl_Common();
            dtDisease = CreateDiseaseTable();
        }

        internal void m_mthDownLoadDisease()
        {
            m_objViewer.dgvDisease.DataSource = null;
            dtDisease = CreateDiseaseTable();
            // Paging cursor: the first request sends "0", later requests send the lsh of the last
            // row added so far.
            string lsh = "0";
            RequestApi1360_Vo vo = new RequestApi1360_Vo();
            vo.data = new RequestApi1360_Data_Vo { lsh = lsh };
            ResponseYBApiData<ResponseApi1360_Vo> res = provider.Excute<RequestApi1360_Vo, ResponseApi1360_Vo>(vo);
            if (res.infcode != 0)
            {
                UtilHelper.ShowWarn(vo.info + "病种大类查询失败：" + res.err_msg, "医保智能监管系统提示");
                return;
            }
            // This check also protects m_mthShowDataIn, which reads the last row of dtDisease and
            // would fail on an empty table.
            if (res.output.sick_type.Count == 0)
            {
                UtilHelper.ShowWarn(vo.info + "病种大类查询接口返回为空","医保智能监管系统提示");
                return;
            }
            m_mthShowDataIn(res.output.sick_type, out lsh);
            // An ishas of "1" means more pages follow. Example: if the first page ends with lsh
            // "120", the next request carries lsh "120", and that page's last row becomes the
            // following cursor.
            if (res.output.result.ishas == "1")
            {
                ResponseYBApiData<ResponseApi1360_Vo> res2 = new ResponseYBApiData<ResponseApi1360_Vo>();
                // This repeats while the latest reply says ishas is "1". A failed page stops the
                // download with a warning and leaves the grid unbound.
                do
                {
                    vo.data = new RequestApi1360_Data_Vo { lsh = lsh };
                    res2 = provider.Excute<RequestApi1360_Vo, ResponseApi1360_Vo>(vo);
                    if (res2.infcode != 0 || res2.output == null || res2.output.result == null)
                    {
                        UtilHelper.ShowWarn(vo.info + "病种大类查询失败：" + res2.err_msg, "医保智能监管系统提示");
                        return;
                    }
                    // A null sick_type leaves lsh unchanged, as does an empty list, so the next
                    // request reuses the same cursor.
                    if (res2.output.sick_type!=null)
                        m_mthShowDataIn(res2.output.sick_type, out lsh);
                } while (res2.output.result.ishas == "1");
            }
            // Binding happens only after every page succeeded; this method runs on the calling
            // thread, without the waiting dialog the dictionary download uses.
            m_objViewer.dgvDisease.DataSource = dtDisease;
        }
        /// <summary>
        /// Appends every item as a row of dtDisease, copying the fields by name, then returns
        /// through lshMax the lsh of the table's last row, which is the newest row appended. The
        /// table must hold at least one row by then, or the index Count - 1 is out of range.
        /// </summary>
        private void m_mthShowDataIn(List<ResponseApi1360_Data_Vo> Res, out string lshMax)
        {
            foreach (var item in Res)
            {
                DataRow dr = dtDisease.NewRow();
                dr["lsh"]=item.lsh;
                dr["diag_code"] = item.diag_code;
                dr["diag_name"] = item.diag_name;
                dr["pinyin"] = item.pinyin;
                dr["opsp_dise_type"] = item.opsp_dise_type;
                dr["dise_type"] = item.dise_type;
                dr["off_flag"] = item.off_flag;
                dr["servitem_scp"] = item.servitem_scp;
                dr["sickkind"] = item.sickkind;
                dr["sickkind_fz"] = item.sickkind_fz;
                dr["memo"] = item.memo;
                dr["begntime"] = item.begntime;
                dr["endtime"] = item.endtime;
                dtDisease.Rows.Add(dr);
            }
            lshMax = dtDisease.Rows[dtDisease.Rows.Count - 1]["lsh"].ToString();
        }

        private DataTable CreateDiseaseTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("lsh");
            dt.Columns.Add("diag_code");
            dt.Columns.Add("diag_name");
            dt.Columns.Add("pinyin");
            dt.Columns.Add("opsp_dise_type");
            dt.Columns.Add("dise_type");
            dt.Columns.Add("off_flag");
            dt.Columns.Add("servitem_scp");
            dt.Columns.Add("sickkind");
            dt.Columns.Add("sickkind_fz");
            dt.Columns.Add("memo");
            dt.Columns.Add("begntime");
            dt.Columns.Add("endtime");

            return dt;
        }

        

        internal void m_mthSaveDisease()
        {
            // Uses the same three columns as CreateDataTable, the layout m_mthSaveDictory also
            // passes to m_lngSaveDictory.
            DataTable dtImport = new DataTable();
            dtImport.Columns.Add("dmbh");
            dtImport.Columns.Add("code");
            dtImport.Columns.Add("content");
            DataTable dtSource = m_objViewer.dgvDisease.DataSource as DataTable;
            if (dtSource != null)
            {
                // Only rows whose off_flag is '0' (in use) are copied into the import table.
                DataRow[] drs = dtSource.Select("off_flag = '0'");
                int i = 0;
                foreach (var dri in drs)
                {
                    i++;
                    DataRow dr = dtImport.NewRow();
                    // Each copied row is tagged DISE_CODE, the same value passed to the delete
                    // below, with diag_code as code and diag_name as content.
                    dr["dmbh"] = "DISE_CODE";
                    dr["code"] = dri["diag_code"];
                    dr["content"] = dri["diag_name"];
                    dtImport.Rows.Add(dr);
                }
            }

            // If nothing was downloaded or no row has off_flag '0', the import table is empty and
            // no prompt or save happens.
            if (dtImport != null && dtImport.Rows.Count > 0)
            {
                DialogResult DgR = MessageBox.Show("此操作会覆盖之前的数据，请谨慎操作！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (DgR == DialogResult.OK)
                {
                    WaittingUI.WaittingForWork("正在保存数据，请稍候...",
                         new Action<WaittingUI.WaittingForWorkObject>(o =>
                        {
                            // Deletes by DISE_CODE rather than the empty string m_mthSaveDictory
                            // passes; as there, saving and the success message each need a
                            // positive result from the step before.
                            long Res = m_objDomain.m_lngDeleteYBDictory("DISE_CODE"); //删除YB_DICTIONARY
                            if (Res > 0)
                            {
                                Res = m_objDomain.m_lngSaveDictory(dtImport);
                                if (Res > 0)
                                {
                                    o.Context.Send(new SendOrPostCallback(t =>
                                    {
                                        UtilHelper.ShowOk("保存成功", "医保智能监管系统提示");
                                    }), null);
                                }
                            }
                        }
                    ), null); 
                }
            }
        }
        #endregion
    }
}
