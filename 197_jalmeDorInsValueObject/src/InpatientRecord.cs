namespace jalmeDor.Ins.ValueObject
{

    //病案信息结构	
    public struct InpatientRecord
    {
        //医疗机构编码	YLJGBM
        public string YLJGBM;
       
        //医疗机构名称	YLJGMC
        public string YLJGMC;
       
        //医疗付款方式	YLFKFS
        public string YLFKFS;
       
        //住院次数	ZYCS
        public string ZYCS;
       
        //病案号	BAH
        public string BAH;
       
        //姓名	XM
        public string XM;
       
        //性别	XB
        public string XB;
       
        //出生日期	CSSJ
        public string CSSJ;
      
        //年龄	NL
        public short NL;
      
        //婚姻状况	HYZK
        public string HYZK;
       
        //职业	ZY
        public string ZY;
       
        //出生地省	CSDS
        public string CSDS;
       
        //出生地县	CSDX
        public string CSDX;
       
        //民族	MZ
        public string MZ;
      
        //国籍	GJ
        public string GJ;

        //身份证号码	SFZH
        public string SFZH;
      
        //单位地址	DWDZ
        public string DWDZ;
      
        //单位电话	DWDH
        public string DWDH;
      
        //单位邮编	DWYB
        public string DWYB;
      
        //户口地址	HKDZ
        public string HKDZ;
      
        //户口邮编	HKYB
        public string HKYB;
      
        //联系人姓名	LXRXM
        public string LXRXM;
      
        //联系人关系	LXRGX
        public string LXRGX;
       
        //联系人地址	LXRDZ
        public string LXRDZ;
       
        //联系人电话	LXRDH
        public string LXRDH;

        //入院时间	RYSJ
        public string RYSJ;

        //入院科别	RYKB
        public string RYKB;

        //入院标识	RYBS
        public string RYBS;

        //转科科别	ZKKB
        public string ZKKB;

        //出院时间	CYSJ
        public string CYSJ;

        //出院科别	CYKB
        public string CYKB;

        //出院标识	CYBS
        public string CYBS;

        //住院天数	ZYTS
        public short ZYTS;

        //门（急）诊诊断	MZZD
        public string MZZD;

        //入院情况	RYQK
        public string RYQK;

        //入院诊断	RYZD
        public string RYZD;
        
        //入院确诊日期	RYQZRQ
        public string RYQZRQ;

        //出院主要诊断	CYZYZD
        public string CYZYZD;

        //出院主要诊断出院情况	CYZYZDCYQK
        public string CYZYZDCYQK;
       
        //出院主要诊断ICD-10	CYZYZDICD10
        public string CYZYZDICD10;
      
        //出院其他诊断1	CYQTZD1
        public string CYQTZD1;
       
        //出院其他诊断1出院情况	CYQTZD1CYQK
        public string CYQTZD1CYQK;
       
        //出院其他诊断1ICD-10	CYQTZD1ICD10
        public string CYQTZD1ICD10;

        //出院其他诊断2	CYQTZD2
        public string CYQTZD2;
        
        //出院其他诊断2出院情况	CYQTZD2CYQK
        public string CYQTZD2CYQK;
        
        //出院其他诊断2ICD-10	CYQTZD2ICD10
        public string CYQTZD2ICD10;
       
        //出院其他诊断3	CYQTZD3
        public string CYQTZD3;
       
        //出院其他诊断3出院情况	CYQTZD3CYQK
        public string CYQTZD3CYQK;
        
        //出院其他诊断3ICD-10	CYQTZD3ICD10
        public string CYQTZD3ICD10;
        
        //出院其他诊断4	CYQTZD4
        public string CYQTZD4;
      
        //出院其他诊断4出院情况	CYQTZD4CYQK
        public string CYQTZD4CYQK;
       
        //出院其他诊断4ICD-10	CYQTZD4ICD10
        public string CYQTZD4ICD10;
       
        //出院其他诊断5	CYQTZD5
        public string CYQTZD5;
        
        //出院其他诊断5出院情况	CYQTZD5CYQK
        public string CYQTZD5CYQK;
        
        //出院其他诊断5ICD-10	CYQTZD5ICD10
        public string CYQTZD5ICD10;
       
        //出院其他诊断6	CYQTZD6
        public string CYQTZD6;
       
        //出院其他诊断6出院情况	CYQTZD6CYQK
        public string CYQTZD6CYQK;
       
        //出院其他诊断6ICD-10	CYQTZD6ICD10
        public string CYQTZD6ICD10;
       
        //院内感染名称	YRGRMC
        public string YRGRMC;
        
        //院内感染出院情况	YRGRCYQK
        public string YRGRCYQK;
        
        //院内感染ICD-10	YRGRICD10
        public string YRGRICD10;
        
        //病理诊断	BLZD
        public string BLZD;
        
        //损伤、中毒的外部原因	SSZDWBYS
        public string SSZDWBYS;
        
        //五官科及肿瘤患者术后病理HBSAG	YWGMHBSAG
        public string YWGMHBSAG;
        
        //五官科及肿瘤患者术后病理HCVAB	YWGMHCVAB
        public string YWGMHCVAB;
        
        //五官科及肿瘤患者术后病理HIVAB	YWGMHIVAB
        public string YWGMHIVAB;
       
        //诊断符合情况门诊与出院	ZDFHQKMZCY
        public string ZDFHQKMZCY;
       
        //诊断符合情况入院与出院	ZDFHQKRYCY
        public string ZDFHQKRYCY;
      
        //诊断符合情况术前与术后	ZDFHQKSQSH
        public string ZDFHQKSQSH;
       
        //诊断符合情况临床与病理	ZDFHQKLCBL
        public string ZDFHQKLCBL;
       
        //诊断符合情况放射与病理	ZDFHQKFSJB
        public string ZDFHQKFSJB;
       
        //抢救次数	QJCS
        public string QJCS;
       
        //成功次数	CGCS
        public string CGCS;
      
        //科主任	KZR
        public string KZR;
       
        //主任医师	ZRYS
        public string ZRYS;
       
        //主治医师	ZZYS
        public string ZZYS;
       
        //住院医师	ZYYS
        public string ZYYS;
       
        //进修医师	JXYS
        public string JXYS;
       
        //研究生实习医师	YJSSXYS
        public string YJSSXYS;
        
        //实习医师	SXYS
        public string SXYS;
       
        //编码员	BMY
        public string BMY;
       
        //病案质量	BAZL
        public string BAZL;
        
        //质控医师	ZKYS
        public string ZKYS;
       
        //质控护士	ZKHS
        public string ZKHS;
       
        //日期	RQ
        public string RQ;
       
        //手术操作一编码	SSCZ1BM
        public string SSCZ1BM;
       
        //手术操作一日期	SSCZ1RQ
        public string SSCZ1RQ;
       
        //手术操作一术者	SSCZ1YSSZ
        public string SSCZ1YSSZ;
      
        //手术操作一Ⅰ助	SSCZ1YS1Z
        public string SSCZ1YS1Z;
      
        //手术操作一Ⅱ助	SSCZ1YS2Z
        public string SSCZ1YS2Z;
     
        //手术操作一麻醉方式	SSCZ1MZFS
        public string SSCZ1MZFS;
      
        //手术操作一切口愈合等级	SSCZ1CKYHDJ
        public string SSCZ1CKYHDJ;
       
        //手术操作一麻醉医师	SSCZ1MZYS
        public string SSCZ1MZYS;
       
        //手术操作二编码	SSCZ2BM
        public string SSCZ2BM;
       
        //手术操作二日期	SSCZ2RQ
        public string SSCZ2RQ;
       
        //手术操作二术者	SSCZ2YSSZ
        public string SSCZ2YSSZ;
       
        //手术操作二Ⅰ助	SSCZ2YS1Z
        public string SSCZ2YS1Z;
       
        //手术操作二Ⅱ助	SSCZ2YS2Z
        public string SSCZ2YS2Z;
       
        //手术操作二麻醉方式	SSCZ2MZFS
        public string SSCZ2MZFS;
       
        //手术操作二切口愈合等级	SSCZ2CKYHDJ
        public string SSCZ2CKYHDJ;
       
        //手术操作二麻醉医师	SSCZ2MZYS
        public string SSCZ2MZYS;
       
        //手术操作三编码	SSCZ3BM
        public string SSCZ3BM;
       
        //手术操作三日期	SSCZ3RQ
        public string SSCZ3RQ;
        
        //手术操作三术者	SSCZ3YSSZ
        public string SSCZ3YSSZ;
        
        //手术操作三Ⅰ助	SSCZ3YS1Z
        public string SSCZ3YS1Z;
        
        //手术操作三Ⅱ助	SSCZ3YS2Z
        public string SSCZ3YS2Z;
       
        //手术操作三麻醉方式	SSCZ3MZFS
        public string SSCZ3MZFS;
        
        //手术操作三切口愈合等级	SSCZ3CKYHDJ
        public string SSCZ3CKYHDJ;
        
        //手术操作三麻醉医师	SSCZ3MZYS
        public string SSCZ3MZYS;
       
        //手术操作四编码	SSCZ4BM
        public string SSCZ4BM;
        
        //手术操作四日期	SSCZ4RQ
        public string SSCZ4RQ;
      
        //手术操作四术者	SSCZ4YSSZ
        public string SSCZ4YSSZ;
        
        //手术操作四Ⅰ助	SSCZ4YS1Z
        public string SSCZ4YS1Z;
       
        //手术操作四Ⅱ助	SSCZ4YS2Z
        public string SSCZ4YS2Z;
        
        //手术操作四麻醉方式	SSCZ4MZFS
        public string SSCZ4MZFS;

        //手术操作四切口愈合等级	SSCZ4CKYHDJ
        public string SSCZ4CKYHDJ;

        //手术操作四麻醉医师	SSCZ4MZYS
        public string SSCZ4MZYS;

        //总医药费	ZYFYZJ
        public double ZYFYZJ;

        //床费	CF
        public double CF;

        //护理费	HLF
        public double HLF;

        //西药	XY
        public double XY;

        //中成医药	ZCHY
        public double ZCHY;

        //中草药	ZCY
        public double ZCY;

        //放射	FS
        public double FS;

        //化验	HY
        public double HY;

        //输氧	SY
        public double SY;

        //输血	SX
        public double SX;

        //治疗	ZL
        public double ZL;

        //手术	SS
        public double SS;

        //接生	JS
        public double JS;

        //检查	JC
        public double JC;

        //门诊费	MZF
        public double MZF;

        //药费	YE
        public double YE;

        //普床付费	PC
        public double PC;

        //其他1	QT1
        public double QT1;

        //其他2	QT2
        public double QT2;

        //其他3	QT3
        public double QT3;

        /// <summary>
        /// Other diagnoses repeat in six groups of name, discharge outcome and ICD-10 code.
        /// Operations repeat in four groups of eight fields, and a new group needs all of its
        /// fields. Age and stay days are short, which tops out at 32767. The charges are double, so
        /// 0.1 + 0.2 gives 0.30000000000000004, and sums over many charge fields can carry such
        /// tails. A default record has null text and zero numbers.
        /// </summary>
        public string SJ;

        public string DYL;

        public string SZ;

        public string SZQX;

        public string SJBL;

        public string XX;

        public string RH;

        public string SXFY;

        public string HXB;

        public string XXB;

        public string XJ;

        public string QX;

        /// <summary>
        /// QT is a string, while QT1 to QT3 above are double charges. The names differ only by the
        /// digit.
        /// </summary>
        public string QT;
       
    }

    
}
