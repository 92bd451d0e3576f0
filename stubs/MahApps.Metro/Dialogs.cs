// Stand-in for the MahApps.Metro message dialogs, which the package registry does not serve.
// The message is shown as a plain modal WPF message box.
using System.Threading.Tasks;
using System.Windows;

namespace MahApps.Metro.Controls.Dialogs
{
    public enum MessageDialogStyle
    {
        Affirmative,
        AffirmativeAndNegative
    }

    public enum MessageDialogResult
    {
        Negative,
        Affirmative
    }

    public class MetroDialogSettings
    {
    }

    public static class DialogManager
    {
        /// <summary>
        /// Shows the message over the window (OK, or OK and Cancel) and returns the user's choice.
        /// </summary>
        public static Task<MessageDialogResult> ShowMessageAsync(this MetroWindow window, string title, string message, MessageDialogStyle style = MessageDialogStyle.Affirmative, MetroDialogSettings settings = null)
        {
            MessageBoxButton buttons = style == MessageDialogStyle.AffirmativeAndNegative ? MessageBoxButton.OKCancel : MessageBoxButton.OK;
            MessageBoxResult chosen = MessageBox.Show(window, message, title, buttons);
            return Task.FromResult(chosen == MessageBoxResult.OK ? MessageDialogResult.Affirmative : MessageDialogResult.Negative);
        }
    }
}
