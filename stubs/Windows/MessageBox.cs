// Stand-in for WPF's System.Windows.MessageBox (PresentationFramework is not part of Mono):
// hands on to the WinForms MessageBox. Only the overloads the program calls.
namespace System.Windows
{
    public static class MessageBox
    {
        public static System.Windows.Forms.DialogResult Show(string messageBoxText)
        {
            return System.Windows.Forms.MessageBox.Show(messageBoxText);
        }

        public static System.Windows.Forms.DialogResult Show(string messageBoxText, string caption)
        {
            return System.Windows.Forms.MessageBox.Show(messageBoxText, caption);
        }
    }
}
