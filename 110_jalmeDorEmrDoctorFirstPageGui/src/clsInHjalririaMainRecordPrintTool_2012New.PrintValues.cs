/*
 * Fills in the values for every line of the medical record front page before printing.
 * m_mthSetPrintValue creates a new object for each print line and chooses which lines go into a
 * new clsPrintContext. It then loads each line's m_ObjPrintLineInfo with the values that line will
 * print. At PelreVo_Changsha the newborn block and the chemotherapy/radiotherapy block are added
 * or dropped according to m_objBabyArr and the content's m_strChemotherapy flag, while other sites
 * always get every line. Values are read from m_objCollection (m_objContent, m_objMain and the
 * diagnosis, operation, baby and chemotherapy arrays), m_objPrintInfo and m_objCurrentPatient. One
 * flag, m_blnHaveData, decides for nearly every section whether stored values or blanks are
 * printed.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    #region 首页表

    /// <summary>
    /// 首页表打印
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_2012New : infPrintRecord
    {
        #region m_mthSetPrintValue ( 设置所有行打印的数据 的方法 )

        /// <summary>
        /// 设置所有行打印的数据
        /// </summary>
        private void m_mthSetPrintValue()
        {
            #region 实例对象

            //--病案号
            m_objLine1 = new clsPrintLine1();
            //--出生地
            m_objLine130 = new clsPrintLine130();
            //--患者姓名
            m_objLine2 = new clsPrintLine2();
            //--联系人姓名
            m_objLine131 = new clsPrintLine131();
            //--联系人关系
            m_objLine132 = new clsPrintLine132();
            //--性别
            m_objLine4 = new clsPrintLine4();
            //--年龄
            m_objLine3 = new clsPrintLine3();
            //--出生日期
            m_objLine5 = new clsPrintLine5();
            //--入院途径
            m_objLine133 = new clsPrintLine133();
            //--入院时间
            m_objLine6 = new clsPrintLine6();
            //--科室转入日期
            m_objLine6a = new clsPrintLine6a();
            //--出院时间
            m_objLine7 = new clsPrintLine7();
            //--门诊诊断
            m_objLine8 = new clsPrintLine8();
            //--入院诊断
            m_objLine10 = new clsPrintLine10();
            //--主要诊断
            m_objLine11 = new clsPrintLine11();
            //--出院诊断
            m_objLine12 = new clsPrintLine12();
            //--住院类型、临床路径、抢救
            m_objLine13 = new clsPrintLine13();
            //--损伤、中毒外部原因
            m_objLine15 = new clsPrintLine15();
            //--病理诊断
            m_objLine14 = new clsPrintLine14();
            //--药物过敏、是否尸检
            m_objLine16 = new clsPrintLine16();
            //--血型
            m_objLine124 = new clsPrintLine124();

            //--主任医师：
            m_objLine19 = new clsPrintLine19();
            //--责任护士、实习医师、编码员
            m_objLine20 = new clsPrintLine20();
            //--病案质量
            m_objLine21 = new clsPrintLine21();
            // From here on the lines carry no label, and what each prints is set by the data
            // assigned to it further down. For example, m_objLine102 gets the operation rows,
            // m_objLine103 to m_objLine109 share the newborn rows, and m_objLine119 onward get fee
            // values. All lines listed in this region are created anew on each call, so values
            // assigned to them during an earlier print are not carried into this one.
            m_objLine100 = new clsPrintLine100();
            // The constructor argument is evaluated here, so m_objLine101 receives whatever
            // m_strOperation holds at the moment this method runs.
            m_objLine101 = new clsPrintLine101(m_strOperation);
            m_objLine102 = new clsPrintLine102();
            m_objLine134 = new clsPrintLine134();
            m_objLine135 = new clsPrintLine135();
            m_objLine136 = new clsPrintLine136();
            m_objLine137 = new clsPrintLine137();
            m_objLine119 = new clsPrintLine119();
            m_objLine139 = new clsPrintLine139();
            m_objLine120 = new clsPrintLine120();
            m_objLine121 = new clsPrintLine121();
            m_objLine122 = new clsPrintLine122();
            m_objLine123 = new clsPrintLine123();
            m_objLine125 = new clsPrintLine125();
            m_objLine126 = new clsPrintLine126();
            m_objLine127 = new clsPrintLine127();
            m_objLine140 = new clsPrintLine140();
            m_objLine141 = new clsPrintLine141();
            m_objLine142 = new clsPrintLine142();
            m_objLine143 = new clsPrintLine143();
            m_objLine144 = new clsPrintLine144();
            m_objLine145 = new clsPrintLine145();
            m_objLine146 = new clsPrintLine146();
            m_objLine128 = new clsPrintLine128();
            m_objLine129 = new clsPrintLine129();
            m_objLine138 = new clsPrintLine138();
            m_objLine103 = new clsPrintLine103();
            m_objLine104 = new clsPrintLine104();
            m_objLine105 = new clsPrintLine105();
            m_objLine106 = new clsPrintLine106();
            // m_strBaby is passed in at construction in the same way as m_strOperation above.
            // m_objLine107 is also one of the seven newborn lines that later share a single
            // baby-row array.
            m_objLine107 = new clsPrintLine107(m_strBaby);
            m_objLine108 = new clsPrintLine108();
            m_objLine109 = new clsPrintLine109();
            m_objLine110 = new clsPrintLine110();
            m_objLine111 = new clsPrintLine111();
            m_objLine112 = new clsPrintLine112();
            m_objLine113 = new clsPrintLine113();
            m_objLine114 = new clsPrintLine114();
            m_objLine115 = new clsPrintLine115();
            m_objLine116 = new clsPrintLine116();
            // m_strChemotherapy here is a field of this class and a different member from
            // m_objCollection.m_objContent.m_strChemotherapy, which the branch below tests.
            m_objLine117 = new clsPrintLine117(m_strChemotherapy);
            m_objLine118 = new clsPrintLine118();

            #endregion

            //判断病例类型选择打印行
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.PelreVo_Changsha)
            {
                #region 部分病例类型为新生儿，部分病例类型为化疗，有些病例类型两者均包括
                // Case selection at PelreVo_Changsha works as follows. Babies present with content
                // flag "0" takes this branch, which has both newborn and chemotherapy lines.
                // Babies present with "1" takes the next branch, which has newborn lines only. No
                // baby array with "0" gets chemotherapy lines only. Everything else, including a
                // null m_objContent or a flag of null, "" or "2", gets neither block. A non-null
                // but empty m_objBabyArr still counts as present. This test reads m_objCollection
                // without a null check, so m_objCollection must be set at this site.
                if (this.m_objCollection.m_objBabyArr != null && this.m_objCollection.m_objContent != null
                    && m_objCollection.m_objContent.m_strChemotherapy == "0")
                {
                    this.m_objPrintContext = new clsPrintContext
                    (
                        m_objLine1, //--病案号
                        m_objLine130,//--出生地
                        m_objLine2, //--患者姓名
                        m_objLine131,//--联系人姓名
                        m_objLine132,//--联系人关系
                        m_objLine4,//--性别
                        m_objLine3,//--年龄
                        m_objLine5,//--出生日期
                        m_objLine133,//--入院途径
                        m_objLine6,//--入院时间
                        m_objLine6a,//--科室转入日期
                        m_objLine7, //--出院时间
                        m_objLine8, //--门诊诊断
                        m_objLine10, //--入院诊断
                        m_objLine11,//--主要诊断
                        m_objLine12, //--出院诊断
                        m_objLine13, //--住院类型
                        m_objLine15,
                        m_objLine14, //--病理诊断
                        m_objLine16, //--药物过敏
                        m_objLine124,//--血型
                        m_objLine19, //--主任医师：
                        m_objLine20, //--责任护士、实习医师、编码员
                        m_objLine21, //--病案质量
                        m_objLine100,

                        m_objLine101,
                        m_objLine102,
                        m_objLine134,
                        m_objLine135,
                        m_objLine136,
                        m_objLine137,

                        m_objLine119,
                        m_objLine139,
                        m_objLine120,
                        m_objLine121,
                        m_objLine122,
                        m_objLine123,
                        m_objLine125,
                        m_objLine126,
                        m_objLine127,
                        m_objLine140,
                        m_objLine141,
                        m_objLine142,
                        m_objLine143,
                        m_objLine144,
                        m_objLine145,
                        m_objLine146,

                        m_objLine128,
                        m_objLine129,
                        m_objLine138,
                        m_objLine103,
                        m_objLine104,
                        m_objLine105,
                        m_objLine106,
                        m_objLine107,
                        m_objLine108,
                        m_objLine109,
                        m_objLine110,
                        m_objLine111,
                        m_objLine112,
                        m_objLine113,
                        m_objLine114,
                        m_objLine115,
                        m_objLine116,
                        m_objLine117,
                        m_objLine118
                    );
                }
                #endregion
                else if (this.m_objCollection.m_objBabyArr != null && this.m_objCollection.m_objContent != null
                    && m_objCollection.m_objContent.m_strChemotherapy == "1")
                {
                    this.m_objPrintContext = new clsPrintContext
                    (
                        m_objLine1, //--病案号
                        m_objLine130,//--出生地
                        m_objLine2, //--患者姓名
                        m_objLine131,//--联系人姓名
                        m_objLine132,//--联系人关系
                        m_objLine4,//--性别
                        m_objLine3,//--年龄
                        m_objLine5,//--出生日期
                        m_objLine133,//--入院途径
                        m_objLine6,//--入院时间
                        m_objLine6a,//--科室转入日期
                        m_objLine7, //--出院时间
                        m_objLine8, //--门诊诊断
                        m_objLine10, //--入院诊断
                        m_objLine11,//--主要诊断
                        m_objLine12, //--出院诊断
                        m_objLine13, //--住院类型
                        m_objLine15,
                        m_objLine14, //--病理诊断
                        m_objLine16, //--药物过敏
                        m_objLine124,//--血型
                        m_objLine19, //--主任医师：
                        m_objLine20, //--责任护士、实习医师、编码员
                        m_objLine21, //--病案质量
                        m_objLine100,

                        m_objLine101,
                        m_objLine102,
                        m_objLine134,
                        m_objLine135,
                        m_objLine136,
                        m_objLine137,

                        m_objLine119,
                        m_objLine139,
                        m_objLine120,
                        m_objLine121,
                        m_objLine122,
                        m_objLine123,
                        m_objLine125,
                        m_objLine126,
                        m_objLine127,
                        m_objLine140,
                        m_objLine141,
                        m_objLine142,
                        m_objLine143,
                        m_objLine144,
                        m_objLine145,
                        m_objLine146,

                        m_objLine128,
                        m_objLine129,
                        m_objLine138,
                        m_objLine103,
                        m_objLine104,
                        m_objLine105,
                        m_objLine106,
                        m_objLine107,
                        m_objLine108,
                        m_objLine109
                      );
                }
                else if (this.m_objCollection.m_objContent != null && m_objCollection.m_objContent.m_strChemotherapy == "0")
                {
                    this.m_objPrintContext = new clsPrintContext
                    (
                        m_objLine1, //--病案号
                        m_objLine130,//--出生地
                        m_objLine2, //--患者姓名
                        m_objLine131,//--联系人姓名
                        m_objLine132,//--联系人关系
                        m_objLine4,//--性别
                        m_objLine3,//--年龄
                        m_objLine5,//--出生日期
                        m_objLine133,//--入院途径
                        m_objLine6,//--入院时间
                        m_objLine6a,//--科室转入日期
                        m_objLine7, //--出院时间
                        m_objLine8, //--门诊诊断
                        m_objLine10, //--入院诊断
                        m_objLine11,//--主要诊断
                        m_objLine12, //--出院诊断
                        m_objLine13, //--住院类型
                        m_objLine15,
                        m_objLine14, //--病理诊断
                        m_objLine16, //--药物过敏
                        m_objLine124,//--血型
                        m_objLine19, //--主任医师：
                        m_objLine20, //--责任护士、实习医师、编码员
                        m_objLine21, //--病案质量
                        m_objLine100,

                        m_objLine101,
                        m_objLine102,
                        m_objLine134,
                        m_objLine135,
                        m_objLine136,
                        m_objLine137,

                        m_objLine119,
                        m_objLine139,
                        m_objLine120,
                        m_objLine121,
                        m_objLine122,
                        m_objLine123,
                        m_objLine125,
                        m_objLine126,
                        m_objLine127,
                        m_objLine140,
                        m_objLine141,
                        m_objLine142,
                        m_objLine143,
                        m_objLine144,
                        m_objLine145,
                        m_objLine146,

                        m_objLine128,
                        m_objLine129,
                        m_objLine138,
                        m_objLine110,
                        m_objLine111,
                        m_objLine112,
                        m_objLine113,
                        m_objLine114,
                        m_objLine115,
                        m_objLine116,
                        m_objLine117,
                        m_objLine118
                    );
                }
                else
                {
                    // Only the common prefix ending at m_objLine138 is used. Neither the newborn
                    // nor the chemotherapy block is in this context, whatever data is later
                    // assigned to those line objects.
                    this.m_objPrintContext = new clsPrintContext
                    (
                        m_objLine1, //--病案号
                        m_objLine130,//--出生地
                        m_objLine2, //--患者姓名
                        m_objLine131,//--联系人姓名
                        m_objLine132,//--联系人关系
                        m_objLine4,//--性别
                        m_objLine3,//--年龄
                        m_objLine5,//--出生日期
                        m_objLine133,//--入院途径
                        m_objLine6,//--入院时间
                        m_objLine6a,//--科室转入时间
                        m_objLine7, //--出院时间
                        m_objLine8, //--门诊诊断
                        m_objLine10, //--入院诊断
                        m_objLine11,//--主要诊断
                        m_objLine12, //--出院诊断
                        m_objLine13, //--住院类型
                        m_objLine15,
                        m_objLine14, //--病理诊断
                        m_objLine16, //--药物过敏
                        m_objLine124,//--血型
                        m_objLine19, //--主任医师：
                        m_objLine20, //--责任护士、实习医师、编码员
                        m_objLine21, //--病案质量
                        m_objLine100,

                        m_objLine101,
                        m_objLine102,
                        m_objLine134,
                        m_objLine135,
                        m_objLine136,
                        m_objLine137,

                        m_objLine119,
                        m_objLine139,
                        m_objLine120,
                        m_objLine121,
                        m_objLine122,
                        m_objLine123,
                        m_objLine125,
                        m_objLine126,
                        m_objLine127,
                        m_objLine140,
                        m_objLine141,
                        m_objLine142,
                        m_objLine143,
                        m_objLine144,
                        m_objLine145,
                        m_objLine146,
                        
                        m_objLine128,
                        m_objLine129,
                        m_objLine138
                    );
                }
            }
            else
            {
                // Sites other than PelreVo_Changsha always get the full set of lines, whatever the
                // baby array or chemotherapy flag holds. The newborn and chemotherapy lines then
                // print with whatever data, or null, this method gives them.
                this.m_objPrintContext = new clsPrintContext
                (
                    m_objLine1, //--病案号
                    m_objLine130,//--出生地
                    m_objLine2, //--患者姓名
                    m_objLine131,//--联系人姓名
                    m_objLine132,//--联系人关系
                    m_objLine4,//--性别
                    m_objLine3,//--年龄
                    m_objLine5,//--出生日期
                    m_objLine133,//--入院途径
                    m_objLine6,//--入院时间
                    m_objLine6a,//--科室转入日期
                    m_objLine7, //--出院时间
                    m_objLine8, //--门诊诊断
                    m_objLine10, //--入院诊断
                    m_objLine11,//--主要诊断
                    m_objLine12, //--出院诊断
                    m_objLine13, //--住院类型
                    m_objLine15,
                    m_objLine14, //--病理诊断
                    m_objLine16, //--药物过敏
                    m_objLine124,//--血型
                    m_objLine19, //--主任医师：
                    m_objLine20, //--责任护士、实习医师、编码员
                    m_objLine21, //--病案质量
                    m_objLine100,
                    
                    m_objLine101,
                    m_objLine102,
                    m_objLine134,
                    m_objLine135,
                    m_objLine136,
                    m_objLine137,

                    m_objLine119,
                    m_objLine139,
                    m_objLine120,
                    m_objLine121,
                    m_objLine122,
                    m_objLine123,
                    m_objLine125,
                    m_objLine126,
                    m_objLine127,
                    m_objLine140,
                    m_objLine141,
                    m_objLine142,
                    m_objLine143,
                    m_objLine144,
                    m_objLine145,
                    m_objLine146,

                    m_objLine128,
                    m_objLine129,
                    m_objLine138,
                    m_objLine103,
                    m_objLine104,
                    m_objLine105,
                    m_objLine106,
                    m_objLine107,
                    m_objLine108,
                    m_objLine109,
                    m_objLine110,
                    m_objLine111,
                    m_objLine112,
                    m_objLine113,
                    m_objLine114,
                    m_objLine115,
                    m_objLine116,
                    m_objLine117,
                    m_objLine118
                );
            }
            #region 0---管理信息

            // This must come after the constructors above, because only then does
            // m_objPrintContext refer to the context built in this call. Assigning it earlier
            // would write to the object left over from a previous call, which the constructor then
            // replaces.
            m_objPrintContext.m_DtmFirstPrintTime = this.m_objPrintInfo.m_dtmFirstPrintTime;

            #endregion

            #region 文件头信息

            //判断是否有数据
            bool m_blnHaveData = false;
            //判断上面的数据时候有效
            if (this.m_objPrintInfo.m_strInPatentID != "" && this.m_objCollection != null && this.m_objCollection.m_objContent != null)
            {
                // m_blnHaveData decides almost every section below: when it is false, each line
                // gets empty strings, or null for the lines that take row lists. The test uses !=
                // "", so a null m_strInPatentID passes it. m_objMain is not part of the test,
                // although the rich-text sections read from it.
                m_blnHaveData = true;
            }

            // m_argsKeys is pointed at a new array before each line is filled, so every line keeps
            // its own array. If one array were reused and refilled, all lines holding it would
            // print the last values written. m_argsValues holds one row at a time in the list
            // sections.
            object[] m_argsKeys = null;
            object[] m_argsValues = null;

            //--出生地
            m_argsKeys = new object[2];
            // Slot [0] of this two-element array is the birth place. Slot [1] is filled below with
            // the current patient object, but only when a patient ID exists.
            if (m_blnHaveData)
            {
                // A null birth place leaves slot [0] null rather than "", unlike the no-data path,
                // which writes "".
                if (this.m_objCollection.m_objContent.m_strBirthPlace != null)
                {
                    m_argsKeys[0] = this.m_objCollection.m_objContent.m_strBirthPlace;
                }
            }
            else
            {
                m_argsKeys[0] = "";
            }

            // This block depends only on the patient ID, not on m_blnHaveData. The demographic
            // lines therefore print from m_objCurrentPatient even when m_objCollection or its
            // content is missing, and m_objCurrentPatient must be set whenever an ID is present.
            if (this.m_objPrintInfo.m_strInPatentID != "")
            {
                //--病案号
                this.m_objLine1.m_ObjPrintLineInfo = this.m_objCurrentPatient;

                // The array built above, holding the birth place plus the patient object, is what
                // m_objLine2 receives. m_objLine130 is given a separate four-value array later.
                m_argsKeys[1] = this.m_objCurrentPatient;

                //--患者姓名
                this.m_objLine2.m_ObjPrintLineInfo = m_argsKeys;

                //--年龄
                this.m_objLine3.m_ObjPrintLineInfo = this.m_objCurrentPatient;

                //--性别
                this.m_objLine4.m_ObjPrintLineInfo = this.m_objCurrentPatient;

                //--出生日期
                this.m_objLine5.m_ObjPrintLineInfo = this.m_objCurrentPatient;

                // m_objLine131 and m_objLine132, like the demographic lines above them, are given
                // the whole m_objCurrentPatient object rather than values extracted from it.
                this.m_objLine131.m_ObjPrintLineInfo = this.m_objCurrentPatient;

                this.m_objLine132.m_ObjPrintLineInfo = this.m_objCurrentPatient;
            }
            else
            {
                //--病案号
                this.m_objLine1.m_ObjPrintLineInfo = null;

                //--患者姓名
                this.m_objLine2.m_ObjPrintLineInfo = null;

                //--年龄
                this.m_objLine3.m_ObjPrintLineInfo = null;

                //--性别
                this.m_objLine4.m_ObjPrintLineInfo = null;

                //--出生日期
                this.m_objLine5.m_ObjPrintLineInfo = null;

                this.m_objLine131.m_ObjPrintLineInfo = null;

                this.m_objLine132.m_ObjPrintLineInfo = null;
            }
            //--入院途径
            m_argsKeys = new object[1];

            // This section translates the stored admission-route sequence into the code printed on
            // the form.
            if (m_blnHaveData)
            {
                if (this.m_objPrintInfo.m_strInPatentID != "")
                {
                    // The mapping runs: "0" prints "1", "1" prints "2", "2" prints "3", and "3"
                    // prints "9". Any other value prints blank. A null string in a C# switch with
                    // no null case also falls to default, so a missing sequence prints blank.
                    switch (this.m_objCollection.m_objContent.m_strInHosWaySeq)
                    {
                        case "0":
                            m_argsKeys[0] = "1";
                            break;

                        case "1":
                            m_argsKeys[0] = "2";
                            break;

                        case "2":
                            m_argsKeys[0] = "3";
                            break;

                        case "3":
                            m_argsKeys[0] = "9";
                            break;

                        default:
                            m_argsKeys[0] = "";
                            break;
                    }
                }
                else
                {
                    m_argsKeys[0] = "";
                }

            }
            else
            {
                m_argsKeys[0] = "";
            }

            this.m_objLine133.m_ObjPrintLineInfo = m_argsKeys;

            //--国籍
            //--民族
            //--出生体重（斤）

            m_argsKeys = new object[4];
            // These are the four values for m_objLine130: nationality, ethnicity, newborn birth
            // weight and newborn admission weight. All four are blank when there is no data or no
            // patient ID.
            if (m_blnHaveData)
            {
                if (this.m_objPrintInfo.m_strInPatentID != "")
                {

                    // Nationality and ethnicity come from m_objCurrentPatient, not from
                    // m_objCollection, with null turned into "".
                    m_argsKeys[0] = this.m_objCurrentPatient.m_strNATIONALITY_VCHR == null ? "" : this.m_objCurrentPatient.m_strNATIONALITY_VCHR;
                    m_argsKeys[1] = this.m_objCurrentPatient.m_strRACE_VCHR == null ? "" : this.m_objCurrentPatient.m_strRACE_VCHR;
                    // At DradaNexXin the newborn weights print exactly as entered, and an empty
                    // string stays empty. Every other site treats "-" as the empty marker and
                    // converts everything else to a number.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DradaNexXin)
                    {

                        // For example, "3.50" stays "3.50" at this site and "-" prints as "-",
                        // because no number conversion happens on this path.
                        if (this.m_objCollection.m_objContent.m_strNewBornWeight != "")
                        {
                            m_argsKeys[2] = this.m_objCollection.m_objContent.m_strNewBornWeight.ToString(); //--笔尖输入
                        }
                        else
                        {
                            m_argsKeys[2] = "";
                        }

                        if (this.m_objCollection.m_objContent.m_strNewBornInHosWeight != "")
                        {
                            m_argsKeys[3] = this.m_objCollection.m_objContent.m_strNewBornInHosWeight.ToString();
                        }
                        else
                        {
                            m_argsKeys[3] = "";
                        }
                    }
                    else
                    {
                        if (this.m_objCollection.m_objContent.m_strNewBornWeight != "-")
                        {
                            m_argsKeys[2] = Convert.ToDouble(this.m_objCollection.m_objContent.m_strNewBornWeight).ToString();
                        }
                        else
                        {
                            m_argsKeys[2] = "-";
                        }
                        // The admission weight is tested in this order: null or empty first, then
                        // "-", then everything else. An empty value therefore never reaches the
                        // decimal conversion below.
                        if (string.IsNullOrEmpty(this.m_objCollection.m_objContent.m_strNewBornInHosWeight))
                        {
                            m_argsKeys[3] = "";
                        }
                        else if (this.m_objCollection.m_objContent.m_strNewBornInHosWeight != "-")
                        {
                            // The admission weight is rounded to a whole number through
                            // Convert.ToInt32, which rounds halves to the nearest even value:
                            // "2500.5" prints 2500 and "2501.5" prints 2502. Null or empty text
                            // prints blank.
                            m_argsKeys[3] = Convert.ToInt32(Convert.ToDecimal(this.m_objCollection.m_objContent.m_strNewBornInHosWeight)).ToString();
                        }
                        else
                        {
                            m_argsKeys[3] = "-";
                        }
                    }
                }
                else
                {
                    m_argsKeys[0] = "";
                    m_argsKeys[1] = "";
                    m_argsKeys[2] = "";
                    m_argsKeys[3] = "";
                }
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
                m_argsKeys[2] = "";
                m_argsKeys[3] = "";
            }
            this.m_objLine130.m_ObjPrintLineInfo = m_argsKeys;




            //入院日期
            m_argsKeys = new object[4];
            // m_objLine6 gets [0] the formatted admission time, [1] the admitting section and [2]
            // the admitting ward. Slot [3] is written only on the blank paths and stays null when
            // data is present.
            if (m_blnHaveData)
            {
                // The gate tests m_dtmInPatientDate, but the time that is printed comes from
                // m_dtmHISInPatientDate. These are separate fields, so one can be set while the
                // other is not.
                if (this.m_objPrintInfo.m_strInPatentID != "" && this.m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
                {

                    // Both DateTime.MinValue and the value new DateTime(1900, 1, 1) count as "no
                    // time". The second matches only exactly midnight on that day, because that
                    // constructor gives a zero time of day.
                    if (this.m_objPrintInfo.m_dtmHISInPatientDate != DateTime.MinValue &&
                        this.m_objPrintInfo.m_dtmHISInPatientDate != new DateTime(1900, 1, 1))
                    {
                        // Minutes and seconds are not printed: a time of 14:35 shows 14 as its
                        // last field, after the year, month and day separated by runs of spaces.
                        m_argsKeys[0] = this.m_objPrintInfo.m_dtmHISInPatientDate.ToString("yyyy    MM    dd   HH"); //精确到小时
                    }
                    else
                    {
                        m_argsKeys[0] = "";
                    }
                    // The section and ward names fall back to "" when null. Both are taken from
                    // m_objPrintInfo, not from the collection.
                    m_argsKeys[1] = this.m_objPrintInfo.m_strInHosptialSetionName == null ? "" : this.m_objPrintInfo.m_strInHosptialSetionName;
                    m_argsKeys[2] = this.m_objPrintInfo.m_strInSickRoomName == null ? "" : this.m_objPrintInfo.m_strInSickRoomName;
                }
                else
                {
                    m_argsKeys[0] = "";
                    m_argsKeys[1] = "";
                    m_argsKeys[2] = "";
                    m_argsKeys[3] = "";
                }
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
                m_argsKeys[2] = "";
                m_argsKeys[3] = "";
            }
            //入院时间分入院、科室转入时间
            this.m_objLine6.m_ObjPrintLineInfo = m_argsKeys;
            //科室转入(变更科室)
            m_argsKeys = new object[1];

            if (m_blnHaveData)
            {
                //变更科室
                if (this.m_objPrintInfo.m_strInPatentID != "" && this.m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
                {
                    // The transfer department text passes through as stored, so a null
                    // m_strChangeDept reaches m_objLine6a as null.
                    m_argsKeys[0] = this.m_objPrintInfo.m_strChangeDept;
                }
                else
                {
                    m_argsKeys[0] = "";
                }
            }
            else
            {
                m_argsKeys[0] = "";
            }


            this.m_objLine6a.m_ObjPrintLineInfo = m_argsKeys;
            //出院日期
            m_argsKeys = new object[4];

            // m_objLine7 gets [0] the discharge time, [1] the discharge section, [2] the discharge
            // ward and [3] m_strInHjalririaDays.
            if (m_blnHaveData)
            {
                //管理信息的入院日期用本日期进行判别
                //入院出院日期
                if (this.m_objPrintInfo.m_strInPatentID != "" && this.m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
                {
                    //以病案首页的出院日期为准
                    DateTime dtmOutHjalririaDate;
                    try
                    {
                        // At Changsha_Xingsha the discharge time is converted from strCYRQ; every
                        // other site uses m_dtmOutHjalririaDate directly. Convert.ToDateTime
                        // returns DateTime.MinValue for null, so only unparsable text throws, and
                        // the catch below replaces that case with the parsed "1900-1-1" value.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Changsha_Xingsha)
                        {
                            dtmOutHjalririaDate = Convert.ToDateTime(strCYRQ);
                        }
                        else
                        {
                            dtmOutHjalririaDate = this.m_objPrintInfo.m_dtmOutHjalririaDate;
                        }
                    }
                    catch { dtmOutHjalririaDate = DateTime.Parse("1900-1-1"); }
                    //保证出院时间不早于入院时间
                    if (dtmOutHjalririaDate > this.m_objPrintInfo.m_dtmHISInPatientDate)
                    {
                        // These fields print only when the discharge time is strictly later than
                        // m_dtmHISInPatientDate. An equal or earlier time, including
                        // DateTime.MinValue or the catch's fallback against a later admission,
                        // blanks the time, section and ward together.
                        m_argsKeys[0] = dtmOutHjalririaDate.ToString("yyyy    MM    dd   HH");//精确到小时
                        m_argsKeys[1] = this.m_objPrintInfo.m_strOutHosptialSetionName == null ? "" : this.m_objPrintInfo.m_strOutHosptialSetionName;
                        m_argsKeys[2] = this.m_objPrintInfo.m_strOutSickRoomName == null ? "" : this.m_objPrintInfo.m_strOutSickRoomName;
                    }
                    else
                    {
                        m_argsKeys[0] = "";
                        m_argsKeys[1] = "";
                        m_argsKeys[2] = "";
                    }

                    // Slot [3] is set whether or not the time comparison passed, so the day count
                    // can print next to a blank discharge time.
                    m_argsKeys[3] = this.m_objPrintInfo.m_strInHjalririaDays == null ? "" : this.m_objPrintInfo.m_strInHjalririaDays;
                }
                else
                {
                    m_argsKeys[0] = "";
                    m_argsKeys[1] = "";
                    m_argsKeys[2] = "";
                    m_argsKeys[3] = "";
                }
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
                m_argsKeys[2] = "";
                m_argsKeys[3] = "";
            }
            this.m_objLine7.m_ObjPrintLineInfo = m_argsKeys;
            //--门诊诊断
            m_argsKeys = new object[3];

            if (m_blnHaveData)
            {
                // The outpatient diagnosis text is taken from ctlRichTextBox.s_strGetRightText,
                // given the content text and its XML companion from m_objMain. The same
                // text-plus-XML pairing is used for every rich-text field below. Because
                // m_blnHaveData does not test m_objMain, m_objMain must be non-null here.
                m_argsKeys[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strDiagnosis, this.m_objCollection.m_objMain.m_strDiagnosisXML);

                // The outpatient ICD code is read from m_objMain, not m_objContent, and null
                // prints blank.
                if (this.m_objCollection.m_objMain.m_strMZICD10 == null)
                {
                    m_argsKeys[1] = "";
                }
                else
                {
                    m_argsKeys[1] = this.m_objCollection.m_objMain.m_strMZICD10;
                }
                // Slot [2] is m_strDoctorName, with null mapped to "".
                m_argsKeys[2] = this.m_objCollection.m_objContent.m_strDoctorName == null ? "" : this.m_objCollection.m_objContent.m_strDoctorName.ToString();
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
                m_argsKeys[2] = "";
            }


            this.m_objLine8.m_ObjPrintLineInfo = m_argsKeys;

            //--病理诊断
            this.m_objLine10.m_ObjPrintLineInfo = null;

            //--主要诊断
            m_argsKeys = new object[4];

            if (m_blnHaveData)
            {
                // The main diagnosis gets [0] the resolved text, [1] m_strMainInStateSeq, [2]
                // m_strICD_10OfMain and [3] m_strMainConditionSeq. Slots [1] to [3] pass through
                // unchanged, nulls included.
                m_argsKeys[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strMainDiagnosis, this.m_objCollection.m_objMain.m_strMainDiagnosisXML);

                m_argsKeys[1] = this.m_objCollection.m_objContent.m_strMainInStateSeq;

                m_argsKeys[2] = this.m_objCollection.m_objContent.m_strICD_10OfMain;

                m_argsKeys[3] = this.m_objCollection.m_objContent.m_strMainConditionSeq;
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
                m_argsKeys[2] = "";
            }
            // m_objLine11 receives an array on every path, so the main diagnosis line is never
            // given null.
            this.m_objLine11.m_ObjPrintLineInfo = m_argsKeys;

            //--出院诊断

            if (!m_blnHaveData || this.m_objCollection.m_objDiagnosisArr == null || this.m_objCollection.m_objDiagnosisArr.Length <= 0)
            {
                // Null, rather than an empty array, marks the case with no data or no diagnoses at
                // all.
                this.m_objLine12.m_ObjPrintLineInfo = null;
            }
            else if (this.m_objCollection.m_objDiagnosisArr.Length > 0)
            {
                // Only diagnoses whose m_strDIAGNOSISTYPE is exactly "3" are kept, each as
                // [diagnosis, result, ICD10] in array order. For example, types "1", "3", "2", "3"
                // give two rows, from the second and fourth entries. If none is "3", the line gets
                // an empty array, not null.
                List<object> list = new List<object>();
                for (int i = 0; i < this.m_objCollection.m_objDiagnosisArr.Length; i++)
                {
                    if (this.m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSISTYPE == "3")
                    {
                        m_argsValues = new object[3];
                        m_argsValues[0] = this.m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSIS;
                        m_argsValues[1] = this.m_objCollection.m_objDiagnosisArr[i].m_strRESULT;
                        m_argsValues[2] = this.m_objCollection.m_objDiagnosisArr[i].m_strICD10;
                        list.Add(m_argsValues);
                    }
                }
                // List.ToArray produces an object[] whose elements are the three-value rows, which
                // is the shape m_objLine12 receives.
                m_argsKeys = list.ToArray();
                this.m_objLine12.m_ObjPrintLineInfo = m_argsKeys;
            }

            //--住院类型、临床路径、抢救次数、抢救成功次数
            m_argsKeys = new object[4];

            if (m_blnHaveData)
            {
                // The inpatient type and clinical path pass through, with null turned into "".
                m_argsKeys[0] = this.m_objCollection.m_objContent.m_strINHJALRIRIATYPE != null ? this.m_objCollection.m_objContent.m_strINHJALRIRIATYPE : "";

                m_argsKeys[1] = this.m_objCollection.m_objContent.m_strClinicalpathcase != null ? this.m_objCollection.m_objContent.m_strClinicalpathcase : "";
                
                // For the rescue count, null content text is replaced by "" before it goes to
                // s_strGetRightText together with its XML. Slot [3] does the same for the success
                // count.
                m_argsKeys[2] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strSalveTimes != null ? this.m_objCollection.m_objContent.m_strSalveTimes : "", this.m_objCollection.m_objMain.m_strSalveTimesXML);

                m_argsKeys[3] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strSalveSuccess != null ? this.m_objCollection.m_objContent.m_strSalveSuccess : "", this.m_objCollection.m_objMain.m_strSalveSuccessXML);
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
                m_argsKeys[2] = "";
                m_argsKeys[3] = "";
            }
            // m_objLine13 is in every context variant, so these four values print at every site.
            this.m_objLine13.m_ObjPrintLineInfo = m_argsKeys;

            //--病理诊断
            m_argsKeys = new object[3];
            if (m_blnHaveData)
            {
                // Pathology gets [0] the resolved text, [1] m_strICDofPathologicalDiagn and [2]
                // m_strBingLiHao. The last two pass through unchanged.
                m_argsKeys[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strPathologyDiagnosis, this.m_objCollection.m_objMain.m_strPathologyDiagnosisXML);//--病理诊断
                m_argsKeys[1] = this.m_objCollection.m_objContent.m_strICDofPathologicalDiagn;

                m_argsKeys[2] = this.m_objCollection.m_objContent.m_strBingLiHao;
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
                m_argsKeys[2] = "";
            }
            this.m_objLine14.m_ObjPrintLineInfo = m_argsKeys;

            //--损伤、中毒外部原因
            m_argsKeys = new object[2];

            if (m_blnHaveData)
            {
                // Both external-cause values are rich-text pairs; the second is m_strZDSS10 with
                // its own XML companion.
                m_argsKeys[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strScacheSource, this.m_objCollection.m_objMain.m_strScacheSourceXML);
                m_argsKeys[1] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strZDSS10, this.m_objCollection.m_objMain.m_strZDSS10XML);      //ZdSs10
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
            }
            this.m_objLine15.m_ObjPrintLineInfo = m_argsKeys;

            //--药物过敏、是否尸检
            m_argsKeys = new object[2];

            if (m_blnHaveData)
            {
                // Slot [0] is the resolved allergy text. The autopsy mapping runs: "True" or "1"
                // prints "1", "False" or "0" prints "2", and anything else, including null, "" or
                // lower-case "true", prints "-1". The comparisons are ordinal and case-sensitive.
                m_argsKeys[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strSensitive, m_objCollection.m_objMain.m_strSensitiveXML); //--药物过敏
                //--是否尸检
                if (this.m_objCollection.m_objContent.m_strCorpseCheck == "True" || this.m_objCollection.m_objContent.m_strCorpseCheck == "1")
                {
                    m_argsKeys[1] = "1";
                }
                else if (this.m_objCollection.m_objContent.m_strCorpseCheck == "False" || this.m_objCollection.m_objContent.m_strCorpseCheck == "0")
                {
                    m_argsKeys[1] = "2";
                }
                else
                {
                    m_argsKeys[1] = "-1";
                }
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
            }        
            this.m_objLine16.m_ObjPrintLineInfo = m_argsKeys;


            //--各类签字
            m_argsKeys = new object[4];
            // m_objLine19 gets four signatures: [0] director, [1] attending, [2] treating and [3]
            // resident doctor. Each name prints only when its matching ID field, such as
            // m_strDirectorDt, is non-null and non-empty. The name is then used as stored, so an
            // ID with a null name yields null.
            if (m_blnHaveData)
            {
                //--主任医师


                if (this.m_objCollection.m_objContent.m_strDirectorDt == null ||
                    this.m_objCollection.m_objContent.m_strDirectorDt == "")
                {
                    m_argsKeys[0] = "";
                }
                else
                {
                    m_argsKeys[0] = this.m_objCollection.m_objContent.m_strDirectorDtName;
                }

                //--主治医师

                if (this.m_objCollection.m_objContent.m_strSubDirectorDt == null ||
                    this.m_objCollection.m_objContent.m_strSubDirectorDt == "")
                {
                    m_argsKeys[1] = "";
                }
                else
                {
                    m_argsKeys[1] = this.m_objCollection.m_objContent.m_strSubDirectorDtName;
                }

                //--经治医师

                if (this.m_objCollection.m_objContent.m_strDt == null ||
                    this.m_objCollection.m_objContent.m_strDt == "")
                {
                    m_argsKeys[2] = "";
                }
                else
                {
                    m_argsKeys[2] = this.m_objCollection.m_objContent.m_strDtName;
                }
                //--住院医师

                if (this.m_objCollection.m_objContent.m_strInHjalririaDt == null ||
                    this.m_objCollection.m_objContent.m_strInHjalririaDt == "")
                {
                    m_argsKeys[3] = "";
                }
                else
                {
                    m_argsKeys[3] = this.m_objCollection.m_objContent.m_strInHjalririaDtName;
                }
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
                m_argsKeys[2] = "";
                m_argsKeys[3] = "";
            }
            // m_objLine19 is in every context variant, so the signatures print at every site.
            this.m_objLine19.m_ObjPrintLineInfo = m_argsKeys;
            //--实习医师
            //--质控责任护士签名
            //--编码员
            m_argsKeys = new object[4];
            // m_objLine20 gets [0] responsible nurse, [1] advanced-study doctor, [2] intern and
            // [3] coder. The nurse slot tests the name field itself. The other three test an ID
            // field and print the matching ...Name field.
            if (m_blnHaveData)
            {
                //--责任护士

                if (this.m_objCollection.m_objContent.m_strRespNurseName == null ||
                    this.m_objCollection.m_objContent.m_strRespNurseName == "")
                {
                    m_argsKeys[0] = "";
                }
                else
                {
                    m_argsKeys[0] = this.m_objCollection.m_objContent.m_strRespNurseName;
                }


                //--进修医师
                if (this.m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == null ||
                this.m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == "")
                {
                    m_argsKeys[1] = "";
                }
                else
                {
                    m_argsKeys[1] = this.m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDtName;
                }


                //--实习医师

                if (this.m_objCollection.m_objContent.m_strIntern == null ||
                this.m_objCollection.m_objContent.m_strIntern == "")
                {
                    m_argsKeys[2] = "";
                }
                else
                {
                    m_argsKeys[2] = this.m_objCollection.m_objContent.m_strInternName;
                }

                //--编码员

                if (this.m_objCollection.m_objContent.m_strCoder == null ||
                this.m_objCollection.m_objContent.m_strCoder == "")
                {
                    m_argsKeys[3] = "";
                }
                else
                {
                    m_argsKeys[3] = this.m_objCollection.m_objContent.m_strCoderName;
                }
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
                m_argsKeys[2] = "";
                m_argsKeys[3] = "";
            }

            // This line appears in all four constructors at the same position after m_objLine19.
            this.m_objLine20.m_ObjPrintLineInfo = m_argsKeys;

            //--质量（1=甲，2=乙，3=丙）



            m_argsKeys = new object[4];
            if (m_blnHaveData)
            {
                // The quality value is parsed as an integer, raised by one, and stored as a boxed
                // int rather than text: "0" prints 1 and "2" prints 3. A negative number, null or
                // non-numeric text prints blank. int.TryParse sets iQuality to 0 on failure, but
                // the false result sends that case to the blank branch.
                int iQuality = -1;
                if (int.TryParse(this.m_objCollection.m_objContent.m_strQuality, out iQuality))
                {
                    if (iQuality >= 0)
                    {
                        m_argsKeys[0] = (iQuality + 1);
                    }
                    else
                    {
                        m_argsKeys[0] = ""; ;
                    }
                }
                else
                {
                    m_argsKeys[0] = "";
                }

                //--质控医师
                if (this.m_objCollection.m_objContent.m_strQCDt == null
                    || this.m_objCollection.m_objContent.m_strQCDt == "")
                {
                    m_argsKeys[1] = "";
                }
                else
                {
                    // The QC doctor and QC nurse follow the same ID-then-name rule as the
                    // signatures above.
                    m_argsKeys[1] = this.m_objCollection.m_objContent.m_strQCDtName;
                }
                //--质控护士
                if (this.m_objCollection.m_objContent.m_strQCNurse == null
                    || this.m_objCollection.m_objContent.m_strQCNurse == "")
                {
                    m_argsKeys[2] = "";
                }
                else
                {
                    m_argsKeys[2] = this.m_objCollection.m_objContent.m_strQCNurseName;
                }
                //--质控时间
                if (!string.IsNullOrEmpty(this.m_objCollection.m_objContent.m_strQCTime) && DateTime.Parse(this.m_objCollection.m_objContent.m_strQCTime) != DateTime.MinValue
                && this.m_objCollection.m_objContent.m_strQCTime != "1900-1-1 0:00:00")
                {
                    // The QC time prints as year, month and day, with the time of day dropped. It
                    // is blank when the text is empty, when it parses to DateTime.MinValue, or
                    // when it is exactly "1900-1-1 0:00:00". That last check compares strings, so
                    // only that exact spelling is blanked. Non-empty text that DateTime.Parse
                    // cannot read throws.
                    m_argsKeys[3] = (DateTime.Parse(this.m_objCollection.m_objContent.m_strQCTime)).ToString("yyyy    MM    dd  ");
                }
                else
                {
                    m_argsKeys[3] = "";
                }

            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
                m_argsKeys[2] = "";
                m_argsKeys[3] = "";
            }
            this.m_objLine21.m_ObjPrintLineInfo = m_argsKeys;

            #endregion END--文件头信息

            //--手术记录信息数组

            //--清除上次打印的值


            if (!m_blnHaveData || this.m_objCollection.m_objOperationArr == null || this.m_objCollection.m_objOperationArr.Length <= 0)
            {
                // No data or no operations gives null here, not an empty array.
                this.m_objLine102.m_ObjPrintLineInfo = null;
            }
            else
            {
                // There is one row per operation, in array order, each with eleven values. They
                // are ID, date, name, operator, two assistants, anaesthesia mode, m_strCutLevel,
                // anaesthetist, m_strOperationLevel and m_strOpreationElective.
                m_argsKeys = new object[this.m_objCollection.m_objOperationArr.Length];

                for (int i = 0; i < this.m_objCollection.m_objOperationArr.Length; i++)
                {
                    m_argsValues = new object[11];
                    m_argsValues[0] = this.m_objCollection.m_objOperationArr[i].m_strOperationID;
                    // The stored date text is parsed and reprinted as yyyy-MM-dd, so any time part
                    // is dropped. A null date makes DateTime.Parse throw, and this happens before
                    // the null clean-up below.
                    m_argsValues[1] = DateTime.Parse(this.m_objCollection.m_objOperationArr[i].m_strOperationDate).ToString("yyyy-MM-dd");
                    m_argsValues[2] = this.m_objCollection.m_objOperationArr[i].m_strOperationName;
                    m_argsValues[3] = this.m_objCollection.m_objOperationArr[i].m_strOperatorName;
                    m_argsValues[4] = this.m_objCollection.m_objOperationArr[i].m_strAssistant1Name;
                    m_argsValues[5] = this.m_objCollection.m_objOperationArr[i].m_strAssistant2Name;
                    // The anaesthesia mode prints blank when either its ID or its name is null.
                    // When both are set, the name is printed.
                    if (this.m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeID == null ||
                        this.m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeName == null)
                    {
                        m_argsValues[6] = "";
                    }
                    else
                    {
                        m_argsValues[6] = this.m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeName;
                    }
                    m_argsValues[7] = this.m_objCollection.m_objOperationArr[i].m_strCutLevel;//切口愈合等级					 
                    m_argsValues[8] = this.m_objCollection.m_objOperationArr[i].m_strAnaesthetistName;//麻醉师
                    m_argsValues[9] = this.m_objCollection.m_objOperationArr[i].m_strOperationLevel;//手术级别
                    m_argsValues[10] = this.m_objCollection.m_objOperationArr[i].m_strOpreationElective;//手术类型
                    // Any null among slots 0 to 9 becomes "".
                    for (int j = 0; j < 10; j++)
                    {
                        if (m_argsValues[j] == null)
                        {
                            m_argsValues[j] = "";
                        }
                    }

                    m_argsKeys[i] = m_argsValues;
                }
                // m_objLine102 receives an object[] whose elements are the per-operation object[]
                // rows. This line is in every context variant.
                this.m_objLine102.m_ObjPrintLineInfo = m_argsKeys;
            }

            #region 离院方式及住院时间

            //离院方式
            //接收医疗机构名称
            m_argsKeys = new object[2];

            if (m_blnHaveData)
            {
                // The discharge method sequence and the receiving hjalriria name pass through as
                // stored, nulls included.
                m_argsKeys[0] = this.m_objCollection.m_objContent.m_strOutWaySeq;
                m_argsKeys[1] = this.m_objCollection.m_objContent.m_strReceptHosName;
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
            }

            // m_objLine134 is in all four contexts, so the discharge method prints at every site.
            this.m_objLine134.m_ObjPrintLineInfo = m_argsKeys;

            //31天内再住院
            m_argsKeys = new object[2];

            if (m_blnHaveData)
            {
                // Readmission within 31 days: a null or empty reason prints the boxed int 1, and
                // any reason text prints 2. The reason itself goes in [1]. So "" gives [1, ""],
                // and a non-empty reason gives [2, that reason].
                if (string.IsNullOrEmpty(m_objCollection.m_objContent.m_strReasonIn31))
                {
                    m_argsKeys[0] = 1;
                }
                else
                {
                    m_argsKeys[0] = 2;
                }
                m_argsKeys[1] = this.m_objCollection.m_objContent.m_strReasonIn31;
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
            }

            this.m_objLine136.m_ObjPrintLineInfo = m_argsKeys;

            //入院前、入院后 天、小时、分钟
            m_argsKeys = new object[6];

            if (m_blnHaveData)
            {
                // Six time values pass through unchanged, nulls included: day, hour and minute
                // from m_strInhos... and from m_strOuthos....
                m_argsKeys[0] = this.m_objCollection.m_objContent.m_strInhosDay;
                m_argsKeys[1] = this.m_objCollection.m_objContent.m_strInhosHour;
                m_argsKeys[2] = this.m_objCollection.m_objContent.m_strInhosMin;
                m_argsKeys[3] = this.m_objCollection.m_objContent.m_strOuthosDay;
                m_argsKeys[4] = this.m_objCollection.m_objContent.m_strOuthosHour;
                m_argsKeys[5] = this.m_objCollection.m_objContent.m_strOuthosMin;
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
                m_argsKeys[2] = "";
                m_argsKeys[3] = "";
                m_argsKeys[4] = "";
                m_argsKeys[5] = "";
            }

            this.m_objLine137.m_ObjPrintLineInfo = m_argsKeys;

            #endregion

            #region 新生儿记录信息数组
            //清除上次打印的值
            if (!m_blnHaveData || this.m_objCollection.m_objBabyArr == null || this.m_objCollection.m_objBabyArr.Length <= 0)
            {
                this.m_objLine109.m_ObjPrintLineInfo = null;
            }
            else
            {
                // There is one row per baby, in array order, each with eighteen slots.
                m_argsKeys = new object[this.m_objCollection.m_objBabyArr.Length];

                for (int i = 0; i < this.m_objCollection.m_objBabyArr.Length; i++)
                {
                    m_argsValues = new object[18];
                    m_argsValues[0] = this.m_objCollection.m_objBabyArr[i].m_strSeqID;
                    // Every flag uses the same test: "True" or "1" prints the tick "√", and
                    // anything else, including null, prints blank. The flag slots are [1]
                    // m_strMale, [2] m_strFemale, [3] m_strLiveBorn, [4] m_strDieBorn, [5]
                    // m_strDieNotBorn, [7] m_strDie, [8] m_strChangeDepartment, [9]
                    // m_strOutHjalriria, [10] m_strNaturalCondiction, and [11] and [12] the two
                    // m_strSuffocate flags.
                    if (this.m_objCollection.m_objBabyArr[i].m_strMale == "True" || this.m_objCollection.m_objBabyArr[i].m_strMale == "1")
                    { m_argsValues[1] = "√"; }
                    else
                    {
                        m_argsValues[1] = "";
                    }
                    if (this.m_objCollection.m_objBabyArr[i].m_strFemale == "True" || this.m_objCollection.m_objBabyArr[i].m_strFemale == "1")
                    { m_argsValues[2] = "√"; }
                    else
                    {
                        m_argsValues[2] = "";
                    }
                    if (this.m_objCollection.m_objBabyArr[i].m_strLiveBorn == "True" || this.m_objCollection.m_objBabyArr[i].m_strLiveBorn == "1")
                    { m_argsValues[3] = "√"; }
                    else
                    {
                        m_argsValues[3] = "";
                    }
                    if (this.m_objCollection.m_objBabyArr[i].m_strDieBorn == "True" || this.m_objCollection.m_objBabyArr[i].m_strDieBorn == "1")
                    { m_argsValues[4] = "√"; }
                    else
                    {
                        m_argsValues[4] = "";
                    }
                    if (this.m_objCollection.m_objBabyArr[i].m_strDieNotBorn == "True" || this.m_objCollection.m_objBabyArr[i].m_strDieNotBorn == "1")
                    { m_argsValues[5] = "√"; }
                    else
                    {
                        m_argsValues[5] = "";
                    }
                    // Slot [6] m_strWeight passes through as stored. Slots [13] to [17] likewise
                    // carry infection times, infection name, ICD10, rescue times and rescue
                    // successes unchanged.
                    m_argsValues[6] = this.m_objCollection.m_objBabyArr[i].m_strWeight;
                    if (this.m_objCollection.m_objBabyArr[i].m_strDie == "True" || this.m_objCollection.m_objBabyArr[i].m_strDie == "1")
                    { m_argsValues[7] = "√"; }
                    else
                    {
                        m_argsValues[7] = "";
                    }
                    if (this.m_objCollection.m_objBabyArr[i].m_strChangeDepartment == "True" || this.m_objCollection.m_objBabyArr[i].m_strChangeDepartment == "1")
                    { m_argsValues[8] = "√"; }
                    else
                    {
                        m_argsValues[8] = "";
                    }
                    if (this.m_objCollection.m_objBabyArr[i].m_strOutHjalriria == "True" || this.m_objCollection.m_objBabyArr[i].m_strOutHjalriria == "1")
                    { m_argsValues[9] = "√"; }
                    else
                    {
                        m_argsValues[9] = "";
                    }
                    if (this.m_objCollection.m_objBabyArr[i].m_strNaturalCondiction == "True" || this.m_objCollection.m_objBabyArr[i].m_strNaturalCondiction == "1")
                    { m_argsValues[10] = "√"; }
                    else
                    {
                        m_argsValues[10] = "";
                    }
                    if (this.m_objCollection.m_objBabyArr[i].m_strSuffocate1 == "True" || this.m_objCollection.m_objBabyArr[i].m_strSuffocate1 == "1")
                    { m_argsValues[11] = "√"; }
                    else
                    {
                        m_argsValues[11] = "";
                    }
                    if (this.m_objCollection.m_objBabyArr[i].m_strSuffocate2 == "True" || this.m_objCollection.m_objBabyArr[i].m_strSuffocate2 == "1")
                    { m_argsValues[12] = "√"; }
                    else
                    {
                        m_argsValues[12] = "";
                    }
                    m_argsValues[13] = this.m_objCollection.m_objBabyArr[i].m_strInfectionTimes;
                    m_argsValues[14] = this.m_objCollection.m_objBabyArr[i].m_strInfectionName;
                    m_argsValues[15] = this.m_objCollection.m_objBabyArr[i].m_strICD10;
                    m_argsValues[16] = this.m_objCollection.m_objBabyArr[i].m_strSalveTimes;
                    m_argsValues[17] = this.m_objCollection.m_objBabyArr[i].m_strSalveSuccessTimes;
                    m_argsKeys[i] = m_argsValues;

                }
                // The same array object is handed to all seven newborn lines, so they all read
                // identical rows. Changing this array, or a row in it, affects all seven.
                this.m_objLine103.m_ObjPrintLineInfo = m_argsKeys;
                this.m_objLine104.m_ObjPrintLineInfo = m_argsKeys;
                this.m_objLine105.m_ObjPrintLineInfo = m_argsKeys;
                this.m_objLine106.m_ObjPrintLineInfo = m_argsKeys;
                this.m_objLine107.m_ObjPrintLineInfo = m_argsKeys;
                this.m_objLine108.m_ObjPrintLineInfo = m_argsKeys;
                this.m_objLine109.m_ObjPrintLineInfo = m_argsKeys;

            }


            #endregion

            #region 化疗记录
            //放疗方式
            //专科患病时间
            //照射野
            //靶区
            //肿瘤
            //T
            //N
            //M
            //疗程
            m_argsKeys = new object[11];

            if (m_blnHaveData)
            {

                // m_objLine111 gets radiotherapy data. Slots [0] m_strRTModeSeq and [1]
                // m_strRTRuleSeq pass through. Slots [2] to [5] are the device flags. Slots [6] to
                // [10] are tumour, T, N, M and m_strInstallments, with null turned into "".
                m_argsKeys[0] = this.m_objCollection.m_objContent.m_strRTModeSeq;
                m_argsKeys[1] = this.m_objCollection.m_objContent.m_strRTRuleSeq;

                // Each device flag has its own slot and code, so several can print at once:
                // m_strRTCo gives "1" in [2], m_strRTAccelerator "2" in [3], m_strRTX_Ray "3" in
                // [4] and m_strRTLacuna "4" in [5]. For example, Co and X-ray set gives "1", "",
                // "3", "".
                if (this.m_objCollection.m_objContent.m_strRTCo == "True" || this.m_objCollection.m_objContent.m_strRTCo == "1")
                {
                    m_argsKeys[2] = "1";
                }
                else
                {
                    m_argsKeys[2] = "";
                }
                if (this.m_objCollection.m_objContent.m_strRTAccelerator == "True" || this.m_objCollection.m_objContent.m_strRTAccelerator == "1")
                {
                    m_argsKeys[3] = "2";
                }
                else
                {
                    m_argsKeys[3] = "";
                }
                if (this.m_objCollection.m_objContent.m_strRTX_Ray == "True" || this.m_objCollection.m_objContent.m_strRTX_Ray == "1")
                {
                    m_argsKeys[4] = "3";
                }
                else
                {
                    m_argsKeys[4] = "";
                }
                if (this.m_objCollection.m_objContent.m_strRTLacuna == "True" || this.m_objCollection.m_objContent.m_strRTLacuna == "1")
                {
                    m_argsKeys[5] = "4";
                }
                else
                {
                    m_argsKeys[5] = "";
                }
                m_argsKeys[6] = this.m_objCollection.m_objContent.m_strTumor != null ? this.m_objCollection.m_objContent.m_strTumor : "";
                m_argsKeys[7] = this.m_objCollection.m_objContent.m_strT != null ? this.m_objCollection.m_objContent.m_strT : "";
                m_argsKeys[8] = this.m_objCollection.m_objContent.m_strN != null ? this.m_objCollection.m_objContent.m_strN : "";
                m_argsKeys[9] = this.m_objCollection.m_objContent.m_strM != null ? this.m_objCollection.m_objContent.m_strM : "";
                m_argsKeys[10] = this.m_objCollection.m_objContent.m_strInstallments != null ? this.m_objCollection.m_objContent.m_strInstallments : "";
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
                m_argsKeys[2] = "";
                m_argsKeys[3] = "";
                m_argsKeys[4] = "";
                m_argsKeys[5] = "";
                m_argsKeys[6] = "";
                m_argsKeys[7] = "";
                m_argsKeys[8] = "";
                m_argsKeys[9] = "";
                m_argsKeys[10] = "";
            }
            this.m_objLine111.m_ObjPrintLineInfo = m_argsKeys;


            //--化疗药物记录数组

            if (!m_blnHaveData || this.m_objCollection.m_objChemotherapyArr == null || this.m_objCollection.m_objChemotherapyArr.Length <= 0)
            {
                this.m_objLine110.m_ObjPrintLineInfo = null;
            }
            else
            {
                this.m_objLine110.m_ObjPrintLineInfo = m_argsKeys;
            }
            #endregion


            #region 放疗剂量
            // The dose rows for the original disease, the lymph area and metastasis share one
            // layout. Each has a sequence value (missing for metastasis), three rich-text values
            // for dose, times and days, and a combined date-range string.
            m_argsKeys = new object[5];

            if (m_blnHaveData)
            {
                m_argsKeys[0] = this.m_objCollection.m_objContent.m_strOriginalDiseaseSeq;
                m_argsKeys[1] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strOriginalDiseaseGy, this.m_objCollection.m_objMain.m_strOriginalDiseaseGyXML);
                m_argsKeys[2] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strOriginalDiseaseTimes, this.m_objCollection.m_objMain.m_strOriginalDiseaseTimesXML);
                m_argsKeys[3] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strOriginalDiseaseDays, this.m_objCollection.m_objMain.m_strOriginalDiseaseDaysXML);
                // A begin value equal to the literal "1900-01-01 00:00:00" becomes a run of
                // spaces. Otherwise it is parsed and written as a two-digit year, month and day
                // with trailing spaces. The end value is "" for that literal, or the same layout.
                // This is a string comparison, so only that exact spelling counts as unset, and
                // null text reaches DateTime.Parse and throws.
                m_argsKeys[4] = (this.m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate == "1900-01-01 00:00:00" ? "                 " : DateTime.Parse(this.m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate).ToString("yy   MM   dd     ")) +
                        (this.m_objCollection.m_objContent.m_strOriginalDiseaseEndDate == "1900-01-01 00:00:00" ? "" : DateTime.Parse(this.m_objCollection.m_objContent.m_strOriginalDiseaseEndDate).ToString("yy   MM   dd   "));
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
                m_argsKeys[2] = "";
                m_argsKeys[3] = "";
                m_argsKeys[4] = "";
            }

            this.m_objLine112.m_ObjPrintLineInfo = m_argsKeys;

            // The lymph dose row uses the same layout and date-range rule as the original-disease
            // row above.
            m_argsKeys = new object[5];

            if (m_blnHaveData)
            {
                m_argsKeys[0] = this.m_objCollection.m_objContent.m_strLymphSeq;
                m_argsKeys[1] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strLymphGy, this.m_objCollection.m_objMain.m_strLymphGyXML);
                m_argsKeys[2] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strLymphTimes, this.m_objCollection.m_objMain.m_strLymphTimesXML);
                m_argsKeys[3] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strLymphDays, this.m_objCollection.m_objMain.m_strLymphDaysXML);
                m_argsKeys[4] = (this.m_objCollection.m_objContent.m_strLymphBeginDate == "1900-01-01 00:00:00" ? "                 " : DateTime.Parse(this.m_objCollection.m_objContent.m_strLymphBeginDate).ToString("yy   MM   dd     ")) +
                       (this.m_objCollection.m_objContent.m_strLymphEndDate == "1900-01-01 00:00:00" ? "" : DateTime.Parse(this.m_objCollection.m_objContent.m_strLymphEndDate).ToString("yy   MM   dd   "));


            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
                m_argsKeys[2] = "";
                m_argsKeys[3] = "";
                m_argsKeys[4] = "";
            }

            this.m_objLine113.m_ObjPrintLineInfo = m_argsKeys;

            // The metastasis row has no sequence value, so it has four slots: dose, times, days
            // and the date range.
            m_argsKeys = new object[4];

            if (m_blnHaveData)
            {
                m_argsKeys[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strMetastasisGy, this.m_objCollection.m_objMain.m_strMetastasisGyXML);
                m_argsKeys[1] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strMetastasisTimes, this.m_objCollection.m_objMain.m_strMetastasisTimesXML);
                m_argsKeys[2] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strMetastasisDays, this.m_objCollection.m_objMain.m_strMetastasisDaysXML);
                m_argsKeys[3] = (this.m_objCollection.m_objContent.m_strMetastasisBeginDate == "1900-01-01 00:00:00" ? "                 " : DateTime.Parse(this.m_objCollection.m_objContent.m_strMetastasisBeginDate).ToString("yy   MM   dd     ")) +
                        (this.m_objCollection.m_objContent.m_strMetastasisEndDate == "1900-01-01 00:00:00" ? "" : DateTime.Parse(this.m_objCollection.m_objContent.m_strMetastasisEndDate).ToString("yy   MM   dd   "));
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
                m_argsKeys[2] = "";
                m_argsKeys[3] = "";
            }

            this.m_objLine114.m_ObjPrintLineInfo = m_argsKeys;
            m_argsKeys = new object[1];

            if (m_blnHaveData)
            {
                // m_strChemotherapyModeSeq passes through unchanged, nulls included.
                m_argsKeys[0] = this.m_objCollection.m_objContent.m_strChemotherapyModeSeq;
            }
            else
            {
                m_argsKeys[0] = "";
            }
            this.m_objLine115.m_ObjPrintLineInfo = m_argsKeys;

            m_argsKeys = new object[1];

            if (m_blnHaveData)
            {
                // Only one chemotherapy route code prints, chosen by the first set flag in this
                // order: m_strChemotherapyWholeBody "1", Intubate "2", Thorax "3", Abdomen "4",
                // Spinal "5", Other "6". For example, Thorax and Spinal both "True" print "3". If
                // no flag is "True" or "1", the slot prints blank.
                if (this.m_objCollection.m_objContent.m_strChemotherapyWholeBody == "True" || this.m_objCollection.m_objContent.m_strChemotherapyWholeBody == "1")
                {
                    m_argsKeys[0] = "1";
                }
                else if (this.m_objCollection.m_objContent.m_strChemotherapyIntubate == "True" || this.m_objCollection.m_objContent.m_strChemotherapyIntubate == "1")
                {
                    m_argsKeys[0] = "2";
                }
                else if (this.m_objCollection.m_objContent.m_strChemotherapyThorax == "True" || this.m_objCollection.m_objContent.m_strChemotherapyThorax == "1")
                {
                    m_argsKeys[0] = "3";
                }
                else if (this.m_objCollection.m_objContent.m_strChemotherapyAbdomen == "True" || this.m_objCollection.m_objContent.m_strChemotherapyAbdomen == "1")
                {
                    m_argsKeys[0] = "4";
                }
                else if (this.m_objCollection.m_objContent.m_strChemotherapySpinal == "True" || this.m_objCollection.m_objContent.m_strChemotherapySpinal == "1")
                {
                    m_argsKeys[0] = "5";
                }
                else if (this.m_objCollection.m_objContent.m_strChemotherapyOther == "True" || this.m_objCollection.m_objContent.m_strChemotherapyOther == "1")
                {
                    m_argsKeys[0] = "6";
                }
                else
                {
                    m_argsKeys[0] = "";
                }
            }
            else
            {
                m_argsKeys[0] = "";
            }
            this.m_objLine116.m_ObjPrintLineInfo = m_argsKeys;



            // The chemotherapy drug rows go to m_objLine118, which gets null when there is no data
            // or no rows. m_objLine110 is reset here only when there is no data at all.
            if (!m_blnHaveData || this.m_objCollection.m_objChemotherapyArr == null || this.m_objCollection.m_objChemotherapyArr.Length <= 0)
            {
                this.m_objLine118.m_ObjPrintLineInfo = null;
                if (!m_blnHaveData) this.m_objLine110.m_ObjPrintLineInfo = null;
            }
            else if (this.m_objCollection.m_objChemotherapyArr.Length > 0)
            {
                // There is one five-value row per entry: start date, end date, m_strMedicineName,
                // m_strPeriod and a response code.
                m_argsKeys = new object[this.m_objCollection.m_objChemotherapyArr.Length];

                for (int i = 0; i < this.m_objCollection.m_objChemotherapyArr.Length; i++)
                {
                    m_argsValues = new object[5];
                    // Both dates are parsed and reprinted as yyyy-MM-dd. A null or unreadable date
                    // throws out of this method.
                    m_argsValues[0] = DateTime.Parse(this.m_objCollection.m_objChemotherapyArr[i].m_strChemotherapyDate).ToString("yyyy-MM-dd");
                    m_argsValues[1] = DateTime.Parse(this.m_objCollection.m_objChemotherapyArr[i].m_strChemotherapyDate1).ToString("yyyy-MM-dd");
                    m_argsValues[2] = this.m_objCollection.m_objChemotherapyArr[i].m_strMedicineName;
                    m_argsValues[3] = this.m_objCollection.m_objChemotherapyArr[i].m_strPeriod;
                    // For the response code, the first match wins in the order CR "3", PR "4", MR
                    // "5", S "6", P "7", NA "8". Each test accepts "True" or "1". When no flag
                    // matches, slot [4] stays null.
                    if (this.m_objCollection.m_objChemotherapyArr[i].m_strField_CR == "True" || this.m_objCollection.m_objChemotherapyArr[i].m_strField_CR == "1")
                    {
                        m_argsValues[4] = "3";
                    }
                    else if (this.m_objCollection.m_objChemotherapyArr[i].m_strField_PR == "True" || this.m_objCollection.m_objChemotherapyArr[i].m_strField_PR == "1")
                    {
                        m_argsValues[4] = "4";
                    }
                    else if (this.m_objCollection.m_objChemotherapyArr[i].m_strField_MR == "True" || this.m_objCollection.m_objChemotherapyArr[i].m_strField_MR == "1")
                    {
                        m_argsValues[4] = "5";
                    }
                    else if (this.m_objCollection.m_objChemotherapyArr[i].m_strField_S == "True" || this.m_objCollection.m_objChemotherapyArr[i].m_strField_S == "1")
                    {
                        m_argsValues[4] = "6";
                    }
                    else if (this.m_objCollection.m_objChemotherapyArr[i].m_strField_P == "True" || this.m_objCollection.m_objChemotherapyArr[i].m_strField_P == "1")
                    {
                        m_argsValues[4] = "7";
                    }
                    else if (this.m_objCollection.m_objChemotherapyArr[i].m_strField_NA == "True" || this.m_objCollection.m_objChemotherapyArr[i].m_strField_NA == "1")
                    {
                        m_argsValues[4] = "8";
                    }

                    m_argsKeys[i] = m_argsValues;
                }
                // Like the other list lines, m_objLine118 gets an object[] of per-row object[]
                // arrays.
                this.m_objLine118.m_ObjPrintLineInfo = m_argsKeys;
            }

            #endregion


            #region 打印费用

            //-------------------费用标签页---------------------------

            //  |1|         总金额(万元    +    元)                 |2|  
            //  |3|         自费(万元    +    元)                   |4|
            //  |5|         一般医疗服务费    总金额(万元    +    元)   |6|
            //  |7|         一般治疗操作费    总金额(万元    +    元)   |8|
            //  |9|         护理费            总金额(万元    +    元)   |10|
            //  |11|       其他费用1           总金额(万元    +    元)   |12| 
            //  |13|       病理诊断费          总金额(万元    +    元)   |14| 
            //  |15|       实验室诊断费        总金额(万元    +    元)   |16| 
            //  |17|       影像学诊断费        总金额(万元    +    元)   |18| 
            //  |19|       临床诊断项目费      总金额(万元    +    元)   |20| 
            //  |21|       非手术治疗项目费    总金额(万元    +    元)   |22| 
            //  |23|       临床物理治疗费      总金额(万元    +    元)   |24| 
            //  |25|       手术治疗费          总金额(万元    +    元)   |26|
            //  |27|       康复费              总金额(万元    +    元)   |28| 
            //  |29|       中医治疗费          总金额(万元    +    元)   |30|
            //  |31|       西药费              总金额(万元    +    元)   |32|
            //  |33|       抗菌药物费          总金额(万元    +    元)   |34|

            //  |35|       中成药费            总金额(万元    +    元)	|36|
            //  |37|       中草药费            总金额(万元    +    元)	|38|
            //  |39|       血液和血液制品费    总金额(万元    +    元)	|40| 
            //  |41|       百蛋白              总金额(万元    +    元)	|42|
            //  |43|       球蛋白              总金额(万元    +    元)	|44|
            //  |45|       凝血因子类制品      总金额(万元    +    元)	|46|
            //  |47|       细胞因子类制品      总金额(万元    +    元)	|48|
            //  |49|       检验费              总金额(万元    +    元)	|50| 
            //  |51|       材料费              总金额(万元    +    元)	|52|
            //  |53|       X线费用             总金额(万元    +    元)	|54|
            //  |55|       CT费用              总金额(万元    +    元)	|56|
            //  |57|       核磁共振费用        总金额(万元    +    元)	|58|   

            //  |59|       放射物咨询治疗费    总金额(万元    +    元)	|60|
            //  |61|       病理学检查费        总金额(万元    +    元)	|62|
            //  |63|       B超费用             总金额(万元    +    元)	|64|
            //  |65|       磁共振费用          总金额(万元    +    元)	|66|

            //  |67|       脑电图费用          总金额(万元    +    元)	|68|
            //  |69|       X刀费用             总金额(万元    +    元)	|70|
            //  |71|       Y刀费用             总金额(万元    +    元)	|72|
            //  |73|       γ刀费	           总金额(万元    +    元)	|74|
            //  |75|       单胶子治疗费        总金额(万元    +    元)	|76|
            //  |77|       其他费用2           总金额(万元    +    元)	|78|
            m_argsKeys = new object[2];
            if (m_blnHaveData)
            {
                // The fee values are not parsed, summed or checked against each other in this
                // method. Each is the resolved text of a content field and its ...XML companion in
                // m_objMain. m_objLine119 gets [0] m_strTotalAmt and [1] m_strSelfamt.
                m_argsKeys[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strTotalAmt, this.m_objCollection.m_objMain.m_strTotalAmtXML);
                m_argsKeys[1] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strSelfamt, this.m_objCollection.m_objMain.m_strSelfamtXML);
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
            }
            this.m_objLine119.m_ObjPrintLineInfo = m_argsKeys;

            m_argsKeys = new object[2];
            if (m_blnHaveData)
            {
                // m_objLine139 gets [0] m_strNormalServamt and [1] m_strNormalOpratamt.
                m_argsKeys[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strNormalServamt, this.m_objCollection.m_objMain.m_strNormalServamtXML);
                m_argsKeys[1] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strNormalOpratamt, this.m_objCollection.m_objMain.m_strNormalOpratamtXML);
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
            }
            this.m_objLine139.m_ObjPrintLineInfo = m_argsKeys;

            m_argsKeys = new object[2];
            if (m_blnHaveData)
            {
                // m_objLine120 gets [0] m_strNurseAmt and [1] m_strOtherAmt1.
                m_argsKeys[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strNurseAmt, this.m_objCollection.m_objMain.m_strNurseAmtXML);
                m_argsKeys[1] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strOtherAmt1, this.m_objCollection.m_objMain.m_strOtherAmt1XML);
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
            }
            this.m_objLine120.m_ObjPrintLineInfo = m_argsKeys;

            m_argsKeys = new object[2];
            if (m_blnHaveData)
            {
                // m_objLine121 gets [0] m_strbinglizdamt and [1] m_strlabzdamt.
                m_argsKeys[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strbinglizdamt, this.m_objCollection.m_objMain.m_strbinglizdamtXML);
                m_argsKeys[1] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strlabzdamt, this.m_objCollection.m_objMain.m_strlabzdamtXML);
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
            }
            this.m_objLine121.m_ObjPrintLineInfo = m_argsKeys;

            m_argsKeys = new object[2];
            if (m_blnHaveData)
            {
                // m_objLine122 gets [0] m_strimagezdamt and [1] m_strzdprojectamt.
                m_argsKeys[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strimagezdamt, this.m_objCollection.m_objMain.m_strimagezdamtXML);
                m_argsKeys[1] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strzdprojectamt, this.m_objCollection.m_objMain.m_strzdprojectamtXML);
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
            }
            this.m_objLine122.m_ObjPrintLineInfo = m_argsKeys;

            m_argsKeys = new object[2];
            if (m_blnHaveData)
            {
                // m_objLine123 gets [0] m_strnonoprationamt and [1] m_strwulizhiliaoamt.
                m_argsKeys[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strnonoprationamt, this.m_objCollection.m_objMain.m_strnonoprationamtXML);
                m_argsKeys[1] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strwulizhiliaoamt, this.m_objCollection.m_objMain.m_strwulizhiliaoamtXML);
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
            }
            this.m_objLine123.m_ObjPrintLineInfo = m_argsKeys;

            m_argsKeys = new object[3];
            if (m_blnHaveData)
            {
                // The blood group line m_objLine124 is filled inside the fee section. Slot [0] is
                // the resolved blood type text, and [1] m_strBloodRh passes through as stored.
                m_argsKeys[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strBloodType, this.m_objCollection.m_objMain.m_strBloodTypeXML);
                m_argsKeys[1] = this.m_objCollection.m_objContent.m_strBloodRh;

            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
            }
            this.m_objLine124.m_ObjPrintLineInfo = m_argsKeys;

            m_argsKeys = new object[3];
            if (m_blnHaveData)
            {
                // From m_objLine125 on, the fee values go through
                // ctlRichTextBox.clsXmlTool.s_strGetRightText instead of
                // ctlRichTextBox.s_strGetRightText, with the same text-plus-XML arguments.
                // m_objLine125 holds three values: m_strOperationtreatamt, m_strAnaethesiaAmt and
                // m_strOperationAmt.
                m_argsKeys[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strOperationtreatamt, this.m_objCollection.m_objMain.m_strOperationtreatamtXML);
                m_argsKeys[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strAnaethesiaAmt, this.m_objCollection.m_objMain.m_strAnaethesiaAmtXML);
                m_argsKeys[2] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strOperationAmt, this.m_objCollection.m_objMain.m_strOperationAmtXML);
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
                m_argsKeys[2] = "";
            }
            this.m_objLine125.m_ObjPrintLineInfo = m_argsKeys;

            m_argsKeys = new object[1];
            if (m_blnHaveData)
            {
                // m_strkangfuamt alone fills m_objLine126, and m_strzhongyiamt alone fills
                // m_objLine127 below.
                m_argsKeys[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strkangfuamt, this.m_objCollection.m_objMain.m_strkangfuamtXML);
            }
            else
            {
                m_argsKeys[0] = "";
            }
            this.m_objLine126.m_ObjPrintLineInfo = m_argsKeys;

            m_argsKeys = new object[1];
            if (m_blnHaveData)
            {
                m_argsKeys[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strzhongyiamt, this.m_objCollection.m_objMain.m_strzhongyiamtXML);
            }
            else
            {
                m_argsKeys[0] = "";
            }
            this.m_objLine127.m_ObjPrintLineInfo = m_argsKeys;

            m_argsKeys = new object[2];
            if (m_blnHaveData)
            {
                // m_objLine140 gets [0] m_strWMAmt and [1] m_strkangjunyaoamt.
                m_argsKeys[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strWMAmt, this.m_objCollection.m_objMain.m_strWMAmtXML);
                m_argsKeys[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strkangjunyaoamt, this.m_objCollection.m_objMain.m_strkangjunyaoamtXML);
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
            }
            this.m_objLine140.m_ObjPrintLineInfo = m_argsKeys;

            m_argsKeys = new object[2];
            if (m_blnHaveData)
            {
                // m_objLine141 gets [0] m_strCMFinishedAmt and [1] m_strCMSemiFinishedAmt.
                m_argsKeys[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strCMFinishedAmt, this.m_objCollection.m_objMain.m_strCMFinishedAmtXML);
                m_argsKeys[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strCMSemiFinishedAmt, this.m_objCollection.m_objMain.m_strCMSemiFinishedAmtXML);
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
            }
            this.m_objLine141.m_ObjPrintLineInfo = m_argsKeys;

            m_argsKeys = new object[3];
            if (m_blnHaveData)
            {
                // m_objLine142 has three slots: m_strBloodAmt, m_strbaidanbaiamt and
                // m_strqiudanbaiamt.
                m_argsKeys[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strBloodAmt, this.m_objCollection.m_objMain.m_strBloodAmtXML);
                m_argsKeys[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strbaidanbaiamt, this.m_objCollection.m_objMain.m_strbaidanbaiamtXML);
                m_argsKeys[2] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strqiudanbaiamt, this.m_objCollection.m_objMain.m_strqiudanbaiamtXML);
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
                m_argsKeys[2] = "";
            }
            this.m_objLine142.m_ObjPrintLineInfo = m_argsKeys;

            m_argsKeys = new object[2];
            if (m_blnHaveData)
            {
                // m_objLine143 gets [0] m_strningxueyinziamt and [1] m_strsellamt.
                m_argsKeys[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strningxueyinziamt, this.m_objCollection.m_objMain.m_strningxueyinziamtXML);
                m_argsKeys[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strsellamt, this.m_objCollection.m_objMain.m_strsellamtXML);
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
            }
            this.m_objLine143.m_ObjPrintLineInfo = m_argsKeys;


            m_argsKeys = new object[2];
            if (m_blnHaveData)
            {
                // m_objLine144 gets [0] m_strOneCheckamt and [1] m_strOneTreatamt.
                m_argsKeys[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strOneCheckamt, this.m_objCollection.m_objMain.m_strOneCheckamtXML);
                m_argsKeys[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strOneTreatamt, this.m_objCollection.m_objMain.m_strOneTreatamtXML);
            }
            else
            {
                m_argsKeys[0] = "";
                m_argsKeys[1] = "";
            }
            this.m_objLine144.m_ObjPrintLineInfo = m_argsKeys;

            m_argsKeys = new object[1];
            if (m_blnHaveData)
            {
                // m_strOneOperationamt alone fills m_objLine145.
                m_argsKeys[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strOneOperationamt, this.m_objCollection.m_objMain.m_strOneOperationamtXML);
            }
            else
            {
                m_argsKeys[0] = "";
            }
            this.m_objLine145.m_ObjPrintLineInfo = m_argsKeys;

            m_argsKeys = new object[1];
            if (m_blnHaveData)
            {
                // m_strOtherAmt2 alone fills m_objLine146. Like all fee lines, it is in every
                // context variant, so it prints at every site.
                m_argsKeys[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strOtherAmt2, this.m_objCollection.m_objMain.m_strOtherAmt2XML);
            }
            else
            {
                m_argsKeys[0] = "";
            }
            this.m_objLine146.m_ObjPrintLineInfo = m_argsKeys;
            #endregion
        }

        #endregion
    }

    #endregion
}
