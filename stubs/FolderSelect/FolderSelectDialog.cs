// Stand-in for the FolderSelect library's FolderSelectDialog (a Windows folder picker): it asks
// through Windows Forms' FolderBrowserDialog.
using System.Windows.Forms;

namespace FolderSelect
{
    public class FolderSelectDialog
    {
        public string InitialDirectory { get; set; }

        public string FileName { get; private set; }

        public bool ShowDialog()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = InitialDirectory ?? string.Empty;
                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;
                FileName = dialog.SelectedPath;
                return true;
            }
        }
    }
}
