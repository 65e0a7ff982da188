/*
 * Records one resident's daily habits, covering diet, smoking, drinking, tea and exercise, as
 * public fields keyed by a sequence number and resident code.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
   /// <summary>
   /// Unlike the other value objects here it has no base class, so it inherits nothing beyond
   /// object; [Serializable] makes all of its public fields part of the serialized form.
   /// </summary>
   [Serializable]
   public class clsDialyHabit
    {
       public long m_lngSeqid;	 //	int  	
       /// <summary>
       /// Nothing here enforces the column lengths given in the trailing comments, so a longer
       /// string is held as is.
       /// </summary>
       public string m_strInhabitantCode;     //		nvarchar(20)  
       public string m_strEatPreference;         //		nvarchar(100) 
       public string m_strEatHabit;              //		nvarchar(10)  
       public string m_strEatCase;               //		nvarchar(10)  
       public string m_strSmokeCase;             //		nvarchar(10)  
       public string m_strStopSmokeCase;         //		nvarchar(10)  
       /// <summary>
       /// Ages, years and times are ints that default to 0, so an unrecorded value reads the same
       /// as a recorded zero.
       /// </summary>
       public int m_intSmokeAge;                 //		int  		  
       public int m_intSomkeYear;                //		int  		  
       public string m_strSomkeNumber;           //		nvarchar(10)  
       public int m_intStopSomkeTime;            //		int  		  
       public string m_strPotationCase;          //		nvarchar(10)  
       public string m_strStopPotationCase;      //		nvarchar(10)  
       public int m_intPotationAge;              //		int  		  
       public int m_intPotationYear;             //		int  		  
       public int m_intStopPotationTime;         //		int  		  
       public string m_strPotationType;          //		nvarchar(50)  
       public string m_strDrinkTeaCase;          //		nvarchar(10)  
       public string m_strExerciseFrequency;     //		nvarchar(10)  
       public string m_strExerciseManner;        //		nvarchar(50)  
       public string m_strExerciseTime;          //		nvarchar(50)  
       public string m_strDialyHabit;            //		nvarchar(20)  
       public int m_intStatus;                   //		int  	 
    }
}
