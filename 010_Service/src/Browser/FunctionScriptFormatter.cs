/*
 * Builds a JavaScript statement of the form getter.functionName(arg, arg); as text. Each argument
 * becomes a JavaScript literal: null, a double-quoted escaped string, true or false, or the
 * invariant-culture text of any other value.
 */
using System.Globalization;
using System.Text;
using JetBrains.Annotations;
using Library.Extensions;

namespace Service.Browser
{
    public class FunctionScriptFormatter : IFunctionScriptFormatter
    {
        private const string stringDelimiter = "\"";
        private const string parameterSeparator = ", ";
        private readonly string appInterfaceGetter;
        private readonly IJsonTextEscaper escaper = new JsonTextEscaper();

        public FunctionScriptFormatter([NotNull] string appInterfaceGetter)
        {
            this.appInterfaceGetter = appInterfaceGetter;
        }

        public string GetFunctionScript(string functionName, params object[] parameters)
        {
            StringBuilder javascriptFunction = new StringBuilder().AppendFormat("{0}.{1}(", appInterfaceGetter, functionName);
            // The second delegate appends ", " as the separator between arguments.
            EnumerableExtensions.ForEach(parameters, item => javascriptFunction.Append(GetJavascriptParameterAsString(item)), () => javascriptFunction.Append(parameterSeparator));
            javascriptFunction.Append(");");

            return javascriptFunction.ToString();
        }

        private string GetJavascriptParameterAsString([CanBeNull] object value)
        {
            if (value == null)
            {
                return "null";
            }

            if (value is string stringValue)
            {
                // The escaper returns the text without surrounding quotes, so the delimiters are
                // added here.
                return stringDelimiter + escaper.Escape(stringValue) + stringDelimiter;
            }

            if (!(value is bool boolValue))
            {
                // Invariant culture keeps numbers valid in JavaScript, so 1.5 stays "1.5" and not
                // "1,5" on a German system.
                return string.Format(CultureInfo.InvariantCulture, "{0}", value);
            }

            // Booleans need their own branch because default formatting gives "True" and "False",
            // which are not JavaScript literals.
            return boolValue == false ? "false" : "true";
        }
    }
}
