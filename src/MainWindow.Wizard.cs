/*
 * Drives the wizard pages of the main form. The Next/Convert button advances the shared `step`
 * index after checking the page about to be shown. It also turns checked tree nodes into source
 * path lists, and on the last page either starts a `ConvertFolders` thread or asks to cancel it.
 * The Back button goes back one page after confirmation, but refuses while `workerThread` is set.
 * Entering page 3 clears the tree and starts `backgroundWorker1`, which fills the tree from the
 * source off the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace EltaTor
{
    public partial class MainWindow : System.Windows.Forms.Form
    {

        /// <summary>
        /// Disposes the designer's component container only when called from Dispose() rather than
        /// the finalizer, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// License validation runs once, when the form first loads, before the user can use any
        /// wizard page.
        /// </summary>
        private void frmOLMConverter_Load(object sender, System.EventArgs e)
        {
            licenseFileValidate();
        }

        /// <summary>
        /// Validations that fail return before `step` is incremented, so the current page stays
        /// shown. The final page always returns early as well, and only the intermediate pages
        /// reach the increment and ShowStep at the end.
        /// </summary>
        private void btnConvert_Click(object sender, System.EventArgs e)
        {
            // Index + 1 equal to 3 means the page about to be shown needs a source; an empty
            // source box shows the error and returns before the increment below, so the index
            // stays unchanged.
            if (((step + 1) == 3) && (txtPSTPath.Text.Length == 0))
            {
                // The message box receives "Error" as its text and the product name as its title,
                // and the current tab's caption is replaced first.
                tabControl.SelectedTab.Text = OLMConverter_extract_setting_32.Resource1.ExtractTableBasicDetails;
                string strCaption = "Error";
                MessageBoxButtons btnButton = MessageBoxButtons.OK;
                DialogResult dlgResult;
                dlgResult = MessageBox.Show(strCaption, strProductName, btnButton, MessageBoxIcon.Exclamation);
                return;
            }
            else if ((step + 1) == 4)
            {
                // getChecked descends every level, so a checked child under a checked parent
                // contributes two paths.
                List<string> lstMboxFiles = new List<string>();
                lstMboxFiles = getChecked(treeViewPST.Nodes);

                // With no checked node, the user stays on the current page.
                if (lstMboxFiles.Count == 0)
                {
                    string strCaption = "No files specified for conversion." + "\r\n\r\n" + "Please Select atleast one MBox source file/folder for conversion.";
                    MessageBoxButtons btnButton = MessageBoxButtons.OK;
                    DialogResult dlgResult;
                    dlgResult = MessageBox.Show(strCaption, strProductName, btnButton, MessageBoxIcon.Exclamation);
                    return;
                }

                // Clear the list and load all the checked MBox file paths
                srcMboxOnlyFiles.Clear();

                // srcMboxOnlyFiles receives the checked paths in the tree's pre-order, the order
                // getChecked produced them.
                for (int i = 0; i < lstMboxFiles.Count; i++)
                {
                    srcMboxOnlyFiles.Add(lstMboxFiles[i]);
                }


                // Clear the list and load the root path of each top-level node
                srcMboxFiles.Clear();

                // The count is of top-level nodes, checked or not, so srcMboxFiles gets exactly
                // one entry per root node.
                int intCheckedItems = treeViewPST.Nodes.Count;

                for (int i = 0; i < intCheckedItems; i++)
                {
                    // A top-level node's FullPath is just its own text, so any backslash found
                    // below comes from that text itself.
                    strSourceDirectory = treeViewPST.Nodes[i].FullPath; // Get the node's full path.

                    try
                    {
                        // For a root text of "C:\Mail\Archive", the first backslash is at position
                        // 2, and Remove(2) leaves "C:".
                        int intPosition = strSourceDirectory.IndexOf("\\");
                        if (intPosition != -1)
                        {
                            // Keep only the part before the first slash
                            strSourceDirectory = strSourceDirectory.Remove(intPosition);
                        }
                    }
                    catch
                    {
                    }

                    int intFileCount = srcMboxFiles.Add(strSourceDirectory);
                }
            }
            else if ((step + 1) >= 5)  // The final wizard page: start or cancel the conversion.
            {
                try
                {
                    // The button caption doubles as the running flag: it becomes "Cancel" only
                    // when the conversion thread is created below.
                    if (btnConvert.Text == "Cancel")
                    {
                        // The worker is paused while the question is open and resumed afterwards.
                        // Yes sets blStopScanBkg and No clears it again.
                        if (workerThread != null) workerThread.Suspend();
                        string strCaption = "Are you sure you want to cancel current operation?";
                        MessageBoxButtons btnButton = MessageBoxButtons.YesNo;
                        DialogResult dlgResult;
                        dlgResult = MessageBox.Show(strCaption, strProductName, btnButton, MessageBoxIcon.Question);

                        if (dlgResult == DialogResult.Yes) blStopScanBkg = true;
                        else blStopScanBkg = false;
                        if (workerThread != null) workerThread.Resume();
                    }
                    else
                    {
                        // First, reset the Progress Bar's Maximum to the correct number
                        progressBar2.Maximum = srcMboxFiles.Count;

                        if (srcMboxFiles.Count == 0)
                        {
                            string strCaption = "No Mbox files(s) specified for conversion.";
                            MessageBoxButtons btnButton = MessageBoxButtons.OK;
                            DialogResult dlgResult;
                            dlgResult = MessageBox.Show(strCaption, strProductName, btnButton, MessageBoxIcon.Exclamation);
                            return;
                        }

                        // A destination of only spaces counts as empty. A folder is started only
                        // in "Outlook" saving mode; any other mode ends this click with nothing
                        // started.
                        if (textBox1.Text.Trim() != String.Empty)
                        {
                            if (strSavingMode == "Outlook")
                            {
                                if (!Directory.Exists(textBox1.Text))
                                {
                                    Directory.CreateDirectory(textBox1.Text);
                                }

                                workerThread = new Thread(new ThreadStart(ConvertFolders));
                                if (workerThread != null)
                                {
                                    // The caption and Back button change before Start, so any
                                    // later click on this button takes the cancel branch.
                                    btnConvert.Text = "Cancel";
                                    btnBack.Enabled = false;
                                }

                                workerThread.Start();
                            }
                        }
                        else
                        {
                            string strCaption = "Please supply a valid PST Destination directory";
                            MessageBoxButtons btnButton = MessageBoxButtons.OK;
                            DialogResult dlgResult;
                            dlgResult = MessageBox.Show(strCaption, strProductName, btnButton, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                }
                catch (System.Exception err)
                {
                    // Any exception here, such as CreateDirectory rejecting the destination path,
                    // is shown with its full text and stack.
                    DialogResult dlgResult = MessageBox.Show(err.ToString());
                }
                return; // so don't add one to the index
            }
            // Reached only from pages before the last one, once their checks passed.
            step += 1;

            // With refresh extraction chosen and extraction possible, entering page 3 first needs
            // a destination with room for the output.
            if (chkRefreshExtraction.Checked && blCryptPossible && step == 3)
            {
                string location = textBox1.Text;

                // `step` has already been raised to 3 here, so this return leaves the index
                // advanced without calling ShowStep.
                if (location.Length == 0)
                {
                    string strCaption1 = "Please select a valid destination folder using the Open Folder button. Please note that the destination folder specified is where the MBox files will be converted to PST files. It should have adequate space to accomodate all the PST files.";
                    MessageBox.Show(strCaption1, strProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // Only the first file selected in openFileDialog2 is measured for the space check.
                string[] fileNames = openFileDialog2.FileNames;
                string strFile = fileNames[0];
                string filename = string.Empty;

                // The name after the last backslash is kept, so "D:\in\box.zip" gives "box.zip".
                int indexSlash = strFile.ToString().LastIndexOf('\\');
                if (indexSlash != -1)
                {
                    filename = strFile.ToString().Substring(indexSlash + 1);
                }
                long fileSize = 0;
                try
                {
                    FileInfo fi = new FileInfo(strFile);
                    fileSize = fi.Length;
                    if (fileSize > 0)
                    {
                        // The required space is four times the source size; a 500 MB source needs
                        // at least 2000 MB free on the destination drive.
                        fileSize *= 4;
                        // The location's root is taken as the drive, such as "C:\" or "/"; a
                        // relative location has no root, and GetDriveFreeSpace then finds no drive.
                        string driveToCheck = Path.GetPathRoot(location);
                        long availableFreeSpace = GetDriveFreeSpace(driveToCheck);
                        // Too little space ends the click before ShowStep, so the tree is left
                        // untouched.
                        if (availableFreeSpace < fileSize)
                        {
                            string strCaption2 = "There is not enough space in the destination folder to store the PST file results." + "\n\n" + "Please make the enough space and click on Next button to continue Mbox to PST file conversion.";
                            MessageBox.Show(strCaption2, strProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
                catch { }
                // Same page-3 reset as the plain path below, except that the path label is also
                // brought in front of overlapping controls.
                ShowStep(step);
                blSandboxCreated = false;
                if (rootNode != null) rootNode.Nodes.Clear();
                if (treeViewPST != null) treeViewPST.Nodes.Clear();
                lblPSTPath.Visible = true;
                btnStopProcess.Visible = true;
                lblPSTPath.BringToFront();
                // RunWorkerAsync raises DoWork on a pool thread, which calls ScanDrives and then
                // ExtractOrScanSource.
                backgroundWorker1.RunWorkerAsync();
            }
            else
            {
                // Display specified tabpage.
                ShowStep(step);

                // Every entry to page 3 resets the sandbox flag, empties the tree and rescans, so
                // returning to page 3 rebuilds the tree from scratch.
                if (step == 3)
                {
                    blSandboxCreated = false;
                    if (rootNode != null) rootNode.Nodes.Clear();
                    if (treeViewPST != null) treeViewPST.Nodes.Clear();
                    lblPSTPath.Visible = true;
                    btnStopProcess.Visible = true;
                    backgroundWorker1.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Once a conversion thread has been created, Back shows only a notice; the thread is
        /// paused while the notice is open. Otherwise the user must confirm before the previous
        /// page is shown.
        /// </summary>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            if (workerThread != null)
            {
                if (workerThread != null)
                {
                    // IsAlive guards both calls because Suspend and Resume throw
                    // ThreadStateException on a thread that is not running.
                    if (workerThread.IsAlive) workerThread.Suspend();
                }
                string strCaption = "Please cancel the current operation to continue. ";
                MessageBoxButtons btnButton = MessageBoxButtons.OK;
                DialogResult dlgResult;
                dlgResult = MessageBox.Show(strCaption, strProductName, btnButton, MessageBoxIcon.Exclamation);

                if (workerThread != null)
                {
                    if (workerThread.IsAlive) workerThread.Resume();
                }
            }
            else
            {
                string strCaption = "Are you sure you want to return to wizard page?";
                MessageBoxButtons btnButton = MessageBoxButtons.YesNo;
                DialogResult dlgResult;
                dlgResult = MessageBox.Show(strCaption, strProductName, btnButton, MessageBoxIcon.Question);

                if (dlgResult == DialogResult.Yes)
                {
                    --step;
                    ShowStep(step);
                }
            }
        }

        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Opens the product web page with the shell's default handler for the address.
            Process pr = Process.Start(new ProcessStartInfo("https://www.converter-vendor.example/mbox-converter.html"));
        }

        /// <summary>
        /// Adds the current PC and the user profile location into the TreeView datastructure.
        /// </summary>
        /// 
        private void GetMachineDataSources()
        {
            // NOTE: The TreeView control can be updated only from the same thread the control is created. That's why we have to use Invoke and
            //       InvokeRequired

            // Add the current PC to the tree
            rootNode = new TreeNode(Environment.MachineName, 0, 0);

            // The source node uses image 2 and keeps the source path in both Tag and Text;
            // getChecked later joins these Tags into paths. Its "MBox File(s)" child is created
            // without a Tag.
            TreeNode tnDataSource = new TreeNode(txtPSTPath.Text, 2, 2);
            tnDataSource.Tag = txtPSTPath.Text;
            tnDataSource.Text = txtPSTPath.Text;
            tnDataSource.Nodes.Add("MBox File(s)");
            // Add the dataSource file into the current PC
            rootNode.Nodes.Add(tnDataSource);
            // Display the treeview with the freshly updated PC node
            Invoke(new System.Windows.Forms.MethodInvoker(this.ExpandRootNode));
        }

        /// <summary>
        /// For each checked node, in depth-first pre-order, joins the Tags from the top ancestor
        /// down to the node with backslashes. For example, parent Tag "C:\Mail" and child Tag
        /// "Inbox.mbox" give "C:\Mail\Inbox.mbox". A null collection yields an empty list, and each
        /// node on a checked path needs a non-null Tag.
        /// </summary>
        List<String> getChecked(TreeNodeCollection nodes)
        {
            List<String> checkedNodes = new List<String>();
            if (nodes != null)
            {
                foreach (TreeNode aNode in nodes)
                {
                    if (aNode.Checked == true)
                    {
                        // Collect the tags of the node and all its parents.
                        List<String> nodePath = new List<String>();
                        nodePath.Add(aNode.Tag.ToString());
                        TreeNode dad = aNode.Parent;
                        while (dad != null)
                        {
                            nodePath.Add(dad.Tag.ToString());
                            dad = dad.Parent;
                        }
                        string fullPath = String.Empty;
                        // nodePath was filled from the node up to its ancestors, so reading it
                        // backwards puts the top ancestor first; no separator follows the last
                        // element.
                        for (int i = nodePath.Count - 1; i >= 0; i--)
                        {
                            string str = nodePath[i];
                            fullPath += str;
                            if (i != 0) fullPath += "\\";
                        }
                        checkedNodes.Add(fullPath);
                    }
                    // Children are searched whether or not their parent is checked.
                    checkedNodes.AddRange(getChecked(aNode.Nodes));
                }
            }
            return checkedNodes;
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The worker's result is not set, so completion handlers receive no value from this
            // scan.
            bool success = ScanDrives();
        }

        /// <summary>
        /// Extracts the chosen archives or scans the chosen folder into the tree.
        /// </summary>
        private bool ScanDrives()
        {
            // The background worker is passed as the sender and null as the event arguments; the
            // method then reports true regardless of the outcome.
            ExtractOrScanSource(backgroundWorker1, null);
            return true;
        }

    } // end of class MainWindow

} // end of namespace EltaTor
