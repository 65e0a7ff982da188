/*
 * Declares add, update and stop-or-use calls for two dictionaries, drugs as clsAnaDrugDesc and
 * drug types as clsAnaDrugTypeVO. Both adds pass the VO by ref, both updates pass it by value, and
 * both status calls take an id string followed by an int p_intStatus.
 */
using System.Runtime.InteropServices;
using jalmeDor;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsAnaNewDrugSvc")]
    public interface Inf_clsAnaNewDrugSvc
    {
        /// <summary>
        /// Takes the same clsAnaDrugDesc type as Inf_clsAnaDrugSvc.m_lngAddAnaDrugService, which
        /// takes it by value; this one takes it by ref.
        /// </summary>
        long m_lngAddDrugInfo(ref clsAnaDrugDesc p_objAnaDrug,
                                         string p_strHospitlid_chr);

        long m_lngUpdateAnaDrugInfo(clsAnaDrugDesc p_objAnaDrug,
                                                  string p_strHospitlid_chr);

        long m_lngStopOrUseDrug(string p_strDrugID,
                                                int p_intStatus,
                                                string p_strHospitlid_chr);

        long m_lngAddDrugTypeInfo(ref clsAnaDrugTypeVO p_objAnaDrugTypeVO,
                                                  string p_strHospitlid_chr);

        long m_lngUpdateDrugTypeInfo(clsAnaDrugTypeVO p_objAnaDrugTypeVO,
                                                    string p_strHospitlid_chr);

        /// <summary>
        /// 停止/使用药品类型信息
        /// </summary>
        /// <param name="p_strDrugTypeID"></param>
        /// <param name="p_intStatus"></param>
        /// <returns></returns>
        long m_lngStopOrUseDrugTypeInfo(string p_strDrugTypeID,
                                                      int p_intStatus,
                                                      string p_strHospitlid_chr);
    }
}
