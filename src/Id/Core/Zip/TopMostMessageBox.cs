using System.Windows.Forms;

namespace Id.Core.Zip
{
    /// <summary>
    /// A message box owned by a top-most form, so it shows above other windows.
    /// </summary>
    public static class TopMostMessageBox
    {
        public static DialogResult Show(string text, string caption)
        {
            using (Form owner = new Form { TopMost = true })
            {
                return MessageBox.Show(owner, text, caption);
            }
        }
    }
}
