/*
 * Holds a hjalriria id, a hjalriria name and a patient id as public string fields, each starting
 * as an empty string.
 */
using System;

namespace jalmeDor.Base.PatientReport.Gui
{
   public  class Root
    {
       public Root(){}
       public String HjalririaId = String.Empty;
       public String HjalririaName = String.Empty;
       public String PatientId = String.Empty;
    }
}
