/*
 * A TextBox that filters typed input to signed digit runs or a single decimal point, stops
 * accepting input at a length limit, and on losing focus shows an error box when non-empty text
 * fails to parse as a double.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Text.RegularExpressions;

namespace Rendalor.ExactUncertainty
{
    public class NumericalTextBox : TextBox
    {
        protected override void OnLostFocus(RoutedEventArgs e)
        {
            var source = (TextBox)e.OriginalSource;
            var text = source.Text;
            if (string.IsNullOrEmpty(text))
            {
                base.OnLostFocus(e);
                return;
            }
            double output = 0;
            // Unparseable text is left in the box as typed; only the message is shown.
            if (!double.TryParse(text, out output))
            {
                MessageBox.Show(Constants.ExceptionMessages[EnumsHelper.ExceptionMessages.InvalidNumber], "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                base.OnLostFocus(e);
                return;
            }
            base.OnLostFocus(e);
        }

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            // The pattern checks only the typed chunk, so a sign is accepted wherever the caret
            // is.
            var numericMatches = Regex.Matches(e.Text, @"^[+-]?[0-9]*$").Count;
            var dotMatches = Regex.Matches(e.Text, @"\.").Count;
            // Counted from the text as it stands, so a deleted dot no longer counts.
            var numOfDots = Regex.Matches(((TextBox)e.OriginalSource).Text, @"\.").Count + dotMatches;
            // Since && binds tighter than ||, input is rejected when it is neither digits nor a
            // dot, or when it would make two dots: typing "." into "1.5" gives 2.
            if (dotMatches == 0 && numericMatches == 0 || numOfDots > 1)
            {
                e.Handled = true;
            }
            // Length is measured before the new input, so once the text reaches the maximum, all
            // further typing is blocked.
            var textLength = ((TextBox)e.OriginalSource).Text.Length;
            if (textLength >= Constants.MaximumNumOfCharactersAllowed)
            {
                e.Handled = true;
            }
            base.OnPreviewTextInput(e);
        }
    }
}
