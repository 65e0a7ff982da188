using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.Base.CommonInfo.Svc;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.MedicalRecord.Svc
{
    /// <summary>
    /// 护士常用药品(014 frmNurseUseMed): 与麻醉记录的常用药品同表, 交给 Ana.Base.CommonInfo.Svc
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_NurseUseMed_Query : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetCommonUseMed(string p_strType, out DataTable p_dtbRecord, string p_strHjalririaId)
        {
            p_dtbRecord = null;
            return new clsMedicineService().m_lngGetConventionalLeechdomData(p_strType, ref p_dtbRecord, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngGetSuggestDosageUnitArr(out clsPublicIDAndName[] p_objResultArr, string p_strHjalririaId)
        {
            return new clsBaseInfoSvc().m_lngGetSuggestDosageUnitArr(out p_objResultArr, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngGetAllCategory(out clsMedicineCategory[] p_objCatrgoryArr, string p_strHjalririaId)
        {
            return new clsMedicineService().m_lstGetAllCategory(p_strHjalririaId, out p_objCatrgoryArr);
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_NurseUseMed_Update : clsMiddleTierBase
    {
        /// <summary>
        /// 行: drug_id, usetype, sort (界面按列表顺序给出)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveCommonUseMed(DataTable p_dtbRecord, string p_strHjalririaId)
        {
            List<clsConventionalLeechdom> lstData = new List<clsConventionalLeechdom>();
            foreach (DataRow dr in p_dtbRecord.Rows)
            {
                clsConventionalLeechdom objData = new clsConventionalLeechdom();
                objData.m_strDrugID = dr["drug_id"].ToString();
                objData.m_strType = dr["usetype"].ToString();
                lstData.Add(objData);
            }
            return new clsMedicineService().m_lngSaveConventionalLeechdomData(lstData.ToArray(), p_strHjalririaId);
        }
    }
}
