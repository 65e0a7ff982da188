/*
 * No values are set, so e_UploadFee is 0 and e_None is 3.
 */
namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    public enum frmSelectOperateTypeEnum
    {
        e_UploadFee,
        e_UploadedBefore,
        e_DeleteUploadFee,
        e_None
    }
}
