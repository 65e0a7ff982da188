/*
 * Defines one setter through which a clsOperationRoom value object is passed in.
 */
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Control.Gui
{
    public interface IOperationRoomConfigurable
    {
        //该界面中相关控件的操作手术室
        void m_mthSetOperationRoom(clsOperationRoom p_objRoom);
    }
}
