using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.Opr.Scheduling.Svc;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 麻醉记录服务的其余部分: 监护仪的默认显示参数(t_ana_monitordefaultparam; 麻醉记录单的参数选择), 手术间的监护仪(t_ana_oproomdevice),
    /// 按麻醉ID取记录内容, 设备信息, 麻醉平面
    /// </summary>
    public partial class clsAnaesthesiaRecordSvc
    {
        [AutoComplete]
        public DateTime ToDateTime(object objValue)
        {
            return clsAnaRecordStore.s_dtmToDateTime(objValue);
        }

        /// <summary>
        /// 按麻醉ID取麻醉记录: 未开始采集时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecordContent(int p_intAnaesthesiaID, out clsRecordContentBase p_objRecordContent, string p_strHjalririaId)
        {
            clsAnaesthesiaRecord objRecord;
            long lngRes = clsAnaRecordStore.s_lngGet(p_intAnaesthesiaID, out objRecord, p_strHjalririaId);
            p_objRecordContent = objRecord;
            return lngRes;
        }

        [AutoComplete]
        public bool m_blnIsInDefaultParamServ(string p_strCurrentMonitorID, string p_strParamID, string p_strHjalririaId)
        {
            DataTable dtbValue;
            clsParameterSqlTool.s_lngQuery("select param_id from t_ana_monitordefaultparam where monitor_id = ? and param_id = ? and hjalririaid_chr = ?",
                out dtbValue, p_strCurrentMonitorID, p_strParamID, p_strHjalririaId);
            return dtbValue.Rows.Count > 0;
        }

        /// <summary>
        /// 手术间所配的监护仪(列 monitor_id)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMonitorIDByRoomIDServ(string p_strRoomID, ref DataTable p_dtRes, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deviceid_chr as monitor_id from t_ana_oproomdevice
 where roomid_chr = ? and typeid_chr = '0001' and hjalririaid_chr = ? order by deviceid_chr", out p_dtRes, p_strRoomID, p_strHjalririaId);
        }

        /// <summary>
        /// 以该参数为默认显示参数的监护仪(列 monitor_id)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMonitorIDByParamIDServ(string p_strParam_ID, ref DataTable p_dtRes, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngQuery("select monitor_id from t_ana_monitordefaultparam where param_id = ? and hjalririaid_chr = ? order by monitor_id",
                out p_dtRes, p_strParam_ID, p_strHjalririaId);
        }

        /// <summary>
        /// 监护仪的默认显示参数(列 param_id)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDefaultParamByMonitorIDServ(string p_strMonitorID, ref DataTable p_dtRes, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngQuery("select param_id from t_ana_monitordefaultparam where monitor_id = ? and hjalririaid_chr = ? order by param_id",
                out p_dtRes, p_strMonitorID, p_strHjalririaId);
        }

        /// <summary>
        /// 所给参数的监护参数行(手工输入参数的表格: 颜色另作 rgbvalue, 状态 status)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMonitorAllParamWithParm(string[] strMonitorIDArrRes, out DataTable DTResult, string p_strHjalririaId)
        {
            List<object> lstValue = new List<object>();
            lstValue.Add(p_strHjalririaId);
            string strIn = "null";
            foreach (string strID in strMonitorIDArrRes)
            {
                strIn = lstValue.Count == 1 ? "?" : strIn + ", ?";
                lstValue.Add(strID);
            }
            return clsParameterSqlTool.s_lngQuery(@"select param_id, paramchinesedesc, paramenglishdesc, shortdesc, paramcolor, maxscale, minscale,
       paramcolor as rgbvalue, status_int as status
  from t_ana_monitorparam where hjalririaid_chr = ? and param_id in (" + strIn + ") order by param_id", out DTResult, lstValue.ToArray());
        }

        /// <summary>
        /// 设备信息(t_ana_device)
        /// </summary>
        [AutoComplete]
        public long m_lngQueryDeviceInfo(string p_strDeviceID, out clsDevice p_objDeviceInfo, string p_strHjalririaId)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select * from t_ana_device where deviceid_chr = ? and hjalririaid_chr = ?", out dtbValue, p_strDeviceID, p_strHjalririaId);
            List<clsDevice> lstDevice = jalmeDor.Ana.Dict.Svc.clsEquipmentQuerySvc.s_lstDevices(dtbValue);
            p_objDeviceInfo = lstDevice.Count > 0 ? lstDevice[0] : null;
            return lngRes;
        }
    }

    public partial class clsAnaesthesiaRecordModifySvc
    {
        [AutoComplete]
        public DateTime ToDateTime(object objValue)
        {
            return clsAnaRecordStore.s_dtmToDateTime(objValue);
        }

        /// <summary>
        /// 参数设为该监护仪的默认显示参数
        /// </summary>
        [AutoComplete]
        public long m_lngAddToDefaultValueServ(string p_strCurrentMonitorID, string p_strParamID, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute("insert into t_ana_monitordefaultparam (monitor_id, param_id, hjalririaid_chr) values (?, ?, ?)",
                p_strCurrentMonitorID, p_strParamID, p_strHjalririaId);
        }

        /// <summary>
        /// 麻醉平面(图表上的麻醉平面行): 麻醉记录的记录项 aneplane, 以麻醉ID与操作时间为键
        /// </summary>
        [AutoComplete]
        public long m_lngAddCollectionAnePlane(int p_intAneID, string p_strOperatorID, clsAnaEventInfo objEvent, string p_strHjalririaId)
        {
            return clsAnaRecordStore.s_lngSaveItem(p_intAneID, "aneplane", objEvent.m_DtmOperateTime, objEvent, p_strHjalririaId);
        }

        /// <summary>
        /// 改麻醉平面: 原操作时间的项换为改后的(名称、时间)
        /// </summary>
        [AutoComplete]
        public long m_lngModifyCollectionAnePlane(int p_intAneID, DateTime p_dtmOldTime, string p_strOperatorID, clsAnaEventInfo objEvent, string p_strHjalririaId)
        {
            long lngRes = m_lngDeleteCollectionAnePlane(p_intAneID, p_dtmOldTime, p_strOperatorID, p_strHjalririaId);
            return lngRes > 0 ? m_lngAddCollectionAnePlane(p_intAneID, p_strOperatorID, objEvent, p_strHjalririaId) : lngRes;
        }

        [AutoComplete]
        public long m_lngDeleteCollectionAnePlane(int p_intAneID, DateTime p_dtmOldTime, string p_strOperatorID, string p_strHjalririaId)
        {
            return clsAnaRecordStore.s_lngDeleteItem(p_intAneID, "aneplane", p_dtmOldTime, p_strHjalririaId);
        }

        /// <summary>
        /// 参数不再是该监护仪的默认显示参数
        /// </summary>
        [AutoComplete]
        public long m_lngDelMonitorParamSetting(string p_strCurrentMonitorID, string p_strParamID, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_ana_monitordefaultparam where monitor_id = ? and param_id = ? and hjalririaid_chr = ?",
                p_strCurrentMonitorID, p_strParamID, p_strHjalririaId);
        }
    }
}
