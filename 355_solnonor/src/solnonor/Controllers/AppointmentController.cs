/*
 * Looks up a doctor's introduction in the clinic portal database and returns it as a dictionary,
 * logging entry, row count and any exception through the shared WeChat log helper. Rows from
 * K_Product whose AddIP equals the given ID are read, and the first one supplies two entries: the
 * ID mapped to Digest, and the fixed key "擅长" mapped to About. Exceptions are caught and logged,
 * so the caller gets whatever was collected, often an empty dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Data;
using System.EnterpriseServices;

namespace solnonor.Controllers
{
    /// <summary>
    /// 预约检查控制器
    /// </summary>
    public partial class AppointmentController : Controller
    {

        #region 医生简介调用
        /// <summary>
        /// 获取医生简介
        /// </summary>
        /// <param name="p_strDoctorID">医生ID</param>
        /// <returns></returns>
        [AutoComplete()]
        public async Task<Dictionary<string, string>> m_lngGetDoctorIntroduction(string p_strDoctorID)
        {
            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][进入m_lngGetDoctorIntroduction[p_strDoctorID]{0} ", p_strDoctorID), "", "");

            // Created before the try so the catch path still returns it, empty or partly filled.
            Dictionary<string, string> DoctorIntroduction = new Dictionary<string, string>();
            try
            {
                // Columns are read below by position: dr[0] is AddIP, dr[1] is Digest and dr[2] is
                // About. Ordering by ID makes the lowest-ID matching row the one that is used.
                string Sql = "select a.AddIP,a.Digest,a.About from K_Product a where a.AddIP = @Doctor_ID order by a.ID";
                string App_Sqlconn = "server=.;database=clinic_portal;user id=<DB_USER>;pwd=<DB_PASSWORD>";
                using (DataTable drtable = new DataTable())
                {
                    using (SqlConnection connect = new SqlConnection(App_Sqlconn))
                    {
                        connect.Open();//连接数据库
                        SqlCommand sql_execution = new SqlCommand(Sql, connect);
                        sql_execution.Parameters.AddWithValue("@Doctor_ID", p_strDoctorID);
                        await sql_execution.ExecuteNonQueryAsync();
                        using (SqlDataAdapter sda = new SqlDataAdapter(sql_execution))
                        {
                            sda.Fill(drtable);
                        }
                        connect.Close();

                    }
                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][m_lngGetDoctorIntroduction][drtable.Rows.Count]{0} ", drtable.Rows.Count), "", "");
                    if (drtable.Rows.Count > 0)
                    {
                        // Every returned row has the same AddIP, so only the first row passes the
                        // key check and later rows are skipped. For example, three matching rows
                        // still yield exactly two entries.
                        foreach (DataRow dr in drtable.Rows)
                        {
                            if (!DoctorIntroduction.ContainsKey(dr[0].ToString()))
                            {
                                DoctorIntroduction.Add(dr[0].ToString(), dr[1].ToString());
                                // Sits inside the key check, so "擅长" is added at most once per
                                // lookup.
                                DoctorIntroduction.Add("擅长", dr[2].ToString());
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the method then returns normally.
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][Exception][m_lngGetDoctorIntroduction]{0} ", ex.Message), "", "");
            }
            return DoctorIntroduction;

        }

        #endregion
    }
}
