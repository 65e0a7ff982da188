/*
 * Loads operating room records from a service and fills grid combo columns and combo boxes with
 * their trimmed names. Each fill method appends the loaded rooms to one shared list and stores
 * that list in the control's Tag. Lookups by name search the same list, so a room is only found
 * after a fill has run. m_mthReset starts an empty list. Two department and room tables are
 * fetched on first access and cached.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Base.CommonInfo
{
    public class clsOperatingRoomDomain
    {
        /// <summary>
        /// Created on the first GetInstance call, so the shared room list lives as long as the
        /// process.
        /// </summary>
        private static clsOperatingRoomDomain instance;
        /// <summary>
        /// Grows with every fill call, because neither fill method clears it first.
        /// </summary>
        List<clsOperationRoom> m_lstRoom = new List<clsOperationRoom>();

        private clsOperatingRoomDomain()
        {

        }

        /// <summary>
        /// Earlier Tag values keep pointing at the old list, which is no longer updated.
        /// </summary>
        public void m_mthReset()
        {
            m_lstRoom = new List<clsOperationRoom>();
        }

        public static clsOperatingRoomDomain GetInstance()
        {
            if (instance == null)
            {
                instance = new clsOperatingRoomDomain();
            }
            return instance;
        }

        /// <summary>
        /// Compares names exactly, and the fills store trimmed names, so " A" will not match "A".
        /// With no match it returns a new empty room rather than null.
        /// </summary>
        public clsOperationRoom m_objGetRoom(string p_strRoomName)
        {
            foreach (clsOperationRoom room in m_lstRoom)
            {
                if (room.m_strRoomName == p_strRoomName)
                {
                    return room;
                }
            }
            return new clsOperationRoom();
        }

        public void m_mthInitOperationRoom(DataGridViewComboBoxColumn p_cln)
        {
            clsOperationRoom[] p_aryOperationRoom = m_lstGetOPRooms();
            // If the service failed, the column keeps its old items.
            if (p_aryOperationRoom == null)
            {
                return;
            }

            p_cln.Items.Clear();
            foreach (clsOperationRoom room in p_aryOperationRoom)
            {
                // Skipping these rows keeps the column's items and the list in step, one entry per
                // room.
                if (room == null || string.IsNullOrEmpty(room.m_strRoomName))
                {
                    continue;
                }
                room.m_strRoomName = room.m_strRoomName.Trim();
                m_lstRoom.Add(room);
                p_cln.Items.Add(room.m_strRoomName);
            }

            // Consumers can read the room objects from the Tag and do not need another service
            // call.
            p_cln.Tag = m_lstRoom;
        }

        public clsOperationRoom[] m_lstGetOPRooms()
        {
            clsOperationRoom[] p_aryOperationRoom = null;
            Inf_clsOPRoomSvc objInfOPRoomSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsOPRoomSvc>();
            try
            {
                objInfOPRoomSvc.m_lngGetAllOPRoom(out p_aryOperationRoom, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception ex)
            {
                // Errors are only logged, so callers receive null.
                new clsLogText().LogDetailError(ex, false);
            }
            return p_aryOperationRoom;
        }

        public void m_mthInitOperationRoom(ComboBox p_cln)
        {
            clsOperationRoom[] p_aryOperationRoom = m_lstGetOPRooms();
            // This overload clears the box before the null check, so it ends up empty on failure.
            p_cln.Items.Clear();
            if (p_aryOperationRoom == null)
            {
                return;
            }
            foreach (clsOperationRoom room in p_aryOperationRoom)
            {
                m_lstRoom.Add(room);
                // The room object itself keeps its untrimmed name here, unlike the grid overload.
                p_cln.Items.Add(room.m_strRoomName.Trim());
            }

            p_cln.Tag = m_lstRoom;
        }

        private DataTable _dtAnaDept;
        public DataTable M_dtAnaDept
        {
            get
            {
                // A null result leaves the cache empty, so the next get calls the service again.
                if (_dtAnaDept == null)
                {
                    Inf_clsBaseInfoSvc m_objBaseInfoSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBaseInfoSvc>();
                    m_objBaseInfoSvc.m_lngGetAllAnaDeptInfo(out _dtAnaDept, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    if (_dtAnaDept != null)
                    {
                        // The inserted first row has an empty id, giving lists a choice that
                        // selects no single department.
                        DataRow dr = _dtAnaDept.NewRow();
                        dr["anadeptid_chr"] = "";
                        dr["anadeptname_vchr"] = "全部";
                        _dtAnaDept.Rows.InsertAt(dr, 0);
                    }
                }
                return _dtAnaDept;
            }
        }

        /// <summary>
        /// Static, unlike the department table, so it is shared without calling GetInstance.
        /// </summary>
        private static DataTable _dtOperationRoom;

        public static DataTable M_dtOperationRoom
        {
            get
            {
                if (_dtOperationRoom == null)
                {
                    Inf_clsBaseInfoSvc m_objBaseInfoSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBaseInfoSvc>();
                    m_objBaseInfoSvc.m_lngGetAllOperationRoomInfo(out _dtOperationRoom, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                return _dtOperationRoom;
            }
        }
    }
}
