using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
	/// <summary>
	/// Every member returns a long status and takes the hjalriria ID as its last parameter. Any
	/// class implementing this interface must match each signature exactly, so keep that order when
	/// adding members. The attribute pairs this interface with the type named in its second string,
	/// inside the assembly named in its first. Adding comes in array, List and single-record forms.
	/// Deleting and updating come in single and array forms.
	/// </summary>
	[ComImport("Ana.Opr.Doctor.Svc.dll","jalmeDor.Ana.Opr.Doctor.Svc.clsCollectionParamService")]
    public interface Inf_clsCollectionParamService
    {
        /// <summary>
        /// 批量添加参数记录
        /// </summary>
        /// <param name="p_objParamArr">参数集</param>
        /// <returns></returns>
        long m_lngAddParam(clsAna_CollectionEqpParamValue[] p_objParamArr, string p_strHjalririaId);

        /// <summary>
        /// 添加一批新的Ana_Collection_Param 表的记录。
        /// </summary>
        /// <param name="p_lstParam">需要添加的参数值列表。</param>
        /// <returns></returns>
        long m_lngAddNewParam(List<clsAna_CollectionEqpParamValue> p_lstParam, string p_strHjalririaId);

        /// <summary>
        /// 添加一批新的Ana_Collection_Param 表的记录。
        /// </summary>
        /// <param name="p_objParamArr">需要添加的参数值数组。</param>
        /// <param name="p_objDefaultParam">在无法取得值时使用的默认值。添加之前重用该对象。</param>
        /// <returns></returns>
        long m_lngAddNewParamRecordArr(clsAna_CollectionEqpParamValue[] p_objParamArr, clsAna_CollectionEqpParamValue p_objDefaultParam, string p_strHjalririaId);

        /// <summary>
        /// 添加一条新的Ana_Collection_Param 表的记录。
        /// </summary>
        /// <param name="p_objParam">需要添加的参数值。</param>
        /// <returns></returns>
        long m_lngAddNewParamRecord(clsAna_CollectionEqpParamValue p_objParam, string p_strHjalririaId);

        /// <summary>
        /// 删除Ana_Collection_Param 表中的一条记录。
        /// </summary>
        /// <param name="p_objParam">需要删除的参数值</param>
        /// <returns></returns>
        long m_lngDeleteParamRecord(clsAna_CollectionEqpParamValue p_objParam, string p_strHjalririaId);

        /// <summary>
        /// 修改Ana_Collection_Param 表中的一条记录。
        /// </summary>
        /// <param name="p_objParam">需要修改的参数值</param>
        /// <param name="p_objNewParam">新值</param>
        /// <returns></returns>
        long m_lngUpdateParamRecord(clsAna_CollectionEqpParamValue p_objParam, clsAna_CollectionEqpParamValue p_objNewParam, string p_strHjalririaId);

        /// <summary>
        /// 删除Ana_Collection_Param 表中的一组记录。
        /// </summary>
        /// <param name="p_objParamArr">需要删除的参数值</param>
        /// <returns></returns>
        long m_lngDeleteParamRecordCollection(clsAna_CollectionEqpParamValue[] p_objParamArr, string p_strHjalririaId);

        /// <summary>
        /// 修改Ana_Collection_Param 表中的一组记录。
        /// </summary>
        /// <param name="p_objParamArr">需要修改的参数值</param>
        /// <param name="p_objNewParamArr">新值</param>
        /// <returns></returns>
        long m_lngUpdateParamRecordCollection(clsAna_CollectionEqpParamValue[] p_objParamArr, clsAna_CollectionEqpParamValue[] p_objNewParamArr, string p_strHjalririaId);

    }//end Interface 
}//end namespace
