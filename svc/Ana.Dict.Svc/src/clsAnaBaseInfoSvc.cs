using System;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Dict.Svc
{
    /// <summary>
    /// 麻醉基础字典维护(012 frmAnaBaseInfo 的保存/停用按钮): ASA分级 t_ana_asaleval, 通用事件 t_ana_customevent,
    /// 医师类别 t_ana_doctortype, 麻醉病历单位 t_ana_bseunit. 新增时主键由本服务生成并经 ref 对象带回
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAnaBaseInfoSvc : clsMiddleTierBase
    {
        #region ASA分级
        /// <summary>
        /// 添加ASA分级信息
        /// </summary>
        [AutoComplete]
        public long m_lngAddAsaInfo(ref clsAsALeavalVO p_objAsaVO, string p_strHospitlid_chr)
        {
            long lngRes = 0;
            try
            {
                p_objAsaVO.m_strAsa_id = clsAnaDictSqlHelper.s_strGetNextID("t_ana_asaleval", "asa_id", 4, p_strHospitlid_chr);
                p_objAsaVO.m_intStatus_int = "1";
                lngRes = clsAnaDictSqlHelper.s_lngExecute(@"insert into t_ana_asaleval (asa_id, hjalririaid_chr, asaname_vchr, asaleval_chr, status_int)
values (?, ?, ?, ?, 1)", p_objAsaVO.m_strAsa_id, p_strHospitlid_chr, p_objAsaVO.m_strAsaName_vchr, p_objAsaVO.m_strAsaleval_chr);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 修改ASA分级信息
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateAsaInfo(clsAsALeavalVO p_objAsaVO, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute(@"update t_ana_asaleval set asaname_vchr = ?, asaleval_chr = ?
 where asa_id = ? and hjalririaid_chr = ?", p_objAsaVO.m_strAsaName_vchr, p_objAsaVO.m_strAsaleval_chr, p_objAsaVO.m_strAsa_id, p_strHospitlid_chr);
        }

        /// <summary>
        /// 停用或使用ASA分级
        /// </summary>
        [AutoComplete]
        public long m_lngStopOrUseAsaLeaval(string p_strAsaID, int p_intStatus, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute(@"update t_ana_asaleval set status_int = ?
 where asa_id = ? and hjalririaid_chr = ?", p_intStatus, p_strAsaID, p_strHospitlid_chr);
        }
        #endregion

        #region 事件
        /// <summary>
        /// 添加事件信息
        /// </summary>
        [AutoComplete]
        public long m_lngInsertEvent(ref clsCustomEventVO p_objEventVO, string p_strHospitlid_chr)
        {
            long lngRes = 0;
            try
            {
                p_objEventVO.m_strEvent_id_chr = clsAnaDictSqlHelper.s_strGetNextID("t_ana_customevent", "event_id_chr", 4, p_strHospitlid_chr);
                p_objEventVO.m_intStatus_int = 1;
                lngRes = clsAnaDictSqlHelper.s_lngExecute(@"insert into t_ana_customevent (event_id_chr, hjalririaid_chr, eventname, eventcodename, status_int)
values (?, ?, ?, ?, 1)", p_objEventVO.m_strEvent_id_chr, p_strHospitlid_chr, p_objEventVO.m_strEventname, p_objEventVO.m_strEventcodename);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 修改事件信息
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateEventInfo(clsCustomEventVO p_objEventVO, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute(@"update t_ana_customevent set eventname = ?, eventcodename = ?
 where event_id_chr = ? and hjalririaid_chr = ?", p_objEventVO.m_strEventname, p_objEventVO.m_strEventcodename, p_objEventVO.m_strEvent_id_chr, p_strHospitlid_chr);
        }

        /// <summary>
        /// 停用或使用事件
        /// </summary>
        [AutoComplete]
        public long m_lngUseOrStopEvent(string p_strEventID, int p_intStatus, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute(@"update t_ana_customevent set status_int = ?
 where event_id_chr = ? and hjalririaid_chr = ?", p_intStatus, p_strEventID, p_strHospitlid_chr);
        }
        #endregion

        #region 医师类别
        /// <summary>
        /// 添加医师类别
        /// </summary>
        [AutoComplete]
        public long m_lngInsertDoctorType(string p_strDoctorType, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute(@"insert into t_ana_doctortype (doctortype, hjalririaid_chr, status_int)
values (?, ?, 1)", p_strDoctorType, p_strHospitlid_chr);
        }

        /// <summary>
        /// 修改医师类别(按原名称改为新名称)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateDoctorType(string p_strOldDoctorType, string p_strNewDoctorType, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute(@"update t_ana_doctortype set doctortype = ?
 where doctortype = ? and hjalririaid_chr = ?", p_strNewDoctorType, p_strOldDoctorType, p_strHospitlid_chr);
        }

        /// <summary>
        /// 停用或使用医师类别
        /// </summary>
        [AutoComplete]
        public long m_lngStopOrUseDoctorType(string p_strDoctorType, int p_intStatus, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute(@"update t_ana_doctortype set status_int = ?
 where doctortype = ? and hjalririaid_chr = ?", p_intStatus, p_strDoctorType, p_strHospitlid_chr);
        }
        #endregion

        #region 麻醉病历单位
        /// <summary>
        /// 添加麻醉单位
        /// </summary>
        [AutoComplete]
        public long m_lngAddBseUnit(ref clsAnaBseUnitVO p_objAnaBseUnitVO, string p_strHospitlid_chr)
        {
            long lngRes = 0;
            try
            {
                p_objAnaBseUnitVO.m_strUnitid_chr = clsAnaDictSqlHelper.s_strGetNextID("t_ana_bseunit", "unitid_chr", 4, p_strHospitlid_chr);
                p_objAnaBseUnitVO.m_intstatus_int = 1;
                lngRes = clsAnaDictSqlHelper.s_lngExecute(@"insert into t_ana_bseunit (unitid_chr, hjalririaid_chr, unitname, status_int)
values (?, ?, ?, 1)", p_objAnaBseUnitVO.m_strUnitid_chr, p_strHospitlid_chr, p_objAnaBseUnitVO.m_strUnitName);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 修改麻醉单位
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateBseUnit(clsAnaBseUnitVO p_objAnaBseUnitVO, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute(@"update t_ana_bseunit set unitname = ?
 where unitid_chr = ? and hjalririaid_chr = ?", p_objAnaBseUnitVO.m_strUnitName, p_objAnaBseUnitVO.m_strUnitid_chr, p_strHospitlid_chr);
        }

        /// <summary>
        /// 停用或使用麻醉病历单位
        /// </summary>
        [AutoComplete]
        public long m_lngStopOrUseBseUnit(string p_strBseUnitID, int p_intStatus, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute(@"update t_ana_bseunit set status_int = ?
 where unitid_chr = ? and hjalririaid_chr = ?", p_intStatus, p_strBseUnitID, p_strHospitlid_chr);
        }
        #endregion
    }
}
