/*
 * Views implement this to clear, receive a record through a set-only property, write content back
 * by ref, and take patient defaults.
 */
using jalmeDor.Base.Global.Data;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Control.Docking;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
  public interface IDocumentView
  {
    void m_mthClear();

    clsRecordContentBase RecordDocument { set;}
    void m_mthGetContent(ref clsRecordContentBase p_objContent);
    void m_mthSetPatientDefaultInfo( clsGlobalPatientBaseInfo_VO p_objPatient );
  }
}
