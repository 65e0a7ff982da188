/*
 * Declares callbacks for refreshing medicine data or passing back a medicine or storage-pack value
 * object.
 */
using System.Windows.Forms;

namespace jalmeDor.Ana.Control.Gui
{
    public delegate void RefreshMedicineInfo();
    public delegate void ReturnMedicineInfo(jalmeDor.Ana.ValueObject.clsMS_MedicintLeastElement_VO MS_VO);

    public delegate void ReturnStoragePackInfo(jalmeDor.Ana.ValueObject.clsMS_StorInfoVo MS_VO);
}
