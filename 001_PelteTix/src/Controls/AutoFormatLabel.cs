/*
 * Turns marked-up text into a FormattedText made of spans. Format splits the string with one
 * regular expression into plain spans, bold accent spans and underlined link spans, and it runs
 * again whenever the text or either colour changes. A single tap recognizer bound to the label's
 * own Command covers the whole label, so a tap anywhere runs it, not only a tap on a link.
 */
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Input;
using Xamarin.Forms;

namespace PelteTix.Controls
{
    /// <summary>
    /// Label that formats its text: parts between ** show bold in AccentColor, parts between [ and ]
    /// show underlined in LinkColor as links. A tap runs Command.
    /// </summary>
    public class AutoFormatLabel : Label
    {
        /// <summary>
        /// Hides Label.Text, so the raw marked-up string is kept here and the label shows only the
        /// FormattedText built from it.
        /// </summary>
        public static new readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(AutoFormatLabel), default(string));

        public static readonly BindableProperty AccentColorProperty =
            BindableProperty.Create(nameof(AccentColor), typeof(Color), typeof(AutoFormatLabel), Theme.Accent);

        public static readonly BindableProperty LinkColorProperty =
            BindableProperty.Create(nameof(LinkColor), typeof(Color), typeof(AutoFormatLabel), Theme.LinkButtonTextColor);

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(AutoFormatLabel), default(ICommand));

        /// <summary>
        /// Lazy groups end each part at the first closing marker, so "**a** and **b**" gives two
        /// bold parts. An unpaired ** or [ matches nothing and stays as plain text.
        /// </summary>
        private static readonly Regex Parts = new Regex(@"\*\*(.+?)\*\*|\[(.+?)\]");

        public AutoFormatLabel()
        {
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(Command), source: this));
            GestureRecognizers.Add(tap);
        }

        public new string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public Color AccentColor
        {
            get => (Color)GetValue(AccentColorProperty);
            set => SetValue(AccentColorProperty, value);
        }

        public Color LinkColor
        {
            get => (Color)GetValue(LinkColorProperty);
            set => SetValue(LinkColorProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == TextProperty.PropertyName || propertyName == AccentColorProperty.PropertyName || propertyName == LinkColorProperty.PropertyName)
                Format();
        }

        private void Format()
        {
            var text = Text ?? "";
            var formatted = new FormattedString();
            var start = 0;
            foreach (Match match in Parts.Matches(text))
            {
                // The text between the previous part and this one becomes a plain span. For "Pay
                // **now** or [cancel]" the spans are "Pay ", "now" in bold, " or ", and "cancel"
                // as a link.
                if (match.Index > start)
                    formatted.Spans.Add(new Span { Text = text.Substring(start, match.Index - start) });
                formatted.Spans.Add(match.Groups[1].Success
                    ? new Span { Text = match.Groups[1].Value, TextColor = AccentColor, FontAttributes = FontAttributes.Bold }
                    : new Span { Text = match.Groups[2].Value, TextColor = LinkColor, TextDecorations = TextDecorations.Underline });
                start = match.Index + match.Length;
            }
            // Covers the text after the last part, or all of it when nothing matched. Empty or
            // null text leaves no spans.
            if (start < text.Length)
                formatted.Spans.Add(new Span { Text = text.Substring(start) });
            FormattedText = formatted;
        }
    }
}
