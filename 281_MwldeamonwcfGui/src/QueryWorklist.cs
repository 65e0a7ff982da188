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
    class QueryWorklist
    {
        private string _dump_dir;

        /// <summary>
        /// Holds the step id of the last row named by GenerateFileName and is overwritten for every
        /// row.
        /// </summary>
        public string SC1 = null;

        public QueryWorklist()
        {
        }

        public string DumpDir
        {
            get { return _dump_dir; }
            set { _dump_dir = value; }
        }

        /// <summary>
        /// fetch data from database
        /// </summary>
        public void FetchData()
        {
            // One service call returns both the work items and the body-part codes of all of them;
            // each row is written with the codes of its own step.
            try
            {
                MwlMappingBase mwl_src_mapping = new MwlMapping_GE_DX();
                DataTable workitem_reader = new DataTable();
                DataTable bodyPartCodeReader = new DataTable();
                Inf_clsMwldeamon_Svc proxy = null;
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMwldeamon_Svc>();
                proxy.m_lngFetchData(out workitem_reader, out bodyPartCodeReader, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                if (workitem_reader == null || workitem_reader.Rows.Count == 0)
                    return;

                for (int i = 0; i < workitem_reader.Rows.Count; i++)
                {
                    DataRow row = workitem_reader.Rows[i];
                    // dump generation
                    string dump_file_name = GenerateFileName(row);

                    // if the file exists, then do nothing
                    // we do NOT generate the file ever again!
                    if (System.IO.File.Exists(dump_file_name))
                    {
                        continue;
                    }

                    // clear the body part code
                    mwl_src_mapping.ClearBodyPartCode();
                    // A row is written only when the body-part table is non-null. Otherwise no
                    // file is created, and the row is tried again on the next pass.
                    if (null != bodyPartCodeReader)
                    {
                        for (int j = 0; j < bodyPartCodeReader.Rows.Count; j++)
                        {
                            if (bodyPartCodeReader.Rows[j]["SCHEPROSTEPID"].ToString() != row["SCHEPROSTEPID"].ToString())
                                continue;
                            mwl_src_mapping.AddBodyPartCode(bodyPartCodeReader.Rows[j]["CODE_VALUE"].ToString());
                        }
                        mwl_src_mapping.WriteDataReadToFile(dump_file_name, row);
                    }
                }

                if (proxy != null)
                {
                    proxy = null;
                }
            }
            catch (System.Exception e)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // Any exception ends the pass. Rows after the failing one wait for the next call,
                // and files already written are skipped then because they exist.
                objLog.LogError(e.ToString());
            }
        }

        
        /// <summary>
        /// dump file name
        /// E.g. 20100304_12345.txt
        /// </summary>
        private string GenerateFileName(DataRow workitem_reader)
        {
            // Convert.ToDateTime parses with the current culture and throws on a blank or
            // unreadable date, which ends the whole pass in FetchData.
            DateTime start_datetime = System.Convert.ToDateTime(workitem_reader["SCHEPROSTEPSTARTDATE"].ToString());
            StringBuilder sb = new StringBuilder();
            // With DumpDir unset nothing is appended here, so the name starts with a backslash and
            // points at the root of the current drive.
            sb.Append(_dump_dir );
            sb.Append("\\");
            sb.Append(start_datetime.ToString("yyyyMMdd"));
            sb.Append("_");
            sb.Append(workitem_reader["SCHEPROSTEPID"].ToString());

            SC1 = workitem_reader["SCHEPROSTEPID"].ToString();
            sb.Append(".txt");
            return sb.ToString();
        }
        
    }

}
