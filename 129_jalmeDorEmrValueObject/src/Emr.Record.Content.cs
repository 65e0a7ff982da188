/*
 * Defines serializable value objects that carry the field values of several medical record forms,
 * plus the transfer containers that hold arrays of those records. Each form class derives from
 * clsTrackRecordContent and keeps its entries as public fields that callers read and write
 * directly, since no class here has a method or property with logic. Most text fields start as
 * String.Empty and dates start as DateTime.MinValue, so a fresh form has no null strings or unset
 * dates in those fields. The thyroid form is the exception: its strings have no initializer and
 * start as null. The containers derive from clsTransDataInfo, and their arrays stay null until a
 * caller assigns them.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
      #region 动态建床评估单
    /// <summary>
    /// 动态建床评估单
    /// </summary>
    [Serializable]
    public class clsBuildBedContent : clsTrackRecordContent
    {
            /// <summary>
            /// Every string field in this form starts as String.Empty, and the initializers run on
            /// each construction, so code that fills the form from controls can skip null checks on
            /// a fresh instance. The form has 9 TextBox fields, 38 RTextBox indexes that each
            /// appear in three parallel blocks, 94 ComboBox fields and 204 RadioButton fields, all
            /// stored as plain strings. It also has two dates. Nothing in the class relates one
            /// numbered field to another, so the meaning of each index lives entirely in the code
            /// that maps controls to these fields.
            /// </summary>
            public String m_strTextBox1 = String.Empty;
            public String m_strTextBox2 = String.Empty;
            public String m_strTextBox3 = String.Empty;
            public String m_strTextBox4 = String.Empty;
            public String m_strTextBox5 = String.Empty;
            public String m_strTextBox6 = String.Empty;
            public String m_strTextBox7 = String.Empty;
            public String m_strTextBox8 = String.Empty;
            public String m_strTextBox9 = String.Empty;
            /// <summary>
            /// TextBox8 and TextBox9 are the only TextBox entries with a companion Name field. The
            /// pairing is made only by the shared number in the names, so renaming one side without
            /// the other breaks that link for any code that maps them together.
            /// </summary>
            public String m_strTextBox8Name = String.Empty;
            public String m_strTextBox9Name = String.Empty;
            /// <summary>
            /// RTextBox indexes 1 to 38 each appear three times: here as the bare value, again in
            /// the _right block and again in the XML block. For example, index 5 is m_strRTextBox5,
            /// m_strRTextBox5_right and m_strRTextBox5XML. Adding or removing an index means
            /// changing all three blocks so the number sets stay the same.
            /// </summary>
            public String m_strRTextBox1 = String.Empty;
            public String m_strRTextBox2 = String.Empty;
            public String m_strRTextBox3 = String.Empty;
            public String m_strRTextBox4 = String.Empty;
            public String m_strRTextBox5 = String.Empty;
            public String m_strRTextBox6 = String.Empty;
            public String m_strRTextBox7 = String.Empty;
            public String m_strRTextBox8 = String.Empty;
            public String m_strRTextBox9 = String.Empty;
            public String m_strRTextBox10 = String.Empty;
            public String m_strRTextBox11 = String.Empty;
            public String m_strRTextBox12 = String.Empty;
            public String m_strRTextBox13 = String.Empty;
            public String m_strRTextBox14 = String.Empty;
            public String m_strRTextBox15 = String.Empty;
            public String m_strRTextBox16 = String.Empty;
            public String m_strRTextBox17 = String.Empty;
            public String m_strRTextBox18 = String.Empty;
            public String m_strRTextBox19 = String.Empty;
            public String m_strRTextBox20 = String.Empty;
            public String m_strRTextBox21 = String.Empty;
            public String m_strRTextBox22 = String.Empty;
            public String m_strRTextBox23 = String.Empty;
            public String m_strRTextBox24 = String.Empty;
            public String m_strRTextBox25 = String.Empty;
            public String m_strRTextBox26 = String.Empty;
            public String m_strRTextBox27 = String.Empty;
            public String m_strRTextBox28 = String.Empty;
            public String m_strRTextBox29 = String.Empty;
            public String m_strRTextBox30 = String.Empty;
            public String m_strRTextBox31 = String.Empty;
            public String m_strRTextBox32 = String.Empty;
            public String m_strRTextBox33 = String.Empty;
            public String m_strRTextBox34 = String.Empty;
            public String m_strRTextBox35 = String.Empty;
            public String m_strRTextBox36 = String.Empty;
            public String m_strRTextBox37 = String.Empty;
            public String m_strRTextBox38 = String.Empty;
            /// <summary>
            /// Holds the _right companions of the 38 RTextBox values above, matched only by index
            /// number. Each one starts as String.Empty like its siblings, and nothing here keeps it
            /// consistent with the bare or XML value of the same index.
            /// </summary>
            public String m_strRTextBox1_right = String.Empty;
            public String m_strRTextBox2_right = String.Empty;
            public String m_strRTextBox3_right = String.Empty;
            public String m_strRTextBox4_right = String.Empty;
            public String m_strRTextBox5_right = String.Empty;
            public String m_strRTextBox6_right = String.Empty;
            public String m_strRTextBox7_right = String.Empty;
            public String m_strRTextBox8_right = String.Empty;
            public String m_strRTextBox9_right = String.Empty;
            public String m_strRTextBox10_right = String.Empty;
            public String m_strRTextBox11_right = String.Empty;
            public String m_strRTextBox12_right = String.Empty;
            public String m_strRTextBox13_right = String.Empty;
            public String m_strRTextBox14_right = String.Empty;
            public String m_strRTextBox15_right = String.Empty;
            public String m_strRTextBox16_right = String.Empty;
            public String m_strRTextBox17_right = String.Empty;
            public String m_strRTextBox18_right = String.Empty;
            public String m_strRTextBox19_right = String.Empty;
            public String m_strRTextBox20_right = String.Empty;
            public String m_strRTextBox21_right = String.Empty;
            public String m_strRTextBox22_right = String.Empty;
            public String m_strRTextBox23_right = String.Empty;
            public String m_strRTextBox24_right = String.Empty;
            public String m_strRTextBox25_right = String.Empty;
            public String m_strRTextBox26_right = String.Empty;
            public String m_strRTextBox27_right = String.Empty;
            public String m_strRTextBox28_right = String.Empty;
            public String m_strRTextBox29_right = String.Empty;
            public String m_strRTextBox30_right = String.Empty;
            public String m_strRTextBox31_right = String.Empty;
            public String m_strRTextBox32_right = String.Empty;
            public String m_strRTextBox33_right = String.Empty;
            public String m_strRTextBox34_right = String.Empty;
            public String m_strRTextBox35_right = String.Empty;
            public String m_strRTextBox36_right = String.Empty;
            public String m_strRTextBox37_right = String.Empty;
            public String m_strRTextBox38_right = String.Empty;
            /// <summary>
            /// Holds the XML companions for RTextBox 1 to 38, again matched by number alone. The
            /// field is a plain string, so this class does no parsing or XML validation, and
            /// whatever text a caller stores is kept as is.
            /// </summary>
            public String m_strRTextBox1XML = String.Empty;
            public String m_strRTextBox2XML = String.Empty;
            public String m_strRTextBox3XML = String.Empty;
            public String m_strRTextBox4XML = String.Empty;
            public String m_strRTextBox5XML = String.Empty;
            public String m_strRTextBox6XML = String.Empty;
            public String m_strRTextBox7XML = String.Empty;
            public String m_strRTextBox8XML = String.Empty;
            public String m_strRTextBox9XML = String.Empty;
            public String m_strRTextBox10XML = String.Empty;
            public String m_strRTextBox11XML = String.Empty;
            public String m_strRTextBox12XML = String.Empty;
            public String m_strRTextBox13XML = String.Empty;
            public String m_strRTextBox14XML = String.Empty;
            public String m_strRTextBox15XML = String.Empty;
            public String m_strRTextBox16XML = String.Empty;
            public String m_strRTextBox17XML = String.Empty;
            public String m_strRTextBox18XML = String.Empty;
            public String m_strRTextBox19XML = String.Empty;
            public String m_strRTextBox20XML = String.Empty;
            public String m_strRTextBox21XML = String.Empty;
            public String m_strRTextBox22XML = String.Empty;
            public String m_strRTextBox23XML = String.Empty;
            public String m_strRTextBox24XML = String.Empty;
            public String m_strRTextBox25XML = String.Empty;
            public String m_strRTextBox26XML = String.Empty;
            public String m_strRTextBox27XML = String.Empty;
            public String m_strRTextBox28XML = String.Empty;
            public String m_strRTextBox29XML = String.Empty;
            public String m_strRTextBox30XML = String.Empty;
            public String m_strRTextBox31XML = String.Empty;
            public String m_strRTextBox32XML = String.Empty;
            public String m_strRTextBox33XML = String.Empty;
            public String m_strRTextBox34XML = String.Empty;
            public String m_strRTextBox35XML = String.Empty;
            public String m_strRTextBox36XML = String.Empty;
            public String m_strRTextBox37XML = String.Empty;
            public String m_strRTextBox38XML = String.Empty;
            /// <summary>
            /// ComboBox 1 to 94 have no XML or _right companions, unlike the RTextBox fields. Each
            /// keeps the selected or typed text as a string with no check against a list of allowed
            /// values. A fresh instance holds String.Empty, which looks the same as a value a
            /// caller has deliberately cleared to empty.
            /// </summary>
            public String m_strComboBox1 = String.Empty;
            public String m_strComboBox2 = String.Empty;
            public String m_strComboBox3 = String.Empty;
            public String m_strComboBox4 = String.Empty;
            public String m_strComboBox5 = String.Empty;
            public String m_strComboBox6 = String.Empty;
            public String m_strComboBox7 = String.Empty;
            public String m_strComboBox8 = String.Empty;
            public String m_strComboBox9 = String.Empty;
            public String m_strComboBox10 = String.Empty;
            public String m_strComboBox11 = String.Empty;
            public String m_strComboBox12 = String.Empty;
            public String m_strComboBox13 = String.Empty;
            public String m_strComboBox14 = String.Empty;
            public String m_strComboBox15 = String.Empty;
            public String m_strComboBox16 = String.Empty;
            public String m_strComboBox17 = String.Empty;
            public String m_strComboBox18 = String.Empty;
            public String m_strComboBox19 = String.Empty;
            public String m_strComboBox20 = String.Empty;
            public String m_strComboBox21 = String.Empty;
            public String m_strComboBox22 = String.Empty;
            public String m_strComboBox23 = String.Empty;
            public String m_strComboBox24 = String.Empty;
            public String m_strComboBox25 = String.Empty;
            public String m_strComboBox26 = String.Empty;
            public String m_strComboBox27 = String.Empty;
            public String m_strComboBox28 = String.Empty;
            public String m_strComboBox29 = String.Empty;
            public String m_strComboBox30 = String.Empty;
            public String m_strComboBox31 = String.Empty;
            public String m_strComboBox32 = String.Empty;
            public String m_strComboBox33 = String.Empty;
            public String m_strComboBox34 = String.Empty;
            public String m_strComboBox35 = String.Empty;
            public String m_strComboBox36 = String.Empty;
            public String m_strComboBox37 = String.Empty;
            public String m_strComboBox38 = String.Empty;
            public String m_strComboBox39 = String.Empty;
            public String m_strComboBox40 = String.Empty;
            public String m_strComboBox41 = String.Empty;
            public String m_strComboBox42 = String.Empty;
            public String m_strComboBox43 = String.Empty;
            public String m_strComboBox44 = String.Empty;
            public String m_strComboBox45 = String.Empty;
            public String m_strComboBox46 = String.Empty;
            public String m_strComboBox47 = String.Empty;
            public String m_strComboBox48 = String.Empty;
            public String m_strComboBox49 = String.Empty;
            public String m_strComboBox50 = String.Empty;
            public String m_strComboBox51 = String.Empty;
            public String m_strComboBox52 = String.Empty;
            public String m_strComboBox53 = String.Empty;
            public String m_strComboBox54 = String.Empty;
            public String m_strComboBox55 = String.Empty;
            public String m_strComboBox56 = String.Empty;
            public String m_strComboBox57 = String.Empty;
            public String m_strComboBox58 = String.Empty;
            public String m_strComboBox59 = String.Empty;
            public String m_strComboBox60 = String.Empty;
            public String m_strComboBox61 = String.Empty;
            public String m_strComboBox62 = String.Empty;
            public String m_strComboBox63 = String.Empty;
            public String m_strComboBox64 = String.Empty;
            public String m_strComboBox65 = String.Empty;
            public String m_strComboBox66 = String.Empty;
            public String m_strComboBox67 = String.Empty;
            public String m_strComboBox68 = String.Empty;
            public String m_strComboBox69 = String.Empty;
            public String m_strComboBox70 = String.Empty;
            public String m_strComboBox71 = String.Empty;
            public String m_strComboBox72 = String.Empty;
            public String m_strComboBox73 = String.Empty;
            public String m_strComboBox74 = String.Empty;
            public String m_strComboBox75 = String.Empty;
            public String m_strComboBox76 = String.Empty;
            public String m_strComboBox77 = String.Empty;
            public String m_strComboBox78 = String.Empty;
            public String m_strComboBox79 = String.Empty;
            public String m_strComboBox80 = String.Empty;
            public String m_strComboBox81 = String.Empty;
            public String m_strComboBox82 = String.Empty;
            public String m_strComboBox83 = String.Empty;
            public String m_strComboBox84 = String.Empty;
            public String m_strComboBox85 = String.Empty;
            public String m_strComboBox86 = String.Empty;
            public String m_strComboBox87 = String.Empty;
            public String m_strComboBox88 = String.Empty;
            public String m_strComboBox89 = String.Empty;
            public String m_strComboBox90 = String.Empty;
            public String m_strComboBox91 = String.Empty;
            public String m_strComboBox92 = String.Empty;
            public String m_strComboBox93 = String.Empty;
            public String m_strComboBox94 = String.Empty;
            /// <summary>
            /// RadioButton 1 to 204 are declared as String, not bool, so this class fixes no
            /// encoding for a checked or unchecked state. The text the filling code writes is
            /// exactly what later readers must compare against, and both sides have to agree on it.
            /// Until a caller assigns something, each field holds String.Empty.
            /// </summary>
            public String m_strRadioButton1 = String.Empty;
            public String m_strRadioButton2 = String.Empty;
            public String m_strRadioButton3 = String.Empty;
            public String m_strRadioButton4 = String.Empty;
            public String m_strRadioButton5 = String.Empty;
            public String m_strRadioButton6 = String.Empty;
            public String m_strRadioButton7 = String.Empty;
            public String m_strRadioButton8 = String.Empty;
            public String m_strRadioButton9 = String.Empty;
            public String m_strRadioButton10 = String.Empty;
            public String m_strRadioButton11 = String.Empty;
            public String m_strRadioButton12 = String.Empty;
            public String m_strRadioButton13 = String.Empty;
            public String m_strRadioButton14 = String.Empty;
            public String m_strRadioButton15 = String.Empty;
            public String m_strRadioButton16 = String.Empty;
            public String m_strRadioButton17 = String.Empty;
            public String m_strRadioButton18 = String.Empty;
            public String m_strRadioButton19 = String.Empty;
            public String m_strRadioButton20 = String.Empty;
            public String m_strRadioButton21 = String.Empty;
            public String m_strRadioButton22 = String.Empty;
            public String m_strRadioButton23 = String.Empty;
            public String m_strRadioButton24 = String.Empty;
            public String m_strRadioButton25 = String.Empty;
            public String m_strRadioButton26 = String.Empty;
            public String m_strRadioButton27 = String.Empty;
            public String m_strRadioButton28 = String.Empty;
            public String m_strRadioButton29 = String.Empty;
            public String m_strRadioButton30 = String.Empty;
            public String m_strRadioButton31 = String.Empty;
            public String m_strRadioButton32 = String.Empty;
            public String m_strRadioButton33 = String.Empty;
            public String m_strRadioButton34 = String.Empty;
            public String m_strRadioButton35 = String.Empty;
            public String m_strRadioButton36 = String.Empty;
            public String m_strRadioButton37 = String.Empty;
            public String m_strRadioButton38 = String.Empty;
            public String m_strRadioButton39 = String.Empty;
            public String m_strRadioButton40 = String.Empty;
            public String m_strRadioButton41 = String.Empty;
            public String m_strRadioButton42 = String.Empty;
            public String m_strRadioButton43 = String.Empty;
            public String m_strRadioButton44 = String.Empty;
            public String m_strRadioButton45 = String.Empty;
            public String m_strRadioButton46 = String.Empty;
            public String m_strRadioButton47 = String.Empty;
            public String m_strRadioButton48 = String.Empty;
            public String m_strRadioButton49 = String.Empty;
            public String m_strRadioButton50 = String.Empty;
            public String m_strRadioButton51 = String.Empty;
            public String m_strRadioButton52 = String.Empty;
            public String m_strRadioButton53 = String.Empty;
            public String m_strRadioButton54 = String.Empty;
            public String m_strRadioButton55 = String.Empty;
            public String m_strRadioButton56 = String.Empty;
            public String m_strRadioButton57 = String.Empty;
            public String m_strRadioButton58 = String.Empty;
            public String m_strRadioButton59 = String.Empty;
            public String m_strRadioButton60 = String.Empty;
            public String m_strRadioButton61 = String.Empty;
            public String m_strRadioButton62 = String.Empty;
            public String m_strRadioButton63 = String.Empty;
            public String m_strRadioButton64 = String.Empty;
            public String m_strRadioButton65 = String.Empty;
            public String m_strRadioButton66 = String.Empty;
            public String m_strRadioButton67 = String.Empty;
            public String m_strRadioButton68 = String.Empty;
            public String m_strRadioButton69 = String.Empty;
            public String m_strRadioButton70 = String.Empty;
            public String m_strRadioButton71 = String.Empty;
            public String m_strRadioButton72 = String.Empty;
            public String m_strRadioButton73 = String.Empty;
            public String m_strRadioButton74 = String.Empty;
            public String m_strRadioButton75 = String.Empty;
            public String m_strRadioButton76 = String.Empty;
            public String m_strRadioButton77 = String.Empty;
            public String m_strRadioButton78 = String.Empty;
            public String m_strRadioButton79 = String.Empty;
            public String m_strRadioButton80 = String.Empty;
            public String m_strRadioButton81 = String.Empty;
            public String m_strRadioButton82 = String.Empty;
            public String m_strRadioButton83 = String.Empty;
            public String m_strRadioButton84 = String.Empty;
            public String m_strRadioButton85 = String.Empty;
            public String m_strRadioButton86 = String.Empty;
            public String m_strRadioButton87 = String.Empty;
            public String m_strRadioButton88 = String.Empty;
            public String m_strRadioButton89 = String.Empty;
            public String m_strRadioButton90 = String.Empty;
            public String m_strRadioButton91 = String.Empty;
            public String m_strRadioButton92 = String.Empty;
            public String m_strRadioButton93 = String.Empty;
            public String m_strRadioButton94 = String.Empty;
            public String m_strRadioButton95 = String.Empty;
            public String m_strRadioButton96 = String.Empty;
            public String m_strRadioButton97 = String.Empty;
            public String m_strRadioButton98 = String.Empty;
            public String m_strRadioButton99 = String.Empty;
            public String m_strRadioButton100 = String.Empty;
            public String m_strRadioButton101 = String.Empty;
            public String m_strRadioButton102 = String.Empty;
            public String m_strRadioButton103 = String.Empty;
            public String m_strRadioButton104 = String.Empty;
            public String m_strRadioButton105 = String.Empty;
            public String m_strRadioButton106 = String.Empty;
            public String m_strRadioButton107 = String.Empty;
            public String m_strRadioButton108 = String.Empty;
            public String m_strRadioButton109 = String.Empty;
            public String m_strRadioButton110 = String.Empty;
            public String m_strRadioButton111 = String.Empty;
            public String m_strRadioButton112 = String.Empty;
            public String m_strRadioButton113 = String.Empty;
            public String m_strRadioButton114 = String.Empty;
            public String m_strRadioButton115 = String.Empty;
            public String m_strRadioButton116 = String.Empty;
            public String m_strRadioButton117 = String.Empty;
            public String m_strRadioButton118 = String.Empty;
            public String m_strRadioButton119 = String.Empty;
            public String m_strRadioButton120 = String.Empty;
            public String m_strRadioButton121 = String.Empty;
            public String m_strRadioButton122 = String.Empty;
            public String m_strRadioButton123 = String.Empty;
            public String m_strRadioButton124 = String.Empty;
            public String m_strRadioButton125 = String.Empty;
            public String m_strRadioButton126 = String.Empty;
            public String m_strRadioButton127 = String.Empty;
            public String m_strRadioButton128 = String.Empty;
            public String m_strRadioButton129 = String.Empty;
            public String m_strRadioButton130 = String.Empty;
            public String m_strRadioButton131 = String.Empty;
            public String m_strRadioButton132 = String.Empty;
            public String m_strRadioButton133 = String.Empty;
            public String m_strRadioButton134 = String.Empty;
            public String m_strRadioButton135 = String.Empty;
            public String m_strRadioButton136 = String.Empty;
            public String m_strRadioButton137 = String.Empty;
            public String m_strRadioButton138 = String.Empty;
            public String m_strRadioButton139 = String.Empty;
            public String m_strRadioButton140 = String.Empty;
            public String m_strRadioButton141 = String.Empty;
            public String m_strRadioButton142 = String.Empty;
            public String m_strRadioButton143 = String.Empty;
            public String m_strRadioButton144 = String.Empty;
            public String m_strRadioButton145 = String.Empty;
            public String m_strRadioButton146 = String.Empty;
            public String m_strRadioButton147 = String.Empty;
            public String m_strRadioButton148 = String.Empty;
            public String m_strRadioButton149 = String.Empty;
            public String m_strRadioButton150 = String.Empty;
            public String m_strRadioButton151 = String.Empty;
            public String m_strRadioButton152 = String.Empty;
            public String m_strRadioButton153 = String.Empty;
            public String m_strRadioButton154 = String.Empty;
            public String m_strRadioButton155 = String.Empty;
            public String m_strRadioButton156 = String.Empty;
            public String m_strRadioButton157 = String.Empty;
            public String m_strRadioButton158 = String.Empty;
            public String m_strRadioButton159 = String.Empty;
            public String m_strRadioButton160 = String.Empty;
            public String m_strRadioButton161 = String.Empty;
            public String m_strRadioButton162 = String.Empty;
            public String m_strRadioButton163 = String.Empty;
            public String m_strRadioButton164 = String.Empty;
            public String m_strRadioButton165 = String.Empty;
            public String m_strRadioButton166 = String.Empty;
            public String m_strRadioButton167 = String.Empty;
            public String m_strRadioButton168 = String.Empty;
            public String m_strRadioButton169 = String.Empty;
            public String m_strRadioButton170 = String.Empty;
            public String m_strRadioButton171 = String.Empty;
            public String m_strRadioButton172 = String.Empty;
            public String m_strRadioButton173 = String.Empty;
            public String m_strRadioButton174 = String.Empty;
            public String m_strRadioButton175 = String.Empty;
            public String m_strRadioButton176 = String.Empty;
            public String m_strRadioButton177 = String.Empty;
            public String m_strRadioButton178 = String.Empty;
            public String m_strRadioButton179 = String.Empty;
            public String m_strRadioButton180 = String.Empty;
            public String m_strRadioButton181 = String.Empty;
            public String m_strRadioButton182 = String.Empty;
            public String m_strRadioButton183 = String.Empty;
            public String m_strRadioButton184 = String.Empty;
            public String m_strRadioButton185 = String.Empty;
            public String m_strRadioButton186 = String.Empty;
            public String m_strRadioButton187 = String.Empty;
            public String m_strRadioButton188 = String.Empty;
            public String m_strRadioButton189 = String.Empty;
            public String m_strRadioButton190 = String.Empty;
            public String m_strRadioButton191 = String.Empty;
            public String m_strRadioButton192 = String.Empty;
            public String m_strRadioButton193 = String.Empty;
            public String m_strRadioButton194 = String.Empty;
            public String m_strRadioButton195 = String.Empty;
            public String m_strRadioButton196 = String.Empty;
            public String m_strRadioButton197 = String.Empty;
            public String m_strRadioButton198 = String.Empty;
            public String m_strRadioButton199 = String.Empty;
            public String m_strRadioButton200 = String.Empty;
            public String m_strRadioButton201 = String.Empty;
            public String m_strRadioButton202 = String.Empty;
            public String m_strRadioButton203 = String.Empty;
            public String m_strRadioButton204 = String.Empty;
    
        /// <summary>
        /// DateTime is a value type and cannot be null, so DateTime.MinValue is how this field
        /// shows that it was never set. Code that reads the form can compare against
        /// DateTime.MinValue to tell an unset time from a real one. Any code that stores the value
        /// somewhere with a narrower date range has to handle that minimum on its own.
        /// </summary>
        public DateTime m_dtmBuildBedTime = DateTime.MinValue;
        /// <summary>
        /// Also starts at DateTime.MinValue and is independent of m_dtmBuildBedTime. Nothing in the
        /// class keeps the two dates in any order or ties one to the other, so a form can carry one
        /// of them set and the other still at the minimum.
        /// </summary>
        public DateTime m_dtmRecordDate = DateTime.MinValue;
      
    }
    #endregion

      #region 产妇产前检查记录单
        /// <summary>
        /// 产妇产前检查记录单
        /// </summary>
        [Serializable]
        public class clsAnaCheckRoomRecordContent :  clsTrackRecordContent
        {
            /// <summary>
            /// Keeps one text entry in three forms: the _Right variant, the plain text and its XML
            /// counterpart, each starting as String.Empty. The three strings are separate fields,
            /// so updating one leaves the others unchanged unless the caller also assigns them.
            /// </summary>
            public String m_strContent_Right = String.Empty;
            public String m_strContent = String.Empty;
            public String m_strContentXML = String.Empty;
            /// <summary>
            /// Starts at DateTime.MinValue, so a record whose check date was never assigned can be
            /// found by comparing against that value. The value cannot be null because DateTime is
            /// a value type.
            /// </summary>
            public DateTime m_dtmCheckDate = DateTime.MinValue;
      
        }
        #endregion

        #region 待产待分娩一般护理记录单
        /// <summary>
        /// 待产待分娩一般护理记录单
        /// </summary>
        [Serializable]
        public class clsWaitingForBirthContent_VO : clsTrackRecordContent
        {
            /// <summary>
            /// This is the only bool in this form. It has no initializer, so it starts as false.
            /// Its name shares the _CHR_RIGHT ending used by the string fields below, but it
            /// belongs to none of their triples and nothing here relates it to them.
            /// </summary>
            public bool m_blnNoGS_CHR_RIGHT;
            /// <summary>
            /// The rest of the form is 23 triples in a fixed pattern: stem_CHRXML, stem_CHR and
            /// stem_CHR_RIGHT, declared in that order and all starting as String.Empty. The stems
            /// are T, P, R, BpL, BpH, Spo2, GongSuoStrength, GSTime, Expand, Scores, XLGaodi,
            /// Taixin, Taimo, WaterShape, Direction, CheckWay, TaiMove, Other1 to Other5 and
            /// Special. Adding an entry means adding all three suffixed fields, or code that walks
            /// the pattern will be missing one.
            /// </summary>
            public String m_strT_CHRXML = String.Empty;
            public String m_strT_CHR = String.Empty;
            public String m_strT_CHR_RIGHT = String.Empty;
            public String m_strP_CHRXML = String.Empty;
            public String m_strP_CHR = String.Empty;
            public String m_strP_CHR_RIGHT = String.Empty;
            public String m_strR_CHRXML = String.Empty;
            public String m_strR_CHR = String.Empty;
            public String m_strR_CHR_RIGHT = String.Empty;
            /// <summary>
            /// BpL and BpH are separate text triples, not numbers. Nothing here parses them or
            /// compares one with the other, so any arithmetic or range check falls to the caller.
            /// Text that does not parse as a number is still accepted and stored.
            /// </summary>
            public String m_strBpL_CHRXML = String.Empty;
            public String m_strBpL_CHR = String.Empty;
            public String m_strBpL_CHR_RIGHT = String.Empty;

            public String m_strBpH_CHRXML = String.Empty;
            public String m_strBpH_CHR = String.Empty;
            public String m_strBpH_CHR_RIGHT = String.Empty;

            /// <summary>
            /// Spo2 is kept as text like every other entry in this form. A value such as "98" is
            /// stored exactly as given, and converting it to a number, along with handling empty or
            /// non-numeric text, happens outside this class.
            /// </summary>
            public String m_strSpo2_CHRXML = String.Empty;
            public String m_strSpo2_CHR = String.Empty;
            public String m_strSpo2_CHR_RIGHT = String.Empty;

            /// <summary>
            /// GongSuoStrength and GSTime are two independent triples. No field or code here links
            /// a strength entry to a time entry, so callers that show them together must assign
            /// both.
            /// </summary>
            public String m_strGongSuoStrength_CHRXML = String.Empty;
            public String m_strGongSuoStrength_CHR = String.Empty;
            public String m_strGongSuoStrength_CHR_RIGHT = String.Empty;

            public String m_strGSTime_CHRXML = String.Empty;
            public String m_strGSTime_CHR = String.Empty;
            public String m_strGSTime_CHR_RIGHT = String.Empty;

            public String m_strExpand_CHRXML = String.Empty;
            public String m_strExpand_CHR = String.Empty;
            public String m_strExpand_CHR_RIGHT = String.Empty;

            public String m_strScores_CHRXML = String.Empty;
            public String m_strScores_CHR = String.Empty;
            public String m_strScores_CHR_RIGHT = String.Empty;

            public String m_strXLGaodi_CHRXML = String.Empty;
            public String m_strXLGaodi_CHR = String.Empty;
            public String m_strXLGaodi_CHR_RIGHT = String.Empty;

            public String m_strTaixin_CHRXML = String.Empty;
            public String m_strTaixin_CHR = String.Empty;
            public String m_strTaixin_CHR_RIGHT = String.Empty;

            public String m_strTaimo_CHRXML = String.Empty;
            public String m_strTaimo_CHR = String.Empty;
            public String m_strTaimo_CHR_RIGHT = String.Empty;

            public String m_strWaterShape_CHRXML = String.Empty;
            public String m_strWaterShape_CHR = String.Empty;
            public String m_strWaterShape_CHR_RIGHT = String.Empty;

            public String m_strDirection_CHRXML = String.Empty;
            public String m_strDirection_CHR = String.Empty;
            public String m_strDirection_CHR_RIGHT = String.Empty;

            public String m_strCheckWay_CHRXML = String.Empty;
            public String m_strCheckWay_CHR = String.Empty;
            public String m_strCheckWay_CHR_RIGHT = String.Empty;

            public String m_strTaiMove_CHRXML = String.Empty;
            public String m_strTaiMove_CHR = String.Empty;
            public String m_strTaiMove_CHR_RIGHT = String.Empty;

            /// <summary>
            /// Other1 to Other5 give exactly five free triples, and the number is fixed by the
            /// declarations. A sixth one needs three new fields here plus matching changes in every
            /// piece of code that maps controls or storage columns to these names.
            /// </summary>
            public String m_strOther1_CHRXML = String.Empty;
            public String m_strOther1_CHR = String.Empty;
            public String m_strOther1_CHR_RIGHT = String.Empty;

            public String m_strOther2_CHRXML = String.Empty;
            public String m_strOther2_CHR = String.Empty;
            public String m_strOther2_CHR_RIGHT = String.Empty;

            public String m_strOther3_CHRXML = String.Empty;
            public String m_strOther3_CHR = String.Empty;
            public String m_strOther3_CHR_RIGHT = String.Empty;

            public String m_strOther4_CHRXML = String.Empty;
            public String m_strOther4_CHR = String.Empty;
            public String m_strOther4_CHR_RIGHT = String.Empty;

            public String m_strOther5_CHRXML = String.Empty;
            public String m_strOther5_CHR = String.Empty;
            public String m_strOther5_CHR_RIGHT = String.Empty;

            /// <summary>
            /// Special is the last triple and follows the same XML, plain and RIGHT layout. Like
            /// the others it starts as String.Empty, so an untouched record carries empty text here
            /// rather than null.
            /// </summary>
            public String m_strSpecial_CHRXML = String.Empty;
            public String m_strSpecial_CHR = String.Empty;
            public String m_strSpecial_CHR_RIGHT = String.Empty;
        }

        /// <summary>
        /// 待产待分娩一般护理记录单FOR 导入
        /// </summary>
        [Serializable]
        public class clsWaitingForBirthArr
        {
            /// <summary>
            /// 数组
            /// </summary>
            public clsWaitingForBirthContent_VO[] m_objRecordArr;
            /// <summary>
            /// m_objRecordContent is typed as the base clsTrackRecordContent. It can hold a
            /// clsWaitingForBirthContent_VO or any other subclass, and code that needs the
            /// form-specific fields must cast it. This field and m_objRecordArr have no
            /// initializers, so both start as null, and nothing here keeps them in step with each
            /// other.
            /// </summary>
            public clsTrackRecordContent m_objRecordContent;
        }

        /// <summary>
        /// 待产待分娩一般护理记录单数据集
        /// </summary>
        [Serializable]
        public class clsWaitingForBirthContent_VODataInfo : clsTransDataInfo
        {
            /// <summary> 
            /// 记录值数组
            /// </summary>
            public clsWaitingForBirthArr[] m_objWaitingForBirthValues;
            /// <summary>
            /// The constructor does nothing, so m_objWaitingForBirthValues stays null until a
            /// caller assigns it. The data is nested two levels deep: this array holds
            /// clsWaitingForBirthArr items, and each of those holds its own array of records. A
            /// reader therefore has to check for null, and walk the items, at both levels before
            /// touching a record.
            /// </summary>
            public clsWaitingForBirthContent_VODataInfo()
            {
            }
        }
        #endregion

        #region 甲状腺术后并发症观察表
        /// <summary>
        /// 甲状腺术后并发症观察表
        /// </summary>
        [Serializable]
        public class clsThyroidSurgery_VO : clsTrackRecordContent
        {
            /// <summary>
            /// Unlike the other forms, none of these strings has an initializer, so every field
            /// starts as null rather than String.Empty. Calling a string method on an unassigned
            /// field throws NullReferenceException, so readers must check for null first. The
            /// layout is COLOMN1 to COLOMN20, each as a _VCHR, _XML and _RIGHT triple, followed by
            /// one CUSTOM1 group and one SPECIAL triple.
            /// </summary>
            public String m_strCOLOMN1_VCHR; 
            public String m_strCOLOMN1_XML; 
            public String m_strCOLOMN1_RIGHT;
            public String m_strCOLOMN2_VCHR; 
            public String m_strCOLOMN2_XML; 
            public String m_strCOLOMN2_RIGHT; 
            public String m_strCOLOMN3_VCHR; 
            public String m_strCOLOMN3_XML; 
            public String m_strCOLOMN3_RIGHT; 
            public String m_strCOLOMN4_VCHR; 
            public String m_strCOLOMN4_XML; 
            public String m_strCOLOMN4_RIGHT; 
            public String m_strCOLOMN5_VCHR; 
            public String m_strCOLOMN5_XML; 
            public String m_strCOLOMN5_RIGHT; 
            public String m_strCOLOMN6_VCHR; 
            public String m_strCOLOMN6_XML; 
            public String m_strCOLOMN6_RIGHT; 
            public String m_strCOLOMN7_VCHR; 
            public String m_strCOLOMN7_XML; 
            public String m_strCOLOMN7_RIGHT; 
            public String m_strCOLOMN8_VCHR; 
            public String m_strCOLOMN8_XML; 
            public String m_strCOLOMN8_RIGHT; 
            public String m_strCOLOMN9_VCHR; 
            public String m_strCOLOMN9_XML; 
            public String m_strCOLOMN9_RIGHT; 
            public String m_strCOLOMN10_VCHR; 
            public String m_strCOLOMN10_XML; 
            public String m_strCOLOMN10_RIGHT; 
            public String m_strCOLOMN11_VCHR; 
            public String m_strCOLOMN11_XML; 
            public String m_strCOLOMN11_RIGHT; 
            public String m_strCOLOMN12_VCHR; 
            public String m_strCOLOMN12_XML; 
            public String m_strCOLOMN12_RIGHT;
            public String m_strCOLOMN13_VCHR; 
            public String m_strCOLOMN13_XML; 
            public String m_strCOLOMN13_RIGHT; 
            public String m_strCOLOMN14_VCHR; 
            public String m_strCOLOMN14_XML; 
            public String m_strCOLOMN14_RIGHT; 
            public String m_strCOLOMN15_VCHR; 
            public String m_strCOLOMN15_XML; 
            public String m_strCOLOMN15_RIGHT; 
            public String m_strCOLOMN16_VCHR; 
            public String m_strCOLOMN16_XML; 
            public String m_strCOLOMN16_RIGHT; 
            public String m_strCOLOMN17_VCHR; 
            public String m_strCOLOMN17_XML; 
            public String m_strCOLOMN17_RIGHT; 
            public String m_strCOLOMN18_VCHR; 
            public String m_strCOLOMN18_XML; 
            public String m_strCOLOMN18_RIGHT; 
            public String m_strCOLOMN19_VCHR; 
            public String m_strCOLOMN19_XML; 
            public String m_strCOLOMN19_RIGHT; 
            public String m_strCOLOMN20_VCHR; 
            public String m_strCOLOMN20_XML; 
            public String m_strCOLOMN20_RIGHT; 
            /// <summary>
            /// CUSTOM1 is the only group here with a fourth _NAME field next to its triple. Like
            /// the rest of the class it starts as null, so a custom entry with no name assigned
            /// reads as null, not as empty text.
            /// </summary>
            public String m_strCUSTOM1_VCHR; 
            public String m_strCUSTOM1_XML; 
            public String m_strCUSTOM1_RIGHT; 
            public String m_strCUSTOM1_NAME;
            /// <summary>
            /// SPECIAL ends the class with one more triple and no _NAME field. Its three strings
            /// start as null, matching the COLOMN and CUSTOM1 fields above.
            /// </summary>
            public String m_strSPECIAL_VCHR;
            public String m_strSPECIAL_XML; 
            public String m_strSPECIAL_RIGHT; }
    
    /// <summary>
    /// A container with two arrays of the same clsThyroidSurgery_VO type and no constructor, so
    /// both arrays start as null. Nothing here ties an element of one array to an element of the
    /// other or requires the two lengths to match, so any pairing between them depends on the code
    /// that fills them.
    /// </summary>
    [Serializable]
    public class clsThyroidSurgery_DataInfo : clsTransDataInfo
    {
            /// <summary>
            /// Holds thyroid form records. It starts as null, and an empty array and a null array
            /// are different states that a reader has to tell apart.
            /// </summary>
            public clsThyroidSurgery_VO[] m_objRecordArr;
            /// <summary>
            /// Uses the same element type as m_objRecordArr but is a separate array that callers
            /// fill on their own. It also starts as null.
            /// </summary>
            public clsThyroidSurgery_VO[] m_objDetailArr;
    }
        #endregion
        #region 晨夕证护记录单
    /// <summary>
    /// A form with five triples in _CHR_RIGHT, _CHR, _CHRXML order, with every string starting as
    /// String.Empty. The stems are PREGNANTTEAM, MORNING, MIDDAY, EVENING and QUICKENINGNUM.
    /// </summary>
    [Serializable]
    public class clsQuickeningTutelarValue : clsTrackRecordContent
    {
        public String m_strPREGNANTTEAM_CHR_RIGHT = String.Empty;
        public String m_strPREGNANTTEAM_CHR = String.Empty;
        public String m_strPREGNANTTEAM_CHRXML = String.Empty;
        /// <summary>
        /// MORNING, MIDDAY and EVENING are three independent text triples. Nothing here requires
        /// them to be filled together or in any order.
        /// </summary>
        public String m_strMORNING_CHR_RIGHT = String.Empty;
        public String m_strMORNING_CHR = String.Empty;
        public String m_strMORNING_CHRXML = String.Empty;
        public String m_strMIDDAY_CHR_RIGHT = String.Empty;
        public String m_strMIDDAY_CHR = String.Empty;
        public String m_strMIDDAY_CHRXML = String.Empty;
        public String m_strEVENING_CHR_RIGHT = String.Empty;
        public String m_strEVENING_CHR = String.Empty;
        public String m_strEVENING_CHRXML = String.Empty;
        /// <summary>
        /// QUICKENINGNUM is stored as text like the other entries. Nothing in this class computes
        /// it from the MORNING, MIDDAY or EVENING values, so it holds whatever the caller assigns,
        /// with no parsing or range check.
        /// </summary>
        public String m_strQUICKENINGNUM_CHR_RIGHT = String.Empty;
        public String m_strQUICKENINGNUM_CHR = String.Empty;
        public String m_strQUICKENINGNUM_CHRXML = String.Empty;
    }
    /// <summary>
    /// A container for clsQuickeningTutelarValue records that derives from clsTransDataInfo. It
    /// declares no constructor, so its only field starts unassigned.
    /// </summary>
    [Serializable]
    public class clsQuickeningTutelarContentDataInfo : clsTransDataInfo
    {
        /// <summary>
        /// The array starts as null. Code that loops over it has to handle null as well as an empty
        /// array of length zero.
        /// </summary>
        public clsQuickeningTutelarValue[] m_objRecordArr;
    }
        #endregion
  
}
