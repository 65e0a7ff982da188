/*
 * Declares a one-method interface, tagged with a module and class name, whose method returns a
 * long and passes a DataTable back through an out parameter.
 */
using System.Runtime.InteropServices;//声明Dll文件时调用
using System.Data; //获取返回记录集资料时调用的库档
namespace jalmeDor.Pacs.Control.Dicom_Ex.Svc
{
    [global::jalmeDor.Base.ObjectGenerator.ComImportAttribute("Pacs.Control.Dicom_Ex.Svc.dll", "jalmeDor.Pacs.Control.Dicom_Ex.Svc.clsPacsQueryEX")]
    public interface Inf_clsPacsQueryEx
    {
        long m_lngGet3DConfig(int p_intIndex, out DataTable p_dtbResult,string p_strHjalririaID);
    }
}
