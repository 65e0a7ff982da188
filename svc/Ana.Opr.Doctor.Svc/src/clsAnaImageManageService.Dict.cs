using System.Collections;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.Control.Svc;
using jalmeDor.Ana.Dict.Svc;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// Inf_clsAnaImageManageService 的字典部分: 术中事件字典与分类由 Ana.Dict.Svc(clsAnaEventSvc, clsAnaEventInitSvc) 维护,
    /// 手术器械字典由 Ana.Control.Svc(clsAnaHickeySvc, clsAnaHickeyQuerySvc) 维护; 这里交给它们
    /// </summary>
    public partial class clsAnaImageManageService
    {
        /// <summary>
        /// 快捷键事件: 与术中事件同样记下, 不带回序号
        /// </summary>
        [AutoComplete]
        public long m_lngAddHotKeyEventRecord(clsAna_Collection_EventContentValue p_objAnaEvent, string p_strHjalririaId)
        {
            long lngNextNum;
            return m_lngAddEventRecord(p_objAnaEvent, out lngNextNum, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngSetEventImage(string strImageDesc, byte[] bytImage, byte[] bytImage_S, string p_strEventTypeID, string p_strHjalririaId)
        {
            return new clsAnaEventSvc().m_lngSetEventImage(strImageDesc, bytImage, bytImage_S, p_strEventTypeID, string.Empty, 0, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngDeleteAnaEventImage(string strEventID, string p_strHjalririaId)
        {
            return new clsAnaEventInitSvc().m_lngDeleteAnaEventImage(strEventID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngAddAnaEnentType(string p_strPEnentTypeID, string p_strEnentTypeName, ref string p_strEnentTypeID, string p_strHjalririaId)
        {
            return new clsAnaEventInitSvc().m_lngAddAnaEnentType(p_strPEnentTypeID, p_strEnentTypeName, ref p_strEnentTypeID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngEditAnaEnentType(string p_strEnentTypeID, string p_strEnentTypeName, string p_strPEnentTypeID, string p_strHjalririaId)
        {
            return new clsAnaEventInitSvc().m_lngEditAnaEnentType(p_strEnentTypeID, p_strEnentTypeName, p_strPEnentTypeID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngDelAnaEnentType(string p_strEnentTypeID, string p_strHjalririaId)
        {
            return new clsAnaEventInitSvc().m_lngDelAnaEnentType(p_strEnentTypeID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngUpdateAfterClassify(string p_strEvenID, string p_strEvenTypeID, string p_strHjalririaId)
        {
            return new clsAnaEventInitSvc().m_lngUpdateAfterClassify(p_strEvenID, p_strEvenTypeID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngUpdateDBAfterDelServ(string p_strEventTypeID, string p_strHjalririaId)
        {
            return new clsAnaEventInitSvc().m_lngUpdateDBAfterDelServ(p_strEventTypeID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngAddHickeySort(string p_strHickeySortID, string p_strHickeySort_Name, ref string p_strHickeySortPID, string p_strHjalririaId)
        {
            return new clsAnaHickeySvc().m_lngAddHickeySort(p_strHickeySortID, p_strHickeySort_Name, ref p_strHickeySortPID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngEditHickeySort(string p_strHickeySortID, string p_strHickeySort_Name, string p_strHickeySortPID, string p_strHjalririaId)
        {
            return new clsAnaHickeySvc().m_lngEditHickeySort(p_strHickeySortID, p_strHickeySort_Name, p_strHickeySortPID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngEditAnaHickeySort(string p_strHickeySortID, string p_strHickeySortName, string p_strHickeySort_PID, string p_strHjalririaId)
        {
            return new clsAnaHickeySvc().m_lngEditAnaHickeySort(p_strHickeySortID, p_strHickeySortName, p_strHickeySort_PID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngEditAnaSort(string p_strHickeySortID, string p_strHickeySortName, string p_strHickeySort_PID, string p_strHjalririaId)
        {
            return new clsAnaHickeySvc().m_lngEditAnaSort(p_strHickeySortID, p_strHickeySortName, p_strHickeySort_PID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngDelHickeySort(string p_strHickeySortID, string p_strHjalririaId)
        {
            return new clsAnaHickeySvc().m_lngDelHickeySort(p_strHickeySortID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngDelAnaHickeySort(string p_strHickeySortID, string p_strHjalririaId)
        {
            return new clsAnaHickeySvc().m_lngDelAnaHickeySort(p_strHickeySortID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngAddNewAnaHickeySort(string p_strHickeySort_PID, string p_strHickeySortName, ref string p_strHickeySortID, string p_strHjalririaId)
        {
            return new clsAnaHickeySvc().m_lngAddNewAnaHickeySort(p_strHickeySort_PID, p_strHickeySortName, ref p_strHickeySortID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngUpdateHickeySortAfterDelServ(string p_strHickeyID, string p_strHjalririaId)
        {
            return new clsAnaHickeySvc().m_lngUpdateHickeySortAfterDelServ(p_strHickeyID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngUpdateAfterHickeyClassify(string p_strHickeyID, string p_strHickeySortID, string p_strHjalririaId)
        {
            return new clsAnaHickeySvc().m_lngUpdateAfterHickeyClassify(p_strHickeyID, p_strHickeySortID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngAddNewAnaHickey(string p_strHickeySort_ID, string p_strHickeyName, string p_strHickeyKey, ref string p_strHickeyID, string p_strHjalririaId)
        {
            return new clsAnaHickeySvc().m_lngAddNewAnaHickey(p_strHickeySort_ID, p_strHickeyName, p_strHickeyKey, ref p_strHickeyID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngEditAnaHickey(string p_strHickeyID, string p_strHickeyName, string p_strHickeySort_ID, string p_strHjalririaId)
        {
            return new clsAnaHickeySvc().m_lngEditAnaHickey(p_strHickeyID, p_strHickeyName, p_strHickeySort_ID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngDelAnaHickey(string p_strHickeyID, string p_strHjalririaId)
        {
            return new clsAnaHickeySvc().m_lngDelAnaHickey(p_strHickeyID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_mthGetAllHickey(ref ArrayList p_objHickeyArr, string p_strHjalririaId)
        {
            return new clsAnaHickeyQuerySvc().m_mthGetAllHickey(ref p_objHickeyArr, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngGetAllAnaHickeyBySort(ArrayList arlSort, ref DataTable p_dtRecord, string p_strHjalririaId)
        {
            return new clsAnaHickeyQuerySvc().m_lngGetAllAnaHickeyBySort(arlSort, ref p_dtRecord, p_strHjalririaId);
        }
    }
}
