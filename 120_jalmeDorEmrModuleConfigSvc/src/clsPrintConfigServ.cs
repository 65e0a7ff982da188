/*
 * Reads and saves print configuration for EMR forms. Form rows in t_aid_emr_form are joined to
 * their print settings in t_aid_emr_allprintsetting by matching the form's class name against
 * opraclassname within the same hjalriria. The list read turns each row into a clsEmrFormInfo_VO
 * and fills NULL settings with defaults, while the two single-form reads return the raw DataTable.
 * Saving first runs the settings lookup and chooses between update and insert by the number of
 * rows found. Exceptions are caught and logged, and a positive long result signals success.
 */
using System;

namespace jalmeDor.Emr.ModuleConfig.Svc
{
    using jalmeDor.Base.MiddleTier;
    using jalmeDor.Base.HRPService;
    using System.EnterpriseServices;
    using System.Data;
    using jalmeDor.Pub.Utility;
    using jalmeDor.Base.ValueObject.SystemModule;

    /// <summary>
    /// 获取配置的打印项目
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Required)]
    public class clsPrintConfigServ : clsMiddleTierBase
    {

        /// <summary>
        /// 取得当前数据库 和当前模块下所有配置的窗体信息
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objValue"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetAllFormInfo(string p_strHjalririaID,out clsEmrFormInfo_VO[] p_objValue)
        {
            // p_objValue stays null when the query fails, returns no rows, or throws before the
            // array is allocated.
            p_objValue = null;
            long lngRes = 0;
            clsHRPTableService clsHRPTable_Obj = new clsHRPTableService();
            try
            {
                // The left join keeps forms that have no print setting row; their b columns come
                // back NULL and take the defaults below. The hjalriria filter for b sits in the ON
                // clause, so it limits matched settings without dropping forms.
                string strSQL = @"select 
       a.formid_int,
       a.formnamespace_vchr,
       a.formname_vchr,
       a.usageflag_int,
       a.formdesc_vchr,
       a.signflag_int,
       a.opraclassname_vchr,
       a.opramethodname_vchr,
       a.issubform,
       a.deactivestate_int,
       a.formstate_int,
       a.printstate_int,
b.dllname_vchr,
       b.printtoolname,
       b.printtooldesc,
       b.allprintincludeit,
       b.allprintsort,
       b.ishorizontal
  from t_aid_emr_form a
  left join t_aid_emr_allprintsetting b
on a.formname_vchr = b.opraclassname and a.hjalririaid_chr=b.hjalririaid_chr and b.hjalririaid_chr=?
where a.hjalririaid_chr = ? 
--b on a.formid_int = b.formid_int
 order by b.allprintsort, a.formid_int
";

                IDataParameter[] dbParams = null;
                clsHRPTable_Obj.CreateDatabaseParameter(2, out dbParams);
                // The two ? placeholders are bound by position: the first in the join condition,
                // the second in the where clause. Both take the hjalriria ID.
                dbParams[0].Value = p_strHjalririaID;
                dbParams[1].Value = p_strHjalririaID;
                DataTable dtbResult = null;
                lngRes = clsHRPTable_Obj.lngGetDataTableWithParameters(strSQL, out dtbResult, dbParams);
                // Rows are converted only when the query reports success and returns at least one
                // row. Otherwise the query result is returned with p_objValue still null.
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    int intRow = dtbResult.Rows.Count;
                    p_objValue = new clsEmrFormInfo_VO[intRow];
                    DataRow dr = null;
                    for (int i = 0; i < intRow; i++)
                    {
                        dr = dtbResult.Rows[i];
                        clsEmrFormInfo_VO result = new clsEmrFormInfo_VO();
                        // Most fields are copied as strings through ToString, which turns a
                        // database NULL into an empty string rather than throwing.
                        result.m_StrFormId = dr["formid_int"].ToString();
                        result.m_StrFormnameSpace = dr["formnamespace_vchr"].ToString();
                        result.m_StrFormClassName = dr["formname_vchr"].ToString();
                        result.m_StrUsageFlag = dr["usageflag_int"].ToString();
                        result.m_StrFormDesc = dr["formdesc_vchr"].ToString();
                        result.m_StrSignFlag = dr["signflag_int"].ToString();
                        result.m_StrOpraClassName = dr["opraclassname_vchr"].ToString();
                        result.m_StrDLLName = dr["dllname_vchr"].ToString();
                        result.m_StrOpraMethodName = dr["opramethodname_vchr"].ToString();
                        result.m_StrIsSubForm = dr["issubform"].ToString();
                        // These three values are parsed with int.Parse and have no NULL default,
                        // so a NULL or non-numeric value throws. The catch logs it, and p_objValue
                        // keeps the rows already filled, with null in the remaining slots.
                        result.m_IntIsDeactive = int.Parse(dr["deactivestate_int"].ToString());
                        result.m_IntFormState = int.Parse(dr["formstate_int"].ToString());
                        result.m_IntPrintState = int.Parse(dr["printstate_int"].ToString());
                        result.m_StrPrintToolName = dr["printtoolname"].ToString();
                        result.m_StrPrintToolDesc = dr["printtooldesc"].ToString();
                        // These are the defaults for forms without a settings row: included in
                        // print-all (1), sort -1, horizontal (1). A sort of -1 is the value
                        // m_lngSavePrintFormsInfo writes back as NULL, so a form read with no sort
                        // and saved again keeps a NULL sort.
                        result.m_IntAllPrintInc = int.Parse(dr["allprintincludeit"] == DBNull.Value ? "1" : dr["allprintincludeit"].ToString());
                        result.m_IntAllPrintSort = int.Parse(dr["allprintsort"] == DBNull.Value ? "-1" : dr["allprintsort"].ToString());
                        result.m_IntIsHorizontal = int.Parse(dr["ishorizontal"] == DBNull.Value ? "1" : dr["ishorizontal"].ToString());

                        p_objValue[i] = result;
                    }
                }
                
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }


            // Returns the query's result; a positive value with a null p_objValue means the query
            // ran but found no forms.
            return lngRes;
        }


        /// <summary>
        /// 根据窗体类名获取数据
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objEmrFormInfo"></param>
        /// <param name="p_dtbValue"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetModuleFormsByFormName(string p_strHjalririaID,clsEmrFormInfo_VO p_objEmrFormInfo, out DataTable p_dtbValue)
        {
            //初始化控件

            p_dtbValue = new DataTable();

            // p_dtbValue is set to an empty table first, so callers get an empty table, not null,
            // when nothing matches or the query fails.
            long lngRes = 0;



            try
            {
                string strSQL;

                // Unlike m_lngGetAllFormInfo, the settings join has no separately bound hjalriria;
                // it follows a.hjalririaid_chr.
                strSQL = @"select a.formid_int,
       a.formnamespace_vchr,
       a.formname_vchr,
       a.usageflag_int,
       a.formdesc_vchr,
       a.signflag_int,
       a.opraclassname_vchr,
       a.opramethodname_vchr,
       a.issubform,
       a.deactivestate_int,
       a.formstate_int,
       a.printstate_int,
 b.dllname_vchr,
       b.printtoolname,
       b.printtooldesc,
       b.allprintincludeit,
       b.allprintsort,
       b.ishorizontal
  from t_aid_emr_form a
  left join t_aid_emr_allprintsetting b
on a.formname_vchr = b.opraclassname and a.hjalririaid_chr=b.hjalririaid_chr 
--b on a.formid_int = b.formid_int
where a.formname_vchr = ? and a.hjalririaid_chr=?
--and a.formid_int = ?
order by b.allprintsort, a.formid_int 

";


                 clsHRPTableService clsHRPTable_Obj = new clsHRPTableService();


                IDataParameter[] dbParams = null;
                clsHRPTable_Obj.CreateDatabaseParameter(2, out dbParams);
                // A null p_objEmrFormInfo throws here. The exception is logged, and the method
                // returns 0 with the empty table.
                dbParams[0].Value = p_objEmrFormInfo.m_StrFormClassName;  
                dbParams[1].Value = p_strHjalririaID;
                DataTable dtbResult = null;
                lngRes = clsHRPTable_Obj.lngGetDataTableWithParameters(strSQL, out dtbResult, dbParams);


                // p_dtbValue takes the query's table only when it has rows, and lngRes is returned
                // whether or not rows were found.
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_dtbValue = dtbResult;
                }
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();

                objLogText.LogError(exp);
            }


            return lngRes;
        }

        /// <summary>
        /// 根据窗体类名获取配置
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objEmrFormInfo"></param>
        /// <param name="p_dtbValue"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPrintConfigByFormName(string p_strHjalririaID, clsEmrFormInfo_VO p_objEmrFormInfo, out DataTable p_dtbValue)
        {
            //初始化控件

            p_dtbValue = new DataTable();

            // Behaves the same as m_lngGetModuleFormsByFormName for edge cases: p_dtbValue starts
            // empty, and a null VO is logged and leaves lngRes at 0.
            long lngRes = 0;
            try
            {
                string strSQL;

                // Settings rows are looked up by form class name (opraclassname) and hjalriria, not
                // by formid_int.
                strSQL = @"select formid_int,
       printtoolname,
       printtooldesc,
      dllname_vchr,
       allprintincludeit,
       allprintsort,
       ishorizontal
from t_aid_emr_allprintsetting 
where opraclassname = ? and hjalririaid_chr=?
order by allprintsort, formid_int ";


                clsHRPTableService clsHRPTable_Obj = new clsHRPTableService();


                IDataParameter[] dbParams = null;
                clsHRPTable_Obj.CreateDatabaseParameter(2, out dbParams);
                dbParams[0].Value = p_objEmrFormInfo.m_StrFormClassName;
                dbParams[1].Value = p_strHjalririaID;
                DataTable dtbResult = null;
                // The row count of this table drives m_lngSavePrintFormsInfo: one row means
                // update, none means insert, and more than one means the save is refused.
                lngRes = clsHRPTable_Obj.lngGetDataTableWithParameters(strSQL, out dtbResult, dbParams);


                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_dtbValue = dtbResult;
                }
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();

                objLogText.LogError(exp);
            }


            return lngRes;
        }

        /// <summary>
        /// 保存(新增/修改) 打印项目配置
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objEmrFormInfo"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngSavePrintFormsInfo(string p_strHjalririaID, clsEmrFormInfo_VO p_objEmrFormInfo)
        {
            // Every exit returns -1 except the update and insert branches, which return their
            // statement's result.
            long lngRes = -1;

            //修改
            string strModify = @"update t_aid_emr_allprintsetting 
        set printtoolname = ?,      --0
            printtooldesc = ?,      --1
            allprintincludeit = ?,  --2
            allprintsort = ?,       --3
            ishorizontal = ?,       --4
   dllname_vchr=?,
            formid_int  = ?         --5
        where opraclassname = ? and hjalririaid_chr=?     --6
        ";
            //新增
            string strAdd = @"insert into t_aid_emr_allprintsetting
        (formid_int,            --0
          printtoolname,        --1
          printtooldesc,        --2
          allprintincludeit,    --3
          allprintsort,         --4
          ishorizontal,         --5
    dllname_vchr,
          opraclassname ,hjalririaid_chr        --6
        )values(?,?,?,?,?,?,?,?,?)";

            // The lookup runs on a separate instance of this class rather than through this.
            clsPrintConfigServ clsPrintConfigServ_Obj = null;
            System.Data.DataTable p_dtbValue = null;
            clsHRPTableService clsHRPTable_Obj = null;
            try
            {
                // A null VO skips everything and falls through to the final return of -1.
                if (p_objEmrFormInfo != null)
                {
                    clsPrintConfigServ_Obj = new clsPrintConfigServ();
                    p_dtbValue = new DataTable();
                    // Whether to update or insert depends on how many settings rows exist for this
                    // class name and hjalriria. The lookup's return value is not checked. A failed
                    // lookup also yields an empty table, which leads to the insert branch.
                    clsPrintConfigServ_Obj.m_lngGetPrintConfigByFormName(p_strHjalririaID, p_objEmrFormInfo, out p_dtbValue);
                    
                    if (p_dtbValue != null)
                    {
                        clsHRPTable_Obj = new clsHRPTableService();
                        int intRowsCount = p_dtbValue.Rows.Count;
                        // The single matching row is updated in place. The where clause matches on
                        // class name and hjalriria, so the VO's m_StrFormId is written into
                        // formid_int and can change the stored form id.
                        if (intRowsCount == 1)//修改
                        {
                            IDataParameter[] dbParams = null;
                            // Positions follow the ? order in strModify: seven SET values, then
                            // the class name and hjalriria for the where clause.
                            clsHRPTable_Obj.CreateDatabaseParameter(9, out dbParams);
                            dbParams[0].Value = p_objEmrFormInfo.m_StrPrintToolName;
                            dbParams[1].Value = p_objEmrFormInfo.m_StrPrintToolDesc;
                            dbParams[2].Value = p_objEmrFormInfo.m_IntAllPrintInc;
                            // A sort of -1, the default used when the read found no sort, is
                            // stored as NULL; any other value is stored as is. For example, sort 3
                            // writes 3 and sort -1 writes NULL.
                            if (p_objEmrFormInfo.m_IntAllPrintSort == -1)
                            {
                                dbParams[3].Value = DBNull.Value;
                            }
                            else
                            {
                                dbParams[3].Value = p_objEmrFormInfo.m_IntAllPrintSort;
                            }
                            dbParams[4].Value = p_objEmrFormInfo.m_IntIsHorizontal;
                            dbParams[5].Value = p_objEmrFormInfo.m_StrDLLName;
                            dbParams[6].Value = p_objEmrFormInfo.m_StrFormId;
                            dbParams[7].Value = p_objEmrFormInfo.m_StrFormClassName;
                            dbParams[8].Value = p_strHjalririaID;
                            long lngEffectRowCount = 0;
                            lngRes = clsHRPTable_Obj.lngExecuteParameterSQL(strModify, out lngEffectRowCount, dbParams);

                            clsHRPTable_Obj.Dispose(); clsHRPTable_Obj = null;
                            dbParams = null;
                            return lngRes;
                        }
                        else if (intRowsCount == 0)//新增
                        {
                            // When no settings row exists for this class name and hjalriria, a new
                            // row is inserted. The parameters follow strAdd's column order, with
                            // the form id first and the class name and hjalriria last.
                            IDataParameter[] dbParams = null;
                            clsHRPTable_Obj.CreateDatabaseParameter(9, out dbParams);
                            dbParams[0].Value = p_objEmrFormInfo.m_StrFormId;
                            dbParams[1].Value = p_objEmrFormInfo.m_StrPrintToolName;
                            dbParams[2].Value = p_objEmrFormInfo.m_StrPrintToolDesc;
                            dbParams[3].Value = p_objEmrFormInfo.m_IntAllPrintInc;
                            // -1 becomes NULL here too, the same as in the update branch.
                            if (p_objEmrFormInfo.m_IntAllPrintSort == -1)
                            {
                                dbParams[4].Value = DBNull.Value;
                            }
                            else
                            {
                                dbParams[4].Value = p_objEmrFormInfo.m_IntAllPrintSort;
                            }
                            dbParams[5].Value = p_objEmrFormInfo.m_IntIsHorizontal;
                            dbParams[6].Value = p_objEmrFormInfo.m_StrDLLName;
                            dbParams[7].Value = p_objEmrFormInfo.m_StrFormClassName;
                            dbParams[8].Value = p_strHjalririaID;
                            long lngEffectRowCount = 0;
                            lngRes = clsHRPTable_Obj.lngExecuteParameterSQL(strAdd, out lngEffectRowCount, dbParams);

                            clsHRPTable_Obj.Dispose(); clsHRPTable_Obj = null;
                            dbParams = null;
                            return lngRes;
                        }
                        else
                        {
                            // Two or more settings rows for the same class name and hjalriria are
                            // not resolved; the save writes nothing and returns -1.
                            return -1;
                        }

                        
                    }
                    else
                    {
                        return -1;
                    }

                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            // Reached after a null VO or a caught exception; both report -1.
            return -1;

        }
    }
}
