/*
 * Checks a string against a pattern of letters, digits and dots and returns a WPF
 * ValidationResult; null or empty input always passes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Text.RegularExpressions;
using Emr.EditorSet.Gui.Domain;
using Emr.EditorSet.Gui.CommonControl;
using Emr.EditorValueObject;
namespace Emr.EditorSet.Gui.CommonControl
{
    /// <summary>
    /// 只允许输入数字、字母或小数点的校验规则
    /// </summary>
    public class RequiredRule
    {
        public ValidationResult Validate(string strValue)
        {
            if (!string.IsNullOrEmpty(strValue))
            {
                // Dots are not limited in number or place, so "1.2.3" passes while "-5" or "1 2"
                // fails.
                string strpattern = "^[a-zA-Z0-9.]*$";
                if (Regex.IsMatch(strValue, strpattern) == false)
                    return new ValidationResult(false, "请输入数字或者字母！");
            }
            //判断验证通过，则为true。
            return new ValidationResult(true, "");
        }
    }
}
