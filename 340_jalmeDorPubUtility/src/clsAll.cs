/*
 * Evaluates an infix formula either as decimal arithmetic or, in string mode, as concatenation
 * with "+". Evaluate scans the text one character at a time and collects operand text. Bracketed
 * groups and function arguments are resolved by new evaluators that share the same table, fields,
 * self value, mode and user type. Each finished operand goes through MakeCalClass, which picks a
 * number, a [key] table lookup, a System.Math call, a call on the user type or plain text, and
 * CalValue gives its value. Operands and operators wait in three and two slots until Calculate
 * folds them by precedence.
 */
using System;
using System.Text;
using System.Data;
using System.Reflection;
using System.Collections;
using System.Text.RegularExpressions;



namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// 前台用公式解析引擎
    /// 用于定位数据中心，将数据定位到窗体的相应位置上。
    /// 目前有以下几种情况：
    /// 1. 选择数据取某一列的数据，选择的值来自于公式中的变量，
    /// 此时解析过程应为首先解析出计算结果来，然后取列数据定位。
    /// 2. 建议数据赋予变量，此时解析出为字段名，可以直接用数据反射到界面上。
    /// 3. 建议数据取目标其它列结果，此时解析出为字段数据。
    /// 4. 建议数据取目标计算结果，此时解析出为字段数据。
    /// 所以解析引擎要满足以上的要求，还要满足以下的要求：
    /// 1. 可以取本身的数据表的原始数据，而不需要传入其它数据。
    /// 2. 支持del函数调用。
    /// 在实际应用中发现需求二、三、四可以结合起来一起实现，用一个finder字段来表明，取就取，赋就赋
    /// </summary>
    public class clsExpressionEvaluate
    {

        /// <summary>
        /// Formula text, scanned by Evaluate and also read directly by DeParentheses when a bracket
        /// is met.
        /// </summary>
        private string theExpression;
        /// <summary>
        /// Used as -1 before scanning, 0 after an operator, 1 after a bracketed group and 2 after
        /// ordinary operand text; Evaluate checks it to reject text or "(" right after a group and
        /// an operator right after an operator.
        /// </summary>
        private int PreceedInd; //上一个字符的类型5个值分别为1 (a); 2 a(..,..); 3 a; 4 运算符;0空
        /// <summary>
        /// Bound of the scanning loop in Evaluate.
        /// </summary>
        private int ExpressionLen;

        /// <summary>
        /// Next free operand slot; it runs 0, 1, 2 and Calculate sets it back to 2 after folding,
        /// so the third slot is refilled by the next operand.
        /// </summary>
        private int CurOprandIndex;
        /// <summary>
        /// Next free operator slot; when it reaches 2 a third operand has arrived, so Calculate
        /// must fold before the new operator is stored, after which it is 1.
        /// </summary>
        private int CurOpratorIndex;

        /// <summary>
        /// Pending operators: slot 0 sits between operands 0 and 1, slot 1 between operands 1 and
        /// 2.
        /// </summary>
        private string[] theOprator;
        /// <summary>
        /// Up to three pending operands, enough for "a + b * c" to wait until the precedence of
        /// both operators is known; values arrive as strings and are converted when folded.
        /// </summary>
        private object[] theOprand;
        /// <summary>
        /// Table, key column and value column handed to LookupClass for [key] operands and passed
        /// unchanged to nested evaluators.
        /// </summary>
        private DataTable theValueData;
        private string theKeyFieldName;
        private string theValueFieldName;
        /// <summary>
        /// 0 selects decimal arithmetic; any other value selects string concatenation, where only
        /// "+" is accepted.
        /// </summary>
        private int retTypeInd;
        /// <summary>
        /// Type searched for public static functions whose names are not found on System.Math.
        /// </summary>
        private Type theUsrClassType; //用户类的类型
        /// <summary>
        /// Value returned for the lookup operand [SELF].
        /// </summary>
        private object theSelfValue;

        /// <summary>
        /// 公式解析引擎的构造函数
        /// </summary>
        /// <param name="aExpression">要解析的表达式</param>
        /// <param name="dtbValueData">要解析表达式中会用到的数据表</param>
        /// <param name="strKeyField">关键索引字段，根据这个字段去查对应的表和对应值</param>
        /// <param name="strValueField">值字段，根据关键字段查到的值返回的字段</param>
        /// <param name="theRetTypeInd">返回值类型 0：double类型的运算 1：字符串的+运算</param>
        /// <param name="aUsrClassType">用户类的类型</param>
        public clsExpressionEvaluate(string aExpression, DataTable dtbValueData, string strKeyField, string strValueField, object selfValue, int theRetTypeInd, Type aUsrClassType)
        {
            theExpression = aExpression;
            // -1 means nothing has been read yet, so the first character passes every PreceedInd
            // check.
            PreceedInd = -1;
            ExpressionLen = aExpression.Length;
            CurOprandIndex = 0;
            CurOpratorIndex = 0;
            theOprand = new object[3];
            // Unfilled slots start as neutral values, 0 or "" with "+" operators, which is what
            // lets EvaluateResult recognise a single operand and fold two operands with the same
            // code as three.
            if (theRetTypeInd == 0)
            {
                theOprand[0] = 0.0;
                theOprand[1] = 0.0;
                theOprand[2] = 0.0;
            }
            else
            {
                theOprand[0] = "";
                theOprand[1] = "";
                theOprand[2] = "";
            }

            theOprator = new string[2];
            theOprator[0] = "+";
            theOprator[1] = "+";
            theValueData = dtbValueData;
            theKeyFieldName = strKeyField;
            theValueFieldName = strValueField;

            retTypeInd = theRetTypeInd;
            theUsrClassType = aUsrClassType;


            theSelfValue = selfValue;

        }

        /// <summary>
        /// 公式解析引擎的解析函数
        /// </summary>
        /// <returns></returns>
        public object Evaluate()
        {
            int curPos = 0;
            // Text of the current operand; a resolved group or function call is appended to it as
            // text.
            StringBuilder strOprand = new StringBuilder("");
            string trim = "";
            string strOp2 = "";
            object ny3 = null;
            while (curPos < ExpressionLen)
            {
                string strfield = theExpression.Substring(curPos, 1);
                if (strfield == "(")
                {
                    // A "(" right after a closing group, as in "(1)(2)", is rejected.
                    if (PreceedInd == 1)
                        throw new Exception("表达式" + strOprand.ToString() + strfield + "位于" + curPos.ToString() + "错误!");
                    // Text before "(" is a function name: its arguments are evaluated now and
                    // reinserted, so "Max(1+1,3)" becomes the operand "Max(2,3)" for MakeCalClass.
                    if (PreceedInd == 2)
                    {
                        string strvl = GetVarList(ref curPos);
                        strOprand.Append("(" + strvl + ")");
                    }
                    else
                    {
                        // Otherwise the group is evaluated by a nested evaluator and its result
                        // text takes the group's place, so "(1+2)*3" gets the operand "3".
                        string str = GetParenthesesContent(ref curPos);
                        strOprand.Append(str);
                    }
                    // After a group only an operator may follow.
                    PreceedInd = 1;
                }
                else if ("+-*/".IndexOf(strfield, 0) >= 0)
                {
                    // Two operators in a row, such as "1+*2", are rejected, and so is "*" or "/"
                    // as the first character.
                    if (PreceedInd == 0)
                        throw new Exception("表达式" + strOprand.ToString() + strfield + "位于" + curPos.ToString() + "错误!");
                    if ("*/".IndexOf(strfield, 0) >= 0 && curPos == 0)
                        throw new Exception("表达式" + strOprand.ToString() + strfield + "位于" + curPos.ToString() + "错误!");
                    // A sign at the very start is taken together with the next character as the
                    // start of the operand, e.g. "-5+1" gives operand "-5". Before a "(" the sign
                    // alone starts the operand and the group is evaluated next, so "-(1+2)" gives -3.
                    if ("+-".IndexOf(strfield, 0) >= 0 && curPos == 0)
                    {
                        string theNum = theExpression.Substring(curPos + 1, 1);
                        strOprand.Append(strfield);
                        if (theNum == "(")
                        {
                            // PreceedInd 0 sends the coming "(" to GetParenthesesContent, since
                            // only 2 would treat it as a function call.
                            PreceedInd = 0;
                        }
                        else
                        {
                            // The character after the sign is consumed now, so the loop's
                            // increment moves past it.
                            curPos++;
                            strOprand.Append(theNum);
                            PreceedInd = 2;
                        }
                    }
                    else
                    {
                        //要对strOprand的运算结果进行转换为对应的值
                        //首先是做数值运算,因为是局部应该只有数值运算，因此不要把int，decimal，double分开去识别了
                        //根据字符串进行识别类型
                        trim = "";
                        strOp2 = "";
                        ny3 = null;
                        // A leading sign is removed before MakeCalClass and a "-" is put back in
                        // front of the result text, so "-5" is stored as the string "-5".
                        if (strOprand.ToString().Substring(0, 1) == "-")
                        {
                            strOp2 = strOprand.ToString().Substring(1, strOprand.ToString().Length - 1);
                            trim = "-";
                        }
                        else if (strOprand.ToString().Substring(0, 1) == "+")
                        {
                            strOp2 = strOprand.ToString().Substring(1, strOprand.ToString().Length - 1);
                        }
                        else
                        {
                            strOp2 = strOprand.ToString();
                        }
                        ny3 = trim + (CalculateOprand(strOp2).ToString());
                        theOprand[CurOprandIndex] = ny3;
                        CurOprandIndex++;
                        strOprand = new StringBuilder("");
                        // With three operands and two operators waiting, one pair is folded before
                        // the new operator is stored; in "1+2*3-4" the arrival of "-" turns slot 1
                        // into 6.
                        if (CurOpratorIndex == 2)
                        {
                            Calculate();
                        }
                        theOprator[CurOpratorIndex] = strfield;
                        CurOpratorIndex++;

                        // 0 means an operand must come next.
                        PreceedInd = 0;
                    }
                }
                else
                {
                    // Text directly after a group, as in "(1)2", is rejected.
                    if (PreceedInd == 1)
                        throw new Exception("表达式" + strOprand.ToString() + strfield + "位于" + curPos.ToString() + "错误!");
                    strOprand.Append(strfield);
                    PreceedInd = 2;
                }

                // DeParentheses leaves curPos on the closing ")" through ref, so this increment
                // moves past the group.
                curPos++;
            }
            // The last operand is converted the same way as those ended by an operator. An empty
            // formula, or one ending in an operator, leaves no operand text and Substring(0, 1)
            // then throws.
            string trim1 = "";
            string strOp = "";
            object ny = null;
            if (strOprand.ToString().Substring(0, 1) == "-")
            {
                strOp = strOprand.ToString().Substring(1, strOprand.ToString().Length - 1);
                trim1 = "-";
            }
            else if (strOprand.ToString().Substring(0, 1) == "+")
            {
                strOp = strOprand.ToString().Substring(1, strOprand.ToString().Length - 1);
            }
            else
            {
                strOp = strOprand.ToString();
            }
            ny = trim1 + (CalculateOprand(strOp).ToString());
            theOprand[CurOprandIndex] = ny;
            return EvaluateResult();
        }

        /// <summary>
        /// 公式解析引擎的返回结果
        /// </summary>
        /// <returns></returns>
        object EvaluateResult()
        {
            // Slots 1 and 2 both below 1e-10 in decimal mode, or both blank in string mode, are
            // read as unfilled, and slot 0 is returned as stored, which for a lone operand such as
            // "7" is the text "7", not a decimal.
            if ((retTypeInd == 0 && Convert.ToDouble(theOprand[1]) < 0.0000000001 && Convert.ToDouble(theOprand[2]) < 0.0000000001)
                || (retTypeInd == 1 && theOprand[1].ToString().Trim() == "" && theOprand[2].ToString().Trim() == "")
                )
            {
                return theOprand[0];
            }
            else
            {
                // Calculate folds the three slots to two and the last operator joins them: for
                // "1+2*3-4" the slots 1, 6, 4 become 7 and 4 with "-", giving 3. With two operands
                // slot 2 still holds its neutral value, so "5-3" folds to 2 and then 2 + 0.
                Calculate();
                if (retTypeInd == 0)
                    return Opration(Convert.ToDecimal(theOprand[0]), Convert.ToDecimal(theOprand[1]), theOprator[0]);
                else
                    return Opration(theOprand[0].ToString(), theOprand[1].ToString(), theOprator[0]);
            }
        }

        /// <summary>
        /// 公式解析过程中的计算（暂时）
        /// </summary>
        void Calculate()
        {
            // If the left operator binds at least as tightly, slots 0 and 1 are combined and the
            // rest shift left; otherwise slots 1 and 2 are combined and slot 2 is left to be
            // overwritten. Equal precedence folds left, so "8-2-1" gives 5.
            if (PriorityOf(theOprator[0]) >= PriorityOf(theOprator[1]))
            {
                if (retTypeInd == 0)
                    theOprand[0] = Opration(Convert.ToDecimal(theOprand[0]), Convert.ToDecimal(theOprand[1]), theOprator[0]);
                else
                    theOprand[0] = Opration(theOprand[0].ToString(), theOprand[1].ToString(), theOprator[0]);
                theOprand[1] = theOprand[2];
                theOprator[0] = theOprator[1];
            }
            else
            {
                if (retTypeInd == 0)
                    theOprand[1] = Opration(Convert.ToDecimal(theOprand[1]), Convert.ToDecimal(theOprand[2]), theOprator[1]);
                else
                    theOprand[1] = Opration(theOprand[1].ToString(), theOprand[2].ToString(), theOprator[1]);
            }
            // Operand slot 2 and operator slot 1 are the next to be filled.
            CurOprandIndex = 2;
            CurOpratorIndex = 1;
        }

        /// <summary>
        /// 公式解析引擎字符串加法运算
        /// </summary>
        /// <param name="oprand1">第一个操作数</param>
        /// <param name="oprand2">第二个操作数</param>
        /// <param name="oprator">操作符</param>
        /// <returns></returns>
        object Opration(string oprand1, string oprand2, string oprator)
        {
            // Only "+" is defined for text; any other operator in string mode throws.
            switch (oprator)
            {
                case "+":
                    return oprand1 + oprand2;
                default:
                    throw new Exception("不能进行给定的运算！");
            }
        }

        /// <summary>
        /// 公式解析引擎数值运算
        /// </summary>
        /// <param name="oprand1">第一操作数</param>
        /// <param name="oprand2">第二操作数</param>
        /// <param name="oprator">操作符</param>
        /// <returns></returns>
        object Opration(decimal oprand1, decimal oprand2, string oprator)
        {
            // Arithmetic is in decimal; division by zero throws DivideByZeroException and an
            // unknown operator yields null.
            switch (oprator)
            {
                case "+":
                    return oprand1 + oprand2;
                case "-":
                    return oprand1 - oprand2;
                case "*":
                    return oprand1 * oprand2;
                case "/":
                    return oprand1 / oprand2;
                default:
                    return null;
            }
        }

        /// <summary>
        /// 公式解析引擎运算符的优先级
        /// </summary>
        /// <param name="oprator"></param>
        /// <returns></returns>
        int PriorityOf(string oprator)
        {
            // "+" and "-" rank 0; every other operator, including "*" and "/", ranks 1.
            switch (oprator)
            {
                case "+":
                case "-":
                    return 0;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// 公式解析引擎把一个函数的变量解析出来并进行运算
        /// </summary>
        /// <param name="CurPos"></param>
        /// <returns></returns>
        string GetVarList(ref int CurPos)
        {
            // Arguments are split on the commas outside any nested brackets. Each piece is
            // evaluated alone and the results are joined by commas, e.g. "(1+1,Min(3,4))"
            // becomes "2,3".
            string rtn = "";
            string content = DeParentheses(ref CurPos);
            string[] vars = SplitArgs(content);
            foreach (string exp in vars)
            {
                clsExpressionEvaluate eval = new clsExpressionEvaluate(exp, theValueData, theKeyFieldName, theValueFieldName, theSelfValue, retTypeInd, theUsrClassType);
                // Each result is turned to text, so arguments come back in their ToString form.
                rtn += eval.Evaluate().ToString() + ",";
            }
            // Drops the trailing comma; the loop runs at least once because SplitArgs always
            // returns at least one piece.
            return rtn.Substring(0, rtn.Length - 1);
        }

        //按最外层的逗号分隔变量列表
        private static string[] SplitArgs(string s)
        {
            ArrayList parts = new ArrayList();
            // depth counts open brackets, so only commas at depth 0 split: "a,(b,c)" gives "a" and
            // "(b,c)". The text after the last comma is always added, so an input without a comma
            // gives one piece.
            int depth = 0, start = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '(') depth++;
                else if (s[i] == ')') depth--;
                else if (s[i] == ',' && depth == 0)
                {
                    parts.Add(s.Substring(start, i - start));
                    start = i + 1;
                }
            }
            parts.Add(s.Substring(start));
            return (string[])parts.ToArray(typeof(string));
        }

        /// <summary>
        /// 公式解析引擎括号分析（分析表达生括号中的内容，成为一个函数参数）
        /// </summary>
        /// <param name="CurPos"></param>
        /// <returns></returns>
        string GetParenthesesContent(ref int CurPos)
        {
            // Empty brackets "()" are rejected before a nested evaluator is built.
            string content = DeParentheses(ref CurPos);
            if (content == "")
            {
                throw new Exception("表达式中的括号的值不能为空!");
            }
            // The nested evaluator shares the table, fields, self value, mode and user type, and
            // its result is returned as text to be spliced into the operand.
            clsExpressionEvaluate eval = new clsExpressionEvaluate(content, theValueData, theKeyFieldName, theValueFieldName, theSelfValue, retTypeInd, theUsrClassType);
            return eval.Evaluate().ToString();
        }

        /// <summary>
        /// 公式解析引擎分析表达式中的括号
        /// </summary>
        /// <param name="CurPos"></param>
        /// <returns></returns>
        string DeParentheses(ref int CurPos)
        {
            // cnt counts nested "(" inside the group, so only a ")" at cnt 0 ends it; for
            // "(1+(2))*3" starting at 0 the text "1+(2)" is returned with CurPos left at 6.
            int cnt = 0;
            StringBuilder tmpLEX = new StringBuilder("");
            string strMchr = null;
            for (; ; )
            {
                CurPos++;
                // Reaching the end of the text before the matching ")" throws.
                if (CurPos == theExpression.Length)
                    throw new Exception("表达式中括符不匹配！");
                strMchr = theExpression.Substring(CurPos, 1);
                if (strMchr == ")" && cnt == 0)
                {
                    break;
                }
                else
                {
                    if (strMchr == ")" && cnt != 0)
                        cnt--;
                    else if (strMchr == "(") cnt++;

                    tmpLEX.Append(strMchr);
                }
            }
            return tmpLEX.ToString();
        }

        /// <summary>
        /// 公式解析引擎分析表达式中的数值部分，通过它来传入值或者计算得到的值
        /// </summary>
        /// <param name="OprandExp">表达式</param>
        /// <returns></returns>
        object CalculateOprand(string OprandExp)
        {
            return MakeCalClass(OprandExp).CalValue();
        }

        /// <summary>
        /// 通过正则表达式来识别送进去那种类型的表达式（数字字符串或者是数值）
        /// </summary>
        /// <param name="OprandExp">识别过的值</param>
        /// <returns></returns>
        CalClass MakeCalClass(string OprandExp)
        {
            CalClass calc = null;
            // Tokens matching numstr become NumClass and are converted to decimal.
            string numstr = @"(^[+-]?[1-9][0-9]+.[0-9]+$)|((^[+-]?0.[0-9]+$))|(^[+-]?[1-9].[0-9]+$)|(^[+-]?[1-9]\d+$)|(^[+-]?[0-9]$)";
            // Lookup tokens are letters and digits inside square brackets, such as "[A1]", so the
            // key passed to LookupClass never contains a quote.
            string Lookupstr = @"^\[[a-zA-Z0-9]+\]$";
            // Function tokens are a name and an argument list of letters, digits, dots and commas,
            // which is the form GetVarList leaves after evaluating the arguments.
            string Functionstr = @"^[a-zA-Z]+[a-zA-Z0-9]*\([a-zA-Z0-9\.,]+\)$";
            try
            {
                if (Regex.Match(OprandExp, numstr).Success)
                {
                    calc = new NumClass(OprandExp);
                }
                else if (Regex.Match(OprandExp, Lookupstr).Success)
                {
                    calc = new LookupClass(theValueData, theKeyFieldName, theValueFieldName, OprandExp.Substring(1, OprandExp.Length - 2), theSelfValue);
                }
                else if (Regex.Match(OprandExp, Functionstr).Success)
                {
                    // Name and arguments are split at the first "(" and at each comma, so
                    // "Round(2.567,2)" gives "Round" with "2.567" and "2".
                    int lpos = OprandExp.IndexOf("(");
                    string funcName = OprandExp.Substring(0, lpos);
                    object[] funcVariable = OprandExp.Substring(lpos + 1, OprandExp.Length - lpos - 2).Split(',');
                    // A name goes to System.Math if any public static Math method has exactly that
                    // name, compared case-sensitively; otherwise it is called on the user type.
                    MethodInfo[] mis = typeof(Math).GetMethods(BindingFlags.Static | BindingFlags.Public);
                    bool flg = false;
                    foreach (MethodInfo mi in mis)
                    {
                        if (mi.Name == funcName)
                        {
                            flg = true;
                            break;
                        }
                    }
                    if (flg)
                    {
                        calc = new SysFunctionClass(funcName, funcVariable);
                    }
                    else
                    {
                        calc = new UsrFunctionClass(funcName, funcVariable, theUsrClassType);
                    }
                }
                else
                {
                    // Anything else is kept as text: in string mode it is the operand itself, and
                    // in decimal mode it is converted when folded.
                    calc = new StrClass(OprandExp);
                }
            }
            catch (Exception ex)
            {
                // Failures while building the CalClass, such as a bad argument in
                // SysFunctionClass, are rethrown with the original as inner exception; CalValue
                // runs later, outside this try.
                throw new Exception("计算失败！", ex);
            }
            return calc;
        }


        #region Other Function

        /// <summary> 
        /// 公式解析引擎返回指标的名称列表
        /// </summary> 
        /// <param name="strFormula">公式</param>
        /// <param name="arlCheckItem">结果</param>
        public static void m_mthGetCheckItemIDArrInFromula(string strFormula, out ArrayList arlCheckItem)
        {
            try
            {
                int I = 0;
                int J = 0;
                int K = 0;
                arlCheckItem = new ArrayList();
                // Collects the text between each "[" and the next "]", so "[A]+[B]" gives "A" and
                // "B"; a "]" met before the next "[" is skipped, and the scan stops once either
                // bracket is missing.
                while (I < strFormula.Length)
                {
                    J = strFormula.IndexOf("[", I);
                    K = strFormula.IndexOf("]", I);
                    if (J > -1 && K > -1)
                    {
                        if (J < K)
                        {
                            string strTemp = strFormula.Substring(J + 1, K - J - 1);
                            arlCheckItem.Add(strTemp);
                        }
                    }
                    else
                    {
                        break; ;
                    }
                    I = K + 1;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        #endregion

    }

    /// <summary>
    /// 字符串类
    /// </summary>
    public class StrClass : CalClass
    {
        private string _exp;

        /// <summary>
        /// 字符串构造函数
        /// </summary>
        /// <param name="theExp">字符串</param>
        public StrClass(string theExp)
        {
            _exp = theExp;
        }

        /// <summary>
        /// 计算一个字符串的值
        /// </summary>
        /// <returns></returns>
        public object CalValue()
        {
            // Returns the token text unchanged.
            return _exp;
        }
    }

    /// <summary>
    /// 数值类
    /// </summary>
    public class NumClass : CalClass
    {
        private string _exp;

        /// <summary>
        /// 数值构造函数
        /// </summary>
        /// <param name="theExp">数值</param>
        public NumClass(string theExp)
        {
            _exp = theExp;
        }

        /// <summary>
        /// 计算一个数值的值
        /// </summary>
        /// <returns></returns>
        public object CalValue()
        {
            // Converted with Convert.ToDecimal under the current culture.
            return Convert.ToDecimal(_exp);
        }
    }

    /// <summary>
    /// 公式解析引擎一个令牌类(查找值)
    /// </summary>
    public class LookupClass : CalClass
    {
        DataTable theLookupTable;
        string theKeyFieldName;
        string theValueFieldName;
        string keyValue;
        object theSelfValue;
        /// <summary>
        /// 公式解析引擎查找类构造函数
        /// </summary>
        /// <param name="theTable">令牌对应的数据表</param>
        /// <param name="keyField">令牌的关键字段</param>
        /// <param name="valueField">令牌的键值对应的值</param>
        /// <param name="theKeyVal">令牌的关键词</param> 
        public LookupClass(DataTable theTable, string keyField, string valueField, string theKeyVal, object selfValue)
        {
            theKeyFieldName = keyField;
            theLookupTable = theTable;
            theValueFieldName = valueField;
            keyValue = theKeyVal;
            theSelfValue = selfValue;
        }

        /// <summary>
        /// 计算暂时应该是数值的值(公式解析引擎)
        /// </summary>
        /// <returns></returns>
        public object CalValue()
        {
            object ret = null;
            // The key SELF in any letter case returns the self value without touching the table.
            if (keyValue.ToUpper() == "SELF") ret = theSelfValue;

            else
            {
                try
                {
                    // Filters on key column = 'key'; with several matching rows the first is used,
                    // and any failure, including no match, surfaces as an exception naming the key
                    // field, value field and key.
                    DataRow[] rows = theLookupTable.Select(theKeyFieldName + "='" + keyValue + "'");
                    if (rows.Length == 0)
                        throw new Exception("找不到对应的值！\n键字段：" + theKeyFieldName + "，值字段：" + theValueFieldName + "，键值：" + keyValue);
                    ret = rows[0][theValueFieldName];
                }
                catch
                {
                    throw new Exception("查找值时遇到错误！\n键字段：" + theKeyFieldName + "，值字段：" + theValueFieldName + "，键值：" + keyValue);
                }
            }
            return ret;
        }
    }

    /// <summary>
    /// 公式解析引擎的系统函数调用类
    /// </summary>
    public class SysFunctionClass : CalClass
    {
        string sysFunName;
        object[] theVariable;

        public SysFunctionClass(string functionName, object[] funcVariable)
        {
            sysFunName = functionName;
            theVariable = new object[funcVariable.Length];
            // A whole-number argument is passed as int and any other as double, so InvokeMember
            // finds overloads with an int parameter, e.g. Round(2.567,2) calls
            // Math.Round(double, int). A non-numeric argument throws here and MakeCalClass wraps it.
            for (int I = 0; I < funcVariable.Length; I++)
            {
                int intVal;
                if (int.TryParse(funcVariable[I].ToString(), out intVal))
                    theVariable[I] = intVal;
                else
                    theVariable[I] = Convert.ToDouble(funcVariable[I].ToString());
            }
        }

        public object CalValue()
        {
            // The Math overload is chosen by the runtime types of the converted arguments, so two
            // ints select Math.Max(int, int).
            object ret = Type.GetType("System.Math").InvokeMember(sysFunName,
                                        BindingFlags.InvokeMethod |
                                        BindingFlags.Static |
                                        BindingFlags.Public, null, null,
                                        theVariable);
            return ret;
        }

    }

    /// <summary>
    /// 公式解析引擎的用户自定义函数调用类
    /// </summary>
    public class UsrFunctionClass : CalClass
    {
        string theFunName;
        object[] theVariable;
        Type theClassType;

        public UsrFunctionClass(string functionName, object[] funcVariable, Type funcClass)
        {
            theFunName = functionName;
            // Arguments are kept as the strings split from the call text, without conversion.
            theVariable = funcVariable;
            theClassType = funcClass;
        }

        public object CalValue()
        {
            // The method is looked up by name on the user type as a public static member, with no
            // target instance.
            return theClassType.InvokeMember(theFunName, BindingFlags.Public | BindingFlags.Static, null, null, theVariable);
        }
    }
}
