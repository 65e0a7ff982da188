/*
 * Loads one resident's chronic-disease data through a domain object and keeps the results in
 * internal fields for callers in the same assembly. m_mthGetChroniceMain fills m_CurrentChrMain
 * from an inhabitant id it is given. m_mthGetMemberInfo fills m_objCurrentIn, and the five history
 * loaders read the inhabitant id from it, so it must succeed first or they do nothing. Each
 * history loader asks the domain for one disease's visit records. When the domain call returns
 * zero or less, the loader shows a warning and leaves its list as it was; otherwise it empties the
 * list and refills it.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 说明：社区慢病病历录入控制层
    /// 摘要：
    /// 修改时间：2010-11-08
    /// </summary>
    public class clsCtl_ChroniceRecord : jalmeDor.Base.Gui.clsController_Base
    {
        #region 字段

        /// <summary>
        /// 视图
        /// </summary>
        private ctlInhabitantHealthRecords m_objView;

        /// <summary>
        /// 领域
        /// </summary>
        private clsDcl_ChroniceRecord m_objDomain;

        /// <summary>
        /// 慢病主记录
        /// </summary>
        internal List<clsChroniceMain_VO> m_CurrentChrMain;

        /// <summary>
        /// 当前存储的居民的信息
        /// </summary>
        internal clsChrInBasInfo m_objCurrentIn;
        /// <summary>
        /// 高血压记录表
        /// </summary>
        internal List<clsGXYVisitRecordVO> m_lstGXYVisitRecord_VO;
        /// <summary>
        /// 糖尿病记录表
        /// </summary>
        internal List<clsTNBVisitRecordVO> m_lstTNBVisitRecord_VO;
        /// <summary>
        /// 冠心病记录表
        /// </summary>
        internal List<clsGXBVisitRecordVO> m_lstGXBVisitRecord_VO;
        /// <summary>
        /// 肿瘤患者记录表
        /// </summary>
        internal List<clsZLVisitRecordVO> m_lstZLVisitRecord_VO;
        /// <summary>
        /// 肾病患者记录表
        /// </summary>
        internal List<clsNCZVisitRecordVO> m_lstNCZVisitRecord_VO;
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_ChroniceRecord()
        {
            // The domain object is created here and never replaced, so every loader below can call
            // it without a null check.
            m_objDomain = new clsDcl_ChroniceRecord();
            // m_CurrentChrMain stays null until m_mthGetChroniceMain runs with a non-empty id, so
            // readers must allow for null as well as an empty list.
            m_CurrentChrMain = null;
        }

        #endregion

        #region 方法

        #region 获取慢病主记录

        /// <summary>
        /// 获取慢病主记录
        /// </summary>
        /// <param name="m_inhabitantid_chr"></param>
        public void m_mthGetChroniceMain(string m_inhabitantid_chr)
        {
            // A null or empty id returns at once and leaves m_CurrentChrMain as it was, which may
            // be null or the previous resident's records.
            if (string.IsNullOrEmpty(m_inhabitantid_chr))
                return;
            // A new list is made before the domain call, so on a failed or empty lookup the field
            // is an empty list rather than null. Any reference a caller kept to the old list still
            // holds the old records.
            this.m_CurrentChrMain = new List<clsChroniceMain_VO>();
            clsChroniceMain_VO[] arrVO;
            long lngRes = m_objDomain.m_lngGetChroniceMain(m_inhabitantid_chr, out arrVO);
            // Records are copied only when the result is positive and the array has items; for
            // example, a result of 1 with a zero-length array leaves the list empty.
            if (lngRes > 0 && arrVO != null && arrVO.Length > 0)
                this.m_CurrentChrMain.AddRange(arrVO);
        }

        #endregion
        #region 获取居民基本信息

        /// <summary>
        /// 获取居民基本信息
        /// </summary>
        /// <param name="p_strInhabitantId"></param>
        internal void m_mthGetMemberInfo(string p_strInhabitantId)
        {
            // The out argument writes straight into m_objCurrentIn, so the domain's output lands
            // in the field before the result is checked.
            if (m_objDomain.m_lngGetInhBaseInfo(p_strInhabitantId, out m_objCurrentIn) <= 0)
            {
                MessageBox.Show("获取慢病居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Clearing the field on failure makes every history loader below return early, so
                // no history from a previous resident is fetched under a failed lookup.
                m_objCurrentIn = null;
            }
        }
        #endregion
        #region 高血压--历史记录

        /// <summary>
        /// 高血压--历史记录
        /// </summary>
        internal void m_mthGetGXYVisitRecord()
        {
            // There is no inhabitant id to query until m_mthGetMemberInfo has succeeded, so the
            // method does nothing before that.
            if (m_objCurrentIn == null)
                return;
            clsGXYVisitRecordVO[] arrTmp = null;
            // On failure the method returns before the list is touched, so the list keeps the
            // records of the last successful load.
            if (m_objDomain.m_lngGetGXYVisitRecord(m_objCurrentIn.m_strInhabitantID, out arrTmp) <= 0)
            {
                MessageBox.Show("获取高血压历史记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // After a successful call the list is emptied even if no records came back. A list
            // that was never created stays null, so callers must handle both null and empty.
            if (m_lstGXYVisitRecord_VO != null)
                m_lstGXYVisitRecord_VO.Clear();
            if (arrTmp != null)
            {
                int inttmp = arrTmp.Length;
                if (inttmp > 0)
                {
                    // The list is made on first use and cleared in place above after that, so
                    // any reference already taken to it sees the new records.
                    if (m_lstGXYVisitRecord_VO == null)
                        m_lstGXYVisitRecord_VO = new List<clsGXYVisitRecordVO>();
                    m_lstGXYVisitRecord_VO.AddRange(arrTmp);
                }
            }
        }
        #endregion
        #region 糖尿病--历史记录

        /// <summary>
        /// 糖尿病--历史记录
        /// </summary>
        internal void m_mthGetTNBVisitRecord()
        {
            if (m_objCurrentIn == null)
                return;
            clsTNBVisitRecordVO[] arrTmp = null;
            // Works like the hypertension loader: a failed call keeps the old diabetes list, and a
            // successful one empties it and then adds any records returned.
            if (m_objDomain.m_lngGetTNBVisitRecord(m_objCurrentIn.m_strInhabitantID, out arrTmp) <= 0)
            {
                MessageBox.Show("获取糖尿病历史记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (m_lstTNBVisitRecord_VO != null)
                m_lstTNBVisitRecord_VO.Clear();
            if (arrTmp != null)
            {
                int inttmp = arrTmp.Length;
                if (inttmp > 0)
                {
                    // The list is created only when the first non-empty result arrives, and later
                    // loads clear and reuse the same instance.
                    if (m_lstTNBVisitRecord_VO == null)
                        m_lstTNBVisitRecord_VO = new List<clsTNBVisitRecordVO>();
                    m_lstTNBVisitRecord_VO.AddRange(arrTmp);
                }
            }
        }
        #endregion
        #region 冠心病--历史记录

        /// <summary>
        /// 冠心病--历史记录
        /// </summary>
        internal void m_mthGetGXBVisitRecord()
        {
            if (m_objCurrentIn == null)
                return;
            clsGXBVisitRecordVO[] arrTmp = null;
            // Works like the other loaders: a failed call keeps the old coronary list, and a
            // successful one empties it and then adds the records.
            if (m_objDomain.m_lngGetGXBVisitRecord(m_objCurrentIn.m_strInhabitantID, out arrTmp) <= 0)
            {
                MessageBox.Show("获取冠心病历史记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (m_lstGXBVisitRecord_VO != null)
                m_lstGXBVisitRecord_VO.Clear();
            if (arrTmp != null)
            {
                int inttmp = arrTmp.Length;
                if (inttmp > 0)
                {
                    if (m_lstGXBVisitRecord_VO == null)
                        m_lstGXBVisitRecord_VO = new List<clsGXBVisitRecordVO>();
                    m_lstGXBVisitRecord_VO.AddRange(arrTmp);
                }
            }
        }
        #endregion
        #region 肿瘤患者--历史记录

        /// <summary>
        /// 肿瘤患者--历史记录
        /// </summary>
        internal void m_mthGetZLVisitRecord()
        {
            if (m_objCurrentIn == null)
                return;
            clsZLVisitRecordVO[] arrTmp = null;
            // Works like the other loaders for the tumour visit list: it returns on failure, and
            // on success it clears and refills the list.
            if (m_objDomain.m_lngGetZLVisitRecord(m_objCurrentIn.m_strInhabitantID, out arrTmp) <= 0)
            {
                MessageBox.Show("获取肿瘤历史记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (m_lstZLVisitRecord_VO != null)
                m_lstZLVisitRecord_VO.Clear();
            if (arrTmp != null)
            {
                int inttmp = arrTmp.Length;
                if (inttmp > 0)
                {
                    if (m_lstZLVisitRecord_VO == null)
                        m_lstZLVisitRecord_VO = new List<clsZLVisitRecordVO>();
                    m_lstZLVisitRecord_VO.AddRange(arrTmp);
                }
            }
        }
        #endregion
        #region 肾病患者--历史记录

        /// <summary>
        /// 肾病患者--历史记录
        /// </summary>
        internal void m_mthGetNCZVisitRecord()
        {
            if (m_objCurrentIn == null)
                return;
            clsNCZVisitRecordVO[] arrTmp = null;
            // Works like the other loaders for the kidney-disease visit list: a result of zero or
            // less shows the warning and keeps the previous records.
            if (m_objDomain.m_lngGetNCZVisitRecord(m_objCurrentIn.m_strInhabitantID, out arrTmp) <= 0)
            {
                MessageBox.Show("获取肿瘤历史记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (m_lstNCZVisitRecord_VO != null)
                m_lstNCZVisitRecord_VO.Clear();
            if (arrTmp != null)
            {
                int inttmp = arrTmp.Length;
                if (inttmp > 0)
                {
                    if (m_lstNCZVisitRecord_VO == null)
                        m_lstNCZVisitRecord_VO = new List<clsNCZVisitRecordVO>();
                    m_lstNCZVisitRecord_VO.AddRange(arrTmp);
                }
            }
        }
        #endregion
        #endregion
    }
}
