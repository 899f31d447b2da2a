/*
 * Lets a bound string of inline XAML set a RichTextBox's content through an attached property.
 * Each change parses the text into a Span and replaces the whole document with one paragraph that
 * holds it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;

namespace View.Common.Helpers
{
    public sealed class RichTextBoxHelper : DependencyObject
    {
        #region Public fields

        /// <summary>
        /// The change callback runs on every new value, so each update rebuilds the document and
        /// discards the user's edits.
        /// </summary>
        public static readonly DependencyProperty DocumentXamlProperty =
            DependencyProperty.RegisterAttached(
                "DocumentXaml",
                typeof(string),
                typeof(RichTextBoxHelper),
                new FrameworkPropertyMetadata { PropertyChangedCallback = PropertyChanged });

        #endregion

        #region Public methods

        public static string GetDocumentXaml(DependencyObject obj)
        {
            return (string)obj.GetValue(DocumentXamlProperty);
        }

        public static void SetDocumentXaml(DependencyObject obj, string value)
        {
            obj.SetValue(DocumentXamlProperty, value);
        }

        #endregion

        #region Non-Public methods

        private static Span Parse(string text)
        {
            // The WPF presentation namespace lets the text use elements such as Bold or Run
            // without declaring it, and preserving whitespace keeps its spaces. Malformed markup
            // makes the load throw inside the change callback.
            var paragraphXml = $@"<Span xml:space=""preserve"" xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation"">{text}</Span>";
            using (var stringReader = new System.IO.StringReader(paragraphXml))
            using (var xmlReader = System.Xml.XmlReader.Create(stringReader))
                return (Span)XamlReader.Load(xmlReader);
        }

        private static void PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Values set on other element types, and null or non-string values, leave everything
            // unchanged.
            if (d is RichTextBox richTextBox && e.NewValue is string xaml)
            {
                var block = Parse(xaml);
                // A new FlowDocument replaces the old one rather than editing it in place.
                richTextBox.Document = new FlowDocument(new Paragraph(block));
            }
        }

        #endregion
    }
}
