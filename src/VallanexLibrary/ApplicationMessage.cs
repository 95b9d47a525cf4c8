/*
 * Wraps MessageBox.Show so that every box carries the same title. Caption sets that title, and it
 * stays as initialised until set.
 */
using System.Windows.Forms;

namespace VallanexLibrary
{
    /// <summary>
    /// The program's message boxes, each titled with Caption.
    /// </summary>
    public static class ApplicationMessage
    {
        private static string caption = "";

        public static string Caption
        {
            set { caption = value; }
        }

        public static void ShowInfomation(string message)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Returns the button the user pressed, for the caller to compare with values such as
        /// DialogResult.Yes.
        /// </summary>
        public static DialogResult ConfirmExecution(string message, MessageBoxButtons buttons)
        {
            return MessageBox.Show(message, caption, buttons, MessageBoxIcon.Question);
        }
    }
}
