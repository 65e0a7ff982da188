using System;
using System.Windows.Forms;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Lis.Base.Gui
{
    public  class clsLisCustomGroupLogin
    {
        /// <summary>
        /// 医院自定义组集合
        /// </summary>
        static clsLISCustomGroup_VO[] m_objLISCustomGroupArr;


        public static long GroupLogin(string p_strHjalririaID, out clsLISCustomGroup_VO p_objLISCustomGroup)
        {
            p_objLISCustomGroup = null;
            m_mthGetLISCustomGroupInfo(p_strHjalririaID);
            frmCustomGroupLogin l_objForm = new frmCustomGroupLogin();
            l_objForm.m_objLISCustomGroupArr = m_objLISCustomGroupArr;
            DialogResult l_dr = l_objForm.ShowDialog();
            // Only OK yields the chosen group and 1; any other dialog result returns 0 with the
            // group left null.
            if (l_dr == DialogResult.OK)
            {
                p_objLISCustomGroup = l_objForm.m_objLISCustomGroup;
                return 1;
            }
            return 0;

        }

        /// <summary>
        /// 获取医院自定义组信息
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        private static void m_mthGetLISCustomGroupInfo(string p_strHjalririaID)
        {
            // The groups are fetched once and kept for the life of the process, and later calls
            // reuse them whatever hjalriria ID they pass. A thrown error is only logged, so the
            // dialog may still open without groups.
            if (m_objLISCustomGroupArr == null)
            {
                try
                {

                    clsDcl_LisCommon l_objOS = new clsDcl_LisCommon();
                    l_objOS.m_lngQueryLISCustomGroupInfo(p_strHjalririaID, out m_objLISCustomGroupArr);


                }
                catch (Exception ex)
                {
                    clsLogText l_objLog = new clsLogText ();
                    l_objLog.LogDetailError (ex,false);
                }

            }
        }

    }
}
