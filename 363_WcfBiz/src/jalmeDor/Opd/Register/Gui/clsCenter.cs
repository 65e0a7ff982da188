/*
 * Declares the client-side contracts for outpatient registration services. Each interface carries
 * a ComImport attribute that names Opd.Register.Svc.dll and a fully qualified service class, and
 * lists the calls made on that class. Inf_clsHealthCardSvc and Inf_clsPatientSvc cover patient
 * records, indexes, cards and pay types. Inf_clsGetPatientType covers type and registration-time
 * lookups, Inf_clsPatRegFeeSvc covers registration fees, and Inf_clsConcertreCipeSvc covers
 * concertre-cipe records with their details and departments. Nearly every call returns a long,
 * documented in places as an error code, and hands results back through out or ref parameters.
 * Most calls also take an IPrincipal and a hjalriria ID string, but that ID's position varies by
 * method.
 */
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;
using clsclsPatientIdxVO = jalmeDor.Base.ValueObject.clsclsPatientIdxVO;
using clsPatientCardVO = jalmeDor.Base.ValueObject.clsPatientCardVO;
using clsPatientPayTypeVO = jalmeDor.Ipd.ValueObject.clsPatientPayTypeVO;
using clsDict_VO = jalmeDor.Ipd.ValueObject.clsDict_VO;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// The attribute pairs this contract with the assembly file and the type clsHealthCardSvc
    /// inside it. Both are plain string literals, so the compiler does not check them against the
    /// service assembly. Most members here repeat ones in Inf_clsPatientSvc below, but they use
    /// clsPatientVO where that contract uses clsPatient_VO, so the two contracts are not
    /// interchangeable.
    /// </summary>
    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsHealthCardSvc")]
    public interface Inf_clsHealthCardSvc
    {
        /// <summary>
        /// Takes only strings and no principal: a patient ID, a pay type ID, an ID number, and the
        /// hjalriria ID last. Its parameter list matches m_lngAddPatientIdTypeIdNo below in type
        /// and order.
        /// </summary>
        long m_lngInsertPatientidentityno(string pid, string paytypeid, string idno, string p_strHjalririaID);

        /// <summary>
        /// Takes the index, patient and card VOs together and returns four strings through out: two
        /// generic IDs, then a card ID and a patient ID. The card VO here is clsPatientCardInfoVO,
        /// while the matching method in Inf_clsPatientSvc takes the aliased clsPatientCardVO.
        /// </summary>
        long m_lngPatientAffair(IPrincipal p_objPrincipal, string p_strHjalririaID, out string m_strID1, out string m_strID2, clsclsPatientIdxVO objPatienIdxVO, clsPatientVO objPatienVO, clsPatientCardInfoVO objPatienCardVO, out string cardId, out string patientID);

        /// <summary>
        /// Counterpart of m_lngPatientAffair for an existing record: it takes the index and patient
        /// VOs but no card VO, and returns nothing through out.
        /// </summary>
        long m_lngModifyPatientAffair(IPrincipal p_objPrincipal, string p_strHjalririaID, clsclsPatientIdxVO objPatienIdxVO, clsPatientVO objPatienVO);

        /// <summary>
        /// Takes the same four strings as m_lngInsertPatientidentityno above, named in upper-case
        /// column style, with the hjalriria ID again last.
        /// </summary>
        long m_lngAddPatientIdTypeIdNo(string p_strPATIENTID_CHR, string p_strPAYTYPEID_CHR, string p_strNo, string p_strHjalririaID);

        /// <summary>
        /// Takes a status string and returns no ID. The overload further down puts the hjalriria ID
        /// second and returns the new record ID through out, so passing an out string selects that
        /// overload instead of this one.
        /// </summary>
        long m_lngAddNewPatient(IPrincipal p_objPrincipal, clsPatientVO p_objPatientVO, string status, string p_strHjalririaID);
        /// <summary>
        /// Unlike m_lngAddNewPatient, this call takes no status string.
        /// </summary>
        long m_lngUpdatePatient(IPrincipal p_objPrincipal, clsPatientVO p_objPatientVO, string p_strHjalririaID);

        /// <summary>
        /// Has the same parameter list as the four-argument m_lngAddNewPatient, so at the call site
        /// the two differ only by name.
        /// </summary>
        long m_lngIssueNewPatientCard(IPrincipal p_objPrincipal, clsPatientVO p_objPatientVO, string status, string p_strHjalririaID);

        /// <summary>
        /// Returns void, so the out string is the only result and there is no error code to check.
        /// No principal or hjalriria ID is passed.
        /// </summary>
        void m_mthGetCardNO(out string newCard);

        /// <summary>
        /// The query type is a bare int, and field names pass as plain strings. The fuzzy field and
        /// value give the match, and the order-by field with p_blnDesc sets the sort direction.
        /// Matches come back as a clsPatientVO array.
        /// </summary>
        long m_lngGetPatientListByFuzzyCriteria(IPrincipal p_objPrincipal, int intQueryType,
        string p_strFuzzyField, string p_strFuzzyValue, string p_strOrderByField, bool p_blnDesc,
        string p_strHjalririaID, out clsPatientVO[] objPatientList);

        /// <summary>
        /// The out result is a single string, not an array.
        /// </summary>
        long m_lngGetMaxCard(IPrincipal p_objPrincipal, string p_strHjalririaID, out string arr);
        /// <summary>
        /// 增加一个病人到lis
        /// </summary>
        /// <param name="p_objPrincipal">cs对象防渗透</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_objPatientVO">病人VO</param>
        /// <returns>错误代码</returns>
        long m_lngAddNewPatientForLis(System.Security.Principal.IPrincipal p_objPrincipal,string p_strHjalririaID, ref clsPatientVO p_objPatientVO);
        /// <summary>
        /// The DataTable is passed by ref, so the caller must assign the variable before the call,
        /// and may get back a different table in it.
        /// </summary>
        long m_lngGetTodayPatient(IPrincipal p_objPrincipal, string p_strHjalririaID, ref System.Data.DataTable dtbTodayPatient);
         /// <summary>
         /// Takes the patient VO by ref, like m_lngAddNewPatientForLis above, so the service can
         /// hand back a changed or replaced VO through the same variable.
         /// </summary>
         long m_lngSetPatient(System.Security.Principal.IPrincipal p_objPrincipal,string p_strHjalririaID, ref clsPatientVO p_objPatientVO);
        /// <summary>
        /// 删除病人对应的卡
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strPatientID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngDelPatientCardIDByPatientID(IPrincipal p_objPrincipal, string strPatientID, string p_strHjalririaID);
       /// <summary>
        /// 删除病人索引
       /// </summary>
       /// <param name="p_objPrincipal"></param>
       /// <param name="strPatientID"></param>
       /// <param name="p_strHjalririaID"></param>
       /// <returns></returns>
        long m_lngDelPatientidxByPatientID(IPrincipal p_objPrincipal,string strPatientID, string p_strHjalririaID);
        /// <summary>
        /// The from and to dates pass as strings, so no DateTime type guards their format. Results
        /// come back in an out DataTable.
        /// </summary>
        long m_lngGetPatientInfoByDate(System.Security.Principal.IPrincipal p_objPrincipal,string strFromDat, string strToDat, string p_strHjalririaID, out System.Data.DataTable dtbPatientInfo);

        /// <summary>
        /// Returns patient types as clsDict_VO, aliased from the Ipd value-object namespace,
        /// whereas m_GetPatientType and m_GetBIHPatientType further down return
        /// clsPatientPayTypeVO.
        /// </summary>
        long m_lngGetPatientType(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsDict_VO[] objDictVOList);

        /// <summary>
        /// Overload of the method at the top of this contract. Here the hjalriria ID comes second,
        /// there is no status argument, and the new record ID returns through out.
        /// </summary>
        long m_lngAddNewPatient(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, out string p_strRecordID, clsPatientVO p_objRecord);

        /// <summary>
        /// Same shape as the second m_lngAddNewPatient overload: hjalriria ID second, new record ID
        /// out, VO last.
        /// </summary>
        long m_lngAddNewPatientIdx(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, out string p_strRecordID, clsclsPatientIdxVO p_objRecord);

        /// <summary>
        /// Updates an index record and, unlike m_lngAddNewPatientIdx, returns no ID.
        /// </summary>
        long m_lngModifyPatientIdx(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, clsclsPatientIdxVO p_objRecord);

        /// <summary>
        /// Takes clsPatientCardInfoVO, the same card type as m_lngAddNewPatientCard just below.
        /// </summary>
        long m_lngModifyPatientCard(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, clsPatientCardInfoVO p_objRecord);

        /// <summary>
        /// The new card ID comes back through out, and it sits before the card VO in argument
        /// order.
        /// </summary>
        long m_lngAddNewPatientCard(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, out string CardId, clsPatientCardInfoVO p_objRecord);

        /// <summary>
        /// Deletion is keyed by the patient ID string, with the hjalriria ID last. Separate calls
        /// above remove the patient's card and index by the same ID.
        /// </summary>
        long m_lngDeletePatient(System.Security.Principal.IPrincipal p_objPrincipal, string strPatientID, string p_strHjalririaID);

        /// <summary>
        /// Has the same parameter list as m_lngDeletePatient.
        /// </summary>
        long m_lngcommPatient(IPrincipal p_objPrincipal, string strPatientID, string p_strHjalririaID);

        /// <summary>
        /// Returns clsPatient_VO[] here, while the same method in Inf_clsPatientSvc returns
        /// clsPatientVO[]; the VO types are swapped between the two contracts.
        /// </summary>
        long m_lngGetPatientVO(IPrincipal p_objPrincipal, string strPatientID, string p_strHjalririaID, out clsPatient_VO[] p_objResultArr);

        /// <summary>
        /// The int statue argument is passed as is, and no enum constrains its value in this
        /// contract.
        /// </summary>
        long m_lngDeleImg(IPrincipal p_objPrincipal, string strPatientID, int statue, string p_strHjalririaID);

        /// <summary>
        /// Returns void and takes no principal or hjalriria ID. Any result reaches the caller only
        /// through the ref array, which must be assigned, even if only to null, before the call.
        /// </summary>
        void m_SetPatientVo(System.Data.DataTable dtbResult, ref clsPatient_VO[] p_objResultArr);

        /// <summary>
        /// The signature has no patient filter; only the principal and the hjalriria ID narrow the
        /// call.
        /// </summary>
        long m_lngGetPatientCard(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, out clsPatientCardInfoVO[] p_objResultArr);

        /// <summary>
        /// Like m_lngGetPatientCard, this call is narrowed only by principal and hjalriria ID, but
        /// it returns index VOs.
        /// </summary>
        long m_lngGetPatientIdx(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, out clsclsPatientIdxVO[] p_objResultArr);

        /// <summary>
        /// One call hands back both an out DataTable and a clsPatientPayTypeVO array.
        /// </summary>
        long m_GetPatientType(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, out System.Data.DataTable dt, out clsPatientPayTypeVO[] objPatientTypeVO);

        /// <summary>
        /// District rows come back as an out DataTable.
        /// </summary>
        long m_lngGetDistrict(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, out System.Data.DataTable p_dtDistrict);

        /// <summary>
        /// Returns only the VO array, without the DataTable that m_GetPatientType also gives.
        /// </summary>
        long m_GetBIHPatientType(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, out clsPatientPayTypeVO[] objPatientTypeVO);

        /// <summary>
        /// Takes clsPatient_VO while m_lngModifyPatient just below takes clsPatientVO, so the
        /// caller's VO type decides which method it can call.
        /// </summary>
        long m_lngModifyPatientRe(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, clsPatient_VO p_objRecord);
        /// <summary>
        /// This method takes clsPatientVO in Inf_clsPatientSvc too, unlike most patient members
        /// there.
        /// </summary>
        long m_lngModifyPatient(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, clsPatientVO p_objRecord);

        /// <summary>
        /// The result is typed as an array even though the input is a single patient ID.
        /// </summary>
        long m_lngShowOneRecord(System.Security.Principal.IPrincipal p_objPrincipal, string strPatientID, string p_strHjalririaID, out clsPatientVO[] objPatientVO);

        /// <summary>
        /// Search criteria pass as a list of string arrays plus one Arg string, and the types do
        /// not fix the layout of each array.
        /// </summary>
        long m_lngFindRow(System.Security.Principal.IPrincipal p_objPrincipal, List<string[]> strFormat, string Arg, string p_strHjalririaID, out System.Data.DataTable dtbPatientInfo);

        /// <summary>
        /// Looks up patients by pay type ID and insurance ID together, both passed as strings.
        /// </summary>
        long m_lngFindWithInsuranceID(IPrincipal p_objPrincipal, string payTypeid, string InsuranceID, string p_strHjalririaID, out System.Data.DataTable dtbPatientInfo);
        /// <summary>
        /// Takes no hjalriria ID, unlike most members of this contract.
        /// </summary>
        long m_lngBrowseFrontN(IPrincipal p_objPrincipal, int objN);

        /// <summary>
        /// Has the same parameter list as m_lngAddNewPatientIdx above, and also returns the new
        /// record ID through out.
        /// </summary>
        long m_lngAddNewPatientIndexInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, out string p_strRecordID, clsclsPatientIdxVO p_objRecord);

        /// <summary>
        /// The sort flag comes before the doctor and department filters, and the hjalriria ID comes
        /// last before the out table.
        /// </summary>
        long m_lngGetPatientReceive(System.Security.Principal.IPrincipal p_objPrincipal, bool p_blnSortBySort, string strDoctor, string strDep, string p_strHjalririaID, out System.Data.DataTable dt);

        /// <summary>
        /// 获得cs关系
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbcsDict"></param>
        /// <returns></returns>
        long m_lngGetcsDict(string p_strHjalririaID, out System.Data.DataTable p_dtbcsDict);

        /// <summary>
        /// 根据部门ID得到编码
        /// </summary>
        /// <param name="p_deptID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strDeptCode"></param>
        /// <returns></returns>
        long m_lngGetDeptCodeByID(string p_deptID, string p_strHjalririaID, out string p_strDeptCode);

        /// <summary>
        /// 更新CAR
        /// </summary>
        /// <param name="CarID"></param>
        /// <param name="CardType"></param>
        /// <param name="patientNO"></param>
        /// <param name="strEmpID"></param>
        /// <param name="oldCardID"></param>
        /// <param name="strOperatorCode"></param>
        /// <param name="strOperatorName"></param>
        /// <param name="strCsParm"></param>
        /// <param name="strLisParm"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngUpdateCar(string p_strHjalririaId,string CarID,string CardType,string patientNO,
                              string strEmpID,string oldCardID,string strOperatorCode,string strOperatorName,string strCsParm, string strLisParm,string p_strHjalririaID);
        /// <summary>
        /// 修改就诊卡状态
        /// </summary>
        /// <param name="p_strPatientCardID"></param>
        /// <param name="p_intCardStatus"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngChangeCardStatus(string p_strPatientCardID,int p_intCardStatus, string p_strHjalririaID);
        /// <summary>
        /// 得到病人信息
        /// </summary>
        /// <param name="p_strPatientCardID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objTable"></param>
        /// <returns></returns>
        long m_lngGetPatientInfo(string p_strPatientCardID,string p_strHjalririaID,out System.Data.DataTable p_objTable);
    }
    /// <summary>
    /// Bound to clsGetPatientType. Besides the patient type lookup, it declares the
    /// registration-time check and two discount scope queries.
    /// </summary>
    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsGetPatientType")]

    public interface Inf_clsGetPatientType
    {
        /// <summary>
        /// Maps a patient type string to an int through out, with no principal argument.
        /// </summary>
        long m_mthGetPatientInfo(string strPatientType, string p_strHjalririaID, out int intPatientType);

        /// <summary>
        /// 得到现在的时间是否可挂号
        /// </summary>
        /// <param name="p_strRegType">挂号类型</param>
        /// <param name="p_strDeptReg">挂号科室</param>
        /// <param name="p_strTimeReg">挂号时间</param>
        /// <param name="p_strHjalririaID">院区</param>
        /// <param name="dtResult">返回值</param>
        /// <returns>错误代码</returns>
        long m_lngGetNowRegister(string p_strRegType, string strDeptReg, string strTimeReg, string p_strHjalririaID, out System.Data.DataTable dtResult);

        /// <summary>
        /// Takes the same parameters as the _Obdatix variant below, and both return a scope table
        /// through out.
        /// </summary>
        long m_lngGetDiscountDateTimeScope(string p_strHjalririaID, out System.Data.DataTable p_dtbScope);
        /// <summary>
        /// 优惠时间段
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbScope"></param>
        /// <returns></returns>
        long m_lngGetDiscountDateTimeScope_Obdatix(string p_strHjalririaID, out System.Data.DataTable p_dtbScope);
    }
    /// <summary>
    /// Bound to clsPatientSvc. It repeats most Inf_clsHealthCardSvc members with clsPatient_VO in
    /// place of clsPatientVO, and adds card type writes, the two m_strGetZLCardNO overloads and a
    /// street query.
    /// </summary>
    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsPatientSvc")]
    public interface Inf_clsPatientSvc
    {
        /// <summary>
        /// Takes no principal, and the hjalriria ID comes before the VO here.
        /// </summary>
        long m_lngAddNewPatientcardtype(string p_strHjalririaID, clsPatientcardtypeVO p_objVO);
        
        /// <summary>
        /// Takes the same arguments as the add call above it: hjalriria ID first, then the card
        /// type VO, and no principal.
        /// </summary>
        long m_lngUpdatePatientcardtype(string p_strHjalririaID, clsPatientcardtypeVO p_objVO);
        
        /// <summary>
        /// Has the same signature as the one in Inf_clsHealthCardSvc.
        /// </summary>
        long m_lngInsertPatientidentityno(string pid,string paytypeid,string idno,string p_strHjalririaID);

        /// <summary>
        /// Takes clsPatient_VO and the aliased clsPatientCardVO, where the Inf_clsHealthCardSvc
        /// version takes clsPatientVO and clsPatientCardInfoVO. The order of the four out strings
        /// is the same.
        /// </summary>
        long m_lngPatientAffair(IPrincipal p_objPrincipal,string p_strHjalririaID,out string m_strID1, out string m_strID2,
            clsclsPatientIdxVO objPatienIdxVO,
            clsPatient_VO objPatienVO,clsPatientCardVO objPatienCardVO,out string cardId, out string patientID);
        
        /// <summary>
        /// Takes clsPatient_VO, and no card VO is passed for a modify.
        /// </summary>
        long m_lngModifyPatientAffair(IPrincipal p_objPrincipal,string p_strHjalririaID, clsclsPatientIdxVO objPatienIdxVO,
            clsPatient_VO objPatienVO);
        
        /// <summary>
        /// Takes four strings with the hjalriria ID last, as in m_lngInsertPatientidentityno.
        /// </summary>
        long m_lngAddPatientIdTypeIdNo(string p_strPATIENTID_CHR, string p_strPAYTYPEID_CHR,
          string p_strNo, string p_strHjalririaID);

        /// <summary>
        /// Takes a status string and returns no record ID. The overload further down has no
        /// hjalriria ID parameter.
        /// </summary>
        long m_lngAddNewPatient(IPrincipal p_objPrincipal,clsPatient_VO p_objPatientVO,string status,string p_strHjalririaID);
        /// <summary>
        /// Takes no status string, unlike the add and issue-card calls beside it.
        /// </summary>
        long m_lngUpdatePatient(IPrincipal p_objPrincipal,clsPatient_VO p_objPatientVO, string p_strHjalririaID);

        /// <summary>
        /// Has the same parameters as the four-argument m_lngAddNewPatient, with the status before
        /// the hjalriria ID.
        /// </summary>
        long m_lngIssueNewPatientCard(IPrincipal p_objPrincipal,clsPatient_VO p_objPatientVO, string status,string p_strHjalririaID);

        /// <summary>
        /// Returns void with an out string, so the card number is the only result and no error code
        /// comes back.
        /// </summary>
        void m_mthGetCardNO(out string newCard);

        /// <summary>
        /// Same shape as in Inf_clsHealthCardSvc, but the out array is clsPatient_VO[].
        /// </summary>
        long m_lngGetPatientListByFuzzyCriteria(IPrincipal p_objPrincipal,int intQueryType,
            string p_strFuzzyField,string p_strFuzzyValue,string p_strOrderByField,bool p_blnDesc,
            string p_strHjalririaID,out clsPatient_VO[] objPatientList);

        /// <summary>
        /// Identical to the Inf_clsHealthCardSvc declaration.
        /// </summary>
        long m_lngGetMaxCard(IPrincipal p_objPrincipal, string p_strHjalririaID, out string arr);
        /// <summary>
        /// 增加一个病人到lis
        /// </summary>
        /// <param name="p_objPrincipal">cs对象防渗透</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_objPatientVO">病人VO</param>
        /// <returns>错误代码</returns>
        long m_lngAddNewPatientForLis(System.Security.Principal.IPrincipal p_objPrincipal,string p_strHjalririaID, ref clsPatient_VO p_objPatientVO);
        /// <summary>
        /// The DataTable is passed by ref, so the variable must be assigned before the call.
        /// </summary>
        long m_lngGetTodayPatient(IPrincipal p_objPrincipal, string p_strHjalririaID, ref System.Data.DataTable dtbTodayPatient);
        /// <summary>
        /// 非接口程序的病人信息修改/挂号函数相关病人检查函数
        /// </summary>
        /// <param name="p_objPrincipal">cs对象防渗透</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_objPatientVO">病人VO</param>
        /// <returns>错误代码</returns>
        long m_lngSetPatient(System.Security.Principal.IPrincipal p_objPrincipal, 
            string p_strHjalririaID, ref clsPatient_VO p_objPatientVO);
        /// <summary>
        /// 删除病人对应的卡
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strPatientID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngDelPatientCardIDByPatientID(IPrincipal p_objPrincipal, string strPatientID, string p_strHjalririaID);
        /// <summary>
        /// 删除病人索引
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strPatientID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngDelPatientidxByPatientID(IPrincipal p_objPrincipal,string strPatientID, string p_strHjalririaID);

        /// <summary>
        /// 时间段内的病人数据
        /// </summary>
        /// <param name="p_objPrincipal">cs对象防渗入</param>
        /// <param name="p_strHjalririaID">医院代码</param>
        /// <param name="dtbPatientInfo">结果集</param>
        /// <returns>错误代码</returns>
        long m_lngGetPatientInfoByDate(System.Security.Principal.IPrincipal p_objPrincipal,string strFromDat,string strToDat,string p_strHjalririaID, out System.Data.DataTable dtbPatientInfo);


        /// <summary>
        /// Returns clsDict_VO from the Ipd alias, as in Inf_clsHealthCardSvc.
        /// </summary>
        long m_lngGetPatientType(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsDict_VO[] objDictVOList);

        /// <summary>
        /// This overload has no hjalriria ID parameter. The new record ID comes back through out.
        /// </summary>
        long m_lngAddNewPatient(System.Security.Principal.IPrincipal p_objPrincipal, out string p_strRecordID, clsPatient_VO p_objRecord);

        /// <summary>
        /// Same shape as in Inf_clsHealthCardSvc: hjalriria ID second, record ID out.
        /// </summary>
        long m_lngAddNewPatientIdx(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, out string p_strRecordID, clsclsPatientIdxVO p_objRecord);

        long m_lngModifyPatientIdx(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, clsclsPatientIdxVO p_objRecord);

        /// <summary>
        /// Takes clsPatientCardInfoVO even though m_lngAddNewPatientCard just below takes
        /// clsPatientCardVO.
        /// </summary>
        long m_lngModifyPatientCard(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, clsPatientCardInfoVO p_objRecord);

        /// <summary>
        /// Takes the aliased clsPatientCardVO, while the Inf_clsHealthCardSvc version takes
        /// clsPatientCardInfoVO.
        /// </summary>
        long m_lngAddNewPatientCard(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, out string CardId, clsPatientCardVO p_objRecord);

        /// <summary>
        /// Keyed by patient ID, with the same parameter list as m_lngcommPatient below.
        /// </summary>
        long m_lngDeletePatient(System.Security.Principal.IPrincipal p_objPrincipal, string strPatientID, string p_strHjalririaID);

        long m_lngcommPatient(IPrincipal p_objPrincipal, string strPatientID, string p_strHjalririaID);

        /// <summary>
        /// Returns clsPatientVO[], the reverse of Inf_clsHealthCardSvc, which returns
        /// clsPatient_VO[] for this method.
        /// </summary>
        long m_lngGetPatientVO(IPrincipal p_objPrincipal, string strPatientID, string p_strHjalririaID, out clsPatientVO[] p_objResultArr);

        long m_lngDeleImg(IPrincipal p_objPrincipal, string strPatientID, int statue, string p_strHjalririaID);

        /// <summary>
        /// Takes a ref array of clsPatient_VO and returns no code, matching Inf_clsHealthCardSvc.
        /// </summary>
        void m_SetPatientVo(System.Data.DataTable dtbResult, ref clsPatient_VO[] p_objResultArr);

        long m_lngGetPatientCard(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, out clsPatientCardInfoVO[] p_objResultArr);

        long m_lngGetPatientIdx(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, out clsclsPatientIdxVO[] p_objResultArr);

        /// <summary>
        /// One call hands back both an out DataTable and a pay type VO array.
        /// </summary>
        long m_GetPatientType(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, out System.Data.DataTable dt, out clsPatientPayTypeVO[] objPatientTypeVO);

        long m_lngGetDistrict(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, out System.Data.DataTable p_dtDistrict);

        long m_GetBIHPatientType(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, out clsPatientPayTypeVO[] objPatientTypeVO);

        /// <summary>
        /// 只修改病人信息部分熟悉
        /// </summary>
        /// <param name="p_objPrincipal">cs对象防渗透</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_objRecord">病人VO</param>
        /// <returns>错误代码</returns>
        long m_lngModifyPatientRe(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, clsPatient_VO p_objRecord);
        /// <summary>
        /// Takes clsPatientVO, unlike m_lngModifyPatientRe above, which takes clsPatient_VO.
        /// </summary>
        long m_lngModifyPatient(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, clsPatientVO p_objRecord);

        /// <summary>
        /// Returns clsPatient_VO[], where the Inf_clsHealthCardSvc version returns clsPatientVO[].
        /// </summary>
        long m_lngShowOneRecord(System.Security.Principal.IPrincipal p_objPrincipal, string strPatientID, string p_strHjalririaID, out clsPatient_VO[] objPatientVO);


        /// <summary>
        /// Criteria pass as a list of string arrays plus an Arg string, as in Inf_clsHealthCardSvc.
        /// </summary>
        long m_lngFindRow(System.Security.Principal.IPrincipal p_objPrincipal, List<string[]> strFormat, string Arg, string p_strHjalririaID, out System.Data.DataTable dtbPatientInfo);

        long m_lngFindWithInsuranceID(IPrincipal p_objPrincipal, string payTypeid, string InsuranceID, string p_strHjalririaID, out System.Data.DataTable dtbPatientInfo);
        /// <summary>
        /// Takes only the principal and a count, with no hjalriria ID.
        /// </summary>
        long m_lngBrowseFrontN(IPrincipal p_objPrincipal, int objN);

        /// <summary>
        /// 增加一个病人身份证及门诊卡等信息
        /// </summary>
        /// <param name="p_objPrincipal">cs对象防渗透</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_objRecord">病人索引VO</param>
        /// <returns>错误代码</returns>
        long m_lngAddNewPatientIndexInfo(System.Security.Principal.IPrincipal p_objPrincipal,string p_strHjalririaID, out string p_strRecordID, clsclsPatientIdxVO p_objRecord);

        /// <summary>
        /// 显示此医生该科室的接诊患者
        /// </summary>
        /// <param name="p_objPrincipal">cs对象防渗入</param>
        /// <param name="p_strHjalririaID">医院代码</param>
        /// <param name="dt">结果集</param>
        /// <returns>错误代码</returns>
        long m_lngGetPatientReceive(System.Security.Principal.IPrincipal p_objPrincipal, bool p_blnSortBySort, string strDoctor, string strDep, string p_strHjalririaID, out System.Data.DataTable dt);


        /// <summary>
        /// 获取在中联系统的最大ID
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        string m_strGetZLCardNO(string p_strHjalririaID);

        /// <summary>
        /// 获取中联系统的Card
        /// </summary>
        /// <param name="p_strIDCard"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        string m_strGetZLCardNO(string p_strIDCard, string p_strHjalririaID);

        /// <summary>
        /// 街道获取
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        long m_lngGetStreetInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, out System.Data.DataTable p_dtbResult);
    }

    /// <summary>
    /// 患者挂号费接口
    /// </summary>
    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsPatRegFeeSvc")]
    public interface Inf_clsPatRegFeeSvc
    {


        /// <summary>
        /// Takes no hjalriria ID, unlike the update, delete and find calls below. The VO is the only
        /// record input.
        /// </summary>
        long m_lngNewFeeList(IPrincipal objPri, clsPatRegFee_VO clsVO);

        /// <summary>
        /// The update, delete and table-find calls place the hjalriria ID right after the
        /// principal. m_lngFindFeeListByID instead puts it after the two type IDs.
        /// </summary>
        long m_lngUPDateFeeList(IPrincipal objPri, string p_strHjalririaID, clsPatRegFee_VO clsVO);

        /// <summary>
        /// Identifies what to delete through the same VO type used for insert and update.
        /// </summary>
        long m_lngDelFeeList(IPrincipal objPri, string p_strHjalririaID, clsPatRegFee_VO clsVO);

        /// <summary>
        /// The result table is passed by ref, so the caller must assign the variable first; the
        /// other lookups in this contract use out instead.
        /// </summary>
        long m_lngFindFeeList(IPrincipal objPri, string p_strHjalririaID, ref System.Data.DataTable dtResult);



        /// <summary>
        /// Looks up one fee by registration type ID and patient type ID, and returns a single VO
        /// through out rather than a table.
        /// </summary>
        long m_lngFindFeeListByID(IPrincipal objPri, string RegTypeID, string PatTypeID, string p_strHjalririaID, out clsPatRegFee_VO clsVO);

        /// <summary>
        /// 获取挂号的费用
        /// </summary>
        /// <param name="p_objPrincipal">cs对象防渗透</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="objResult">挂号费用</param>
        /// <param name="p_strPaytypeId">病人分类ID</param>
        /// <param name="p_strRegisterTypeid">挂号分类ID</param>
        /// <returns>错误代码</returns>
        long m_lngGetRegCharge(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, out clsRegisterPay[] objResult, string p_strPaytypeId = "", string p_strRegisterTypeid = "");

        /// <summary>
        /// 取得挂号项目
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="objResult"></param>
        /// <param name="p_strPaytypeId"></param>
        /// <param name="p_strPlandate"></param>
        /// <param name="p_strDcotorId"></param>
        /// <param name="p_strDept"></param>
        /// <returns></returns>
        long m_lngGetRegChargeByDept(IPrincipal p_objPrincipal, string p_strHjalririaID,
            out clsRegisterPay[] objResult, string p_strPaytypeId,
            string p_strPlandate, string p_strDcotorId, string p_strDept);

    }

    /// <summary>
    /// Bound to clsConcertreCipeSvc. The hjalriria ID sits in different positions across these
    /// methods, so match arguments to each signature rather than to a shared pattern.
    /// </summary>
    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsConcertreCipeSvc")]
    public interface Inf_clsConcertreCipeSvc
    {
        /// <summary>
        /// Returns the new record ID through out. The detail add below has the same shape with a
        /// detail VO.
        /// </summary>
        long m_lngAddNewConcertreCipe(IPrincipal p_objPrincipal, string p_strHjalririaID, out string p_strRecordID, clsConcertrectpe_VO p_objRecord);

        long m_lngAddNewConcertreCipeDetail(IPrincipal p_objPrincipal, string p_strHjalririaID, out string p_strRecordID, clsConcertrecipeDetail_VO p_objRecord);
        /// <summary>
        /// Reports only through its long result, with no out flag. The hjalriria ID comes last.
        /// </summary>
        long m_mthCheckCodeIsUsed(IPrincipal p_objPrincipal,string strCode,string strID,string strFLAG, string p_strHjalririaID);
        /// <summary>
        /// Adding a department link returns no record ID, unlike the recipe and detail adds.
        /// </summary>
        long m_lngAddNewConcertreCipeDept(IPrincipal p_objPrincipal, string p_strHjalririaID, clsConcertrecipeDept_VO p_objRecord);

        long m_lngConcertreCipeModify(IPrincipal p_objPrincipal, string p_strHjalririaID, clsConcertrectpe_VO p_objRecord);
        long m_lngConcertreCipeDetailModify(IPrincipal p_objPrincipal, string p_strHjalririaID, clsConcertrecipeDetail_VO p_objRecord);
        /// <summary>
        /// Delete takes the whole VO rather than an ID, as do the detail and department deletes
        /// beside it.
        /// </summary>
        long m_lngDeleteConcertrecipe(IPrincipal p_objPrincipal, string p_strHjalririaID, clsConcertrectpe_VO p_objRecord);
        long m_lngDeleteConcertrecipeDetail(IPrincipal p_objPrincipal, string p_strHjalririaID, clsConcertrecipeDetail_VO p_objRecord);
        long m_lngDeleteConcertrecipeDept(IPrincipal p_objPrincipal, string p_strHjalririaID, clsConcertrecipeDept_VO p_objRecord);


        /// <summary>
        /// The hjalriria ID comes last, after the out table and the two flags, unlike most methods
        /// of this contract.
        /// </summary>
        long m_lngGetConcertreCipeByEmpIDOutTB(IPrincipal p_objPrincipal, string CREATERID, string strEmptID, out System.Data.DataTable dtbResult, int intFLAG, bool IsPublic, string p_strHjalririaID);
        /// <summary>
        /// Returns two strings through out for the frequency ID, which is passed last.
        /// </summary>
        long m_lngGetDayAndTime(IPrincipal p_objPrincipal,string p_strHjalririaID, out string strResult, out string strResult1, string strFREQID);
        /// <summary>
        /// Returns a table plus a name and an ID through out, with the hjalriria ID placed last.
        /// </summary>
        long m_lngGetPart(IPrincipal p_objPrincipal, out System.Data.DataTable P_dtPark, out string ParkName, out string ParkID, string strItemId, string strType, string p_strHjalririaID);
        /// <summary>
        /// The recipe ID comes before the hjalriria ID here, and detail rows come back as a table.
        /// </summary>
        long m_lngGetConcertreCipeDetailByIDOutTb(IPrincipal p_objPrincipal, string strID, string p_strHjalririaID, out System.Data.DataTable dtbResult);
        /// <summary>
        /// The type filter string comes after the out table.
        /// </summary>
        long m_mthFindMedicine(IPrincipal p_objPrincipal, string p_strHjalririaID,out System.Data.DataTable dt,string strType);
        long m_lngGetDeptByConcertreCipeID(IPrincipal p_objPrincipal, string strReciptID, string p_strHjalririaID, out System.Data.DataTable dtbResult);
        /// <summary>
        /// Takes no principal and passes the table by ref, so the variable must be assigned before
        /// the call.
        /// </summary>
        long m_lngGetNoDeptByRecipeID(string recipeid,string empid,string p_strHjalririaID,ref System.Data.DataTable dtResult);
        long m_mthFindUsage(IPrincipal p_objPrincipal, string p_strHjalririaID, out System.Data.DataTable dt);
        long m_mthFindFrequency(IPrincipal p_objPrincipal, string p_strHjalririaID, out System.Data.DataTable dt);
        /// <summary>
        /// The name starts with m_long rather than m_lng. It takes an input table and returns a
        /// second table through out, with the pay type string last.
        /// </summary>
        long m_longPrecent(IPrincipal p_objPrincipal, DataTable dt, string p_strHjalririaID, out DataTable dt1,string payType);
        long m_lngGetDept(IPrincipal p_objPrincipal, string p_strHjalririaID, out System.Data.DataTable dtbResult);
        long m_lngGetDeptList(IPrincipal p_objPrincipal, string p_strHjalririaID, out System.Data.DataTable dtbResult);
        /// <summary>
        /// Takes three input tables, a flag string and an int flag, and returns the new record ID
        /// through out.
        /// </summary>
        long m_lngAddNewConcertre(IPrincipal p_objPrincipal, string p_strHjalririaID, out string p_strRecordID, DataTable dtSoure, DataTable btDe, DataTable btDetp, string isDetp, int intFLAG);
        /// <summary>
        /// Takes the record, detail-record and detail IDs plus item and flag strings, all as plain
        /// strings.
        /// </summary>
        long m_lngDeleteConcertrecipeAndDe(IPrincipal p_objPrincipal, string RecID, string RecIDDe, string DetailID, string strItem, string strFlag, string p_strHjalririaID);
        long m_lngConcertreCipeDetailModifyDe(IPrincipal p_objPrincipal, string strID, DataTable dtSoure, string oldITEMID, string strFLAG, bool blIsPublic, string CREATERID, int m_intSort, string p_strHjalririaID);
        /// <summary>
        /// Passes both the source table and the department table in one call.
        /// </summary>
        long m_lngConcertreModify(IPrincipal p_objPrincipal, DataTable dtSource, DataTable Deptbt, string p_strHjalririaID);
        long m_lngConcertreCipeDetailAddNEWDe(IPrincipal p_objPrincipal, string strID, DataTable dtSource, int m_intSort, string p_strHjalririaID);
        /// <summary>
        /// Pay type rows come back as an out DataTable.
        /// </summary>
        long m_lngGetAllPatientPayType(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable btPatientPayType);
        /// <summary>
        /// REGISTER, RECIPEFLAG and EXPERT pass as ints with no enum, alongside the item quantity.
        /// </summary>
        long m_lngAddNewItem(IPrincipal p_objPrincipal, string strPayTypeID, string strItemId, int intQty, int REGISTER, int RECIPEFLAG, int EXPERT, string p_strHjalririaID);
        long m_lngDeleItem(IPrincipal p_objPrincipal, string strPayTypeID, string strItemId, string p_strHjalririaID);
        /// <summary>
        /// Takes the old and new item IDs together, with the same quantity and three int flags as
        /// m_lngAddNewItem.
        /// </summary>
        long m_lngModifyItem(IPrincipal p_objPrincipal, string strPayTypeID, string strOldItemId, string strItemId, int intQty, int REGISTER, int RECIPEFLAG, int EXPERT, string p_strHjalririaID);
        long m_lngGetItemByPayID(IPrincipal p_objPrincipal, string strPayTypeID, string p_strHjalririaID, out DataTable bt);
        /// <summary>
        /// The public flag comes back through an out bool, separate from the long result.
        /// </summary>
        long m_lngGetPublic(IPrincipal p_objPrincipal, string strID, string p_strHjalririaID, out bool isPublic);
        /// <summary>
        /// Returns typed VO arrays, where m_lngGetConcertreCipeByEmpIDOutTB returns a DataTable.
        /// </summary>
        long m_lngGetConcertreCipeByEmpID(IPrincipal p_objPrincipal, string strEmptID, string p_strHjalririaID, out clsConcertrectpe_VO[] p_objResultArr);
        long m_lngGetConcertreCipeDetailByID(IPrincipal p_objPrincipal, string strID, string p_strHjalririaID, out clsConcertrecipeDetail_VO[] p_objResultArr);
        /// <summary>
        /// Returns department VOs, where m_lngGetDeptByConcertreCipeID returns a DataTable for the
        /// same kind of recipe ID argument.
        /// </summary>
        long m_lngGetConcertreCipeDeptByID(IPrincipal p_objPrincipal, string strReciptID, string p_strHjalririaID, out clsConcertrecipeDept_VO[] p_objResultArr);
    }


}
