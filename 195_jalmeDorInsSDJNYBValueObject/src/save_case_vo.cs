using Newtonsoft.Json;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
	/// <summary>
	/// Case-record upload. Every field, counts and dates included, is a string sent exactly as set,
	/// so the caller owns all formatting: a five-day stay goes as "5". Under default serializer
	/// settings, a field left unset is written as null. Property names are the JSON keys, so none
	/// of them can be renamed without changing the payload.
	/// </summary>
	public class save_case_vo : IYBApiDataRequest
	{
		/// <summary>
		/// 住院号
		/// </summary>
		public string p_zyh
		{
			// The record is identified by p_zyh. This class has no p_grbh or p_kh field.
			get;
			set;
		}

		/// <summary>
		/// 出院诊断1
		/// </summary>
		public string p_cyzd1
		{
			// Starts the first discharge diagnosis group; p_cyzd1icd, p_cyzd1zlts and p_cyzd1zlxg
			// further down must describe the same diagnosis. The second group, p_cyzd2 and its
			// fields, follows the same pattern.
			get;
			set;
		}

		/// <summary>
		/// 入院抢救医师
		/// </summary>
		public string p_ryjzys
		{
			// Doctor fields come in name/code pairs, such as p_ryjzys with p_ryjzysbm and p_zyys
			// with p_zyysbm. Both halves are free strings, and nothing here checks that they refer
			// to the same person.
			get;
			set;
		}

		/// <summary>
		/// 入院日期
		/// </summary>
		public string p_ryrq
		{
			get;
			set;
		}

		/// <summary>
		/// 入院诊断代码
		/// </summary>
		public string p_ryzd1
		{
			get;
			set;
		}

		/// <summary>
		/// 住院次数
		/// </summary>
		public string p_zycs
		{
			get;
			set;
		}

		/// <summary>
		/// 入院类别
		/// </summary>
		public string p_rylb
		{
			get;
			set;
		}


		/// <summary>
		/// 医疗证编号
		/// </summary>
		public string p_ylzbh
		{
			get;
			set;
		}

		/// <summary>
		/// 姓名
		/// </summary>
		public string p_xm
		{
			get;
			set;
		}

		/// <summary>
		/// 性别
		/// </summary>
		public string p_xx
		{
			// The key is p_xx here, while the registration requests use p_xb for the same value,
			// so it must be mapped by hand when copying.
			get;
			set;
		}

		/// <summary>
		/// 身份证号码
		/// </summary>
		public string p_sfzhm
		{
			get;
			set;
		}

		/// <summary>
		/// 出生日期
		/// </summary>
		public string p_csrq
		{
			get;
			set;
		}

		/// <summary>
		/// 年龄
		/// </summary>
		public string p_nl
		{
			// Sent independently of p_csrq; nothing here keeps the age consistent with the birth
			// date.
			get;
			set;
		}

		/// <summary>
		/// 婚姻
		/// </summary>
		public string p_hy
		{
			get;
			set;
		}

		/// <summary>
		/// 籍贯
		/// </summary>
		public string p_jg
		{
			get;
			set;
		}

		/// <summary>
		/// 出生地
		/// </summary>
		public string p_csd
		{
			get;
			set;
		}

		/// <summary>
		/// 户口地址
		/// </summary>
		public string p_hkdz
		{
			get;
			set;
		}

		/// <summary>
		/// 职业
		/// </summary>
		public string p_zy
		{
			get;
			set;
		}

		/// <summary>
		/// 工作单位及地址
		/// </summary>
		public string p_gzdwjdz
		{
			get;
			set;
		}

		/// <summary>
		/// 单位电话
		/// </summary>
		public string p_dwdh
		{
			get;
			set;
		}

		/// <summary>
		/// CCUTS
		/// </summary>
		public string p_ccuts
		{
			get;
			set;
		}

		/// <summary>
		/// ICUTS
		/// </summary>
		public string p_icuts
		{
			get;
			set;
		}

		/// <summary>
		/// 病理报告确定诊断
		/// </summary>
		public string p_bmyxm
		{
			get;
			set;
		}

		/// <summary>
		/// 病理诊断（1）
		/// </summary>
		public string p_blzd1
		{
			get;
			set;
		}

		/// <summary>
		/// 病理诊断（1）ICD码
		/// </summary>
		public string p_blzd1icd
		{
			get;
			set;
		}

		/// <summary>
		/// 病理诊断（2）
		/// </summary>
		public string p_blzd2
		{
			get;
			set;
		}

		/// <summary>
		/// 病理诊断（2）ICD码
		/// </summary>
		public string p_blzd2icd
		{
			get;
			set;
		}

		public string p_bwts
		{
			get;
			set;
		}


		public string p_bzts
		{
			get;
			set;
		}

		/// <summary>
		/// 出院抢救医师
		/// </summary>
		public string p_cyjzys
		{
			get;
			set;
		}

		/// <summary>
		/// 出院抢救医师编码
		/// </summary>
		public string p_cyjzysbm
		{
			get;
			set;
		}

		/// <summary>
		/// 出院科室
		/// </summary>
		public string p_cyks
		{
			get;
			set;
		}

		/// <summary>
		/// 出院日期
		/// </summary>
		public string p_cyrq
		{
			get;
			set;
		}

		/// <summary>
		/// 出院诊断(1)ICD码
		/// </summary>
		public string p_cyzd1icd
		{
			get;
			set;
		}

		/// <summary>
		/// 出院诊断(1)治疗天数
		/// </summary>
		public string p_cyzd1zlts
		{
			// Days go as text, for example "7". A null means the key is written with no value.
			get;
			set;
		}

		/// <summary>
		/// 出院诊断(1)治疗效果
		/// </summary>
		public string p_cyzd1zlxg
		{
			get;
			set;
		}

		/// <summary>
		/// 出院诊断(2)
		/// </summary>
		public string p_cyzd2
		{
			get;
			set;
		}

		/// <summary>
		/// 出院诊断(2)ICD码
		/// </summary>
		public string p_cyzd2icd
		{
			get;
			set;
		}

		/// <summary>
		/// 出院诊断(2)治疗天数
		/// </summary>
		public string p_cyzd2zlts
		{
			get;
			set;
		}

		/// <summary>
		/// 出院诊断(2)治疗效果
		/// </summary>
		public string p_cyzd2zlxg
		{
			get;
			set;
		}

		/// <summary>
		/// 手术执行医师1
		/// </summary>
		public string p_ssys1
		{
			// Surgery data uses four fixed slots. Slot n spreads over p_ssysn, p_ssczbmn,
			// p_ssczlxn, p_ssczmcn, p_ssmbfsn, p_ssyhdjn and p_ssrqn, and a fifth operation has no
			// slot.
			get;
			set;
		}

		/// <summary>
		/// 手术执行医师2
		/// </summary>
		public string p_ssys2
		{
			get;
			set;
		}

		/// <summary>
		/// 手术执行医师3
		/// </summary>
		public string p_ssys3
		{
			get;
			set;
		}

		/// <summary>
		/// 手术执行医师4
		/// </summary>
		public string p_ssys4
		{
			get;
			set;
		}

		/// <summary>
		/// 手术成功编码1
		/// </summary>
		public string p_ssczbm1
		{
			get;
			set;
		}

		/// <summary>
		/// 手术成功类型1
		/// </summary>
		public string p_ssczlx1
		{
			get;
			set;
		}

		/// <summary>
		/// 手术成功名称1
		/// </summary>
		public string p_ssczmc1
		{
			get;
			set;
		}


		/// <summary>
		/// 手术麻辦分级1
		/// </summary>
		public string p_ssmbfs1
		{
			get;
			set;
		}

		/// <summary>
		/// 手术愈合等级1
		/// </summary>
		public string p_ssyhdj1
		{
			get;
			set;
		}

		/// <summary>
		/// 手术日期1
		/// </summary>
		public string p_ssrq1
		{
			get;
			set;
		}

		/// <summary>
		/// 手术成功编码2
		/// </summary>
		public string p_ssczbm2
		{
			get;
			set;
		}

		/// <summary>
		/// 手术成功类型2
		/// </summary>
		public string p_ssczlx2
		{
			get;
			set;
		}

		/// <summary>
		/// 手术成功名称2
		/// </summary>
		public string p_ssczmc2
		{
			get;
			set;
		}

		/// <summary>
		/// 手术麻辦分级2
		/// </summary>
		public string p_ssmbfs2
		{
			get;
			set;
		}

		/// <summary>
		/// 手术愈合等级2
		/// </summary>
		public string p_ssyhdj2
		{
			get;
			set;
		}

		/// <summary>
		/// 手术日期2
		/// </summary>
		public string p_ssrq2
		{
			get;
			set;
		}

		/// <summary>
		/// 手术成功编码3
		/// </summary>
		public string p_ssczbm3
		{
			get;
			set;
		}

		/// <summary>
		/// 手术成功类型3
		/// </summary>
		public string p_ssczlx3
		{
			get;
			set;
		}

		/// <summary>
		/// 手术成功名称3
		/// </summary>
		public string p_ssczmc3
		{
			get;
			set;
		}

		/// <summary>
		/// 手术麻辦分级3
		/// </summary>
		public string p_ssmbfs3
		{
			get;
			set;
		}

		/// <summary>
		/// 手术愈合等级3
		/// </summary>
		public string p_ssyhdj3
		{
			get;
			set;
		}

		/// <summary>
		/// 手术日期3
		/// </summary>
		public string p_ssrq3
		{
			get;
			set;
		}

		/// <summary>
		/// 手术成功编码4
		/// </summary>
		public string p_ssczbm4
		{
			get;
			set;
		}

		/// <summary>
		/// 手术成功类型4
		/// </summary>
		public string p_ssczlx4
		{
			get;
			set;
		}

		/// <summary>
		/// 手术成功名称4
		/// </summary>
		public string p_ssczmc4
		{
			get;
			set;
		}

		/// <summary>
		/// 手术麻辦分级4
		/// </summary>
		public string p_ssmbfs4
		{
			get;
			set;
		}

		/// <summary>
		/// 手术愈合等级4
		/// </summary>
		public string p_ssyhdj4
		{
			get;
			set;
		}

		/// <summary>
		/// 手术日期4
		/// </summary>
		public string p_ssrq4
		{
			get;
			set;
		}

		/// <summary>
		/// 二级护理天数
		/// </summary>
		public string p_ejhlts
		{
			get;
			set;
		}

		/// <summary>
		/// 辅料实耗费用
		/// </summary>
		public string p_fsshfh
		{
			// Amount fields such as p_fsshfh, p_lcblfh, p_mzcyfh and p_rycyfh are text, so
			// "1234,5" from a local culture would be sent unchanged.
			get;
			set;
		}

		/// <summary>
		/// 过敏药物1
		/// </summary>
		public string p_gmyw1
		{
			get;
			set;
		}

		/// <summary>
		/// 过敏药物2
		/// </summary>
		public string p_gmyw2
		{
			get;
			set;
		}

		/// <summary>
		/// 材料实耗费用
		/// </summary>
		public string p_lcblfh
		{
			get;
			set;
		}

		/// <summary>
		/// 门诊诊断（1）
		/// </summary>
		public string p_mzzd1
		{
			get;
			set;
		}

		/// <summary>
		/// 门诊诊断（2）
		/// </summary>
		public string p_mzzd2
		{
			get;
			set;
		}

		/// <summary>
		/// 门诊诊断费用
		/// </summary>
		public string p_mzcyfh
		{
			get;
			set;
		}

		/// <summary>
		/// 门诊诊断（1）编码
		/// </summary>
		public string p_mzzd1bm
		{
			// Outpatient diagnosis codes use the bm suffix, not icd as the admission and discharge
			// ones do.
			get;
			set;
		}

		/// <summary>
		/// 门诊诊断（2）编码
		/// </summary>
		public string p_mzzd2bm
		{
			get;
			set;
		}

		/// <summary>
		/// 门诊诊断医师
		/// </summary>
		public string p_mzzdys
		{
			get;
			set;
		}

		/// <summary>
		/// 门诊诊断医师编码
		/// </summary>
		public string p_mzzdysbm
		{
			get;
			set;
		}

		/// <summary>
		/// 其它并发症
		/// </summary>
		public string p_qtbfz
		{
			get;
			set;
		}

		/// <summary>
		/// 其它并发症ICD码
		/// </summary>
		public string p_qtbfzicd
		{
			// p_qtbfz with its ICD code, date, days and result forms one group, and the five
			// p_yngr fields below form another. Fill each group as a whole.
			get;
			set;
		}

		/// <summary>
		/// 其它并发症日期
		/// </summary>
		public string p_qtbfzrq
		{
			get;
			set;
		}

		/// <summary>
		/// 其它并发症治疗天数
		/// </summary>
		public string p_qtbfzzlts
		{
			get;
			set;
		}

		/// <summary>
		/// 其它并发症治疗效果
		/// </summary>
		public string p_qtbfzzlxg
		{
			get;
			set;
		}

		public string p_qjcgcs
		{
			get;
			set;
		}

		/// <summary>
		/// 切口甲级愈合数
		/// </summary>
		public string p_qjts
		{
			get;
			set;
		}

		public string p_qzrq
		{
			get;
			set;
		}

		public string p_qzts
		{
			get;
			set;
		}

		/// <summary>
		/// 入院方式
		/// </summary>
		public string p_ryfs
		{
			get;
			set;
		}

		/// <summary>
		/// 入院抢救医师编码
		/// </summary>
		public string p_ryjzysbm
		{
			get;
			set;
		}

		/// <summary>
		/// 入院科室
		/// </summary>
		public string p_ryks
		{
			get;
			set;
		}

		/// <summary>
		/// 入院情况
		/// </summary>
		public string p_ryqk
		{
			get;
			set;
		}

		/// <summary>
		/// 入院常规费用
		/// </summary>
		public string p_rycyfh
		{
			get;
			set;
		}

		/// <summary>
		/// 入院诊断（1）ICD码
		/// </summary>
		public string p_ryzd1icd
		{
			get;
			set;
		}

		/// <summary>
		/// 入院诊断（2）
		/// </summary>
		public string p_ryzd2
		{
			get;
			set;
		}

		/// <summary>
		/// 入院诊断（2）ICD码
		/// </summary>
		public string p_ryzd2icd
		{
			get;
			set;
		}

		/// <summary>
		/// 手机标志
		/// </summary>
		public string p_sjbz
		{
			get;
			set;
		}

		/// <summary>
		/// 肾穿术后出血例数
		/// </summary>
		public string p_sqshfh
		{
			get;
			set;
		}

		/// <summary>
		/// 死亡原因
		/// </summary>
		public string p_swyy
		{
			get;
			set;
		}

		/// <summary>
		/// 死亡原因ICD码
		/// </summary>
		public string p_swyyicd
		{
			get;
			set;
		}

		/// <summary>
		/// 转诊模式
		/// </summary>
		public string p_zdmc
		{
			get;
			set;
		}

		/// <summary>
		/// 特护时间
		/// </summary>
		public string p_thts
		{
			get;
			set;
		}

		/// <summary>
		/// 一级护理分钟
		/// </summary>
		public string p_yjhlts
		{
			get;
			set;
		}

		/// <summary>
		/// 术后并发症
		/// </summary>
		public string p_yngr
		{
			get;
			set;
		}

		/// <summary>
		/// 术后并发症ICD码
		/// </summary>
		public string p_yngricd
		{
			get;
			set;
		}

		/// <summary>
		/// 术后并发症日期
		/// </summary>
		public string p_yngrrq
		{
			get;
			set;
		}

		/// <summary>
		/// 术后并发症治疗天数
		/// </summary>
		public string p_yngrzlts
		{
			get;
			set;
		}

		/// <summary>
		/// 术后并发症治疗效果
		/// </summary>
		public string p_yngrzlxg
		{
			get;
			set;
		}

		/// <summary>
		/// 首页责任医师编码
		/// </summary>
		public string p_zrysbm
		{
			get;
			set;
		}

		/// <summary>
		/// 主诊医师编码
		/// </summary>
		public string p_zzysbm
		{
			get;
			set;
		}

		/// <summary>
		/// 住院天数
		/// </summary>
		public string p_zyts
		{
			// Not derived from p_ryrq and p_cyrq here; the caller computes it and keeps all three
			// consistent.
			get;
			set;
		}

		/// <summary>
		/// 住院医师编码
		/// </summary>
		public string p_zyysbm
		{
			get;
			set;
		}

		/// <summary>
		/// 住院医师
		/// </summary>
		public string p_zyys
		{
			get;
			set;
		}

		/// <summary>
		/// 主诊医师
		/// </summary>
		public string p_zzys
		{
			get;
			set;
		}


		/// <summary>
		/// 转科次数
		/// </summary>
		public string p_zkcs
		{
			get;
			set;
		}

		/// <summary>
		/// 离院方式编码
		/// </summary>
		public string p_cyjbbm
		{
			// The unnumbered p_cyjbbm is a separate key from p_cyjbbm1 to p_cyjbbm8, which pair
			// with p_cyqtzd1 to p_cyqtzd8.
			get;
			set;
		}

		/// <summary>
		/// 人院病情
		/// </summary>
		public string p_rybq
		{
			get;
			set;
		}

		/// <summary>
		/// 出院其它诊断1
		/// </summary>
		public string p_cyqtzd1
		{
			// Eight fixed slots hold other discharge diagnoses, each pairing text p_cyqtzdn with
			// code p_cyjbbmn. A ninth diagnosis has no key.
			get;
			set;
		}

		/// <summary>
		/// 出院其它诊断1编码
		/// </summary>
		public string p_cyjbbm1
		{
			get;
			set;
		}

		/// <summary>
		/// 出院其它诊断2
		/// </summary>
		public string p_cyqtzd2
		{
			get;
			set;
		}
		/// <summary>
		/// 出院其它诊断2编码
		/// </summary>
		public string p_cyjbbm2
		{
			get;
			set;
		}

		/// <summary>
		/// 出院其它诊断3
		/// </summary>
		public string p_cyqtzd3
		{
			get;
			set;
		}

		/// <summary>
		/// 出院其它诊断3编码
		/// </summary>
		public string p_cyjbbm3
		{
			get;
			set;
		}

		/// <summary>
		/// 出院其它诊断4
		/// </summary>
		public string p_cyqtzd4
		{
			get;
			set;
		}
		/// <summary>
		/// 出院其它诊断4编码
		/// </summary>
		public string p_cyjbbm4
		{
			get;
			set;
		}

		/// <summary>
		/// 出院其它诊断5
		/// </summary>
		public string p_cyqtzd5
		{
			get;
			set;
		}
		/// <summary>
		/// 出院其它诊断5编码
		/// </summary>
		public string p_cyjbbm5
		{
			get;
			set;
		}

		/// <summary>
		/// 出院其它诊断6
		/// </summary>
		public string p_cyqtzd6
		{
			get;
			set;
		}
		/// <summary>
		/// 出院其它诊断6编码
		/// </summary>
		public string p_cyjbbm6
		{
			get;
			set;
		}

		/// <summary>
		/// 出院其它诊断7
		/// </summary>
		public string p_cyqtzd7
		{
			get;
			set;
		}
		/// <summary>
		/// 出院其它诊断7编码
		/// </summary>
		public string p_cyjbbm7
		{
			get;
			set;
		}

		/// <summary>
		/// 出院其它诊断8
		/// </summary>
		public string p_cyqtzd8
		{
			get;
			set;
		}
		/// <summary>
		/// 出院其它诊断8编码
		/// </summary>
		public string p_cyjbbm8
		{
			get;
			set;
		}

		public string p_zrhsbm
		{
			get;
			set;
		}

		public string p_zrhs
		{
			get;
			set;
		}

		/// <summary>
		/// 治疗科目
		/// </summary>
		public string p_zkkb
		{
			get;
			set;
		}

		/// <summary>
		/// 病理号
		/// </summary>
		public string p_blh
		{
			get;
			set;
		}


		/// <summary>
		/// 病理诊断依据编码
		/// </summary>
		public string p_bljbbm
		{
			get;
			set;
		}


		/// <summary>
		/// 诊断机构编码
		/// </summary>
		public string p_zdjbbm
		{
			get;
			set;
		}

		/// <summary>
		/// 外购药品
		/// </summary>
		public string p_ywgm
		{
			get;
			set;
		}

		/// <summary>
		/// 伤员情况录入方式
		/// </summary>
		public string p_lyfs
		{
			get;
			set;
		}

		/// <summary>
		/// 出院医嘱
		/// </summary>
		public string p_cyxj
		{
			// A separate key from p_cyyz even though both carry the same description; each is sent
			// on its own and needs its own value.
			get;
			set;
		}

		/// <summary>
		/// 门诊诊断机构编码
		/// </summary>
		public string p_mzzdjbbm
		{
			get;
			set;
		}

		/// <summary>
		/// 辅助检验
		/// </summary>
		public string p_xbs
		{
			get;
			set;
		}

		/// <summary>
		/// 化验结果
		/// </summary>
		public string p_hys
		{
			get;
			set;
		}

		/// <summary>
		/// 治疗结果
		/// </summary>
		public string p_zljg
		{
			get;
			set;
		}

		/// <summary>
		/// 出院情况
		/// </summary>
		public string p_cyqk
		{
			get;
			set;
		}

		/// <summary>
		/// 出院医嘱
		/// </summary>
		public string p_cyyz
		{
			get;
			set;
		}

		public string infno { get; set; } = "save_case";

	}

}
