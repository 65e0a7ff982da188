/*
 * Checks that text holds only ASCII letters, digits and dots, with null or empty text always
 * passing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Net.Security;
using System.Text.RegularExpressions;
using Emr.EditorToolValueObject;
using jalmeDor;
using Emr.EditorSet.Gui;
using Emr.EditorValueObject;

namespace Emr.Editor
{
    public class RequiredRule
    {
        public ValidationResult Validate(string strValue)
        {
            if (!String.IsNullOrEmpty(strValue))
            {
                string reg = "^[a-zA-Z0-9.]*$";
                // For example, "v1.2" matches, but "a-b" fails at the hyphen.
                if (!Regex.IsMatch(strValue, reg))
                {
                    // The message goes back as the failed result's error content.
                    return new ValidationResult(false, "请输入数字或者字母！");

                }
            }
            return new ValidationResult(true, "");
        }
    }
}
