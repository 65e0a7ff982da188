/*
 * Supplies list-view data as DataTables and describes display columns. m_lngGetData sends SQL to a
 * remote query service. The other two loaders ignore their SQL and search text and build
 * ID/pycode/name tables of generated rows, using m_strMakeRandChars for the pycode. clsColumns_VO
 * holds one column's caption, bound field, alignment and width.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ehr.Base.Gui;

namespace jalmeDor.Ehr.Control
{
    internal class clsDcl_txtListView : clsDomainController_Base
    {

        public long m_lngGetData(string p_strSQL, out DataTable dtbtest)
        {
            // Each call creates a fresh proxy and passes the caller's principal with the raw SQL;
            // the service's return code comes back unchanged.
            Inf_clsCommonQuery l_dclCommonQuery = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
            return l_dclCommonQuery.m_lngGetData(this.objPrincipal, p_strSQL, out dtbtest);
        }

        public long m_lngGetInitData(string p_strSQL, string p_strFindText, int p_intRows, out DataTable dtbtest)
        {
            dtbtest = new DataTable();
            dtbtest.Columns.Add("ID");
            dtbtest.Columns.Add("pycode");
            dtbtest.Columns.Add("name");

            // Rows follow the loop index: 3 gives IDs 0–2 named 数据0 to 数据2, each with a
            // five-letter pycode; zero or negative yields an empty table that still has its
            // columns.
            for (int i = 0; i < p_intRows; i++)
            {
                dtbtest.Rows.Add(i, m_strMakeRandChars(5), "数据" + i.ToString());
            }

            return 1;
        }

        public long m_lngGetSubData(string p_strSQL, string p_strFindText, out DataTable dtbtest)
        {
            dtbtest = new DataTable();
            dtbtest.Columns.Add("ID");
            dtbtest.Columns.Add("pycode");
            dtbtest.Columns.Add("name");

            // Always builds 30000 rows in the same shape, whatever the inputs.
            for (int i = 0; i < 30000; i++)
            {
                dtbtest.Rows.Add(i, m_strMakeRandChars(5), "数据" + i.ToString());
            }

            return 1;
        }

        /// <summary>
        /// 生成随机字符串
        /// </summary>
        /// <param name="pwdlen">待返回的字符数</param>
        /// <returns></returns>
        public string m_strMakeRandChars(int pwdlen)
        {
            int i;
            string CharBase = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            string pwd = "";
            Random r = new Random();
            for (i = 0; i < pwdlen; i++)
            {
                // Next(26) returns 0–25, so every character is A–Z; a pwdlen of zero or less
                // returns an empty string.
                int rand = r.Next(CharBase.Length);
                pwd = pwd + CharBase[rand];
            }
            return pwd;
        }
    }

    [Serializable]
    public class clsColumns_VO
    {
        public string Text = "";

        public string FieldName = "";

        /// <summary>
        /// Default enum value, HorizontalAlignment.Left.
        /// </summary>
        public HorizontalAlignment TextAlign = new HorizontalAlignment();

        /// <summary>
        /// 列宽
        /// </summary>
        public int Width = 60;
        public float m_floWidth = 60;
        /// <summary>
        /// Sets Width only; m_floWidth keeps its initial 60.
        /// </summary>
        public clsColumns_VO(string p_Text, string p_FieldName, HorizontalAlignment p_TextAlign, int p_width)
        {
            this.Text = p_Text;
            this.FieldName = p_FieldName;
            this.TextAlign = p_TextAlign;
            this.Width = p_width;
        }
    }
}
