/*
 * Builds the list of middle-tier servers from the MiddleServers element of LoginFile.xml in the
 * application's startup folder. The list is shuffled so that different clients start with
 * different servers. The static list is filled once, and later calls leave it unchanged. The XML
 * reader walks a '>'-separated element path and returns the text of every child of the last
 * element. It shows an error box when the file is missing. The class also creates instances of a
 * given type by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

using System.Windows.Forms;

using System.Security.Cryptography;

using System.IO;


namespace jalmeDor.Base.ObjectGenerator
{
    /// <summary>
    /// 对象生成器
    /// </summary>
    public class clsObjectGenerator
    {
        /// <summary>
        /// 所有动态中间服务器列表
        /// </summary>
        public static List<string> ltServers = new List<string>();

        public clsObjectGenerator()
        {             
        }
               
        /// <summary>
        /// 动态构造中间服务器列表
        /// </summary>
        public static void m_mthCreateDynamicMiddleTierServersList()
        {
            // The list is only built while it is empty, so repeated calls never add duplicate
            // servers.
            if (ltServers.Count > 0) return;
            //如果之前没链接过服务器，那么，继续。
            string[] strArray = m_strGetLoginInfoSubElementsSetValue("MiddleServers");
            // A null result means the file is missing or the path was not found, and the list then
            // stays empty.
            if (strArray != null && strArray.Length > 0)
            {
                //如果子节点存在，那么取出所有子节点的值。
                int[] iArr = RandomSort(strArray.Length);
                // Servers are added in shuffled order. For example, with three servers and iArr
                // {2,0,1}, the list becomes server 2, server 0, server 1.
                for (int i = 0; i < iArr.Length; i++)
                {
                    ltServers.Add(strArray[iArr[i]]);
                }
            }
        }
        
        /// <summary>
        /// 根据类型创建对象
        /// </summary>
        /// <param name="p_objType"></param>
        /// <returns></returns>
        public static object objCreatorObjectByType(Type p_objType)
        {
            // The type needs a public parameterless constructor, otherwise Activator throws.
            return Activator.CreateInstance(p_objType);
        }

        /// <summary>
        /// 打乱顺序，随机输出。
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        private static int[] RandomSort(int n)
        {
            // Starts from the identity permutation 0..n-1. When n is 0 the array is empty and the
            // loop below does nothing.
            int[] SourceArray = new int[n];
            for (int i = 0; i < n; i++)
            {
                SourceArray[i] = i;
            }
            // A single element needs no shuffling.
            if (n == 1) return SourceArray;
            int nLen = SourceArray.Length;
            //用随机数填充一个字节数组
            byte[] rndbyte = new byte[4];
            // Four cryptographic random bytes become the seed for System.Random, so the order
            // differs from run to run.
            RNGCryptoServiceProvider rnd = new RNGCryptoServiceProvider();
            rnd.GetBytes(rndbyte);
            //把字节数组转换为整数
            int rndValue = BitConverter.ToInt32(rndbyte, 0);
            Random rndR = new Random(rndValue);
            // This is a Fisher–Yates shuffle. Each pass picks an index in [0, nLen-i) and swaps it
            // into the last unshuffled slot. For n=3, i=0 picks among 0..2 for slot 2, and i=1
            // picks among 0..1 for slot 1.
            for (int i = 0; i < nLen - 1; i++)
            {
                //随机生成一个随机的下标
                int rndIndex = rndR.Next(0, nLen - i);
                //交换两个对象（扑克牌）
                int tt = SourceArray[rndIndex];
                SourceArray[rndIndex] = SourceArray[nLen - i - 1];
                SourceArray[nLen - i - 1] = tt;

            }
            return SourceArray;            
        }

        /// <summary>
        /// 获取LoginFile.xml中，指定过元素的值集合，
        /// 采用元素的连续名称来指定，>作为下级关系，可以这样：
        /// "MiddleServers>MiddleServer，类似于XPATH，梯队结构。      
        /// </summary>
        /// <param name="p_strXMLPath"></param>
        /// <returns></returns>
        private static string[] m_strGetLoginInfoSubElementsSetValue(string p_strXMLPath)
        {                        
            XElement element = null;
            // The path is built from the executable's folder, not from the current directory.
            string p_strFilePath = Application.StartupPath + @"\" + "LoginFile.xml";
            if (File.Exists(p_strFilePath))
            {
                element = XElement.Load(p_strFilePath);
            }
            //如果文件不存在，那么，报错。
            string[] aa = null;
            if(element!=null)
            {
                if (!string.IsNullOrEmpty(p_strXMLPath))
                {
                    // For example, "MiddleServers>MiddleServer" becomes the two names
                    // MiddleServers and MiddleServer, matched level by level from the root.
                    string[] strArray = p_strXMLPath.Split('>');//分割成多级。
                    if (strArray != null && strArray.Length > 0)
                    {
                        XElement ele2 = null;
                        XElement ele = element;
                        for (int i = 0; i < strArray.Length; i++)
                        {
                            // An empty name in the first position leaves ele2 null, which ends the
                            // walk. A later empty name keeps the previous match, so that level is
                            // skipped.
                            if (ele != null && !string.IsNullOrEmpty(strArray[i]))
                            {
                                ele2 = ele.Element(strArray[i]);
                            }
                            // Any level that is not found stops the walk, and the method then
                            // returns null.
                            if (ele2 == null) break;

                            ele = ele2;
                            //轮序。
                            if (i == strArray.Length - 1)
                            {
                                //最后一个。获得这个值。
                                var lv2 = ele.Elements();
                                // Each direct child of the final element adds its Value, which is
                                // the joined text of all its descendants. For example, every child
                                // of MiddleServers becomes one server string.
                                if (lv2 != null)
                                {
                                    List<string> ll = new List<string>();
                                    //单独处理。
                                    foreach (var v in lv2)
                                    {
                                        ll.Add(v.Value);
                                    }
                                    aa = ll.ToArray();
                                }
                            }
                        }
                    }
                    
                }
            }
            else 
            {
                // A missing file shows an error dialog and returns null. A present file whose path
                // is not found returns null with no message.
                MessageBox.Show("请联系系统管理员检查LoginFile.xml是否存在或是否配置正确", "示例平台", MessageBoxButtons.OK, MessageBoxIcon.Error);                
            }
            return aa;                   
        }
    }    
}
