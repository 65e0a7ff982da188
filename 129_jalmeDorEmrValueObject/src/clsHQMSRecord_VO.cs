/*
 * Acts as a flat, serializable carrier for more than three hundred numbered P-items, with no
 * behaviour and no base type. Two regions split the items into a short first list and a long main
 * list, and a register id follows outside both regions. Each item is typed as string, int, long,
 * double or DateTime. Every item is initialized to an empty string, zero or DateTime.MinValue,
 * except m_intP7, m_intP421 and m_intP422, which take the language default of 0, and
 * m_StrRegisterId, which starts null. Nothing in code ties related items together, so keeping them
 * consistent is the caller's job.
 */
using System;
namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsHQMSRecord_VO
    {
        #region //省质控病历附页需要的项目
        /// <summary>
        /// The first region holds eight string items, all set to empty strings, so reading one that
        /// was never set yields an empty string rather than null.
        /// </summary>
        public string m_strP900 = string.Empty;
        public string m_strP6891 = string.Empty;
        public string m_strP686 = string.Empty;
        public string m_strP800 = string.Empty;
        public string m_strP1 = string.Empty;
        public string m_strP3 = string.Empty;
        public string m_strP4 = string.Empty;
        public string m_strP5 = string.Empty;
        #endregion

        #region //省质控病历项目
        /// <summary>
        /// The main region opens with mixed types: P2 is an int set to 0, P6 a DateTime at
        /// DateTime.MinValue, and P7 an int with no initializer, which the language also sets to 0.
        /// As a result, P2 and P7 both read 0 on a new instance.
        /// </summary>
        public int m_intP2 = 0;
        public DateTime m_dtmP6 = DateTime.MinValue;
        public int m_intP7;
        public string m_strP8 = string.Empty;
        public string m_strP9 = string.Empty;
        public string m_strP101 = string.Empty;
        public string m_strP102 = string.Empty;
        public string m_strP103 = string.Empty;
        public string m_strP11 = string.Empty;
        public string m_strP12 = string.Empty;
        public string m_strP13 = string.Empty;
        /// <summary>
        /// Names in the 8xx series are interleaved with the lower numbers throughout the class, as
        /// P801 to P803 are here between P13 and P14. A field's number therefore does not tell you
        /// where it is declared, so search by full name when editing.
        /// </summary>
        public string m_strP801 = string.Empty;
        public string m_strP802 = string.Empty;
        public string m_strP803 = string.Empty;
        public string m_strP14 = string.Empty;
        public string m_strP15 = string.Empty;
        public string m_strP16 = string.Empty;
        public string m_strP17 = string.Empty;
        public string m_strP171 = string.Empty;
        public string m_strP18 = string.Empty;
        public string m_strP19 = string.Empty;
        public string m_strP20 = string.Empty;
        public string m_strP804 = string.Empty;
        public string m_strP21 = string.Empty;
        public DateTime m_dtmP22 = DateTime.MinValue;
        public string m_strP23 = string.Empty;
        public string m_strP231 = string.Empty;
        public string m_strP24 = string.Empty;
        public DateTime m_dtmP25 = DateTime.MinValue;
        public string m_strP26 = string.Empty;
        public string m_strP261 = string.Empty;
        public int m_intP27 = 0;
        public string m_strP28 = string.Empty;
        public string m_strP281 = string.Empty;
        public string m_strP29 = string.Empty;
        public string m_strP30 = string.Empty;
        public string m_strP301 = string.Empty;
        public DateTime m_dtmP31 = DateTime.MinValue;
        /// <summary>
        /// From here to P3276 the items come in eleven groups of four strings. In each group the
        /// third member is the 8xx one, P805 through P815 in turn. The group names run through
        /// P32x, P329x, P328x and P327x, so a new group cannot be named by extending a single
        /// counter; keep all four members together when adding or removing a group.
        /// </summary>
        public string m_strP321 = string.Empty;
        public string m_strP322 = string.Empty;
        public string m_strP805 = string.Empty;
        public string m_strP323 = string.Empty;
        public string m_strP324 = string.Empty;
        public string m_strP325 = string.Empty;
        public string m_strP806 = string.Empty;
        public string m_strP326 = string.Empty;
        public string m_strP327 = string.Empty;
        public string m_strP328 = string.Empty;
        public string m_strP807 = string.Empty;
        public string m_strP329 = string.Empty;
        public string m_strP3291 = string.Empty;
        public string m_strP3292 = string.Empty;
        public string m_strP808 = string.Empty;
        public string m_strP3293 = string.Empty;
        public string m_strP3294 = string.Empty;
        public string m_strP3295 = string.Empty;
        public string m_strP809 = string.Empty;
        public string m_strP3296 = string.Empty;
        public string m_strP3297 = string.Empty;
        public string m_strP3298 = string.Empty;
        public string m_strP810 = string.Empty;
        public string m_strP3299 = string.Empty;
        public string m_strP3281 = string.Empty;
        public string m_strP3282 = string.Empty;
        public string m_strP811 = string.Empty;
        public string m_strP3283 = string.Empty;
        public string m_strP3284 = string.Empty;
        public string m_strP3285 = string.Empty;
        public string m_strP812 = string.Empty;
        public string m_strP3286 = string.Empty;
        public string m_strP3287 = string.Empty;
        public string m_strP3288 = string.Empty;
        public string m_strP813 = string.Empty;
        public string m_strP3289 = string.Empty;
        public string m_strP3271 = string.Empty;
        public string m_strP3272 = string.Empty;
        public string m_strP814 = string.Empty;
        public string m_strP3273 = string.Empty;
        public string m_strP3274 = string.Empty;
        public string m_strP3275 = string.Empty;
        public string m_strP815 = string.Empty;
        public string m_strP3276 = string.Empty;
        /// <summary>
        /// The same shape repeats in a shorter form: three groups of three strings, P351/P352/P816,
        /// P353/P354/P817 and P355/P356/P818, each closing with its 8xx member.
        /// </summary>
        public string m_strP351 = string.Empty;
        public string m_strP352 = string.Empty;
        public string m_strP816 = string.Empty;
        public string m_strP353 = string.Empty;
        public string m_strP354 = string.Empty;
        public string m_strP817 = string.Empty;
        public string m_strP355 = string.Empty;
        public string m_strP356 = string.Empty;
        public string m_strP818 = string.Empty;
        public string m_strP361 = string.Empty;
        public string m_strP362 = string.Empty;
        public string m_strP363 = string.Empty;
        public string m_strP364 = string.Empty;
        public string m_strP365 = string.Empty;
        public string m_strP366 = string.Empty;
        public string m_strP371 = string.Empty;
        public string m_strP372 = string.Empty;
        public string m_strP38 = string.Empty;
        public string m_strP39 = string.Empty;
        public string m_strP40 = string.Empty;
        public string m_strP411 = string.Empty;
        public string m_strP412 = string.Empty;
        public string m_strP413 = string.Empty;
        public string m_strP414 = string.Empty;
        public string m_strP415 = string.Empty;
        public string m_strP687 = string.Empty;
        public string m_strP688 = string.Empty;
        /// <summary>
        /// P689 is set to 0 explicitly, while P421 and P422 below have no initializer. The int
        /// default is also 0, so all three start equal, and adding or removing an initializer here
        /// changes nothing at runtime.
        /// </summary>
        public int m_intP689 = 0;
        public int m_intP421;
        public int m_intP422;
        public string m_strP431 = string.Empty;
        public string m_strP432 = string.Empty;
        public string m_strP433 = string.Empty;
        public string m_strP434 = string.Empty;
        public string m_strP819 = string.Empty;
        public string m_strP435 = string.Empty;
        public string m_strP436 = string.Empty;
        public string m_strP437 = string.Empty;
        public string m_strP438 = string.Empty;
        public string m_strP44 = string.Empty;
        public string m_strP45 = string.Empty;
        public string m_strP46 = string.Empty;
        public DateTime m_dtmP47 = DateTime.MinValue;
        /// <summary>
        /// The fields from P490 to P45061 form ten groups of thirteen. Each group holds exactly one
        /// DateTime, one double and one 8xx string (P820 to P829 in order), plus ten other strings.
        /// The first group puts P820 before its DateTime, while the other nine put the DateTime
        /// second and the 8xx string third, so copy the layout of a later group when extending.
        /// </summary>
        public string m_strP490 = string.Empty;
        public string m_strP820 = string.Empty;
        public string m_strP492 = string.Empty;
        public string m_strP493 = string.Empty;
        public DateTime m_dtmP491 = DateTime.MinValue;
        public double m_dblP494 = 0;
        public string m_strP495 = string.Empty;
        public string m_strP496 = string.Empty;
        public string m_strP497 = string.Empty;
        public string m_strP498 = string.Empty;
        public string m_strP4981 = string.Empty;
        public string m_strP499 = string.Empty;
        public string m_strP4910 = string.Empty;
        /// <summary>
        /// This is the second group; its double is P4915. The five groups from P490 to P4554 each
        /// carry one P498x string (P4981 to P4985). The five groups from P45002 onward have no
        /// P498x string and otherwise use P450xx names.
        /// </summary>
        public string m_strP4911 = string.Empty;
        public DateTime m_dtmP4912 = DateTime.MinValue;
        public string m_strP821 = string.Empty;
        public string m_strP4913 = string.Empty;
        public string m_strP4914 = string.Empty;
        public double m_dblP4915 = 0;
        public string m_strP4916 = string.Empty;
        public string m_strP4917 = string.Empty;
        public string m_strP4918 = string.Empty;
        public string m_strP4919 = string.Empty;
        public string m_strP4982 = string.Empty;
        public string m_strP4920 = string.Empty;
        public string m_strP4921 = string.Empty;
        public string m_strP4922 = string.Empty;
        public DateTime m_dtmP4923 = DateTime.MinValue;
        public string m_strP822 = string.Empty;
        public string m_strP4924 = string.Empty;
        public string m_strP4925 = string.Empty;
        /// <summary>
        /// In the third group the double is named P4526, while its neighbours are P4925 and P4527,
        /// so numeric name order and declaration order differ here; look fields up by their full
        /// name.
        /// </summary>
        public double m_dblP4526 = 0;
        public string m_strP4527 = string.Empty;
        public string m_strP4528 = string.Empty;
        public string m_strP4529 = string.Empty;
        public string m_strP4530 = string.Empty;
        public string m_strP4983 = string.Empty;
        public string m_strP4531 = string.Empty;
        public string m_strP4532 = string.Empty;
        public string m_strP4533 = string.Empty;
        public DateTime m_dtmP4534 = DateTime.MinValue;
        public string m_strP823 = string.Empty;
        public string m_strP4535 = string.Empty;
        public string m_strP4536 = string.Empty;
        public double m_dblP4537 = 0;
        public string m_strP4538 = string.Empty;
        public string m_strP4539 = string.Empty;
        public string m_strP4540 = string.Empty;
        public string m_strP4541 = string.Empty;
        public string m_strP4984 = string.Empty;
        public string m_strP4542 = string.Empty;
        public string m_strP4543 = string.Empty;
        public string m_strP4544 = string.Empty;
        public DateTime m_dtmP4545 = DateTime.MinValue;
        public string m_strP824 = string.Empty;
        public string m_strP4546 = string.Empty;
        public string m_strP4547 = string.Empty;
        public double m_dblP4548 = 0;
        public string m_strP4549 = string.Empty;
        public string m_strP4550 = string.Empty;
        public string m_strP4551 = string.Empty;
        public string m_strP4552 = string.Empty;
        public string m_strP4985 = string.Empty;
        public string m_strP4553 = string.Empty;
        public string m_strP4554 = string.Empty;
        /// <summary>
        /// In every group the double starts at 0 and the DateTime at DateTime.MinValue, so a group
        /// that was never filled reads as zero and MinValue rather than failing on null.
        /// </summary>
        public string m_strP45002 = string.Empty;
        public DateTime m_dtmP45003 = DateTime.MinValue;
        public string m_strP825 = string.Empty;
        public string m_strP45004 = string.Empty;
        public string m_strP45005 = string.Empty;
        public double m_dblP45006 = 0;
        public string m_strP45007 = string.Empty;
        public string m_strP45008 = string.Empty;
        public string m_strP45009 = string.Empty;
        public string m_strP45010 = string.Empty;
        public string m_strP45011 = string.Empty;
        public string m_strP45012 = string.Empty;
        public string m_strP45013 = string.Empty;
        public string m_strP45014 = string.Empty;
        public DateTime m_dtmP45015 = DateTime.MinValue;
        public string m_strP826 = string.Empty;
        public string m_strP45016 = string.Empty;
        public string m_strP45017 = string.Empty;
        public double m_dblP45018 = 0;
        public string m_strP45019 = string.Empty;
        public string m_strP45020 = string.Empty;
        public string m_strP45021 = string.Empty;
        public string m_strP45022 = string.Empty;
        public string m_strP45023 = string.Empty;
        public string m_strP45024 = string.Empty;
        public string m_strP45025 = string.Empty;
        public string m_strP45026 = string.Empty;
        public DateTime m_dtmP45027 = DateTime.MinValue;
        public string m_strP827 = string.Empty;
        public string m_strP45028 = string.Empty;
        public string m_strP45029 = string.Empty;
        public double m_dblP45030 = 0;
        public string m_strP45031 = string.Empty;
        public string m_strP45032 = string.Empty;
        public string m_strP45033 = string.Empty;
        public string m_strP45034 = string.Empty;
        public string m_strP45035 = string.Empty;
        public string m_strP45036 = string.Empty;
        public string m_strP45037 = string.Empty;
        public string m_strP45038 = string.Empty;
        public DateTime m_dtmP45039 = DateTime.MinValue;
        public string m_strP828 = string.Empty;
        public string m_strP45040 = string.Empty;
        public string m_strP45041 = string.Empty;
        public double m_dblP45042 = 0;
        public string m_strP45043 = string.Empty;
        public string m_strP45044 = string.Empty;
        public string m_strP45045 = string.Empty;
        public string m_strP45046 = string.Empty;
        public string m_strP45047 = string.Empty;
        public string m_strP45048 = string.Empty;
        public string m_strP45049 = string.Empty;
        public string m_strP45050 = string.Empty;
        public DateTime m_dtmP45051 = DateTime.MinValue;
        public string m_strP829 = string.Empty;
        public string m_strP45052 = string.Empty;
        public string m_strP45053 = string.Empty;
        public double m_dblP45054 = 0;
        public string m_strP45055 = string.Empty;
        public string m_strP45056 = string.Empty;
        public string m_strP45057 = string.Empty;
        public string m_strP45058 = string.Empty;
        public string m_strP45059 = string.Empty;
        public string m_strP45060 = string.Empty;
        public string m_strP45061 = string.Empty;
        /// <summary>
        /// P561 to P564 are four long items that start at 0; as long they hold values beyond the
        /// int range of about 2.1 billion without overflow.
        /// </summary>
        public long m_lngP561 = 0;
        public long m_lngP562 = 0;
        public long m_lngP563 = 0;
        public long m_lngP564 = 0;
        public string m_strP57 = string.Empty;
        public string m_strP58 = string.Empty;
        public string m_strP581 = string.Empty;
        public string m_strP59 = string.Empty;
        public string m_strP60 = string.Empty;
        /// <summary>
        /// From P6911 to P6925 the items come as five triples, each made of one string followed by
        /// two DateTimes (P6911, P6912, P6913 and so on). Both dates start at DateTime.MinValue, so
        /// a triple whose string is set but whose dates are not still reads MinValue for both.
        /// </summary>
        public string m_strP6911 = string.Empty;
        public DateTime m_dtmP6912 = DateTime.MinValue;
        public DateTime m_dtmP6913 = DateTime.MinValue;
        public string m_strP6914 = string.Empty;
        public DateTime m_dtmP6915 = DateTime.MinValue;
        public DateTime m_dtmP6916 = DateTime.MinValue;
        public string m_strP6917 = string.Empty;
        public DateTime m_dtmP6918 = DateTime.MinValue;
        public DateTime m_dtmP6919 = DateTime.MinValue;
        public string m_strP6920 = string.Empty;
        public DateTime m_dtmP6921 = DateTime.MinValue;
        public DateTime m_dtmP6922 = DateTime.MinValue;
        public string m_strP6923 = string.Empty;
        public DateTime m_dtmP6924 = DateTime.MinValue;
        public DateTime m_dtmP6925 = DateTime.MinValue;
        /// <summary>
        /// Doubles and longs mix from here: P611 to P613, P651, P652 and P66 are doubles, while
        /// P653 to P656 and P681 to P685 are longs, and all of them read zero on a new instance.
        /// </summary>
        public double m_dblP611 = 0;
        public double m_dblP612 = 0;
        public double m_dblP613 = 0;
        public string m_strP62 = string.Empty;
        public string m_strP63 = string.Empty;
        public string m_strP64 = string.Empty;
        public double m_dblP651 = 0;
        public double m_dblP652 = 0;
        public long m_lngP653 = 0;
        public long m_lngP654 = 0;
        public long m_lngP655 = 0;
        public long m_lngP656 = 0;
        public double m_dblP66 = 0;
        public long m_lngP681 = 0;
        public long m_lngP682 = 0;
        public long m_lngP683 = 0;
        public long m_lngP684 = 0;
        public long m_lngP685 = 0;
        public string m_strP72 = string.Empty;
        public long m_lngP67 = 0;
        /// <summary>
        /// The items from P731 to P734 alternate between long and int: P731 and P733 are long, P732
        /// and P734 int. Moving a value from a long item into an int item needs an explicit cast,
        /// which wraps silently in unchecked code once the value passes int.MaxValue.
        /// </summary>
        public long m_lngP731 = 0;
        public int m_intP732 = 0;
        public long m_lngP733 = 0;
        public int m_intP734 = 0;
        /// <summary>
        /// P782 is declared ahead of the P751 to P781 run of doubles, and that run skips the
        /// numbers 753 and 766. The set therefore cannot be reached by counting names from 751 to
        /// 782.
        /// </summary>
        public double m_dblP782 = 0;
        public double m_dblP751 = 0;
        public double m_dblP752 = 0;
        public double m_dblP754 = 0;
        public double m_dblP755 = 0;
        public double m_dblP756 = 0;
        public double m_dblP757 = 0;
        public double m_dblP758 = 0;
        public double m_dblP759 = 0;
        public double m_dblP760 = 0;
        public double m_dblP761 = 0;
        public double m_dblP762 = 0;
        public double m_dblP763 = 0;
        public double m_dblP764 = 0;
        public double m_dblP765 = 0;
        public double m_dblP767 = 0;
        public double m_dblP768 = 0;
        public double m_dblP769 = 0;
        public double m_dblP770 = 0;
        public double m_dblP771 = 0;
        public double m_dblP772 = 0;
        public double m_dblP773 = 0;
        public double m_dblP774 = 0;
        public double m_dblP775 = 0;
        public double m_dblP776 = 0;
        public double m_dblP777 = 0;
        public double m_dblP778 = 0;
        public double m_dblP779 = 0;
        public double m_dblP780 = 0;
        public double m_dblP781 = 0;
        /// <summary>
        /// The closing strings P830, P831 and P741 to P743 start as empty strings, like the rest of
        /// the region.
        /// </summary>
        public string m_strP830 = string.Empty;
        public string m_strP831 = string.Empty;
        public string m_strP741 = string.Empty;
        public string m_strP742 = string.Empty;
        public string m_strP743 = string.Empty;
        #endregion
        /// <summary>
        /// Declared outside both regions, this is the only string with no initializer. It is null
        /// on a new instance while every other string here reads empty, so check it before calling
        /// string methods on it.
        /// </summary>
        public string m_StrRegisterId;
    }
}
