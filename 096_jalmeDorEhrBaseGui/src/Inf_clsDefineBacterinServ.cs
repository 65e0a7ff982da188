/*
 * Declares the remote service contract that the client side calls for vaccine dictionaries,
 * conflict relations between vaccines, immunity schemes, child records, inoculation records and
 * statistics, with every operation routed through one interface. The attribute pairs the interface
 * with an assembly file name and a full class name. Every method takes the caller's IPrincipal
 * first and the hjalriria id string as its last input. Each returns a long and hands back data
 * only through out parameters, as a DataTable, a single value object or an array of them. Insert
 * methods report the new sequence ids through out long or out long[] parameters. Delete methods
 * take that same kind of sequence id. The System.Collections import is needed only for the
 * ArrayList of query parameters that m_lngQuertChildInoculate takes alongside its condition
 * string.
 */
using System.Collections;
using System.Data;

using jalmeDor;
using jalmeDor.Ehr.ValueObject;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ehr.Base.Gui
{
    /// <summary>    
    /// 功能说明：涵盖了服务端代码所有与系统接口相关的函数的定义
    /// </summary>
    [ComImport("Ehr.Base.Svc.dll", "jalmeDor.Ehr.Base.Svc.clsDefineBacterinServ")]
    public interface Inf_clsDefineBacterinServ
    {
        //获取疫苗的信息
        long m_lngGetBacterins(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaId, out DataTable p_dtResult);

        //添加疫苗名称
        long m_lngInsertBacterins(System.Security.Principal.IPrincipal p_objPrincipal, clsDefineBacterin_VO p_objRecord, string p_strHjalririaId, out long p_lngSeqId);

        //更新疫苗名称
        long m_lngUpdateBacterins(System.Security.Principal.IPrincipal p_objPrincipal, clsDefineBacterin_VO p_objRecord, string p_strHjalririaId);

        //删除疫苗名称
        long m_lngDelBacterins(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngSeqId, string p_strHjalririaId);

        //从拮抗表中获取数据
        long m_lngGetConflicts(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaId, out DataTable p_dtResult);
        //获取疫苗字典
        long m_lngGetBacterinCodeName(System.Security.Principal.IPrincipal p_objPrivilege, string p_strHjalririaId, out DataTable p_dtResult);
        //添加拮抗关系
        long m_lngInsertConflicts(System.Security.Principal.IPrincipal p_objPrivilege, clsConflict_VO[] p_objRecordArr, string p_strHjalririaId, out long[] p_lngSeqIdArr);
        //修改拮抗关系
        long m_lngUpdateConflicts(System.Security.Principal.IPrincipal p_objPrivilege, clsConflict_VO[] p_objRecordArr, string p_strHjalririaId);
        //删除拮抗关系
        long m_lngDelconflict(System.Security.Principal.IPrincipal p_objPrivilege, long p_lngSeqId,string p_strHjalririaId);
        //从免疫方案表中获取数据
        long m_lngGetImmunityScheme(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaId, out DataTable p_dtResult);
        //添加免疫方案
        long m_lngInsertImmunityScheme(System.Security.Principal.IPrincipal p_objPrincipal, clsImmunityScheme_VO[] p_objRecordArr, string p_strHjalririaId, out long[] p_lngSeqIdArr);
        //修改免疫方案
        long m_lngUpdateImmunityScheme(System.Security.Principal.IPrincipal p_objPrincipal, clsImmunityScheme_VO[] p_objRecordArr, string p_strHjalririaId);
        //删除免疫方案
        long m_lngDelImmunityScheme(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngSeqId, string p_strHjalririaId);
        //根据条件获取儿童基本信息
        long m_lngGetChildInfo(System.Security.Principal.IPrincipal p_objPrincipal, int p_intKind, string p_strCondition, string p_strHjalririaId, out clsChildBaseMinInfo_VO[] p_objRecordArr);
        //根据唯一的ID获取儿童基本信息
        long m_lngGetChildByInnerCode(System.Security.Principal.IPrincipal p_objPrincipal, string p_strChildInnerCode, string p_strHjalririaId, out clsChildBaseMinInfo_VO p_objRecord);

        //获取接种疫苗简单信息(去掉拮抗者)
        long m_lngGetMinBacterins(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaId, out DataTable p_dtResult);

        //获取医院信息
        long m_lngGetHjalririaInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaId, out DataTable p_dtResult);

        //获得儿童接种信息（免疫档案记录）
        long m_lngGetChildInoculateInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strChildInnerCode, string p_strHjalririaId, out clsChildInoculateInfo_VO[] p_objRecordArr);
        //根据查询条件查询儿童接种信息（免疫档案记录）
        long m_lngQuertChildInoculate(System.Security.Principal.IPrincipal p_objPrincipal, string p_strCondition, ArrayList p_arlParamList, string p_strHjalririaId, out clsChildBaseMinInfo_VO[] p_objRecordArr);
        //获取COMBO中数据  获取登记种类和预防接种异常反应监测的种类	
        long m_lngGetRegistErinstance(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaId, out DataTable p_dtResult);
        /// <summary>
        /// Same shape as the other lookup calls: the principal comes first, the hjalriria id comes
        /// last before the out table, and a long is returned. Every member of this contract keeps
        /// that order, so a new method should keep it too.
        /// </summary>
        long m_lngGetRegistrationCode(System.Security.Principal.IPrincipal p_objPrivilege, string p_strHjalririaId, out DataTable p_dtResult);
        /// <summary>
        /// The hjalriria id is the only input besides the principal. Unlike the child queries, there
        /// is no condition argument, so the result cannot be filtered here.
        /// </summary>
        long m_lngGetAreaBelone(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaId, out DataTable p_dtResult);
        //根据传入的TYPE和疫苗数组获取接种记录
        long m_lngGetOculateRecord(IPrincipal p_objPrincipal, string p_strOculateType, string[] p_strBacterArr, string p_strHjalririaId, out DataTable p_dtResult);

        //根据传入的参数返回儿童接种统计信息
        long m_lngGetChildOculateRecord(System.Security.Principal.IPrincipal p_objPrincipal, string[] p_strAreaArr, string[] p_strCaseInArr, string[] p_strNativeArr, string[] p_strResidenceArr, bool p_blnIsvolunteer, string p_strBirthStartDat, string p_strBirthEndDat, string p_strHjalririaId, out DataTable p_dtResult);
        //出生儿童统计信息
        long m_lngGetStaticsChild(System.Security.Principal.IPrincipal p_objPrincipal, string p_strBirthStartDat, string p_strBirthEndDat, string p_strHjalririaId, out DataTable p_dtResult);
        //机构接种统计
        long m_lngGetStaticsUnit(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaId, out DataTable p_dtResult);
		//返回HIS病人ID对应的儿童信息
		long m_lngGetImunityRecord(IPrincipal p_objPrincipal, string p_strPatientId, string p_strHjalririaId, out clsChildWithHISInfo_VO p_objRecord);
		/// <summary>
		/// Returns the same clsChildWithHISInfo_VO shape as m_lngGetImunityRecord, but keys the
		/// lookup on an inhabitant code instead of a HIS patient id. A caller holding either
		/// identifier therefore gets the same record type back. Like its neighbours, the long
		/// return is the only outcome signal the contract defines, and the record comes back only
		/// through the out parameter.
		/// </summary>
		long m_lngGetImmunityRecirdByCode(IPrincipal p_objPrincipal, string p_strInhabitantCode, string p_strHjalririaId, out clsChildWithHISInfo_VO p_objRecord);
    }
}
