/*
 * Keeps four private strings (name, text and two auto-scale values). Each Get method stores its
 * argument in the matching field, and the paired Set method returns it. Until the Get method has
 * been called, the Set method returns null.
 */
using System;
using System.Xml.Serialization;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    public class clsStoreXMLForFrame
    {
        private String name;
        /// <summary>
        /// Overwrites any earlier value; SetName returns whatever was stored last.
        /// </summary>
        public void GetName(String name)
        {
            this.name = name;
        }
        public String SetName()
        {
            return name;
        }
        private String text;
        public void GetText(String text)
        {
            this.text = text;
        }
        public String SetText()
        {
            return text;
        }

        public void GetAutoScaleDimensions(String AutoScaleDimensions)
        {
            this.AutoScaleDimensions = AutoScaleDimensions;
        }
        public String SetAutoScaleDimensions()
        {
            return AutoScaleDimensions;
        }
        
        public void GetAutoScaleMode(String AutoScaleMode)
        {
            this.AutoScaleMode = AutoScaleMode;
        }
        public String SetAutoScaleMode()
        {
            return AutoScaleMode;
        }

       /// <summary>
       /// These fields are declared after the methods that use them. Field order does not matter in
       /// C#, since fields are visible throughout the class.
       /// </summary>
       private String AutoScaleDimensions;
       private String AutoScaleMode;
    }
}
