/*
 * Maps a pay type ID to the insurance class used to build an API provider, and tells whether a pay
 * type ID is in the YiDi group. Both checks are exact, case-sensitive matches against the static
 * arrays below.
 */
using jalmeDor.Base.Global.Data;
using jalmeDor.Ins.ExamineAndRemind.ValueObject;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Pub.Utility;
using System;
using System.Linq;

namespace jalmeDor.Ins.ExamineAndRemind.Gui
{
    public class App
    {
        public static clsLogText Loger = new clsLogText();

        /// <summary>
        /// Pay type IDs that BuildYBClassEnum maps to ShengFenvelioYiBao. Every other ID falls to
        /// ShiYiBao.
        /// </summary>
        public static string[] ShengFenvelioPayTypeArr = new string[] { "0408" };
        public static  string[] YiDiPayTypeArr = new string[] { "0406", "0407", "0418", "0419" };
        private App() { }
        /// <summary>
        /// Only "0408" selects ShengFenvelioYiBao. Any other ID, null included, gives ShiYiBao.
        /// </summary>
        public static YBClassEnum BuildYBClassEnum(string paytypeId)
        {
            var classEnum = YBClassEnum.ShiYiBao;
            if (ShengFenvelioPayTypeArr.Contains(paytypeId))
            {
                classEnum = YBClassEnum.ShengFenvelioYiBao;
            }
            return classEnum;
        }
        /// <summary>
        /// True only when the ID exactly equals one of the four entries in YiDiPayTypeArr. Null,
        /// empty or padded IDs give false.
        /// </summary>
        public static bool IsYiDi(string paytypeId)
        {
            return YiDiPayTypeArr.Contains(paytypeId);
        }
    }
}
