/*
 * Inserts the rows of a DataTable into the table named by p_strTableName, one of HIS_BA1 to
 * HIS_BA9, using parameterized INSERT statements on a single clsBIHSqlConnection opened from
 * m_strConnection. Each branch loops over the rows and builds a fresh parameter array whose names
 * match the statement's placeholders. Each slot is filled mostly from the like-named column, or
 * from a fixed default when that column is absent. HIS_BA1 also recodes several fields and reports
 * the registerid_chr and FPRN of each row whose insert returned a positive result. Commits go
 * through the connection's objTrans; the catch rolls back and logs, and finally closes the
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.GDSBA.Gui
{
    public partial class clsIns_sqlSend
    {
        /// <summary>
        /// Returns -1 when p_dtData is null or has no rows. Returns 1 once a non-empty table has
        /// been walked without an exception, and this includes a p_strTableName that matches none
        /// of the nine names. After an exception it returns whatever lngRes last held: -1, or the
        /// result of the last executed insert. On every return listID and listZYH are new lists,
        /// and only the HIS_BA1 branch adds to them: one registerid_chr and one FPRN for each row
        /// whose insert result was positive, so entry n of each list comes from the same row.
        /// </summary>
        public long m_lngSaveData_HISBA(string p_strTableName, DataTable p_dtData, out List<string> listID,out List<string> listZYH)
        {
            // Stays -1 when no insert runs. Each execute below overwrites it, and a non-empty run
            // that finishes without an exception overwrites it again with 1.
            long lngRes = -1;

            clsLogText objLogText = new clsLogText();
            // Remains null until the constructor inside the try has run; the finally block calls
            // Close on it.
            clsBIHSqlConnection objBIHConn = null;
            SqlCommand objCmd = null;
            SqlDataReader sqlRead = null;
            string strSql = String.Empty;
            // Both out lists are assigned before the try, so they are definitely assigned on every
            // path that returns, including the one through the catch, as C# requires for out
            // parameters.
            listID=new List<string>();
            listZYH=new List<string>();

            try
            {
                // Only the HIS_BA1 statement lives in strSql; every other table builds its own
                // statement inside its branch. The column list and the VALUES list each hold 191
                // names in the same order, and the parameter blocks below fill 191 slots. A new
                // column therefore needs an entry in both lists, a new parameter block and a
                // larger count at the array allocation.
                if(p_strTableName=="HIS_BA1")
                    strSql = @"insert into HIS_BA1(
                                Fifinput,
                                FPRN,
                                FTIMES,
                                FICDVersion,
                                FZYID,
                                FAGE,
                                FNAME,
                                FSEXBH,
                                FSEX,
                                FBIRTHDAY,
                                FBIRTHPLACE,
                                FIDCard,
                                fcountrybh,
                                fcountry,
                                fnationalitybh,
                                fnationality,
                                FJOB,
                                FSTATUSBH,
                                FSTATUS,
                                FDWNAME,
                                FDWADDR,
                                FDWTELE,
                                FDWPOST,
                                FHKADDR,
                                FHKPOST,
                                FLXNAME,
                                FRELATE,
                                FLXADDR,
                                FLXTELE,
                                FASCARD1,
                                FRYDATE,
                                FRYTIME,
                                FRYTYKH,
                                FRYDEPT,
                                FRYBS,
                                FCYDATE,
                                FCYTIME,
                                FCYTYKH,
                                FCYDEPT,
                                FCYBS,
                                FDAYS,
                                FMZZDBH,
                                FMZZD,
                                FMZDOCTBH,
                                FMZDOCT,
                                FPHZD,
                                FGMYW,
                                FmzCYACCOBH,
                                FmzCYACCO,
                                FLCBLACCOBH,
                                FLCBLACCO,
                                FQJTIMES,
                                FQJSUCTIMES,
                                FKZRBH,
                                FKZR,
                                FZRDOCTBH,
                                FZRDOCTOR,
                                FZZDOCTBH,
                                FZZDOCT,
                                FZYDOCTBH,
                                FZYDOCT,
                                FJXDOCTBH,
                                FJXDOCT,
                                FSXDOCTBH,
                                FSXDOCT,
                                FBMYBH,
                                FBMY,
                                FZLRBH,
                                FZLR,
                                FQUALITYBH,
                                FQUALITY,
                                FZKDOCTBH,
                                FZKDOCT,
                                FZKNURSEBH,
                                FZKNURSE,
                                FZKRQ,
                                FSUM1,
                                FXYF,
                                FZYF,
                                FZCHYF,
                                FZCYF,
                                FQTF,
                                FBODYBH,
                                FBODY,
                                FBLOODBH,
                                FBLOOD,
                                FRHBH,
                                FRH,
                                FBABYNUM,
                                FTWILL,
                                FZKTYKH,
                                FZKDEPT,
                                FZKDATE,
                                FZKTIME,
                                FSRYBH,
                                FSRY,
                                FWORKRQ,
                                FJBFXBH,
                                FJBFX,
                                FFHGDBH,
                                FFHGD,
                                FSOURCEBH,
                                FSOURCE,
                                FIFSS,
                                FIFFYK,
                                FYNGR,
                                FEXTEND1,
                                FEXTEND2,
                                FEXTEND3,
                                FEXTEND4,
                                FEXTEND5,
                                FEXTEND6,
                                FEXTEND7,
                                FEXTEND8,
                                FEXTEND9,
                                FEXTEND10,
                                FEXTEND11,
                                FEXTEND12,
                                FEXTEND13,
                                FEXTEND14,
                                FEXTEND15,
                                FNATIVE,
                                FCURRADDR,
                                FCURRTELE,
                                FCURRPOST,
                                FJOBBH,
                                FCSTZ,
                                FRYTZ,
                                FRYTJBH,
                                FRYTJ,
                                FYCLJBH,
                                FYCLJ,
                                FPHZDBH,
                                FPHZDNUM,
                                FIFGMYWBH,
                                FIFGMYW,
                                FNURSEBH,
                                FNURSE,
                                FLYFSBH,
                                FLYFS,
                                FYZOUTHOSTITAL,
                                FSQOUTHOSTITAL,
                                FISAGAINRYBH,
                                FISAGAINRY,
                                FISAGAINRYMD,
                                FRYQHMDAYS,
                                FRYQHMHOURS,
                                FRYQHMMINS,
                                FRYQHMCOUNTS,
                                FRYHMDAYS,
                                FRYHMHOURS,
                                FRYHMMINS,
                                FRYHMCOUNTS,
                                FFBBHNEW,
                                FFBNEW,
                                FZFJE,
                                FZHFWLYLF,
                                FZHFWLCZF,
                                FZHFWLHLF,
                                FZHFWLQTF,
                                FZDLBLF,
                                FZDLSSSF,
                                FZDLYXF,
                                FZDLLCF,
                                FZLLFFSSF,
                                FZLLFWLZWLF,
                                FZLLFSSF,
                                FZLLFMZF,
                                FZLLFSSZLF,
                                FKFLKFF,
                                FZYLZF,
                                FXYLGJF,
                                FXYLXF,
                                FXYLBQBF,
                                FXYLQDBF,
                                FXYLYXYZF,
                                FXYLXBYZF,
                                FHCLCJF,
                                FHCLZLF,
                                FHCLSSF,
                                FZHFWLYLF01,
                                FZHFWLYLF02,
                                FZYLZDF,
                                FZYLZLF,
                                FZYLZLF01,
                                FZYLZLF02,
                                FZYLZLF03,
                                FZYLZLF04,
                                FZYLZLF05,
                                FZYLZLF06,
                                FZYLQTF) values
                                  (
@Fifinput,
@FPRN,
@FTIMES,
@FICDVersion,
@FZYID,
@FAGE,
@FNAME,
@FSEXBH,
@FSEX,
@FBIRTHDAY,
@FBIRTHPLACE,
@FIDCard,
@fcountrybh,
@fcountry,
@fnationalitybh,
@fnationality,
@FJOB,
@FSTATUSBH,
@FSTATUS,
@FDWNAME,
@FDWADDR,
@FDWTELE,
@FDWPOST,
@FHKADDR,
@FHKPOST,
@FLXNAME,
@FRELATE,
@FLXADDR,
@FLXTELE,
@FASCARD1,
@FRYDATE,
@FRYTIME,
@FRYTYKH,
@FRYDEPT,
@FRYBS,
@FCYDATE,
@FCYTIME,
@FCYTYKH,
@FCYDEPT,
@FCYBS,
@FDAYS,
@FMZZDBH,
@FMZZD,
@FMZDOCTBH,
@FMZDOCT,
@FPHZD,
@FGMYW,
@FmzCYACCOBH,
@FmzCYACCO,
@FLCBLACCOBH,
@FLCBLACCO,
@FQJTIMES,
@FQJSUCTIMES,
@FKZRBH,
@FKZR,
@FZRDOCTBH,
@FZRDOCTOR,
@FZZDOCTBH,
@FZZDOCT,
@FZYDOCTBH,
@FZYDOCT,
@FJXDOCTBH,
@FJXDOCT,
@FSXDOCTBH,
@FSXDOCT,
@FBMYBH,
@FBMY,
@FZLRBH,
@FZLR,
@FQUALITYBH,
@FQUALITY,
@FZKDOCTBH,
@FZKDOCT,
@FZKNURSEBH,
@FZKNURSE,
@FZKRQ,
@FSUM1,
@FXYF,
@FZYF,
@FZCHYF,
@FZCYF,
@FQTF,
@FBODYBH,
@FBODY,
@FBLOODBH,
@FBLOOD,
@FRHBH,
@FRH,
@FBABYNUM,
@FTWILL,
@FZKTYKH,
@FZKDEPT,
@FZKDATE,
@FZKTIME,
@FSRYBH,
@FSRY,
@FWORKRQ,
@FJBFXBH,
@FJBFX,
@FFHGDBH,
@FFHGD,
@FSOURCEBH,
@FSOURCE,
@FIFSS,
@FIFFYK,
@FYNGR,
@FEXTEND1,
@FEXTEND2,
@FEXTEND3,
@FEXTEND4,
@FEXTEND5,
@FEXTEND6,
@FEXTEND7,
@FEXTEND8,
@FEXTEND9,
@FEXTEND10,
@FEXTEND11,
@FEXTEND12,
@FEXTEND13,
@FEXTEND14,
@FEXTEND15,
@FNATIVE,
@FCURRADDR,
@FCURRTELE,
@FCURRPOST,
@FJOBBH,
@FCSTZ,
@FRYTZ,
@FRYTJBH,
@FRYTJ,
@FYCLJBH,
@FYCLJ,
@FPHZDBH,
@FPHZDNUM,
@FIFGMYWBH,
@FIFGMYW,
@FNURSEBH,
@FNURSE,
@FLYFSBH,
@FLYFS,
@FYZOUTHOSTITAL,
@FSQOUTHOSTITAL,
@FISAGAINRYBH,
@FISAGAINRY,
@FISAGAINRYMD,
@FRYQHMDAYS,
@FRYQHMHOURS,
@FRYQHMMINS,
@FRYQHMCOUNTS,
@FRYHMDAYS,
@FRYHMHOURS,
@FRYHMMINS,
@FRYHMCOUNTS,
@FFBBHNEW,
@FFBNEW,
@FZFJE,
@FZHFWLYLF,
@FZHFWLCZF,
@FZHFWLHLF,
@FZHFWLQTF,
@FZDLBLF,
@FZDLSSSF,
@FZDLYXF,
@FZDLLCF,
@FZLLFFSSF,
@FZLLFWLZWLF,
@FZLLFSSF,
@FZLLFMZF,
@FZLLFSSZLF,
@FKFLKFF,
@FZYLZF,
@FXYLGJF,
@FXYLXF,
@FXYLBQBF,
@FXYLQDBF,
@FXYLYXYZF,
@FXYLXBYZF,
@FHCLCJF,
@FHCLZLF,
@FHCLSSF,
@FZHFWLYLF01,
@FZHFWLYLF02,
@FZYLZDF,
@FZYLZLF,
@FZYLZLF01,
@FZYLZLF02,
@FZYLZLF03,
@FZYLZLF04,
@FZYLZLF05,
@FZYLZLF06,
@FZYLQTF)";

                #region HIS_BA 两种版本

                // The connection is created and opened before p_dtData is checked, so a null or
                // empty table still opens and closes one connection. The whole call, every table
                // branch and every row, runs on this one object and its objTrans.
                objBIHConn = new clsBIHSqlConnection(m_strConnection);
                // Must run before any m_lngExecuteNonQueryWithParm call. If opening throws,
                // control goes straight to the catch with lngRes still -1 and both lists empty.
                objBIHConn.m_mthOpen();

                // With no rows nothing is inserted and nothing is committed; lngRes keeps -1 and
                // both output lists stay empty.
                if (p_dtData != null && p_dtData.Rows.Count > 0)
                {
                    // Branches are chosen by case-sensitive string equality. A name such as
                    // his_ba1 falls through every branch, inserts nothing, and still reaches the
                    // assignment of 1 at the end.
                    if (p_strTableName == "HIS_BA1")
                    {
                        // One insert per DataRow, in row order, all on the same connection. The
                        // commit for this table happens once, after the last row.
                        for (int i = 0; i < p_dtData.Rows.Count; i++)
                        {
                            // A new array and new SqlParameter objects are built for every row, so
                            // no value, type or size from the previous row carries over. 191 is
                            // the number of columns in the HIS_BA1 statement.
                            SqlParameter[] arrPara_HIS_BA1 = new SqlParameter[191];
                            // The out argument replaces the array from the line above with
                            // whatever m_CreateParameter hands back for 191 slots. Every slot is
                            // then overwritten by the blocks below, so both counts must equal the
                            // number of parameters the blocks place.
                            objBIHConn.m_CreateParameter(191, out arrPara_HIS_BA1);
                            // Next free slot. Each block writes the new SqlParameter at arr[index]
                            // and sets its Value through arr[index++], so both lines address the
                            // same slot and the counter moves on only after the value is set.
                            // After the last block it equals 191, the array length.
                            int index = 0;

                            #region 人员基本信息
                            // Slot 0. The row value is used only when its text form is non-empty.
                            // DBNull.Value.ToString() is empty, so a null cell sends 0, exactly as
                            // a missing column does.
                            if (p_dtData.Columns.Contains("Fifinput"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@Fifinput", SqlDbType.Bit);
                                // The DataRow indexer returns DBNull.Value rather than null for an
                                // empty cell, so it is the IsNullOrEmpty test on the string form
                                // that routes null cells to 0. Slots 0, 3 and 5 are the only ones
                                // in this table that test the cell for emptiness before using it.
                                if (p_dtData.Rows[i]["Fifinput"] != null && !string.IsNullOrEmpty(p_dtData.Rows[i]["Fifinput"].ToString()))
                                {
                                    arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["Fifinput"];//是否录入标志：-1-已录入， 0-未录入
                                }
                                else
                                {
                                    arrPara_HIS_BA1[index++].Value = 0;//是否录入标志：-1-已录入， 0-未录入
                                }
                            }
                            else
                            {
                                // A missing column gives the same 0 as an empty cell, so slot 0
                                // never carries DBNull.
                                arrPara_HIS_BA1[index] = new SqlParameter("@Fifinput", SqlDbType.Bit);
                                arrPara_HIS_BA1[index++].Value = 0;//是否录入标志：-1-已录入， 0-未录入
                            }

                            // Slot 1, forwarded as stored. The same column is read again after a
                            // successful insert to fill listZYH, so the HIS_BA1 input must carry
                            // FPRN for any row whose insert succeeds.
                            if (p_dtData.Columns.Contains("FPRN"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FPRN", SqlDbType.VarChar);
                                // A DBNull cell is forwarded as DBNull here, whereas a missing
                                // column sends empty text.
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FPRN"];//病历号
                            }
                            else
                            {
                                // When the column is absent the parameter is declared NVarChar
                                // with empty text; a present column gives a VarChar parameter.
                                arrPara_HIS_BA1[index] = new SqlParameter("@FPRN", SqlDbType.NVarChar);
                                arrPara_HIS_BA1[index++].Value = "";//病历号
                            }

                            // Slot 2. Present values go through clsCommon.ConvertObjToDecimal, and
                            // the converted result is what gets sent.
                            if (p_dtData.Columns.Contains("FTIMES"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FTIMES", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FTIMES"]);//住院次数
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FTIMES", SqlDbType.Decimal);
                                // A missing column sends DBNull here, while the amount slots
                                // further down send 0 when their column is missing.
                                arrPara_HIS_BA1[index++].Value = System.DBNull.Value;//住院次数
                            }

                            // Slot 3. A missing column and an empty or DBNull cell both lead to
                            // 11; only a non-empty cell is converted with ConvertObjToDecimal.
                            if (p_dtData.Columns.Contains("FICDVersion"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FICDVersion", SqlDbType.Decimal);
                                if (p_dtData.Rows[i]["FICDVersion"] != null && !string.IsNullOrEmpty(p_dtData.Rows[i]["FICDVersion"].ToString()))
                                {
                                    arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FICDVersion"]);//FICD版本-10时取"诊断编码"字段/11时取"FICDM"字段
                                }
                                else
                                {
                                    // Empty or DBNull cell: the same 11 that a missing column
                                    // produces, so slot 3 never carries DBNull.
                                    arrPara_HIS_BA1[index++].Value = 11;//FICD版本-10时取"诊断编码"字段/11时取"FICDM"字段
                                }
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FICDVersion", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 11;//FICD版本-10时取"诊断编码"字段/11时取"FICDM"字段
                            }
                            // Slot 4, copied as stored; a missing column sends empty text.
                            if (p_dtData.Columns.Contains("FZYID"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYID", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FZYID"];//住院号
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYID", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//住院号
                            }

                            // Slot 5. The trimmed text only decides which branch runs. A cell
                            // holding only spaces, or DBNull, whose ToString is empty, takes the
                            // empty-text branch.
                            if (p_dtData.Columns.Contains("FAGE"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FAGE", SqlDbType.VarChar);
                                string agestr = p_dtData.Rows[i]["FAGE"].ToString().Trim();
                                if (!String.IsNullOrEmpty(agestr))
                                {
                                    // The untrimmed cell value is sent, not agestr. A cell " 35 "
                                    // therefore goes out with its spaces, while "   " goes out as
                                    // empty text.
                                    arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FAGE"];//年龄
                                }
                                else
                                {
                                    arrPara_HIS_BA1[index++].Value = "";//年龄  
                                }
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FAGE", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//年龄  
                            }

                            // Slot 6, copied as stored; DBNull passes through, and a missing
                            // column sends empty text.
                            if (p_dtData.Columns.Contains("FNAME"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FNAME", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FNAME"];//姓名
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FNAME", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//姓名
                            }
                            // Slot 7. Unlike FSTATUSBH further down, this code column is copied
                            // without any mapping from a text value.
                            if (p_dtData.Columns.Contains("FSEXBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FSEXBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FSEXBH"];//性别
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FSEXBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//性别
                            }

                            // Slot 8. The text comes from its own column and is not checked
                            // against the code in slot 7.
                            if (p_dtData.Columns.Contains("FSEX"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FSEX", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FSEX"];//性别
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FSEX", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//性别
                            }
                            // Slot 9. The cell goes unconverted to a DateTime parameter.
                            if (p_dtData.Columns.Contains("FBIRTHDAY"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FBIRTHDAY", SqlDbType.DateTime);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FBIRTHDAY"];//出生日期
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FBIRTHDAY", SqlDbType.DateTime);
                                // With the column absent, the DateTime-typed parameter receives
                                // empty text.
                                arrPara_HIS_BA1[index++].Value = "";//出生日期
                            }
                            // Slot 10. Only the present-column branch declares a size of 100; the
                            // absent branch leaves the size unset and sends empty text.
                            if (p_dtData.Columns.Contains("FBIRTHPLACE"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FBIRTHPLACE", SqlDbType.VarChar, 100);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FBIRTHPLACE"];//出生地
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FBIRTHPLACE", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//出生地
                            }

                            // Slot 11, copied as stored, with empty text when the column is
                            // absent.
                            if (p_dtData.Columns.Contains("FIDCard"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FIDCard", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FIDCard"];//身份证号
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FIDCard", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//身份证号
                            }
                            // Slots 12 to 15 hold the code and text forms of two fields, each
                            // copied from its own column with no lookup between code and text.
                            // DataTable column lookups ignore case when only one column matches,
                            // so an input column spelled in upper case also satisfies these
                            // lower-case checks.
                            if (p_dtData.Columns.Contains("fcountrybh"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@fcountrybh", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["fcountrybh"];//国家或地区编码
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@fcountrybh", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//国家或地区编码
                            }
                            // Slot 13, the text partner of slot 12, copied independently.
                            if (p_dtData.Columns.Contains("fcountry"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@fcountry", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["fcountry"];//国家或地区
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@fcountry", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//国家或地区
                            }
                            // Slot 14, copied as stored; empty text when the column is missing.
                            if (p_dtData.Columns.Contains("fnationalitybh"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@fnationalitybh", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["fnationalitybh"];//民族编码
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@fnationalitybh", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//民族编码
                            }
                            // Slot 15, the text partner of slot 14, copied independently of it.
                            if (p_dtData.Columns.Contains("fnationality"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@fnationality", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["fnationality"];//民族
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@fnationality", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//民族
                            }
                            // Slot 16. The matching code, FJOBBH, is filled much later at slot 125
                            // from its own column and is not derived from this text.
                            if (p_dtData.Columns.Contains("FJOB"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FJOB", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FJOB"];//职业
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FJOB", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//职业
                            }
                            // Slot 17. The FSTATUSBH column is expected to hold marital-status
                            // text, which the switch turns into a code. DBNull becomes empty text
                            // and falls to the default.
                            if (p_dtData.Columns.Contains("FSTATUSBH"))
                            {
                                string stragr = p_dtData.Rows[i]["FSTATUSBH"].ToString();
                                // Worked examples: a cell holding 未婚 is sent as 10 and 已婚 as 20. A
                                // cell that already holds a code such as 20 matches no case and is
                                // sent as 90.
                                switch (stragr)
                                {
                                    case "已婚":
                                        stragr = "20";
                                        break;
                                    case "未婚":
                                        stragr = "10";
                                        break;
                                    case "离婚":
                                        stragr = "40";
                                        break;
                                    case "丧偶":
                                        stragr = "30";
                                        break;
                                    case "其他":
                                        stragr = "90";
                                        break;
                                    // Every unmatched value, empty text included, gets the same
                                    // code as 其他.
                                    default:
                                        stragr = "90";
                                        break;
                                }
                                // The code text is what reaches the database; the original cell
                                // content is not sent anywhere.
                                arrPara_HIS_BA1[index] = new SqlParameter("@FSTATUSBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = stragr;//婚姻状况编码
                            }
                            else
                            {
                                // A missing column gives the same 90 as an unrecognised value, so
                                // slot 17 is never empty.
                                arrPara_HIS_BA1[index] = new SqlParameter("@FSTATUSBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "90";//婚姻状况编码
                            }

                            // Slot 18. The text sent here comes from FSTATUS itself, independent
                            // of the code derived above from the FSTATUSBH column.
                            if (p_dtData.Columns.Contains("FSTATUS"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FSTATUS", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FSTATUS"];//婚姻状况
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FSTATUS", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//婚姻状况
                            }
                            #endregion
                            #region 联系人基本信息
                            // Slots 19 to 29 are plain copies: the cell value when the column
                            // exists, otherwise empty text. Slot 26 is the one exception.
                            if (p_dtData.Columns.Contains("FDWNAME"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FDWNAME", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FDWNAME"];//单位名称
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FDWNAME", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//单位名称
                            }

                            // Slot 20, copied as stored.
                            if (p_dtData.Columns.Contains("FDWADDR"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FDWADDR", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FDWADDR"];//单位地址
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FDWADDR", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//单位地址
                            }
                            // Slot 21, copied as stored; DBNull passes through as a database null.
                            if (p_dtData.Columns.Contains("FDWTELE"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FDWTELE", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FDWTELE"];//单位电话
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FDWTELE", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//单位电话
                            }
                            // Slot 22, copied as stored; empty text when absent.
                            if (p_dtData.Columns.Contains("FDWPOST"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FDWPOST", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FDWPOST"];//单位邮编
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FDWPOST", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//单位邮编
                            }
                            // Slot 23, copied as stored.
                            if (p_dtData.Columns.Contains("FHKADDR"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FHKADDR", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FHKADDR"];//户口地址
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FHKADDR", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//户口地址
                            }
                            // Slot 24, copied as stored; empty text when absent.
                            if (p_dtData.Columns.Contains("FHKPOST"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FHKPOST", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FHKPOST"];//户口邮编
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FHKPOST", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//户口邮编
                            }
                            // Slot 25, copied as stored; empty text when absent.
                            if (p_dtData.Columns.Contains("FLXNAME"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FLXNAME", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FLXNAME"];//联系人姓名
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FLXNAME", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//联系人姓名
                            }

                            // Slot 26 is the only field in slots 19 to 29 whose missing column
                            // sends DBNull instead of empty text.
                            if (p_dtData.Columns.Contains("FRELATE"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRELATE", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FRELATE"];//联系人关系
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRELATE", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = System.DBNull.Value;//联系人关系
                            }
                            // Slot 27, copied as stored; empty text when absent.
                            if (p_dtData.Columns.Contains("FLXADDR"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FLXADDR", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FLXADDR"];//联系人地址
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FLXADDR", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//联系人地址
                            }
                            // Slot 28, copied as stored; empty text when absent.
                            if (p_dtData.Columns.Contains("FLXTELE"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FLXTELE", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FLXTELE"];//联系人电话
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FLXTELE", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//联系人电话
                            }
                            // Slot 29, the last plain copy in this group; empty text when absent.
                            if (p_dtData.Columns.Contains("FASCARD1"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FASCARD1", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FASCARD1"];//联系人身份证
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FASCARD1", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//联系人身份证
                            }
                            #endregion
                            #region 住院信息
                            // Shared parse target for the admission and discharge timestamps.
                            // Every branch that reads it has just assigned it through TryParse.
                            DateTime d;
                            // Slots 30 and 31 both come from one timestamp. The cell's string form
                            // is parsed with DateTime.TryParse under the current culture; the date
                            // part goes to FRYDATE and the time part to FRYTIME. A DateTime cell
                            // is first turned into culture-formatted text and then parsed back. An
                            // input FRYDATE column is never read.
                            if (p_dtData.Columns.Contains("FRYTIME") && DateTime.TryParse(p_dtData.Rows[i]["FRYTIME"].ToString(),out d))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYDATE", SqlDbType.DateTime);
                                // d.Date keeps the calendar day with the time set to midnight.
                                arrPara_HIS_BA1[index++].Value = d.Date;//入院日期

                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYTIME", SqlDbType.VarChar);
                                // HH is the 24-hour clock. A cell whose time is half past two in
                                // the afternoon gives 14:30:00, and five past nine in the morning
                                // gives 09:05:00.
                                arrPara_HIS_BA1[index++].Value = d.ToString("HH:mm:ss");//入院时间
                            }
                            else if (p_dtData.Columns.Contains("RYRQSJ") && DateTime.TryParse(p_dtData.Rows[i]["RYRQSJ"].ToString(), out d))
                            {
                                // Second source, used only when FRYTIME is missing or does not
                                // parse: the RYRQSJ column, split the same way into a midnight
                                // date and an HH:mm:ss string.
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYDATE", SqlDbType.DateTime);
                                arrPara_HIS_BA1[index++].Value = d.Date;//入院日期

                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYTIME", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = d.ToString("HH:mm:ss");//入院时间
                            }
                            else
                            {
                                // With neither source usable, both slots go out as empty text, and
                                // FRYDATE is declared VarChar here instead of DateTime.
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYDATE", SqlDbType.VarChar);//入院日期
                                arrPara_HIS_BA1[index++].Value = "";
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYTIME", SqlDbType.VarChar);//入院时间
                                arrPara_HIS_BA1[index++].Value = "";
                            }
                            // Slot 32, copied as stored; empty text when absent.
                            if (p_dtData.Columns.Contains("FRYTYKH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYTYKH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FRYTYKH"];//入院途径码
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYTYKH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//入院途径码
                            }
                            // Slot 33, copied as stored; empty text when absent.
                            if (p_dtData.Columns.Contains("FRYDEPT"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYDEPT", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FRYDEPT"];//入院科室
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYDEPT", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//入院科室
                            }
                            // Slot 34, copied as stored; empty text when absent.
                            if (p_dtData.Columns.Contains("FRYBS"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYBS", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FRYBS"];//入院病室
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYBS", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//入院病室
                            }
                            // Slots 35 and 36 follow the admission pattern: FCYTIME first, and
                            // each usable timestamp is split into a midnight date and an HH:mm:ss
                            // string. An input FCYDATE column is never read.
                            if (p_dtData.Columns.Contains("FCYTIME") && DateTime.TryParse(p_dtData.Rows[i]["FCYTIME"].ToString(), out d))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FCYDATE", SqlDbType.DateTime);
                                arrPara_HIS_BA1[index++].Value = d.Date;//出院日期

                                arrPara_HIS_BA1[index] = new SqlParameter("@FCYTIME", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = d.ToString("HH:mm:ss");//出院时间
                            }
                            else if (p_dtData.Columns.Contains("CYRQSJ") && DateTime.TryParse(p_dtData.Rows[i]["CYRQSJ"].ToString(), out d))
                            {
                                // Fallback to the CYRQSJ column, tried only when FCYTIME is
                                // missing or does not parse.
                                arrPara_HIS_BA1[index] = new SqlParameter("@FCYDATE", SqlDbType.DateTime);
                                arrPara_HIS_BA1[index++].Value = d.Date;//出院日期

                                arrPara_HIS_BA1[index] = new SqlParameter("@FCYTIME", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = d.ToString("HH:mm:ss");//出院时间
                            }
                            else
                            {
                                // Unlike the admission fallback, the discharge date is sent as
                                // DBNull on a DateTime parameter, while the time is empty text.
                                arrPara_HIS_BA1[index] = new SqlParameter("@FCYDATE", SqlDbType.DateTime);//出院日期
                                arrPara_HIS_BA1[index++].Value = System.DBNull.Value;
                                arrPara_HIS_BA1[index] = new SqlParameter("@FCYTIME", SqlDbType.VarChar);//出院时间
                                arrPara_HIS_BA1[index++].Value = "";
                            }
                            // Slot 37, copied as stored; empty text when absent.
                            if (p_dtData.Columns.Contains("FCYTYKH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FCYTYKH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FCYTYKH"];//离院去向
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FCYTYKH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//离院去向
                            }
                            // Slot 38, copied as stored; empty text when absent.
                            if (p_dtData.Columns.Contains("FCYDEPT"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FCYDEPT", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FCYDEPT"];//出院科室
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FCYDEPT", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//出院科室
                            }
                            // Slot 39, copied as stored; empty text when absent.
                            if (p_dtData.Columns.Contains("FCYBS"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FCYBS", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FCYBS"];//出院病室
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FCYBS", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//出院病室
                            }
                            // Slot 40 is not computed from the admission and discharge dates
                            // above; it is the FDAYS cell passed through ConvertObjToDecimal.
                            if (p_dtData.Columns.Contains("FDAYS"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FDAYS", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FDAYS"]);//住院天数
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FDAYS", SqlDbType.Decimal);
                                // A missing column sends 1, not 0.
                                arrPara_HIS_BA1[index++].Value = 1;//住院天数
                            }
                            // Slots 41 to 50 are code and text pairs, each side copied from its
                            // own column with empty text when absent; neither side is looked up
                            // from the other.
                            if (p_dtData.Columns.Contains("FMZZDBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FMZZDBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FMZZDBH"];//门诊诊断编号
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FMZZDBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//门诊诊断编号
                            }
                            // Slot 42, text partner of slot 41.
                            if (p_dtData.Columns.Contains("FMZZD"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FMZZD", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FMZZD"];//门诊诊断
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FMZZD", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//门诊诊断
                            }
                            // Slot 43, copied as stored.
                            if (p_dtData.Columns.Contains("FMZDOCTBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FMZDOCTBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FMZDOCTBH"];//门诊医师ID
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FMZDOCTBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//门诊医师ID
                            }
                            // Slot 44, text partner of slot 43.
                            if (p_dtData.Columns.Contains("FMZDOCT"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FMZDOCT", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FMZDOCT"];//门诊医师
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FMZDOCT", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//门诊医师
                            }
                            // Slot 45. The separately named FPHZDBH and FPHZDNUM columns fill
                            // slots 132 and 133 later and are not derived from this cell.
                            if (p_dtData.Columns.Contains("FPHZD"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FPHZD", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FPHZD"];//培化诊断
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FPHZD", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//培化诊断
                            }
                            // Slot 46 carries the FGMYW cell as given. The FIFGMYW text at slot
                            // 135 is derived from FIFGMYWBH instead and never reads this column.
                            if (p_dtData.Columns.Contains("FGMYW"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FGMYW", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FGMYW"];//药物过敏
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FGMYW", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//药物过敏
                            }
                            // Slot 47, copied as stored.
                            if (p_dtData.Columns.Contains("FmzCYACCOBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FmzCYACCOBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FmzCYACCOBH"];//门诊出院诊断符合编号
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FmzCYACCOBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//门诊出院诊断符合编号
                            }
                            // Slot 48, text partner of slot 47.
                            if (p_dtData.Columns.Contains("FmzCYACCO"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FmzCYACCO", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FmzCYACCO"];//门诊出院诊断符合
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FmzCYACCO", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//门诊出院诊断符合
                            }
                            // Slot 49, copied as stored.
                            if (p_dtData.Columns.Contains("FLCBLACCOBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FLCBLACCOBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FLCBLACCOBH"];//临床病理诊断符合编号
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FLCBLACCOBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//临床病理诊断符合编号
                            }
                            // Slot 50, text partner of slot 49; empty text when absent.
                            if (p_dtData.Columns.Contains("FLCBLACCO"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FLCBLACCO", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FLCBLACCO"];//临床病理诊断符合
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FLCBLACCO", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//临床病理诊断符合
                            }
                            // Slot 51. Present values are converted with ConvertObjToDecimal.
                            if (p_dtData.Columns.Contains("FQJTIMES"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FQJTIMES", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FQJTIMES"]);//抢救次数
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FQJTIMES", SqlDbType.Decimal);
                                // A missing column sends 1 rather than 0.
                                arrPara_HIS_BA1[index++].Value = 1;//抢救次数
                            }
                            // Slot 52, same pattern as slot 51.
                            if (p_dtData.Columns.Contains("FQJSUCTIMES"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FQJSUCTIMES", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FQJSUCTIMES"]);//抢救成功次数
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FQJSUCTIMES", SqlDbType.Decimal);
                                // A missing column sends 1, so a row with neither column reports 1
                                // in both slots 51 and 52.
                                arrPara_HIS_BA1[index++].Value = 1;//抢救成功次数
                            }
                            // Slots 53 to 74 are ID and name pairs, each side copied from its own
                            // column with empty text when absent. Within each pair the ID comes
                            // first, matching the statement order.
                            if (p_dtData.Columns.Contains("FKZRBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FKZRBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FKZRBH"];//科主任ID
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FKZRBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//科主任ID
                            }
                            // Slot 54, name partner of slot 53.
                            if (p_dtData.Columns.Contains("FKZR"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FKZR", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FKZR"];//科主任
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FKZR", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//科主任
                            }
                            // Slot 55, copied as stored.
                            if (p_dtData.Columns.Contains("FZRDOCTBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZRDOCTBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FZRDOCTBH"];//主任医师ID
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZRDOCTBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//主任医师ID
                            }
                            // Slot 56; the input column is FZRDOCTOR, not FZRDOCT.
                            if (p_dtData.Columns.Contains("FZRDOCTOR"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZRDOCTOR", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FZRDOCTOR"];//主任医师
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZRDOCTOR", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//主任医师
                            }
                            // Slot 57, copied as stored.
                            if (p_dtData.Columns.Contains("FZZDOCTBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZZDOCTBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FZZDOCTBH"];//主治医师ID
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZZDOCTBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//主治医师ID
                            }
                            // Slot 58, name partner of slot 57.
                            if (p_dtData.Columns.Contains("FZZDOCT"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZZDOCT", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FZZDOCT"];//主治医师
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZZDOCT", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//主治医师
                            }
                            // Slot 59, copied as stored.
                            if (p_dtData.Columns.Contains("FZYDOCTBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYDOCTBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FZYDOCTBH"];//住院医师ID
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYDOCTBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//住院医师ID
                            }
                            // Slot 60, name partner of slot 59.
                            if (p_dtData.Columns.Contains("FZYDOCT"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYDOCT", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FZYDOCT"];//住院医师
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYDOCT", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//住院医师
                            }
                            // Slot 61, copied as stored.
                            if (p_dtData.Columns.Contains("FJXDOCTBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FJXDOCTBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FJXDOCTBH"];//进修医师ID
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FJXDOCTBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//进修医师ID
                            }
                            // Slot 62, name partner of slot 61.
                            if (p_dtData.Columns.Contains("FJXDOCT"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FJXDOCT", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FJXDOCT"];//进修医师
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FJXDOCT", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//进修医师
                            }
                            // Slot 63, copied as stored.
                            if (p_dtData.Columns.Contains("FSXDOCTBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FSXDOCTBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FSXDOCTBH"];//实习医师ID
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FSXDOCTBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//实习医师ID
                            }
                            // Slot 64, name partner of slot 63.
                            if (p_dtData.Columns.Contains("FSXDOCT"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FSXDOCT", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FSXDOCT"];//实习医师
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FSXDOCT", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//实习医师
                            }
                            // Slot 65, copied as stored.
                            if (p_dtData.Columns.Contains("FBMYBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FBMYBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FBMYBH"];//编码员ID
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FBMYBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//编码员ID
                            }
                            // Slot 66, name partner of slot 65.
                            if (p_dtData.Columns.Contains("FBMY"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FBMY", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FBMY"];//编码员
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FBMY", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//编码员
                            }
                            // Slot 67, copied as stored.
                            if (p_dtData.Columns.Contains("FZLRBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZLRBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FZLRBH"];//质量控制医师ID
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZLRBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//质量控制医师ID
                            }
                            // Slot 68, name partner of slot 67.
                            if (p_dtData.Columns.Contains("FZLR"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZLR", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FZLR"];//质量控制医师
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZLR", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//质量控制医师
                            }
                            // Slot 69, copied as stored.
                            if (p_dtData.Columns.Contains("FQUALITYBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FQUALITYBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FQUALITYBH"];//病案质量ID
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FQUALITYBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//病案质量ID
                            }
                            // Slot 70, text partner of slot 69.
                            if (p_dtData.Columns.Contains("FQUALITY"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FQUALITY", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FQUALITY"];//病案质量
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FQUALITY", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//病案质量
                            }
                            // Slot 71, copied as stored.
                            if (p_dtData.Columns.Contains("FZKDOCTBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZKDOCTBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FZKDOCTBH"];//质控医师ID
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZKDOCTBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//质控医师ID
                            }
                            // Slot 72, name partner of slot 71.
                            if (p_dtData.Columns.Contains("FZKDOCT"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZKDOCT", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FZKDOCT"];//质控医师
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZKDOCT", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//质控医师
                            }
                            // Slot 73, copied as stored.
                            if (p_dtData.Columns.Contains("FZKNURSEBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZKNURSEBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FZKNURSEBH"];//质控护士ID
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZKNURSEBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//质控护士ID
                            }
                            // Slot 74, name partner of slot 73 and the last of the ID and name
                            // pairs.
                            if (p_dtData.Columns.Contains("FZKNURSE"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZKNURSE", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FZKNURSE"];//质控护士
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZKNURSE", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//质控护士
                            }
                            // Slot 75. The cell goes unconverted to a DateTime parameter.
                            if (p_dtData.Columns.Contains("FZKRQ"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZKRQ", SqlDbType.DateTime);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FZKRQ"];//质控日期
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZKRQ", SqlDbType.DateTime);
                                // With the column absent, Value is left as C# null rather than
                                // DBNull.Value; slots 92 and 96 are handled the same way.
                                arrPara_HIS_BA1[index++].Value = null;//质控日期
                            }
                            // Slot 76 opens the amount pattern used through slot 81: present cells
                            // pass through ConvertObjToDecimal, and absent columns send 0.
                            if (p_dtData.Columns.Contains("FSUM1"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FSUM1", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FSUM1"]);//医疗费用
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FSUM1", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//医疗费用
                            }

                            #endregion
                            #region 费用
                            // Slot 77, converted when present, 0 when absent; no total is
                            // recomputed from slots 77 to 81 here.
                            if (p_dtData.Columns.Contains("FXYF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FXYF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FXYF"]);//西药费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FXYF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//西药费
                            }
                            // Slot 78, same amount pattern.
                            if (p_dtData.Columns.Contains("FZYF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZYF"]);//中药费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//中药费
                            }
                            // Slot 79, same amount pattern.
                            if (p_dtData.Columns.Contains("FZCHYF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZCHYF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZCHYF"]);//中草药费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZCHYF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//中草药费
                            }
                            // Slot 80, same amount pattern.
                            if (p_dtData.Columns.Contains("FZCYF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZCYF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZCYF"]);//成药费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZCYF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//成药费
                            }
                            // Slot 81, the last of this amount group; 0 when absent.
                            if (p_dtData.Columns.Contains("FQTF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FQTF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FQTF"]);//其他费用
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FQTF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//其他费用
                            }
                            // Slots 82 to 87 are code and text pairs copied as given, with empty
                            // text when absent.
                            if (p_dtData.Columns.Contains("FBODYBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FBODYBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FBODYBH"];//通用转归BODY编码
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FBODYBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//通用转归BODY编码
                            }
                            // Slot 83, text partner of slot 82.
                            if (p_dtData.Columns.Contains("FBODY"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FBODY", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FBODY"];//通用转归body
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FBODY", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//通用转归body
                            }
                            // Slot 84, copied as stored.
                            if (p_dtData.Columns.Contains("FBLOODBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FBLOODBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FBLOODBH"];//死亡病人血型编码
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FBLOODBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//死亡病人血型编码
                            }
                            // Slot 85, text partner of slot 84.
                            if (p_dtData.Columns.Contains("FBLOOD"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FBLOOD", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FBLOOD"];//死亡病人血型
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FBLOOD", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//死亡病人血型
                            }
                            // Slot 86, copied as stored.
                            if (p_dtData.Columns.Contains("FRHBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRHBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FRHBH"];//死亡病人Rh阴性血型编码
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRHBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//死亡病人Rh阴性血型编码
                            }
                            // Slot 87, text partner of slot 86.
                            if (p_dtData.Columns.Contains("FRH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FRH"];//死亡病人Rh阴性血型
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//死亡病人Rh阴性血型
                            }
                            // Slot 88, converted with ConvertObjToDecimal, and 0 when the column
                            // is absent. The HIS_BA5 branch sends a column of the same name
                            // without conversion.
                            if (p_dtData.Columns.Contains("FBABYNUM"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FBABYNUM", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FBABYNUM"]);//分娩婴数
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FBABYNUM", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//分娩婴数
                            }
                            // Slot 89, converted when present, 0 when absent.
                            if (p_dtData.Columns.Contains("FTWILL"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FTWILL", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FTWILL"]);//有无特殊要求
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FTWILL", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//有无特殊要求
                            }
                            // Slots 90 and 91 copy FZKTYKH and FZKDEPT as stored. The HIS_BA2
                            // branch reads the same column names when that table is uploaded.
                            if (p_dtData.Columns.Contains("FZKTYKH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZKTYKH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FZKTYKH"];//转科途径码
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZKTYKH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//转科途径码
                            }
                            // Slot 91, copied as stored; empty text when absent.
                            if (p_dtData.Columns.Contains("FZKDEPT"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZKDEPT", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FZKDEPT"];//转科科室
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZKDEPT", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//转科科室
                            }
                            // Time text for slot 93. It stays empty unless an FZKDATE cell
                            // converts to a DateTime below.
                            string time = "";
                            // Slot 92 receives the FZKDATE cell unconverted. The same cell is then
                            // converted separately only to pull out its time for slot 93.
                            if (p_dtData.Columns.Contains("FZKDATE"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZKDATE", SqlDbType.DateTime);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FZKDATE"];//转科日期
                                // Convert.ToDateTime throws on DBNull and on text it cannot parse.
                                // The empty catch leaves the time empty in those cases, so the row
                                // is still uploaded.
                                try
                                {
                                    time = Convert.ToDateTime(p_dtData.Rows[i]["FZKDATE"]).ToString("HH:mm:ss");
                                }
                                catch { }
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZKDATE", SqlDbType.DateTime);
                                // With the column absent, Value is C# null rather than
                                // DBNull.Value, as in slots 75 and 96.
                                arrPara_HIS_BA1[index++].Value = null;//转科日期
                            }
                            // Slot 93 is placed on every path, outside the if/else, so the slot
                            // count is the same whether or not FZKDATE exists. An input FZKTIME
                            // column is not read in this branch.
                            arrPara_HIS_BA1[index] = new SqlParameter("@FZKTIME", SqlDbType.VarChar);
                            arrPara_HIS_BA1[index++].Value = time;//转科时间
                            // Slot 94, copied as stored; empty text when absent.
                            if (p_dtData.Columns.Contains("FSRYBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FSRYBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FSRYBH"];//输入人员ID
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FSRYBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//输入人员ID
                            }
                            // Slot 95, name partner of slot 94.
                            if (p_dtData.Columns.Contains("FSRY"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FSRY", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FSRY"];//输入人员
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FSRY", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//输入人员
                            }
                            // Slot 96, handled like slot 75: the cell goes unconverted to a
                            // DateTime parameter.
                            if (p_dtData.Columns.Contains("FWORKRQ"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FWORKRQ", SqlDbType.DateTime);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FWORKRQ"];//输入日期
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FWORKRQ", SqlDbType.DateTime);
                                // With the column absent, Value is null, not DBNull.Value.
                                arrPara_HIS_BA1[index++].Value = null;//输入日期
                            }
                            // Slots 97 to 102 are code and text pairs copied as given, with empty
                            // text when absent.
                            if (p_dtData.Columns.Contains("FJBFXBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FJBFXBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FJBFXBH"];//疾病分析ID
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FJBFXBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//疾病分析ID
                            }
                            // Slot 98, text partner of slot 97.
                            if (p_dtData.Columns.Contains("FJBFX"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FJBFX", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FJBFX"];//疾病分析
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FJBFX", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//疾病分析
                            }
                            // Slot 99, copied as stored.
                            if (p_dtData.Columns.Contains("FFHGDBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FFHGDBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FFHGDBH"];//符合规定ID
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FFHGDBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//符合规定ID
                            }
                            // Slot 100, text partner of slot 99.
                            if (p_dtData.Columns.Contains("FFHGD"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FFHGD", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FFHGD"];//符合规定
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FFHGD", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//符合规定
                            }
                            // Slot 101, copied as stored.
                            if (p_dtData.Columns.Contains("FSOURCEBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FSOURCEBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FSOURCEBH"];//病案来源
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FSOURCEBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//病案来源
                            }
                            // Slot 102, copied as stored; empty text when absent.
                            if (p_dtData.Columns.Contains("FSOURCE"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FSOURCE", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FSOURCE"];//病案来源编码
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FSOURCE", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//病案来源编码
                            }
                            // Slot 103, converted when present.
                            if (p_dtData.Columns.Contains("FIFSS"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FIFSS", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FIFSS"]);//手术
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FIFSS", SqlDbType.Decimal);
                                // A missing column sends 1.
                                arrPara_HIS_BA1[index++].Value = 1;//手术
                            }
                            // Slot 104. Present values are converted and sent as Decimal.
                            if (p_dtData.Columns.Contains("FIFFYK"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FIFFYK", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FIFFYK"]);//截止当日24时新生儿体重（g）：克
                            }
                            else
                            {
                                // A missing column switches the parameter to VarChar with empty
                                // text, so the declared type of slot 104 depends on the input
                                // schema.
                                arrPara_HIS_BA1[index] = new SqlParameter("@FIFFYK", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//截止当日24时新生儿体重（g）：克
                            }
                            // Slot 105 is split the same way as slot 104: Decimal when the column
                            // exists, VarChar with empty text when it does not.
                            if (p_dtData.Columns.Contains("FYNGR"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FYNGR", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FYNGR"]);//是否能根
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FYNGR", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//是否能根
                            }
                            // Slots 106 to 120 are the fifteen FEXTEND columns. Each is copied as
                            // given, with empty text when absent.
                            if (p_dtData.Columns.Contains("FEXTEND1"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND1", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FEXTEND1"];//扩展字段1
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND1", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//扩展字段1
                            }
                            // Slot 107.
                            if (p_dtData.Columns.Contains("FEXTEND2"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND2", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FEXTEND2"];//扩展字段2
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND2", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//扩展字段2
                            }
                            // Slot 108.
                            if (p_dtData.Columns.Contains("FEXTEND3"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND3", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FEXTEND3"];//扩展字段3
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND3", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//扩展字段3
                            }
                            // Slot 109.
                            if (p_dtData.Columns.Contains("FEXTEND4"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND4", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FEXTEND4"];//扩展字段4
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND4", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//扩展字段4
                            }
                            // Slot 110.
                            if (p_dtData.Columns.Contains("FEXTEND5"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND5", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FEXTEND5"];//扩展字段5
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND5", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//扩展字段5
                            }
                            // Slot 111.
                            if (p_dtData.Columns.Contains("FEXTEND6"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND6", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FEXTEND6"];//扩展字段6
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND6", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//扩展字段6
                            }
                            // Slot 112.
                            if (p_dtData.Columns.Contains("FEXTEND7"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND7", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FEXTEND7"];//扩展字段7
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND7", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//扩展字段7
                            }
                            // Slot 113.
                            if (p_dtData.Columns.Contains("FEXTEND8"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND8", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FEXTEND8"];//扩展字段8
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND8", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//扩展字段8
                            }
                            // Slot 114.
                            if (p_dtData.Columns.Contains("FEXTEND9"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND9", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FEXTEND9"];//扩展字段9
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND9", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//扩展字段9
                            }
                            // Slot 115.
                            if (p_dtData.Columns.Contains("FEXTEND10"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND10", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FEXTEND10"];//扩展字段10
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND10", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//扩展字段10
                            }
                            // Slot 116.
                            if (p_dtData.Columns.Contains("FEXTEND11"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND11", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FEXTEND11"];//扩展字段11
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND11", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//扩展字段11
                            }
                            // Slot 117.
                            if (p_dtData.Columns.Contains("FEXTEND12"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND12", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FEXTEND12"];//扩展字段12
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND12", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//扩展字段12
                            }
                            // Slot 118.
                            if (p_dtData.Columns.Contains("FEXTEND13"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND13", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FEXTEND13"];//扩展字段13
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND13", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//扩展字段13
                            }
                            // Slot 119.
                            if (p_dtData.Columns.Contains("FEXTEND14"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND14", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FEXTEND14"];//扩展字段14
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND14", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//扩展字段14
                            }
                            // Slot 120, the last FEXTEND slot.
                            if (p_dtData.Columns.Contains("FEXTEND15"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND15", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FEXTEND15"];//扩展字段15
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FEXTEND15", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//扩展字段15
                            }
                            // Slots 121 to 125 are plain copies with empty-text defaults.
                            if (p_dtData.Columns.Contains("FNATIVE"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FNATIVE", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FNATIVE"];//籍贯
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FNATIVE", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//籍贯
                            }
                            // Slot 122, copied as stored.
                            if (p_dtData.Columns.Contains("FCURRADDR"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FCURRADDR", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FCURRADDR"];//现住址
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FCURRADDR", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//现住址
                            }
                            // Slot 123, copied as stored.
                            if (p_dtData.Columns.Contains("FCURRTELE"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FCURRTELE", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FCURRTELE"];//现住址电话
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FCURRTELE", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//现住址电话
                            }
                            // Slot 124, copied as stored.
                            if (p_dtData.Columns.Contains("FCURRPOST"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FCURRPOST", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FCURRPOST"];//现住址邮编
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FCURRPOST", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//现住址邮编
                            }
                            // Slot 125. This code is copied from its own column and is not derived
                            // from the FJOB text in slot 16.
                            if (p_dtData.Columns.Contains("FJOBBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FJOBBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FJOBBH"];//职业编码
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FJOBBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//职业编码
                            }
                            // Slot 126. The cell goes to a Float parameter with no
                            // ConvertObjToDecimal or other conversion.
                            if (p_dtData.Columns.Contains("FCSTZ"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FCSTZ", SqlDbType.Float);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FCSTZ"];//出生体重，单位g
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FCSTZ", SqlDbType.Float);
                                // A missing column sends 0.
                                arrPara_HIS_BA1[index++].Value = 0;//出生体重，单位g
                            }
                            // Slot 127, handled like slot 126: the raw cell on a Float parameter,
                            // 0 when absent.
                            if (p_dtData.Columns.Contains("FRYTZ"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYTZ", SqlDbType.Float);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FRYTZ"];//入院体重，单位kg
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYTZ", SqlDbType.Float);
                                arrPara_HIS_BA1[index++].Value = 0;//入院体重，单位kg
                            }
                            // Slots 128 to 133 are code and text pairs copied as given, with
                            // empty-text defaults.
                            if (p_dtData.Columns.Contains("FRYTJBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYTJBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FRYTJBH"];//入院情况编码
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYTJBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//入院情况编码
                            }
                            // Slot 129, text partner of slot 128.
                            if (p_dtData.Columns.Contains("FRYTJ"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYTJ", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FRYTJ"];//入院情况
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYTJ", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//入院情况
                            }
                            // Slot 130, copied as stored.
                            if (p_dtData.Columns.Contains("FYCLJBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FYCLJBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FYCLJBH"];//与损伤内容编码
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FYCLJBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//与损伤内容编码
                            }
                            // Slot 131, text partner of slot 130.
                            if (p_dtData.Columns.Contains("FYCLJ"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FYCLJ", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FYCLJ"];//与损伤内容
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FYCLJ", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//与损伤内容
                            }
                            // Slot 132, copied as stored.
                            if (p_dtData.Columns.Contains("FPHZDBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FPHZDBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FPHZDBH"];//新生儿病理诊断编号
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FPHZDBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//新生儿病理诊断编号
                            }
                            // Slot 133, copied as stored; empty text when absent.
                            if (p_dtData.Columns.Contains("FPHZDNUM"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FPHZDNUM", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FPHZDNUM"];//新生儿病理诊断编码
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FPHZDNUM", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//新生儿病理诊断编码
                            }
                            // Code and text for slots 134 and 135. The text is derived from the
                            // code rather than read from the table, and stays empty unless the
                            // code matches.
                            string FIFGMYWBH = "";
                            string FIFGMYW = "";
                            // Slot 134 sends the cell's string form, not the raw cell, so DBNull
                            // goes out as empty text.
                            if (p_dtData.Columns.Contains("FIFGMYWBH"))
                            {
                                FIFGMYWBH = p_dtData.Rows[i]["FIFGMYWBH"].ToString();
                                arrPara_HIS_BA1[index] = new SqlParameter("@FIFGMYWBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = FIFGMYWBH;
                                // Only 1 and 2 are mapped, to 无 and 有. Any other code, empty text
                                // included, leaves the text empty.
                                switch (FIFGMYWBH)
                                {
                                    case "1":
                                        FIFGMYW = "无";
                                        break;
                                    case "2":
                                        FIFGMYW = "有";
                                        break;
                                }
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FIFGMYWBH", SqlDbType.VarChar);
                                // A missing code column sends empty text, and the text stays empty
                                // as well.
                                arrPara_HIS_BA1[index++].Value = "";//药物过敏编码
                            }
                            // Slot 135 is placed unconditionally after the if/else, so a missing
                            // FIFGMYWBH column still yields an empty FIFGMYW. An input FIFGMYW
                            // column is never read.
                            arrPara_HIS_BA1[index] = new SqlParameter("@FIFGMYW", SqlDbType.VarChar);
                            arrPara_HIS_BA1[index++].Value = FIFGMYW;//药物过敏
                            // Slots 136 to 144 are plain copies with empty-text defaults.
                            if (p_dtData.Columns.Contains("FNURSEBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FNURSEBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FNURSEBH"];//护士编码
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FNURSEBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//护士编码
                            }
                            // Slot 137, name partner of slot 136.
                            if (p_dtData.Columns.Contains("FNURSE"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FNURSE", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FNURSE"];//护士
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FNURSE", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//护士
                            }
                            // Slot 138, copied as stored.
                            if (p_dtData.Columns.Contains("FLYFSBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FLYFSBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FLYFSBH"];//离院方式编码
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FLYFSBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//离院方式编码
                            }
                            // Slot 139, text partner of slot 138.
                            if (p_dtData.Columns.Contains("FLYFS"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FLYFS", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FLYFS"];//离院方式
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FLYFS", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//离院方式
                            }
                            // Slot 140, copied as stored.
                            if (p_dtData.Columns.Contains("FYZOUTHOSTITAL"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FYZOUTHOSTITAL", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FYZOUTHOSTITAL"];//医嘱转他院
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FYZOUTHOSTITAL", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//医嘱转他院
                            }
                            // Slot 141, copied as stored.
                            if (p_dtData.Columns.Contains("FSQOUTHOSTITAL"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FSQOUTHOSTITAL", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FSQOUTHOSTITAL"];//申请转他院
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FSQOUTHOSTITAL", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//申请转他院
                            }
                            // Slot 142, copied as stored.
                            if (p_dtData.Columns.Contains("FISAGAINRYBH"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FISAGAINRYBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FISAGAINRYBH"];//是否重返病房转本院
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FISAGAINRYBH", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//是否重返病房转本院
                            }
                            // Slot 143, copied as stored.
                            if (p_dtData.Columns.Contains("FISAGAINRY"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FISAGAINRY", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FISAGAINRY"];//是否重返病房本院
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FISAGAINRY", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//是否重返病房本院
                            }
                            // Slot 144, copied as stored; empty text when absent.
                            if (p_dtData.Columns.Contains("FISAGAINRYMD"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FISAGAINRYMD", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = p_dtData.Rows[i]["FISAGAINRYMD"];//是否重返病房医嘱
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FISAGAINRYMD", SqlDbType.VarChar);
                                arrPara_HIS_BA1[index++].Value = "";//是否重返病房医嘱
                            }
                            // Slots 145 to 152 are two groups of four counters, each converted
                            // when present. Missing-column defaults differ: 1 for slots 145, 149
                            // and 152, and 0 for the other five.
                            if (p_dtData.Columns.Contains("FRYQHMDAYS"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYQHMDAYS", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FRYQHMDAYS"]);//无创机械通气时间（天）
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYQHMDAYS", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 1;//无创机械通气时间（天）
                            }
                            // Slot 146, converted when present, 0 when absent.
                            if (p_dtData.Columns.Contains("FRYQHMHOURS"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYQHMHOURS", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FRYQHMHOURS"]);//无创机械通气小时
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYQHMHOURS", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//无创机械通气小时
                            }
                            // Slot 147, converted when present, 0 when absent.
                            if (p_dtData.Columns.Contains("FRYQHMMINS"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYQHMMINS", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FRYQHMMINS"]);//无创机械通气分
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYQHMMINS", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//无创机械通气分
                            }
                            // Slot 148 defaults to 0, unlike slot 152, which closes the second
                            // group and defaults to 1.
                            if (p_dtData.Columns.Contains("FRYQHMCOUNTS"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYQHMCOUNTS", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FRYQHMCOUNTS"]);//无创机械通气时间（次）
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYQHMCOUNTS", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//无创机械通气时间（次）
                            }
                            // Slot 149 opens the second group and, like slot 145, defaults to 1.
                            if (p_dtData.Columns.Contains("FRYHMDAYS"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYHMDAYS", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FRYHMDAYS"]);//有创机械通气时间（天）
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYHMDAYS", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 1;//有创机械通气时间（天）
                            }
                            // Slot 150, converted when present, 0 when absent.
                            if (p_dtData.Columns.Contains("FRYHMHOURS"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYHMHOURS", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FRYHMHOURS"]);//有创机械通气时间（小时）
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYHMHOURS", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//有创机械通气时间（小时）
                            }
                            // Slot 151, converted when present, 0 when absent.
                            if (p_dtData.Columns.Contains("FRYHMMINS"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYHMMINS", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FRYHMMINS"]);//有创机械通气时间（分）
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYHMMINS", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//有创机械通气时间（分）
                            }
                            // Slot 152.
                            if (p_dtData.Columns.Contains("FRYHMCOUNTS"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYHMCOUNTS", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FRYHMCOUNTS"]);//有创机械通气时间（次）
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FRYHMCOUNTS", SqlDbType.Decimal);
                                // A missing column sends 1 here, although the matching slot 148 of
                                // the first group sends 0.
                                arrPara_HIS_BA1[index++].Value = 1;//有创机械通气时间（次）
                            }

                            #region 很重要，特殊过滤，一旦转换错误上传失败
                            // Slots 153 and 154 both come from one UtilTools.ToFFBNEW call on the
                            // FFBNEW text, or on empty text when that column is missing. An input
                            // FFBBHNEW column is never read.
                            Tuple<string, string> LF = UtilTools.ToFFBNEW(p_dtData.Columns.Contains("FFBNEW") ? p_dtData.Rows[i]["FFBNEW"].ToString() : "");
                            arrPara_HIS_BA1[index] = new SqlParameter("@FFBBHNEW", SqlDbType.VarChar);
                            // Item1 of the pair fills slot 153, the code.
                            arrPara_HIS_BA1[index++].Value = LF.Item1;
                            arrPara_HIS_BA1[index] = new SqlParameter("@FFBNEW", SqlDbType.VarChar);
                            // Item2 fills slot 154, so the code and text always come from the same
                            // conversion of the same cell.
                            arrPara_HIS_BA1[index++].Value = LF.Item2;
                            #endregion

                            // Slots 155 to 190 are all amounts handled the same way: the cell
                            // through ConvertObjToDecimal when the column exists, 0 when it does
                            // not. None of them is summed or checked against slot 155 here.
                            if (p_dtData.Columns.Contains("FZFJE"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZFJE", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZFJE"]);//总费用
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZFJE", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//总费用
                            }
                            // Slot 156, amount pattern.
                            if (p_dtData.Columns.Contains("FZHFWLYLF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZHFWLYLF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZHFWLYLF"]);//诊查费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZHFWLYLF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//诊查费
                            }
                            // Slot 157, amount pattern.
                            if (p_dtData.Columns.Contains("FZHFWLCZF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZHFWLCZF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZHFWLCZF"]);//床位费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZHFWLCZF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//床位费
                            }
                            // Slot 158, amount pattern.
                            if (p_dtData.Columns.Contains("FZHFWLHLF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZHFWLHLF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZHFWLHLF"]);//护理费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZHFWLHLF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//护理费
                            }
                            // Slot 159, amount pattern.
                            if (p_dtData.Columns.Contains("FZHFWLQTF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZHFWLQTF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZHFWLQTF"]);//卫生材料费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZHFWLQTF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//卫生材料费
                            }
                            // Slot 160, amount pattern.
                            if (p_dtData.Columns.Contains("FZDLBLF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZDLBLF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZDLBLF"]);//病理费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZDLBLF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//病理费
                            }
                            // Slot 161, amount pattern.
                            if (p_dtData.Columns.Contains("FZDLSSSF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZDLSSSF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZDLSSSF"]);//实验室诊断费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZDLSSSF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//实验室诊断费
                            }
                            // Slot 162, amount pattern.
                            if (p_dtData.Columns.Contains("FZDLYXF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZDLYXF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZDLYXF"]);//影像学诊断费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZDLYXF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//影像学诊断费
                            }
                            // Slot 163, amount pattern.
                            if (p_dtData.Columns.Contains("FZDLLCF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZDLLCF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZDLLCF"]);//临床诊断费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZDLLCF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//临床诊断费
                            }
                            // Slot 164, amount pattern.
                            if (p_dtData.Columns.Contains("FZLLFFSSF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZLLFFSSF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZLLFFSSF"]);//非手术治疗费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZLLFFSSF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//非手术治疗费
                            }
                            // Slot 165, amount pattern.
                            if (p_dtData.Columns.Contains("FZLLFWLZWLF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZLLFWLZWLF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZLLFWLZWLF"]);//物理治疗费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZLLFWLZWLF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//物理治疗费
                            }
                            // Slot 166, amount pattern.
                            if (p_dtData.Columns.Contains("FZLLFSSF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZLLFSSF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZLLFSSF"]);//手术费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZLLFSSF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//手术费
                            }
                            // Slot 167, amount pattern.
                            if (p_dtData.Columns.Contains("FZLLFMZF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZLLFMZF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZLLFMZF"]);//麻醉费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZLLFMZF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//麻醉费
                            }
                            // Slot 168, amount pattern.
                            if (p_dtData.Columns.Contains("FZLLFSSZLF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZLLFSSZLF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZLLFSSZLF"]);//手术治疗费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZLLFSSZLF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//手术治疗费
                            }
                            // Slot 169, amount pattern.
                            if (p_dtData.Columns.Contains("FKFLKFF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FKFLKFF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FKFLKFF"]);//康复疗科费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FKFLKFF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//康复疗科费
                            }
                            // Slot 170, amount pattern; slot 183 reads a different column,
                            // FZYLZLF.
                            if (p_dtData.Columns.Contains("FZYLZF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYLZF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZYLZF"]);//中医治疗费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYLZF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//中医治疗费
                            }
                            // Slot 171, amount pattern.
                            if (p_dtData.Columns.Contains("FXYLGJF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FXYLGJF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FXYLGJF"]);//西药费_国家基本药物费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FXYLGJF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//西药费_国家基本药物费
                            }
                            // Slot 172, amount pattern.
                            if (p_dtData.Columns.Contains("FXYLXF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FXYLXF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FXYLXF"]);//西药费_抗菌药物费用
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FXYLXF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//西药费_抗菌药物费用
                            }
                            // Slot 173, amount pattern.
                            if (p_dtData.Columns.Contains("FXYLBQBF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FXYLBQBF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FXYLBQBF"]);//西药费_白蛋白类制品费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FXYLBQBF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//西药费_白蛋白类制品费
                            }
                            // Slot 174, amount pattern.
                            if (p_dtData.Columns.Contains("FXYLQDBF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FXYLQDBF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FXYLQDBF"]);//西药费_球蛋白类制品费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FXYLQDBF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//西药费_球蛋白类制品费
                            }
                            // Slot 175, amount pattern.
                            if (p_dtData.Columns.Contains("FXYLYXYZF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FXYLYXYZF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FXYLYXYZF"]);//西药费_细胞因子费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FXYLYXYZF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//西药费_细胞因子费
                            }
                            // Slot 176, amount pattern.
                            if (p_dtData.Columns.Contains("FXYLXBYZF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FXYLXBYZF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FXYLXBYZF"]);//西药费_血必素注射费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FXYLXBYZF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//西药费_血必素注射费
                            }
                            // Slot 177, amount pattern.
                            if (p_dtData.Columns.Contains("FHCLCJF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FHCLCJF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FHCLCJF"]);//化验费_采集费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FHCLCJF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//化验费_采集费
                            }
                            // Slot 178, amount pattern.
                            if (p_dtData.Columns.Contains("FHCLZLF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FHCLZLF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FHCLZLF"]);//化验费_材料费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FHCLZLF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//化验费_材料费
                            }
                            // Slot 179, amount pattern.
                            if (p_dtData.Columns.Contains("FHCLSSF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FHCLSSF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FHCLSSF"]);//化验费_实验室检查
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FHCLSSF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//化验费_实验室检查
                            }
                            // Slot 180, a numbered variant of the column at slot 156, read from
                            // its own column.
                            if (p_dtData.Columns.Contains("FZHFWLYLF01"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZHFWLYLF01", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZHFWLYLF01"]);//化验费_实验室检查备用
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZHFWLYLF01", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//化验费_实验室检查备用
                            }
                            // Slot 181, the second numbered variant of slot 156.
                            if (p_dtData.Columns.Contains("FZHFWLYLF02"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZHFWLYLF02", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZHFWLYLF02"]);//化验费_实验室检查备用
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZHFWLYLF02", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//化验费_实验室检查备用
                            }
                            // Slot 182, amount pattern.
                            if (p_dtData.Columns.Contains("FZYLZDF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYLZDF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZYLZDF"]);//中医诊断费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYLZDF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//中医诊断费
                            }
                            // Slot 183, amount pattern.
                            if (p_dtData.Columns.Contains("FZYLZLF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYLZLF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZYLZLF"]);//中医治疗费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYLZLF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//中医治疗费
                            }
                            // Slots 184 to 189 are numbered variants of slot 183, each read from
                            // its own column and sending 0 when that column is missing.
                            if (p_dtData.Columns.Contains("FZYLZLF01"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYLZLF01", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZYLZLF01"]);//中医治疗费备用
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYLZLF01", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//中医治疗费
                            }
                            // Slot 185.
                            if (p_dtData.Columns.Contains("FZYLZLF02"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYLZLF02", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZYLZLF02"]);//中医治疗费备用
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYLZLF02", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//中医治疗费
                            }
                            // Slot 186.
                            if (p_dtData.Columns.Contains("FZYLZLF03"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYLZLF03", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZYLZLF03"]);//中医治疗费备用
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYLZLF03", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//中医治疗费
                            }
                            // Slot 187.
                            if (p_dtData.Columns.Contains("FZYLZLF04"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYLZLF04", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZYLZLF04"]);//中医治疗费备用
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYLZLF04", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//中医治疗费
                            }
                            // Slot 188.
                            if (p_dtData.Columns.Contains("FZYLZLF05"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYLZLF05", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZYLZLF05"]);//中医治疗费备用
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYLZLF05", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//中医治疗费
                            }
                            // Slot 189.
                            if (p_dtData.Columns.Contains("FZYLZLF06"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYLZLF06", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZYLZLF06"]);//中医治疗费备用
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYLZLF06", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//中医治疗费
                            }
                            // Slot 190 is the last. After this block index equals 191, the array
                            // length.
                            if (p_dtData.Columns.Contains("FZYLQTF"))
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYLQTF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FZYLQTF"]);//中医其他费
                            }
                            else
                            {
                                arrPara_HIS_BA1[index] = new SqlParameter("@FZYLQTF", SqlDbType.Decimal);
                                arrPara_HIS_BA1[index++].Value = 0;//中医其他费
                            }
                            #endregion
                            // The log line lists every slot as name='value', separated by commas
                            // with one trailing comma. It is written through LogError before the
                            // insert runs, so a failing insert still leaves its values in the log.
                            StringBuilder strBul = new StringBuilder();
                            foreach (SqlParameter sqlItem in arrPara_HIS_BA1)
                            {
                                // Walks all 191 slots, so it relies on every slot having been
                                // filled by the blocks above.
                                strBul.Append(sqlItem.ParameterName + "='" + sqlItem.Value.ToString() + "',");
                            }
                            // A new clsLogText is created for each row's log line, prefixed with
                            // the table name and a line break.
                            new clsLogText().LogError("上传数据：HIS_BA1：\r\n" + strBul.ToString());

                            // Runs the 191-parameter statement on the shared connection; the
                            // placeholders in strSql are matched by parameter name.
                            lngRes = objBIHConn.m_lngExecuteNonQueryWithParm(strSql, arrPara_HIS_BA1);

                            // Only a positive result counts as an uploaded row. A zero or negative
                            // result is skipped silently, and the loop carries on with the next
                            // row.
                            if (lngRes > 0)
                            {
                                // registerid_chr is not part of the insert, but it must exist in
                                // the input table. The DataRow indexer throws for an unknown
                                // column, which sends the whole call to the catch.
                                listID.Add(p_dtData.Rows[i]["registerid_chr"].ToString());
                                // Added right after the matching registerid_chr, so entry n of
                                // listID and entry n of listZYH belong to the same source row.
                                listZYH.Add(p_dtData.Rows[i]["FPRN"].ToString());
                            }
                        }
                        // One commit covers all HIS_BA1 rows of this call, including rows whose
                        // result was not positive. An exception in any row skips this line, and
                        // the catch rolls back instead.
                        objBIHConn.objTrans.Commit();
                    }
                    else if (p_strTableName == "HIS_BA2")
                    {
                        // HIS_BA2 to HIS_BA7 share one shape: a statement and parameter array
                        // built per row, literal positions instead of a running index, DBNull for
                        // any missing column, a log line, one execute, and a single commit after
                        // the loop.
                        for (int i = 0; i < p_dtData.Rows.Count; i++)
                        {
                            // The statement text is rebuilt for each row but is identical every
                            // time; only the parameter values change.
                            StringBuilder sbSql = new StringBuilder();
                            sbSql.Append("insert into HIS_BA2(");
                            sbSql.Append("FPRN,FTIMES,FZKTYKH,FZKDEPT,FZKDATE,FZKTIME)");

                            sbSql.Append(" values (");
                            sbSql.Append("@FPRN,@FTIMES,@FZKTYKH,@FZKDEPT,@FZKDATE,@FZKTIME)");


                            // Types and sizes are fixed here, and positions 0 to 5 must match the
                            // assignments below: 0 FPRN, 1 FTIMES, 2 FZKTYKH, 3 FZKDEPT, 4
                            // FZKDATE, 5 FZKTIME.
                            SqlParameter[] arrPara_HIS_BA2 = new SqlParameter[]{
                                new SqlParameter("@FPRN", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FTIMES", SqlDbType.Decimal, 4), 
                                new SqlParameter("@FZKTYKH", SqlDbType.VarChar, 30), 
                                new SqlParameter("@FZKDEPT", SqlDbType.VarChar, 30), 
                                new SqlParameter("@FZKDATE", SqlDbType.DateTime), 
                                new SqlParameter("@FZKTIME", SqlDbType.VarChar)
                            };
                            // Missing columns send DBNull in this table, not the empty text or 0
                            // used in HIS_BA1.
                            if (p_dtData.Columns.Contains("FPRN"))
                                arrPara_HIS_BA2[0].Value = p_dtData.Rows[i]["FPRN"];
                            else
                                arrPara_HIS_BA2[0].Value = System.DBNull.Value;
                            // FTIMES is the only value converted in this table, through the same
                            // ConvertObjToDecimal used in HIS_BA1.
                            if (p_dtData.Columns.Contains("FTIMES"))
                                arrPara_HIS_BA2[1].Value = clsCommon.ConvertObjToDecimal(p_dtData.Rows[i]["FTIMES"]);
                            else
                                arrPara_HIS_BA2[1].Value = System.DBNull.Value;
                            // Position 2, sent as stored to a VarChar(30) parameter.
                            if (p_dtData.Columns.Contains("FZKTYKH"))
                                arrPara_HIS_BA2[2].Value = p_dtData.Rows[i]["FZKTYKH"];
                            else
                                arrPara_HIS_BA2[2].Value = System.DBNull.Value;
                            // Position 3, sent as stored to a VarChar(30) parameter.
                            if (p_dtData.Columns.Contains("FZKDEPT"))
                                arrPara_HIS_BA2[3].Value = p_dtData.Rows[i]["FZKDEPT"];
                            else
                                arrPara_HIS_BA2[3].Value = System.DBNull.Value;
                            // Position 4 goes unconverted to the DateTime parameter.
                            if (p_dtData.Columns.Contains("FZKDATE"))
                            {
                                arrPara_HIS_BA2[4].Value = p_dtData.Rows[i]["FZKDATE"];
                            }
                            else
                                arrPara_HIS_BA2[4].Value = System.DBNull.Value;
                            // Unlike HIS_BA1, the time comes from the input FZKTIME column rather
                            // than from FZKDATE. ToString turns a DBNull cell into empty text,
                            // while a missing column sends DBNull.
                            if (p_dtData.Columns.Contains("FZKTIME"))
                            {
                                arrPara_HIS_BA2[5].Value = p_dtData.Rows[i]["FZKTIME"].ToString();
                            }
                            else
                                arrPara_HIS_BA2[5].Value = System.DBNull.Value;

                            // Same name='value' log as HIS_BA1, written before the insert.
                            StringBuilder strBul = new StringBuilder();
                            foreach (SqlParameter sqlItem in arrPara_HIS_BA2)
                            {
                                strBul.Append(sqlItem.ParameterName + "='" + sqlItem.Value.ToString() + "',");
                            }
                            new clsLogText().LogError("上传数据：HIS_BA2：\r\n" + strBul.ToString());

                            // The result is kept in lngRes but not checked, and no IDs are
                            // collected for this table.
                            lngRes = objBIHConn.m_lngExecuteNonQueryWithParm(sbSql.ToString(), arrPara_HIS_BA2);

                        }
                        // A single commit for all rows of this table.
                        objBIHConn.objTrans.Commit();
                    }
                    else if (p_strTableName == "HIS_BA3")
                    {
                        // HIS_BA3 fills its array with a running index like HIS_BA1, and derives
                        // FRYBQ from FRYBQBH.
                        for (int i = 0; i < p_dtData.Rows.Count; i++)
                        {
                            StringBuilder sbSql = new StringBuilder();
                            sbSql.Append("insert into HIS_BA3(");
                            sbSql.Append("FPRN,FTIMES,FZDLX,FICDVERSION,FICDM,FJBNAME,FZLJGBH,FZLJG,FRYBQBH,FRYBQ,fpx)");

                            sbSql.Append(" values (");
                            sbSql.Append("@FPRN,@FTIMES,@FZDLX,@FICDVERSION,@FICDM,@FJBNAME,@FZLJGBH,@FZLJG,@FRYBQBH,@FRYBQ,@fpx)");

                            // Eleven parameters in statement order. The running index must reach
                            // position 8, FRYBQBH, before the FRYBQ step reads it back.
                            SqlParameter[] arrPara_HIS_BA3 = new SqlParameter[]{
                                new SqlParameter("@FPRN", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FTIMES", SqlDbType.Decimal, 4), 
                                new SqlParameter("@FZDLX", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FICDVERSION", SqlDbType.TinyInt, 1), 
                                new SqlParameter("@FICDM", SqlDbType.VarChar, 30), 
                                new SqlParameter("@FJBNAME", SqlDbType.VarChar, 200), 
                                new SqlParameter("@FZLJGBH", SqlDbType.VarChar, 30), 
                                new SqlParameter("@FZLJG", SqlDbType.VarChar, 30), 
                                new SqlParameter("@FRYBQBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FRYBQ", SqlDbType.VarChar, 20),
                                new SqlParameter("@fpx",SqlDbType.BigInt,8)
                            };
                            // Next free position; there is one increment per assignment, ending at
                            // 11.
                            int index = 0;
                            // Position 0, FPRN as stored, or DBNull.
                            if (p_dtData.Columns.Contains("FPRN"))
                                arrPara_HIS_BA3[index++].Value = p_dtData.Rows[i]["FPRN"];
                            else
                                arrPara_HIS_BA3[index++].Value = System.DBNull.Value;
                            // Position 1. FTIMES is sent as stored here, without the
                            // ConvertObjToDecimal step that HIS_BA1 and HIS_BA2 apply.
                            if (p_dtData.Columns.Contains("FTIMES"))
                                arrPara_HIS_BA3[index++].Value = p_dtData.Rows[i]["FTIMES"];
                            else
                                arrPara_HIS_BA3[index++].Value = System.DBNull.Value;
                            // Position 2, FZDLX as stored, or DBNull.
                            if (p_dtData.Columns.Contains("FZDLX"))
                                arrPara_HIS_BA3[index++].Value = p_dtData.Rows[i]["FZDLX"];
                            else
                                arrPara_HIS_BA3[index++].Value = System.DBNull.Value;
                            // DataTable column lookups ignore case when only one column matches,
                            // so checking FICDVERSION and reading FICDVersion reach the same
                            // column.
                            if (p_dtData.Columns.Contains("FICDVERSION"))
                            {
                                // Position 3. A non-empty cell is sent as stored to the TinyInt
                                // parameter, without the ConvertObjToDecimal step HIS_BA1 uses.
                                if (p_dtData.Rows[i]["FICDVersion"] != null && !string.IsNullOrEmpty(p_dtData.Rows[i]["FICDVersion"].ToString()))
                                {
                                    arrPara_HIS_BA3[index++].Value = p_dtData.Rows[i]["FICDVersion"];//FICD版本-10时取"诊断编码"字段/11时取"FICDM"字段
                                }
                                else
                                {
                                    // An empty or DBNull cell becomes 11, as in HIS_BA1.
                                    arrPara_HIS_BA3[index++].Value = 11;//FICD版本-10时取"诊断编码"字段/11时取"FICDM"字段
                                }
                            }
                            else
                            {
                                // A missing column also sends 11, so position 3 never carries
                                // DBNull.
                                arrPara_HIS_BA3[index++].Value = 11;//FICD版本-10时取"诊断编码"字段/11时取"FICDM"字段
                            }
                            // Position 4, FICDM as stored, or DBNull.
                            if (p_dtData.Columns.Contains("FICDM"))
                                arrPara_HIS_BA3[index++].Value = p_dtData.Rows[i]["FICDM"];
                            else
                                arrPara_HIS_BA3[index++].Value = System.DBNull.Value;
                            // Position 5, sent to a VarChar(200) parameter.
                            if (p_dtData.Columns.Contains("FJBNAME"))
                                arrPara_HIS_BA3[index++].Value = p_dtData.Rows[i]["FJBNAME"];
                            else
                                arrPara_HIS_BA3[index++].Value = System.DBNull.Value;
                            // Position 6, FZLJGBH as stored, or DBNull.
                            if (p_dtData.Columns.Contains("FZLJGBH"))
                                arrPara_HIS_BA3[index++].Value = p_dtData.Rows[i]["FZLJGBH"];
                            else
                                arrPara_HIS_BA3[index++].Value = System.DBNull.Value;
                            // Position 7, FZLJG as stored, or DBNull.
                            if (p_dtData.Columns.Contains("FZLJG"))
                                arrPara_HIS_BA3[index++].Value = p_dtData.Rows[i]["FZLJG"];
                            else
                                arrPara_HIS_BA3[index++].Value = System.DBNull.Value;
                            // Position 8, the FRYBQBH code, which the next step reads back.
                            if (p_dtData.Columns.Contains("FRYBQBH"))
                                arrPara_HIS_BA3[index++].Value = p_dtData.Rows[i]["FRYBQBH"];
                            else
                                arrPara_HIS_BA3[index++].Value = System.DBNull.Value;
                            // Reads position 8 as text after it has been set; a DBNull cell or a
                            // missing column reaches ToFRYBQ as empty text. Only Item2 of the
                            // result is used.
                            var lf = UtilTools.ToFRYBQ(arrPara_HIS_BA3[8].Value.ToString());
                            // Position 9 gets the Item2 text from ToFRYBQ when it is non-empty,
                            // otherwise the row's own FRYBQ cell. That fallback reads the column
                            // without a Contains check, so FRYBQ must be present whenever Item2
                            // comes back empty.
                            arrPara_HIS_BA3[index++].Value = string.IsNullOrEmpty(lf.Item2) ? p_dtData.Rows[i]["FRYBQ"] : lf.Item2;

                            // Position 10 takes fpx, which brings the index to 11.
                            if (p_dtData.Columns.Contains("fpx"))
                                arrPara_HIS_BA3[index++].Value = p_dtData.Rows[i]["fpx"];
                            else
                                arrPara_HIS_BA3[index++].Value = System.DBNull.Value;

                            // Log line as in the other branches, written before the insert.
                            StringBuilder strBul = new StringBuilder();
                            foreach (SqlParameter sqlItem in arrPara_HIS_BA3)
                            {
                                strBul.Append(sqlItem.ParameterName + "='" + sqlItem.Value.ToString() + "',");
                            }
                            new clsLogText().LogError("上传数据：HIS_BA3：\r\n" + strBul.ToString());

                            // The result is not checked, and no IDs are collected.
                            lngRes = objBIHConn.m_lngExecuteNonQueryWithParm(sbSql.ToString(), arrPara_HIS_BA3);

                        }
                        // A single commit after all rows.
                        objBIHConn.objTrans.Commit();
                    }
                    else if (p_strTableName == "HIS_BA4")
                    {
                        // HIS_BA4 has 28 columns, each a straight copy of the like-named cell, or
                        // DBNull when the column is missing.
                        for (int i = 0; i < p_dtData.Rows.Count; i++)
                        {
                            StringBuilder sbSql = new StringBuilder();
                            sbSql.Append("insert into HIS_BA4(");
                            // This column order, the placeholders below, and the 28 array
                            // positions that follow must stay in step; positions are written as
                            // literals 0 to 27.
                            sbSql.Append("FPRN,FTIMES,FNAME,FOPTIMES,FOPCODE,FOP,FOPDATE,FQIEKOUBH,FQIEKOU,FYUHEBH,FYUHE,FDOCBH,FDOCNAME,FMAZUIBH,FMAZUI,FIFFSOP,FOPDOCT1BH,FOPDOCT1,FOPDOCT2BH,FOPDOCT2,FMZDOCTBH,FMZDOCT,FOPTYKH,FOPKSNAME,FZQSSBH,FZQSS,FSSJBBH,FSSJB)");
                            sbSql.Append(" values (");
                            sbSql.Append("@FPRN,@FTIMES,@FNAME,@FOPTIMES,@FOPCODE,@FOP,@FOPDATE,@FQIEKOUBH,@FQIEKOU,@FYUHEBH,@FYUHE,@FDOCBH,@FDOCNAME,@FMAZUIBH,@FMAZUI,@FIFFSOP,@FOPDOCT1BH,@FOPDOCT1,@FOPDOCT2BH,@FOPDOCT2,@FMZDOCTBH,@FMZDOCT,@FOPTYKH,@FOPKSNAME,@FZQSSBH,@FZQSS,@FSSJBBH,@FSSJB)");



                            // Values are assigned by literal position, so inserting a parameter in
                            // the middle shifts every index after it.
                            SqlParameter[] arrPara_HIS_BA4 = new SqlParameter[]{
                                new SqlParameter("@FPRN", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FTIMES", SqlDbType.Decimal, 4), 
                                new SqlParameter("@FNAME", SqlDbType.VarChar, 30), 
                                new SqlParameter("@FOPTIMES", SqlDbType.Decimal, 4), 
                                new SqlParameter("@FOPCODE", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FOP", SqlDbType.VarChar, 200), 
                                new SqlParameter("@FOPDATE", SqlDbType.DateTime), 
                                new SqlParameter("@FQIEKOUBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FQIEKOU", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FYUHEBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FYUHE", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FDOCBH", SqlDbType.VarChar, 30), 
                                new SqlParameter("@FDOCNAME", SqlDbType.VarChar, 30), 
                                new SqlParameter("@FMAZUIBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FMAZUI", SqlDbType.VarChar, 30), 
                                new SqlParameter("@FIFFSOP", SqlDbType.Bit, 1), 
                                new SqlParameter("@FOPDOCT1BH", SqlDbType.VarChar, 30), 
                                new SqlParameter("@FOPDOCT1", SqlDbType.VarChar, 30), 
                                new SqlParameter("@FOPDOCT2BH", SqlDbType.VarChar, 30), 
                                new SqlParameter("@FOPDOCT2", SqlDbType.VarChar, 30), 
                                new SqlParameter("@FMZDOCTBH", SqlDbType.VarChar, 30), 
                                new SqlParameter("@FMZDOCT", SqlDbType.VarChar, 30), 
                                new SqlParameter("@FOPTYKH", SqlDbType.VarChar, 30), 
                                new SqlParameter("@FOPKSNAME", SqlDbType.VarChar, 100), 
                                new SqlParameter("@FZQSSBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FZQSS", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FSSJBBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FSSJB", SqlDbType.VarChar, 20)
                            };
                            // Position 0, FPRN. No value in this table is converted; each cell is
                            // handed over with its stored type.
                            if (p_dtData.Columns.Contains("FPRN"))
                                arrPara_HIS_BA4[0].Value = p_dtData.Rows[i]["FPRN"];
                            else
                                arrPara_HIS_BA4[0].Value = System.DBNull.Value;
                            // Position 1. FTIMES is not passed through ConvertObjToDecimal here.
                            if (p_dtData.Columns.Contains("FTIMES"))
                                arrPara_HIS_BA4[1].Value = p_dtData.Rows[i]["FTIMES"];
                            else
                                arrPara_HIS_BA4[1].Value = System.DBNull.Value;
                            // Position 2, FNAME as stored, or DBNull.
                            if (p_dtData.Columns.Contains("FNAME"))
                                arrPara_HIS_BA4[2].Value = p_dtData.Rows[i]["FNAME"];
                            else
                                arrPara_HIS_BA4[2].Value = System.DBNull.Value;
                            // Position 3 goes raw to a Decimal parameter.
                            if (p_dtData.Columns.Contains("FOPTIMES"))
                                arrPara_HIS_BA4[3].Value = p_dtData.Rows[i]["FOPTIMES"];
                            else
                                arrPara_HIS_BA4[3].Value = System.DBNull.Value;
                            // Position 4, sent as stored to a VarChar(20) parameter.
                            if (p_dtData.Columns.Contains("FOPCODE"))
                                arrPara_HIS_BA4[4].Value = p_dtData.Rows[i]["FOPCODE"];
                            else
                                arrPara_HIS_BA4[4].Value = System.DBNull.Value;
                            // Position 5, sent as stored to a VarChar(200) parameter.
                            if (p_dtData.Columns.Contains("FOP"))
                                arrPara_HIS_BA4[5].Value = p_dtData.Rows[i]["FOP"];
                            else
                                arrPara_HIS_BA4[5].Value = System.DBNull.Value;
                            // Position 6 goes raw to a DateTime parameter.
                            if (p_dtData.Columns.Contains("FOPDATE"))
                                arrPara_HIS_BA4[6].Value = p_dtData.Rows[i]["FOPDATE"];
                            else
                                arrPara_HIS_BA4[6].Value = System.DBNull.Value;
                            // Positions 7 and 8 are a code and text pair, each copied from its own
                            // column.
                            if (p_dtData.Columns.Contains("FQIEKOUBH"))
                                arrPara_HIS_BA4[7].Value = p_dtData.Rows[i]["FQIEKOUBH"];
                            else
                                arrPara_HIS_BA4[7].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FQIEKOU"))
                                arrPara_HIS_BA4[8].Value = p_dtData.Rows[i]["FQIEKOU"];
                            else
                                arrPara_HIS_BA4[8].Value = System.DBNull.Value;
                            // Positions 9 and 10 are a code and text pair, copied independently.
                            if (p_dtData.Columns.Contains("FYUHEBH"))
                                arrPara_HIS_BA4[9].Value = p_dtData.Rows[i]["FYUHEBH"];
                            else
                                arrPara_HIS_BA4[9].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FYUHE"))
                                arrPara_HIS_BA4[10].Value = p_dtData.Rows[i]["FYUHE"];
                            else
                                arrPara_HIS_BA4[10].Value = System.DBNull.Value;
                            // Positions 11 and 12 are an ID and name pair, copied independently.
                            if (p_dtData.Columns.Contains("FDOCBH"))
                                arrPara_HIS_BA4[11].Value = p_dtData.Rows[i]["FDOCBH"];
                            else
                                arrPara_HIS_BA4[11].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FDOCNAME"))
                                arrPara_HIS_BA4[12].Value = p_dtData.Rows[i]["FDOCNAME"];
                            else
                                arrPara_HIS_BA4[12].Value = System.DBNull.Value;
                            // Positions 13 and 14 are a code and text pair, copied independently.
                            if (p_dtData.Columns.Contains("FMAZUIBH"))
                                arrPara_HIS_BA4[13].Value = p_dtData.Rows[i]["FMAZUIBH"];
                            else
                                arrPara_HIS_BA4[13].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FMAZUI"))
                                arrPara_HIS_BA4[14].Value = p_dtData.Rows[i]["FMAZUI"];
                            else
                                arrPara_HIS_BA4[14].Value = System.DBNull.Value;
                            // Position 15 goes raw to a Bit parameter.
                            if (p_dtData.Columns.Contains("FIFFSOP"))
                                arrPara_HIS_BA4[15].Value = p_dtData.Rows[i]["FIFFSOP"];
                            else
                                arrPara_HIS_BA4[15].Value = System.DBNull.Value;
                            // Positions 16 to 21 are three ID and name pairs, each side copied
                            // from its own column.
                            if (p_dtData.Columns.Contains("FOPDOCT1BH"))
                                arrPara_HIS_BA4[16].Value = p_dtData.Rows[i]["FOPDOCT1BH"];
                            else
                                arrPara_HIS_BA4[16].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FOPDOCT1"))
                                arrPara_HIS_BA4[17].Value = p_dtData.Rows[i]["FOPDOCT1"];
                            else
                                arrPara_HIS_BA4[17].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FOPDOCT2BH"))
                                arrPara_HIS_BA4[18].Value = p_dtData.Rows[i]["FOPDOCT2BH"];
                            else
                                arrPara_HIS_BA4[18].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FOPDOCT2"))
                                arrPara_HIS_BA4[19].Value = p_dtData.Rows[i]["FOPDOCT2"];
                            else
                                arrPara_HIS_BA4[19].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FMZDOCTBH"))
                                arrPara_HIS_BA4[20].Value = p_dtData.Rows[i]["FMZDOCTBH"];
                            else
                                arrPara_HIS_BA4[20].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FMZDOCT"))
                                arrPara_HIS_BA4[21].Value = p_dtData.Rows[i]["FMZDOCT"];
                            else
                                arrPara_HIS_BA4[21].Value = System.DBNull.Value;
                            // Position 22, sent as stored to a VarChar(30) parameter.
                            if (p_dtData.Columns.Contains("FOPTYKH"))
                                arrPara_HIS_BA4[22].Value = p_dtData.Rows[i]["FOPTYKH"];
                            else
                                arrPara_HIS_BA4[22].Value = System.DBNull.Value;
                            // Position 23, sent as stored to a VarChar(100) parameter.
                            if (p_dtData.Columns.Contains("FOPKSNAME"))
                                arrPara_HIS_BA4[23].Value = p_dtData.Rows[i]["FOPKSNAME"];
                            else
                                arrPara_HIS_BA4[23].Value = System.DBNull.Value;
                            // Positions 24 to 27 are two code and text pairs, the last entries of
                            // the array.
                            if (p_dtData.Columns.Contains("FZQSSBH"))
                                arrPara_HIS_BA4[24].Value = p_dtData.Rows[i]["FZQSSBH"];
                            else
                                arrPara_HIS_BA4[24].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FZQSS"))
                                arrPara_HIS_BA4[25].Value = p_dtData.Rows[i]["FZQSS"];
                            else
                                arrPara_HIS_BA4[25].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FSSJBBH"))
                                arrPara_HIS_BA4[26].Value = p_dtData.Rows[i]["FSSJBBH"];
                            else
                                arrPara_HIS_BA4[26].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FSSJB"))
                                arrPara_HIS_BA4[27].Value = p_dtData.Rows[i]["FSSJB"];
                            else
                                arrPara_HIS_BA4[27].Value = System.DBNull.Value;

                            // Log line written before the insert.
                            StringBuilder strBul = new StringBuilder();
                            foreach (SqlParameter sqlItem in arrPara_HIS_BA4)
                            {
                                strBul.Append(sqlItem.ParameterName + "='" + sqlItem.Value.ToString() + "',");
                            }
                            new clsLogText().LogError("上传数据：HIS_BA4：\r\n" + strBul.ToString());

                            // The result is not checked, and no IDs are collected.
                            lngRes = objBIHConn.m_lngExecuteNonQueryWithParm(sbSql.ToString(), arrPara_HIS_BA4);

                        }
                        // One commit for all HIS_BA4 rows.
                        objBIHConn.objTrans.Commit();
                    }
                    else if (p_strTableName == "HIS_BA5")
                    {
                        // HIS_BA5 has 18 columns, handled as straight copies, with DBNull when a
                        // column is missing.
                        for (int i = 0; i < p_dtData.Rows.Count; i++)
                        {
                            StringBuilder sbSql = new StringBuilder();
                            sbSql.Append("insert into HIS_BA5(");
                            // This column order, the placeholders, and positions 0 to 17 below
                            // must stay in step.
                            sbSql.Append("FPRN,FTIMES,FBABYNUM,FNAME,FBABYSEXBH,FBABYSEX,FTZ,FRESULTBH,FRESULT,FZGBH,FZG,FGRICD10,FGRNAME,FBABYGR,FBABYQJ,FBABYSUC,FHXBH,FHX)");

                            sbSql.Append(" values (");
                            sbSql.Append("@FPRN,@FTIMES,@FBABYNUM,@FNAME,@FBABYSEXBH,@FBABYSEX,@FTZ,@FRESULTBH,@FRESULT,@FZGBH,@FZG,@FGRICD10,@FGRNAME,@FBABYGR,@FBABYQJ,@FBABYSUC,@FHXBH,@FHX)");


                            // Positions 1, 2 and 13 to 15 are Decimal and position 6 is Float; the
                            // rest are VarChar with fixed sizes.
                            SqlParameter[] arrPara_HIS_BA5 = new SqlParameter[]{
                                new SqlParameter("@FPRN", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FTIMES", SqlDbType.Decimal, 4), 
                                new SqlParameter("@FBABYNUM", SqlDbType.Decimal, 4), 
                                new SqlParameter("@FNAME", SqlDbType.VarChar, 30), 
                                new SqlParameter("@FBABYSEXBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FBABYSEX", SqlDbType.VarChar, 4), 
                                new SqlParameter("@FTZ", SqlDbType.Float, 8), 
                                new SqlParameter("@FRESULTBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FRESULT", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FZGBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FZG", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FGRICD10", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FGRNAME", SqlDbType.VarChar, 50), 
                                new SqlParameter("@FBABYGR", SqlDbType.Decimal, 4), 
                                new SqlParameter("@FBABYQJ", SqlDbType.Decimal, 4), 
                                new SqlParameter("@FBABYSUC", SqlDbType.Decimal, 4), 
                                new SqlParameter("@FHXBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FHX", SqlDbType.VarChar, 20)
                            };
                            // Values are copied with no conversion, FTIMES included.
                            if (p_dtData.Columns.Contains("FPRN"))
                                arrPara_HIS_BA5[0].Value = p_dtData.Rows[i]["FPRN"];
                            else
                                arrPara_HIS_BA5[0].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FTIMES"))
                                arrPara_HIS_BA5[1].Value = p_dtData.Rows[i]["FTIMES"];
                            else
                                arrPara_HIS_BA5[1].Value = System.DBNull.Value;
                            // Position 2 goes raw to a Decimal parameter; this is the same column
                            // name that HIS_BA1 converts.
                            if (p_dtData.Columns.Contains("FBABYNUM"))
                                arrPara_HIS_BA5[2].Value = p_dtData.Rows[i]["FBABYNUM"];
                            else
                                arrPara_HIS_BA5[2].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FNAME"))
                                arrPara_HIS_BA5[3].Value = p_dtData.Rows[i]["FNAME"];
                            else
                                arrPara_HIS_BA5[3].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FBABYSEXBH"))
                                arrPara_HIS_BA5[4].Value = p_dtData.Rows[i]["FBABYSEXBH"];
                            else
                                arrPara_HIS_BA5[4].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FBABYSEX"))
                                arrPara_HIS_BA5[5].Value = p_dtData.Rows[i]["FBABYSEX"];
                            else
                                arrPara_HIS_BA5[5].Value = System.DBNull.Value;
                            // Position 6 receives the cell raw on the Float parameter.
                            if (p_dtData.Columns.Contains("FTZ"))
                                arrPara_HIS_BA5[6].Value = p_dtData.Rows[i]["FTZ"];
                            else
                                arrPara_HIS_BA5[6].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FRESULTBH"))
                                arrPara_HIS_BA5[7].Value = p_dtData.Rows[i]["FRESULTBH"];
                            else
                                arrPara_HIS_BA5[7].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FRESULT"))
                                arrPara_HIS_BA5[8].Value = p_dtData.Rows[i]["FRESULT"];
                            else
                                arrPara_HIS_BA5[8].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FZGBH"))
                                arrPara_HIS_BA5[9].Value = p_dtData.Rows[i]["FZGBH"];
                            else
                                arrPara_HIS_BA5[9].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FZG"))
                                arrPara_HIS_BA5[10].Value = p_dtData.Rows[i]["FZG"];
                            else
                                arrPara_HIS_BA5[10].Value = System.DBNull.Value;
                            // Positions 11 and 12 are copied independently of each other.
                            if (p_dtData.Columns.Contains("FGRICD10"))
                                arrPara_HIS_BA5[11].Value = p_dtData.Rows[i]["FGRICD10"];
                            else
                                arrPara_HIS_BA5[11].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FGRNAME"))
                                arrPara_HIS_BA5[12].Value = p_dtData.Rows[i]["FGRNAME"];
                            else
                                arrPara_HIS_BA5[12].Value = System.DBNull.Value;
                            // Positions 13 to 15 go raw to Decimal parameters.
                            if (p_dtData.Columns.Contains("FBABYGR"))
                                arrPara_HIS_BA5[13].Value = p_dtData.Rows[i]["FBABYGR"];
                            else
                                arrPara_HIS_BA5[13].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FBABYQJ"))
                                arrPara_HIS_BA5[14].Value = p_dtData.Rows[i]["FBABYQJ"];
                            else
                                arrPara_HIS_BA5[14].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FBABYSUC"))
                                arrPara_HIS_BA5[15].Value = p_dtData.Rows[i]["FBABYSUC"];
                            else
                                arrPara_HIS_BA5[15].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FHXBH"))
                                arrPara_HIS_BA5[16].Value = p_dtData.Rows[i]["FHXBH"];
                            else
                                arrPara_HIS_BA5[16].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FHX"))
                                arrPara_HIS_BA5[17].Value = p_dtData.Rows[i]["FHX"];
                            else
                                arrPara_HIS_BA5[17].Value = System.DBNull.Value;

                            // Log line written before the insert.
                            StringBuilder strBul = new StringBuilder();
                            foreach (SqlParameter sqlItem in arrPara_HIS_BA5)
                            {
                                strBul.Append(sqlItem.ParameterName + "='" + sqlItem.Value.ToString() + "',");
                            }
                            new clsLogText().LogError("上传数据：HIS_BA5：\r\n" + strBul.ToString());

                            // The result is not checked.
                            lngRes = objBIHConn.m_lngExecuteNonQueryWithParm(sbSql.ToString(), arrPara_HIS_BA5);

                        }
                        // A single commit after the loop.
                        objBIHConn.objTrans.Commit();
                    }
                    else if (p_strTableName == "HIS_BA6")
                    {
                        // HIS_BA6 has 34 columns, copied straight by fixed position, with DBNull
                        // when a column is missing.
                        for (int i = 0; i < p_dtData.Rows.Count; i++)
                        {
                            StringBuilder sbSql = new StringBuilder();
                            sbSql.Append("insert into HIS_BA6(");
                            // The column list, the placeholders and positions 0 to 33 must stay in
                            // step.
                            sbSql.Append("FPRN,FTIMES,FFLFSBH,FFLFS,FFLCXBH,FFLCX,FFLZZBH,FFLZZ,FYJY,FYCS,FYTS,FYRQ1,FYRQ2,FQJY,FQCS,FQTS,FQRQ1,FQRQ2,FZNAME,FZJY,FZCS,FZTS,FZRQ1,FZRQ2,FHLFSBH,FHLFS,FHLFFBH,FHLFF,FQTYPE,FQT,FQN,FQM,FQALL,FQALLBH)");

                            sbSql.Append(" values (");
                            sbSql.Append("@FPRN,@FTIMES,@FFLFSBH,@FFLFS,@FFLCXBH,@FFLCX,@FFLZZBH,@FFLZZ,@FYJY,@FYCS,@FYTS,@FYRQ1,@FYRQ2,@FQJY,@FQCS,@FQTS,@FQRQ1,@FQRQ2,@FZNAME,@FZJY,@FZCS,@FZTS,@FZRQ1,@FZRQ2,@FHLFSBH,@FHLFS,@FHLFFBH,@FHLFF,@FQTYPE,@FQT,@FQN,@FQM,@FQALL,@FQALLBH)");

                            // DateTime positions 11, 12, 16, 17, 22 and 23 receive cells without
                            // conversion, as do the Decimal positions 1, 8 to 10, 13 to 15 and 19
                            // to 21.
                            SqlParameter[] arrPara_HIS_BA6 = new SqlParameter[]{
                                new SqlParameter("@FPRN", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FTIMES", SqlDbType.Decimal, 4), 
                                new SqlParameter("@FFLFSBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FFLFS", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FFLCXBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FFLCX", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FFLZZBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FFLZZ", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FYJY", SqlDbType.Decimal, 4), 
                                new SqlParameter("@FYCS", SqlDbType.Decimal, 4), 
                                new SqlParameter("@FYTS", SqlDbType.Decimal, 4), 
                                new SqlParameter("@FYRQ1", SqlDbType.DateTime), 
                                new SqlParameter("@FYRQ2", SqlDbType.DateTime), 
                                new SqlParameter("@FQJY", SqlDbType.Decimal, 4), 
                                new SqlParameter("@FQCS", SqlDbType.Decimal, 4), 
                                new SqlParameter("@FQTS", SqlDbType.Decimal, 4), 
                                new SqlParameter("@FQRQ1", SqlDbType.DateTime), 
                                new SqlParameter("@FQRQ2", SqlDbType.DateTime), 
                                new SqlParameter("@FZNAME", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FZJY", SqlDbType.Decimal, 4), 
                                new SqlParameter("@FZCS", SqlDbType.Decimal, 4), 
                                new SqlParameter("@FZTS", SqlDbType.Decimal, 4), 
                                new SqlParameter("@FZRQ1", SqlDbType.DateTime), 
                                new SqlParameter("@FZRQ2", SqlDbType.DateTime), 
                                new SqlParameter("@FHLFSBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FHLFS", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FHLFFBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FHLFF", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FQTYPE", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FQT", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FQN", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FQM", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FQALL", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FQALLBH", SqlDbType.VarChar, 20)
                            };
                            // Each assignment below writes one literal position, starting with
                            // FPRN at 0.
                            if (p_dtData.Columns.Contains("FPRN"))
                                arrPara_HIS_BA6[0].Value = p_dtData.Rows[i]["FPRN"];
                            else
                                arrPara_HIS_BA6[0].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FTIMES"))
                                arrPara_HIS_BA6[1].Value = p_dtData.Rows[i]["FTIMES"];
                            else
                                arrPara_HIS_BA6[1].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FFLFSBH"))
                                arrPara_HIS_BA6[2].Value = p_dtData.Rows[i]["FFLFSBH"];
                            else
                                arrPara_HIS_BA6[2].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FFLFS"))
                                arrPara_HIS_BA6[3].Value = p_dtData.Rows[i]["FFLFS"];
                            else
                                arrPara_HIS_BA6[3].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FFLCXBH"))
                                arrPara_HIS_BA6[4].Value = p_dtData.Rows[i]["FFLCXBH"];
                            else
                                arrPara_HIS_BA6[4].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FFLCX"))
                                arrPara_HIS_BA6[5].Value = p_dtData.Rows[i]["FFLCX"];
                            else
                                arrPara_HIS_BA6[5].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FFLZZBH"))
                                arrPara_HIS_BA6[6].Value = p_dtData.Rows[i]["FFLZZBH"];
                            else
                                arrPara_HIS_BA6[6].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FFLZZ"))
                                arrPara_HIS_BA6[7].Value = p_dtData.Rows[i]["FFLZZ"];
                            else
                                arrPara_HIS_BA6[7].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FYJY"))
                                arrPara_HIS_BA6[8].Value = p_dtData.Rows[i]["FYJY"];
                            else
                                arrPara_HIS_BA6[8].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FYCS"))
                                arrPara_HIS_BA6[9].Value = p_dtData.Rows[i]["FYCS"];
                            else
                                arrPara_HIS_BA6[9].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FYTS"))
                                arrPara_HIS_BA6[10].Value = p_dtData.Rows[i]["FYTS"];
                            else
                                arrPara_HIS_BA6[10].Value = System.DBNull.Value;
                            // Positions 11 and 12 are the first DateTime pair.
                            if (p_dtData.Columns.Contains("FYRQ1"))
                                arrPara_HIS_BA6[11].Value = p_dtData.Rows[i]["FYRQ1"];
                            else
                                arrPara_HIS_BA6[11].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FYRQ2"))
                                arrPara_HIS_BA6[12].Value = p_dtData.Rows[i]["FYRQ2"];
                            else
                                arrPara_HIS_BA6[12].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FQJY"))
                                arrPara_HIS_BA6[13].Value = p_dtData.Rows[i]["FQJY"];
                            else
                                arrPara_HIS_BA6[13].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FQCS"))
                                arrPara_HIS_BA6[14].Value = p_dtData.Rows[i]["FQCS"];
                            else
                                arrPara_HIS_BA6[14].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FQTS"))
                                arrPara_HIS_BA6[15].Value = p_dtData.Rows[i]["FQTS"];
                            else
                                arrPara_HIS_BA6[15].Value = System.DBNull.Value;
                            // Positions 16 and 17 are the second DateTime pair.
                            if (p_dtData.Columns.Contains("FQRQ1"))
                                arrPara_HIS_BA6[16].Value = p_dtData.Rows[i]["FQRQ1"];
                            else
                                arrPara_HIS_BA6[16].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FQRQ2"))
                                arrPara_HIS_BA6[17].Value = p_dtData.Rows[i]["FQRQ2"];
                            else
                                arrPara_HIS_BA6[17].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FZNAME"))
                                arrPara_HIS_BA6[18].Value = p_dtData.Rows[i]["FZNAME"];
                            else
                                arrPara_HIS_BA6[18].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FZJY"))
                                arrPara_HIS_BA6[19].Value = p_dtData.Rows[i]["FZJY"];
                            else
                                arrPara_HIS_BA6[19].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FZCS"))
                                arrPara_HIS_BA6[20].Value = p_dtData.Rows[i]["FZCS"];
                            else
                                arrPara_HIS_BA6[20].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FZTS"))
                                arrPara_HIS_BA6[21].Value = p_dtData.Rows[i]["FZTS"];
                            else
                                arrPara_HIS_BA6[21].Value = System.DBNull.Value;
                            // Positions 22 and 23 are the third DateTime pair.
                            if (p_dtData.Columns.Contains("FZRQ1"))
                                arrPara_HIS_BA6[22].Value = p_dtData.Rows[i]["FZRQ1"];
                            else
                                arrPara_HIS_BA6[22].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FZRQ2"))
                                arrPara_HIS_BA6[23].Value = p_dtData.Rows[i]["FZRQ2"];
                            else
                                arrPara_HIS_BA6[23].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FHLFSBH"))
                                arrPara_HIS_BA6[24].Value = p_dtData.Rows[i]["FHLFSBH"];
                            else
                                arrPara_HIS_BA6[24].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FHLFS"))
                                arrPara_HIS_BA6[25].Value = p_dtData.Rows[i]["FHLFS"];
                            else
                                arrPara_HIS_BA6[25].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FHLFFBH"))
                                arrPara_HIS_BA6[26].Value = p_dtData.Rows[i]["FHLFFBH"];
                            else
                                arrPara_HIS_BA6[26].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FHLFF"))
                                arrPara_HIS_BA6[27].Value = p_dtData.Rows[i]["FHLFF"];
                            else
                                arrPara_HIS_BA6[27].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FQTYPE"))
                                arrPara_HIS_BA6[28].Value = p_dtData.Rows[i]["FQTYPE"];
                            else
                                arrPara_HIS_BA6[28].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FQT"))
                                arrPara_HIS_BA6[29].Value = p_dtData.Rows[i]["FQT"];
                            else
                                arrPara_HIS_BA6[29].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FQN"))
                                arrPara_HIS_BA6[30].Value = p_dtData.Rows[i]["FQN"];
                            else
                                arrPara_HIS_BA6[30].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FQM"))
                                arrPara_HIS_BA6[31].Value = p_dtData.Rows[i]["FQM"];
                            else
                                arrPara_HIS_BA6[31].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FQALL"))
                                arrPara_HIS_BA6[32].Value = p_dtData.Rows[i]["FQALL"];
                            else
                                arrPara_HIS_BA6[32].Value = System.DBNull.Value;
                            // Position 33, the last entry of the array.
                            if (p_dtData.Columns.Contains("FQALLBH"))
                                arrPara_HIS_BA6[33].Value = p_dtData.Rows[i]["FQALLBH"];
                            else
                                arrPara_HIS_BA6[33].Value = System.DBNull.Value;

                            // Log line written before the insert.
                            StringBuilder strBul = new StringBuilder();
                            foreach (SqlParameter sqlItem in arrPara_HIS_BA6)
                            {
                                strBul.Append(sqlItem.ParameterName + "='" + sqlItem.Value.ToString() + "',");
                            }
                            new clsLogText().LogError("上传数据：HIS_BA6：\r\n" + strBul.ToString());

                            // The result is not checked.
                            lngRes = objBIHConn.m_lngExecuteNonQueryWithParm(sbSql.ToString(), arrPara_HIS_BA6);

                        }
                        // A single commit after the loop.
                        objBIHConn.objTrans.Commit();
                    }
                    else if (p_strTableName == "HIS_BA7")
                    {
                        // HIS_BA7 has eight columns, copied straight, with DBNull when a column is
                        // missing.
                        for (int i = 0; i < p_dtData.Rows.Count; i++)
                        {
                            StringBuilder sbSql = new StringBuilder();
                            sbSql.Append("insert into HIS_BA7(");
                            sbSql.Append("FPRN,FTIMES,FHLRQ1,FHLRQ2,FHLDRUG,FHLPROC,FHLLXBH,FHLLX)");

                            sbSql.Append(" values (");
                            sbSql.Append("@FPRN,@FTIMES,@FHLRQ1,@FHLRQ2,@FHLDRUG,@FHLPROC,@FHLLXBH,@FHLLX)");


                            // Positions 2 and 3 are DateTime parameters, filled raw from FHLRQ1
                            // and FHLRQ2.
                            SqlParameter[] arrPara_HIS_BA7 = new SqlParameter[]{
                                new SqlParameter("@FPRN", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FTIMES", SqlDbType.Decimal, 4), 
                                new SqlParameter("@FHLRQ1", SqlDbType.DateTime), 
                                new SqlParameter("@FHLRQ2", SqlDbType.DateTime), 
                                new SqlParameter("@FHLDRUG", SqlDbType.VarChar, 200), 
                                new SqlParameter("@FHLPROC", SqlDbType.VarChar, 40), 
                                new SqlParameter("@FHLLXBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FHLLX", SqlDbType.VarChar, 20)
                            };
                            if (p_dtData.Columns.Contains("FPRN"))
                                arrPara_HIS_BA7[0].Value = p_dtData.Rows[i]["FPRN"];
                            else
                                arrPara_HIS_BA7[0].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FTIMES"))
                                arrPara_HIS_BA7[1].Value = p_dtData.Rows[i]["FTIMES"];
                            else
                                arrPara_HIS_BA7[1].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FHLRQ1"))
                                arrPara_HIS_BA7[2].Value = p_dtData.Rows[i]["FHLRQ1"];
                            else
                                arrPara_HIS_BA7[2].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FHLRQ2"))
                                arrPara_HIS_BA7[3].Value = p_dtData.Rows[i]["FHLRQ2"];
                            else
                                arrPara_HIS_BA7[3].Value = System.DBNull.Value;
                            // Position 4, sent as stored to a VarChar(200) parameter.
                            if (p_dtData.Columns.Contains("FHLDRUG"))
                                arrPara_HIS_BA7[4].Value = p_dtData.Rows[i]["FHLDRUG"];
                            else
                                arrPara_HIS_BA7[4].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FHLPROC"))
                                arrPara_HIS_BA7[5].Value = p_dtData.Rows[i]["FHLPROC"];
                            else
                                arrPara_HIS_BA7[5].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FHLLXBH"))
                                arrPara_HIS_BA7[6].Value = p_dtData.Rows[i]["FHLLXBH"];
                            else
                                arrPara_HIS_BA7[6].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FHLLX"))
                                arrPara_HIS_BA7[7].Value = p_dtData.Rows[i]["FHLLX"];
                            else
                                arrPara_HIS_BA7[7].Value = System.DBNull.Value;

                            // Log line written before the insert.
                            StringBuilder strBul = new StringBuilder();
                            foreach (SqlParameter sqlItem in arrPara_HIS_BA7)
                            {
                                strBul.Append(sqlItem.ParameterName + "='" + sqlItem.Value.ToString() + "',");
                            }
                            new clsLogText().LogError("上传数据：HIS_BA7：\r\n" + strBul.ToString());

                            // The result is not checked.
                            lngRes = objBIHConn.m_lngExecuteNonQueryWithParm(sbSql.ToString(), arrPara_HIS_BA7);

                        }
                        // A single commit after the loop.
                        objBIHConn.objTrans.Commit();
                    }
                    else if (p_strTableName == "HIS_BA8")
                    {
                        // HIS_BA8 differs from the branches above: it writes no log line and calls
                        // Commit inside the row loop instead of once after it.
                        for (int i = 0; i < p_dtData.Rows.Count; i++)
                        {
                            StringBuilder sbSql = new StringBuilder();
                            sbSql.Append("insert into HIS_BA8(");
                            // 53 columns; the list, the placeholders and positions 0 to 52 must
                            // stay in step.
                            sbSql.Append("FPRN,FTIMES,FXXH,FRYRESOURCEBH,FRYRESOURCE,FWYZDBH,FWYZD,FCYFSBH,FCYFS,FZLLBBH,FZLLB,FZZZYBH,FZZZY,FMZZDZBBH,FMZZDZB,FMZZDZZBH,FMZZDZZ,FRYZDZBBH,FRYZDZB,FRYZDZZBH,FRYZDZZ,FPHBH,FMZCYBH,FMZCY,FRYCYBH,FRYCY,FQJFFBH,FQJFF,FIFWZBH,FIFWZ,FIFJZBH,FIFJZ,FIFYNBH,FIFYN,FSWYYBH,FSWYY,FSWDATE,FSWHOUR,FSWMINUTE,FKYBLBH,FKYBL,FMZZYZDBH,FMZZYZD,FSSLCLJBH,FSSLCLJ,FSYJGZJBH,FSYJGZJ,FSYZYSBBH,FSYZYSB,FSYZYJSBH,FSYZYJS,FBZSHBH,FBZSH)");

                            sbSql.Append(" values (");
                            sbSql.Append("@FPRN,@FTIMES,@FXXH,@FRYRESOURCEBH,@FRYRESOURCE,@FWYZDBH,@FWYZD,@FCYFSBH,@FCYFS,@FZLLBBH,@FZLLB,@FZZZYBH,@FZZZY,@FMZZDZBBH,@FMZZDZB,@FMZZDZZBH,@FMZZDZZ,@FRYZDZBBH,@FRYZDZB,@FRYZDZZBH,@FRYZDZZ,@FPHBH,@FMZCYBH,@FMZCY,@FRYCYBH,@FRYCY,@FQJFFBH,@FQJFF,@FIFWZBH,@FIFWZ,@FIFJZBH,@FIFJZ,@FIFYNBH,@FIFYN,@FSWYYBH,@FSWYY,@FSWDATE,@FSWHOUR,@FSWMINUTE,@FKYBLBH,@FKYBL,@FMZZYZDBH,@FMZZYZD,@FSSLCLJBH,@FSSLCLJ,@FSYJGZJBH,@FSYJGZJ,@FSYZYSBBH,@FSYZYSB,@FSYZYJSBH,@FSYZYJS,@FBZSHBH,@FBZSH)");


                            // Position 36, FSWDATE, is the only DateTime. FSWHOUR and FSWMINUTE
                            // are separate VarChar(10) values copied from their own columns, not
                            // split from FSWDATE.
                            SqlParameter[] arrPara_HIS_BA8 = new SqlParameter[]{
                                new SqlParameter("@FPRN", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FTIMES", SqlDbType.Decimal, 4), 
                                new SqlParameter("@FXXH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FRYRESOURCEBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FRYRESOURCE", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FWYZDBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FWYZD", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FCYFSBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FCYFS", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FZLLBBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FZLLB", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FZZZYBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FZZZY", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FMZZDZBBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FMZZDZB", SqlDbType.VarChar, 100), 
                                new SqlParameter("@FMZZDZZBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FMZZDZZ", SqlDbType.VarChar, 100), 
                                new SqlParameter("@FRYZDZBBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FRYZDZB", SqlDbType.VarChar, 100), 
                                new SqlParameter("@FRYZDZZBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FRYZDZZ", SqlDbType.VarChar, 100), 
                                new SqlParameter("@FPHBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FMZCYBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FMZCY", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FRYCYBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FRYCY", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FQJFFBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FQJFF", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FIFWZBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FIFWZ", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FIFJZBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FIFJZ", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FIFYNBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FIFYN", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FSWYYBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FSWYY", SqlDbType.VarChar, 100), 
                                new SqlParameter("@FSWDATE", SqlDbType.DateTime), 
                                new SqlParameter("@FSWHOUR", SqlDbType.VarChar, 10), 
                                new SqlParameter("@FSWMINUTE", SqlDbType.VarChar, 10), 
                                new SqlParameter("@FKYBLBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FKYBL", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FMZZYZDBH", SqlDbType.VarChar, 30), 
                                new SqlParameter("@FMZZYZD", SqlDbType.VarChar, 200), 
                                new SqlParameter("@FSSLCLJBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FSSLCLJ", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FSYJGZJBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FSYJGZJ", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FSYZYSBBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FSYZYSB", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FSYZYJSBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FSYZYJS", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FBZSHBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FBZSH", SqlDbType.VarChar, 20)
                            };
                            // Straight copies by literal position, with DBNull for any missing
                            // column; nothing in this table is converted or derived.
                            if (p_dtData.Columns.Contains("FPRN"))
                                arrPara_HIS_BA8[0].Value = p_dtData.Rows[i]["FPRN"];
                            else
                                arrPara_HIS_BA8[0].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FTIMES"))
                                arrPara_HIS_BA8[1].Value = p_dtData.Rows[i]["FTIMES"];
                            else
                                arrPara_HIS_BA8[1].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FXXH"))
                                arrPara_HIS_BA8[2].Value = p_dtData.Rows[i]["FXXH"];
                            else
                                arrPara_HIS_BA8[2].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FRYRESOURCEBH"))
                                arrPara_HIS_BA8[3].Value = p_dtData.Rows[i]["FRYRESOURCEBH"];
                            else
                                arrPara_HIS_BA8[3].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FRYRESOURCE"))
                                arrPara_HIS_BA8[4].Value = p_dtData.Rows[i]["FRYRESOURCE"];
                            else
                                arrPara_HIS_BA8[4].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FWYZDBH"))
                                arrPara_HIS_BA8[5].Value = p_dtData.Rows[i]["FWYZDBH"];
                            else
                                arrPara_HIS_BA8[5].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FWYZD"))
                                arrPara_HIS_BA8[6].Value = p_dtData.Rows[i]["FWYZD"];
                            else
                                arrPara_HIS_BA8[6].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FCYFSBH"))
                                arrPara_HIS_BA8[7].Value = p_dtData.Rows[i]["FCYFSBH"];
                            else
                                arrPara_HIS_BA8[7].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FCYFS"))
                                arrPara_HIS_BA8[8].Value = p_dtData.Rows[i]["FCYFS"];
                            else
                                arrPara_HIS_BA8[8].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FZLLBBH"))
                                arrPara_HIS_BA8[9].Value = p_dtData.Rows[i]["FZLLBBH"];
                            else
                                arrPara_HIS_BA8[9].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FZLLB"))
                                arrPara_HIS_BA8[10].Value = p_dtData.Rows[i]["FZLLB"];
                            else
                                arrPara_HIS_BA8[10].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FZZZYBH"))
                                arrPara_HIS_BA8[11].Value = p_dtData.Rows[i]["FZZZYBH"];
                            else
                                arrPara_HIS_BA8[11].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FZZZY"))
                                arrPara_HIS_BA8[12].Value = p_dtData.Rows[i]["FZZZY"];
                            else
                                arrPara_HIS_BA8[12].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FMZZDZBBH"))
                                arrPara_HIS_BA8[13].Value = p_dtData.Rows[i]["FMZZDZBBH"];
                            else
                                arrPara_HIS_BA8[13].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FMZZDZB"))
                                arrPara_HIS_BA8[14].Value = p_dtData.Rows[i]["FMZZDZB"];
                            else
                                arrPara_HIS_BA8[14].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FMZZDZZBH"))
                                arrPara_HIS_BA8[15].Value = p_dtData.Rows[i]["FMZZDZZBH"];
                            else
                                arrPara_HIS_BA8[15].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FMZZDZZ"))
                                arrPara_HIS_BA8[16].Value = p_dtData.Rows[i]["FMZZDZZ"];
                            else
                                arrPara_HIS_BA8[16].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FRYZDZBBH"))
                                arrPara_HIS_BA8[17].Value = p_dtData.Rows[i]["FRYZDZBBH"];
                            else
                                arrPara_HIS_BA8[17].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FRYZDZB"))
                                arrPara_HIS_BA8[18].Value = p_dtData.Rows[i]["FRYZDZB"];
                            else
                                arrPara_HIS_BA8[18].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FRYZDZZBH"))
                                arrPara_HIS_BA8[19].Value = p_dtData.Rows[i]["FRYZDZZBH"];
                            else
                                arrPara_HIS_BA8[19].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FRYZDZZ"))
                                arrPara_HIS_BA8[20].Value = p_dtData.Rows[i]["FRYZDZZ"];
                            else
                                arrPara_HIS_BA8[20].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FPHBH"))
                                arrPara_HIS_BA8[21].Value = p_dtData.Rows[i]["FPHBH"];
                            else
                                arrPara_HIS_BA8[21].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FMZCYBH"))
                                arrPara_HIS_BA8[22].Value = p_dtData.Rows[i]["FMZCYBH"];
                            else
                                arrPara_HIS_BA8[22].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FMZCY"))
                                arrPara_HIS_BA8[23].Value = p_dtData.Rows[i]["FMZCY"];
                            else
                                arrPara_HIS_BA8[23].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FRYCYBH"))
                                arrPara_HIS_BA8[24].Value = p_dtData.Rows[i]["FRYCYBH"];
                            else
                                arrPara_HIS_BA8[24].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FRYCY"))
                                arrPara_HIS_BA8[25].Value = p_dtData.Rows[i]["FRYCY"];
                            else
                                arrPara_HIS_BA8[25].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FQJFFBH"))
                                arrPara_HIS_BA8[26].Value = p_dtData.Rows[i]["FQJFFBH"];
                            else
                                arrPara_HIS_BA8[26].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FQJFF"))
                                arrPara_HIS_BA8[27].Value = p_dtData.Rows[i]["FQJFF"];
                            else
                                arrPara_HIS_BA8[27].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FIFWZBH"))
                                arrPara_HIS_BA8[28].Value = p_dtData.Rows[i]["FIFWZBH"];
                            else
                                arrPara_HIS_BA8[28].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FIFWZ"))
                                arrPara_HIS_BA8[29].Value = p_dtData.Rows[i]["FIFWZ"];
                            else
                                arrPara_HIS_BA8[29].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FIFJZBH"))
                                arrPara_HIS_BA8[30].Value = p_dtData.Rows[i]["FIFJZBH"];
                            else
                                arrPara_HIS_BA8[30].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FIFJZ"))
                                arrPara_HIS_BA8[31].Value = p_dtData.Rows[i]["FIFJZ"];
                            else
                                arrPara_HIS_BA8[31].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FIFYNBH"))
                                arrPara_HIS_BA8[32].Value = p_dtData.Rows[i]["FIFYNBH"];
                            else
                                arrPara_HIS_BA8[32].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FIFYN"))
                                arrPara_HIS_BA8[33].Value = p_dtData.Rows[i]["FIFYN"];
                            else
                                arrPara_HIS_BA8[33].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FSWYYBH"))
                                arrPara_HIS_BA8[34].Value = p_dtData.Rows[i]["FSWYYBH"];
                            else
                                arrPara_HIS_BA8[34].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FSWYY"))
                                arrPara_HIS_BA8[35].Value = p_dtData.Rows[i]["FSWYY"];
                            else
                                arrPara_HIS_BA8[35].Value = System.DBNull.Value;
                            // Position 36 goes raw to the DateTime parameter.
                            if (p_dtData.Columns.Contains("FSWDATE"))
                                arrPara_HIS_BA8[36].Value = p_dtData.Rows[i]["FSWDATE"];
                            else
                                arrPara_HIS_BA8[36].Value = System.DBNull.Value;
                            // Positions 37 and 38 are copied as stored and are not checked against
                            // position 36.
                            if (p_dtData.Columns.Contains("FSWHOUR"))
                                arrPara_HIS_BA8[37].Value = p_dtData.Rows[i]["FSWHOUR"];
                            else
                                arrPara_HIS_BA8[37].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FSWMINUTE"))
                                arrPara_HIS_BA8[38].Value = p_dtData.Rows[i]["FSWMINUTE"];
                            else
                                arrPara_HIS_BA8[38].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FKYBLBH"))
                                arrPara_HIS_BA8[39].Value = p_dtData.Rows[i]["FKYBLBH"];
                            else
                                arrPara_HIS_BA8[39].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FKYBL"))
                                arrPara_HIS_BA8[40].Value = p_dtData.Rows[i]["FKYBL"];
                            else
                                arrPara_HIS_BA8[40].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FMZZYZDBH"))
                                arrPara_HIS_BA8[41].Value = p_dtData.Rows[i]["FMZZYZDBH"];
                            else
                                arrPara_HIS_BA8[41].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FMZZYZD"))
                                arrPara_HIS_BA8[42].Value = p_dtData.Rows[i]["FMZZYZD"];
                            else
                                arrPara_HIS_BA8[42].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FSSLCLJBH"))
                                arrPara_HIS_BA8[43].Value = p_dtData.Rows[i]["FSSLCLJBH"];
                            else
                                arrPara_HIS_BA8[43].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FSSLCLJ"))
                                arrPara_HIS_BA8[44].Value = p_dtData.Rows[i]["FSSLCLJ"];
                            else
                                arrPara_HIS_BA8[44].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FSYJGZJBH"))
                                arrPara_HIS_BA8[45].Value = p_dtData.Rows[i]["FSYJGZJBH"];
                            else
                                arrPara_HIS_BA8[45].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FSYJGZJ"))
                                arrPara_HIS_BA8[46].Value = p_dtData.Rows[i]["FSYJGZJ"];
                            else
                                arrPara_HIS_BA8[46].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FSYZYSBBH"))
                                arrPara_HIS_BA8[47].Value = p_dtData.Rows[i]["FSYZYSBBH"];
                            else
                                arrPara_HIS_BA8[47].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FSYZYSB"))
                                arrPara_HIS_BA8[48].Value = p_dtData.Rows[i]["FSYZYSB"];
                            else
                                arrPara_HIS_BA8[48].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FSYZYJSBH"))
                                arrPara_HIS_BA8[49].Value = p_dtData.Rows[i]["FSYZYJSBH"];
                            else
                                arrPara_HIS_BA8[49].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FSYZYJS"))
                                arrPara_HIS_BA8[50].Value = p_dtData.Rows[i]["FSYZYJS"];
                            else
                                arrPara_HIS_BA8[50].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FBZSHBH"))
                                arrPara_HIS_BA8[51].Value = p_dtData.Rows[i]["FBZSHBH"];
                            else
                                arrPara_HIS_BA8[51].Value = System.DBNull.Value;
                            // Position 52, the last entry of the array.
                            if (p_dtData.Columns.Contains("FBZSH"))
                                arrPara_HIS_BA8[52].Value = p_dtData.Rows[i]["FBZSH"];
                            else
                                arrPara_HIS_BA8[52].Value = System.DBNull.Value;

                            // Executed without a preceding log line; the result is not checked.
                            lngRes = objBIHConn.m_lngExecuteNonQueryWithParm(sbSql.ToString(), arrPara_HIS_BA8);

                            // Commit is called after each row here.
                            objBIHConn.objTrans.Commit();
                        }
                    }
                    else if (p_strTableName == "HIS_BA9")
                    {
                        // HIS_BA9 follows the HIS_BA8 shape: no log line and a Commit call inside
                        // the loop.
                        for (int i = 0; i < p_dtData.Rows.Count; i++)
                        {
                            StringBuilder sbSql = new StringBuilder();
                            sbSql.Append("insert into HIS_BA9(");
                            // Eleven columns; the list, the placeholders and positions 0 to 10
                            // must stay in step.
                            sbSql.Append("FPRN,FTIMES,FZDLX,FICDM,FFJICDM,FFJJBNAME,FFJZLJGBH,FFJZLJG,FPX,FFRYBQBH,FFRYBQ)");

                            sbSql.Append(" values (");
                            sbSql.Append("@FPRN,@FTIMES,@FZDLX,@FICDM,@FFJICDM,@FFJJBNAME,@FFJZLJGBH,@FFJZLJG,@FPX,@FFRYBQBH,@FFRYBQ)");


                            // Position 8, FPX, is a BigInt, and FTIMES at position 1 is the only
                            // Decimal.
                            SqlParameter[] arrPara_HIS_BA9 = new SqlParameter[]{
                                new SqlParameter("@FPRN", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FTIMES", SqlDbType.Decimal, 4), 
                                new SqlParameter("@FZDLX", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FICDM", SqlDbType.VarChar, 30), 
                                new SqlParameter("@FFJICDM", SqlDbType.VarChar, 30), 
                                new SqlParameter("@FFJJBNAME", SqlDbType.VarChar, 200), 
                                new SqlParameter("@FFJZLJGBH", SqlDbType.VarChar, 30), 
                                new SqlParameter("@FFJZLJG", SqlDbType.VarChar, 30), 
                                new SqlParameter("@FPX", SqlDbType.BigInt, 8), 
                                new SqlParameter("@FFRYBQBH", SqlDbType.VarChar, 20), 
                                new SqlParameter("@FFRYBQ", SqlDbType.VarChar, 20)
                            };
                            // Straight copies by literal position, with DBNull when a column is
                            // missing.
                            if (p_dtData.Columns.Contains("FPRN"))
                                arrPara_HIS_BA9[0].Value = p_dtData.Rows[i]["FPRN"];
                            else
                                arrPara_HIS_BA9[0].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FTIMES"))
                                arrPara_HIS_BA9[1].Value = p_dtData.Rows[i]["FTIMES"];
                            else
                                arrPara_HIS_BA9[1].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FZDLX"))
                                arrPara_HIS_BA9[2].Value = p_dtData.Rows[i]["FZDLX"];
                            else
                                arrPara_HIS_BA9[2].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FICDM"))
                                arrPara_HIS_BA9[3].Value = p_dtData.Rows[i]["FICDM"];
                            else
                                arrPara_HIS_BA9[3].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FFJICDM"))
                                arrPara_HIS_BA9[4].Value = p_dtData.Rows[i]["FFJICDM"];
                            else
                                arrPara_HIS_BA9[4].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FFJJBNAME"))
                                arrPara_HIS_BA9[5].Value = p_dtData.Rows[i]["FFJJBNAME"];
                            else
                                arrPara_HIS_BA9[5].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FFJZLJGBH"))
                                arrPara_HIS_BA9[6].Value = p_dtData.Rows[i]["FFJZLJGBH"];
                            else
                                arrPara_HIS_BA9[6].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FFJZLJG"))
                                arrPara_HIS_BA9[7].Value = p_dtData.Rows[i]["FFJZLJG"];
                            else
                                arrPara_HIS_BA9[7].Value = System.DBNull.Value;
                            // Position 8 receives the cell raw on the BigInt parameter.
                            if (p_dtData.Columns.Contains("FPX"))
                                arrPara_HIS_BA9[8].Value = p_dtData.Rows[i]["FPX"];
                            else
                                arrPara_HIS_BA9[8].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FFRYBQBH"))
                                arrPara_HIS_BA9[9].Value = p_dtData.Rows[i]["FFRYBQBH"];
                            else
                                arrPara_HIS_BA9[9].Value = System.DBNull.Value;
                            if (p_dtData.Columns.Contains("FFRYBQ"))
                                arrPara_HIS_BA9[10].Value = p_dtData.Rows[i]["FFRYBQ"];
                            else
                                arrPara_HIS_BA9[10].Value = System.DBNull.Value;

                            // The result is not checked, and no log line precedes the insert.
                            lngRes = objBIHConn.m_lngExecuteNonQueryWithParm(sbSql.ToString(), arrPara_HIS_BA9);

                            // Commit is called per row, as in HIS_BA8.
                            objBIHConn.objTrans.Commit();
                        }
                    }
                    // Reached after any branch, or after none when the table name matched nothing,
                    // as long as no exception occurred. It replaces the last insert result with 1,
                    // so a caller sees 1 even when some HIS_BA1 rows returned non-positive results
                    // and were left out of listID.
                    lngRes = 1;
                }

                #endregion
            }
            catch (Exception err)
            {
                // Undoes every insert of this call that has not yet been committed (none when the open failed).
                objBIHConn.objTrans?.Rollback();
                // Shows the message and stack trace through UtilTools.ShowWarn before logging, so
                // a failure is both displayed and written. lngRes is not reset here and is
                // returned as it stood when the exception was thrown.
                UtilTools.ShowWarn(err.Message + "\r\n" + err.StackTrace);
                clsLogText objLog = new clsLogText();
                // A fresh clsLogText records the exception object itself, separately from the
                // per-row value logs written earlier.
                objLog.LogError(err);
            }
            finally
            {
                // Runs on success and failure alike, after the commit or rollback, and releases
                // the one connection the whole call used.
                objBIHConn.Close();
            }

            // -1 means nothing ran or the failure came before the first insert, 1 means the run
            // finished, and any other value is the result of the last insert before an exception.
            return lngRes;
        }

    }
}
