/*
 * Turns database work items into DICOM worklist files and reports the results back to the service.
 * FetchData loads all items and builds a .txt dump path for each row. A row whose dump already
 * exists is skipped, or, at status "2", its worklist file is deleted and the service is told. For
 * a new row it loads body-part codes, writes the dump through the mapping, converts it to .wl with
 * the external tool, and sends the full .wl path and step ID to the service. GenerateFileName
 * stores the row's step ID in SC, and FetchData3 later sends it, so the two must run for the same
 * row in that order.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using jalmeDor;


namespace Mwldeamon_wcf.Gui
{
    /// <summary>
    /// modality worklist info from database
    /// </summary>
    class QueryFromDB
    {
        /// <summary>
        /// Folder that GenerateFileName puts before each .txt name. If it is null, the path starts
        /// with a backslash, and FetchData then skips writing and converting.
        /// </summary>
        private string _dump_dir;
        /// <summary>
        /// Step ID of the row last passed to GenerateFileName.
        /// </summary>
        public string SC = null;
        // worklist dir. We need this as we need to construct the full
        // pathname of the worklist file apart from the filename
        private string _worklist_dir;
        
        // converter used to convert the txt file to dcm file
        private string _convert_tool_name;

        // a memory control for displaying messages
        private ListBox _lstbx_for_msg;
        /// <summary>
        /// When true, each new dump path is added to _lstbx_for_msg, so that control must be set
        /// first.
        /// </summary>
        private bool _allow_disp_msg = false;

        public void FetchData()
        {
            try
            {
                // One mapping is reused for all rows, and its body-part codes are cleared before
                // each new row.
                MwlMappingBase mwl_src_mapping = new MwlMapping_GE_DX();
                DataTable workitem_reader = new DataTable();
                DataTable bodyPartCodeReader = new DataTable();
                Inf_QueryFromDB proxy = null;
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_QueryFromDB>();
                proxy.m_lngFetchData(ref workitem_reader, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                // An empty or missing result ends the pass with no work done.
                if (workitem_reader == null || workitem_reader.Rows.Count == 0)
                    return;

                for (int i = 0; i < workitem_reader.Rows.Count; i++)
                {
                    DataRow row = workitem_reader.Rows[i];
                    // dump generation
                    string dump_file_name = GenerateFileName(row);

                    // if the file exists, we do NOT generate the file ever again!
                    if (System.IO.File.Exists(dump_file_name))
                    {
                        //如果状态已经发生变化，删除以前的成像设备表数据，status=2代表检查已中止
                        if (row["status"].ToString() == "2")
                        {
                            #region 删除worklist文件
                                // File.Delete does not throw for a missing file. The .txt dump
                                // remains, so the row takes this branch again on every pass.
                                System.IO.File.Delete(row["WLPATH"].ToString());
                            #endregion
                            #region 删除数据记录
                            // The result table is reused as the ref argument; its contents are not
                            // read afterwards.
                            proxy.m_lngFetchData5(workitem_reader, ref bodyPartCodeReader, row["WLPATH"].ToString(), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                            #endregion
                        }
                        continue;
                    }

                    // clear the body part codes
                    mwl_src_mapping.ClearBodyPartCode();
                    // The whole work-item table is sent, not just the current row.
                    proxy.m_lngFetchData2(workitem_reader, ref bodyPartCodeReader, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    // If no code table comes back, the row gets no dump, so the next pass tries it
                    // again.
                    if (null == bodyPartCodeReader)
                        continue;

                        // Adds every CODE_VALUE in the result to the mapping before the dump is
                        // written.
                        for (int j = 0; j < bodyPartCodeReader.Rows.Count; j++)
                        {
                            mwl_src_mapping.AddBodyPartCode(bodyPartCodeReader.Rows[j]["CODE_VALUE"].ToString());
                        }
                        //某些特殊情况无法生成worklist(bus.n028 拍摄部位为空)，其他患者无法继续生成worklist,为异常数据进行过滤
                        if (dump_file_name != null && dump_file_name[0] != '\\')
                            mwl_src_mapping.WriteDataReadToFile(dump_file_name, row);

                        // Converting and reporting happen only if the dump file exists on disk,
                        // because the write may have been skipped or failed.
                        if (System.IO.File.Exists(dump_file_name))
                        {
                            if (_allow_disp_msg)
                                _lstbx_for_msg.Items.Add(dump_file_name);
                            // generate dcm file and update the table set WLPATH_VCHR
                            string dcm_file_name = GenerateDcmFileName(dump_file_name);
                            // The converter is not run when the dump path begins with a backslash
                            // or no .wl path could be built.
                            if (dump_file_name != null && dump_file_name[0] != '\\' && dcm_file_name != null)
                                DumpToDcm(dump_file_name, dcm_file_name);

                            // With StartupPath "C:\App" and dcm_file_name
                            // "MwlDeamon\Cyclare\20100304_12345.wl", the result is
                            // "C:\App\MwlDeamon\Cyclare\20100304_12345.wl".
                            string strwlpath = System.Windows.Forms.Application.StartupPath; strwlpath += "\\"; strwlpath += dcm_file_name;
                            // A new proxy is created for the reporting calls.
                            proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_QueryFromDB>();
                            // SC still holds this row's step ID from GenerateFileName at the top
                            // of the loop.
                            proxy.m_lngFetchData3(workitem_reader, ref bodyPartCodeReader, strwlpath, SC, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                            //數據更新內容到檢查表，使檢查表與成像設備對應
                            proxy.m_lngFetchData4(workitem_reader, ref bodyPartCodeReader, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        }
                    }
            }
            catch (System.Exception e)
            {
                // Any exception stops the pass for all remaining rows, which are picked up on the
                // next pass.
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(e.ToString());
            }
        }

        /// <summary>
        /// Runs the converter on the .txt dump to produce the .wl file. Start returns without
        /// waiting for the converter to finish.
        /// </summary>
        public void DumpToDcm(string dump_file_name, string dcm_file_name)
        {
            StringBuilder sb_arg_to_dump = new StringBuilder();
            System.Diagnostics.Process dump_worker = new System.Diagnostics.Process();

            sb_arg_to_dump.Append("-F +ti ");
            // Both paths are quoted so that spaces in them survive as single arguments.
            sb_arg_to_dump.Append("\"" + dump_file_name + "\"");
            sb_arg_to_dump.Append(" ");
            sb_arg_to_dump.Append("\"" + dcm_file_name + "\"");             // .wl for DICOM128

            dump_worker.StartInfo.FileName = _convert_tool_name;
            dump_worker.StartInfo.Arguments = sb_arg_to_dump.ToString();
            // Hide the window of dump2dcm
            dump_worker.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            dump_worker.Start();
        }
        #region 属性声明
        /// <summary>
        /// Reads and writes the same field as ConvertToolName.
        /// </summary>
        public string ConvertToolFileName
        {
            get { return _convert_tool_name; }
            set { _convert_tool_name = value; }
        }


        /// <summary>
        /// generating dcm file
        /// </summary>
        public string GenerateDcmFileName(string dump_file_name)
        {
            // For "MwlDeamon\Cyclare\20100304_12345.txt" this is "20100304_12345.txt".
            string file_name = System.IO.Path.GetFileName(dump_file_name);
            // change the extension of the file_name from .txt to .wl - DICOM128
            string dcm_file_name = file_name.Substring(0, file_name.Length - 4) + ".wl";

            // Stays null when _worklist_dir is null, which makes FetchData skip the conversion.
            string worklist_file_name = null;

            // An empty worklist folder falls back to the folder of the running assembly.
            if (_worklist_dir == "")
                _worklist_dir = System.IO.Path.GetDirectoryName(
                    System.Reflection.Assembly.GetExecutingAssembly().Location);

            // "20100304_12345.wl" combined with "MwlDeamon\Cyclare" gives
            // "MwlDeamon\Cyclare\20100304_12345.wl".
            if (dcm_file_name.Length > 3 && _worklist_dir != null)
                worklist_file_name = System.IO.Path.Combine(_worklist_dir, dcm_file_name);

            return worklist_file_name;
        }
        
        /// <summary>
        /// dump file name
        /// E.g. 20100304_12345.txt
        /// </summary>
        public string GenerateFileName(DataRow workitem_reader)
        {
            // This write to SC is a side effect that FetchData relies on later in the same row.
            SC = workitem_reader["SCHEPROSTEPID"].ToString();
            // A start date that cannot be parsed throws here, and the exception is caught by
            // FetchData's handler.
            DateTime start_datetime = System.Convert.ToDateTime(workitem_reader["SCHEPROSTEPSTARTDATE"].ToString());
            StringBuilder sb = new StringBuilder();
            sb.Append(_dump_dir);
            sb.Append("\\");
            sb.Append(start_datetime.ToString("yyyyMMdd"));
            sb.Append("_");
            sb.Append(workitem_reader["SCHEPROSTEPID"].ToString());
            sb.Append(".txt");     
            // Dump folder "MwlDeamon\Cyclare", start date 2010-03-04 and step ID 12345 give
            // "MwlDeamon\Cyclare\20100304_12345.txt".
            return sb.ToString();
        }
        public string DumpDir
        {
            get { return _dump_dir; }
            set { _dump_dir = value; }
        }

        public string WorklistDir
        {
            get { return _worklist_dir; }
            set { _worklist_dir = value; }
        }
        public string ConvertToolName
        {
            get { return _convert_tool_name; }
            set { _convert_tool_name = value; }
        }
        /// <summary>
        /// Filled only when AllowDisplayMessage is true.
        /// </summary>
        public ListBox DispMsgControl
        {
            get { return _lstbx_for_msg; }
            set { _lstbx_for_msg = value; }
        }
        
        public bool AllowDisplayMessage
        {
            get { return _allow_disp_msg; }
            set { _allow_disp_msg = value; }
        }
        #endregion
    }
}
