/*
 * Declares add, update and delete for clsOperationRoom records; only the update also takes a
 * modifying user id.
 */
using System.Runtime.InteropServices;
using jalmeDor;
using System.Security.Principal;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsOPRoomModifySvc")]
    public interface Inf_clsOPRoomModifySvc
    {
        long m_lngAddNewOperationRoom(clsOperationRoom p_objRoom,
                                               string p_strHjalririaId);

        long m_lngDeleteOperationRoom(string p_strRoomID,
                                                    string p_strHjalririaId);

        /// <summary>
        /// p_strModifyUserID comes between the room and p_strHjalririaId; both are strings, so
        /// swapping them compiles without warning.
        /// </summary>
        long m_lngUpdateOperationRoom(clsOperationRoom p_objRoom,
                                        string p_strModifyUserID,
                                        string p_strHjalririaId);
    }
}
