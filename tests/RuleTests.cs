using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace EltaTor.Tests
{
    /// <summary>
    /// The rules that the wizard's jobs rest on, called on the real window.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void GetBytesMasksEachByteAndUndoesItsOwnMask()
        {
            using (MainWindow window = Ui.Open())
            {
                // Both bytes fit an exclusive-or with 10 (0x0A): 0x41 gives 0x4B, and a zero byte
                // comes back as 0x0A. Adding 10 fits these too, but the round trip below rules it
                // out.
                Assert.Equal(new byte[] { 0x4B, 0x0A }, window.GetBytes(new byte[] { 0x41, 0x00 }, 10));
                byte[] text = Encoding.UTF8.GetBytes("Software\\Key");
                Assert.NotEqual(text, window.GetBytes(text, 10));
                // Masking twice with the same key gives the input back, so one call both masks and
                // unmasks.
                Assert.Equal(text, window.GetBytes(window.GetBytes(text, 10), 10));
                // An empty array comes back empty rather than null or an exception.
                Assert.Empty(window.GetBytes(new byte[0], 10));
            }
        }

        [Fact]
        public void StatusTextKeepsTheLast50CharactersAndIgnoresAnEmptyText()
        {
            using (MainWindow window = Ui.Open())
            {
                // lblProgressStatus_Set writes to lblPSTVersion, not to a label named after the
                // setter.
                Label status = Ui.Find<Label>(window, "lblPSTVersion");
                string fifty = new string('b', 50);
                // 80 characters become "..." plus the last 50, 53 in all.
                Ui.Call(window, "lblProgressStatus_Set", new string('a', 30) + fifty);
                Assert.Equal("..." + fifty, status.Text);
                // Exactly 50 characters stay as they are, with no ellipsis.
                Ui.Call(window, "lblProgressStatus_Set", fifty);
                Assert.Equal(fifty, status.Text);
                // An empty text leaves the previous status in place.
                Ui.Call(window, "lblProgressStatus_Set", "");
                Assert.Equal(fifty, status.Text);
            }
        }

        [Fact]
        public void ProgressCodesShowTheirStatusAndOnlyPositiveValuesMoveTheBar()
        {
            using (MainWindow window = Ui.Open())
            {
                // progBarConversion_Set writes its text to lblPSTPath and its value to
                // progressBar2.
                Label status = Ui.Find<Label>(window, "lblPSTPath");
                ProgressBar bar = Ui.Find<ProgressBar>(window, "progressBar2");
                // The source directory's name is the folder named in the progress text.
                window.strSourceDirectory = "Inbox";
                // -1 and 0 are codes with fixed texts. 1 names the folder with no percentage, and
                // larger values add a percentage and move the bar.
                Ui.Call(window, "progBarConversion_Set", -1);
                Assert.Equal("Processing large file... please wait...", status.Text);
                Ui.Call(window, "progBarConversion_Set", 0);
                Assert.Equal("Scanning files...", status.Text);
                Ui.Call(window, "progBarConversion_Set", 1);
                Assert.Equal("Inbox folder …Please Wait...", status.Text);
                Ui.Call(window, "progBarConversion_Set", 40);
                Assert.Equal("Inbox folder …40% complete Please Wait...", status.Text);
                Assert.Equal(40, bar.Value);
                // -2 is no code here, so both the text and the bar keep their last values.
                Ui.Call(window, "progBarConversion_Set", -2);
                Assert.Equal("Inbox folder …40% complete Please Wait...", status.Text);
                Assert.Equal(40, bar.Value);
            }
        }

        [Fact]
        public void ConversionCodesEndTheRunOrCountFolders()
        {
            using (MainWindow window = Ui.Open())
            {
                Label status = Ui.Find<Label>(window, "lblPSTPath");
                ProgressBar bar = Ui.Find<ProgressBar>(window, "progressBar2");
                // In lblProgressStatus_Set1, -1 means cancelled and -2 means nothing found. A
                // positive value is a folder count that also becomes the bar value.
                Ui.Call(window, "lblProgressStatus_Set1", -1);
                Assert.Equal("Cancelled by user.", status.Text);
                Ui.Call(window, "lblProgressStatus_Set1", -2);
                Assert.Equal("No EML or PST files found to convert.", status.Text);
                Ui.Call(window, "lblProgressStatus_Set1", 5);
                Assert.Equal("Converting... 5 folders processed", status.Text);
                Assert.Equal(5, bar.Value);
            }
        }

        [Fact]
        public void AddNodeNestsOnSlashesReusesNodesAndPicksMailFolderIcons()
        {
            using (MainWindow window = Ui.Open())
            {
                // The root hangs in the window's own tree, so the icons come from the window's
                // image choices.
                TreeNode root = Ui.Find<TreeView>(window, "treeViewPST").Nodes.Add("root");
                // Paths split on '/'. The second call reuses "Old Inbox" instead of adding it
                // twice, and its trailing slash adds no empty node.
                Ui.Call(window, "AddNode", "Old Inbox/Drafts/Junk", root, true);
                Ui.Call(window, "AddNode", "Old Inbox/Deleted Items/", root, true);
                // With the last argument false, a node gets icon 21 whatever its name. With true,
                // an unlisted name gets 6.
                Ui.Call(window, "AddNode", "Calendar", root, false);
                Ui.Call(window, "AddNode", "Archive", root, true);

                Assert.Equal(new[] { "Old Inbox", "Calendar", "Archive" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                TreeNode inbox = root.Nodes["Old Inbox"];
                // A name that only contains "Inbox" still gets the Inbox icon, 3.
                Assert.Equal(3, inbox.ImageIndex);
                Assert.Equal(new[] { "Drafts", "Deleted Items" }, inbox.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(2, inbox.Nodes["Drafts"].ImageIndex);
                Assert.Equal(8, inbox.Nodes["Drafts"].Nodes["Junk"].ImageIndex);
                Assert.Equal(18, inbox.Nodes["Deleted Items"].ImageIndex);
                Assert.Equal(21, root.Nodes["Calendar"].ImageIndex);
                Assert.Equal(6, root.Nodes["Archive"].ImageIndex);
            }
        }

        [Fact]
        public void GetCheckedJoinsTheTagsOfEachCheckedNodeAndItsParents()
        {
            // A tree apart from the window, to show that getChecked works on any node collection.
            using (MainWindow window = Ui.Open())
            using (TreeView tree = new TreeView { CheckBoxes = true })
            {
                TreeNode mail = tree.Nodes.Add("mail");
                mail.Tag = "C:\\mail";
                // The text carries a file count, but the path is built from Tag, so only "Inbox"
                // goes in.
                TreeNode inbox = mail.Nodes.Add("Inbox  -  1 files");
                inbox.Tag = "Inbox";
                TreeNode file = inbox.Nodes.Add("m1.eml");
                file.Tag = "m1.eml";
                // Only the leaf is checked. Its unchecked parents still give their tags, joined by
                // backslashes.
                file.Checked = true;
                TreeNode other = tree.Nodes.Add("other");
                other.Tag = "D:\\other";
                other.Checked = true;

                List<string> paths = (List<string>)Ui.Call(window, "getChecked", tree.Nodes);
                Assert.Equal(new[] { "C:\\mail\\Inbox\\m1.eml", "D:\\other" }, paths);
                // A null collection gives an empty list.
                Assert.Empty((List<string>)Ui.Call(window, "getChecked", new object[] { null }));
            }
        }

        [Fact]
        public void RemoveFilesBeneathThinsOnlyFoldersOfMoreThan25Files()
        {
            string folder = Path.Combine(Path.GetTempPath(), "EltaTorTests", Guid.NewGuid().ToString("N"));
            Func<string, int, string> fill = (name, count) =>
            {
                string path = Path.Combine(folder, name);
                Directory.CreateDirectory(path);
                for (int i = 0; i < count; i++)
                    File.WriteAllText(Path.Combine(path, i + ".eml"), "x");
                return path;
            };
            // "few" lies inside "many": 30 files on top, 20 one level down.
            string many = fill("many", 30), few = fill("many/few", 20);
            using (MainWindow window = Ui.Open())
            {
                // While blClearDirectory is unset, the folder of 30 (over 25) is emptied, and the
                // nested folder of 20 is left whole.
                Ui.Call(window, "RemoveFilesBeneath", many);
                Assert.Empty(Directory.GetFiles(many));
                Assert.Equal(20, Directory.GetFiles(few).Length);

                // Once blClearDirectory is true, a folder of 40 keeps 25, so 15 go instead of all.
                Ui.Set(window, "blClearDirectory", true);
                string forty = fill("forty", 40);
                Ui.Call(window, "RemoveFilesBeneath", forty);
                Assert.Equal(25, Directory.GetFiles(forty).Length);
            }
        }

        [Fact]
        public void RemoveLastCutsAtTheLastBackslash()
        {
            using (MainWindow window = Ui.Open())
            {
                Assert.Equal("C:\\a", Ui.Call(window, "RemoveLast", "C:\\a\\b"));
                // A trailing backslash is cut and nothing more, so "C:\a\" gives "C:\a".
                Assert.Equal("C:\\a", Ui.Call(window, "RemoveLast", "C:\\a\\"));
                // A path with no backslash comes back unchanged.
                Assert.Equal("name", Ui.Call(window, "RemoveLast", "name"));
            }
        }

        [Fact]
        public void GetDriveFreeSpaceGivesTheFreeSpaceOfAMountedDriveAndMinusOneForAMissingOne()
        {
            using (MainWindow window = Ui.Open())
            {
                // Q: is taken to be unmounted on the test machine, and a missing drive gives -1 as
                // a long.
                Assert.Equal(-1L, Ui.Call(window, "GetDriveFreeSpace", "Q:\\"));
                Assert.True((long)Ui.Call(window, "GetDriveFreeSpace", Path.GetPathRoot(Path.GetTempPath())) > 0);
            }
        }
    }
}
