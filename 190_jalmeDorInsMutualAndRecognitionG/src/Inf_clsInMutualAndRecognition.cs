/*
 * Declares two service contracts that GUI code reaches through the ComImport attribute: one bound
 * to a query class and one to an update class, both in the same service dll. Query members hand
 * results back through out parameters, mostly DataTables but also strings and a list, alongside a
 * long return value. Update members take value objects and strings and return only a long. Reads
 * therefore go through the first interface, while writes, including upload history, go through the
 * second.
 */
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ins.MutualAndRecognition.ValueObject;

namespace jalmeDor.Ins.MutualAndRecognition.Gui
{
    /// <summary>
    /// The attribute names the assembly and class that serve this interface, so renaming that class
    /// or moving it to another dll must be mirrored in these two strings. Every call carries a
    /// hjalriria ID.
    /// </summary>
    [ComImport("Ins.MutualAndRecognition.Svc.dll", "jalmeDor.Ins.MutualAndRecognition.Svc.clsSvc_MutualAndRecognition_Query")]
    public interface Inf_clsInMutualAndRecognition
    {
        /// <summary>
        /// Card info comes back as a single string through the out parameter, not as a DataTable,
        /// although the parameter name begins with dt.
        /// </summary>
        long m_lngGetRegisterCardInfo(string m_strPatientID, string p_strHjalririaID, out string dtCardInfo);

        long m_lngGetDiagnose(string p_strOutpatrecipeID, string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>
        /// Takes a list of strings and returns the matching items as a list of JCJYXM objects
        /// rather than as a DataTable.
        /// </summary>
        long m_lngDataStandardization(List<string> FindList, string p_strHjalririaID, out List<JCJYXM> jCJYXMs);

        /// <summary>
        /// The only member of this interface with neither a hjalriria ID parameter nor an out
        /// parameter, so the response object is its whole input.
        /// </summary>
        long m_lngDepositInfo_ResponseAPICFJCJYData(ResponseAPICFJCJY responseAPICFJCJYData);

        long m_lngGetYBConfig(string p_strTypes, string p_strHjalririaID, out DataTable p_dtConfig);

        long m_lngGetRegisterCardId(string m_strIDCard, string m_strHJALRIRIAID_CHR, out string dtCardId);

        long m_lngGetYBDictItems(string p_strType, string p_strHjalririaID, out DataTable dtDictItems);

        /// <summary>
        /// Keyword, start and end as strings, an int upload state and the hjalriria ID: the same
        /// parameter order that the migration queries in the region below use.
        /// </summary>
        long m_lngGetLisReport(string m_strKeyword, string p_strDataStart, string p_strDataEnd, int p_intUploadState, string p_strHjalririaID, out DataTable p_out_dtResult);
        long m_lngGetLisAppUnitInfo(string p_strAppID, string p_strHjalririaID, out DataTable p_out_dtResult);
        /// <summary>
        /// Narrows the unit info query above by taking a unit ID along with the app ID.
        /// </summary>
        long m_lngGetLisAppUnitCheckItems(string p_strAppID, string p_strUnitID, string p_strHjalririaID, out DataTable p_out_dtResult);

        long m_lngGetDoctorCardInfo(string currentDoctorNo,string currentDoctorName, string m_strHJALRIRIAID_CHR, out string dtDoctorCardInfo);

        long m_lngGetItemRelation(string p_strItemType, string p_strItemCode, string p_strHjalririaID, out DataTable p_out_dtResult);

        //根据病人id查询卡ID
        long m_lngGetPatientCardInfo(string m_strPatientID, string m_strHJALRIRIAID_CHR, out string patientcardId);

        //根据UNITNAME从字典查LIS检验项目信息
        long m_lngGetLisUnitOrderdicByUnitname(List<string> p_strUnitNames, string p_strHjalririaID, out DataTable p_out_dtResult);

        #region 迁移功能查询

        //患者
        long m_lngGetPatient(string p_strKeyword, string p_strDataStart, string p_strDataEnd, int p_intUploadState, string p_strHjalririaID, out DataTable p_out_dtResult);

        //科室
        long m_lngGetDeptList(string p_strKeyword, string p_strDataStart, string p_strDataEnd, int p_intUploadState, string p_strHjalririaID, out DataTable p_out_dtResult);

        //医务人员
        long m_lngGetEmpList(string p_strKeyword, string p_strDataStart, string p_strDataEnd, int p_intUploadState, string p_strHjalririaID, out DataTable p_out_dtResult);

        //工作站
        long m_lngGetWorkstationPerDayList(string p_strKeyword, string p_strDataStart, string p_strDataEnd, int p_intUploadState, string p_strHjalririaID, out DataTable p_out_dtResult);

        //迁移记录
        long m_lngGetUploadHis(string p_strHisID, string p_strType, string p_strHjalririaID, out DataTable p_out_dtResult);
        #endregion
    }

    /// <summary>
    /// Write side of the query interface above, served by a separate update class in the same dll.
    /// </summary>
    [ComImport("Ins.MutualAndRecognition.Svc.dll", "jalmeDor.Ins.MutualAndRecognition.Svc.clsSvc_MutualAndRecognition_Update")]
    public interface Inf_clsInMutualAndRecognitionUpdate
    {
        #region 迁移功能
        /// <summary>
        /// HisID, type and hjalriria ID are the same three keys that the delete below and
        /// m_lngGetUploadHis take.
        /// </summary>
        long m_lngSaveUploadHis(string p_strHisID, string p_strType, string p_strEmpID, string p_strEmpName, string p_strHjalririaID, int p_intResult, string p_strResponse);
        /// <summary>
        /// Takes none of the employee, result or response values that the save above records.
        /// </summary>
        long m_lngDeleteUploadHis(string p_strHisID, string p_strType, string p_strHjalririaID);
        #endregion

        //mzyjjz 保存检验信息

        long m_lngSaveMZInspection(clsPatientMZBaseInfo_VO p_objPatient, List<Jcjylb> dATA, int deptNum, string m_strHJALRIRIAID_CHR);

        //jyhdjk 保存检验信息
        long m_lngSaveJYInspection(JYJLItem responseJyxq, string lxValue, string m_strHJALRIRIAID_CHR);
        //zyjjz
        long m_lngSaveZYInspection(clsPatientZYBaseInfo_VO patientInfo, List<Jcjylb> dATA, int departNum, string m_strHJALRIRIAID_CHR);
        //jchdjk


        long m_lngSaveJCInspection(JCJLItem responseJcxq, string lxValue, string m_strHJALRIRIAID_CHR);


        long m_lngSaveZYRecognitionInfo(clsPatientZYBaseInfo_VO ZYpatient, RequestUploadRecognition_vo uploadData, string isread, string xmlb, string m_strHJALRIRIAID_CHR);


        /// <summary>
        /// Matches the ZY save above except for the patient type, which is clsPatientMZBaseInfo_VO
        /// instead of clsPatientZYBaseInfo_VO.
        /// </summary>
        long m_lngSaveMZRecognitionInfo(clsPatientMZBaseInfo_VO MZpatient, RequestUploadRecognition_vo uploadData, string isread, string xmlb, string m_strHJALRIRIAID_CHR);


    }

}
