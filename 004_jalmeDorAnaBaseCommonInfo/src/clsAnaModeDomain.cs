/*
 * Supplies the anesthesia mode list from one shared, lazily created instance and loads it into
 * Windows Forms controls. m_lstGetAnaMode loads the array once and keeps it on the instance. It
 * reads from the base info service when the database is available and from the "AnaMode" cache
 * otherwise. All three m_mthInitAnaMode overloads read through it. A null result is not kept, so
 * the next call tries to load again.
 */
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
using com.obsania.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.Base.Utility;

namespace jalmeDor.Ana.Base.CommonInfo
{
    public class clsAnaModeDomain
    {
        /// <summary>
        /// The shared instance, created on the first GetInstance call and returned by every later
        /// call.
        /// </summary>
        private static  clsAnaModeDomain m_instance;
        /// <summary>
        /// Stays null until a load yields an array; from then on that same array is returned
        /// without another service or cache read.
        /// </summary>
        private clsAnaModeValue[] m_lstAnaMode;

        private clsAnaModeDomain()
        {
        }

        public static clsAnaModeDomain GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new clsAnaModeDomain();
            }
            return m_instance;
        }

        /// <summary>
        /// 实时获得麻醉方式
        /// </summary>
        public clsAnaModeValue[] m_lstGetAnaMode()
        {
            if (m_lstAnaMode == null)
            {
                if (clsDBConnectionManager.IsDBAvailable)
                {
                    Inf_clsBaseInfoSvc s_objClient = clsServiceProxyFactory.Create<Inf_clsBaseInfoSvc>();
                    try
                    {
                        // The return code is not checked; whatever array the service writes into
                        // m_lstAnaMode is kept as the result.
                        long s_lngRes = s_objClient.m_lngGetAnaMode( out m_lstAnaMode);
                    }
                    catch
                    {
                    }
                    finally
                    {
                        if (s_objClient != null)
                        { s_objClient = null; }
                    }
                }
                else
                {
                    // Offline path: the cast requires that the "AnaMode" cache's DataSource holds
                    // a clsAnaModeValue[].
                    CacheManager p_objCacheManager = CacheFactory.GetCacheManager("AnaMode");
                    if (p_objCacheManager != null && p_objCacheManager.DataSource != null)
                    {
                        m_lstAnaMode = (clsAnaModeValue[])p_objCacheManager.DataSource;
                    }
                }
            }
            return m_lstAnaMode;
        }
        /// <summary>
        /// 初始化麻醉方式
        /// </summary>
        public void  m_mthInitAnaMode(DataGridViewComboBoxColumn p_cln)
        {
            clsAnaModeValue[] llb_strAnaMode = m_lstGetAnaMode();
            // Items are cleared even when no modes are available, so the column ends up empty
            // instead of keeping earlier entries.
            p_cln.Items.Clear();
            if (llb_strAnaMode != null)
            {
                int s_intCount = llb_strAnaMode.Length;
                clsAnaModeValue s_objValue = null;
                // A leading empty item lets the user choose no mode; with three modes the column
                // holds four items.
                p_cln.Items.Add("");
                for (int s_intRow = 0; s_intRow < s_intCount; s_intRow++)
                {
                    s_objValue = llb_strAnaMode[s_intRow];
                    p_cln.Items.Add(s_objValue.strModeName);
                }
            }
        }

        /// <summary>
        /// Same filling as the grid column overload, applied to a ComboBox.
        /// </summary>
        public void m_mthInitAnaMode(ComboBox p_cln)
        {
            clsAnaModeValue[] llb_strAnaMode = m_lstGetAnaMode();
            p_cln.Items.Clear();
            if (llb_strAnaMode != null)
            {
                int s_intCount = llb_strAnaMode.Length;
                clsAnaModeValue s_objValue = null;
                p_cln.Items.Add("");
                for (int s_intRow = 0; s_intRow < s_intCount; s_intRow++)
                {
                    s_objValue = llb_strAnaMode[s_intRow];
                    p_cln.Items.Add(s_objValue.strModeName);
                }
            }
        }

        /// <summary>
        /// Adds one node per mode, with the mode object in Tag, under the first root node, so the
        /// tree must already have a root. Existing children are not cleared, so a second call adds
        /// the modes again.
        /// </summary>
        public void m_mthInitAnaMode(TreeView p_trvList)
        {
            clsAnaModeValue[] llb_strAnaMode = m_lstGetAnaMode();
            if (llb_strAnaMode != null)
            {
                TreeNode llb_Node = null;

                for (int i = 0; i < llb_strAnaMode.Length; i++)
                {
                    llb_Node = new TreeNode();
                    llb_Node.Tag = llb_strAnaMode[i];
                    llb_Node.Text = llb_strAnaMode[i].strModeName;
                    p_trvList.Nodes[0].Nodes.Add(llb_Node);
                }
            }
        }

    }
}
