/*
 * Supplies DataTables with ID, pycode and name columns for a list view. One method forwards a
 * query to the hjalriria manager service. The other two build the table in memory and fill the
 * pycode column from the random-letter helper.
 */
using System;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ana.Control.Gui
{
    class clsDcl_txtListView : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Sends the query text as given, with the base principal and the current hjalriria ID, and
        /// returns the service's result code.
        /// </summary>
        public long m_lngGetData(string p_strSQL, out System.Data.DataTable dtbtest)
        {
            return clsServiceProxyFactory.Create<Inf_clsHjalririaManagerService>().m_lngGetData(objPrincipal, p_strSQL, out dtbtest,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Builds the table without calling the service and always returns 1. When p_intRows is
        /// zero or below, the table has the three columns and no rows.
        /// </summary>
        public long m_lngGetInitData(string p_strSQL, string p_strFindText, int p_intRows, out System.Data.DataTable dtbtest)
        {
            dtbtest = new System.Data.DataTable();
            dtbtest.Columns.Add("ID");
            dtbtest.Columns.Add("pycode");
            dtbtest.Columns.Add("name");
            for (int i = 0; i < p_intRows; i++)
            {
                // Row i holds i as ID, five random capital letters as pycode, and 数据 followed by i
                // as name, so row 3 is named 数据3.
                dtbtest.Rows.Add(i, m_strMakeRandChars(5), "数据" + i.ToString());
            }

            return 1;
        }

        public long m_lngGetSubData(string p_strSQL, string p_strFindText,out System.Data.DataTable dtbtest)
        {
                 dtbtest = new System.Data.DataTable();
                dtbtest.Columns.Add("ID");
                dtbtest.Columns.Add("pycode");
                dtbtest.Columns.Add("name");
                // Always fills exactly 30000 rows, with IDs 0 through 29999, in the same layout as
                // m_lngGetInitData.
                for (int i = 0; i < 30000; i++)
                {
                    dtbtest.Rows.Add(i, m_strMakeRandChars(5), "数据" + i.ToString());   
                }

            return 1;
        }

        /// <summary> 
        /// 随机生成几位英文字母 
        /// </summary> 
        /// <param name="pwdlen">生成的长度</param> 
        public string m_strMakeRandChars(int pwdlen)
        {
            string pwdchars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";//字符库 
            string tmpstr = "";
            int iRandNum;
            System.Random rnd = new Random();
            // Each pass picks one of the 26 letters in pwdchars independently, so the result has
            // pwdlen capital letters; a pwdlen of 0 or below returns an empty string.
            for (int i = 0; i < pwdlen; i++)
            {
                iRandNum = rnd.Next(pwdchars.Length);
                tmpstr += pwdchars[iRandNum].ToString();
            }
            return tmpstr;
        }
    }
}
