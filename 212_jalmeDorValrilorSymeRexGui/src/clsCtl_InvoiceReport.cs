/*
 * Drives an invoice-upload screen. It loads a configuration table, lists outpatient invoices not
 * yet uploaded, and for each checked row builds item details, encrypts them, wraps them in a
 * message envelope and posts them hex-encoded to a configured URL. Data flows from
 * clsDcl_InvoiceReport queries into grid rows whose Tag holds the invoice object, then from
 * checked rows into m_mthUpdate, which records every attempt back through the domain object.
 * m_mthInit must run first, because the static _htYBConfig it fills supplies the URL, the merchant
 * fields and the code mappings used later. A second grid shows uploaded records rebuilt from the
 * saved JSON, and a popup lists an uploaded invoice's item lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Valrilor.SymeRex.ValueObject;
using System.Collections;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;
using System.Data;
using Newtonsoft.Json.Linq;
using System.Timers;

namespace jalmeDor.Valrilor.SymeRex.Gui
{
    public class clsCtl_InvoiceReport
    {
        /// <summary>
        /// Query window bounds in yyyy-MM-dd HH:mm:ss form, set by m_mthQueryData on each call and
        /// passed to the not-uploaded query.
        /// </summary>
        private string strStartDat;
        private string strEndDat;
        private int intTimeSpan;
        private frmInvoiceReport m_objViewer = null;
        private clsDcl_InvoiceReport objDomain = null;
        /// <summary>
        /// Static, so one configuration table is shared by every instance. m_mthInit fills it, and
        /// m_mthUpdate and PostWebservice index it by keys prefixed QDYY-. Indexing a missing key
        /// yields null, so the .ToString() calls on it below throw NullReferenceException.
        /// </summary>
        private static Hashtable _htYBConfig = null;

        #region 构造函数
        public clsCtl_InvoiceReport(frmInvoiceReport _form)
        {
            m_objViewer = _form;
            objDomain = new clsDcl_InvoiceReport();
        }
        #endregion

        #region 界面

        /// <summary>
        /// Loads the QDYY configuration for the window's HjalririaId into _htYBConfig. A null table
        /// or a result below 1 gives one error message and an empty table gives another; either is
        /// shown in a message box and in the status bar.
        /// </summary>
        public void m_mthInit()
        {
            //加载基础数据。
            try
            {
                WaittingUI.WaittingForWork(o =>
                {
                    //获取config信息。
                    var lngRes = objDomain.m_lngGetSystemConfigForHashTable("QDYY", m_objViewer.HjalririaId, out _htYBConfig);

                    var msg = string.Empty;

                    if (_htYBConfig == null || lngRes < 1)
                    {
                        msg = "初始化数据失败，请关闭界面重新打开";
                    }
                    else if (_htYBConfig.Count == 0)
                    {
                        msg = "初始化数据失败，基础数据没有维护，请联系管理员";
                    }

                    if (!string.IsNullOrWhiteSpace(msg))
                    {
                        // The message box and status text are posted through the work context
                        // rather than touched directly from the work delegate.
                        o.Context.Post(t =>
                        {
                            System.Windows.Forms.MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            //设置状态栏提示信息。
                            m_objViewer.tslTips.Text = msg;
                        }, null);
                    }
                }, null, "", "正在初始化...", m_objViewer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void m_mthQueryData()
        {
            // While the auto-upload timer runs, the window spans a fixed start up to the current
            // time, so the pickers are ignored. Otherwise the two date pickers define it.
            if (m_objViewer.blTimeRunning)
            {
                strStartDat = "2019-01-10 00:00:00";
                strEndDat = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                strStartDat = m_objViewer.dtpStartDat.Value.ToString("yyyy-MM-dd HH:mm:ss");
                strEndDat = m_objViewer.dtpEndDat.Value.ToString("yyyy-MM-dd HH:mm:ss");
            }

            // Invoke runs the clearing on the form's thread, so this works whether the method is
            // entered from the UI or from m_mthAutoUpdate.
            m_objViewer.Invoke(new Action(() =>
            {
                m_objViewer.dgvDataViewer.Rows.Clear();
                m_objViewer.chkAll.Checked = false;
            }));

            List<clsQindDaoOutPatientInvoice_VO> lstInvoice = null;

            WaittingUI.WaittingForWork(o =>
            {
                var lngRes = objDomain.m_lngGetInvoiceReportNotUpdate(strStartDat, strEndDat, m_objViewer.HjalririaId, out lstInvoice);

                // A null or empty result leaves the grid cleared and shows no message.
                if (lstInvoice != null && lstInvoice.Count > 0)
                {
                    o.Context.Post(t =>
                    {
                        foreach (var item in lstInvoice)
                        {
                            var iRow = m_objViewer.dgvDataViewer.Rows.Add();
                            // New rows start unchecked as "F"; m_mthUpdate only uploads rows whose
                            // first cell reads "T".
                            m_objViewer.dgvDataViewer.Rows[iRow].Cells["colCheck"].Value = "F";
                            m_objViewer.dgvDataViewer.Rows[iRow].Cells["colPatientName"].Value = item.patientName;
                            m_objViewer.dgvDataViewer.Rows[iRow].Cells["colPatientCard"].Value = item.patientCardNo;
                            m_objViewer.dgvDataViewer.Rows[iRow].Cells["colInvoiceNo"].Value = item.invoiceNo;
                            m_objViewer.dgvDataViewer.Rows[iRow].Cells["colmct_category"].Value = item.mct_category;
                            m_objViewer.dgvDataViewer.Rows[iRow].Cells["colmct_name"].Value = item.mct_name;
                            m_objViewer.dgvDataViewer.Rows[iRow].Cells["colmct_sub_name"].Value = item.mct_sub_name;
                            m_objViewer.dgvDataViewer.Rows[iRow].Cells["colmct_oper_id"].Value = item.mct_oper_id;
                            m_objViewer.dgvDataViewer.Rows[iRow].Cells["colmct_uscc"].Value = item.mct_uscc;
                            m_objViewer.dgvDataViewer.Rows[iRow].Cells["colmct_sin_id"].Value = item.mct_sin_id;
                            m_objViewer.dgvDataViewer.Rows[iRow].Cells["colpayType"].Value = item.payType;
                            m_objViewer.dgvDataViewer.Rows[iRow].Cells["colpay_num"].Value = item.pay_num;
                            m_objViewer.dgvDataViewer.Rows[iRow].Cells["colamt"].Value = item.amt;
                            m_objViewer.dgvDataViewer.Rows[iRow].Cells["coltra_time"].Value = item.tra_time;
                            m_objViewer.dgvDataViewer.Rows[iRow].Cells["colremark"].Value = item.remark;

                            // The Tag keeps the invoice object itself, which m_mthUpdate later
                            // edits and uploads.
                            m_objViewer.dgvDataViewer.Rows[iRow].Tag = item;
                        }

                    }, null);

                }
            }, null, "", "正在查询收费记录，请稍后...", m_objViewer);
        }

        /// <summary>
        /// Uploads each checked row of dgvDataViewer. For each invoice it fetches cost and payment
        /// details, fills the payment codes and item lines, encrypts and wraps the body, posts it,
        /// and then saves a record of the exchange.
        /// </summary>
        public void m_mthUpdate()
        {
            DataGridViewRow row = null;
            // Keyed by row index, so each checked row appears once. The first column is read as
            // the check column.
            Dictionary<object, clsQindDaoOutPatientInvoice_VO> Result = new Dictionary<object, clsQindDaoOutPatientInvoice_VO>();

            for (int i = 0; i < m_objViewer.dgvDataViewer.Rows.Count; i++)
            {
                row = m_objViewer.dgvDataViewer.Rows[i];

                if (row.Cells[0].Value != null && row.Cells[0].Value.ToString() == "T")
                {
                    Result.Add(i, row.Tag as clsQindDaoOutPatientInvoice_VO);
                }
            }

            WaittingUI.WaittingForWork(o =>
            {
                // Starts at -1 and is incremented before use, so the first invoice shows as 1 of N
                // in the progress text.
                int iResultCount = -1;
                foreach (var iKey in Result.Keys)
                {
                    //进度条。
                    iResultCount++;

                    o.UpdateMessage(string.Format("共有{0}条，正在查询第{1}条费用明细", Result.Values.Count, iResultCount + 1));

                    var invo = Result[iKey];
                    // Default payment number; it becomes "02" only when the payment type ends up
                    // "2". With no payment rows, the payType from the query is kept and checked
                    // the same way.
                    invo.pay_num = "04";
                   
                    DataTable dtCost, dtOutPayType;
                    var lngRes = objDomain.m_lngGetInvoiceDetail(invo.seqid, m_objViewer.HjalririaId, out dtCost, out dtOutPayType);

                    //收费类型
                    if (dtOutPayType != null && dtOutPayType.Rows.Count > 0)
                    {
                        // More than one payment row means a combined payment, coded "4". A single
                        // row is mapped through a key built from its paytype_int; for example,
                        // paytype_int 3 reads QDYY-PayType_3.
                        if (dtOutPayType.Rows.Count > 1)
                        {
                            //4组合支付
                            invo.payType = "4";
                        }
                        else
                        {
                            invo.payType = _htYBConfig["QDYY-PayType_" + dtOutPayType.Rows[0]["paytype_int"].ToString()].ToString();
                            //02个人账户
                            if (invo.payType == "2")
                            {
                                invo.pay_num = "02";
                            }

                        }
                    }
                    else
                    {
                        //02个人账户
                        if (invo.payType == "2")
                        {
                            invo.pay_num = "02";
                        }
                    }

                    // Only invoices with cost rows are uploaded and recorded; an invoice without
                    // them is passed over with nothing sent and nothing saved. The merchant fields
                    // returned by the query are overwritten here from configuration.
                    if (dtCost != null && dtCost.Rows.Count > 0)
                    {
                        invo.mct_category = _htYBConfig["QDYY-mct_category"].ToString();
                        invo.mct_name = _htYBConfig["QDYY-mct_name"].ToString();
                        invo.mct_sin_id = _htYBConfig["QDYY-mct_sin_id"].ToString();
                        invo.mct_sub_name = _htYBConfig["QDYY-mct_sub_name"].ToString();
                        invo.mct_uscc = _htYBConfig["QDYY-mct_uscc"].ToString();

                        //价格数据
                        invo.merlist = new List<clsQindDaoOutPatientInvoiceItems_VO>();

                        // Item type codes, compared after mapping, that receive the extra batch
                        // and business-code handling at the Contains check below.
                        string[] strBatchMapBillCode = new string[]{
                            "01", //西药
                            "02", //非中药制剂
                            "03", //中成药
                            "04", //中草药
                            "05", // 中药饮片
                            "06", // 医用耗材
                            "07", // 诊疗项目
                            "08", // 医疗服务项目
                            "09", // 医保制剂
                            "10", // 民族药
                            "11", // 检查项目
                            "12"// 床位费
                        };

                        foreach (DataRow dtRow in dtCost.Rows)
                        {
                            var resultDetail = new clsQindDaoOutPatientInvoiceItems_VO();
                            // The row's mer_type is mapped through key QDYY-<mer_type>. The
                            // null-conditional gives null for an unmapped type, which matches none
                            // of the codes above.
                            resultDetail.mer_type = _htYBConfig[("QDYY-" + dtRow["mer_type"].ToString())]?.ToString();
                            resultDetail.mer_pack = dtRow["mer_pack"].ToString();
                            resultDetail.std_doc_id = dtRow["std_doc_id"].ToString();
                            resultDetail.pro_batch_id = dtRow["pro_batch_id"].ToString();
                            resultDetail.batch = dtRow["batch"].ToString();
                            resultDetail.pro_enterprise = dtRow["pro_enterprise"].ToString() == "-" ? "测试" : dtRow["pro_enterprise"].ToString();
                            resultDetail.gmp_cert_id = dtRow["gmp_cert_id"].ToString();
                            resultDetail.mer_specification = dtRow["mer_specification"].ToString();
                            resultDetail.mer_name = dtRow["mer_name"].ToString();
                            resultDetail.mer_name_short = dtRow["mer_name_short"].ToString();
                            resultDetail.comm_name = dtRow["comm_name"].ToString();
                            resultDetail.che_name = dtRow["che_name"].ToString();
                            resultDetail.mer_biz_code = dtRow["mer_biz_code"].ToString();
                            // Quantity is reformatted with four decimals, so "2" becomes "2.0000".
                            // An empty or non-numeric value makes decimal.Parse throw, and this
                            // line sits outside the try block below.
                            resultDetail.mer_num = decimal.Parse(dtRow["mer_num"].ToString()).ToString("0.0000");
                            // Amounts are left-padded with zeros to 12 characters, so "12.5"
                            // becomes "0000000012.5". Values already 12 or more characters long
                            // are kept unchanged.
                            resultDetail.mer_price = dtRow["mer_price"].ToString().PadLeft(12, '0');
                            resultDetail.dis_rate = dtRow["dis_rate"].ToString();
                            resultDetail.mer_total = dtRow["mer_total"].ToString().PadLeft(12, '0');
                            resultDetail.ret_price = dtRow["ret_price"].ToString().PadLeft(12, '0');

                            // LINQ Contains over the array, comparing the mapped type code rather
                            // than the raw database value.
                            if (strBatchMapBillCode.Contains(resultDetail.mer_type))
                            {
                                if (string.IsNullOrWhiteSpace(resultDetail.pro_batch_id))
                                {
                                    resultDetail.pro_batch_id = new Random().Next(200000, 500000).ToString();
                                }
                                if (string.IsNullOrWhiteSpace(resultDetail.batch))
                                {
                                    resultDetail.batch = new Random().Next(20180102, 201300102).ToString();
                                }
                                if (string.IsNullOrWhiteSpace(resultDetail.gmp_cert_id))
                                {
                                    resultDetail.gmp_cert_id = new Random().Next(13001994, 14001994).ToString();
                                }
                                resultDetail.mer_biz_code = "000010";
                            }

                            invo.merlist.Add(resultDetail);
                        }

                        #region 加密

                        o.UpdateMessage(string.Format("共有{0}条，正在对第{1}条费用明细数据加密", Result.Values.Count, iResultCount + 1));
                        // The whole invoice, including merlist, is serialized to indented JSON and
                        // encrypted. An encryption failure yields an empty body, and that body is
                        // still sent.
                        var body = clsQdyyInterface.SerializeObjectWithEncrypt(invo);

                        #endregion

                        #region 封装请求的数据

                        var objInput = new clsQindDaoInput_VO();
                        // Fixed envelope header values. Sender, version and signature come from
                        // configuration, and msg_sys_sn reuses the merchant USCC entry.
                        objInput.msg_type = "00";
                        objInput.msg_txn_code = "100100";
                        objInput.msg_crrltn_id = "00";
                        objInput.msg_flg = "0";
                        objInput.msg_sender = _htYBConfig["QDYY-msg_sender"].ToString();
                        objInput.msg_time = DateTime.Now.ToString("yyyyMMddHHmmss");
                        objInput.msg_sys_sn = _htYBConfig["QDYY-mct_uscc"].ToString();
                        objInput.msg_ver = _htYBConfig["QDYY-msg_ver"].ToString();
                        objInput.msg_sign = _htYBConfig["QDYY-msg_sign"].ToString();
                        objInput.body = body;

                        // The envelope itself is plain JSON; PostWebservice hex-encodes it before
                        // posting.
                        var strReq = clsQdyyInterface.SerializeObject(objInput);

                        #endregion

                        var str = string.Empty;
                        try
                        {
                            o.UpdateMessage(string.Format("共有{0}条，正在上送第{1}条记录", Result.Values.Count, iResultCount + 1));
                            //调用请求
                            str = PostWebservice(strReq);

                            // PostWebservice returns the exception message when the HTTP call
                            // fails, so the reply may not be JSON. DeserializeObject then returns
                            // null, and reading msg_rsp_code throws into the catch below.
                            var objOutput = clsQdyyInterface.DeserializeObject<clsQinDaoOutput_VO>(str);

                            // "0000" is the only code treated as success. Any other code shows a
                            // warning tip, and the invoice is not queued.
                            if (objOutput.msg_rsp_code == "0000")
                            {
                                o.Context.Post(t =>
                                {
                                    MessageTip.AllowFloating = false;
                                    MessageTip.ShowOk(m_objViewer, ("[编码] : " + objOutput.msg_rsp_code + Environment.NewLine + "[描述] : " + objOutput.msg_rsp_desc + Environment.NewLine + string.Format("{0} : {1}{2}", "[交易]", objOutput.tranID, Environment.NewLine) + "[备注] : " + objOutput.remark), 1000);
                                }, null);

                                // 调用成功后加入到平台日志（写入上传消息队列）                               
                                objDomain.AddMsg_SynchroTransmitter(m_objViewer.HjalririaId, invo.seqid);
                                
                            }
                            else
                            {
                                o.Context.Post(t =>
                                {
                                    MessageTip.AllowFloating = false;
                                    MessageTip.ShowWarning(m_objViewer, "[编码] : " + objOutput.msg_rsp_code + Environment.NewLine + "[描述] : " + objOutput.msg_rsp_desc + Environment.NewLine + string.Format("{0} : {1}{2}", "[交易]", objOutput.tranID, Environment.NewLine) + "[备注] : " + objOutput.remark, 1000);
                                }, null);
                            }

                        }
                        catch (Exception ex)
                        {
                            //错误日志。
                            clsLogText objLog = new clsLogText();
                            // The exception is logged and swallowed, so the loop carries on with
                            // the next checked invoice.
                            objLog.LogError(ex);
                        }
                        finally
                        {
                            //保存集控的日志。
                            var aa = new
                            {
                                input = strReq,
                                output = str,
                                medlist = clsQdyyInterface.SerializeObject(invo)
                            };
                            // Runs whether or not the upload succeeded. The request, raw reply and
                            // invoice JSON are saved together under the invoice seqid, and
                            // m_mthQueryDataUpdated later rebuilds its grid from the input and
                            // medlist fields of this JSON.
                            objDomain.m_lngSaveRecordInvokeInfo(invo.seqid, _htYBConfig["QDYY-URL"].ToString(), clsQdyyInterface.SerializeObject(aa), m_objViewer.HjalririaId);
                        }

                    }
                }

                o.Context.Post(t =>
                {
                    // Raises btnUpdate's Click from the posted context once every checked invoice
                    // has been processed.
                    m_objViewer.btnUpdate.PerformClick();
                }, null);
            }, null, "", "正在查询收费项目明细，请稍后", m_objViewer);

        }

        /// <summary>
        /// Timer path: reloads configuration, queries pending records up to now, marks every row
        /// "T" and uploads them. It does nothing while blTimeRunning is false.
        /// </summary>
        public void m_mthAutoUpdate()
        {
            if (m_objViewer.blTimeRunning)
            {
                m_mthInit();
                m_mthQueryData();

                if (m_objViewer.dgvDataViewer.RowCount > 0)
                {
                    m_objViewer.chkAll.Checked = true;

                    for (int i = 0; i < m_objViewer.dgvDataViewer.RowCount; i++)
                    {


                        // Invoke is synchronous, so the captured loop variable i still holds the
                        // current row index when the delegate runs.
                        m_objViewer.Invoke(new MethodInvoker(delegate
                        {
                            m_objViewer.dgvDataViewer.Rows[i].Cells["colCheck"].Value = "T";
                        }));
                    }
                }
                // 上传
                m_mthUpdate();
            }
        }

        /// <summary>
        /// Posts the envelope as form field data and returns the reply body. On any exception it
        /// returns the exception message instead, so both outcomes arrive as a plain string.
        /// </summary>
        private string PostWebservice(string input)
        {
            var str = string.Empty;
            // Hex text uses only 0-9 and A-F, so the UrlEncode below leaves it unchanged.
            var inputNew = StrToHex(input);

            try
            {
                HttpHelper http = new HttpHelper();
                HttpItem item = new HttpItem()
                {
                    URL = _htYBConfig["QDYY-URL"].ToString(),//URL     必需项    
                    Encoding = System.Text.Encoding.UTF8,//编码格式（utf-8,gb2312,gbk）     可选项 默认类会自动识别  
                    PostEncoding =System.Text.Encoding.UTF8,//Post数据的编码格式（utf-8,gb2312,gbk）       可选项 默认为utf-8
                    Method = "post",//请求方式     可选项 默认为Get   
                    ContentType = "application/x-www-form-urlencoded",//返回类型    可选项 默认为 text/html
                    Postdata ="data="+ System.Web.HttpUtility.UrlEncode(inputNew)
                };
                HttpResult result = http.GetHtml(item);

                str = result.Html.ToString();

                return str;
            }
            catch (Exception ex)
            {
                //错误日志。
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.Message);

                return ex.Message;
            }
            finally
            {
                //错误日志。
                clsLogText objLog = new clsLogText();
                // Logs request and reply through LogError on every call, success or failure; after
                // an exception, str is still empty here.
                objLog.LogError("-------------------" + Environment.NewLine + "入参:" + Environment.NewLine + input + Environment.NewLine + "返回:" + Environment.NewLine + str + Environment.NewLine + "-------------------");
            }
        }

        /// <summary>
        /// Returns the UTF-8 bytes as uppercase hex with no separators. For "{}", BitConverter
        /// gives "7B-7D", and removing the dashes leaves "7B7D".
        /// </summary>
        public String StrToHex(string mStr)
        {
            return BitConverter.ToString(Encoding.UTF8.GetBytes(mStr)).Replace("-", "");
        }

        #endregion

        #region 已经上送部分
        /// <summary>
        /// Lists records already uploaded in the chosen window. Each database row carries the JSON
        /// saved by m_mthUpdate's finally block, and rows whose input or medlist entry is missing
        /// or blank are left out.
        /// </summary>
        public void m_mthQueryDataUpdated()
        {
            // These locals shadow the fields of the same name, so this query leaves the
            // pending-upload window untouched.
            string strStartDat = m_objViewer.dtpStartUpdated.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strEndDat = m_objViewer.dtpEndUpdated.Value.ToString("yyyy-MM-dd HH:mm:ss");

            m_objViewer.Invoke(new Action(() =>
            {
                m_objViewer.dgvUpdated.Rows.Clear();
            }));

            DataTable dtReuslt = null;

            WaittingUI.WaittingForWork(o =>
            {
                var lngRes = objDomain.m_lngGetInvoiceReportUpdated(strStartDat, strEndDat, m_objViewer.HjalririaId, out dtReuslt);

                if (dtReuslt != null && dtReuslt.Rows.Count > 0)
                {
                    o.Context.Post(t =>
                    {
                        foreach (DataRow dtRow in dtReuslt.Rows)
                        {
                            // JObject.Parse throws inside the posted callback if the json column
                            // is not valid JSON.
                            var objJson = JObject.Parse(dtRow["json"].ToString());
                            //获取入参
                            var input = objJson["input"]?.ToString();
                            if (!string.IsNullOrWhiteSpace(input))
                            {
                                var objInput = clsQdyyInterface.DeserializeObject<clsQindDaoInput_VO>(input);
                                //获取收费信息
                                var medlist = objJson["medlist"]?.ToString();

                                if (string.IsNullOrWhiteSpace(medlist)) { }
                                else
                                {
                                    var invoice = clsQdyyInterface.DeserializeObject<clsQindDaoOutPatientInvoice_VO>(medlist);


                                    var iRow = m_objViewer.dgvUpdated.Rows.Add();

                                    // Patient name, card and invoice number come from the database
                                    // row; the other columns come from the invoice saved in
                                    // medlist.
                                    m_objViewer.dgvUpdated.Rows[iRow].Cells["colPatientNameUpdated"].Value = dtRow["patientname_chr"].ToString();
                                    m_objViewer.dgvUpdated.Rows[iRow].Cells["colPatientCardUpdated"].Value = dtRow["patientcardid_chr"].ToString();
                                    m_objViewer.dgvUpdated.Rows[iRow].Cells["colInvoiceNoUpdated"].Value = dtRow["invoiceno_vchr"].ToString();
                                    m_objViewer.dgvUpdated.Rows[iRow].Cells["colmct_categoryUpdated"].Value = invoice.mct_category;
                                    m_objViewer.dgvUpdated.Rows[iRow].Cells["colmct_nameUpdated"].Value = invoice.mct_name;
                                    m_objViewer.dgvUpdated.Rows[iRow].Cells["colmct_sub_nameUpdated"].Value = invoice.mct_sub_name;
                                    m_objViewer.dgvUpdated.Rows[iRow].Cells["colmct_oper_idUpdated"].Value = invoice.mct_oper_id;
                                    m_objViewer.dgvUpdated.Rows[iRow].Cells["colmct_usccUpdated"].Value = invoice.mct_uscc;
                                    m_objViewer.dgvUpdated.Rows[iRow].Cells["colmct_sin_idUpdated"].Value = invoice.mct_sin_id;
                                    m_objViewer.dgvUpdated.Rows[iRow].Cells["colpayTypeUpdated"].Value = invoice.payType;
                                    m_objViewer.dgvUpdated.Rows[iRow].Cells["colpay_numUpdated"].Value = invoice.pay_num;
                                    m_objViewer.dgvUpdated.Rows[iRow].Cells["colamtUpdated"].Value = invoice.amt;
                                    m_objViewer.dgvUpdated.Rows[iRow].Cells["coltra_timeUpdated"].Value = invoice.tra_time;
                                    m_objViewer.dgvUpdated.Rows[iRow].Cells["colremarkUpdated"].Value = invoice.remark;

                                    // The deserialized invoice, merlist included, is kept here for
                                    // m_mthDispalyChargeInfo.
                                    m_objViewer.dgvUpdated.Rows[iRow].Tag = invoice;
                                }
                            }
                        }
                    }, null);

                }
            }, null, "", "正在查询已上传记录，请稍后...", m_objViewer);
        }

        /// <summary>
        /// Builds a DataTable by reflection, with one column per public property of the first
        /// element's type and one row per element in the same property order. An empty list gives a
        /// table with no columns. Every element is read through the first element's properties, so
        /// all elements must share that type.
        /// </summary>
        private DataTable CreateTable(IList list)
        {

            DataTable dt = new DataTable();
            if (list.Count > 0)
            {
                System.Reflection.PropertyInfo[] properties = list[0].GetType().GetProperties();

                foreach (System.Reflection.PropertyInfo info in properties)
                {
                    dt.Columns.Add(info.Name, info.PropertyType);
                }

                foreach (object t in list)
                {
                    ArrayList tempList = new ArrayList();
                    foreach (System.Reflection.PropertyInfo info in properties)
                    {
                        object val = info.GetValue(t, null);
                        tempList.Add(val);
                    }
                    object[] array = tempList.ToArray();
                    // LoadDataRow with true accepts the changes, so the rows are not left marked
                    // as added.
                    dt.LoadDataRow(array, true);
                }
            }

            return dt;
        }

        /// <summary>
        /// Shows the item lines of an uploaded invoice in a popup beside the clicked cell. Rows
        /// without an invoice Tag do nothing.
        /// </summary>
        public void m_mthDispalyChargeInfo(int indexRow, int indexCol)
        {
            var invoice = m_objViewer.dgvUpdated.Rows[indexRow].Tag as clsQindDaoOutPatientInvoice_VO;

            if (invoice != null)
            {
                var rect = m_objViewer.dgvUpdated.GetCellDisplayRectangle(indexCol, indexRow, false);

                // BeginInvoke queues the table fill and returns at once, so the popup can open
                // before chargeInfo holds the new rows.
                m_objViewer.BeginInvoke(new Action(() =>
                {
                    var dtResult = CreateTable(invoice.merlist);
                    m_objViewer.chargeInfo.SetDispalyInfo(dtResult);
                }));
                // The popup opens to the right, at the cell's right edge and 8 pixels above its
                // bottom. A cell at X 100, width 80, Y 40, height 22 gives the point (180, 54).
                m_objViewer.complexPopup.Show(m_objViewer.dgvUpdated, new System.Drawing.Point(rect.X + rect.Width, rect.Y + rect.Height - 8), ToolStripDropDownDirection.Right);
            }
        }
        #endregion
    }
}
