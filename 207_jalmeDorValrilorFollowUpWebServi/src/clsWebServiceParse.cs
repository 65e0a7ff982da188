/*
 * Holds the static field-name lists that clsCommon passes to JsonConvert.GetDataTable when reading
 * a request's userInfo and condition tables.
 */
using System.Web;
using System.Data.SqlClient;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Valrilor.FollowUpWebService.Ctl
{
    /// <summary>
    /// WebService参数的解析
    /// </summary>
    public class clsWebServiceParse
    {
        public clsWebServiceParse()
        {
        }

        public static string[] userInfo = { "userName", "password" };
        public static string[] condition = { "beginTime", "endTime", "rowAmount" };
    }
}
