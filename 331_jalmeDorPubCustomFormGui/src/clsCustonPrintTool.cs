/*
 * Prints or previews the report named by FileName through talvaNex.PubReport, building its
 * parameters from the ParameterXML string. Each child element of the XML root becomes a table key.
 * Each element under a table becomes one dictionary holding a DbType and a Value. A value marked
 * isAnalytic is read by reflection from this object's private fields, so the setters must be
 * called before DoPrint or DoPreview, which rebuild the parameters on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using talvaNex;


namespace jalmeDor.Pub.CustomForm.Gui
{
    public class clsCustonPrintTool
    {
        private string m_filename = "";
        /// <summary>
        /// 报表名称
        /// </summary>
        public string FileName
        {
            set { m_filename = value; }
        }

        private string m_strParameterXML = "";
        /// <summary>
        /// 参数集合
        /// </summary>
        public string ParameterXML
        {
            set { m_strParameterXML = value; }
        }

        private Emr.ValueObject.clsEmrPatientSessionInfo_VO m_ObjEmrPatientSession = null;
        /// <summary>
        /// 病历病人的关系
        /// </summary>
        public  Emr.ValueObject.clsEmrPatientSessionInfo_VO EmrPatientSession
        {
            set { m_ObjEmrPatientSession = value; }
        }

        private DateTime m_dtmOpenDate = DateTime.Now;
        /// <summary>
        /// 病历的打开时间
        /// </summary>
        public DateTime OpenDate
        {
            set { m_dtmOpenDate = value; }
        }

        /// <summary>
        /// Example: a table element Tbl with one parameter element carrying
        /// DbType="DbType.DateTime", Value="m_dtmOpenDate" and isAnalytic="true" yields key "Tbl"
        /// mapped to one dictionary whose Value is the open date.
        /// </summary>
        private Dictionary<string, Dictionary<string, Object>[]> m_mthGetDic()
        {
            Dictionary<string, Dictionary<string, Object>[]> objDic = new Dictionary<string, Dictionary<string, object>[]>();

            System.Xml.XmlDocument docParameter = new System.Xml.XmlDocument();
            // With no resolver, external resources referenced by the XML are not fetched.
            docParameter.XmlResolver = null;
            docParameter.LoadXml(m_strParameterXML);

            Type typeDbType = typeof(System.Data.DbType);

            foreach (System.Xml.XmlNode nodeTableName in docParameter.DocumentElement.ChildNodes)
            {
                string m_TableName = nodeTableName.Name;
                System.Collections.Generic.List<Dictionary<string, Object>> objListTable = new List<Dictionary<string, object>>();
                Dictionary<string, Object> objDicParameter = null;
                foreach (System.Xml.XmlNode nodeParamet in nodeTableName.ChildNodes)
                {
                    string dbType = nodeParamet.Attributes["DbType"].Value;
                    // Only the part after the first dot is looked up as a System.Data.DbType
                    // member name.
                    string[] dbTypeArr = dbType.Split('.');
                    System.Reflection.FieldInfo info = typeDbType.GetField(dbTypeArr[1]);

                    objDicParameter = new Dictionary<string, object>();
                    objDicParameter.Add("DbType", (System.Data.DbType)info.GetValue(null));
                    string strValue = nodeParamet.Attributes["Value"].Value;
                    // DbType, Value and isAnalytic are all required on every parameter element. A
                    // missing one gives a null attribute and throws.
                    string isAnalytic = nodeParamet.Attributes["isAnalytic"].Value;

                    // Only the exact lowercase string "true" turns on reflection.
                    if (isAnalytic == "true")
                    {
                        #region 解析值
                        string[] strValueArr = strValue.Split('.');

                        Type typeThis = this.GetType();
                        // The first segment names a private instance field of this class. An
                        // optional second segment names a public or private field on that object.
                        // A null source, or more than two segments, leaves Value null.
                        System.Reflection.FieldInfo infoSource = typeThis.GetField(strValueArr[0], System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                        Object objvalue = null;
                        Object objSource = infoSource.GetValue(this);
                        if (objSource != null)
                        {
                            if (strValueArr.Length == 1)
                            {
                                objvalue = objSource;
                            }
                            if (strValueArr.Length == 2)
                            {
                                System.Reflection.FieldInfo infoParent = objSource.GetType().GetField(strValueArr[1], System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
                                objvalue = infoParent.GetValue(objSource);
                            }
                        }
                        objDicParameter.Add("Value", objvalue);
                        #endregion
                    }
                    else
                    {
                        objDicParameter.Add("Value", strValue);
                    }

                    objListTable.Add(objDicParameter);
                }
                // Two table elements with the same name make Add throw.
                objDic.Add(m_TableName, objListTable.ToArray());
            }

            return objDic;
        }

        public void DoPrint()
        {
            talvaNex.PubReport prt = new talvaNex.PubReport();
            prt.ReportName = this.m_filename;
            prt.DicParameter = m_mthGetDic();
            prt.DoPrint();
        }

        public void DoPreview()
        {
            talvaNex.PubReport prt = new talvaNex.PubReport();
            prt.ReportName = this.m_filename;
            prt.DicParameter = m_mthGetDic();
            prt.DoPreview();
        }
    }
}
