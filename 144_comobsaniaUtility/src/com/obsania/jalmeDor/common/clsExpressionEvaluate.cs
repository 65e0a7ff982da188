/*
 * Evaluates an infix formula of +, -, *, / and brackets. Operands can be numbers, bracketed keys
 * looked up in a DataTable, calls to System.Math or to a caller-supplied type, or plain text.
 * Evaluate scans character by character and collects operand text up to each operator. It converts
 * that text through MakeCalClass and CalValue and stores it in a window of three operand slots and
 * two operator slots, which Calculate reduces by precedence. Bracketed groups and argument lists
 * are evaluated by new instances with the same settings. Type 0 computes in decimal; type 1
 * concatenates with + only.
 */
using System;
using System.Text;

using System.Data;
using System.Text.RegularExpressions;
using System.Collections;
using System.Reflection;

namespace com.obsania.jalmeDor.common
{
    /// <summary>
    /// 表达式值处理类，主要用于为用户自定义表达式报表，检查项计算值服务
    /// </summary>
    public class clsExpressionEvaluate
    {
        string theExpression;
        int PreceedInd;						//0,运算符；1，括号；2非运算符（前导非括号、运算符）
        int ExpressionLen;						//表达式长度
        int CurOprandIndex;						//当前操作数索引
        int CurOpratorIndex;					//当前运算符索引
        string[] theOprator;						//运算符
        /// <summary>
        /// The three operand slots and two operator slots form the reduction window described at
        /// Calculate.
        /// </summary>
        object[] theOprand;						//操作数
        DataTable theValueData;					//键--值数据表
        string theKeyFieldName;					//键字段名
        string theValueFieldName;				//值字段名
        int retTypeInd;                      //返回值类型0-double,1-string
        System.Type theUsrClassType;            //自定义类名
        /// <summary>
        /// Returned for the key [SELF].
        /// </summary>
        object theSelfValue;                    //自对应值
        public clsExpressionEvaluate(string aExpression, DataTable dtbValueData, 
            string strKeyField, string strValueField, object selfValue, int theRetTypeInd,System.Type aUsrClassType)
        {
            theExpression = aExpression;
            PreceedInd = -1;
            ExpressionLen = aExpression.Length;
            CurOprandIndex = 0;
            CurOpratorIndex = 0;
            theOprand = new object[3];
            // Seeding with zero or empty text and "+" lets a final reduction over unused slots add
            // nothing. For example, "2*3" ends as 6 + 0.
            if (theRetTypeInd == 0)
            {
                theOprand[0] = 0d;
                theOprand[1] = 0d;
                theOprand[2] = 0d;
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
        public object Evaluate()
        {
            // Evaluate changes counters that only the constructor sets, so each instance serves a
            // single evaluation.
            int CurPos = 0;
            StringBuilder SB = new StringBuilder("");
            while (CurPos < ExpressionLen)
            {
                string CurChar = theExpression.Substring(CurPos, 1);
                if (CurChar == "(")
                {
                    // A bracket right after another bracketed group is rejected. After operand
                    // text it opens an argument list, so "Max(1,2+3)" puts "Max(1,5)" into the
                    // buffer. Otherwise the group's value goes into the buffer.
                    if (PreceedInd == 1)
                    {
                        throw new Exception("表达式" + SB.ToString()
                            + CurChar + "位于" + CurPos.ToString() + "错误!");
                    }
                    else if (PreceedInd == 2)
                    {
                        string VarList = GetVarList(ref CurPos);
                        SB.Append("(" + VarList + ")");
                    }
                    else
                    {
                        string RetStr = GetParenthesesContent(ref CurPos);
                        SB.Append(RetStr);
                    }
                    // Both helpers leave CurPos on the closing bracket, and the increment at the
                    // end of the loop steps past it.
                    PreceedInd = 1;
                }

                //判断运算符
                else if ("+-*/".IndexOf(CurChar, 0) >= 0)
                {
                    //判断是否连续两个运算符
                    if (PreceedInd == 0)
                    {
                        throw new Exception("表达式" + SB.ToString()
                            + CurChar + "位于" + CurPos.ToString() + "错误!");
                    }

                    //判断是否有 ***（ + ）或 ***（ - ）的情况
                    if ("+-".IndexOf(CurChar, 0) >= 0 && CurPos == 0)
                    {
                        // A leading sign is copied together with the next character, so it stays
                        // part of the first operand; "-5+1" buffers "-5". Before a bracket only
                        // the sign is kept, and the group's value is appended to it.
                        string Op = theExpression.Substring(CurPos + 1, 1);
                        SB.Append(CurChar);
                        if (Op == "(")
                        {
                            PreceedInd = 0;
                            CurPos++;
                            continue;
                        }
                        CurPos++;
                        SB.Append(Op);
                        PreceedInd = 2;
                        CurPos++;
                        continue;
                    }

                    //判断是否是一个除法或者乘法的操作
                    if ("*/".IndexOf(CurChar, 0) >= 0 && CurPos == 0)
                    {
                        throw new Exception("表达式" + SB.ToString()
                            + CurChar + "位于" + CurPos.ToString() + "错误!");
                    }

                    //获取计算式
                    string retSign = "";
                    string oprandExp = "";
                    object oprand;

                    // A leading sign is stripped before the text is classified and put back in
                    // front of the result text. So "-5" is evaluated as 5 and stored as "-5".
                    if (SB.ToString().Substring(0, 1) == "-")
                    {
                        oprandExp = SB.ToString().Substring(1, SB.ToString().Length - 1);
                        retSign = "-";
                    }
                    else if (SB.ToString().Substring(0, 1) == "+")
                    {
                        oprandExp = SB.ToString().Substring(1,SB.ToString().Length - 1);
                    }
                    else
                        oprandExp = SB.ToString();
                    // Operands are kept as text. Numeric mode turns them back into decimals with
                    // Convert.ToDecimal when reducing.
                    oprand = retSign + CalculateOprand(oprandExp).ToString();

                    theOprand[CurOprandIndex] = oprand;
                    CurOprandIndex++;
                    SB = new StringBuilder("");

                    // With three operands held, the window is reduced before the new operator
                    // takes its slot.
                    if (CurOpratorIndex == 2)
                    {
                        Calculate();
                    }

                    theOprator[CurOpratorIndex] = CurChar;
                    CurOpratorIndex++;
                    PreceedInd = 0;

                    CurPos++;

                    continue;
                }

                //除此以外，表达式中均为操作数
                else
                {
                    // Operand text directly after a closing bracket, as in "(1)2", is an error.
                    if (PreceedInd == 1)
                    {
                        throw new Exception("表达式" + SB.ToString()
                            + CurChar + "位于" + CurPos.ToString() + "错误!");
                    }
                    SB.Append(CurChar);
                    PreceedInd = 2;
                }

                CurPos++;
            }

            //获取计算式
            string retSign1 = "";
            string oprandExp1 = "";
            object oprand1;

            if (SB.ToString().Substring(0, 1) == "-")
            {
                oprandExp1 = SB.ToString().Substring(1, SB.ToString().Length - 1);
                retSign1 = "-";
            }
            else if (SB.ToString().Substring(0, 1) == "+")
            {
                oprandExp1 = SB.ToString().Substring(1, SB.ToString().Length - 1);
            }
            else
                oprandExp1 = SB.ToString();
            oprand1 = retSign1 + CalculateOprand(oprandExp1).ToString();

            // The last operand fills the next free slot. That is slot 0 with no operator, slot 1
            // after one operator, and slot 2 once a reduction has run.
            theOprand[CurOprandIndex] = oprand1;

            return EvaluateResult();
        }
        object EvaluateResult()
        {
            if (retTypeInd == 0)
            {
                if (CurOprandIndex == 0)
                {
                    // With no operator the stored text comes back unchanged, so "5" yields the
                    // string "5" while "2+3" yields the decimal 5.
                    return theOprand[0];
                }
                else
                {
                    // One more Calculate folds three slots into two, and then the last operator
                    // applies. For "1+2*3-4" this leaves 7 and 4 and returns 3.
                    Calculate();
                    return Opration(Convert.ToDecimal(theOprand[0]), Convert.ToDecimal(theOprand[1]),
                        theOprator[0]);
                }
            }
            else
            {
                // Text mode skips the reduction when the other slots are blank; otherwise only +
                // is accepted.
                if (retTypeInd == 1 && theOprand[1].ToString().Trim() == "" 
                    && theOprand[2].ToString().Trim() == "")
                {
                    return theOprand[0];
                }
                else
                {
                    Calculate();
                    return Opration(theOprand[0].ToString(), theOprand[1].ToString(),
                        theOprator[0]);
                }
            }
        }
        void Calculate()
        {
            // If the left operator binds at least as tightly as the right one, it is applied and
            // the window shifts left; otherwise the right pair is folded first. In "1+2*3-4",
            // reaching "-" folds 2*3 into 6. At the end, + against - gives 1+6 = 7, and 4 moves
            // into slot 1.
            if (PriorityOf(theOprator[0]) >= PriorityOf(theOprator[1]))
            {
                //使用decimal，double小数点多时会出现误差
                if (retTypeInd == 0)
                    theOprand[0] = Opration(Convert.ToDecimal(theOprand[0]), 
                        Convert.ToDecimal(theOprand[1]), theOprator[0]);
                else
                    theOprand[0] = Opration(theOprand[0].ToString(),
                        theOprand[1].ToString(),
                        theOprator[0]);
                theOprand[1] = theOprand[2];
                theOprator[0] = theOprator[1];
            }
            else
            {
                //使用decimal，double小数点多时会出现误差
                if (retTypeInd == 0)
                    theOprand[1] = Opration(Convert.ToDecimal(theOprand[1]), Convert.ToDecimal(theOprand[2]), 
                        theOprator[1]);
                else
                    theOprand[1] = Opration(theOprand[1].ToString(), theOprand[2].ToString(), theOprator[1]);
            }

            // Afterwards slot 2 receives the next operand and operator slot 1 receives the next
            // operator.
            CurOprandIndex = 2;
            CurOpratorIndex = 1;
        }

        //加法运算
        object Opration(string oprand1, string oprand2, string oprator)
        {
            // Text mode supports only concatenation, and any other operator throws.
            switch (oprator)
            {
                case "+":
                    return oprand1 + oprand2;
                default:
                    throw new Exception("不能进行给定的运算！");
            }
        }

        //数学运算
        object Opration(decimal oprand1, decimal oprand2, string oprator)
        {
            switch (oprator)
            {
                case "+":
                    return (oprand1 + oprand2);
                case "-":
                    return (oprand1 - oprand2);
                case "*":
                    return (oprand1 * oprand2);
                // Decimal division by zero throws DivideByZeroException, and an unknown operator
                // returns null.
                case "/":
                    return (oprand1 / oprand2);
                default:
                    return null;
            }
            
        }

        //确定运算符的优先级
        int PriorityOf(string oprator)
        {
            // Only + and - rank low; * and / rank high.
            switch (oprator)
            {
                case "+":
                case "-":
                    return 0;

                default:
                    return 1;
            }
        }
        //
        //获取表示变量列表的括号内的表达式，解析并返回一个以,隔开的变量列表串

        //从CurPos开始查找到第一个完整的括弧
        //（每遇到'('加1，每遇到')'减1，要求值减到0即是第一个完整括弧
        //返回调用多表达式运算类得到的括号内表达式运算结果值
        string GetVarList(ref int CurPos)
        {
            string retStr = "";
            //去除括弧，获取括弧内的表达式
            string theParentheses = this.DeParentheses(ref CurPos);

            string[] tmpArr = SplitArgs(theParentheses);

            // Each top-level argument is evaluated separately, and the results are rejoined with
            // commas.
            foreach (string item in tmpArr)
            {
                retStr += new clsExpressionEvaluate(item, this.theValueData,
                        this.theKeyFieldName, this.theValueFieldName,this.theSelfValue,this.retTypeInd,this.theUsrClassType).Evaluate().ToString() + ",";
            }

            return retStr.Substring(0, retStr.Length - 1);
        }

        //按最外层的逗号分隔变量列表
        private static string[] SplitArgs(string s)
        {
            // Commas inside nested brackets are kept, so "1,(2,3),4" splits into "1", "(2,3)" and
            // "4".
            ArrayList parts = new ArrayList();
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

        //获取括号内的表达式
        string GetParenthesesContent(ref int CurPos)
        {
            //去除括弧，获取括弧内的表达式
            string theParentheses = this.DeParentheses(ref CurPos);

            // An empty pair "()" outside an argument list is an error.
            if (theParentheses == "")
            {
                throw new Exception("表达式中的括号的值不能为空!");
            }
            //返回调用多表达式运算类得到的括号内表达式运算结果值
            return new clsExpressionEvaluate(theParentheses, this.theValueData,
                    this.theKeyFieldName, this.theValueFieldName,
                    this.theSelfValue, this.retTypeInd,this.theUsrClassType).Evaluate().ToString();
        }

        //去除括弧，获取括弧内的表达式
        //从CurPos开始查找到第一个完整的括弧
        //（每遇到'('加1，每遇到')'减1，要求值减到0即是第一个完整括弧
        //返回括弧内的表达式
        string DeParentheses(ref int CurPos)
        {
            // Called with CurPos on the opening bracket. That bracket is skipped because CurPos
            // advances before each read.
            int countParentheses = 0;
            string CurChar;
            StringBuilder expression = new StringBuilder("");

            while (true)
            {
                CurPos++;
                // Running off the end means the brackets are unbalanced.
                if (CurPos == this.theExpression.Length)
                    throw new Exception("表达式中括符不匹配！");

                CurChar = this.theExpression.Substring(CurPos, 1);
                // Only a closing bracket at depth zero ends the scan, and nested brackets stay in
                // the text. So "(a(b)c)d" scanned from 0 returns "a(b)c" with CurPos at 6.
                if (CurChar == ")" && countParentheses == 0)
                {
                    break;
                }
                else if (CurChar == ")" && countParentheses != 0)
                    countParentheses--;
                else if (CurChar == "(")
                    countParentheses++;

                expression.Append(CurChar);
            }

            return expression.ToString();
        }

        //
        //单项运算初始化
        object CalculateOprand(string OprandExp)
        {
            // MakeCalClass's try covers only building the operand object, so exceptions from
            // CalValue reach the caller unwrapped.
            return MakeCalClass(OprandExp).CalValue();
        }

        CalClass MakeCalClass(string OprandExp)
        {
            // The tests run in order and the first match wins: numbers such as "12" or "0.5", then
            // a key such as [A1], then name(args) with only letters, digits, dots and commas
            // inside. Anything else becomes text.
            CalClass retObj = null;
            //判断是否数字
            string strNumRegex = @"(^[+-]?[1-9][0-9]+.[0-9]+$)|((^[+-]?0.[0-9]+$))|(^[+-]?[1-9].[0-9]+$)|(^[+-]?[1-9]\d+$)|(^[+-]?[0-9]$)";
            //判断是否键值
            string strLookupRegex = @"^\[[a-zA-Z0-9]+\]$";
            //判断函数运算
            string strFunRegex = @"^[a-zA-Z]+[a-zA-Z0-9]*\([a-zA-Z0-9\.,]+\)$";
            try
            {
                //判断是否数字
                if (Regex.Match(OprandExp, strNumRegex).Success)
                {
                    retObj = new NumClass(OprandExp);
                    return retObj;
                }
                //判断是否键值
                else if (Regex.Match(OprandExp, strLookupRegex).Success)
                {
                    // The key is passed without its brackets.
                    retObj = new LookupClass(this.theValueData, this.theKeyFieldName, this.theValueFieldName,
                        OprandExp.Substring(1,OprandExp.Length-2),this.theSelfValue);
                }
                //判断函数运算
                else if (Regex.Match(OprandExp, strFunRegex).Success)
                {
                    //获取变元
                    int intCurLoc = OprandExp.IndexOf("(");
                    string funName = OprandExp.Substring(0, intCurLoc);
                    
                    
                    // GetVarList has already evaluated the argument text, which is split on commas
                    // into strings.
                    string strVar = OprandExp.Substring(intCurLoc + 1, OprandExp.Length - intCurLoc - 2);
                    object[] oprands = strVar.Split(',');

                    //是否是系统函数
                    MethodInfo[] methods = typeof(System.Math).GetMethods
                        (BindingFlags.Public | BindingFlags.Static);
                    // A name counts as a System.Math function if any public static method has that
                    // name, whatever its overloads. Otherwise the supplied user type is called.
                    bool blnIsSys = false;
                    foreach (MethodInfo method in methods)
                    {
                        if (method.Name == funName)
                        {
                            blnIsSys = true;
                            break;
                        }
                    }
                    if (blnIsSys)
                    {
                        retObj = new SysFunctionClass(funName, oprands);
                    }
                    else
                    {
                        retObj=new UsrFunctionClass(funName,oprands,this.theUsrClassType);
                    }
                }
                //判断是否字符串
                else
                {
                    retObj = new StrClass(OprandExp);
                }
            }
            catch (Exception ex)
            {
                // Construction failures are wrapped in a generic message, with the original kept
                // as the inner exception.
                throw new Exception("计算失败！", ex);
            }
            return retObj;
        }
        /// <summary>
        /// 获取检查项ID数组字符串
        /// </summary>
        public static void m_mthGetCheckItemIDArrInFromula(
            string strFormula, out  ArrayList arlCheckItem)
        {
            try
            {
                //检查标识指标配对合理性                
                int intBegain = 0;//每次位置位
                int intLeftBra, intRightBra;
                arlCheckItem = new ArrayList();
                // Collects the text between each [ and the next ], so "[A]+[B]*2" gives A and B.
                while (intBegain < strFormula.Length)
                {
                    intLeftBra = strFormula.IndexOf("[", intBegain);//从不同的位置开始判断
                    intRightBra = strFormula.IndexOf("]", intBegain);
                    if (intLeftBra > -1 && intRightBra > -1)
                    {
                        // A ] that comes before the next [ yields nothing, and the scan resumes
                        // after that ].
                        if (intLeftBra < intRightBra)
                        {
                            string strCheckItemID = strFormula.Substring(
                                intLeftBra + 1, intRightBra - intLeftBra - 1);
                            arlCheckItem.Add(strCheckItemID);
                        }
                    }
                    else
                    { break; }//说明字符串中不包含[]
                    intBegain = intRightBra + 1;

                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }       

    }

    /// <summary>
    /// 透传字符串
    /// </summary>
    public class StrClass:CalClass
    {
        string _exp;
        public StrClass(string theExp)
        {
            _exp = theExp;
        }

        public object CalValue()
        {
            return _exp;
        }
    }

    /// <summary>
    /// 数字类
    /// </summary>
    public class NumClass:CalClass
    {
        string _exp;
        public NumClass(string theExp)
        {
            _exp = theExp; 
        }
        public object CalValue()
        {
            // Parses the matched text into a boxed decimal.
            return Convert.ToDecimal(_exp);
        }
    }

    /// <summary>
    /// 查找类
    /// </summary>
    public class LookupClass : CalClass
    {
        DataTable theLookupTable; 				//查询所用的数据表
        string theKeyFieldName; 					//字键名
        string theValueFieldName;				//值字段名
        string keyValue;							//键值
        object theSelfValue;                      //本身的值
        
        public LookupClass(DataTable theTable, string keyField, string valueField, string theKeyVal,object selfValue)
        {
            theKeyFieldName = keyField;
            theLookupTable = theTable;
            theValueFieldName = valueField;

            keyValue = theKeyVal;
            theSelfValue = selfValue;
        }

        public object CalValue()
        {
            object retObj = null;
            // The key SELF, in any letter case, returns the value given to the evaluator without
            // any lookup.
            if (this.keyValue.ToUpper() == "SELF")
                retObj = theSelfValue;
            else
            {
                //结果判断准则
                //如果只找到一个数据，那么直接将查找到的数据返回
                //如果找到多个数据，返回第一个
                //如果没有找到，则返回运算错误
                try
                {
                    // The filter quotes the key as text. The key pattern allows only letters and
                    // digits inside the brackets.
                    DataRow[] rowArray = theLookupTable.Select
                        (this.theKeyFieldName + "='" + keyValue + "'");
                    if (rowArray.Length == 0)
                        throw new Exception("找不到对应的值！\n键字段：" + this.theKeyFieldName + "，值字段："
                            + this.theValueFieldName + "，键值：" + this.keyValue);
                    // When several rows match, the value column of the first one is used.
                    retObj = rowArray[0][theValueFieldName];
                }
                catch
                {
                    // This catch also receives the not-found exception above, so every lookup
                    // failure surfaces with this message.
                    throw new Exception("查找值时遇到错误！\n键字段：" + this.theKeyFieldName + "，值字段："
                            + this.theValueFieldName + "，键值：" + this.keyValue);

                }
            }
            return retObj;
        }
    }

    /// <summary>
    /// 调用系统自带函数的类
    /// </summary>
    public class SysFunctionClass : CalClass
    {
        private string sysFunName;					//方法名
        private object[] theVariable;            //变量列表

        public SysFunctionClass(string functionName, object[] funcVariable)
        {
            sysFunName = functionName;

            theVariable = new object[funcVariable.Length];

            for (int i = 0; i < funcVariable.Length; i++)
            {
                int intVal;
                // Arguments that parse as int stay int and all others become double, which decides
                // the Math overload InvokeMember binds. For example, "Max(1,2)" calls the int
                // version and returns 2.
                if (int.TryParse(funcVariable[i].ToString(), out intVal))
                    theVariable[i] = intVal;
                else
                    theVariable[i] = Convert.ToDouble(funcVariable[i].ToString());
            }
        }

        public object CalValue()
        {
            // Binding happens by name and argument types on each call.
            return Type.GetType("System.Math").InvokeMember(sysFunName,
                       BindingFlags.Public | BindingFlags.Static | BindingFlags.InvokeMethod,
                       null, null, theVariable);

        }
    }

    /// <summary>
    /// 调用自定义函数的类
    /// </summary>
    public class UsrFunctionClass : CalClass
    {
        private string theFunName;					//函数名
        private object[] theVariable;           //变量列表
        private System.Type theClassType;       //类名

        
        //theVariable表示调用用户函数时需要的变量
        public UsrFunctionClass(string functionName, object[] funcVariable,System.Type funcClass)
        {
            theFunName = functionName;
            // Arguments stay strings, so the named public static method is bound with string
            // arguments.
            theVariable = funcVariable;
            theClassType = funcClass;
        }

        public object CalValue()
        {
            return theClassType.InvokeMember(theFunName,
                      BindingFlags.Public | BindingFlags.Static | BindingFlags.InvokeMethod,
                      null, null, theVariable);
        }
    }
}
