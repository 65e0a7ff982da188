/*
 * Saves the 42-day postpartum follow-up for mother and child inside one COM+ transaction. It first
 * applies the delete, update and insert batches for the mother's records, then the same batches
 * for the child's records. After that it runs one insert, update or delete on the mother's 42-day
 * record, then on the child's, each chosen by its operation type. Every step must return a value
 * above zero; otherwise SetAbort marks the transaction for rollback and that step's code is
 * returned. New record IDs come back through the out arrays and the ref sequence IDs.
 */
using System;
using System.Security.Principal;
using System.EnterpriseServices;

using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule_MCHServer
{
    /// <summary>
    /// 产后42天访问
    /// </summary>
    public partial class clsPregnantManageNewServ : clsMiddleTierBase
    {
        [AutoComplete(true)]
        #region 修改产后42天孕妈妈随访
        /// <summary>
        /// 修改产后42天孕妈妈随访(包括添加，修改，删除)
        /// </summary>
        /// <param name="p_objPrincipal">角色</param>
        /// <param name="p_lngPregDelArr">需要删除的孕妇记录ID集合</param>
        /// <param name="p_objPregUpdateArr">需要修改的孕妇记录集合</param>
        /// <param name="p_objPregInsertArr">需要新增的孕妇记录集合</param>
        /// <param name="p_lngChildDelArr">需要删除的儿童记录ID集合</param>
        /// <param name="p_objChildUpdateArr">需要修改的儿童记录集合</param>
        /// <param name="p_objChildInsertArr">需要新增的儿童记录集合</param>
        /// <param name="p_objPreg42Record">孕妇产后42天随访记录</param>
        /// <param name="p_objChild42Record">儿童产后42天随访记录</param>
        /// <param name="p_intPregOperType">孕妇产后42天记录操作类型：1-新增，2-修改，3-删除</param>
        /// <param name="p_intChildOperType">儿童产后42天记录操作类型：1-新增，2-修改，3-删除</param>
        /// <param name="p_lngPregArr">新增孕妇记录ID</param>
        /// <param name="p_lngChildArr">新增儿童记录ID</param>
        /// <param name="p_lngPreg42SeqId">孕妇产后42天访问记录ID</param>
        /// <param name="p_lngChild42SeqId">儿童产后42天访问记录ID</param>
        /// <returns>大于0表示成功，小于0执行失败</returns>
        public long m_lngSavePostPartum(IPrincipal p_objPrincipal, long[] p_lngPregDelArr, clsPregPostprartum_VO[] p_objPregUpdateArr, clsPregPostprartum_VO[] p_objPregInsertArr
            , long[] p_lngChildDelArr, clsChildPostPrartum_VO[] p_objChildUpdateArr, clsChildPostPrartum_VO[] p_objChildInsertArr, clsPregPostPrartum42_VO p_objPreg42Record
            , clsChildPostPrartum42_VO p_objChild42Record, int p_intPregOperType, int p_intChildOperType
            , out long[] p_lngPregArr, out long[] p_lngChildArr, ref long p_lngPreg42SeqId, ref long p_lngChild42SeqId)
        {
            long m_lngRes = 0;
            // Both out arrays are set to null first, so they are assigned before any early return
            // or exception.
            p_lngPregArr = null;
            p_lngChildArr = null;
            try
            {
                m_lngRes = this.m_lngChangePregPostPartum(p_objPrincipal, p_lngPregDelArr, p_objPregUpdateArr, p_objPregInsertArr, out p_lngPregArr);
                if (m_lngRes <= 0)
                {
                    // Without SetAbort, AutoComplete would commit the writes already made when the
                    // method returns normally, leaving the save half done.
                    ContextUtil.SetAbort();
                    return m_lngRes;
                }

                m_lngRes = this.m_lngChangeChildPostPartum(p_objPrincipal, p_lngChildDelArr, p_objChildUpdateArr, p_objChildInsertArr, out p_lngChildArr);
                if (m_lngRes <= 0)
                {
                    ContextUtil.SetAbort();
                    return m_lngRes;
                }

                // Type 1 inserts the record and writes the new ID into p_lngPreg42SeqId. Type 2
                // updates from the record. Any value other than 1, 2 or 3 runs nothing, so
                // m_lngRes keeps the child batch's positive result and the check below passes.
                switch (p_intPregOperType)
                {
                    case 1:
                        m_lngRes = this.m_lngInsertPregPostPartum42(p_objPrincipal, p_objPreg42Record, out p_lngPreg42SeqId);
                        break;
                    case 2:
                        m_lngRes = this.m_lngUpdatePregPostPartum42(p_objPrincipal, p_objPreg42Record);
                        break;
                    case 3:
                        // The delete uses the sequence ID the caller passed in, not any ID field
                        // of p_objPreg42Record.
                        m_lngRes = this.m_lngDelPregPostPartum42ById(p_objPrincipal, p_lngPreg42SeqId);
                        break;
                }
                if (m_lngRes <= 0)
                {
                    ContextUtil.SetAbort();
                    return m_lngRes;
                }

                // Uses the same 1/2/3 scheme as the mother's record, with p_lngChild42SeqId as the
                // ID that is written on insert and read on delete.
                switch (p_intChildOperType)
                {
                    case 1:
                        m_lngRes = this.m_lngInsertChildPostPartum42(p_objPrincipal, p_objChild42Record, out p_lngChild42SeqId);
                        break;
                    case 2:
                        m_lngRes = this.m_lngUpdateChildPostPartum42(p_objPrincipal, p_objChild42Record);
                        break;
                    case 3:
                        m_lngRes = this.m_lngDelChildPostPartum42ById(p_objPrincipal, p_lngChild42SeqId);
                        break;
                }
                if (m_lngRes <= 0)
                {
                    ContextUtil.SetAbort();
                    return m_lngRes;
                }
                return m_lngRes;
            }
            catch (Exception e) { throw e; }
            finally
            {
                p_lngPregDelArr = null;
                p_objPregUpdateArr = null;
                p_objPregInsertArr = null;

                p_lngChildDelArr = null;
                p_objChildUpdateArr = null;
                p_objChildInsertArr = null;

                p_objPreg42Record = null;
                p_objChild42Record = null;
            }
        }
        #endregion
    }
}
