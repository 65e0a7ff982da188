/*
 * Maintains a two-level code repository: keys in RepositoryKey and their detail entries in
 * RepositoryDetail, with each row scoped to the current hjalriria ID read from clsGlobalValueTool.
 * The read and save methods build SQL text and check any ID with m_blnIsNumericID before putting
 * it into a statement. They hand the SQL to a service proxy created per call: reads go through the
 * proxy's m_lngGetMaxID with a DataTable filled by reference, and writes go through
 * m_lngSaveIllnessSymptom. Before an insert, the private m_lngGetMaxID supplies the next number,
 * taken from the maximum over the whole table. Rejected input yields -1 without running any SQL.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Pub.DictionaryTool.Gui
{
    /// <summary>
    /// 知识库编码维护类
    /// </summary>
    public class clsRepositoryMaintenanceDomain
    {

        /// <summary>
        /// Holds no state; each method reads the current hjalriria ID from clsGlobalValueTool when
        /// it runs.
        /// </summary>
        public clsRepositoryMaintenanceDomain()
        {
        }


        /// <summary>
        /// 获取知识库主键信息
        /// </summary>
        /// <param name="p_strID">知识库主键ID</param>
        /// <param name="dtRecords">返回数据集</param>
        /// <returns></returns>
        public long m_lngGetRepositoryKeyData(string p_strID, ref DataTable dtRecords)
        {
			// A null p_strID and a blank one both list every key of the current hjalriria, ordered
			// by name; any other value must parse as a number.
			string strSql = "";

            // Null is handled before any Trim call. The later branch runs only while strSql is
            // still empty, which means p_strID is not null, so Trim there never sees a null.
            if (p_strID == null)
            {
                strSql = "select ID,Key_Name from RepositoryKey where hjalririaid_chr = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR + "' order by key_name";
            }

            Inf_clsIllnessSymptomServ objSvc = clsServiceProxyFactory.Create<Inf_clsIllnessSymptomServ>();

            if (strSql.Trim().Length == 0)
            {
                if (p_strID.Trim().Length == 0)
                {
                    strSql = "select ID,Key_Name from RepositoryKey where hjalririaid_chr = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR + "' order by key_name";
                }
                else
                {
                    // Non-numeric input returns -1 before the ID is concatenated into the where
                    // clause. TryParse also admits surrounding spaces and a sign, so " 12" passes
                    // and goes into the SQL as is.
                    if (!m_blnIsNumericID(p_strID))
                    {
                        return -1;
                    }
                    strSql = "select ID,Key_Name from RepositoryKey where id=" + p_strID + " and hjalririaid_chr = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR + "' order by key_name";
                }
            }

            // The SQL is handed to the proxy together with dtRecords, and that call's return value
            // becomes this method's result.
            return objSvc.m_lngGetMaxID(strSql, ref dtRecords);
        }

        /// <summary>
        /// 获取知识库明细信息
        /// </summary>
        /// <param name="p_strID">知识库主建ID</param>
        /// <param name="dtRecords">返回数据集</param>
        /// <returns></returns>
        public long m_lngGetRepositoryDetailData(string p_strID, ref DataTable dtRecords)
        {
			string strSql = "";

            // Unlike the key lookup, there is no list-all case here: null, blank and non-numeric
            // IDs all give -1, so details are only read for one key at a time.
            if (p_strID == null)
            {
                return -1;
            }

            Inf_clsIllnessSymptomServ objSvc = clsServiceProxyFactory.Create<Inf_clsIllnessSymptomServ>();

            if (p_strID.Trim().Length == 0 || !m_blnIsNumericID(p_strID))
            {
                return -1;
            }

                // The id column of RepositoryDetail holds the owning key's ID, so this returns
                // every detail row of that key in the current hjalriria, sorted by detail name.
                strSql = "select ID,KeyDetail_No,KeyDetail_Name from RepositoryDetail where id=" + p_strID + " and hjalririaid_chr = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR + "' order by KeyDetail_Name";            
                
            return objSvc.m_lngGetMaxID(strSql, ref dtRecords);
        }

        /// <summary>
        /// 保存知识库主键
        /// </summary>
        /// <param name="p_strID">知识库主键ID</param>
        /// <param name="p_strKey_Name">知识库名称</param>
        /// <param name="p_intType">0-新增，1-修改，2-删除</param>
        /// <returns>返回Long型整数</returns>
        public long m_lngSaveRepositoryKeyData(string p_strID, string p_strKey_Name, int p_intType)
        {
			string strSql = "";
            long lngKeyNo = 0;
            long lngSave = 0;

            Inf_clsIllnessSymptomServ objSvc = clsServiceProxyFactory.Create<Inf_clsIllnessSymptomServ>();

            // Type 0 returns the new key ID, types 1 and 2 return the proxy's save result, and any
            // other type runs nothing and returns 0.
            switch (p_intType)
            {
                case 0: // Insert
                    if (p_strKey_Name == null)
                    {
                        return -1;
                    }
                    if (p_strKey_Name.Trim().Length == 0)
                    {
                        return -1;
                    }                    
                    // The new ID is the largest ID in the whole table plus one, with no hjalriria
                    // filter. An empty table gives 0.
                    lngKeyNo = m_lngGetMaxID(0);
                    // Single quotes in the name are doubled, so a name such as a'b is stored
                    // literally. The name is stored untrimmed even though an all-blank one is
                    // rejected.
                    strSql = "insert into RepositoryKey (id,Key_Name,hjalririaid_chr) values (" + lngKeyNo.ToString() + ",'" + p_strKey_Name.Replace("'", "''") + "','" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR + "')";
                    // The caller receives the computed ID rather than the proxy's result; for
                    // example, a largest existing ID of 7 gives 8.
                    objSvc.m_lngSaveIllnessSymptom(strSql);
                    lngSave = lngKeyNo;
                    break;

                case 1: // Update
                    if ((p_strID == null) || (p_strKey_Name == null))
                    {
                        return -1;
                    }
                    // The ID must be non-blank and numeric, and the new name must be non-blank,
                    // before the update is built.
                    if ((p_strID.Trim().Length == 0) || (p_strKey_Name.Trim().Length == 0) || !m_blnIsNumericID(p_strID))
                    {
                        return -1;
                    } 
                    // The hjalriria filter limits the update to the current hjalriria's row, so an
                    // ID that belongs to another one matches nothing.
                    strSql = "update RepositoryKey set Key_Name='" + p_strKey_Name.Replace("'", "''") + "' where id=" + p_strID + " and hjalririaid_chr = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR + "'";
                    lngSave = objSvc.m_lngSaveIllnessSymptom(strSql);
                    break;

                case 2: // Delete
                    if (p_strID == null)
                    {
                        return -1;
                    }
                    if (p_strID.Trim().Length == 0 || !m_blnIsNumericID(p_strID))
                    {
                        return -1;
                    }
                    // Only the key row is deleted; this statement does not touch rows in
                    // RepositoryDetail that carry this ID.
                    strSql = "delete from RepositoryKey where id=" + p_strID + " and hjalririaid_chr = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR + "'";
                    lngSave = objSvc.m_lngSaveIllnessSymptom(strSql);
             
                    break;
                default:
                    break;
            }

            return lngSave;
        }

        /// <summary>
        /// 保存知识库明细
        /// </summary>
        /// <param name="p_strID">知识库主键ID</param>
        /// <param name="p_strKeyDetail_No">知识库明细的编码</param>
        /// <param name="p_strKeyDetail_Name">知识库明细名称</param>
        /// <param name="p_intType">0-新增，1-修改，2-删除</param>
        /// <returns>返回Long型整数</returns>
        public long m_lngSaveRepositoryDetailData(string p_strID, string p_strKeyDetail_No, string p_strKeyDetail_Name, int p_intType)
        {
			string strSql = "";
            long lngDetailNo = 0;
            long lngSave = 0;

            // The owning key ID is checked for every type, including unknown ones, so a bad ID
            // returns -1 even when nothing would run.
            if (p_strID == null)
            {
                return -1;
            }
            if (p_strID.Trim().Length == 0 || !m_blnIsNumericID(p_strID))
            {
                return -1;
            }

            Inf_clsIllnessSymptomServ objSvc = clsServiceProxyFactory.Create<Inf_clsIllnessSymptomServ>();


            switch (p_intType)
            {
                case 0: // Insert
                    if (p_strKeyDetail_Name == null)
                    {
                        return -1;
                    }
                    if (p_strKeyDetail_Name.Trim().Length == 0)
                    {
                        return -1;
                    }                    
                    // Detail numbers come from the maximum KeyDetail_No across all of
                    // RepositoryDetail, not within this key. For example, if key 3 has details 1
                    // and 2 and key 5 has 9, the next detail of key 3 gets 10.
                    lngDetailNo = m_lngGetMaxID(1);
                    // The key ID goes in unquoted, which the numeric check above permits. The new
                    // detail number is returned in place of the proxy's result.
                    strSql = "insert into RepositoryDetail (id,KeyDetail_No,KeyDetail_Name,hjalririaid_chr ) values (" + p_strID + "," + lngDetailNo.ToString() + ",'" + p_strKeyDetail_Name.Replace("'", "''") + "','" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR + "')";
                    objSvc.m_lngSaveIllnessSymptom(strSql);
                    lngSave = lngDetailNo;
                    break;

                case 1: // Update
                    // Update and delete address a detail by the pair of key ID and KeyDetail_No,
                    // so KeyDetail_No must be present and numeric; the same number under another
                    // key is left alone.
                    if ((p_strKeyDetail_No == null) || (p_strKeyDetail_Name == null))
                    {
                        return -1;
                    }
                    if ((p_strKeyDetail_No.Trim().Length == 0) || (p_strKeyDetail_Name.Trim().Length == 0) || !m_blnIsNumericID(p_strKeyDetail_No))
                    {
                        return -1;
                    } 
                    strSql = "update RepositoryDetail set KeyDetail_Name='" + p_strKeyDetail_Name.Replace("'", "''") + "' where id=" + p_strID + " and KeyDetail_No=" + p_strKeyDetail_No + " and hjalririaid_chr = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR + "'";

                    lngSave = objSvc.m_lngSaveIllnessSymptom(strSql);
                    break;

                // Removes a single detail row; the key row stays.
                case 2:
                    if (p_strKeyDetail_No == null)
                    {
                        return -1;
                    }
                    if (p_strKeyDetail_No.Trim().Length == 0 || !m_blnIsNumericID(p_strKeyDetail_No))
                    {
                        return -1;
                    }
                    strSql = "delete from RepositoryDetail where id=" + p_strID + " and KeyDetail_No=" + p_strKeyDetail_No + " and hjalririaid_chr = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR + "'";
                    lngSave = objSvc.m_lngSaveIllnessSymptom(strSql);

                    break;
                default:
                    break;
            }

            return lngSave;
        }

        /// <summary>
        /// 获取知识库当前的最大主键值
        /// </summary>
        /// <param name="p_intType">0-从知识主表中找最大的主建值，1-从知识明细表中找最大的主建值</param>
        /// <returns>返回最大的主键编码值</returns>
        private long m_lngGetMaxID(int p_intType)
        {
            DataTable dtRecords = null;

            long lngMaxID = 0;

			string strSql = "";
            // Type 0 reads RepositoryKey.ID and type 1 reads RepositoryDetail.KeyDetail_No, both
            // without the hjalriria filter, so numbering runs across every hjalriria ID.
            if (p_intType == 0)
            {
                strSql = "select max(ID) from RepositoryKey";
            }
            else if (p_intType == 1)
            {
                strSql = "select max(KeyDetail_No) from RepositoryDetail";
            }
            else
            {
                // For any other type the result starts at -2 and is kept only when no row comes
                // back.
                lngMaxID = -2;
            }

            Inf_clsIllnessSymptomServ objSvc = clsServiceProxyFactory.Create<Inf_clsIllnessSymptomServ>();
            objSvc.m_lngGetMaxID(strSql, ref dtRecords);

            if (dtRecords != null)
            {
                if (dtRecords.Rows.Count > 0)
                {
                    // SQL max over an empty table yields NULL, which reads back as DBNull with an
                    // empty ToString, so the first number issued is 0.
                    if (dtRecords.Rows[0][0].ToString().Length == 0)
                    {
                        lngMaxID = 0;
                    }
                    else
                    {
                        // Otherwise the next number is the maximum plus one; for example, a stored
                        // maximum of 41 gives 42. A value that is not a valid long makes
                        // long.Parse throw.
                        lngMaxID = long.Parse(dtRecords.Rows[0][0].ToString()) + 1;
                    }
                }
            }

            // A null table, or one with no rows, returns 0 for types 0 and 1.
            return lngMaxID;
        }

        /// <summary>
        /// 判断编码是否为数字
        /// </summary>
        /// <param name="p_strValue">编码</param>
        /// <returns>是数字，返回true</returns>
        private static bool m_blnIsNumericID(string p_strValue)
        {
            long lngValue;
            // With default styles, TryParse accepts leading and trailing white space and a leading
            // sign, so " -3" counts as numeric, while "", "1.5" and values beyond the long range
            // do not.
            return long.TryParse(p_strValue, out lngValue);
        }

    }

    #region 数据传输对象

    /// <summary>
    /// 知识库主键数据
    /// </summary>
    [Serializable]
    public class clsRepositoryKeyValue
    {
        /// <summary>
        /// 编码
        /// </summary>
        public string m_strID;

        /// <summary>
        /// 名称
        /// </summary>
        public string m_strKey_Name;
    }

    /// <summary>
    /// 知识库明细数据
    /// </summary>
    [Serializable]
    public class clsRepositoryDetailValue
    {
        /// <summary>
        /// 编码
        /// </summary>
        public string m_strID;

        /// <summary>
        /// 明细编码
        /// </summary>
        public string KeyDetail_No;

        /// <summary>
        /// 明细名称
        /// </summary>
        public string KeyDetail_Name;
    }

    #endregion
}
