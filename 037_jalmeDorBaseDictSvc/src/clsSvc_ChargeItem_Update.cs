using System;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using System.EnterpriseServices;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Base.Dict.Svc
{
    //事务
    [Transaction(TransactionOption.Required)]
    //对象池
    [ObjectPooling(true)]
    public class clsSvc_ChargeItem_Update : clsMiddleTierBase
    {
         /// <summary>
         /// Every public method runs in a COM+ transaction marked Required with AutoComplete, so it
         /// commits when the method returns normally. Each method catches and logs its own
         /// exceptions instead of rethrowing, so unless the method votes to abort, statements
         /// that ran before the failure are committed.
         /// </summary>
         public clsSvc_ChargeItem_Update()
        {
        }


        /// <summary>
        /// 添加一条新的收费项目
        /// </summary>
        /// <param name="objResult">需要插入的新记录的主值对象.</param>
        /// <param name="objAlias">需要插人别名</param>
        /// <returns>返回操作结果</returns>
        [AutoComplete]
        public long m_lngDoAddNewChargeItem(IPrincipal p_objPrincipal, clsBaseChargeItem_VO objResult, jalmeDor.Base.ValueObject.clsBaseAlias_VO objAlias, string strHjalririaId, out string p_strID)
        {
            // m_lngReturn carries the status of the latest data-access or alias call, and its
            // final value is what the caller receives.
            long m_lngInResult = 0;
            long m_lngReturn = 0;
            // p_strID is cleared first so it has a value on the privilege-failure return. Later it
            // receives the generated item id, which keys every row written below.
            p_strID = "";
            //检查是否有该方法的调用权限
            m_lngInResult = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Base.Dict.Svc.clsSvc_ChargeItem_Query", "m_lngDoAddNewChargeItem");

            // A negative privilege result ends the call before any service object is created or
            // any row is written.
            if (m_lngInResult < 0) { return -1; }

            jalmeDor.Base.HRPService.clsHRPTableService objDA;
            string sql;

            DataTable objDataTable;
            IDataParameter[] objInPa;
            DataTable objTable;
            string strOPPayType = String.Empty;
            IDataParameter[] objInPara;
            long lngRowsAffected = 0;
		    int i;
            DataTable objTb;
            long lngTmp = 0;
            int j;
            DataTable dataTable;

            // This single clsHRPTableService instance performs every read and write of the call
            // and is disposed in the finally block.
            objDA = new HRPService.clsHRPTableService();
            m_lngReturn = objDA.lngGenerateID(10, "itemid_chr", "t_bse_chargeitem", out p_strID);

            // A negative status from id generation returns -1 before any insert, so no item row
            // exists for a failed id.
            if(m_lngReturn < 0) return - 1;

            // The column list and the 49 placeholders line up one to one, so objInPara[k] fills
            // the k-th column: index 0 is the new id and index 48 the hjalriria id. Adding a
            // column means adding a placeholder and shifting every later index.
            sql = @"insert into t_bse_chargeitem
            (itemid_chr, itemname_vchr, itemcode_vchr, itempycode_chr,
             itemwbcode_chr, itemspec_vchr, itemprice_mny, itemunit_chr,
             itemopunit_chr, itemipunit_chr, itemopcalctype_chr, itemipcalctype_chr, 
             itemopinvtype_chr, itemipinvtype_chr, dosage_dec, dosageunit_chr, 
             itemcatid_chr, usageid_chr,itemopcode_chr, insuranceid_chr, 
             selfdefine_int, packqty_dec, tradeprice_mny, poflag_int, 
             isrich_int, opchargeflg_int,itemengname_vchr, ifstop_int,
             pdcarea_vchr, ipchargeflg_int, insurancetype_vchr, apply_type_int,
             itembihctype_chr, itemchecktype_chr, itemcommname_vchr, ordercateid_chr,
             freqid_chr, inpinsurancetype_vchr, ordercateid1_chr,isselfpay_chr, 
             keepuse_int, lastchange_dat, mediitemtype_int, ybself_scale,
             des_vchr,isdedicated, productsregno_vchr,producer_vchr,hjalririaid_chr
            )
     values (?, ?, ?, ?,
             ?, ?, ?, ?,
             ?, ?, ?, ?, 
             ?, ?, ?, ?,
             ?, ?, ?, ?,
             ?, ?, ?, ?,
             ?, ?, ?, ?,
             ?, ?, ?, ?,
             ?, ?, ?, ?,
             ?, ?, ?, ?,
             ?, ?, ?, ?,
             ?, ?, ?, ?,?
            )";

            try
            {
                objInPara = null;

                // All 49 values are bound before the insert runs. A null nested object such as
                // m_ItemUnit, or a null m_strDscText at index 44, throws here; the outer catch
                // then logs it, votes abort and the method returns -1 without inserting the item.
                objDA.CreateDatabaseParameter(49, out objInPara);
                objInPara[0].Value = p_strID;
                objInPara[1].Value = objResult.m_strItemName;
                objInPara[2].Value = objResult.m_strItemCode;
                objInPara[3].Value = objResult.m_strItemPYCode;
                objInPara[4].Value = objResult.m_strItemWBCode;
                objInPara[5].Value = objResult.m_strItemSpec;
                objInPara[6].Value = objResult.m_fltItemPrice;
                // Units, calculation types, invoice types, category and usage are nested objects
                // of which only the id field is stored, so each of them must be non-null.
                objInPara[7].Value = objResult.m_ItemUnit.m_strUnitID;
                objInPara[8].Value = objResult.m_ItemOPUnit.m_strUnitID;
                objInPara[9].Value = objResult.m_ItemIPUnit.m_strUnitID;
                objInPara[10].Value = objResult.m_ItemOPCalcType.m_strTypeID;
                objInPara[11].Value = objResult.m_ItemIPCalcType.m_strTypeID;
                objInPara[12].Value = objResult.m_ItemOPInvType.m_strTypeID;
                objInPara[13].Value = objResult.m_ItemIPInvType.m_strTypeID;
                objInPara[14].Value = objResult.m_strDosage;
                objInPara[15].Value = objResult.m_DosageUnit.m_strUnitID;
                objInPara[16].Value = objResult.m_ItemCat.m_strItemCatID;
                objInPara[17].Value = objResult.m_Usage.m_strUsageID;
                objInPara[18].Value = objResult.m_strITEMOPCODE_CHR;
                objInPara[19].Value = objResult.m_strINSURANCEID_CHR;
                objInPara[20].Value = objResult.m_intSELFDEFINE_INT;
                objInPara[21].Value = objResult.m_decPACKQTY_DEC;
                objInPara[22].Value = objResult.m_fltTradePrice;
                objInPara[23].Value = objResult.m_intPOFLAG_INT;
                objInPara[24].Value = objResult.m_intISRICH_INT;
                objInPara[25].Value = objResult.m_intOPCHARGEFLG_INT;
                objInPara[26].Value = objResult.m_strEnglishName;
                // ifstop_int takes m_intStopFlag as is; the same flag is inverted into status_int
                // of the order dictionary row created further down.
                objInPara[27].Value = objResult.m_intStopFlag;
                objInPara[28].Value = objResult.m_strProducing;
                objInPara[29].Value = objResult.m_intIPCHARGEFLG_INT;
                objInPara[30].Value = objResult.m_strINSURANCETYPE;
                objInPara[31].Value = objResult.m_strAPPLY_TYPE_INT;
                objInPara[32].Value = objResult.m_strITEMBIHCTYPE_CHR;
                
                objInPara[33].Value = objResult.strCheckPartID;
                objInPara[34].Value = objResult.m_strCommName;
               
                // ordercateid_chr receives m_strORDERCATEID while ordercateid1_chr (index 38)
                // receives m_strOrderCateID; these are two distinct fields, and the order
                // dictionary row below uses m_strOrderCateID.
                objInPara[35].Value = objResult.m_strORDERCATEID;
                objInPara[36].Value = objResult.m_strDefaultFreq;
                objInPara[37].Value = objResult.m_strINPINSURANCETYPE;
                objInPara[38].Value = objResult.m_strOrderCateID;
                
                objInPara[39].Value = objResult.m_strISSELFPAY_CHR;
                objInPara[40].Value = objResult.m_intKeepUse;
                // The DbType is set to DateTime before the value is assigned, so lastchange_dat is
                // bound as a date.
                objInPara[41].DbType = DbType.DateTime;
                objInPara[41].Value = objResult.m_datLastChangeTime;                
                objInPara[42].Value = objResult.m_intMedItemType;
                objInPara[43].Value = objResult.m_strYbScacle;

                //收费项目说明设置
                objInPara[44].Value = objResult.m_strDscText.Trim(); 

                //设置专科药品
                objInPara[45].Value = objResult.m_intIsDedicated;

                //药品注册证号和生产企业
                objInPara[46].Value = objResult.m_strProductsRegNo;
                objInPara[47].Value = objResult.m_strProducer;
                // The owning hjalriria comes from the strHjalririaId argument rather than from
                // objResult, and the same value stamps every row this method writes.
                objInPara[48].Value = strHjalririaId;

                lngRowsAffected = -1;
                // Only this insert's failure stops the method early with -1. That return happens
                // inside the try, so the finally block still disposes objDA.
                m_lngReturn = objDA.lngExecuteParameterSQL(sql,out lngRowsAffected, objInPara);
                if (m_lngReturn < 0) return - 1;

                objTable = new DataTable();
                sql = "select a.parmvalue_vchr from t_bse_sysparm a where a.hjalririaid_chr=? and a.parmcode_chr = ? ";
						
                objInPa = null;
						
                // Two parameters follow this select's placeholder order: hjalriria first, then the
                // parameter code.
                objDA.CreateDatabaseParameter(2, out objInPa);
                objInPa[0].Value = strHjalririaId;
                objInPa[1].Value = "1006";
                m_lngReturn = objDA.lngGetDataTableWithParameters(sql,out objTable,objInPa);
			    // The pay-type ratios depend on system parameter 1006 for this hjalriria. When its
			    // value is exactly "00005" (no trim), the ratios are copied from
			    // t_bse_paytypeybtyperla. Otherwise, or when the parameter is absent, every in-use
			    // pay type gets 100.
			    if(objTable.Rows.Count > 0 && objTable.Rows[0][0].ToString() == "00005")
			    {
                    objTable = new DataTable();
                    objDataTable = new DataTable();

                    strOPPayType = String.Empty;
                    sql = "select a.parmvalue_vchr from t_bse_sysparm a where a.hjalririaid_chr=? and a.parmcode_chr = ? ";
                    objInPara = null;
                    objDA.CreateDatabaseParameter(2, out objInPara);
                    objInPara[0].Value = strHjalririaId;
                    objInPara[1].Value = "0026";
                    m_lngReturn = objDA.lngGetDataTableWithParameters(sql, out objDataTable, objInPara);

                    if (objDataTable.Rows.Count > 0)
                    {
                        // The 0026 value is trimmed, then each semicolon becomes
                        // quote-comma-quote, so "01;02" turns into "'01','02'".
                        String sTemp = objDataTable.Rows[0][0].ToString().Trim();
                        strOPPayType = "'" + sTemp.Replace(";", "','") + "'";
                    }

                    if (strOPPayType != String.Empty)
                    {
                        // With that example the clause reads "and a.paytypeid_chr not
                        // in('01','02')". An absent 0026 parameter leaves strOPPayType empty, and
                        // no clause is built.
                        strOPPayType = "and a.paytypeid_chr not in(" + strOPPayType + ")";
                    }
                    // The ratio rows are selected by the item's m_strINPINSURANCETYPE and the
                    // hjalriria.
                    sql = "select a.paytypeid_chr,a.percent_dec from t_bse_paytypeybtyperla a where a.hjalririaid_chr=? and  a.ybtypeid_chr = ?";
                    // The parameter array is re-created for each statement because each one needs
                    // a different number of placeholders.
                    objInPara = null;
                    objDA.CreateDatabaseParameter(2, out objInPara);
                    objInPara[0].Value = strHjalririaId;
                    objInPara[1].Value = objResult.m_strINPINSURANCETYPE;
                    m_lngReturn = objDA.lngGetDataTableWithParameters(sql, out objTable, objInPara);
                    // Each returned pair of pay type and percent becomes one t_aid_inschargeitem
                    // row for the new item; when no rows come back, this branch writes no ratio
                    // rows.
                    if (objTable.Rows.Count > 0)
                    {
                        lngRowsAffected = -1;
                        objInPara = null;
                        for (i = 0; i < objTable.Rows.Count; i++)
                        {
                            sql = "insert into t_aid_inschargeitem(precent_dec,itemid_chr,copayid_chr,hjalririaid_chr)" +
                                "values(?"//0
                                + ", ?"//1
                                + ", ?"//2
                                + ",?"
                                + ")";
                            // A fresh four-parameter array is created for every ratio row, bound
                            // as percent, item id, pay type and hjalriria in placeholder order.
                            objDA.CreateDatabaseParameter(4, out objInPara);
                            // Convert.ToInt16 rounds a fractional percent half-to-even, so 84.5
                            // becomes 84 and 85.5 becomes 86. It throws on a null or on a value
                            // outside the Int16 range, which sends control to the outer catch.
                            objInPara[0].Value = Convert.ToInt16(objTable.Rows[i]["percent_dec"]);
                            objInPara[1].Value = p_strID;
                            objInPara[2].Value = objTable.Rows[i]["paytypeid_chr"].ToString();
                            objInPara[3].Value = strHjalririaId;

                            // Each ratio insert's status is stored in m_lngReturn without being
                            // checked, and the next call overwrites it.
                            m_lngReturn = objDA.lngExecuteParameterSQL(sql, out lngRowsAffected, objInPara);
                            
                        }
                    }
                } else
                {
                    // Only pay types flagged isusing_num = 1 for this hjalriria are seeded, each
                    // with the literal ratio '100'.
                    sql = "select paytypeid_chr from t_bse_patientpaytype where isusing_num =1 and hjalririaid_chr=? ";
                    objTb = new DataTable();
                    objInPara=null;
                    objDA.CreateDatabaseParameter(1,out objInPara);
                    objInPara[0].Value = strHjalririaId;
                    lngTmp= objDA.lngGetDataTableWithParameters(sql,out objTb,objInPara);
                    // Rows are written only when the read reports a positive status and returns
                    // rows; an empty pay type list leaves the new item with no ratio rows.
                    if (lngTmp > 0 && objTb.Rows.Count > 0)
                    {
                        lngRowsAffected = -1;
                        for (j = 0; j < objTb.Rows.Count; j++)
                        {
                            // The ratio is written as a literal in the SQL, so this statement has
                            // three placeholders instead of four, and index 0 binds itemid_chr.
                            sql = "insert into t_aid_inschargeitem(precent_dec,itemid_chr,copayid_chr,hjalririaid_chr)" +
                                "values ('100'"//0
                                + ", ?"//1
                                + ", ?"//2
                                +  ",?"//3
                                + ")";
                            objInPara=null;
                            objDA.CreateDatabaseParameter(3,out objInPara);
                            objInPara[0].Value = p_strID;
                            objInPara[1].Value = objTb.Rows[j][0].ToString().Trim();
                            objInPara[2].Value = strHjalririaId;
                            m_lngReturn = objDA.lngExecuteParameterSQL(sql,out lngRowsAffected,objInPara);
                        }
                    }
                }

                // strRecordID_1 becomes the new order dictionary id; it is reused for the
                // execution department rows, the charge mapping row and the order alias.
                String strRecordID_1 = "";
                //添加医嘱项目字典记录
                sql = @"select lpad(seq_orderdicid.nextval,10,'0') p_strrecordid from dual";
                dataTable = new DataTable();
                // A failure of this read is only logged and the method carries on; strRecordID_1
                // stays empty when no row comes back.
                try
                {
                    m_lngReturn = objDA.DoGetDataTable(sql, out dataTable);
                }
                catch (Exception a)
                {
                    String m_strInfo = a.Message;
                    clsLogText objLogText = new clsLogText();
                    Boolean m_blnReturn = objLogText.LogError(a);
                }
                if (dataTable.Rows.Count > 0)
                {
                    // Oracle returns the unquoted alias p_strrecordid upper-cased. The DataTable
                    // column lookup falls back to a case-insensitive match, so "p_strRecordID"
                    // still finds it.
                    strRecordID_1 = dataTable.Rows[0]["p_strRecordID"].ToString().Trim();
                }


                // The dictionary row copies the item's name, codes and names, stores a fixed
                // description text and links back through itemid_chr = p_strID; its 15
                // placeholders match indices 0 to 14.
                sql = @"insert into t_bse_bih_orderdic(orderdicid_chr,name_chr,des_vchr,usercode_chr,wbcode_chr,pycode_chr,
                                                       ordercateid_chr,itemid_chr,nullitemuseunit_chr,nullitemdosetypeid_chr,
                                                       engname_vchr,commname_vchr,status_int,isdedicated,hjalririaid_chr)
                                  values(?,?,?,?,?,
                                  ?,?,?,?,?,
                                  ?,?,?,?,?)";


                objInPara = null;
                objDA.CreateDatabaseParameter(15, out objInPara);
                objInPara[0].Value = strRecordID_1;
                objInPara[1].Value = objResult.m_strItemName;
                objInPara[2].Value = "收费项目自动生成";
                objInPara[3].Value = objResult.m_strItemCode;
                objInPara[4].Value = objResult.m_strItemWBCode;
                objInPara[5].Value = objResult.m_strItemPYCode;
                objInPara[6].Value = objResult.m_strOrderCateID;
                objInPara[7].Value = p_strID;
                // nullitemuseunit_chr takes the dosage unit's name rather than its id, while
                // nullitemdosetypeid_chr takes the usage id.
                objInPara[8].Value = objResult.m_DosageUnit.m_strUnitName;
                objInPara[9].Value = objResult.m_Usage.m_strUsageID;
                objInPara[10].Value = objResult.m_strEnglishName;
                objInPara[11].Value = objResult.m_strCommName;
                // status_int inverts the stop flag: a stop flag of 0 gives status 1, and any
                // non-zero flag, such as 1 or 2, gives status 0.
                objInPara[12].Value = (Int32)((objResult.m_intStopFlag != 0) ? 0 : 1);
                objInPara[13].Value = objResult.m_intIsDedicated;
                objInPara[14].Value = strHjalririaId;

                // Errors from the dictionary insert and the execution department rows are logged
                // and swallowed here, so the method still goes on to the charge mapping and the
                // aliases.
                try
                {
                    m_lngReturn = objDA.lngExecuteParameterSQL(sql, out lngTmp, objInPara);
                    // Execution department rows are added only when the dictionary insert reports
                    // a non-negative status.
                    if (m_lngReturn > -1)
                    {
                        //为医嘱项目增加医嘱执行科室对照
                        sql = @"insert into t_bse_bih_orderdic_execdept(hjalririaid_chr, orderdicid_chr, execdeptid_chr, flag_int) values (?, ?, ?, ?)";
                        // A dedicated value of 1 or 2 yields a single row whose flag_int equals
                        // that value; any other value, such as 0, takes the two-row branch.
                        if ((objResult.m_intIsDedicated == 1) || (objResult.m_intIsDedicated == 2))
                        {
                            objInPara = null;
                            objDA.CreateDatabaseParameter(4, out objInPara);
                            objInPara[0].Value = strHjalririaId;
                            objInPara[1].Value = strRecordID_1;
                            objInPara[2].Value = "";
                            objInPara[3].Value = objResult.m_intIsDedicated;
                            m_lngReturn = objDA.lngExecuteParameterSQL(sql, out lngTmp, objInPara);
                        }
                        else
                        {
                            // Two rows are saved in one array call, with flag_int 1 and flag_int 2
                            // respectively, and an empty department id in both.
                            Int32 intRowCount = 2;
                            DbType[] p_objDbTypes = new DbType[] {DbType.String, DbType.String, DbType.String, DbType.Int32};
                            // The values are laid out by column, then by row: p_objValues[c][r] is
                            // column c of row r, matching the four placeholders and the four
                            // DbTypes in order.
                            object [][] p_objValues = new object[4][];
                            for (Int32 i_1 = 0; i_1 < 4; i_1++)
                            {
                                p_objValues[i_1] = new object[intRowCount];
                            }
                            Int32 j_1;
                            Int32 p_intFlag = 1;
                            for (j_1 = 0; j_1 < intRowCount; j_1++)
                            {
                                p_objValues[0][j_1] = strHjalririaId;
                                p_objValues[1][j_1] = strRecordID_1;
                                p_objValues[2][j_1] = "";
                                // j_1 + p_intFlag gives 0 + 1 = 1 for the first row and 1 + 1 = 2
                                // for the second.
                                p_objValues[3][j_1] = j_1 + p_intFlag;                                
                            }
                            m_lngReturn = objDA.m_lngSaveArrayWithParameters(sql, p_objValues, p_objDbTypes);
                        }
                    }
                }
                catch (Exception a)
                {
                    String m_strInfo = a.Message;
                    clsLogText objLogText = new clsLogText();
                    Boolean m_blnReturn = objLogText.LogError(a);
                }

                // p_strRecordChargeID stays empty if the sequence read fails or returns no row,
                // and the mapping insert below still runs with that value.
                String p_strRecordChargeID = "";
                // The mapping id is the next seq_ocmapid value left-padded with zeros to 18
                // characters, so 45 becomes sixteen zeros followed by 45.
                sql = @"select lpad(seq_ocmapid.nextval,18,'0') p_strrecordid  from dual";
                DataTable p_objDataTable = new DataTable();
                try
                {
                    m_lngReturn = objDA.lngGetDataTableWithoutParameters(sql,out p_objDataTable);
                    if (p_objDataTable.Rows.Count > 0)
                    {
                        p_strRecordChargeID = p_objDataTable.Rows[0][0].ToString();
                    }
                }
                catch (Exception a)
                {
                    String m_strInfo = a.Message;
                    clsLogText objLogText = new clsLogText();
                    Boolean m_blnReturn = objLogText.LogError(a);
                }

                //为医嘱项目与收费项目一对一关系增加记录
                sql = @"insert into t_aid_bih_orderdic_charge
                                      (ocmapid_chr,
                                       orderdicid_chr,
                                       itemid_chr,
                                       qty_int,
                                       type_int,
                                       hjalririaid_chr)
                                    values
                                      (?, ?, ?, ?, 1, ?)";
                // The mapping row ties the new dictionary entry to the new item, taking qty_int
                // from m_intBIHTYPE_INT and a fixed type_int of 1. The rename steps in
                // m_lngDoUpdChargeItemByID only touch dictionary entries that have exactly one
                // such row.
                try
                {
                    objDA.CreateDatabaseParameter(5, out objInPara);
                    objInPara[0].Value = p_strRecordChargeID;
                    objInPara[1].Value = strRecordID_1;
                    objInPara[2].Value = p_strID;
                    objInPara[3].Value = objResult.m_intBIHTYPE_INT;
                    objInPara[4].Value = strHjalririaId;
                    m_lngReturn = objDA.lngExecuteParameterSQL(sql, out lngTmp, objInPara);
                }
                catch (Exception a)
                {
                    String m_strInfo = a.Message;
                    clsLogText objLogText = new clsLogText();
                    Boolean m_blnReturn = objLogText.LogError(a);
                }

                // Two aliases are written in order. The first is keyed by the charge item id; then
                // objAlias is switched to status 1 and to the dictionary id for the order alias.
                // Reversing the order would give the first call the dictionary id.
                clsAlias_Svc objAliasSvc = new clsAlias_Svc();
                objAlias.m_strMedicineId = p_strID;
                m_lngReturn = objAliasSvc.m_lngAddAlias(objAlias,strHjalririaId, false);
                objAlias.m_intStatus = 1;
                objAlias.m_strMedicineId = strRecordID_1;
                // When no exception occurs, this call's status is the method's return value,
                // because m_lngReturn is overwritten at each step.
                m_lngReturn = objAliasSvc.m_lngAddOrderAlias2(objAlias,strHjalririaId);
            }
            catch(Exception a)
            {
                // A failure at any step is logged, the transaction votes to abort and the
                // method returns -1.
                clsLogText objLogText = new clsLogText();
                Boolean m_blnReturn = objLogText.LogError(a);
                m_lngReturn = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                // The service is disposed on every exit from the try, including the early return
                // after a failed item insert.
                if (objDA != null)
                {
                    objDA.Dispose();
                    objDA = null;
                }
            }

            // The method returns -1 for a failed privilege check, a failed id generation, a failed
            // item insert or a caught exception, and otherwise the status of m_lngAddOrderAlias2.
            return m_lngReturn;
        }

        /// <summary>
        /// 根据主键ID更新一条记录
        /// </summary>
        /// <param name="objResult"> 该参数entity对象包含了更新的主键信息和更新的其它值</param>
        /// <returns>long,返回操作影响的行数</returns>
        [AutoComplete]
        public long m_lngDoUpdChargeItemByID(IPrincipal p_objPrincipal, clsBaseChargeItem_VO objResult, clsBaseAlias_VO objAlias, String strOperatorID, String p_strHjalririaID)
        {
            // m_lngInResult is reused by every step, so the value returned is the last status
            // stored during the try, or -1 after an exception.
            long m_lngInResult = 0;
            string p_strSeqId;
            //检查是否有该方法的调用权限
            m_lngInResult = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Base.Dict.Svc.clsSvc_ChargeItem_Query", "m_lngDoUpdChargeItemByID");

            // A failed privilege check returns -1 before any service object is created.
            if (m_lngInResult < 0)
            { return -1; }

            String strSql = @"update   t_bse_chargeitem
                                   set itemname_vchr = ?, itemcode_vchr = ?, itempycode_chr = ?,
                                       itemwbcode_chr = ?, itemspec_vchr = ?, itemprice_mny = ?,
                                       itemunit_chr = ?, itemopunit_chr = ?, itemipunit_chr = ?,
                                       itemopcalctype_chr = ?, itemipcalctype_chr = ?, itemopinvtype_chr = ?,
                                       itemipinvtype_chr = ?, dosage_dec = ?, dosageunit_chr = ?,
                                       itemcatid_chr = ?, usageid_chr = ?, itemopcode_chr = ?,
                                       insuranceid_chr = ?, selfdefine_int = ?, packqty_dec = ?,
                                       tradeprice_mny = ?, poflag_int = ?, isrich_int = ?,
                                       itemengname_vchr = ?, ifstop_int = ?, pdcarea_vchr = ?,
                                       ipchargeflg_int = ?, opchargeflg_int = ?, insurancetype_vchr = ?,
                                       apply_type_int = ?, itemchecktype_chr = ?, itembihctype_chr = ?,
                                       itemcommname_vchr = ?, ordercateid_chr = ?, freqid_chr = ?,
                                       inpinsurancetype_vchr = ?, ordercateid1_chr = ?, isselfpay_chr = ?,
                                       keepuse_int = ?, lastchange_dat = ?, mediitemtype_int = ?,
                                       ybself_scale = ?, des_vchr = ?,isdedicated = ?,
                                       productsregno_vchr=?,producer_vchr=?
                                 where deleted_int=0 and  itemid_chr = ?
                                   and hjalririaid_chr=? ";
            // This instance runs every statement of the update and is disposed in the finally
            // block.
            jalmeDor.Base.HRPService.clsHRPTableService p_objHRPTableService = new jalmeDor.Base.HRPService.clsHRPTableService();

            IDataParameter[] objInParam = null;
            // 47 SET columns plus item id and hjalriria id make 49 placeholders. Index i binds the
            // i-th "?".
            p_objHRPTableService.CreateDatabaseParameter(49, out objInParam);
            // These bindings run before the try block. An exception here, such as from a null
            // nested unit object or a null m_strDscText at index 43, leaves the method before any
            // statement runs and is not logged by this method.
            objInParam[0].Value = objResult.m_strItemName;
            objInParam[1].Value = objResult.m_strItemCode;
            objInParam[2].Value = objResult.m_strItemPYCode;
            objInParam[3].Value = objResult.m_strItemWBCode;
            objInParam[4].Value = objResult.m_strItemSpec;
            // The price bound at index 5 is also compared with m_fltPrePrice further down to
            // decide whether a price history row is written.
            objInParam[5].Value = objResult.m_fltItemPrice;
            objInParam[6].Value = objResult.m_ItemUnit.m_strUnitID;
            objInParam[7].Value = objResult.m_ItemOPUnit.m_strUnitID;
            objInParam[8].Value = objResult.m_ItemIPUnit.m_strUnitID;
            objInParam[9].Value = objResult.m_ItemOPCalcType.m_strTypeID;
            objInParam[10].Value = objResult.m_ItemIPCalcType.m_strTypeID;
            objInParam[11].Value = objResult.m_ItemOPInvType.m_strTypeID;
            objInParam[12].Value = objResult.m_ItemIPInvType.m_strTypeID;
            objInParam[13].Value = objResult.m_strDosage;
            objInParam[14].Value = objResult.m_DosageUnit.m_strUnitID;
            objInParam[15].Value = objResult.m_ItemCat.m_strItemCatID;
            objInParam[16].Value = objResult.m_Usage.m_strUsageID;
            objInParam[17].Value = objResult.m_strITEMOPCODE_CHR;
            objInParam[18].Value = objResult.m_strINSURANCEID_CHR;
            objInParam[19].Value = objResult.m_intSELFDEFINE_INT;
            objInParam[20].Value = objResult.m_decPACKQTY_DEC;
            objInParam[21].Value = objResult.m_fltTradePrice;
            objInParam[22].Value = objResult.m_intPOFLAG_INT;
            objInParam[23].Value = objResult.m_intISRICH_INT;
            objInParam[24].Value = objResult.m_strEnglishName;
            objInParam[25].Value = objResult.m_intStopFlag;
            objInParam[26].Value = objResult.m_strProducing;
            objInParam[27].Value = objResult.m_intIPCHARGEFLG_INT;

            // The update lists ipchargeflg_int before opchargeflg_int, the reverse of the insert,
            // so indices 27 and 28 follow this order here.
            objInParam[28].Value = objResult.m_intOPCHARGEFLG_INT;
            objInParam[29].Value = objResult.m_strINSURANCETYPE;
            objInParam[30].Value = objResult.m_strAPPLY_TYPE_INT;
            
            // itemchecktype_chr (index 31) comes before itembihctype_chr (index 32) here, again
            // the reverse of the insert's order.
            objInParam[31].Value = objResult.strCheckPartID;
            objInParam[32].Value = objResult.m_strITEMBIHCTYPE_CHR;
            objInParam[33].Value = objResult.m_strCommName;
            objInParam[34].Value = objResult.m_strORDERCATEID;
            objInParam[35].Value = objResult.m_strDefaultFreq;
            objInParam[36].Value = objResult.m_strINPINSURANCETYPE;
            objInParam[37].Value = objResult.m_strOrderCateID;
            objInParam[38].Value = objResult.m_strISSELFPAY_CHR;
            objInParam[39].Value = objResult.m_intKeepUse;
            objInParam[40].DbType = DbType.DateTime;
            objInParam[40].Value = objResult.m_datLastChangeTime;
            objInParam[41].Value = objResult.m_intMedItemType;
            objInParam[42].Value = objResult.m_strYbScacle;

            //收费项目说明设置
            objInParam[43].Value = objResult.m_strDscText.Trim();  

            //设置专科药品
            objInParam[44].Value = objResult.m_intIsDedicated;

            //药品注册证号和生产企业
            objInParam[45].Value = objResult.m_strProductsRegNo;
            objInParam[46].Value = objResult.m_strProducer;
            // Rows are matched on m_strItemID and hjalriria, and only rows with deleted_int = 0. An
            // already deleted item gets zero rows changed, yet every later step still runs.
            objInParam[47].Value = objResult.m_strItemID;
            // Indices 47 and 48 feed the WHERE clause and come after all 47 SET values.
            objInParam[48].Value = p_strHjalririaID;

            try
            {
                long lngRecordsAffected = 0;
                m_lngInResult = p_objHRPTableService.lngExecuteParameterSQL(strSql, out lngRecordsAffected, objInParam);

                 // The medicine is reached through t_bse_chargeitem.itemsrcid_vchr. That subquery
                 // must yield at most one row, or Oracle raises a single-row subquery error. The
                 // hjalriria id is bound twice, once for the subquery and once for the outer
                 // filter.
                 strSql = " update t_bse_medicine a\r\n                                set a.insuranceid_vchr = ?, a.freqid_chr = ?\r\n                              where a.deleted_int=0 and  a.medicineid_chr = (select b.itemsrcid_vchr\r\n                                                          from t_bse_chargeitem b\r\n                                                         where b.itemid_chr = ?\r\n                                                           and b.hjalririaid_chr = ?)\r\n                                and a.hjalririaid_chr = ? ";
                objInParam = null;
                p_objHRPTableService.CreateDatabaseParameter(5, out objInParam);
                // The linked medicine's insuranceid_vchr and freqid_chr are set to the item's
                // insurance id and default frequency.
                objInParam[0].Value = objResult.m_strINSURANCEID_CHR;
                objInParam[1].Value = objResult.m_strDefaultFreq;
                objInParam[2].Value = objResult.m_strItemID;
                objInParam[3].Value = p_strHjalririaID;
                objInParam[4].Value = p_strHjalririaID;
                m_lngInResult = p_objHRPTableService.lngExecuteParameterSQL(strSql, out lngRecordsAffected, objInParam);
                DataTable p_objTable = new DataTable();
                // Parameter 1006 is read again, with the code bound first and the hjalriria second
                // to match this query's placeholder order.
                strSql = "select a.parmvalue_vchr from t_bse_sysparm a where a.parmcode_chr = ? and a.hjalririaid_chr = ? ";
                objInParam = null;
                p_objHRPTableService.CreateDatabaseParameter(2, out objInParam);
                objInParam[0].Value = "1006";
                objInParam[1].Value = p_strHjalririaID;
                m_lngInResult = p_objHRPTableService.lngGetDataTableWithParameters(strSql, out p_objTable, objInParam);
                // In the 00005 case only existing ratio rows are updated, so a pay type that has
                // no t_aid_inschargeitem row for this item gets none. Outside that case the ratio
                // rows are left as they are.
                if (p_objTable.Rows.Count > 0 && p_objTable.Rows[0][0].ToString() == "00005")
                {
                    DataTable objTable = new DataTable();
                    DataTable objDataTable = new DataTable();
                    String strOPPayType = String.Empty;
                    String strTmp = String.Empty;
                    strSql = "select a.parmvalue_vchr from t_bse_sysparm a where a.parmcode_chr = '0026' and  a.hjalririaid_chr = ?";
                    objInParam = null;
                    p_objHRPTableService.CreateDatabaseParameter(2, out objInParam);
                    objInParam[0].Value = "0026";
                    objInParam[1].Value = p_strHjalririaID;
                    m_lngInResult = p_objHRPTableService.lngGetDataTableWithParameters(strSql, out objDataTable, objInParam);

                    if (objDataTable.Rows.Count > 0)
                    {
                        strTmp = objDataTable.Rows[0][0].ToString().Trim();
                        strOPPayType = "'" + strTmp.Replace(";", "','") + "'";
                    }
                    if (strOPPayType != String.Empty)
                    {
                        strTmp = "and a.paytypeid_chr not in(" + strOPPayType + ")";
                    }
                    // Ratios are looked up by the item's current m_strINPINSURANCETYPE, so a
                    // changed insurance type re-derives the percentages of the existing rows.
                    strSql = "select a.paytypeid_chr,a.percent_dec from t_bse_paytypeybtyperla a where a.ybtypeid_chr = ? and a.hjalririaid_chr=? ";
                    objInParam = null;
                    p_objHRPTableService.CreateDatabaseParameter(2, out objInParam);
                    objInParam[0].Value = objResult.m_strINPINSURANCETYPE;
                    objInParam[1].Value = p_strHjalririaID;
                    m_lngInResult = p_objHRPTableService.lngGetDataTableWithParameters(strSql, out objTable, objInParam);
                    if ( objTable.Rows.Count > 0)
                    {
                        lngRecordsAffected = -1;
                        objInParam = null;
                        int i;
                        for (i = 0; i < objTable.Rows.Count; i++)
                        {
                            // Each ratio row is matched on pay type, item and hjalriria among rows
                            // with deleted_int = 0, and percent_dec goes through Convert.ToInt16
                            // as in the insert.
                            strSql = "update t_aid_inschargeitem set precent_dec=? where deleted_int=0 and  copayid_chr=? and itemid_chr=? and hjalririaid_chr=? ";
                            p_objHRPTableService.CreateDatabaseParameter(4, out objInParam);
                            objInParam[0].Value = Convert.ToInt16(objTable.Rows[i]["percent_dec"]);
                            objInParam[1].Value = objTable.Rows[i]["paytypeid_chr"].ToString();
                            objInParam[2].Value = objResult.m_strItemID;
                            objInParam[3].Value = p_strHjalririaID;
                            m_lngInResult = p_objHRPTableService.lngExecuteParameterSQL(strSql, out lngRecordsAffected, objInParam);
                        }
                    }

                }

                //同时修改医嘱字典的名称，五笔，拼音           
                strSql = @"update t_bse_bih_orderdic a
                                set a.name_chr = ?, a.wbcode_chr = ?, a.pycode_chr = ?,
                                    a.engname_vchr = ?, a.commname_vchr = ?, a.usercode_chr = ?
                              where a.deleted_int=0 and  (select count(*)
                                       from t_aid_bih_orderdic_charge b
                                      where b.orderdicid_chr = a.orderdicid_chr
                                        and b.hjalririaid_chr=? ) = 1
                                and a.usercode_chr = ?
                                and a.itemid_chr = ?
                                and a.hjalririaid_chr=? ";
                     // Only dictionary entries with exactly one mapping row that still carry the
                     // item's previous code (m_strOrgUserCode) are renamed. Entries shared with
                     // other charge items, or whose code was changed, keep their text. Parameter
                     // order must follow the placeholders: hjalriria for the subquery, old code,
                     // item id, hjalriria.
                     objInParam = null;
                     // objPara only builds the parameter array; the update itself runs through
                     // p_objHRPTableService.
                     var objPara = new HRPService.clsHRPTableService();
                     objPara.CreateDatabaseParameter(10, out objInParam);
                     objInParam[0].Value = objResult.m_strItemName;
                     objInParam[1].Value = objResult.m_strItemWBCode;
                     objInParam[2].Value = objResult.m_strItemPYCode;
                     objInParam[3].Value = objResult.m_strEnglishName;
                     objInParam[4].Value = objResult.m_strCommName;
                     objInParam[5].Value = objResult.m_strItemCode;

                     objInParam[6].Value = p_strHjalririaID;
                     objInParam[7].Value = objResult.m_strOrgUserCode;
                     objInParam[8].Value = objResult.m_strItemID;
                     objInParam[9].Value = p_strHjalririaID;
                     // The SET clause writes the new m_strItemCode into usercode_chr while the
                     // WHERE clause matches the old code, so a changed code is carried over to the
                     // entry.
                     m_lngInResult = p_objHRPTableService.lngExecuteParameterSQL(strSql, out lngRecordsAffected, objInParam);

                //修改专科药品标志同时修改医嘱字典的专科标志
                strSql = @"update t_bse_bih_orderdic t
                               set t.isdedicated = ?
                             where t.deleted_int=0 and  t.orderdicid_chr in
                                   (select a.orderdicid_chr
                                      from t_bse_bih_orderdic a
                                     where (select count(1)
                                              from t_aid_bih_orderdic_charge b
                                             where b.orderdicid_chr = a.orderdicid_chr
                                               and b.hjalririaid_chr =?) = 1
                                       and a.itemid_chr = ?
                                       and a.hjalririaid_chr =? )";
                // The dedicated flag goes to every non-deleted dictionary entry of this item that
                // has exactly one mapping row. This step has no code check, so it also reaches
                // entries whose code no longer matches.
                objInParam = null;
                objPara = new HRPService.clsHRPTableService();
                objPara.CreateDatabaseParameter(4, out objInParam);
                objInParam[0].Value = objResult.m_intIsDedicated;
                objInParam[1].Value = p_strHjalririaID;
                objInParam[2].Value = objResult.m_strItemID;
                objInParam[3].Value = p_strHjalririaID;
                m_lngInResult = p_objHRPTableService.lngExecuteParameterSQL(strSql, out lngRecordsAffected, objInParam);


                //修改药品的名称包含简拼五笔同时修改医嘱大全的名称，五笔，拼音           
                strSql = @"update  t_bse_itemalias_order a
                               set a.name_chr = ?, a.usercode_chr = ?, a.pycode_chr = ?,
                                   a.wbcode_chr = ?
                             where a.deleted_int=0 and  a.orderdicid_chr in
                                   (select a.orderdicid_chr
                                      from t_bse_bih_orderdic a
                                     where a.deleted_int=0 and  (select count(*)
                                              from t_aid_bih_orderdic_charge b
                                             where b.deleted_int=0 and  b.orderdicid_chr = a.orderdicid_chr
                                               and b.hjalririaid_chr =? ) = 1
                                       and a.usercode_chr = ?
                                       and a.itemid_chr = ?
                                       and a.hjalririaid_chr =?)
                               and a.sourceflag_int = 1
                               and a.hjalririaid_chr =?";
                     // Aliases are renamed only when sourceflag_int = 1 and their dictionary entry
                     // still carries the old code and has exactly one mapping row. Unlike the
                     // dictionary rename above, this count includes only mapping rows with
                     // deleted_int = 0.
                     objInParam = null;
                     // Parameter order: four SET values, then hjalriria for the count subquery,
                     // the old code, the item id, hjalriria for the dictionary table and hjalriria
                     // for the alias table.
                     p_objHRPTableService.CreateDatabaseParameter(9, out objInParam);
                     objInParam[0].Value = objResult.m_strItemName;
                     objInParam[1].Value = objResult.m_strItemCode;
                     objInParam[2].Value = objResult.m_strItemPYCode;
                     objInParam[3].Value = objResult.m_strItemWBCode;
                     objInParam[4].Value = p_strHjalririaID;
                     objInParam[5].Value = objResult.m_strOrgUserCode;
                     objInParam[6].Value = objResult.m_strItemID;
                     objInParam[7].Value = p_strHjalririaID;
                     objInParam[8].Value = p_strHjalririaID;
                     m_lngInResult = p_objHRPTableService.lngExecuteParameterSQL(strSql, out lngRecordsAffected, objInParam);

                // The prices are compared exactly: 12.5 against 12.0 adds one history row holding
                // both prices, while equal prices add none.
                if (objResult.m_fltItemPrice != objResult.m_fltPrePrice)
                {
                    //添加价格历史记录
                    p_strSeqId = "";
                    // A new SEQID_CHR key is generated for the history row; its status is
                    // overwritten by the insert's status below.
                    m_lngInResult = p_objHRPTableService.lngGenerateID(20, "SEQID_CHR", "T_OPR_CHARGEITEMPRICEHIS", out p_strSeqId);
                    strSql = @"insert into t_opr_chargeitempricehis
                                              (seqid_chr,
                                               itemid_chr,
                                               effect_dat,
                                               preprice_mny,
                                               curprice_mny,
                                               unit_vchr,
                                               pstatus_int,
                                               recordempid_chr,
                                               recorde_dat,
                                               hjalririaid_chr)
                                            values
                                              (?,
                                               ?,
                                               to_date(?, 'yyyy-mm-dd hh24:mi:ss'),
                                               ?,
                                               ?,
                                               ?,
                                               ?,
                                               ?,
                                               to_date(?, 'yyyy-mm-dd hh24:mi:ss'),
                                               ?) ";
                    IDataParameter[] objInPara = null;
                    p_objHRPTableService.CreateDatabaseParameter(10, out objInPara);
                    objInPara[0].Value = p_strSeqId;
                    objInPara[1].Value = objResult.m_strItemID;
                    // Both dates are DateTime.Now rendered with the current culture and parsed by
                    // to_date with the mask yyyy-mm-dd hh24:mi:ss, so that culture must print
                    // dates in this shape. The two values come from separate calls.
                    objInPara[2].Value = System.DateTime.Now.ToString();
                    objInPara[3].Value = objResult.m_fltPrePrice;
                    objInPara[4].Value = objResult.m_fltItemPrice;
                    // The history row records the item unit's name rather than its id.
                    objInPara[5].Value = objResult.m_ItemUnit.m_strUnitName;
                    objInPara[6].Value = 1;
                    // strOperatorID is stored as recordempid_chr, and pstatus_int is set to 1.
                    objInPara[7].Value = strOperatorID;
                    objInPara[8].Value = System.DateTime.Now.ToString();
                    objInPara[9].Value = p_strHjalririaID;
                    long lngTmp = -1;
                    m_lngInResult = p_objHRPTableService.lngExecuteParameterSQL(strSql, out lngTmp, objInPara);
                }

                //update aliasdrug
                strSql = @"select a.itemname_vchr
                              from t_bse_itemalias_drug a
                             where a.deleted_int=0 and  a.itemid_chr = ?
                               and a.hjalririaid_chr=? ";
                // The drug alias is looked up by objAlias.m_strOldId, not by m_strItemID.
                objInParam = null;
                p_objHRPTableService.CreateDatabaseParameter(2, out objInParam);
                objInParam[0].Value = objAlias.m_strOldId;
                objInParam[1].Value = p_strHjalririaID;
                DataTable objAliasTable = null;
                m_lngInResult = p_objHRPTableService.lngGetDataTableWithParameters(strSql, out objAliasTable, objInParam);
                // Exactly one existing alias is updated using the old id, old alias name and old
                // flag; no alias adds a new one; two or more leave the aliases untouched. The
                // update also needs a positive read status, while the add branch checks only the
                // row count.
                if (m_lngInResult > 0 && objAliasTable.Rows.Count == 1)
                {
                    clsAlias_Svc objAliasSvc = new clsAlias_Svc();
                    // Int32.Parse throws on an empty, null or non-numeric m_strOldFlag. The catch
                    // below then logs it, and the method returns -1.
                    m_lngInResult = objAliasSvc.m_lngUpdateAlias(objAlias, objAlias.m_strOldId, objAlias.m_strOldAliasName, Int32.Parse(objAlias.m_strOldFlag), false, p_strHjalririaID);
                }
                else
                    if (objAliasTable.Rows.Count == 0)
                    {
                        clsAlias_Svc objAliasSvc = new clsAlias_Svc();
                        m_lngInResult = objAliasSvc.m_lngAddAlias(objAlias, p_strHjalririaID, false);
                    }

                String p_strRecordID_1 = String.Empty;

                strSql = @"select a.orderdicid_chr
                                      from t_bse_bih_orderdic a
                                     where a.deleted_int=0 and  (select count(*)
                                              from t_aid_bih_orderdic_charge b
                                             where b.orderdicid_chr = a.orderdicid_chr
                                               and b.hjalririaid_chr=? ) = 1
                                       and a.itemid_chr = ?
                                       and a.hjalririaid_chr=? ";
                DataTable objIDITable = null;
                IDataParameter[] InPara;
                InPara = null;
                p_objHRPTableService.CreateDatabaseParameter(3, out InPara);
                InPara[0].Value = p_strHjalririaID;
                InPara[1].Value = objResult.m_strItemID;
                InPara[2].Value = p_strHjalririaID;
                p_objHRPTableService.lngGetDataTableWithParameters(strSql, out objIDITable, InPara);
                if (objIDITable != null && objIDITable.Rows.Count > 0)
                {
                    p_strRecordID_1 = objIDITable.Rows[0]["orderdicid_chr"].ToString().Trim();
                }
            }
            catch (Exception e)
            {
                // Any exception in the try is logged, the transaction votes to abort and -1 is
                // returned.
                clsLogText objLogText = new clsLogText();
                Boolean m_objResult = objLogText.LogError(e);
                m_lngInResult = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                if (p_objHRPTableService != null)
                {
                    p_objHRPTableService.Dispose();
                    p_objHRPTableService = null;
                }
            }

            // Apart from the -1 cases, this is the last stored status, which is the alias call's
            // status when an alias was updated or added.
            return m_lngInResult;
        }


        /// <summary>
        /// 根据主键ID删除收费项目及对应的医保对照
        /// </summary>
        /// <param name="strID"> 主键</param>
        /// <returns>long,返回操作影响的行数</returns>
        [AutoComplete]
        public long m_lngDeleteChargeItemByID(IPrincipal p_objPrincipal, String strID, String p_strHjalririaID)
        {
            long m_lngInResult = 0;
            //检查是否有该方法的调用权限
            m_lngInResult = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Base.Dict.Svc.clsSvc_ChargeItem_Query", "m_lngDeleteChargeItemByID");


            if (m_lngInResult < 0)
            { return -1; }
            HRPService.clsHRPTableService objHRPTableService = new HRPService.clsHRPTableService();
            try
            {
                long lngRecordsAffected = -1;
                // Deletion is soft: deleted_int goes from 0 to 1 on the item and then on its ratio
                // rows, and rows already deleted are not matched again. Order dictionary entries,
                // mappings and aliases are left as they are.
                String strSql = "update t_bse_chargeitem set deleted_int=1 where  deleted_int=0 and  itemid_chr=? and hjalririaid_chr=? ";
                IDataParameter[] InParam = null;
                objHRPTableService.CreateDatabaseParameter(2, out InParam);
                InParam[0].Value = strID;
                InParam[1].Value = p_strHjalririaID;
                m_lngInResult = objHRPTableService.lngExecuteParameterSQL(strSql, out lngRecordsAffected, InParam);
                strSql = "update t_aid_inschargeitem set deleted_int=1 where deleted_int=0 and  itemid_chr =? and hjalririaid_chr=? ";
                InParam = null;
                objHRPTableService.CreateDatabaseParameter(2, out InParam);
                InParam[0].Value = strID;
                InParam[1].Value = p_strHjalririaID;
                // The returned value is the status of this second update, which overwrites the
                // first update's status.
                m_lngInResult = objHRPTableService.lngExecuteParameterSQL(strSql, out lngRecordsAffected, InParam);
            }
            catch (Exception e)
            {
                // Errors are only logged and the transaction is not set to abort. The method then
                // returns the last status assigned before the exception, such as the first
                // update's status if the second update throws.
                clsLogText objLogText = new clsLogText();
                Boolean m_objResult = objLogText.LogError(e);
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }

            return m_lngInResult;
        }

        /// <summary>
        /// 更改收费项目类别
        /// </summary>
        [AutoComplete]
        public long m_mthChangeCat(IPrincipal p_objPrincipal, String strID, string strType, String p_strHjalririaID)
        {
            // Changes only itemcatid_chr on a non-deleted item of this hjalriria. It returns the
            // statement result, or -1 when the privilege check fails.
            long m_lngInResult = 0;
            //检查是否有该方法的调用权限
            m_lngInResult = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Base.Dict.Svc.clsSvc_ChargeItem_Query", "m_mthChangeCat");


            if (m_lngInResult < 0)
            { return -1; }
            HRPService.clsHRPTableService objHRPTableService = new HRPService.clsHRPTableService();
            try
            {
                string strSql = 
                    "update t_bse_chargeitem set itemcatid_chr =? where deleted_int=0 and  itemid_chr=? and hjalririaid_chr=?";
                long lngRecordsAffected = -1;
                IDataParameter[] InParam = null;
                objHRPTableService.CreateDatabaseParameter(3, out InParam);
                InParam[0].Value = strType;
                InParam[1].Value = strID;
                InParam[2].Value = p_strHjalririaID;
                // The statement status is returned as is, so a call that matches no row still
                // reports whatever this status holds.
                m_lngInResult = objHRPTableService.lngExecuteParameterSQL(strSql, out lngRecordsAffected, InParam);                
            }
            catch (Exception e)
            {
                // An exception is logged without aborting the transaction, and the method returns
                // the status held before the failure, which is the privilege-check result if the
                // update itself threw.
                clsLogText objLogText = new clsLogText();
                Boolean m_objResult = objLogText.LogError(e);
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }

            return m_lngInResult;
        }

        /// <summary>
        /// 批量更改收费项目类别(逐个按m_mthChangeCat更改, 遇失败即止)
        /// </summary>
        [AutoComplete]
        public long m_mthChangeCat(IPrincipal p_objPrincipal, System.Collections.Generic.List<string> p_lstID, string strType, String p_strHjalririaID)
        {
            // An empty list returns 0 with no privilege check. Each id goes through the
            // single-item method, which checks privilege again. For ids A, B and C where B returns
            // 0, C is never tried and 0 is returned.
            long m_lngInResult = 0;
            foreach (string strID in p_lstID)
            {
                m_lngInResult = m_mthChangeCat(p_objPrincipal, strID, strType, p_strHjalririaID);
                if (m_lngInResult <= 0)
                {
                    break;
                }
            }
            return m_lngInResult;
        }

        /// <summary>
        /// Renames the order dictionary entries of one charge item from clsVO without touching the
        /// item itself. Entries are matched on the current m_strItemCode and on exactly one
        /// non-deleted mapping row, and usercode_chr is not rewritten.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateOrderDicByChargeItemId(IPrincipal p_objPrincipal, clsBaseChargeItem_VO clsVO, String p_strHjalririaID)
        {
            long m_lngInResult = 0;
            //检查是否有该方法的调用权限
            m_lngInResult = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Base.Dict.Svc.clsSvc_ChargeItem_Query", "m_lngUpdateOrderDicByChargeItemId");

            if (m_lngInResult < 0)
            { return -1; }
            String sql = String.Empty;


            sql = @" update t_bse_bih_orderdic a
                           set a.name_chr      = ?,
                               a.wbcode_chr    = ?,
                               a.pycode_chr    = ?,
                               a.engname_vchr  = ?,
                               a.commname_vchr = ?
                         where a.deleted_int=0 and  a.usercode_chr = ?
                           and a.itemid_chr = ?
                           and (select count(*)
                                  from t_aid_bih_orderdic_charge b
                                 where b.deleted_int=0 and  b.orderdicid_chr = a.orderdicid_chr
                                   and b.hjalririaid_chr = ?) = 1
                           and a.hjalririaid_chr = ? ";

            HRPService.clsHRPTableService clsHRPService = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                // This instance only builds the parameters. The statement runs on clsHRPService.
                // Parameter order follows the placeholders: code, item id, hjalriria for the
                // subquery, hjalriria.
                new HRPService.clsHRPTableService().CreateDatabaseParameter(9, out objParam);
                objParam[0].Value = clsVO.m_strItemName;
                objParam[1].Value = clsVO.m_strItemWBCode;
                objParam[2].Value = clsVO.m_strItemPYCode;
                objParam[3].Value = clsVO.m_strEnglishName;
                objParam[4].Value = clsVO.m_strCommName;
                objParam[5].Value = clsVO.m_strItemCode;
                objParam[6].Value = clsVO.m_strItemID;
                objParam[7].Value = p_strHjalririaID;
                objParam[8].Value = p_strHjalririaID;

                long _lngRowsAffected = 0;
                // The statement status is returned; if the update throws, the catch only logs it
                // and the privilege-check result is returned instead.
                m_lngInResult = clsHRPService.lngExecuteParameterSQL(sql, out _lngRowsAffected, objParam);
            }
            catch (Exception exp)
            {
                String m_strInfo = exp.Message;
                clsLogText objLogText = new clsLogText();
                Boolean m_blnReturn = objLogText.LogError(exp);
            }
            finally
            {
                if (clsHRPService != null)
                {
                    clsHRPService.Dispose();
                    clsHRPService = null;
                }
            }

            return m_lngInResult;
        }

        /// <summary>
        /// 按医保更新收费项目的自负比例
        /// </summary>
        [AutoComplete]
        public void m_mthUpdateInsDiscount(IPrincipal p_objPrincipal, String strItemID, String strCopayID, String strValue, String p_strHjalririaID)
        {
            // Nothing is reported back to the caller: a failed privilege check, a non-positive
            // read status and a logged exception all end the method the same way.
            long m_lngInResult = 0;
            //检查是否有该方法的调用权限
            m_lngInResult = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS", "m_mthUpdateData");


            if (m_lngInResult < 0)
            { return ; }
            long lngResult = 0;
            String strSql = "";
            jalmeDor.Base.HRPService.clsHRPTableService objHRPTableService = null;
            try
            {
                objHRPTableService = new HRPService.clsHRPTableService();
                IDataParameter[] objInParam = null;
                // Only a non-deleted row for the same item, copay type and hjalriria counts as
                // existing. A soft-deleted row does not count, so a fresh row is inserted next to
                // it.
                strSql = @" select itemid_chr from t_aid_inschargeitem where deleted_int=0 and  itemid_chr = ? and copayid_chr = ? and hjalririaid_chr=?";
                objHRPTableService.CreateDatabaseParameter(3, out objInParam);
                objInParam[0].Value = strItemID;
                objInParam[1].Value = strCopayID;
                objInParam[2].Value = p_strHjalririaID;

                DataTable objTable = new DataTable();
                lngResult = objHRPTableService.lngGetDataTableWithParameters(strSql, out objTable, objInParam);
                // Nothing is written unless the read reports a positive status.
                if (lngResult > 0)
                {
                    if (objTable.Rows.Count == 0)
                    {
                        // strValue is bound as text to precent_dec, so the database converts it.
                        strSql = @"insert into t_aid_inschargeitem (itemid_chr,copayid_chr,precent_dec,hjalririaid_chr) values(? , ?, ?, ?)";

                        objHRPTableService.CreateDatabaseParameter(4, out objInParam);
                        objInParam[0].Value = strItemID;
                        objInParam[1].Value = strCopayID;
                        objInParam[2].Value = strValue;
                        objInParam[3].Value = p_strHjalririaID;
                    }
                    else
                    {
                        strSql = @"update t_aid_inschargeitem set precent_dec = ? where deleted_int=0 and  itemid_chr = ? and copayid_chr = ? and hjalririaid_chr=? ";

                        objHRPTableService.CreateDatabaseParameter(4, out objInParam);
                        objInParam[0].Value = strValue;
                        objInParam[1].Value = strItemID;
                        objInParam[2].Value = strCopayID;
                        objInParam[3].Value = p_strHjalririaID;
                    }

                    long lngRecordsAffected = 0;
                    // A single execute call runs whichever statement and parameters the branch
                    // above prepared.
                    lngResult = objHRPTableService.lngExecuteParameterSQL(strSql, out lngRecordsAffected, objInParam);
                }
                // objTable is disposed here only on the normal path; the finally block disposes
                // only the service.
                objTable.Dispose();

            }
            catch (Exception e)
            {
                String m_strInfo = e.Message;
                clsLogText objLogText = new clsLogText();
                Boolean m_blnReturn = objLogText.LogError(e);
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
        }


    } //end class		
} //end namespace
