/*
 * Lets an implementer be handed the clsOperationRoom it should work with.
 */
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Base.Gui
{
    public interface IOperationRoomConfigurable
    {
        void m_mthSetOperationRoom(clsOperationRoom p_objRoom);
    }
}
