/*
 * Controller behind the YB data-sync form, which loads local settlement records into a grid and
 * fills in missing YB settlement data. m_mthGetSetlRecords reads the date range, pay status, card
 * number and outpatient/inpatient choice from the form. It then loads and filters records through
 * clsDcl_Common inside a WaittingUI callback, and binds the result back on the form's context.
 * m_mthUpdataYBChargeDiseCodg and m_mthSaveIpdYBChargeInfo work on grid rows whose first cell is
 * "T", calling YB interfaces one row at a time through a shared, lazily created
 * YBProjectApiProvider. Set_GUI_Apperance must run first, because every method reads controls
 * through m_objViewer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;
using Newtonsoft.Json;
using jalmeDor.Pub.Utility;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
   public class clsCtl_YBDataSync:clsController_Base
    {
        private frmYBDataSync m_objViewer;//绑定的窗体
        private clsDcl_Common m_objDomain;
        /// <summary>
        /// Created on first use by either row-processing method and then reused, so
        /// provider.insuplc_admdvs passed to the save comes from the same instance that ran the
        /// requests.
        /// </summary>
        YBProjectApiProvider provider;//医保接口类
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The direct cast throws InvalidCastException if this controller is attached to any
            // other form type.
            m_objViewer = (frmYBDataSync)frmMDI_Child_Base_in;
        }
        public clsCtl_YBDataSync()
        {
            m_objDomain = new clsDcl_Common();
        }

        /// <summary>
        /// 获取门诊还是住院
        /// 1门诊
        /// 2住院
        /// </summary>
        /// <returns></returns>
        private int GetmzOrzy()
        {
            // Stays 0 when neither radio button is checked, and that 0 is then passed as the
            // string "0" to m_lngGetSetlRecords.
            int selectType = 0;
            if (this.m_objViewer.rdoMZ.Checked)
            {
                selectType = 1;
            }
            else if (this.m_objViewer.rdoZY.Checked)
            {
                selectType = 2;
            }
            return selectType;
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        internal void m_mthGetSetlRecords()
        {
            // All form values are captured into locals before WaittingForWork, so the callback
            // reads no controls and returns its UI changes through o.Context.Send.
            string beginDat = this.m_objViewer.dtpBegin.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string endDat = this.m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd HH:mm:ss");
            this.m_objViewer.tlsTips.Text = "";
            ((DataGridView)this.m_objViewer.dgvCharge).DataSource = null;
            this.m_objViewer.chkAll.Checked = false;

            // "1" and "0" filter on PSTATUS_INT, "-1" keeps rows where PSTATUS_INT is null, and
            // any other value applies no status filter.
            string payStatus = this.m_objViewer.cboPayStatus.SelectedValue.ToString();

            int selectType = this.GetmzOrzy();
            string cardNo = this.m_objViewer.txtCardNo.Text;
            WaittingUI.WaittingForWork("正在查询数据，请稍候...", o =>
            {
                DataTable dtResult;
                m_objDomain.m_lngGetSetlRecords(selectType.ToString(), beginDat, endDat, out dtResult);
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    // The always-true "1=1" lets each condition start with " and ". For example,
                    // payStatus "1" and card A'1 give " 1=1  and PSTATUS_INT = '1'  and cardno
                    // ='A''1' ".
                    string query = " 1=1 ";
                    if (payStatus == "1" || payStatus == "0")
                    {
                        query += " and PSTATUS_INT = '" + payStatus + "' ";
                    }
                    else if ((payStatus == "-1"))
                    {
                        query += " and PSTATUS_INT is null ";
                    }
                    if (!string.IsNullOrEmpty(cardNo))
                    {
                        // Single quotes are doubled so the card number stays one string literal in
                        // the DataTable.Select expression.
                        query += " and cardno ='" + cardNo.Replace("'", "''") + "' ";
                    }
                    // Clone copies only the schema; the matching rows are imported into it, so the
                    // filtered table keeps every column and replaces dtResult.
                    DataTable dtTemp = dtResult.Clone();
                    var drs =dtResult.Select(query);
                    if (drs!=null&&drs.Length>0)
                    {
                        drs.ToList().ForEach(p=>dtTemp.ImportRow(p));
                    }
                    dtResult = dtTemp;

                    if (!dtResult.IsNullOrEmpty())
                    {
                        // MED_TYPE gets a separate name column, while INSUTYPE is overwritten in
                        // place with its dictionary name, so the grid shows the name instead of
                        // the code. BeginLoadData/EndLoadData wrap the loop.
                        dtResult.Columns.Add("MED_TYPE_name");
                        dtResult.BeginLoadData();
                        for (int i = 0; i < dtResult.Rows.Count; i++)
                        {
                            // The YBDictManage indexer is looked up by dictionary category and
                            // code, and the Name of the returned entry is used.
                            dtResult.Rows[i]["MED_TYPE_name"] = YBDictManage.GetInstance["MED_TYPE", dtResult.Rows[i]["MED_TYPE"].ToString()].Name;
                            dtResult.Rows[i]["INSUTYPE"] = YBDictManage.GetInstance["INSUTYPE", dtResult.Rows[i]["INSUTYPE"].ToString()].Name;
                        }
                        dtResult.EndLoadData();
                    }

                    // Send runs the binding synchronously on the captured UI context, because the
                    // grid and status strip must be changed there.
                    o.Context.Send(t =>
                    {
                        ((DataGridView)this.m_objViewer.dgvCharge).DataSource = dtResult;
                        m_objViewer.tlsTips.Text = string.Format("共{0}条记录", dtResult.Rows.Count);
                    }, null);
                }
            });
        }

        /// <summary>
        /// 逐条查询选中记录的结算信息
        /// </summary>
        internal void m_mthUpdataYBChargeDiseCodg()
        {
            // A row counts as selected only when its first cell's value converts to the string
            // "T"; rows whose first cell is null are left out.
            List<DataGridViewRow> dgvrs = this.m_objViewer.dgvCharge.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[0].Value != null && p.Cells[0].Value.ToString() == "T").ToList();
            if (dgvrs.Count == 0)
            {
                UtilHelper.ShowWarn("先选择某条记录然后在更新");
                return;
            }
            if (this.provider == null)
            {
                this.provider = new YBProjectApiProvider();
            }

            // Rows are processed one after another. The message is updated before each one, e.g.
            // "共3，正在处理第2条" for the second of three.
            WaittingUI.WaittingForWork(o =>
            {
                for (int i = 0; i < dgvrs.Count; i++)
                {
                    o.UpdateMessage(string.Format("共{0}，正在处理第{1}条，请稍候...", dgvrs.Count, i + 1));
                    this.GetChargeInfo(dgvrs[i]);
                }
            });
        }

        //查询费用明细
        private void GetChargeInfo(DataGridViewRow dgr)
        {
            // Works on the DataRow behind the grid row, so values come from the bound table, not
            // the displayed cells.
            DataRow dr = (dgr.DataBoundItem as DataRowView).Row;
            if (dr == null) return;
            // Rows that already have a dise_codg are skipped without any request.
            if (!string.IsNullOrWhiteSpace(dr["dise_codg"].ToString()))
                return;

            string mdtrt_id = dr["mdtrt_id"].ToString();
            string setl_id = dr["setl_id"].ToString();
            string psn_no = dr["psn_no"].ToString();
            // 5203 is queried with the row's own mdtrt_id, setl_id and psn_no.
            RequestApi5203_Vo request5203 = new RequestApi5203_Vo();
            request5203.data = new RequestApi5203_data_Vo()
            {
                mdtrt_id = mdtrt_id,
                psn_no = psn_no,
                setl_id = setl_id
            };
            ResponseYBApiData<ResponseApi5203_Vo> res5203 = provider.Excute<RequestApi5203_Vo, ResponseApi5203_Vo>(request5203);
            if (res5203.infcode != 0)
            {

                return;
            }
        }

        /// <summary>
        /// 存储数据
        /// </summary>
        internal void m_mthSaveIpdYBChargeInfo()
        {
            // Uses the same "T" selection rule as m_mthUpdataYBChargeDiseCodg.
            List<DataGridViewRow> dgvrs = this.m_objViewer.dgvCharge.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[0].Value != null && p.Cells[0].Value.ToString() == "T").ToList();
            if (dgvrs.Count == 0)
            {
                UtilHelper.ShowWarn("先选择某条记录然后在更新");
                return;
            }

            WaittingUI.WaittingForWork(o =>
            {
                for (int i = 0; i < dgvrs.Count; i++)
                {
                    o.UpdateMessage(string.Format("共{0}，正在处理第{1}条，请稍候...", dgvrs.Count, i + 1));
                    DataRow dr = (dgvrs[i].DataBoundItem as DataRowView).Row;
                    if (dr == null) continue;
                    // Rows that already have a setl_id, or whose mzorzy is "1", are skipped, so
                    // only rows without a settlement id and with another mzorzy value are sent.
                    if (!string.IsNullOrWhiteSpace(dr["setl_id"].ToString()) || dr["mzorzy"].ToString() == "1")
                    {
                        continue;
                    }
                    if (this.provider == null)
                    {
                        this.provider = new YBProjectApiProvider();
                    }
                    //如果医院结算记录中没有医保结算id，先调用5262获取医保结算id
                    string setl_id = string.Empty;
                    // 5262 is called with an empty setl_id, begnrow "0" and setl_stas "1"; only
                    // the setl_id of the first feeinfo entry returned is used.
                    RequestApi5262_Vo request5262 = new RequestApi5262_Vo();
                    request5262.data = new RequestApi5262_Data_Vo()
                    {
                        psn_no = dr["psn_no"].ToString(),
                        setl_id = "",
                        mdtrt_id= dr["mdtrt_id"].ToString(),
                        begnrow = "0",
                        setl_stas = "1"
                    };
                    ResponseYBApiData<ResponseApi5262_Vo> res5262 = provider.Excute<RequestApi5262_Vo, ResponseApi5262_Vo>(request5262);
                    // A failed call shows a warning and returns from the whole callback, so the
                    // remaining selected rows are not processed.
                    if (res5262.infcode != 0)
                    {
                        o.Context.Send(t => {
                            UtilHelper.ShowWarn("5262医保接口调用失败：" + res5262.err_msg);
                        }, null);
                        return;
                    } else
                    {
                        // A null result or null feeinfo makes the comparison false, so it is
                        // handled like an empty list and also stops the batch.
                        if (res5262.output.result?.feeinfo?.Count > 0)
                        {
                            setl_id = res5262.output.result.feeinfo[0].setl_id;
                        } else
                        {
                            o.Context.Send(t => {
                                UtilHelper.ShowWarn("5262医保接口没有费用明细");
                            }, null);
                            return;
                        }
                    }

                        RequestApi5203_Vo request5203 = new RequestApi5203_Vo();
                        request5203.data = new RequestApi5203_data_Vo()
                        {
                            mdtrt_id = dr["mdtrt_id"].ToString(),
                            psn_no = dr["psn_no"].ToString(),
                            setl_id = setl_id
                        };
                        // The second call uses the setl_id just obtained from 5262, not the row's
                        // empty value.
                        ResponseYBApiData<ResponseApi5203_Vo> res5203 = provider.Excute<RequestApi5203_Vo, ResponseApi5203_Vo>(request5203);
                        if (res5203.infcode != 0)
                        {

                            o.Context.Send(t => {
                                UtilHelper.ShowWarn(request5203.infno+"调用医保接口出错："+res5203.err_msg);
                            }, null);
                        return;
                        }
                        // Settlement detail from 5203 is copied field by field into a
                        // ResponseApi2207_Vo, the shape the save method accepts. setl_id comes
                        // from 5262, med_sumfee repeats medfee_sumamt, and psn_cash_pay takes
                        // cash_payamt.
                        ResponseApi5203_setlinfo_Vo setlinfo0 = res5203.output.setlinfo;
                        ResponseApi2207_Vo resBus = new ResponseApi2207_Vo();
                        resBus.setlinfo = new ResponseApi2207_setlinfo_Vo();
                        resBus.setlinfo.mdtrt_id = setlinfo0.mdtrt_id;
                        resBus.setlinfo.setl_id =setl_id;
                        resBus.setlinfo.psn_no = setlinfo0.psn_no;
                        resBus.setlinfo.psn_name = setlinfo0.psn_name;
                        resBus.setlinfo.psn_cert_type = setlinfo0.psn_cert_type;
                        resBus.setlinfo.certno = setlinfo0.certno;
                        resBus.setlinfo.gend = setlinfo0.gend;
                        resBus.setlinfo.naty = setlinfo0.naty;
                        resBus.setlinfo.brdy = setlinfo0.brdy;
                        resBus.setlinfo.age = setlinfo0.age;
                        resBus.setlinfo.insutype = setlinfo0.insutype;
                        resBus.setlinfo.psn_type = setlinfo0.psn_type;
                        resBus.setlinfo.cvlserv_flag = setlinfo0.cvlserv_flag;
                        resBus.setlinfo.setl_time = setlinfo0.setl_time;
                        resBus.setlinfo.mdtrt_cert_type = setlinfo0.mdtrt_cert_type;
                        resBus.setlinfo.med_type = setlinfo0.med_type;
                        resBus.setlinfo.medfee_sumamt = setlinfo0.medfee_sumamt;
                        resBus.setlinfo.fulamt_ownpay_amt = setlinfo0.fulamt_ownpay_amt;
                        resBus.setlinfo.overlmt_selfpay = setlinfo0.overlmt_selfpay;
                        resBus.setlinfo.preselfpay_amt = setlinfo0.preselfpay_amt;
                        resBus.setlinfo.inscp_scp_amt = setlinfo0.inscp_scp_amt;
                        resBus.setlinfo.med_sumfee = setlinfo0.medfee_sumamt;
                        resBus.setlinfo.act_pay_dedc = setlinfo0.act_pay_dedc;
                        resBus.setlinfo.hifp_pay = setlinfo0.hifp_pay;
                        resBus.setlinfo.pool_prop_selfpay = setlinfo0.pool_prop_selfpay;
                        resBus.setlinfo.cvlserv_pay = setlinfo0.cvlserv_pay;
                        resBus.setlinfo.hifes_pay = setlinfo0.hifes_pay;
                        resBus.setlinfo.hifmi_pay = setlinfo0.hifmi_pay;
                        resBus.setlinfo.hifob_pay = setlinfo0.hifob_pay;
                        resBus.setlinfo.maf_pay = setlinfo0.maf_pay;
                        resBus.setlinfo.oth_pay = setlinfo0.oth_pay;
                        resBus.setlinfo.fund_pay_sumamt = setlinfo0.fund_pay_sumamt;
                        resBus.setlinfo.acct_pay = setlinfo0.acct_pay;
                        resBus.setlinfo.psn_cash_pay = setlinfo0.cash_payamt;
                        resBus.setlinfo.acct_mulaid_pay = setlinfo0.acct_mulaid_pay;
                        resBus.setlinfo.balc = setlinfo0.balc;
                        resBus.setlinfo.clr_optins = setlinfo0.clr_optins;
                        resBus.setlinfo.clr_way = setlinfo0.clr_way;
                        resBus.setlinfo.clr_type = setlinfo0.clr_type;
                        resBus.setlinfo.medins_setl_id = setlinfo0.medins_setl_id;
                        clsDcl_Common objDomain = new clsDcl_Common();
                        // Saves with the row's registerid_chr, the constant 2 and the provider's
                        // insuplc_admdvs; a result above 0 counts as success.
                        long res = objDomain.m_lngSaveYBApiChargeInfo(dr["registerid_chr"].ToString(), 2, resBus, provider.insuplc_admdvs);
                        // The outcome is shown once for each saved row, so a batch of N rows can
                        // raise up to N message boxes.
                        o.Context.Send(t => {
                            if (res > 0)
                            {                                
                                UtilHelper.ShowOk("保存成功");
                            } else
                            {
                                UtilHelper.ShowWarn("保存失败");
                            }
                        }, null);
                    }
            });
        }
    }
}
