/*
 * Applies one arithmetic operation, written in the parameter, to a numeric bound value, and
 * returns the original value when anything fails to parse.
 */
using System;
using System.Globalization;

namespace View.Common.Converters
{
    public class MathConverter : ConverterBase
    {
        #region Public methods

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            var strParameter  = parameter as string;

            if(strParameter != null && value != null)
            {
                // Spaces are removed first, so "* 2" and "*2" are read the same way.
                var operation = strParameter.Replace(" ", "");

                // Both numbers are parsed with the current culture. A value of 10 with parameter
                // "*2" gives 20.0.
                if (double.TryParse(value.ToString(), out var val) && operation.Length >= 2)
                {
                    // Only the first character is the operator, so "--3" reads as minus negative
                    // three and gives value + 3.
                    var op = operation.Substring(0, 1);
                    var strNum = operation.Substring(1, operation.Length - 1);

                    if (double.TryParse(strNum, out var num))
                    {
                        if (op == "*")
                            return val * num;
                        else if (op == "+")
                            return val + num;
                        else if (op == "-")
                            return val - num;
                        else if (op == "/")
                            return val / num;
                    }
                }
            }

            // An unknown operator, a parameter shorter than two characters, or null input all
            // return the value unchanged.
            return value;
        }

        #endregion
    }
}
