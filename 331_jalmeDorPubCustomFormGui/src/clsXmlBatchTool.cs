using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.IO.Compression;
using System.Xml;
using System.Windows.Forms;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Pub.CustomForm.Gui
{
    /// <summary>
    /// Tools for grid XML stored as UTF-8 text, gzipped, then Base64 encoded, and for filling rows
    /// of that XML in batch.
    /// </summary>
    public class clsXmlBatchTool
    {
        #region byte流
        /// <summary>
        /// 把Base64词解码后再解压缩返回原数据信息
        /// </summary>
        /// <param name="str">要解压的数据</param>
        /// <returns>解压后的数据</returns>
        public static string DecompressString(string str)
        {
            string rtn = "";
            Byte[] data = System.Convert.FromBase64String(str);
            byte[] str_decomp = Decompress(data);
            rtn = System.Text.Encoding.GetEncoding("UTF-8").GetString(str_decomp);
            return rtn;
        }


        /// <summary>
        /// Inverse of DecompressString: UTF-8 bytes, then gzip, then Base64. Output of one must be
        /// passed to the other unchanged.
        /// </summary>
        public static string CompressString(string str)
        {
            string rtn = "";
            Byte[] rawdata = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(str);
            byte[] str_decomp = Compress(rawdata);
            rtn = System.Convert.ToBase64String(str_decomp);
            return rtn;
        }

        public static byte[] Decompress(byte[] data)
        {
            try
            {
                MemoryStream ms = new MemoryStream(data);
                // leaveOpen is true, so ms stays open until it is closed explicitly below.
                GZipStream compressedzipStream = new GZipStream(ms, CompressionMode.Decompress, true);
                MemoryStream outBuffer = new MemoryStream();
                // Reads in 4 KB blocks until Read returns 0, since the decompressed length is not
                // known in advance.
                byte[] block = new byte[1024 * 4];
                while (true)
                {
                    int bytesRead = compressedzipStream.Read(block, 0, block.Length);
                    if (bytesRead <= 0)
                        break;
                    else
                        outBuffer.Write(block, 0, bytesRead);
                }
                compressedzipStream.Close();
                ms.Close();
                outBuffer.Position = 0;
                block = outBuffer.ToArray();
                outBuffer.Close();
                return block;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 压缩数据
        /// </summary>
        public static byte[] Compress(byte[] data)
        {
            try
            {
                MemoryStream ms = new System.IO.MemoryStream();
                // The gzip stream must be closed before ms is read, because Close writes the final
                // block and footer. leaveOpen keeps ms usable after that.
                GZipStream compressedzipStream = new GZipStream(ms, CompressionMode.Compress, true);
                compressedzipStream.Write(data, 0, data.Length);
                compressedzipStream.Close();              
                byte[] objBuffer = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(objBuffer, 0, (int)objBuffer.Length);
                ms.Close();
                return objBuffer;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 把Base64词解码后再解压缩返回原数据信息
        /// </summary>
        /// <param name="str">要解压的数据</param>
        /// <returns>解压后的数据</returns>
        public static string DecompressStringTwo(string str)
        {
            Byte[] data = System.Convert.FromBase64String(str);
            //把二进制转换到字符串
            byte[] str_decomp = Decompress(data);
            return System.Text.Encoding.GetEncoding("UTF-8").GetString(str_decomp);
        }
        #endregion

        #region 批量操作 
        /// <summary>
        /// 获取表格xml文本
        /// </summary>
        /// <param name="p_strCotentXml"></param>
        /// <returns></returns>
        public static string m_strGetGridXml(string p_strCotentXml)
        {
            string tmpStr = string.Empty;
            try
            {
                XmlDocument xmdDec = new XmlDocument();
                xmdDec.XmlResolver = null;
                xmdDec.LoadXml(p_strCotentXml);
                // Looks only at direct children of the first Content element. The first child
                // named ctlSourceGrid1 supplies the grid.
                XmlNodeList nlsRowList = xmdDec.SelectSingleNode("//Content").ChildNodes;              
                foreach (XmlNode nrdSub in nlsRowList)
                {
                    if (nrdSub.Name == "ctlSourceGrid1")
                    {
                        string strXMLValue = nrdSub.Attributes["XMLVALUE"].Value;
                        // XMLVALUE holds the compressed Base64 grid XML. Any failure, including a
                        // missing Content node or attribute, is logged and gives an empty string.
                        return clsXmlBatchTool.DecompressString(strXMLValue);
                    }
                }
            }
            catch (Exception ex)
            {
                Utility.clsLogText log = new Utility.clsLogText();
                log.LogError("通过表格xml明文获取表格xml明文失败\r\n" + ex.Message);
            }
            return tmpStr;
        }

        /// <summary>
        /// 计算xml最新增行行号
        /// </summary>
        /// <param name="p_strXml">明文</param>
        /// <returns>新增行行号</returns>
        public static int m_intGetGridNewRowIndex(string p_strXml)
        {
            int intRes = -1;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(p_strXml);
            #region 算出最大行索引
            // Groups cells by RowIndex. Every cell must have RowIndex and Rtf children, or the
            // parse or the later InnerXml access throws.
            XmlNodeList xnlList = xmlDoc.SelectSingleNode("//Cells").ChildNodes;
            //通过行索引把对应的节点放到相关的列表中
            List<clsTempRowInfo> lstInfos = new List<clsTempRowInfo>();
            for (int i = xnlList.Count - 1; i > -1; i--)
            {
                //取出每个cell
                XmlNode cellNode = xnlList[i];
                //取出每个cell的行索引
                XmlElement rowEle = (XmlElement)(cellNode["RowIndex"]);
                int intRowIndex = int.Parse(rowEle.InnerXml);
                //找寻是否已有相关行索引列表
                clsTempRowInfo rowInfo = getHaveDeInfo(lstInfos, intRowIndex);
                //没有就建立一个
                if (rowInfo == null)
                {
                    rowInfo = new clsTempRowInfo();
                    rowInfo.m_intIndex = intRowIndex;
                    rowInfo.InfoList.Add(cellNode);
                    lstInfos.Add(rowInfo);
                }
                else
                {
                    rowInfo.InfoList.Add(cellNode);
                }
            }
            //排序
            lstInfos.Sort(new ComparableIndex());
            //找出有数据的最大行索引
            for (int i = lstInfos.Count - 1; i > -1; i--)
            {
                clsTempRowInfo rowInfo = lstInfos[i];
                bool blnIfHaveContent = false;
                foreach (XmlNode info in rowInfo.InfoList)
                {
                    XmlElement haveNode = (XmlElement)(info["Rtf"]);
                    if (!string.IsNullOrWhiteSpace(haveNode.InnerXml))
                    {
                        blnIfHaveContent = true;
                        break;
                    }
                }
                // Walks the sorted rows from the end and returns the first row with non-blank Rtf,
                // plus one. If that row has RowIndex 3, the result is 4.
                if (blnIfHaveContent) return (rowInfo.m_intIndex + 1);
            }
            #endregion
            // When no row has text, the result is the distinct row count plus one. Six empty rows
            // give 7, and no cells at all gives 1.
            return ((lstInfos.Count + 1));
        }

        /// <summary>
        /// 根据行索引获取相关的列表
        /// </summary>
        /// <param name="index">行索引</param>
        /// <param name="list">源list</param>
        /// <returns>对应的tmpRowInfo</returns>
        public static clsTempRowInfo getHaveDeInfo(List<clsTempRowInfo> list, int index)
        {
            // Linear search, called once per cell, so grouping time grows with the square of the
            // cell count.
            foreach (clsTempRowInfo info in list)
            {
                if (info.m_intIndex == index) return info;
            }
            return null;
        }

        /// <summary>
        /// 插入批量数据到xml中
        /// </summary>
        /// <param name="p_lstBatchs"></param>
        public static List<jalmeDor.Emr.ValueObject.clsBatchCusBaseVo> m_objInsertToxml(List<jalmeDor.Emr.ValueObject.clsBatchCusBaseVo> p_lstBatchs)
        {
            // Changes each batch in place by rewriting m_strSourceGridXml, and returns the same
            // list.
            for (int i = 0; i < p_lstBatchs.Count; i++)
            {
                clsBatchCusBaseVo batch = p_lstBatchs[i];
                int intRowIndex = batch.m_intNewIndex ;
                XmlDocument xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                xdoc.LoadXml(batch.m_strSourceGridXml);                
                XmlNodeList cellNodeList = xdoc.SelectSingleNode("//Cells").ChildNodes;
                foreach (clsBatchCusCell cell in batch.m_arrRowInfo)
                {
                    int intColumnIndex = int.Parse(cell.m_drColumnInfo["columnindex"].ToString());
                    for (int j = 0; j < cellNodeList.Count; j++)
                    {
                        XmlNode childNode = cellNodeList[j];
                        // Compared as text, so RowIndex and ColumnIndex must be written as plain
                        // integers with no padding or spaces. A cell with no matching node is
                        // skipped.
                        if (childNode["RowIndex"].InnerXml == intRowIndex.ToString() && childNode["ColumnIndex"].InnerXml == intColumnIndex.ToString())
                        {
                            // The cell stores RTF, so the plain content is converted first.
                            childNode["Rtf"].InnerXml = TurnToRichTextString(cell.m_strContent);
                            break;
                        }
                    }
                }
                batch.m_strSourceGridXml = xdoc.InnerXml;
            }
            return p_lstBatchs;
        }

        /// <summary>
        /// 把某个字符串转换成richtext格式
        /// </summary>
        /// <param name="strNeedToTurn"></param>
        /// <returns></returns>
        public static DevAge.Windows.Forms.RichText TurnToRichText(string strNeedToTurn)
        {
            RichTextBox richTemp = new RichTextBox();
            richTemp.Text = strNeedToTurn;
            string strTempRtf = richTemp.Rtf;
            richTemp.Dispose();
            return new DevAge.Windows.Forms.RichText(strTempRtf, false);
        }

        /// <summary>
        /// 将明文转成richtext明文
        /// </summary>
        /// <param name="strNeedToTurn"></param>
        /// <returns></returns>
        public static string TurnToRichTextString(string strNeedToTurn)
        {
            // Same conversion as TurnToRichText, but returns the raw RTF string for storing in a
            // cell's Rtf node.
            RichTextBox richTemp = new RichTextBox();
            richTemp.Text = strNeedToTurn;
            string strTempRtf = richTemp.Rtf;
            richTemp.Dispose();
            return strTempRtf;
        }
        #endregion
    }
}
