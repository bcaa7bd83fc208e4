/*
 * Tests that drive the wizard window through the Ui helpers as a user would: each opens its own
 * window, clicks buttons by control name, answers the message boxes and dialogs those clicks open,
 * and then checks the page title, tree nodes, labels and private fields. Most tests reach
 * Relationship Details through Scanned, whose clicks must follow the wizard's order: Overview,
 * then Basic Details with a source folder, then a background scan. Each test builds its own mail
 * folder in a fresh temp folder, so only the shared temp output folder links them.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace EltaTor.Tests
{
    /// <summary>
    /// One test a job of the wizard window, driven through its buttons and dialogs.
    /// </summary>
    public class WizardTests
    {
        /// <summary>
        /// The tests expect the current wizard page to sit as the first tab, so its title names the
        /// page.
        /// </summary>
        static string Page(MainWindow window)
        {
            return Ui.Find<TabControl>(window, "tabControl").TabPages[0].Text;
        }

        /// <summary>
        /// Opens the window and goes to Relationship Details with the folder picked as source.
        /// </summary>
        static MainWindow Scanned(string folder)
        {
            MainWindow window = Ui.Open();
            // The first click leaves Overview for Basic Details.
            Ui.Click(window, "btnConvert");
            // button2 opens a folder dialog, answered with the folder; its path then shows in
            // txtPSTPath.
            Ui.Click(window, "button2", folder);
            // With a source set, the click starts the background scan that WaitForScan waits out.
            Ui.Click(window, "btnConvert");
            Ui.WaitForScan(window);
            return window;
        }

        static TreeNode Node(TreeNodeCollection nodes, string text)
        {
            // Single throws when no node, or more than one, has the text, so each lookup also
            // proves the text is unique.
            return nodes.Cast<TreeNode>().Single(n => n.Text == text);
        }

        [Fact]
        public void StartShowsTheOverviewAfterTheLicenceCheck()
        {
            using (MainWindow window = Ui.Open())
            {
                Assert.Equal("Overview", Page(window));
                RichTextBox overview = Ui.Find<RichTextBox>(window, "txtErrorLog");
                Assert.True(overview.Visible);
                Assert.Contains("DDL File Migration Tool", overview.Text);
                // The window title must match this resource string as stored, whatever it holds.
                ResourceManager resources = new ResourceManager("OLMConverter_extract_setting_32.Resource1", typeof(MainWindow).Assembly);
                Assert.Equal(resources.GetString("RARDesKey"), window.Text);
                string temp = Path.GetTempPath() + "OLMConv";
                Assert.True(Directory.Exists(temp + "/Output"));
                // The text box shows the backslash-joined path, so the string is compared exactly
                // rather than as a path.
                Assert.Equal(temp + "\\Output", Ui.Find<TextBox>(window, "textBox1").Text);
            }
        }

        [Fact]
        public void ConvertStepsThroughThePagesAndBackAsksFirst()
        {
            using (MainWindow window = Scanned(Ui.MailFolder()))
            {
                Assert.Equal("Relationship Details", Page(window));
                Assert.Equal("Continue", Ui.Find<Button>(window, "btnConvert").Text);
                Ui.Find<TreeView>(window, "treeViewPST").Nodes[0].Checked = true;
                Ui.Click(window, "btnConvert");
                Assert.Equal("Review", Page(window));
                Assert.Equal("Convert", Ui.Find<Button>(window, "btnConvert").Text);

                // Click returns the texts of the boxes it answered; answering No leaves the Review
                // page in place.
                Assert.Equal(new[] { "Are you sure you want to return to wizard page?" }, Ui.Click(window, "btnBack", "No"));
                Assert.Equal("Review", Page(window));
                Ui.Click(window, "btnBack", "Yes");
                Assert.Equal("Relationship Details", Page(window));
                Assert.True(Ui.Find<TreeView>(window, "treeViewPST").Visible);
            }
        }

        [Fact]
        public void AnEmptySourceStaysOnBasicDetailsAndAPickedFolderIsScanned()
        {
            string folder = Ui.MailFolder();
            using (MainWindow window = Ui.Open())
            {
                Ui.Click(window, "btnConvert");
                Assert.Equal("Basic Details", Page(window));
                // Continue with no source shows one box whose text is just "Error", and step stays
                // at 2.
                Assert.Equal(new[] { "Error" }, Ui.Click(window, "btnConvert", "OK"));
                Assert.Equal(2, Ui.Get(window, "step"));
                Assert.Equal("Basic Details", Page(window));

                Ui.Click(window, "button2", folder);
                Assert.Equal(folder, Ui.Find<TextBox>(window, "txtPSTPath").Text);
                Ui.Click(window, "btnConvert");
                Ui.WaitForScan(window);
                Assert.Equal("Relationship Details", Page(window));
                // The count covers top-level files only: the folder holds five files, but only
                // a.eml and b.eml sit at its root, so it reads 2.
                Assert.Equal(folder + "  -  2 files", Ui.Find<TreeView>(window, "treeViewPST").Nodes[0].Text);
            }
        }

        [Fact]
        public void TheScanShowsFoldersWithCountsAndIconsAndFilesByName()
        {
            string folder = Ui.MailFolder();
            using (MainWindow window = Scanned(folder))
            {
                TreeView tree = Ui.Find<TreeView>(window, "treeViewPST");
                TreeNode root = tree.Nodes.Cast<TreeNode>().Single();
                Assert.Equal(folder, root.Tag);
                // Sorted ordinally so the order the scan adds nodes does not matter; an empty
                // folder gets no count suffix.
                Assert.Equal(new[] { "Empty", "Inbox  -  2 files", "Sent Mail  -  1 files", "a.eml", "b.eml" },
                    root.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t, StringComparer.Ordinal));
                TreeNode inbox = Node(root.Nodes, "Inbox  -  2 files");
                Assert.Equal(3, inbox.ImageIndex);
                // A child folder's tag is its name, while the root's tag is the full path.
                Assert.Equal("Inbox", inbox.Tag);
                // The image index differs by folder name, and files get their own index; the test
                // pins each value as the window sets it.
                Assert.Equal(4, Node(root.Nodes, "Sent Mail  -  1 files").ImageIndex);
                Assert.Equal(6, Node(root.Nodes, "Empty").ImageIndex);
                Assert.Equal(21, Node(root.Nodes, "a.eml").ImageIndex);
                Assert.Equal(new[] { "m1.eml", "m2.eml" }, inbox.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Empty(Node(root.Nodes, "Empty").Nodes);
            }
        }

        [Fact]
        public void CheckingAFolderChecksItsFilesAndNothingCheckedIsRefused()
        {
            using (MainWindow window = Scanned(Ui.MailFolder()))
            {
                TreeNode root = Ui.Find<TreeView>(window, "treeViewPST").Nodes[0];
                TreeNode inbox = Node(root.Nodes, "Inbox  -  2 files");
                inbox.Checked = true;
                // Checking a folder checks its files, and unchecking clears them again.
                Assert.All(inbox.Nodes.Cast<TreeNode>(), n => Assert.True(n.Checked));
                inbox.Checked = false;
                Assert.All(inbox.Nodes.Cast<TreeNode>(), n => Assert.False(n.Checked));

                // With nothing checked, Continue shows one box and stays on Relationship Details.
                string message = Ui.Click(window, "btnConvert", "OK").Single();
                Assert.StartsWith("No files specified for conversion.", message);
                Assert.Equal("Relationship Details", Page(window));
            }
        }

        [Fact]
        public void ReviewCountsTheCheckedFilesAndTheirSize()
        {
            using (MainWindow window = Scanned(Ui.MailFolder()))
            {
                Node(Ui.Find<TreeView>(window, "treeViewPST").Nodes[0].Nodes, "Inbox  -  2 files").Checked = true;
                Ui.Click(window, "btnConvert");
                Assert.Equal("Review", Page(window));
                Label status = Ui.Find<Label>(window, "lblPSTVersion");
                Assert.True(status.Visible);
                // Inbox holds two files of 10 bytes each: 2 files and 2 × 10 = 20 bytes.
                Assert.Equal("2 files, 20 bytes", status.Text);
            }
        }

        [Fact]
        public void ConvertWithoutALicenceIsRefused()
        {
            using (MainWindow window = Scanned(Ui.MailFolder()))
            {
                Ui.Find<TreeView>(window, "treeViewPST").Nodes[0].Checked = true;
                Ui.Click(window, "btnConvert");
                // The refusal then opens the vendor's page; Mono here cannot open a URL and says so
                // in a second box.
                var messages = Ui.Click(window, "btnConvert", "OK", "OK");
                Assert.Equal("This feature is not available in this version.", messages.First());
                // The work runs on its own thread; once the field is null again, the button has
                // gone back to Convert.
                Ui.WaitFor(() => Ui.Get(window, "workerThread") == null);
                Assert.Equal("Convert", Ui.Find<Button>(window, "btnConvert").Text);
            }
        }

        [Fact]
        public void APickedArchiveIsExtractedIntoTheSandboxAndShownAsATree()
        {
            string folder = Ui.MailFolder();
            string archive = Path.Combine(Path.GetDirectoryName(folder), "mail.zip");
            // The zip sits beside the mail folder and holds its tree, with a.eml and b.eml at its
            // root.
            ZipFile.CreateFromDirectory(folder, archive);
            using (MainWindow window = Ui.Open())
            {
                Ui.Click(window, "btnConvert");
                ((OpenFileDialog)Ui.Get(window, "openFileDialog2")).FileName = archive;
                Ui.Click(window, "btnPull", archive);
                // The source box shows the archive's folder, not the archive itself.
                Assert.Equal(Path.GetDirectoryName(archive), Ui.Find<TextBox>(window, "txtPSTPath").Text);
                Ui.Click(window, "btnConvert");
                Ui.WaitForScan(window);

                Assert.Equal("Relationship Details", Page(window));
                string sandbox = Ui.Find<TextBox>(window, "textBox1").Text + "\\mail.zip";
                // The archive is extracted under the temp output folder, in a folder named after
                // the archive.
                Assert.Equal("0123456789", File.ReadAllText(Path.GetTempPath() + "OLMConv/Output/mail.zip/Inbox/m1.eml"));
                TreeNode root = Ui.Find<TreeView>(window, "treeViewPST").Nodes[0];
                // The root node names the extraction folder and counts its two top-level files.
                Assert.Equal(sandbox + "  -  2 files", root.Text);
                Assert.Equal(new[] { "m1.eml", "m2.eml" }, Node(root.Nodes, "Inbox  -  2 files").Nodes.Cast<TreeNode>().Select(n => n.Text));

                // A sandbox location picked in a folder that holds files leaves those files alone.
                Ui.Reply(() => Ui.Call(window, "btnQuarantineLocation_Click", null, EventArgs.Empty), folder);
                // Going back and pulling again extracts into the newly picked location.
                Ui.Click(window, "btnBack", "Yes");
                Ui.Click(window, "btnPull", archive);
                Ui.Click(window, "btnConvert");
                Ui.WaitForScan(window);
                // The picked folder's own files stay in place next to the new EltaTor folder.
                Assert.True(File.Exists(Path.Combine(folder, "a.eml")));
                Assert.Equal("0123456789", File.ReadAllText(folder + "/EltaTor/mail.zip/Inbox/m1.eml"));
            }
        }

        [Fact]
        public void StopAsksAndYesEndsTheScan()
        {
            using (MainWindow window = Ui.Open())
            {
                Ui.Click(window, "btnConvert");
                Ui.Click(window, "button2", Ui.MailFolder());
                // Stop is pressed before the scan starts and confirmed with Yes, so the scan that
                // follows adds no children under the root.
                Assert.Equal(new[] { "Are you sure to cancel directory parsing ?" }, Ui.Click(window, "btnStopProcess", "Yes"));
                Ui.Click(window, "btnConvert");
                Ui.WaitForScan(window);
                Assert.Empty(Ui.Find<TreeView>(window, "treeViewPST").Nodes[0].Nodes);
                // The stop flag has been cleared again after the scan ends.
                Assert.False((bool)Ui.Get(window, "blStopScanBkg"));
            }
        }

        [Fact]
        public void OutputSetsATimestampedConvertedFolderInThePickedFolder()
        {
            string folder = Ui.MailFolder();
            using (MainWindow window = Ui.Open())
            {
                Ui.Click(window, "btnOutput", folder);
                // The folder name is Converted_ followed by six groups of digits: two, two, four,
                // two, two and two.
                Assert.Matches("^" + Regex.Escape(folder + "\\Converted_") + @"\d\d_\d\d_\d{4}_\d\d_\d\d_\d\d$", Ui.Find<TextBox>(window, "textBox1").Text);
            }
        }

        [Fact]
        public void ClosingAsksAndNoKeepsTheWindow()
        {
            using (MainWindow window = Ui.Open())
            {
                // Close asks first; answering No keeps the window shown and not disposed.
                Assert.Equal(new[] { "Are you sure you want to exit?" }, Ui.Reply(window.Close, "No"));
                Assert.True(window.Visible);
                Assert.False(window.IsDisposed);
            }
        }
    }
}
