/*
 * Serializable record of one imaging device's settings, with a constructor that fills most fields
 * and a parser for a comma-separated valid-area string. When no device name is given, the full
 * constructor uses the room name instead. The parameterless constructor leaves every field at its
 * default except m_flPixcel2mm, which starts at 20. m_mthConvValidRect does not change the
 * object's state and parses only the string it is handed, so m_strValidRect is read only if it is
 * passed in.
 */
using System;


namespace jalmeDor.Ris.ValueObject
{
    [Serializable]
    public class clsAIEquipmentInfo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {


        /// <summary>
        /// 检查设备ID
        /// </summary>
        public int m_intEqID;

        /// <summary>
        /// 检查仪器ID
        /// </summary>
        public int m_intEqTypeID;

        /// <summary>
        /// 医院ID
        /// </summary>
        public string m_strHjalririaID;

        /// <summary>
        ///使用场所
        /// </summary>
        public string m_strUseRoomName;

        /// <summary>
        /// 显示名称
        /// </summary>
        public string m_strDisplayName;

        /// <summary>
        /// 检查设备名称=IP+MAC
        /// </summary>
        public string m_strEqName;

        /// <summary>
        /// 检查设备型号=“生物器”
        /// </summary>
        public string m_strEqType;

        /// <summary>
        ///检查设备厂商 
        /// </summary>
        public string m_strEqManufacturer;

        /// <summary>
        /// 检查设备编号
        /// </summary>
        public string m_strMark;

        /// <summary>
        ///  图像像素到实际物理单位长度对应关系参数(单位：毫米)
        /// </summary>
        public double m_flPixcel2mm = 20;

        /// <summary>
        /// 有效图像区域
        /// </summary>
        public string m_strValidRect;

        /// <summary>
        /// 允许智能影像分析的影像分辨率级别
        /// </summary>
        public int m_intImageLevel;

        /// <summary>
        /// 机器MAC 
        /// </summary>
        public string m_strMacAddr;

        /// <summary>
        /// 设备使用为状态
        /// </summary>
        public int m_intUseStatus;

        /// <summary>
        /// 物理位置（检查楼层、房间号）
        /// </summary>
        public string m_strPhyLocation;

        public clsAIEquipmentInfo() { }

        /// <summary>
        /// Leaves m_intEqTypeID, m_strDisplayName, m_strEqType, m_strMacAddr, m_intUseStatus and
        /// m_strPhyLocation at their defaults (0 or null), so set them afterwards if they are
        /// needed.
        /// </summary>
        public clsAIEquipmentInfo(int intEqID, string hjalririaID, string strUseRoomName, string strEqName, string strEqManufacturer, string strMark, double flPixcel2mm, string strValidRect, int intImageLevel)
        {
            m_intEqID = intEqID;
            m_strHjalririaID = hjalririaID;
            m_strUseRoomName = strUseRoomName;

            // A null, empty or blank name, e.g. "  ", makes m_strEqName copy strUseRoomName.
            if (string.IsNullOrWhiteSpace(strEqName))
                m_strEqName = strUseRoomName;
            else
                m_strEqName = strEqName;

            m_strEqManufacturer = strEqManufacturer;
            m_strMark = strMark;
            m_strValidRect = strValidRect;
            m_flPixcel2mm = flPixcel2mm;
            m_intImageLevel = intImageLevel;
        }


        /// <summary>
        /// Parses "10,20,300,400" into tlx=10, tly=20, brx=300, bry=400. A fifth or later item is
        /// ignored, and a non-numeric or empty item throws FormatException from Convert.ToInt32.
        /// </summary>
        public void m_mthConvValidRect(string strValidRect, out int tlx, out int tly, out int brx, out int bry)
        {
            // Out values must be assigned on every path, so blank input or fewer than four items,
            // e.g. "10,20", returns all zeros.
            tlx = 0; tly = 0; brx = 0; bry = 0;

            if (!string.IsNullOrWhiteSpace(strValidRect))
            {
                string[] arr = strValidRect.Split(',');

                if (arr.Length > 3)
                {
                    tlx = Convert.ToInt32(arr[0]);
                    tly = Convert.ToInt32(arr[1]);
                    brx = Convert.ToInt32(arr[2]);
                    bry = Convert.ToInt32(arr[3]);
                }
            }
        }
    }
}
