/*
 * Reads inpatient configuration for one hjalriria from the database and keeps parts of it in COM+
 * shared properties, which every pooled instance in the same process can see. Every method except
 * m_blnGetObjectBySP first calls m_lngCheckCallPrivilege and returns -1 when the result is
 * negative. The BySP and BySPM entry points then call the plain loaders, which check the privilege
 * again under their own names before querying through clsHRPTableService. Shared state lives in
 * the property group "jalmeDor_Inpatient", created with SetGet locking and Process release.
 * Exceptions are logged through clsLogText and not rethrown, so callers see only the long result
 * and the out values.
 */
using System;
using System.Collections.Generic;
using System.Text ;
using System.Text.RegularExpressions;
using System.Security.Principal;
using System.EnterpriseServices;


using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService ;
using jalmeDor.Base.ValueObject;
using System.Runtime.Remoting;
using System.Data;

using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility  ;




namespace jalmeDor.Ipd.Base.Svc
{
       /// <summary>
       /// Supported lets each call join the caller's COM+ transaction when there is one and run
       /// without one otherwise. Instances are pooled and reused, and the class has no fields, so
       /// per-call data stays in locals and out parameters and only the shared properties carry
       /// state across calls.
       /// </summary>
       [Transaction(TransactionOption.Supported), ObjectPooling(true)]
       public class clsBIHSPM_Svc : clsMiddleTierBase
       {
           public clsBIHSPM_Svc()
           {
           }
           /// <summary>
           /// Description:获取共享属性的值
           /// Create Date:2005-12-27
           /// </summary>
           /// <returns></returns>
           [AutoComplete]
           public bool m_blnGetObjectBySP(string GroupName, string PropertyName, out object objResult, string p_strHjalririaID)
           {
               // If the lookup fails, for example because the group or property was never created,
               // the exception is logged, objResult stays null and true is still returned. Callers
               // must therefore test objResult, not the return value.
               objResult = null;
               SharedPropertyGroupManager objSPM = null;
               SharedPropertyGroup objSPG = null;
               SharedProperty objSP = null;
               objSPM = new SharedPropertyGroupManager();
               try
               {
                   objSPG = objSPM.Group(GroupName);
                   objSP = objSPG.Property(PropertyName);
                   objResult = objSP.Value;
               }
               catch (Exception objEx)
               {
                   string exMessage = objEx.Message;
                   clsLogText objLogText = new clsLogText();
                   objLogText.LogError(objEx);
               }

               return true;
           }
           /// <summary>
           /// Description:从数据库中获得表SPECORDERCATE数据
           /// Create Date:2005-12-27
           /// </summary>
           /// <returns></returns>
           [AutoComplete]
           public long m_lngAddGetSPECORDERCATE(IPrincipal p_objPrincipal,out clsSPECORDERCATE m_objSpecateVo,string p_strHjalririaID)
           {
               // m_objSpecateVo stays null when the privilege check fails, the query fails, the
               // query returns no row, or an exception is thrown before the VO is created.
               m_objSpecateVo = null;
               // The Oracle (+) marks make t_aid_recipefreq an outer join, including its hjalriria
               // condition. The settings row is returned even when its frequency has no match;
               // freqname_chr is then null and becomes an empty string.
               string strSQL = " select a.ischeckmed," +
                   " a.iscontrlmoneyactived," +
                   " a.ishosnumatuo," +
                   " a.isorderexclude," +
                   " a.leaverange_int," +
                   " a.seq_int," +
                   " a.autochargeitemtype," +
                   " a.bedchargecate," +
                   " a.confreqid_chr," +
                   " a.eatdiccate," +
                   " a.freqid_chr," +
                   " a.nursecate," +
                   " a.ordercateid_leave_chr," +
                   " a.ordercateid_medicine_chr," +
                   " a.ordercateid_transfer_chr," +
                   " a.usageid_chr," +
                   " a.ordercateid_lis_chr,"+
                   " a.mid_medicine_chr,"+
                   " a.ordercateid_cmh_vchr,"+
                   " a.ordercateid_pacs_chr,"+
                   " a.ordercateid_cl_vchr,"+
                   " b.freqname_chr "+
                   " from t_bse_bih_specordercate a, t_aid_recipefreq b"+
                   " where a.freqid_chr = b.freqid_chr(+) and a.hjalririaid_chr=? and b.hjalririaid_chr(+)=?";
               DataTable objResultTable = new DataTable();
               long lngRes = 0;
               long lngGetRes = 0;
               // MethodInfo.GetCurrentMethod is the static inherited from MethodBase, so the
               // privilege key is the same class full name plus method name that the other methods
               // pass.
               lngGetRes = m_lngCheckCallPrivilege(p_objPrincipal
                             , System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.FullName
                             , System.Reflection.MethodBase.GetCurrentMethod().Name);
               if (lngGetRes < 0)
               {
                   return -1;
               }
               try
               {
                   clsHRPTableService objHRPService = new clsHRPTableService();
                   System.Data.IDataParameter[] objParam = null;
                   // The hjalriria ID appears twice in the SQL, once for each table, and
                   // placeholders are positional, so two parameters are created and both get the
                   // same value.
                   objHRPService.CreateDatabaseParameter(2, out objParam);
                   objParam[0].Value = p_strHjalririaID;
                   objParam[1].Value = p_strHjalririaID;
                   lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, ref objResultTable, objParam);
                   // Only the first row is read; any further settings rows for the hjalriria are
                   // ignored.
                   if (lngRes > 0 && objResultTable.Rows.Count > 0)
                   {
                       m_objSpecateVo = new clsSPECORDERCATE();
                       DataRow objRow = objResultTable.Rows[0];
                       // Each column is turned into a string with ToString before conversion, so a
                       // NULL column reaches clsConverter as an empty string rather than DBNull.
                       m_objSpecateVo.m_intISCHECKMED = clsConverter.ToInt(objRow["ischeckmed"].ToString().Trim());
                       m_objSpecateVo.m_intISCONTRLMONEYACTIVED = clsConverter.ToInt(objRow["iscontrlmoneyactived"].ToString().Trim());
                       m_objSpecateVo.m_intISHOSNUMATUO = clsConverter.ToInt(objRow["ishosnumatuo"].ToString().Trim());
                       m_objSpecateVo.m_intISORDEREXCLUDE = clsConverter.ToInt(objRow["isorderexclude"].ToString().Trim());
                       m_objSpecateVo.m_intLEAVERANGE_INT = clsConverter.ToInt(objRow["leaverange_int"].ToString().Trim());
                       m_objSpecateVo.m_intSEQ_INT = clsConverter.ToInt(objRow["seq_int"].ToString().Trim());
                       m_objSpecateVo.m_strAUTOCHARGEITEMTYPE = clsConverter.ToString(objRow["autochargeitemtype"].ToString().Trim ());
                       m_objSpecateVo.m_strBEDCHARGECATE = clsConverter.ToString(objRow["bedchargecate"].ToString().Trim());
                       m_objSpecateVo.m_strCONFREQID_CHR = clsConverter.ToString(objRow["confreqid_chr"].ToString().Trim());
                       m_objSpecateVo.m_strEATDICCATE = clsConverter.ToString(objRow["eatdiccate"].ToString().Trim());
                       m_objSpecateVo.m_strFREQID_CHR = clsConverter.ToString(objRow["freqid_chr"].ToString().Trim());
                       m_objSpecateVo.m_strNURSECATE = clsConverter.ToString(objRow["nursecate"].ToString().Trim());
                       m_objSpecateVo.m_strORDERCATEID_LEAVE_CHR = clsConverter.ToString(objRow["ordercateid_leave_chr"].ToString().Trim());
                       m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR = clsConverter.ToString(objRow["ordercateid_medicine_chr"].ToString().Trim());
                       m_objSpecateVo.m_strORDERCATEID_TRANSFER_CHR = clsConverter.ToString(objRow["ordercateid_transfer_chr"].ToString().Trim());
                       m_objSpecateVo.m_strUSAGEID_CHR = clsConverter.ToString(objRow["usageid_chr"].ToString().Trim());
                       m_objSpecateVo.m_strORDERCATEID_LIS_CHR = clsConverter.ToString(objRow["ordercateid_lis_chr"].ToString().Trim());
                       m_objSpecateVo.m_strMID_MEDICINE_CHR= clsConverter.ToString(objRow["mid_medicine_chr"].ToString().Trim());
                       m_objSpecateVo.m_strORDERCATEID_CL = clsConverter.ToString(objRow["ordercateid_cl_vchr"].ToString().Trim());
                       // ordercateid_cmh_vchr is the only column tested for DBNull. When it is
                       // NULL, the field keeps whatever clsSPECORDERCATE gives it at construction.
                       if (DBNull.Value != objRow["ordercateid_cmh_vchr"])
                           m_objSpecateVo.m_strORDERCATEID_CMH = clsConverter.ToString(objRow["ordercateid_cmh_vchr"].ToString().Trim());
                       m_objSpecateVo.m_strORDERCATEID_PASC_CHR = clsConverter.ToString(objRow["ordercateid_pacs_chr"].ToString().Trim());
                       // Unlike the other columns, freqname_chr is taken untrimmed and without
                       // clsConverter.
                       m_objSpecateVo.m_strFREQNAME_CHR = objRow["freqname_chr"].ToString();
                   }
               }
               catch (Exception objEx)
               {
                   string exMessage = objEx.Message;
                   clsLogText objLogText = new clsLogText();
                   objLogText.LogError(objEx);
               }

               // A positive result with a null VO means the query ran but found no row. An
               // exception while filling the VO leaves lngRes at the query result and the VO
               // partly filled.
               return lngRes;
           }
           /// <summary>
           /// Description:从数据库中获得表SPECORDERCATE数据
           /// Create Date:2005-12-27
           /// </summary>
           /// <returns></returns>
           [AutoComplete]
           public long m_strGetSpecordercateBySP(IPrincipal p_objPrincipal, out clsSPECORDERCATE m_objSpecateVo, string p_strHjalririaID  )
           {
               // Every call reads the settings from the database through m_lngAddGetSPECORDERCATE;
               // no shared property is read or written on this path.
               long lngRes = 1;
               m_objSpecateVo = null;
               SharedPropertyGroupManager objSPM = null;
               SharedPropertyGroup objSPG = null;
               SharedProperty objSP = null;
               objSPM = new SharedPropertyGroupManager();

                   //权限验证
                   lngRes = m_lngCheckCallPrivilege(p_objPrincipal
                                                    , System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName
                                                    , System.Reflection.MethodBase.GetCurrentMethod().Name);
                   // The privilege is checked here under this method's name and again inside
                   // m_lngAddGetSPECORDERCATE under its own name, so the caller must pass both
                   // checks to get data.
                   if (lngRes < 0)
                   {
                       return -1;
                   }
                   try
                   {
                       // The callee logs its own exceptions and returns its query result. Only an
                       // exception that escapes it turns into -1 here.
                       lngRes = m_lngAddGetSPECORDERCATE(p_objPrincipal,out m_objSpecateVo,p_strHjalririaID);
                   }
                   catch (Exception objEx)
                   {
                       string exMessage = objEx.Message;
                       clsLogText objLogText = new clsLogText();
                       objLogText.LogError(objEx);
                       return -1;
                   }


               return lngRes;
           }


         
           /// <summary>
           /// Description: 根据SetIDs获得SetRecord值
           /// </summary>
           /// <returns></returns>
           [AutoComplete]
           private long m_lngGetNurserWorkstationSetting(IPrincipal p_objPrincipal, List<string> p_glsSettingID, out Dictionary<string, int> p_gDicResult, string p_strHjalririaID)
           {
               // Returns setstatus_int for each requested setid_chr of the hjalriria. IDs with no
               // row are absent from the dictionary; when an ID has several rows, the first status
               // is kept.
               long lngRes = -1;
               // A null list throws here, before the try block, so the exception reaches the
               // caller instead of being logged. The list count fixes both the placeholder text
               // and the parameter array size.
               int intCount = p_glsSettingID.Count;
               p_gDicResult = null;
               // The capacity is only a size hint; each ID needs two characters, "?,".
               StringBuilder objBuilder = new StringBuilder(intCount * 8);

               // One positional placeholder per ID. For three IDs the text is "?,?,?" and four
               // parameters are created, the hjalriria ID last to match the final ? in the SQL.
               for (int i = 0; i < intCount - 1; i++)
               {
                   objBuilder.Append("?,");
               }
               objBuilder.Append("?");
               //权限验证
               lngRes = m_lngCheckCallPrivilege(p_objPrincipal
                                                , System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName
                                                , System.Reflection.MethodBase.GetCurrentMethod().Name);
               if (lngRes < 0)
               {
                   return -1;
               }
               try
               {
                   // Only the placeholders are concatenated into the SQL text; the ID values
                   // themselves go in as parameters.
                   string strSQL = "select a.setstatus_int,a.setid_chr from t_sys_setting a where a.setid_chr in (" + objBuilder.ToString().Trim() + ") and a.hjalririaid_chr=?";
                   clsHRPTableService objHRPService = new clsHRPTableService();
                   System.Data.IDataParameter[] objParam = null;
                   objHRPService.CreateDatabaseParameter(intCount + 1, out objParam);
                   for (int i = 0; i < intCount; i++)
                   {
                       objParam[i].Value = p_glsSettingID[i];
                   }
                   objParam[intCount].Value = p_strHjalririaID;
                   DataTable objDataTable = new DataTable();
                   lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, ref objDataTable, objParam);
                   // The service is disposed right after the query, so the dictionary is built
                   // from the table already in memory.
                   objHRPService.Dispose();
                   objHRPService = null;
                   // On a failed query the out dictionary stays null. On success with no matching
                   // rows it is an empty dictionary, not null.
                   if (lngRes < 0)
                   {
                       return lngRes;
                   }
                   p_gDicResult = new Dictionary<string, int>(objDataTable.Rows.Count);
                   foreach (DataRow objDataRow in objDataTable.Rows)
                   {
                       // Keys are the setid_chr text exactly as returned, untrimmed, so callers
                       // must look up with the same text.
                       if (!p_gDicResult.ContainsKey(objDataRow["setid_chr"].ToString()))
                       {
                           // int.Parse throws on a NULL or non-numeric status. The catch logs it,
                           // and the method then returns the query's positive result with a
                           // dictionary that holds only the rows added before the failing one.
                           p_gDicResult.Add(objDataRow["setid_chr"].ToString(), int.Parse(objDataRow["setstatus_int"].ToString()));
                       }
                   }
                   objDataTable = null;
               }
               catch (Exception objEx)
               {
                   string exMessage = objEx.Message;
                   clsLogText objLogText = new clsLogText();
                   objLogText.LogError(objEx);
               }

               return lngRes;
           }
           /// <summary>
           /// Description: 从数据库中获得工作台设置值
           /// </summary>
           /// <returns></returns>
           [AutoComplete]
           public long m_lngGetNurserWorkstationBySP(IPrincipal p_objPrincipal, List<string> p_glsSettingID, out Dictionary<string, int> p_gDicResult, string p_strHjalririaID)
           {
               // Caches workstation settings in shared property "NurserWorkStationSetting" of
               // group "jalmeDor_Inpatient". The value lives until the process ends and is
               // replaced by the settings read on each call.
               long lngRes = -1;
               p_gDicResult = null;
               SharedPropertyGroupManager objSPM = null;
               SharedPropertyGroup objSPG = null;
               SharedProperty objSP = null;
               objSPM = new SharedPropertyGroupManager();
               //权限验证
               lngRes = m_lngCheckCallPrivilege(p_objPrincipal
                                                , System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName
                                                , System.Reflection.MethodBase.GetCurrentMethod().Name);
               if (lngRes < 0)
               {
                   return -1;
               }
               try
               {
                   bool blnNew = false;
                   // SetGet locks each property for the duration of a single get or set. Process
                   // keeps the group until the hosting process exits. m_lngGetOrderCateVOArrBySPM
                   // opens the same group.
                   PropertyLockMode objLockMode = PropertyLockMode.SetGet;
                   PropertyReleaseMode objReleaseMode = PropertyReleaseMode.Process;
                   // The out flag of CreatePropertyGroup and CreateProperty is true when the group
                   // or property already existed, so blnNew is true for an existing one. The same
                   // variable is then reused for the property.
                   objSPG = objSPM.CreatePropertyGroup("jalmeDor_Inpatient", ref objLockMode, ref objReleaseMode, out blnNew);

                   // Each of the three branches below queries through
                   // m_lngGetNurserWorkstationSetting and overwrites the property the same way.
                   // Which branch runs changes only the path, not the result, and the cached value
                   // is never read here.
                   if (!blnNew)
                   {
                       objSP = objSPG.CreateProperty("NurserWorkStationSetting", out blnNew);
                       lngRes = m_lngGetNurserWorkstationSetting(p_objPrincipal, p_glsSettingID, out p_gDicResult, p_strHjalririaID);
                       // A failed query stores null, replacing any dictionary left by an earlier
                       // call.
                       objSP.Value = p_gDicResult;
                       return lngRes;
                   }
                   else
                   {
                       objSP = objSPG.CreateProperty("NurserWorkStationSetting", out blnNew);
                       // Property just created by this call: read and store it. Otherwise the
                       // settings are read again for this call's IDs and hjalriria.
                       if (!blnNew)
                       {
                           lngRes = m_lngGetNurserWorkstationSetting(p_objPrincipal, p_glsSettingID, out p_gDicResult, p_strHjalririaID);
                           objSP.Value = p_gDicResult;
                           return lngRes;
                       }
                       // The requested setting IDs and hjalriria differ between callers, so the
                       // settings are read for this call and stored.
                       lngRes = m_lngGetNurserWorkstationSetting(p_objPrincipal, p_glsSettingID, out p_gDicResult, p_strHjalririaID);
                       objSP.Value = p_gDicResult;
                   }
               }
               catch (Exception objEx)
               {
                   string exMessage = objEx.Message;
                   clsLogText objLogText = new clsLogText();
                   objLogText.LogError(objEx);
                   // The lngRes returned here is either the privilege result or the loader result,
                   // depending on where the exception was raised.
                   return lngRes;
               }
               return lngRes;

           }

           /// <summary>
           /// Description:从数据库中获得医嘱类型数据
           /// Create Date:2005-12-27
           /// </summary>
           /// <returns></returns>
           [AutoComplete]
           public long m_lngGetOrderCateVOArrBySPM(IPrincipal p_objPrincipal
               , List<string> OrderCateID
               , int intIncluded
               , out clsT_aid_bih_ordercate_VO[] p_objVOArr, string p_strHjalririaID)
           {
               // Returns order categories from shared property "InpatientOrderCateVo", read from
               // the database when the group or the property is first created in this process,
               // when it is empty, or when it holds another hjalriria's categories.
               // intIncluded selects: 0 all categories, 1 only those in OrderCateID, 2
               // all except those in OrderCateID.
               long lngRes = -1;
               Dictionary<string, clsT_aid_bih_ordercate_VO> dic2Get = null;
               p_objVOArr = null;
               SharedPropertyGroupManager objSPM = null;
               SharedPropertyGroup objSPG = null;
               SharedProperty objSP = null;
               objSPM = new SharedPropertyGroupManager();
               //权限验证
               lngRes = m_lngCheckCallPrivilege(p_objPrincipal
                                                , System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName
                                                , System.Reflection.MethodBase.GetCurrentMethod().Name);
               if (lngRes < 0)
               {
                   return -1;
               }
               try
               {
                   bool blnNew = false;
                   PropertyLockMode objLockMode = PropertyLockMode.SetGet;
                   PropertyReleaseMode objReleaseMode = PropertyReleaseMode.Process;
                   // If the group already exists, COM+ keeps its existing lock and release modes.
                   objSPG = objSPM.CreatePropertyGroup("jalmeDor_Inpatient", ref objLockMode, ref objReleaseMode, out blnNew);

                   objSP = objSPG.CreateProperty("InpatientOrderCateVo", out blnNew);
                   // The cache holds the categories of the hjalriria passed on the last load;
                   // it is read when empty (a new group or property, or a failed load) or loaded
                   // for another hjalriria.
                   dic2Get = objSP.Value as Dictionary<string, clsT_aid_bih_ordercate_VO>;
                   // The hjalriria ID sits in a separate property of the same group. Both
                   // properties are set together after a load, so the next call can tell whose
                   // categories are cached.
                   SharedProperty objSPHosp = objSPG.CreateProperty("InpatientOrderCateHjalriria", out blnNew);
                   // Only one hjalriria is cached at a time. Calls that alternate between IDs "A"
                   // and "B" therefore reload from the database on every call.
                   if (dic2Get == null || !object.Equals(objSPHosp.Value, p_strHjalririaID))
                   {
                       lngRes = m_lngGetOrderCateVOArr(p_objPrincipal, out dic2Get, p_strHjalririaID);
                       objSP.Value = dic2Get;
                       objSPHosp.Value = p_strHjalririaID;
                   }
                   List<clsT_aid_bih_ordercate_VO> gls = null;
                   if (intIncluded == 0)
                   {
                       gls = new List<clsT_aid_bih_ordercate_VO>(dic2Get.Values);
                   }
                   else if (intIncluded == 1)
                   {
                       gls = new List<clsT_aid_bih_ordercate_VO>(dic2Get.Count);
                       foreach (string s in dic2Get.Keys)
                       {
                           // Dictionary keys were trimmed when loaded, so IDs in OrderCateID must
                           // be given without padding to match. Contains is a linear search, so
                           // filtering costs the number of categories times the list length.
                           if (OrderCateID.Contains(s))
                           {
                               gls.Add(dic2Get[s]);
                           }
                       }
                       // TrimExcess releases the capacity that was reserved for every category.
                       gls.TrimExcess();
                   }
                   else if (intIncluded == 2)
                   {
                       gls = new List<clsT_aid_bih_ordercate_VO>(dic2Get.Count);
                       foreach (string s in dic2Get.Keys)
                       {
                           if (!OrderCateID.Contains(s))
                           {
                               gls.Add(dic2Get[s]);
                           }
                       }
                       gls.TrimExcess();
                   }
                   p_objVOArr = gls.ToArray();
                   // Success always returns 1, whatever lngRes the load produced. The catch
                   // returns the latest lngRes instead.
                   return 1;
               }
               catch (Exception objEx)
               {
                   string exMessage = objEx.Message;
                   clsLogText objLogText = new clsLogText();
                   objLogText.LogError(objEx);
                   return lngRes;
               }
           }
           /// <summary>
           /// Description:从数据库中获得医嘱类型数据
           /// Create Date:2005-12-27
           /// </summary>
           /// <returns></returns>
           [AutoComplete]
           public long m_lngGetOrderCateVOArr(IPrincipal p_objPrincipal, out Dictionary<string, clsT_aid_bih_ordercate_VO> p_gDicVO, string p_strHjalririaID)
           {
               // Loads every order category of the hjalriria, keyed by trimmed ordercateid_chr and
               // added in ascending orderseq_int order.
               DataTable objSource = null;
               // p_gDicVO stays null on privilege or query failure. On an exception it holds the
               // rows added before the failure.
               p_gDicVO = null;
               long lngRes = -1;

               string sql = @"select a.ordercateid_chr,
                                       a.name_chr,
                                       a.des_vchr,
                                       a.sourcetable_vchr,
                                       a.tablepk_vchr,
                                       a.dllname_vchr,
                                       a.classname_vchr,
                                       a.opradd_vchr,
                                       a.oprupd_vchr,
                                       a.viewname_vchr,
                                       a.isattach_int,
                                       a.feqviewtype,
                                       a.usageviewtype,
                                       a.dosageviewtype,
                                       a.createchargetype,
                                       a.appendviewtype_int,
                                       a.qtyviewtype_int,
                                       a.orderselect_int,
                                       a.usercode_vchr,
                                       a.orderseq_int,
                                       a.autoshow_int,
                                       a.exappendfirsttime_int
                                  from t_aid_bih_ordercate a where a.hjalririaid_chr=?";
               //权限验证
               lngRes = m_lngCheckCallPrivilege(p_objPrincipal
                                                , System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName
                                                , System.Reflection.MethodBase.GetCurrentMethod().Name);
               if (lngRes < 0)
               {
                   return -1;
               }
               try
               {
                   clsHRPTableService objRes = new clsHRPTableService();
                   System.Data.IDataParameter[] objParam = null;
                   objRes.CreateDatabaseParameter(1, out objParam);
                   objParam[0].Value = p_strHjalririaID;
                   // objSource starts null and is passed by ref for the service to fill.
                   lngRes = objRes.lngGetDataTableWithParameters(sql, ref objSource, objParam);
                   objRes.Dispose();
                   objRes = null;
                   if (lngRes < 0)
                   {
                       return lngRes;
                   }
                   int Count;
                   DataRow objRow = null;
                   Count = objSource.Rows.Count;
                   p_gDicVO = new Dictionary<string, clsT_aid_bih_ordercate_VO>(Count);
                   // An empty filter selects every row, sorted ascending by orderseq_int, and
                   // DataTable sorting puts NULL first. Sequence values 3, NULL, 1 are visited as
                   // NULL, 1, 3.
                   DataRow[] dataRows = objSource.Select("", "orderseq_int");
                   // Count comes from Rows.Count and equals dataRows.Length, because the empty
                   // filter drops no rows.
                   for (int i = 0; i < Count; i++)
                   {
                       objRow = dataRows[i];
                       clsT_aid_bih_ordercate_VO objVo = new clsT_aid_bih_ordercate_VO();
                       objVo.m_strORDERCATEID_CHR = objRow["ordercateid_chr"].ToString().Trim();
                       objVo.m_strNAME_CHR = objRow["name_chr"].ToString().Trim();
                       objVo.m_strDES_VCHR = objRow["des_vchr"].ToString().Trim();
                       objVo.m_strSOURCETABLE_VCHR = objRow["sourcetable_vchr"].ToString().Trim();
                       objVo.m_strTABLEPK_VCHR = objRow["tablepk_vchr"].ToString().Trim();
                       objVo.m_strDLLNAME_VCHR = objRow["dllname_vchr"].ToString().Trim();
                       objVo.m_strCLASSNAME_VCHR = objRow["classname_vchr"].ToString().Trim();
                       objVo.m_strOPRADD_VCHR = objRow["opradd_vchr"].ToString().Trim();
                       objVo.m_strOPRUPD_VCHR = objRow["oprupd_vchr"].ToString().Trim();
                       objVo.m_strVIEWNAME_VCHR = objRow["viewname_vchr"].ToString().Trim();
                       // Integer columns are converted only when not NULL; otherwise the VO keeps
                       // the value its constructor sets.
                       if (objRow["isattach_int"] != DBNull.Value)
                       {
                           objVo.m_intISATTACH_INT = Convert.ToInt32(objRow["isattach_int"].ToString().Trim());
                       }
                       // The column is tested as FEQVIEWTYPE but read as feqviewtype. DataRow
                       // column lookup falls back to a case-insensitive match, so both reach the
                       // same column.
                       if (objRow["FEQVIEWTYPE"] != DBNull.Value)
                       {
                           objVo.m_intExecuFrenquenceType = Convert.ToInt32(objRow["feqviewtype"].ToString().Trim());
                       }
                       if (objRow["usageviewtype"] != DBNull.Value)
                       {
                           objVo.m_intUSAGEVIEWTYPE = Convert.ToInt32(objRow["usageviewtype"].ToString().Trim());
                       }
                       if (objRow["dosageviewtype"] != DBNull.Value)
                       {
                           objVo.m_intDOSAGEVIEWTYPE = Convert.ToInt32(objRow["dosageviewtype"].ToString().Trim());
                       }
                       // m_strIsAttach gets a check mark for 1 and a cross for 0. Any other value
                       // of m_intISATTACH_INT leaves it as constructed.
                       if (objVo.m_intISATTACH_INT == 1)
                           objVo.m_strIsAttach = "√";
                       else if (objVo.m_intISATTACH_INT == 0)
                           objVo.m_strIsAttach = "×";
                       // A NULL createchargetype becomes an empty string and is skipped. int.Parse
                       // accepts the surrounding spaces of the untrimmed text, so " 2 " parses as
                       // 2.
                       if (objRow["createchargetype"].ToString().Trim() != "") objVo.m_intChargeType = int.Parse(objRow["createchargetype"].ToString());   

                       if (objRow["appendviewtype_int"] != DBNull.Value)
                       {
                           objVo.m_intAPPENDVIEWTYPE_INT = Convert.ToInt32(objRow["appendviewtype_int"].ToString().Trim());
                       }
                       if (objRow["qtyviewtype_int"] != DBNull.Value)
                       {
                           objVo.m_intQTYVIEWTYPE_INT = Convert.ToInt32(objRow["qtyviewtype_int"].ToString().Trim());
                       }
                       if (objRow["orderselect_int"] != DBNull.Value)
                       {
                           objVo.m_intORDERSELECT_INT = Convert.ToInt32(objRow["orderselect_int"].ToString().Trim());
                       }
                       if (objRow["usercode_vchr"] != DBNull.Value)
                       {
                           objVo.m_strUSERCODE_VCHR = objRow["usercode_vchr"].ToString().Trim();
                       }
                       if (objRow["autoshow_int"] != DBNull.Value)
                       {
                           objVo.m_intAUTOSHOW_INT = int.Parse(objRow["autoshow_int"].ToString().Trim());
                       }
                       // TryParse sets the field to 0 instead of throwing when the value is NULL
                       // or not an integer.
                       int.TryParse(objRow["exappendfirsttime_int"].ToString(), out objVo.m_intExAppendFirstTime_int);
                       // ordercateid_chr must be unique within the hjalriria. A repeated key makes
                       // Add throw; the exception is only logged, and the dictionary keeps just
                       // the rows added before it.
                       p_gDicVO.Add(objVo.m_strORDERCATEID_CHR, objVo);
                   }
               }
               catch (Exception objEx)
               {
                   string exMessage = objEx.Message;
                   clsLogText objLogText = new clsLogText();
                   objLogText.LogError(objEx);
               }
               return lngRes;
           }
    }
}
