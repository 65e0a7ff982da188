using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Base.CommonInfo.Svc
{
    /// <summary>
    /// 手术间查询(Inf_clsOPRoomSvc): 手术间表 t_ana_oproom
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsOPRoomSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 取全部有效手术间(按手术间ID)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllOPRoom(out clsOperationRoom[] objRoomArr, string p_strHospitlid_chr)
        {
            return m_lngGetRooms("", out objRoomArr, p_strHospitlid_chr);
        }

        /// <summary>
        /// 取三号院区(idflag_int = 3)的有效手术间
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllOPRoomInThree(out clsOperationRoom[] objRoomArr, string p_strHospitlid_chr)
        {
            return m_lngGetRooms(" and idflag_int = 3", out objRoomArr, p_strHospitlid_chr);
        }

        private long m_lngGetRooms(string p_strCondition, out clsOperationRoom[] p_objRoomArr, string p_strHospitlid_chr)
        {
            List<clsOperationRoom> lstRoom = new List<clsOperationRoom>();
            DataTable dtbValue = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select roomid_chr, roomname_vchr, machineid_chr, idflag_int
  from t_ana_oproom
 where hjalririaid_chr = ? and status_int = 1" + p_strCondition + @"
 order by roomid_chr", out dtbValue, p_strHospitlid_chr);
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsOperationRoom objRoom = new clsOperationRoom();
                objRoom.m_strRoomID = dr["roomid_chr"].ToString();
                objRoom.m_strRoomName = dr["roomname_vchr"].ToString();
                objRoom.m_strMachineID = dr["machineid_chr"].ToString();
                objRoom.m_intIDFlag = dr["idflag_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["idflag_int"]);
                lstRoom.Add(objRoom);
            }
            p_objRoomArr = lstRoom.ToArray();
            return lngRes;
        }
    }
}
