/*
 * Runs read-only lookups on the standard drug catalogue for one hjalriria: category children, the
 * drugs in a category, one drug's details with its contraindications, the charge items linked to a
 * drug, the category path above a drug, and a pattern search. Every public method first calls the
 * base class privilege check and returns -1 if it fails. It then builds SQL with positional ?
 * marks, binds values in that order through a new clsHRPTableService, and maps the returned rows
 * into value objects or hands back the table. No state is kept between calls; each call creates
 * its own service object and disposes it in finally. Out parameters are assigned before the
 * privilege check, so every early return still gives the caller a defined empty result (null in
 * the search).
 */
using System;
using System.Collections;
using System.Security.Principal;
using System.EnterpriseServices;
using System.Data;

using jalmeDor;
using jalmeDor.Med.ValueObject; 
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.RecordMark.Utility;
using jalmeDor.Pub.Utility;
using System.Collections.Generic;

namespace jalmeDor.Med.Base.Svc
{
	/// <summary>
	/// clsSvc_MedicineStd_Query 的摘要说明。
	/// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]


    public class clsSvc_MedicineStd_Query:clsMiddleTierBase
	{
     
     
        /// <summary>
        /// 查询节点明细
        /// </summary>
        /// <param name="level">药品目录ID</param>
        /// <param name="p_objPrincipal">用户角色</param>
        /// <param name="p_objResultArr">返回查询结果</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>长整型：
        /// ＞0：成功(消息结构)
        /// ＜0：失败
        /// ＝0：成功(无记录)
        /// </returns>
        [AutoComplete]
        public long m_lngGetMedicineNodes(string level,IPrincipal p_objPrincipal,out clsMedicineSTDCAT[] p_objResultArr,string p_strHjalririaID)
        {
            // The output starts as an empty array, so a refused call or an empty query hands back
            // zero items rather than null.
            p_objResultArr = new clsMedicineSTDCAT[0];
            long lngRes = 0;
            //检查用户权限
            lngRes=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.HIS","m_lngGetMedicineNodes");
            if(lngRes<0)
                return -1;
            // Despite its name, level is matched against the drugs' category column, so it holds a
            // category id, not a depth; the two ? marks take level and then the hjalriria id.
            string strSQL="select medicinestdid_chr,medicinestdname_vchr,medicinestdcatid_chr from t_bse_medicinestd where medicinestdcatid_chr =? and hjalririaid_chr = ?";
    		jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc=new jalmeDor.Base.HRPService.clsHRPTableService();
            
            try
            {
                DataTable dtbResult=new DataTable();
                //取记录集
                IDataParameter[] objParams = null;
                // The service is asked for exactly as many parameters as the SQL has ? marks, and
                // values are matched by position, not by name.
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = level;
                objParams[1].Value = p_strHjalririaID;
                lngRes=objHRPSvc.lngGetDataTableWithParameters(strSQL,ref dtbResult, objParams);

                objHRPSvc.Dispose();
                // Rows are mapped only when the service reports success and at least one row came
                // back; otherwise the empty array from the start is kept and lngRes is returned as
                // is.
                if(lngRes>0 && dtbResult.Rows.Count>0)
                {
                    //组织返回数据集
                    p_objResultArr=new clsMedicineSTDCAT[dtbResult.Rows.Count];
                    for(int i=0;i<p_objResultArr.Length;i++)
                    {
                        DataRow objRow=dtbResult.Rows[i] ;
                        p_objResultArr[i]=new clsMedicineSTDCAT();
                        // Drug rows are put into the category value object: the drug id goes into
                        // the category id field and the drug's own category id into the parent
                        // field, so drugs can be listed in the same shape as categories.
                        p_objResultArr[i].m_strMEDICINESTDCATID_CHR=objRow["medicinestdid_chr"].ToString().Trim();
                        p_objResultArr[i].m_strPMEDICINESTDCATID_CHR=objRow["medicinestdcatid_chr"].ToString().Trim();
                        p_objResultArr[i].m_strMEDICINESTDCATNAME_VCHR=objRow["medicinestdname_vchr"].ToString().Trim();
                        // The drug query reads no level or English name, so every drug row is
                        // given level 3 and an empty English name.
                        p_objResultArr[i].m_intLEVEL_INT=3;
                        p_objResultArr[i].m_strMEDICINESTDCATENAME_VCHR="";
                    }//for
                }//if uqery returns value.
            }
			catch(Exception exp )
			{
                // On an exception the method returns whatever lngRes last held; if mapping had
                // started, the array is already sized and the slots not yet reached are null.
                string x = exp.Message;
			}//try...catch...finally
            
			finally
			{
				// Disposing in finally releases the service on every path, including when the
				// query throws.
				if( objHRPSvc != null )
				{
					objHRPSvc.Dispose();
					objHRPSvc=null;
				}
			}//nested try...catch...finally	
            return lngRes;
		}




        /// <summary>
        /// 查询节点明细
        /// </summary>
        /// <param name="level">上级目录ID</param>
        /// <param name="p_objPrincipal">用户角色</param>
        /// <param name="p_objResultArr">返回查询结果</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>长整型：
        /// ＞0：成功(消息结构)
        /// ＜0：失败
        /// ＝0：成功(无记录)
        /// </returns>
        [AutoComplete]
        public long m_lngGetNodes(string level,IPrincipal p_objPrincipal,out clsMedicineSTDCAT[] p_objResultArr,string p_strHjalririaID)
        {
            p_objResultArr = new clsMedicineSTDCAT[0];
            long lngRes = 0;
            //检查用户权限
            lngRes=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.HIS","m_lngGetNodes");
            if(lngRes<0)
                return -1;
            // Returns only the direct children of the category whose id is level; reaching a
            // deeper level takes another call with a child's id.
            string strSQL="select medicinestdcatid_chr,pmedicinestdcatid_chr,medicinestdcatname_vchr,level_int,medicinestdcatename_vchr from t_bse_medicinestdcat where pmedicinestdcatid_chr =? and hjalririaid_chr=?"; 
    		jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc=new jalmeDor.Base.HRPService.clsHRPTableService();
            
            try
            {
                DataTable dtbResult=new DataTable();
                //取记录集
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = level;
                objParams[1].Value = p_strHjalririaID;
                lngRes=objHRPSvc.lngGetDataTableWithParameters(strSQL,ref dtbResult, objParams);

                objHRPSvc.Dispose();
                if(lngRes>0 && dtbResult.Rows.Count>0)
                {
                    //组织返回数据集
                    p_objResultArr=new clsMedicineSTDCAT[dtbResult.Rows.Count];
                    for(int i=0;i<p_objResultArr.Length;i++)
                    {
                        p_objResultArr[i]=new clsMedicineSTDCAT();
                        p_objResultArr[i].m_strMEDICINESTDCATID_CHR=dtbResult.Rows[i]["medicinestdcatid_chr"].ToString().Trim();
                        p_objResultArr[i].m_strPMEDICINESTDCATID_CHR=dtbResult.Rows[i]["pmedicinestdcatid_chr"].ToString().Trim();
                        p_objResultArr[i].m_strMEDICINESTDCATNAME_VCHR=dtbResult.Rows[i]["medicinestdcatname_vchr"].ToString().Trim();
                        // level_int is read as text and converted; a null or non-numeric value
                        // makes Convert.ToInt32 throw, and the catch then returns the query's
                        // lngRes with the array only partly filled.
                        p_objResultArr[i].m_intLEVEL_INT=System.Convert.ToInt32(dtbResult.Rows[i]["level_int"].ToString().Trim());
                        p_objResultArr[i].m_strMEDICINESTDCATENAME_VCHR=dtbResult.Rows[i]["medicinestdcatename_vchr"].ToString().Trim();
                    }
                } 
            }
			catch(Exception exp )
			{
                string x = exp.Message;
			}//try...catch...finally
            
			finally
			{
				if( objHRPSvc != null )
				{
					objHRPSvc.Dispose();
					objHRPSvc=null;
				}
			}//nested try...catch...finally	
            return lngRes;
		}

        /// <summary>
        /// 查询药品资料
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objResultArr"></param>
        /// <param name="objMTabu"></param>
        /// <param name="objDTabu"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetMedicineInfoByID(string ID,IPrincipal p_objPrincipal,out clsMEDICINESTD p_objResultArr,out clsMedicineTabu[] objMTabu,out clsDiseaseTabu[] objDTabu,string p_strHjalririaID)
        {
            // All three outputs begin as empty objects, so they are readable even when the drug is
            // not found or the call is refused.
            p_objResultArr=new clsMEDICINESTD();
            objMTabu = new clsMedicineTabu[0];
            objDTabu=new clsDiseaseTabu[0];

            long lngRes = 0;
            //检查用户权限
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS", "m_lngGetMedicineInfoByID");
            if (lngRes < 0)
            {
                return -1;
            }
            // The left join keeps the drug row when it has no description, giving empty context
            // and remark; a drug with several description rows comes back once for each of them.
            string strSQL="select a.medicinestdid_chr,\r\n" +
                                   "       a.medicinestdname_vchr,\r\n" +
                                 "       a.medicinestdename_vchr,\r\n" +
                                 "       a.medicinestdcatid_chr,\r\n" +
                                 "       a.aliascn_vchr,\r\n" +
                                 "       a.aliasen_vchr,\r\n" +
                                 "       a.userno_chr,\r\n" +
                                 "       a.pycode_chr,\r\n" +
                                 "       a.wbcode_chr,\r\n" +
                                 "       b.context_vchr,\r\n" +
                                 "       b.remark_vchr\r\n" +
                                  "from t_bse_medicinestd a\r\n" +
                             "left outer join t_bse_medicinestddesc b\r\n" +
                                " on a.medicinestdid_chr = b.medicinestdid_chr\r\n" +
                                "and b.hjalririaid_chr = ?\r\n" +     
                                   "where a.medicinestdid_chr = ? and a.hjalririaid_chr = ?";
          
         
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc=new jalmeDor.Base.HRPService.clsHRPTableService();
            
            try
            {
                DataTable dtbResult=new DataTable();
                //取记录集
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(3, out objParams);
                // Placeholders are positional. The first ? sits in the join's on clause for the
                // description table, so the hjalriria id is bound first, then the drug id and
                // hjalriria id of the where clause.
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = ID;
                objParams[2].Value = p_strHjalririaID;
                lngRes=objHRPSvc.lngGetDataTableWithParameters(strSQL,ref dtbResult, objParams);

                // The contraindication queries run only when the drug itself was found. lngRes
                // from this first query is the method's result, and the later two queries never
                // change it.
                if(lngRes>0 && dtbResult!=null && dtbResult.Rows.Count>0  )
                {
                    //组织返回数据集
                   
                     p_objResultArr.m_strMEDICINESTDID_CHR=dtbResult.Rows[0]["MEDICINESTDID_CHR"].ToString().Trim();
                     p_objResultArr.m_strMEDICINESTDNAME_VCHR=dtbResult.Rows[0]["MEDICINESTDNAME_VCHR"].ToString().Trim();
                     p_objResultArr.m_strMEDICINESTDENAME_VCHR=dtbResult.Rows[0]["MEDICINESTDENAME_VCHR"].ToString().Trim();
                     p_objResultArr.m_strMEDICINESTDCATID_CHR=dtbResult.Rows[0]["MEDICINESTDCATID_CHR"].ToString().Trim();
                     p_objResultArr.m_strALIASCN_VCHR=dtbResult.Rows[0]["ALIASCN_VCHR"].ToString().Trim();
                     p_objResultArr.m_strALIASEN_VCHR=dtbResult.Rows[0]["ALIASEN_VCHR"].ToString().Trim();
                     p_objResultArr.m_strUSERNO_CHR=dtbResult.Rows[0]["USERNO_CHR"].ToString().Trim();
                     p_objResultArr.m_strPYCODE_CHR=dtbResult.Rows[0]["PYCODE_CHR"].ToString().Trim();
                     p_objResultArr.m_strWBCODE_CHR=dtbResult.Rows[0]["WBCODE_CHR"].ToString().Trim();
                     // The remark is taken from the first description row alone, while the context
                     // text below is gathered from all rows.
                     p_objResultArr.m_strReMark=dtbResult.Rows[0]["REMARK_VCHR"].ToString().Trim();
                     // Context text from every row is appended in row order; for two description
                     // rows holding "A" and "B", the text gains "AB".
                     for(int i=0;i<dtbResult.Rows.Count;i++)
                     {
                         p_objResultArr.m_strBasicInfo += dtbResult.Rows[i]["CONTEXT_VCHR"].ToString().Trim();
                     }
                     // 取药品禁忌证信息	     
                     strSQL="select a.applicabilityflag_int,\r\n" +
                                   "       a.medicinestdid_chr,\r\n" +
                                   "       a.memo_vchr,\r\n" +
                                   "       a.refmedicinestdid_chr,\r\n" +
                                   "       b.medicinestdname_vchr\r\n" +
                                   "  from t_bse_medstdrelation a\r\n" +
                             "  left outer join t_bse_medicinestd b\r\n" +
                             "    on a.refmedicinestdid_chr = b.medicinestdid_chr\r\n" +
                             "and b.hjalririaid_chr = ?\r\n" +
                                  " where a.medicinestdid_chr = ?\r\n" +
                             "and a.hjalririaid_chr = ?\r\n" +
                                    "   and a.applicabilityflag_int = 3";
                     // Only relations with applicabilityflag_int 3 are loaded. The referenced
                     // drug's name is looked up in the same hjalriria, and a reference with no
                     // matching drug gets an empty name.
                     objParams = null;
                     // The table reference is cleared before it is reused, and the result is
                     // tested for null after the call.
                     dtbResult = null;
                     objHRPSvc.CreateDatabaseParameter(3, out objParams);
                     objParams[0].Value = p_strHjalririaID;
                     objParams[1].Value = ID;
                     objParams[2].Value = p_strHjalririaID;
                     // This query's result only decides whether objMTabu is filled; when no rows
                     // come back, objMTabu stays the empty array.
                     long lngMTabuRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtbResult, objParams);
                     if(lngMTabuRes>0 && dtbResult != null && dtbResult.Rows.Count > 0)
                     {
                         //组织返回数据集
                         objMTabu = new clsMedicineTabu[dtbResult.Rows.Count];
                         for(int i=0;i<dtbResult.Rows.Count;i++)
                         {
                             objMTabu[i]=new clsMedicineTabu();
                             // int.Parse throws on an empty or non-numeric flag, which the catch
                             // below absorbs; every row here has already passed the flag filter of
                             // 3.
                             objMTabu[i].m_intAPPLICABILITYFLAG_INT= int.Parse(dtbResult.Rows[i]["APPLICABILITYFLAG_INT"].ToString().Trim()) ;
                             objMTabu[i].m_strMEDICINESTDID_CHR=dtbResult.Rows[i]["MEDICINESTDID_CHR"].ToString().Trim();
                             objMTabu[i].m_strMEMO_VCHR=dtbResult.Rows[i]["MEMO_VCHR"].ToString().Trim();
                             objMTabu[i].m_strREFMEDICINESTDID_CHR = dtbResult.Rows[i]["REFMEDICINESTDID_CHR"].ToString().Trim();
                             // This name comes from the joined drug row, so it is the referenced
                             // drug's name, not the name of the drug being queried.
                             objMTabu[i].m_strREFMEDICINESTDNAME_CHR = dtbResult.Rows[i]["MEDICINESTDNAME_VCHR"].ToString().Trim();
                         }
                     }
                     // 取药品疾病禁忌症信息
                     strSQL="select medicinestdid_chr,\r\n" +
                                   "       diseasename_vchr,\r\n" +
                                  "       applicabilityflag_int,\r\n" +
                                 "       memo_vchr\r\n" +
                             "  from t_bse_medstdanddisease\r\n" +
                             " where medicinestdid_chr = ?\r\n" +
                             "and hjalririaid_chr = ?\r\n" +
                             "   and applicabilityflag_int = 0";
                     // Disease contraindications are limited to applicabilityflag_int 0. Here the
                     // drug id is bound before the hjalriria id, matching this statement's order.
                     objParams = null;
                     dtbResult = null;
                     objHRPSvc.CreateDatabaseParameter(2, out objParams);
                     objParams[0].Value = ID;
                     objParams[1].Value = p_strHjalririaID;
                     // As with the relation query, this result only controls whether objDTabu is
                     // filled and leaves the method's return value alone.
                     long lngDTabuRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtbResult, objParams);
                     objHRPSvc.Dispose();
                     if (lngDTabuRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                     {
                         //组织返回数据集
                         objDTabu = new clsDiseaseTabu[dtbResult.Rows.Count];
                         for(int i=0;i<dtbResult.Rows.Count;i++)
                         {
                             objDTabu[i]=new clsDiseaseTabu();
                             objDTabu[i].m_intAPPLICABILITYFLAG_INT= int.Parse(dtbResult.Rows[i]["APPLICABILITYFLAG_INT"].ToString().Trim()) ;
                             objDTabu[i].m_strMEDICINESTDID_CHR=dtbResult.Rows[i]["MEDICINESTDID_CHR"].ToString().Trim();
                             objDTabu[i].m_strMEMO_VCHR=dtbResult.Rows[i]["MEMO_VCHR"].ToString().Trim();
                             // Each disease row keeps the drug id, the disease name text, the flag
                             // and the memo.
                             objDTabu[i].m_strDISEASENAME_VCHR=dtbResult.Rows[i]["DISEASENAME_VCHR"].ToString().Trim();
                         }
                     }
                } 
            }
			catch(Exception exp )
			{
                // An exception in any of the three queries lands here; whatever outputs were
                // filled before it are returned along with lngRes from the first query.
                string x = exp.Message;
			}//try...catch...finally
            
			finally
			{
				if( objHRPSvc != null )
				{
					objHRPSvc.Dispose();
					objHRPSvc=null;
				}
			}//nested try...catch...finally	
            return lngRes;
		}


        /// <summary>
        /// 查询药品信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strUser"></param>
        /// <param name="ID"></param>
        /// <param name="strPatientTypeID"></param>
        /// <param name="dt"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_mthFindWMedicineByID(IPrincipal p_objPrincipal, string strUser, string ID, string strPatientTypeID,out DataTable dt, string p_strHjalririaID)
        {
            dt = new DataTable();
            long lngRes = 0;
            //检查用户权限
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS", "m_mthFindWMedicineByID");
            if (lngRes < 0)
                return -1;
            // Selects the undeleted, unstopped charge items whose source medicine row belongs to
            // the standard drug ID, with usage, frequency, charge category and copay percentage
            // joined in. The (+) marks are Oracle outer joins, so a missing usage or frequency
            // leaves those columns empty. submoney is the price of one pack unit divided by the
            // pack quantity, rounded to 4 places: itemprice_mny 12.5 with packqty_dec 10 gives
            // 1.25.
            string strSQL = "select a.itemid_chr,a.itemname_vchr,a.itemspec_vchr, a.itemengname_vchr ,a.itemopunit_chr, b.deptprep_int, b.medicinepreptype_chr, \r\n" +
                                   " a.itemipunit_chr,a.dosageunit_chr,a.packqty_dec,round(a.itemprice_mny/a.packqty_dec,4) submoney,a.itemprice_mny,\r\n" +
                                   "\t\t\t\t\t\t\t\t\t''as type,b.noqtyflag_int,b.mindosage_dec,b.maxdosage_dec,b.adultdosage_dec, a.itemcommname_vchr, b.multiunitflag_int, a.itemcode_vchr, \r\n" +
                                   "b.childdosage_dec,b.nmldosage_dec,a.opchargeflg_int,a.usageid_chr,a.itemopinvtype_chr, h.freqid_chr as freqid, h.freqname_chr as freqname, h.times_int as freqtimes, h.days_int as freqdays, \r\n" +
                                   " c.usagename_vchr, a.dosage_dec,a.itemcode_vchr ,f.precent_dec ,b.assistcode_chr,b.hype_int,b.isanaesthesia_chr,b.ischlorpromazine_chr, b.ischlorpromazine2_chr, b.ispoison_chr, b.mgrdcode_vchr, b.limitday_int   \r\n" +
                                "from (select * from t_bse_chargeitem temp where  temp.deleted_int=0 and temp.hjalririaid_chr = ?) a ,\r\n" +
                                "(select * from t_bse_medicine temp where  temp.deleted_int=0 and temp.hjalririaid_chr = ?) b, " +
                                 "(select * from t_aid_recipefreq temp where temp.hjalririaid_chr = ?) h, " +
                                 "(select * from t_bse_usagetype temp where temp.hjalririaid_chr = ?) c, " +
                                 "(select * from t_bse_chargecatmap temp where temp.hjalririaid_chr = ?) d, " +
                                 "(select itemid_chr, precent_dec \r\n" +
                                    "from t_aid_inschargeitem {0}\r\n" +
                                ") f\r\n" +
                                "where trim(a.itemsrcid_vchr)=trim(b.medicineid_chr(+)) \r\n" +
                                 "and a.ifstop_int =0 " +
                                 "and a.usageid_chr=c.usageid_chr(+)  " +
                                 "and a.itemopinvtype_chr=d.catid_chr(+) " +
                					"and b.medicinestdid_chr = ?\r\n" +
                                 "and d.internalflag_int=0 and a.itemid_chr = f.itemid_chr(+) and a.freqid_chr = h.freqid_chr(+)"; 
            string strWhere = string.Empty;
            List<string> lstPara = new List<string>();
            // Values are bound by position, so lstPara must follow the order of the ? marks in the
            // final text. That order is five hjalriria ids for a, b, h, c and d, then the copay id
            // and hjalriria id inside f when a patient type is given, then the drug id last. This
            // gives 8 values with a patient type and 6 without.
            for (int i = 0; i < 5; i++)
            {
                lstPara.Add(p_strHjalririaID);
            }
            // Only a non-empty patient type narrows f; null and empty both leave out the copay
            // filter and its two parameters.
            if (!string.IsNullOrEmpty(strPatientTypeID))
            {
                strWhere += " where copayid_chr = ? and hjalririaid_chr = ?";
                lstPara.Add(strPatientTypeID);
                lstPara.Add(p_strHjalririaID);
            }
            lstPara.Add(ID);
            // Rows come back sorted by the medicine's assistcode_chr.
            strSQL += " order by b.assistcode_chr";
            // The SQL goes through string.Format only to put the optional where clause into {0},
            // so any literal brace added to this text must be doubled or Format throws. When
            // strPatientTypeID is empty, {0} becomes empty and f reads t_aid_inschargeitem for
            // every copay and every hjalriria.
            strSQL = string.Format(strSQL, strWhere);
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc=new jalmeDor.Base.HRPService.clsHRPTableService();
            
            try
            {
                //取记录集
                IDataParameter[] objParams = null;
                // The parameter count follows lstPara, so the copay pair is bound only when its
                // where clause was added to the text.
                objHRPSvc.CreateDatabaseParameter(lstPara.Count, out objParams);
                for (int i = 0; i < lstPara.Count;i++ )
                {
                    objParams[i].Value = lstPara[i];
                }
                // dt is filled directly and returned unmapped, with column names as aliased in the
                // select.
                lngRes=objHRPSvc.lngGetDataTableWithParameters(strSQL,ref dt, objParams);
                objHRPSvc.Dispose();
            }
			catch(Exception ex )
			{
                // Unlike most of the other lookups, this one writes the exception to the error log
                // through clsLogText, then returns lngRes.
                string strX = ex.Message;
                jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
                bool blnRet=objLog.LogError (ex);
			}//try...catch...finally
            
			finally
			{
				if( objHRPSvc != null )
				{
					objHRPSvc.Dispose();
					objHRPSvc=null;
				}
			}//nested try...catch...finally	
            return lngRes;
		}


        /// <summary>
        /// 查询药品所属目录路径
        /// </summary>
        /// <param name="p_objPrincipal">用户角色</param>
        /// <param name="p_strCodexID">药品ID</param>
        /// <param name="p_outArr">返回药品ID及各级目录ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>长整型：
        /// ＞0：成功(消息结构)
        /// ＜0：失败
        /// ＝0：成功(无记录)
        /// </returns>
        [AutoComplete]
        public long m_lngGetCodex(IPrincipal p_objPrincipal,string p_strCodexID, out ArrayList p_outArr,string p_strHjalririaID)
        {
            long lngRes=0;
            p_outArr = new ArrayList();
            //检查用户权限
            lngRes=this.m_lngCheckCallPrivilege(p_objPrincipal,"jalmeDor.Med.Base.Svc.clsSvc_MedicineStd_Query","m_lngGetCodex");
            if(lngRes<0)
                return -1;
            
            System.Data.DataTable dtbTem=null;
            // The first query finds the drug's category id; the loop after it climbs the category
            // table one parent at a time.
            string strSql = "select "
                +" b.medicinestdcatid_chr "
                +" from t_bse_medicinestd b "
                + " where b.medicinestdid_chr = ? and b.hjalririaid_chr = ?";
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc=new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                //取出目录ID
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strCodexID;
                objParams[1].Value = p_strHjalririaID;
                lngRes=objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbTem, objParams);

                objHRPSvc.Dispose();
                // No drug row for this hjalriria returns -1 with p_outArr still empty.
                if(dtbTem==null||dtbTem.Rows.Count<1){return -1;}
                // The output order is the drug id, its category id, then each parent in turn. For
                // drug D1 in category C9, whose parent C4 has parent 2, p_outArr ends as D1, C9,
                // C4, 2.
                p_outArr.Add(p_strCodexID);
                string strCID = dtbTem.Rows[0]["medicinestdcatid_chr"].ToString().Trim();
                p_outArr.Add(strCID);

                while(true)
                {
                    strSql = "select "
                        +" a.medicinestdcatid_chr"
                        +",a.pmedicinestdcatid_chr"
                        +" from t_bse_medicinestdcat a"
                        + " where a.medicinestdcatid_chr =? and a.hjalririaid_chr = ?";

                    dtbTem=null;
                    //取出目录ID
                    objParams = null;
                    objHRPSvc.CreateDatabaseParameter(2, out objParams);
                    objParams[0].Value = strCID;
                    objParams[1].Value = p_strHjalririaID;
                    // lngRes is overwritten by each category query, so after the loop the method
                    // returns the last query's result.
                    lngRes=objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbTem, objParams);
                    // A missing category row returns -1, and p_outArr keeps the ids gathered so
                    // far.
                    if(dtbTem==null||dtbTem.Rows.Count<1){return -1;}
                    string strPCID = dtbTem.Rows[0]["pmedicinestdcatid_chr"].ToString().Trim();
                    p_outArr.Add(strPCID);
                    // The climb stops as soon as a parent id is "1", "2" or "3", leaving that id
                    // as the last element; any other id becomes the next category to look up.
                    if(strPCID.Trim()=="1" || strPCID.Trim()=="2"||strPCID.Trim()=="3"){break;}
                    else
                    {
                        strCID = strPCID;
                    }
                }
            }
			catch(Exception ex )
			{
                //建立错误日志对象
                clsLogText objLog=new clsLogText();	
                //插入错误日志
                objLog.LogError(ex);
			}//try...catch...finally
            
			finally
			{
				if( objHRPSvc != null )
				{
					objHRPSvc.Dispose();
					objHRPSvc=null;
				}
			}//nested try...catch...finally	
            return lngRes;
		}

        /// <summary>
        /// Searches standard drugs in one hjalriria whose Type column contains FindStr, ignoring
        /// case. p_objResultArr stays null when nothing matches or the call is refused.
        /// </summary>
        [AutoComplete]
        public long m_lngFindMedicineByID(string Type, string FindStr, IPrincipal p_objPrincipal, out clsMedicineSTDCAT[] p_objResultArr, string p_strHjalririaID)
        {
            p_objResultArr = null;
            long lngRes = 0;
            //检查用户权限
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS", "m_lngFindMedicineByID");
            if (lngRes < 0)
                return -1;
            // Type is joined into the SQL text as a column name, because a column cannot be a ?
            // parameter; m_blnIsColumnName limits it to letters, digits and underscores, and
            // anything else returns -1.
            if (!m_blnIsColumnName(Type))
                return -1;
            string strNewType = Type;
            // For a name search, the first selected column becomes the drug id, so the result's id
            // field holds the id instead of repeating the name.
            if (Type == "MEDICINESTDNAME_VCHR")
            {
                strNewType = "MEDICINESTDID_CHR";
            }
            // FindStr is lower-cased and wrapped in % so LIKE matches it anywhere in the column;
            // "AB" becomes "%ab%". A null FindStr throws here, before the try.
            string strFind = "%" + FindStr.ToLower() + "%";
            List<string> lstPara = new List<string>();
            // Lowering the column as well as the pattern is what makes the comparison ignore case.
            string strSQL = "SELECT " + strNewType + ",MEDICINESTDNAME_VCHR,MEDICINESTDID_CHR  as AA FROM T_BSE_MEDICINESTD WHERE (lower (" + Type + ")  LIKE ?) and hjalririaid_chr = ?";
            lstPara.Add(strFind);
            lstPara.Add(p_strHjalririaID);
            if (Type == "MEDICINESTDNAME_VCHR")
            {
                // A name search also matches the English name and both aliases. All four
                // columns are lowered before being compared against the lower-cased pattern.
                strSQL = "SELECT " + strNewType + ",MEDICINESTDNAME_VCHR,MEDICINESTDID_CHR  as AA FROM T_BSE_MEDICINESTD a WHERE (lower (" + Type + ")  LIKE ? or  lower(a.medicinestdename_vchr) like ? or lower(a.aliascn_vchr) like ? or lower(a.aliasen_vchr) like ?) and hjalririaid_chr = ?";
                // The list is rebuilt to match the wider statement's ? order: the pattern four
                // times, then the hjalriria id.
                lstPara.Clear();
                lstPara.Add(strFind);
                lstPara.Add(strFind);
                lstPara.Add(strFind);
                lstPara.Add(strFind);
                lstPara.Add(p_strHjalririaID);
            }
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                DataTable dtbResult = new DataTable();
                //取记录集
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(lstPara.Count, out objParams);
                for (int i = 0; i < lstPara.Count; i++)
                {
                    objParams[i].Value = lstPara[i];
                }
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtbResult, objParams);

                objHRPSvc.Dispose();
                //组织返回数据集
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    // The name field gets the drug name, the id field gets the strNewType column,
                    // and the English name field gets the drug id from AA. With Type "PYCODE_CHR",
                    // the id field holds the PYCODE_CHR value and the drug id travels in the
                    // English name field.
                    p_objResultArr = new clsMedicineSTDCAT[dtbResult.Rows.Count];
                    for (int i = 0; i < p_objResultArr.Length; i++)
                    {
                        p_objResultArr[i] = new clsMedicineSTDCAT();
                        p_objResultArr[i].m_strMEDICINESTDCATNAME_VCHR = dtbResult.Rows[i]["MEDICINESTDNAME_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strMEDICINESTDCATID_CHR = dtbResult.Rows[i][strNewType].ToString().Trim();
                        p_objResultArr[i].m_strMEDICINESTDCATENAME_VCHR = dtbResult.Rows[i]["AA"].ToString().Trim();
                    }//for
                }
            }
            catch (Exception exp)
            {
                string x = exp.Message;
            }//try...catch...finally

            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }//nested try...catch...finally	
            return lngRes;
        }

        /// <summary>
        /// Accepts a non-empty name made only of ASCII letters, underscores and digits, with no
        /// digit first: "USERNO_CHR" and "_A1" pass, while "1A", "A B" and "A.B" fail.
        /// </summary>
        private static bool m_blnIsColumnName(string p_strName)
        {
            if (string.IsNullOrEmpty(p_strName))
                return false;
            for (int i = 0; i < p_strName.Length; i++)
            {
                char c = p_strName[i];
                bool blnLetter = (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || c == '_';
                bool blnDigit = c >= '0' && c <= '9';
                // A digit is allowed only after the first character, so a name whose first
                // character is a digit returns false here.
                if (!blnLetter && !(blnDigit && i > 0))
                    return false;
            }
            return true;
        }
    
      
    
	}
}
