using System.Windows;

namespace Rendalor.ExactUncertainty {

    /// <summary>
    /// Handles error messages and shows them according to the error message type
    /// </summary>
    public class ErrorHandler {

        /// <summary>
        /// Shows a message box depending on the exception message type
        /// </summary>
        /// <param name="exceptionMessage">Exception message to be shown</param>
        public static void HandleErrorString(EnumsHelper.ExceptionMessages exceptionMessage) {
            if (exceptionMessage.ToString().Length.Equals(0f)) {
                return;
            }
            // Any message without an entry in Constants.ExceptionMessages still shows an error
            // box, using the UnknownError text instead, so that key has to stay in the dictionary.
            if (!Constants.ExceptionMessages.ContainsKey(exceptionMessage)) {
                _ = MessageBox.Show(Constants.ExceptionMessages[EnumsHelper.ExceptionMessages.UnknownError],
                    "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            _ = MessageBox.Show(Constants.ExceptionMessages[exceptionMessage], "Error", MessageBoxButton.OK,
                MessageBoxImage.Error);
        }

    }
}
