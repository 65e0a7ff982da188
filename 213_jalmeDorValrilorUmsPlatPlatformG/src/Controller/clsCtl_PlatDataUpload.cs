/*
 * Drives the data upload form. m_mthInit fills the date pickers and the checkable interface list.
 * m_mthDataUpload packs the checked interfaces and a date range into an UploadHandlerArg and
 * starts the form's background worker. On the worker thread, bgwDoWork runs each interface's
 * stored query, converts the rows and executes one insert statement per row against the platform
 * database. Counters travel to bgwProgressChanged through the shared progressArg field, and log
 * lines are sent to the UI thread with Invoke. Set_GUI_Apperance must run first because every
 * other method relies on m_objViewer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Classes;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Common;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Domain;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Driver;
using jalmeDor.Valrilor.UmsPlatPlatform.Utils;
using jalmeDor.Valrilor.UmsPlatPlatform.Vo;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui.Controller
{
    public class clsCtl_PlatDataUpload : clsController_Base
    {
        private frmPlatDataUpload m_objViewer;
        private clsDcl_Common m_objSvc;
        private InterfacePlatInfo_Vo m_platInfo;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form is not a frmPlatDataUpload.
            this.m_objViewer = (frmPlatDataUpload)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 后台异步上传处理参数
        /// </summary>
        UploadHandlerArg uploadHandlerArg = new UploadHandlerArg();
        /// <summary>
        /// 后台异步上传处理起始条件数值
        /// </summary>
        UploadProgressArg progressArg = new UploadProgressArg();

        public clsCtl_PlatDataUpload()
        {
            m_objSvc = new clsDcl_Common();
        }

        internal void m_mthInit()
        {
            // Formatting and re-parsing trims the current time to the start of today, and the next
            // line sets the end of today.
            m_objViewer.dtpStart.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
            m_objViewer.dtpEnd.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));

            m_objViewer.dtpAutoUploadTime.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd 01:00:00"));

            var res = m_objSvc.m_lngGetPlatInfo(m_objViewer.PlatId);
            if (res.code != ResultStatus.Success)
            {
                MessageUtil.ShowWarn(res.message);
                return;
            }
            // Only the first returned platform is used. If data is null, m_platInfo stays null and
            // the title is left unchanged.
            m_platInfo = res.data?[0];

            if (null != m_platInfo)
            {
                this.m_objViewer.Text = m_platInfo.PlatName + " - 数据采集上传";
            }

            var res2 = m_objSvc.m_lngGetInterfaceInfo(m_objViewer.PlatId);
            if (res2.code != ResultStatus.Success)
            {
                MessageUtil.ShowWarn(res2.message);
                return;
            }

            var list = res2.data;
            // Only child interfaces are offered for upload. Rows whose ParentId is "0" are the
            // group roots used by the settings tree.
            this.m_objViewer.chkListInterfaces.DataSource = list.Where(p => p.ParentId != "0").ToList();//接口属性
            this.m_objViewer.chkListInterfaces.ValueMember = "InterfaceId";
            this.m_objViewer.chkListInterfaces.DisplayMember = "InterfaceName";
        }

        internal void m_mthDataUpload()
        {
            if (this.m_objViewer.chkListInterfaces.CheckedItems.Count == 0)
            {
                MessageUtil.ShowWarn("请先选择需要上传的接口");
                return;
            }
            this.m_objViewer.txtLog.Text = "";
            // A fresh argument object on each run keeps a new run from sharing the handler list of
            // an earlier one.
            uploadHandlerArg = new UploadHandlerArg();
            uploadHandlerArg.m_handlers = new List<InterfaceInfoData_Vo>();
            //上传日期范围
            if (this.m_objViewer.AutoUpload)//自动传上一天的数据
            {
                // Automatic runs ignore the pickers and cover the whole previous calendar day,
                // from 00:00:00 to 23:59:59.
                uploadHandlerArg.m_dtmStart = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
                uploadHandlerArg.m_dtmEnd = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 23:59:59"));
            }
            else
            {
                if (false == this.m_blnDateTimeJudge(this.m_objViewer.dtpStart.Value, this.m_objViewer.dtpEnd.Value))
                {
                    return;
                }
                uploadHandlerArg.m_dtmStart = this.m_objViewer.dtpStart.Value;
                uploadHandlerArg.m_dtmEnd = this.m_objViewer.dtpEnd.Value;
            }

            //上传接口列表
            for (int i = 0; i < this.m_objViewer.chkListInterfaces.CheckedItems.Count; i++)
            {
                // The as-cast yields null for any item that is not an InterfaceInfoData_Vo.
                uploadHandlerArg.m_handlers.Add(this.m_objViewer.chkListInterfaces.CheckedItems[i] as InterfaceInfoData_Vo);
            }

            this.m_objViewer.bgWorker.WorkerReportsProgress = true;
            this.m_objViewer.tlsUploadProgressBar.Value = 0;
            // bgwDoWork reports k + 1 as the total, so the bar reaches Maximum while the last
            // interface is being processed.
            this.m_objViewer.tlsTotalProgressBar.Maximum = uploadHandlerArg.m_handlers.Count;
            this.m_objViewer.bgWorker.RunWorkerAsync(uploadHandlerArg);
        }

        /// <summary>
        /// Rejects an unset (MinValue) start or end, or an end earlier than the start. Equal values
        /// pass.
        /// </summary>
        private bool m_blnDateTimeJudge(DateTime p_dtmStart, DateTime p_dtmEnd)
        {
            if (p_dtmStart == DateTime.MinValue || p_dtmEnd == DateTime.MinValue)
            {
                MessageUtil.ShowWarn("上传时间不正确(" + p_dtmStart.ToString("yyyy-MM-dd") + "—" + p_dtmEnd.ToString("yyyy-MM-dd") + ")！");
                return false;
            }
            else if (p_dtmEnd < p_dtmStart)
            {
                MessageUtil.ShowWarn("时间范围有误，终止日期不能大于开始日期！");
                return false;
            }

            return true;
        }


        internal void bgwDoWork(object arg)
        {
            // Runs on the worker thread. The early returns below leave the controls disabled until
            // bgwRunWorkerCompleted enables them again.
            m_mthSetControlEnable(false);

            if (!(arg is UploadHandlerArg))
            {
                return;
            }
            UploadHandlerArg mUploadHandlerArg = arg as UploadHandlerArg;
            if (null == mUploadHandlerArg)
            {
                return;
            }
            // The same time window and the same HjalririaId filter are passed to every interface's
            // query.
            QueryParameters qFilterParams = new QueryParameters();
            qFilterParams.Add("BeginTime", mUploadHandlerArg.m_dtmStart.ToString("yyyy-MM-dd HH:mm:ss"));
            qFilterParams.Add("EndTime", mUploadHandlerArg.m_dtmEnd.ToString("yyyy-MM-dd HH:mm:ss"));
            qFilterParams.Add("HjalririaId", AppGlobalData.HjalririaId);

            for (int k = 0; k < mUploadHandlerArg.m_handlers.Count; k++)
            {
                // A new data service is built for each interface from the platform loaded in
                // m_mthInit.
                IDataService dataService = SqlClient.Builder(m_platInfo);

                InterfaceInfoData_Vo handler = mUploadHandlerArg.m_handlers[k];

                // Advances the total bar and resets the per-interface bar to 0.
                m_mthReportProgress(k + 1, 0, "正在处理接口[" + handler.InterfaceCode + " - " + handler.InterfaceName + "]");

                var res0 = m_objSvc.m_lngGetInterfaceInfoDetail(mUploadHandlerArg.m_handlers[k].InterfaceId);
                var interfaceInfo = res0.data;

                // Interfaces without detail are skipped and get no log line.
                if (null == interfaceInfo) continue;

                var res = m_objSvc.m_lngGetDataBySql(interfaceInfo.Sql.SqlStr, qFilterParams);
                if (res.code != ResultStatus.Success)
                {
                    // The log line index k is the interface's position. A totalCount of -1 marks a
                    // failed query.
                    m_mthReportDataProgress(k, 0, -1, handler.InterfaceName + "，查询出现异常，请检查！" + res.message);
                    continue;
                }

                var dt = res.data;

                if (dt.IsNullOrEmpty())
                {
                    // A totalCount of 0 marks an interface with nothing to upload.
                    m_mthReportDataProgress(k, 0, 0, handler.InterfaceName + "，没有需要上传的数据");
                    continue;
                }

                //将传输字段名根据字段类型转换为数据表字段名
                dt = DataConvertHelper.ConverDataTable(interfaceInfo, dt);

                //字典值转化
                dt = DataConvertHelper.PareseDictValue(interfaceInfo.Columns, dt);

                // Counts rows whose statement affected fewer than one row. Each such statement is
                // shown in txtLogDb.
                int errorCount = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    //创建SQL脚本
                    var sql = DataConvertHelper.CreateInsertSql(interfaceInfo, dt.Rows[i]);

                    //上传目标数据库
                    long iRtn = m_objSvc.m_lngExecuteSql(dataService, sql);

                    if (iRtn < 1)
                    {
                        errorCount++;
                        m_mthReportDbErrorMsg(sql);
                    }

                    // Every row rewrites the same log line with the running count. Only the last
                    // row reports completion and whether any rows failed.
                    if (i < dt.Rows.Count - 1)
                    {
                        m_mthReportDataProgress(k, i + 1, dt.Rows.Count, handler.InterfaceName + "，上传中");
                    }
                    else
                    {
                        m_mthReportDataProgress(k, i + 1, dt.Rows.Count, handler.InterfaceName + (errorCount > 0 ? "，已完成，其中部分上传失败" : "，已完成"));
                    }
                }
            }
        }


        /// <summary>
        /// 设置控件是否可用；相关按钮或数据表单不可用
        /// </summary>
        /// <param name="v"></param>
        private void m_mthSetControlEnable(bool v)
        {
            m_objViewer.Invoke(new Action(() =>
            {
                this.m_objViewer.plLeftContent.Enabled = v;
                this.m_objViewer.dtpStart.Enabled = v;
                this.m_objViewer.dtpEnd.Enabled = v;
                this.m_objViewer.btnUpload.Enabled = v;
                this.m_objViewer.txtLog.Enabled = v;
            }));
        }

        /// <summary>
        /// Despite the p_str prefixes, the first two parameters are counters. The percent passed to
        /// ReportProgress is ignored, because bgwProgressChanged reads progressArg instead.
        /// </summary>
        private void m_mthReportProgress(int p_strCurrentProgress, int p_strPercentProgress, string p_strMessage)
        {
            if (this.m_objViewer.bgWorker.WorkerReportsProgress)
            {
                progressArg.m_intPercentProgress = p_strPercentProgress;
                progressArg.m_intTotalProgress = p_strCurrentProgress;
                progressArg.m_strMessage = p_strMessage;

                this.m_objViewer.bgWorker.ReportProgress(0);
            }
        }

        /// <summary>
        /// 报告数据上传记录
        /// </summary>
        /// <param name="txtRowIndex">上传记录显示框行索引</param>
        /// <param name="percentProgres"></param>
        /// <param name="totalCount"></param>
        /// <param name="message"></param>
        private void m_mthReportDataProgress(int txtRowIndex, float percentProgres, float totalCount, string message)
        {
            // Builds a 30-character text bar before the message. With -1 the bar is full and no
            // counts are shown.
            if (totalCount == -1)
            {
                message = "[" + "".PadLeft(30, '*') + "]" + message;
            }
            else if (totalCount == 0)//不上传的情况只用显示*30，不需要具体数值
            {
                message = "[" + "".PadLeft(30, '*') + $"]{percentProgres}/{totalCount} " + message;
            }
            else
            {
                // Float division, so 3 of 10 rows gives 3 / 10 * 30 = 9 stars padded with 21
                // spaces. A product of exactly 0 is raised to 1 star.
                int blankNum = percentProgres / totalCount * 30 == 0 ? 1 : (int)(percentProgres / totalCount * 30);
                message = "[" + "".PadLeft(blankNum, '*').PadRight(30, ' ') + $"]{percentProgres}/{totalCount} " + message;
            }

            // Any exception from Invoke or the update is swallowed, so logging never stops the
            // upload loop.
            try
            {
                m_objViewer.Invoke(new Action(() =>
                {
                    if (string.IsNullOrEmpty(m_objViewer.txtLog.Text.Trim()))
                    {
                        m_objViewer.txtLog.Text = message;
                    }
                    else if (m_objViewer.txtLog.Lines.Length == txtRowIndex + 1)
                    {
                        var lines = m_objViewer.txtLog.Lines;
                        lines[txtRowIndex] = message;
                        m_objViewer.txtLog.Lines = lines;
                        m_objViewer.txtLog.SelectionStart = m_objViewer.txtLog.TextLength;
                        m_objViewer.txtLog.ScrollToCaret();
                    }
                    else
                    {
                        m_objViewer.txtLog.Text += Environment.NewLine + message;
                        m_objViewer.txtLog.SelectionStart = m_objViewer.txtLog.TextLength;//设置光标位置
                        m_objViewer.txtLog.ScrollToCaret();//滚动到光标处
                    }
                }));
            }
            catch
            {
            }
        }

        /// <summary>
        /// 报告数据上传失败信息
        /// </summary>
        /// <param name="message"></param>
        private void m_mthReportDbErrorMsg(string message)
        {
            try
            {
                m_objViewer.Invoke(new Action(() =>
                {
                    // Each failure replaces the text, so only the most recent failed statement
                    // stays visible.
                    m_objViewer.txtLogDb.Text = message;
                }));
            }
            catch
            {
            }
        }

        /// <summary>
        /// BackgroundWorker raises ProgressChanged on the UI thread, so the controls can be updated
        /// directly here.
        /// </summary>
        internal void bgwProgressChanged()
        {
            if (null != progressArg)
            {
                this.m_objViewer.tlsUploadProgressBar.Value = progressArg.m_intPercentProgress;
                this.m_objViewer.tlsTotalProgressBar.Value = progressArg.m_intTotalProgress;
                this.m_objViewer.tlsMsg.Text = $"{progressArg.m_intTotalProgress}/{this.m_objViewer.tlsTotalProgressBar.Maximum}  {progressArg.m_strMessage}";
            }
        }

        internal void bgwRunWorkerCompleted()
        {
            m_mthSetControlEnable(true);
            this.m_objViewer.tlsMsg.Text = "本次上传已完成";
            // Forces the upload bar to 100 whether or not any row failed.
            this.m_objViewer.tlsUploadProgressBar.Value = 100;
        }

    }
}
