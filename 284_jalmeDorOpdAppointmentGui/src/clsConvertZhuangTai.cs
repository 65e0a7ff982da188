/*
 * Turns planned, actual and current time strings into a one-character status code. It compares the
 * actual time against a window that spans the given number of hours on each side of the planned
 * time.
 */
using System;
using jalmeDor;

namespace jalmeDor.Opd.Appointment.Gui
{
    public class clsConvertZhuangTai
    {

        public static string m_strConvertZhuangTai(long p_lngShiJianFanWei,string strdtmJiHua,string strdtmShiJi, string strdtmDangQian,bool blnGuoQiWeiWanCheng)
        {
            string strZhuangTai = "0";
            try
            {
                System.DateTime dtmDangQian = System.DateTime.Parse(strdtmDangQian);
                System.DateTime dtmShiJi = System.DateTime.Parse(strdtmShiJi);
                System.DateTime dtmJiHua = System.DateTime.Parse(strdtmJiHua);
                System.DateTime dtmJiHuaDengYu = dtmJiHua.AddHours(p_lngShiJianFanWei);
                System.DateTime dtmJiHuaXiaoYu = dtmJiHua.AddHours(-1 * p_lngShiJianFanWei);
                // An actual time of DateTime.MinValue means not yet done. That case gives "4" only
                // when the flag is set and the current time is past the window's end; otherwise it
                // gives "0".
                if (dtmShiJi == DateTime.MinValue)
                {
                    if (blnGuoQiWeiWanCheng)
                    {
                        if (dtmDangQian > dtmJiHuaDengYu)
                            strZhuangTai = "4";
                    }

                }
                else
                {
                    // With a range of 2 and a plan of 10:00, the window is 08:00 to 12:00: an
                    // actual time of 07:30 gives "2", 09:00 gives "1", and 13:00 gives "3".
                    if (dtmShiJi < dtmJiHuaXiaoYu)
                        strZhuangTai = "2";
                    else if (dtmShiJi >= dtmJiHuaXiaoYu && dtmShiJi <= dtmJiHuaDengYu)
                        strZhuangTai = "1";
                    else if (dtmShiJi > dtmJiHuaDengYu)
                        strZhuangTai = "3";
                    else if (blnGuoQiWeiWanCheng)
                    {
                        if (dtmDangQian > dtmJiHuaDengYu)
                            strZhuangTai = "4";
                    }
                }
            }
            catch (Exception)
            {
                // Any string that cannot be parsed ends up here and yields "0".
                strZhuangTai = "0";
            }
            return strZhuangTai;
        }
    }
}
