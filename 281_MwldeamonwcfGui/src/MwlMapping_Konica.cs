/*
 * Defines the mapping interface that writes one worklist row to a text file of DICOM tags, plus a
 * variant that adds a sequence of body-part codes. MwlMapping_Konica keeps its codes in a list
 * that persists across rows. Every code in the list is written into each later file, so callers
 * must clear, add and then write, in that order. Values are copied straight from the row, with no
 * pinyin conversion and no substitute patient ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;

namespace Mwldeamon_wcf.Gui
{
    /// <summary>
    /// Every member is an empty virtual, so a base instance writes no file and ignores body-part
    /// codes.
    /// </summary>
    public class MwlMappingBase
    {
        public MwlMappingBase() { }
        virtual public void AddBodyPartCode(string body_part_code) { }

        virtual public void ClearBodyPartCode() { }

        virtual public void WriteDataReadToFile(string file_name, DataRow workitem_reader) { }

        virtual public void WriteBodyPartToFile(System.IO.StreamWriter awriter) { }
    }

    /// <summary>
    /// Holds one tag, one VR and one row column name. Both constructors leave _value null.
    /// </summary>
    class MappingPair
    {
        public string _field_name;
        public string _tag;
        public string _vr;
        public string _value;
        public MappingPair() { }
        public MappingPair(string tag, string vr, string field_name)
        {
            _field_name = field_name;
            _tag = tag;
            _vr = vr;
        }
    }


    class MwlMapping_Konica : MwlMappingBase
    {

        public MwlMapping_Konica()
        {
            _body_parts = new List<string>();
        }

        public override void AddBodyPartCode(string konica_body_part_code)
        {
            _body_parts.Add(konica_body_part_code);
        }

        public override void ClearBodyPartCode()
        {
            _body_parts.Clear();
        }

        public override void WriteDataReadToFile(string file_name, DataRow workitem_reader)
        {
            FileStream o_stream = new FileStream(file_name, FileMode.CreateNew);
            StreamWriter awriter = new StreamWriter(o_stream, Encoding.GetEncoding("GB18030"));
            // Any failure here, such as an unparsable birth or scheduled date, is swallowed, and
            // the partial file is deleted.
            try
            {
                awriter.WriteLine("(0008,0050) SH [{0}]", workitem_reader["ACCESSNUM"].ToString());    //1
                awriter.WriteLine("(0010,0010) PN [{0}]", workitem_reader["PATIENTNAME"].ToString());    //2
                awriter.WriteLine("(0010,0020) LO [{0}]", workitem_reader["PATIENTID"].ToString());      //3
                DateTime birt_data = Convert.ToDateTime(workitem_reader["PATIENTBIRTHDATE"].ToString());
                awriter.WriteLine("(0010,0030) DA [{0}]", birt_data.ToString("yyyyMMdd"));        //4
                awriter.WriteLine("(0010,0040) CS [{0}]", workitem_reader["PATIENTSEX"].ToString());     //5
                awriter.WriteLine("(0020,000d) UI [{0}]", workitem_reader["STUDYINSTANCE"].ToString());    //6
                // The procedure description comes from REQPRODESCRIPTION, while the step
                // description below uses SCHEPROSTEPDESCRIPTION.
                awriter.WriteLine("(0032,1060) LO [{0}]", workitem_reader["REQPRODESCRIPTION"].ToString());   //7
                awriter.WriteLine("(0040,0100) SQ ");

                awriter.WriteLine("(fffe,e000) na ");
                DateTime schedate_time = Convert.ToDateTime(workitem_reader["SCHEPROSTEPSTARTDATE"].ToString());
                awriter.WriteLine("(0008,0060) CS [{0}]", workitem_reader["MODALITY"].ToString());  //8
                awriter.WriteLine("(0040,0001) AE [{0}]", workitem_reader["SCHEPROAETITLE"].ToString()); //9
                awriter.WriteLine("(0040,0002) DA [{0}]", schedate_time.ToString("yyyyMMdd")); //10
                awriter.WriteLine("(0040,0003) TM [{0}]", schedate_time.ToString("HHmmss")); //11
                awriter.WriteLine("(0040,0007) LO [{0}]", workitem_reader["SCHEPROSTEPDESCRIPTION"].ToString()); //12
                awriter.WriteLine("(0040,0009) SH [{0}]", workitem_reader["SCHEPROSTEPID"].ToString());       //13
                // The body-part sequence is nested inside the step item, before that item's end
                // delimiter.
                WriteBodyPartToFile(awriter);

                awriter.WriteLine("(fffe,e00d) na ");
                awriter.WriteLine("(fffe,e0dd) na ");

                awriter.WriteLine("(0040,1001) SH [{0}]", workitem_reader["REQPROID"].ToString());    //14
            }
            catch (Exception)
            {
                // Closing first frees the file for Delete. Nothing is logged, so a dropped row
                // leaves no trace.
                awriter.Close();
                File.Delete(file_name);
            }
            finally
            {
                if (awriter != null)
                {
                    awriter.Close();
                }
                if (o_stream != null)
                {
                    o_stream.Close();
                }
            }

        }

        public override void WriteBodyPartToFile(System.IO.StreamWriter awriter)
        {
            // With no codes, the (0040,0008) sequence is left out entirely rather than written
            // empty.
            if (_body_parts.Count < 1)
                return;


            awriter.WriteLine("(0040,0008) SQ ");
            // Each code becomes one item, with the code in (0008,0100) and no values for
            // (0008,0102) and (0008,0104).
            foreach (string bp_item in _body_parts)
            {
                awriter.WriteLine("(fffe,e000) na");
                awriter.WriteLine("(0008,0100) SH [{0}] ", bp_item);
                awriter.WriteLine("(0008,0102) SH (no value available)");
                awriter.WriteLine("(0008,0104) LO (no value available)");
                awriter.WriteLine("(fffe,e00d) na");
            }
            awriter.WriteLine("(fffe,e0dd) na");
        }

        /// <summary>
        /// AddBodyPartCode fills this list, and only ClearBodyPartCode empties it.
        /// </summary>
        private List<string> _body_parts;
    }
}
