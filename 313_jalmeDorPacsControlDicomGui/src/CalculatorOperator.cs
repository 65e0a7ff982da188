/*
 * Operator starts calc.exe unless a process named calc is already running. If listing processes or
 * starting the calculator throws, a message box says no calculator is available.
 */
using System;
using System.Diagnostics;
//显示计算器 。
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
   public class CalculatorOperator:clsVbOperator
    {
       public CalculatorOperator(ctlViewBox viewBox)
            : base(viewBox)
        { 
            
        }

        public override void Operator()
        {

            try
            {
                Process[] p = Process.GetProcesses();
                foreach (Process process in p) {
                    // Names are trimmed and then compared case-sensitively, so only an exact
                    // "calc" match stops a second launch.
                    if (process.ProcessName.Trim() == "calc")
                        return;

                }
                
                Process calc = System.Diagnostics.Process.Start("calc.exe");
            }
            catch {

                System.Windows.Forms.MessageBox.Show("无可用计算器!","JalmeDor");
            
            }
        }
    }
}
