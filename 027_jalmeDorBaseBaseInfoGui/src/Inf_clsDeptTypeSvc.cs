/*
 * Defines the department-type service contract: one call reads the type set as a DataTable and one
 * saves it, each scoped by p_strHjalririaID.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using System.Data;

    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsDeptTypeSvc")]
    public interface Inf_clsDeptTypeSvc
    {
        long m_lngGetDeptTypeSet(string p_strHjalririaID, out DataTable p_dtbDeptType);
        /// <summary>
        /// Codes and names arrive as two separate arrays, and nothing in the signature ties their
        /// lengths together.
        /// </summary>
        long m_lngSaveDeptTypeSet(int[] p_intCode, string[] p_strName, string p_strHjalririaID);
    }
}
