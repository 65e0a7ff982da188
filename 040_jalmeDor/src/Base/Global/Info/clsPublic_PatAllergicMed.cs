/*
 * Client-side helper for patient drug-allergy records: the query service reads allergy lists and
 * checks, and the execute service inserts, updates and deletes records. The constructor loads the
 * negative-test date range into CheckDate_Start and CheckDate_End. For the ThreeUp derive version
 * it also computes a cutoff 72 hours before the database time. Every service call adds the global
 * hjalriria ID, logs and swallows exceptions, and returns the service's result code, which stays 0
 * when the call throws. m_strGetPatAllergicMed turns the record list into a display string, and
 * m_lngSavePatAllergicMed looks up an existing sequence ID to choose between insert and update.
 */
using System;
using System.Collections.Generic;
using System.Text;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.Global.Info
{
    /// <summary>
    /// 病人过敏药物公用方法
    /// </summary>
    public class clsPublic_PatAllergicMed
    {
        /// <summary>
        /// Both range bounds stay DateTime.MinValue if the constructor's service call throws.
        /// </summary>
        private DateTime m_dtCheckDate_Start = DateTime.MinValue;
        /// <summary>
        /// 阴性适用时间范围--开始日期
        /// </summary>
        public DateTime CheckDate_Start
        {
            get { return m_dtCheckDate_Start; }
        }
        private DateTime m_dtCheckDate_End = DateTime.MinValue;
        /// <summary>
        /// 阴性适用时间范围--结束日期
        /// </summary>
        public DateTime CheckDate_End
        {
            get { return m_dtCheckDate_End; }
        }
        /// <summary>
        /// Cutoff passed to the queries that take no dates and to the save lookup. It stays
        /// DateTime.MinValue unless the ThreeUp derive version is active.
        /// </summary>
        private DateTime m_dtInvalidDate = DateTime.MinValue;
        /// <summary>
        /// 初始化
        /// </summary>
        public clsPublic_PatAllergicMed()
        {
            Inf_clsSvc_PatAllergicMed_Qeury clsService = null;
            try
            {
                clsService = (Inf_clsSvc_PatAllergicMed_Qeury)clsServiceProxyFactory.Create<Inf_clsSvc_PatAllergicMed_Qeury>();
                // Written through out parameters straight into the backing fields of
                // CheckDate_Start and CheckDate_End.
                clsService.m_lngGetCheckDate(out m_dtCheckDate_Start, out m_dtCheckDate_End);
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(Global.Data.enmDeriveVersion.ThreeUp))
                {
                    clsGetCurrentTime obj = new clsGetCurrentTime();
                    DateTime dtTmp = obj.m_dtmDateTimeNowFromDB();
                    // Example: if the database time is 10:00 on some day, the cutoff is 10:00
                    // three days earlier. If reading that time throws, the date range is already
                    // set but the cutoff stays DateTime.MinValue.
                    m_dtInvalidDate = dtTmp.AddHours(-72);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_PatAllergicMed_Qeury)操作异常，" + objEx.Message);
            }
            finally
            {
                if (clsService != null)
                    clsService = null;
            } 
        }
        /// <summary>
        /// 指定病人过敏药物集
        /// </summary>
        /// <param name="p_strPatientId">病人标识符（门诊号、住院号、病人ID）</param>
        /// <param name="p_objVOArr">病人过敏药物值对象数组（排除一定时间范围以外的记录）</param>
        /// <returns>大于零：成功；等于零：执行过程中没有异常，但是被核心服务判定没有执行；小于零：执行过程中出错或者抛出异常</returns>
        public long m_lngGetPatAllergicMed(string p_strPatientId, out clsVO_PatAllergicMed[] p_objVOArr)
        {
            // Stays null unless the service assigns it, for example when the call throws;
            // m_strGetPatAllergicMed checks for that.
            p_objVOArr = null;
            long lngRes = 0;
            Inf_clsSvc_PatAllergicMed_Qeury clsService = null;
            try
            {
                clsService = (Inf_clsSvc_PatAllergicMed_Qeury)clsServiceProxyFactory.Create<Inf_clsSvc_PatAllergicMed_Qeury>();
                lngRes = clsService.m_lngGetPatAllergicMed(p_strPatientId, m_dtInvalidDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objVOArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_PatAllergicMed_Qeury)操作异常，" + objEx.Message);
            }
            finally
            {
                if (clsService != null)
                    clsService = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 病人过敏药物指定给出药品是否过敏
        /// </summary>
        /// <param name="p_strPatientId">病人标识符（门诊号、住院号、病人ID）</param>
        /// <param name="p_strMedStdId">给出药品标准ID</param>
        /// <param name="p_intResult">药物过敏结果（返回 -1表示确定过敏，0表示一定时间内做过阴性试验，不过敏，1表示阳性试验，不过敏）</param>
        /// <returns>大于零：成功；等于零：执行过程中没有异常，但是被核心服务判定没有执行；小于零：执行过程中出错或者抛出异常</returns>
        public long m_lngIsPatAllergic(string p_strPatientId, string p_strMedStdId, out int p_intResult)
        {
            // p_intResult stays 0 if the call throws. The return code is also 0 in that case, so
            // check it before using the result.
            p_intResult = 0;
            long lngRes = 0;
            Inf_clsSvc_PatAllergicMed_Qeury clsService = null;
            try
            {
                clsService = (Inf_clsSvc_PatAllergicMed_Qeury)clsServiceProxyFactory.Create<Inf_clsSvc_PatAllergicMed_Qeury>();
                lngRes = clsService.m_lngIsPatAllergic(p_strPatientId, p_strMedStdId, m_dtInvalidDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_intResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_PatAllergicMed_Qeury)操作异常，" + objEx.Message);
            }
            finally
            {
                if (clsService != null)
                    clsService = null;
            }
            return lngRes;  
        }
        /// <summary>
        /// 病人过敏药物指定给出药品是否过敏
        /// </summary>
        /// <param name="p_strPatientId">病人标识符（门诊号、住院号、病人ID）</param>
        /// <param name="p_strMedStdId">给出药品标准ID</param>
        /// <param name="p_dtStartDate">检查起始日期</param>
        /// <param name="p_dtEndDate">检查终止日期</param>
        /// <param name="p_intResult">药物过敏结果（返回 -1表示确定过敏，0表示一定时间内做过阴性试验，不过敏，1表示阳性试验，不过敏）</param>
        /// <returns>大于零：成功；等于零：执行过程中没有异常，但是被核心服务判定没有执行；小于零：执行过程中出错或者抛出异常</returns>
        public long m_lngIsPatAllergic(string p_strPatientId, string p_strMedStdId, DateTime p_dtStartDate, DateTime p_dtEndDate, out int p_intResult)
        {
            p_intResult = 0;
            long lngRes = 0;
            Inf_clsSvc_PatAllergicMed_Qeury clsService = null;
            try
            {
                clsService = (Inf_clsSvc_PatAllergicMed_Qeury)clsServiceProxyFactory.Create<Inf_clsSvc_PatAllergicMed_Qeury>();
                // Only p_dtStartDate is forwarded, in the position that m_dtInvalidDate takes in
                // the overload without dates.
                lngRes = clsService.m_lngIsPatAllergic(p_strPatientId, p_strMedStdId, p_dtStartDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_intResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_PatAllergicMed_Qeury)操作异常，" + objEx.Message);
            }
            finally
            {
                if (clsService != null)
                    clsService = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 指定病人是否过敏
        /// </summary>
        /// <param name="p_strPatientId">病人标识符（门诊号、住院号、病人ID）</param>
        /// <param name="p_dictMedStdId">药品集</param>
        /// <param name="p_dtStartDate">检查起始日期</param>
        /// <param name="p_dtEndDate">检查终止日期</param>
        /// <returns>大于零：成功；等于零：执行过程中没有异常，但是被核心服务判定没有执行；小于零：执行过程中出错或者抛出异常</returns>
        public long m_lngIsPatAllergic(string p_strPatientId, ref Dictionary<string, int> p_dictMedStdId, DateTime p_dtStartDate, DateTime p_dtEndDate)
        {
            long lngRes = 0;
            Inf_clsSvc_PatAllergicMed_Qeury clsService = null;
            try
            {
                clsService = (Inf_clsSvc_PatAllergicMed_Qeury)clsServiceProxyFactory.Create<Inf_clsSvc_PatAllergicMed_Qeury>();
                // The dictionary is passed by ref, so the service may fill its values or replace
                // it. As in the overload above, only the start date is forwarded.
                lngRes = clsService.m_lngIsPatAllergic(p_strPatientId, ref p_dictMedStdId, p_dtStartDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_PatAllergicMed_Qeury)操作异常，" + objEx.Message);
            }
            finally
            {
                if (clsService != null)
                    clsService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 读取病人过敏药物
        /// </summary>
        /// <param name="p_strPatientId">病人标识符（门诊号、住院号、病人ID）</param>
        /// <returns></returns>
        public string m_strGetPatAllergicMed(string p_strPatientId)
        {
            string strRes = string.Empty;
            clsVO_PatAllergicMed[] objVOArr = null;
            // The return code is ignored; only a non-null array is formatted.
            this.m_lngGetPatAllergicMed(p_strPatientId, out objVOArr);
            if (objVOArr != null)
            {
                // lstTmp holds the medicine IDs already written, so each medicine appears once,
                // taken from its first record whose result is -1 or 1.
                List<string> lstTmp = new List<string>();
                StringBuilder sbTmp = new StringBuilder(256);
                string strTmp = string.Empty;
                foreach (clsVO_PatAllergicMed objVO in objVOArr)
                {
                    if (lstTmp.Contains(objVO.m_strAllergicMedId))
                    {
                        continue;
                    }
                    else
                    {
                        strTmp = string.Empty;
                        // A result of -1 is shown as (+) and 1 as (-). Any other result, such as
                        // 0, leaves strTmp empty, and the record is skipped without marking its
                        // ID.
                        if (objVO.m_intResult == -1)
                        {
                            strTmp = "(+)";
                        }
                        else if (objVO.m_intResult == 1)
                        {
                            if (clsGlobalValueTool.m_blnDeriveVersionChecking(Global.Data.enmDeriveVersion.ThreeUp))
                            {
                                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0209", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                                {
                                    strTmp = "(-)";
                                }
                                else
                                {
                                    strTmp = "(-)";
                                }
                            }
                            else
                            {
                                strTmp = "(-)";
                            }
                        }
                        if (strTmp != string.Empty)
                        {
                            // Example: records A with -1 and B with 1 build "A(+)、B(-)、" here.
                            sbTmp.Append(objVO.m_strAllergicMedName).Append(strTmp).Append("、");
                            lstTmp.Add(objVO.m_strAllergicMedId); 
                        }
                    }
                }
                // Trim and then TrimEnd drop the final separator, giving "A(+)、B(-)". An array
                // with no -1 or 1 entries yields an empty string.
                strRes = sbTmp.ToString().Trim().TrimEnd('、');
            }
            return strRes;
        }
        /// <summary>
        /// 保存病人过敏药物
        /// </summary>
        /// <param name="p_objVO">病人过敏药物值对象</param>
        /// <returns>大于零：成功；等于零：执行过程中没有异常，但是被核心服务判定没有执行；小于零：执行过程中出错或者抛出异常</returns>
        public long m_lngSavePatAllergicMed(clsVO_PatAllergicMed p_objVO)
        {
            long lngRes = 0;
            string strSeqId = string.Empty;
            Inf_clsSvc_PatAllergicMed_Qeury clsSerivece = null;
            try
            {
                clsSerivece = (Inf_clsSvc_PatAllergicMed_Qeury)clsServiceProxyFactory.Create<Inf_clsSvc_PatAllergicMed_Qeury>();
                // Step one asks the query service for the sequence ID of an existing record for
                // this patient, medicine and modifying employee, using m_dtInvalidDate as the
                // cutoff. The write happens only if this lookup returns a positive code.
                lngRes = clsSerivece.m_lngGetPatAllergicMedSeqId(p_objVO.m_strPatientId, p_objVO.m_strAllergicMedId, p_objVO.m_strModEmpId, m_dtInvalidDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strSeqId);
            }
            catch (Exception objEx)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_PatAllergicMed_Qeury)操作异常，" + objEx.Message);
            }
            finally
            {
                if (clsSerivece != null)
                    clsSerivece = null;
            }
            if (lngRes > 0)
            {
                // Reset so that a failure in the write step returns 0 rather than the lookup's
                // code.
                lngRes = 0;
                Inf_clsSvc_PatAllergicMed_Excute clsService = null;
                try
                {
                    clsService = (Inf_clsSvc_PatAllergicMed_Excute)clsServiceProxyFactory.Create<Inf_clsSvc_PatAllergicMed_Excute>();
                    // An empty sequence ID means no existing record was found, so the record is
                    // inserted; otherwise the found ID is set on p_objVO and the record is
                    // updated.
                    if (strSeqId == string.Empty)
                    {
                        lngRes = clsService.m_lngInsertPatAllergicMed(p_objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    else
                    {
                        p_objVO.m_strSeqId = strSeqId;
                        lngRes = clsService.m_lngUpdatePatAllergicMed(p_objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                }
                catch (Exception objEx)
                {
                    clsLogText objLogErr = new clsLogText();
                    objLogErr.LogError("连接中间件clsSvc_PatAllergicMed_Excute)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (clsSerivece != null)
                        clsSerivece = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 成功：大于零；失败：等于零
        /// 更新病人过敏药物
        /// </summary>
        /// <param name="p_objVO">病人过敏药物值对象</param>
        /// <returns></returns>
        public long m_lngUpdatePatAllergicMed(clsVO_PatAllergicMed p_objVO)
        {
            long lngRes = 0;
            Inf_clsSvc_PatAllergicMed_Excute clsService = null;
            try
            {
                clsService = (Inf_clsSvc_PatAllergicMed_Excute)clsServiceProxyFactory.Create<Inf_clsSvc_PatAllergicMed_Excute>();
                // Unlike m_lngSavePatAllergicMed, this does no sequence ID lookup first; the
                // object is sent as given.
                lngRes = clsService.m_lngUpdatePatAllergicMed(p_objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_PatAllergicMed_Excute)操作异常，" + objEx.Message);
            }
            finally
            {
                if (clsService != null)
                    clsService = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 成功：大于零；失败：等于零
        /// 删除病人过敏药物
        /// </summary>
        /// <param name="p_strSeqId">序列流水号</param>
        /// <returns></returns>
        public long m_lngDeletePatAllergicMed(string p_strSeqId)
        {
            long lngRes = 0;
            Inf_clsSvc_PatAllergicMed_Excute clsService = null;
            try
            {
                clsService = (Inf_clsSvc_PatAllergicMed_Excute)clsServiceProxyFactory.Create<Inf_clsSvc_PatAllergicMed_Excute>();
                // Deletes the record with this sequence ID under the global hjalriria ID; 0 comes
                // back when the call throws.
                lngRes = clsService.m_lngDeletePatAllergicMed(p_strSeqId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_PatAllergicMed_Excute)操作异常，" + objEx.Message);
            }
            finally
            {
                if (clsService != null)
                    clsService = null;
            }
            return lngRes;
        }
    }
}
