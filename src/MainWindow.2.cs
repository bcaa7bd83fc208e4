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

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container when disposing explicitly, then lets the
            // base form dispose the rest.
            if (disposing && (c71d2899c8a64af023401b2ea1ec46834 != null))
            {
                c71d2899c8a64af023401b2ea1ec46834.Dispose();
            }
            base.Dispose(disposing);
        }



        private void frmOLMConverter_Load(object sender, System.EventArgs e)
        {
        }

        private void btnNext_Click(object sender, System.EventArgs e)
        {
            // Index + 1 equal to 3 means the page about to be shown needs a source; an empty
            // source box keeps the index unchanged because the increment below is still reached
            // only in the other branches.
            if (((ce45ec5b9668ad4fb0ca124730cff842c + 1) == 3) && (c33dfb085f9e54785baa1adfcd799c7f1.Text.Length == 0))
            {
                c015dc911db56e324fd4d60d4a4c066a2.SelectedTab.Text = "&Results";
                string strCaption = "Error";
                MessageBoxButtons btnButton = MessageBoxButtons.OK;
                DialogResult dlgResult;
                dlgResult = MessageBox.Show(strCaption, c9d8f53610db71dcbf027a82d02d7b5a4, btnButton, MessageBoxIcon.Exclamation);
            }
            else if ((ce45ec5b9668ad4fb0ca124730cff842c + 1) == 4)
            {
                List<string> lstMboxFiles = new List<string>();
                lstMboxFiles = getChecked(c3f28180904db751a7c87ae16437af405.Nodes);

                if (lstMboxFiles.Count == 0)
                {
                    string strCaption = "No files specified for conversion." + "\r\n\r\n" + "Please Select atleast one MBox source file/folder for conversion.";
                    MessageBoxButtons btnButton = MessageBoxButtons.OK;
                    DialogResult dlgResult;
                    dlgResult = MessageBox.Show(strCaption, c9d8f53610db71dcbf027a82d02d7b5a4, btnButton, MessageBoxIcon.Exclamation);
                    return;
                }

                // Clear the list and load all the checked MBox file paths
                srcMboxOnlyFiles.Clear();

                for (int i = 0; i < lstMboxFiles.Count; i++)
                {
                    srcMboxOnlyFiles.Add(lstMboxFiles[i]);
                }


                // Clear the list and load the root path of each top-level node
                srcMboxFiles.Clear();

                // Only top-level nodes are visited; each contributes its root path whether or not
                // it is checked.
                int intCheckedItems = c3f28180904db751a7c87ae16437af405.Nodes.Count;

                for (int i = 0; i < intCheckedItems; i++)
                {
                    strSourceDirectory = c3f28180904db751a7c87ae16437af405.Nodes[i].FullPath; // Get the node's full path.

                    try
                    {
                        // FullPath joins node texts with a backslash, so cutting at the first one
                        // keeps the top-level node's text.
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
            else if ((ce45ec5b9668ad4fb0ca124730cff842c + 1) >= 5)  // The final wizard page: start or cancel the conversion.
            {
                try
                {
                    // Typing "Cancel" into the button text is the signal that a conversion thread
                    // is running; this branch depends on that exact label set when the thread
                    // starts.
                    if (c7829dd4bbeed7bef58b699f2d9dee622.Text == "Cancel")
                    {
                        // The worker is paused while the confirmation box is open so it makes no
                        // progress during the question, and resumed afterwards whatever the
                        // answer.
                        if (c3f1dc737e1d3168b3b4a8c61b34c6aa7 != null) c3f1dc737e1d3168b3b4a8c61b34c6aa7.Suspend();
                        string strCaption = "Are you sure you want to cancel current operation?";
                        MessageBoxButtons btnButton = MessageBoxButtons.YesNo;
                        DialogResult dlgResult;
                        dlgResult = MessageBox.Show(strCaption, c9d8f53610db71dcbf027a82d02d7b5a4, btnButton, MessageBoxIcon.Question);

                        // The worker thread is expected to poll this flag; Yes requests a stop, No
                        // clears any earlier request.
                        if (dlgResult == DialogResult.Yes) c9131459dd47ccfb91357cd078f389dcc = true;
                        else c9131459dd47ccfb91357cd078f389dcc = false;
                        if (c3f1dc737e1d3168b3b4a8c61b34c6aa7 != null) c3f1dc737e1d3168b3b4a8c61b34c6aa7.Resume();
                    }
                    else
                    {
                        // First, reset the Progress Bar's Maximum to the correct number
                        c42816b08a916abd3bf4180971081a242.Maximum = srcMboxFiles.Count;

                        if (srcMboxFiles.Count == 0)
                        {
                            string strCaption = "No Mbox files(s) specified for conversion.";
                            MessageBoxButtons btnButton = MessageBoxButtons.OK;
                            DialogResult dlgResult;
                            dlgResult = MessageBox.Show(strCaption, c9d8f53610db71dcbf027a82d02d7b5a4, btnButton, MessageBoxIcon.Exclamation);
                            return;
                        }

                        // A blank destination is rejected; a destination that does not exist yet
                        // is created before the thread starts.
                        if (c10aa8e225711a711245909ec511545e5.Text.Trim() != String.Empty)
                        {
                            // The conversion thread starts only when this mode equals "Outlook";
                            // other values leave the page as it is without a message.
                            if (cec185150413a793640ad8d00e138cf66 == "Outlook")
                            {
                                if (!Directory.Exists(c10aa8e225711a711245909ec511545e5.Text))
                                {
                                    DirectoryInfo diNewDir = Directory.CreateDirectory(c10aa8e225711a711245909ec511545e5.Text);
                                }

                                c3f1dc737e1d3168b3b4a8c61b34c6aa7 = new Thread(new ThreadStart(PerformOperation));
                                if (c3f1dc737e1d3168b3b4a8c61b34c6aa7 != null)
                                {
                                    c7829dd4bbeed7bef58b699f2d9dee622.Text = "Cancel";
                                    c52b55536a75eae3a722fa4adfd7622ae.Enabled = false;
                                }

                                c3f1dc737e1d3168b3b4a8c61b34c6aa7.Start();
                            }
                        }
                        else
                        {
                            string strCaption = "Please supply a valid PST Destination directory";
                            MessageBoxButtons btnButton = MessageBoxButtons.OK;
                            DialogResult dlgResult;
                            dlgResult = MessageBox.Show(strCaption, c9d8f53610db71dcbf027a82d02d7b5a4, btnButton, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                }
                catch (System.Exception err)
                {
                    // Any exception while starting or cancelling is shown in full rather than
                    // closing the wizard.
                    DialogResult dlgResult = MessageBox.Show(err.ToString());
                }
                // Returning here keeps the page index from advancing past the final page, so
                // repeated clicks start or cancel the conversion instead of moving on.
                return; // so don't add one to the index
            }
            // The page index advances before the checks below, so the value 3 here means the page
            // just reached, while the branches above test index + 1 before the advance.
            ce45ec5b9668ad4fb0ca124730cff842c += 1;

            // On the scanning page with this option chosen, the destination drive is checked for
            // space before the background scan starts; otherwise the tab is simply shown.
            if (c45e9c574ec5d8f16f6b923a56dcd318b.Checked && c67158ffa2bb467f218b75eaad7b98d28 && ce45ec5b9668ad4fb0ca124730cff842c == 3)
            {
                string location = c19e07504a1b95f85bf592f1231a57072.Text;

                if (location.Length == 0)
                {
                    string strCaption1 = "Please select a valid destination folder using the Open Folder button. Please note that the destination folder specified is where the MBox files will be converted to PST files. It should have adequate space to accomodate all the PST files.";
                    DialogResult dlgResult = MessageBox.Show(strCaption1, c9d8f53610db71dcbf027a82d02d7b5a4, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // Only the first selected file is sized, so with several files the estimate covers
                // that one file alone.
                string[] fileNames = c6df30824ae2e74c5ec8ff74d7a62f6ca.FileNames;
                string strFile = fileNames[0];
                string filename = string.Empty;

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
                        // The destination needs room for four times the source size; for example a
                        // 500 MB source requires 2000 MB free.
                        fileSize *= 4;
                        // The first three characters are taken as the drive root, such as "C:\"; a
                        // shorter location throws, and the empty catch below then lets the wizard
                        // continue without the space check.
                        string driveToCheck = location.Substring(0, 3);
                        long availableFreeSpace = GetAvailableDriveSpace(driveToCheck);
                        if (availableFreeSpace < fileSize)
                        {
                            string strCaption2 = "There is not enough space in the destination folder to store the PST file results." + "\n\n" + "Please make the enough space and click on Next button to continue Mbox to PST file conversion.";
                            DialogResult dlgResult2 = MessageBox.Show(strCaption2, c9d8f53610db71dcbf027a82d02d7b5a4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
                catch { }
                // Both trees are cleared before the scan repopulates them, so nodes from an
                // earlier pass are not duplicated.
                ca0ff09cb91be04e1e783bdc6b6c4aae0 = false;
                if (c869447188fff37568e361edb7f7918d5 != null) c869447188fff37568e361edb7f7918d5.Nodes.Clear();
                if (c3f28180904db751a7c87ae16437af405 != null) c3f28180904db751a7c87ae16437af405.Nodes.Clear();
                cfa052389d8298b090ae1dd2cc4e8a7df.Visible = true;
                c4b8647d3f9b29cefa21d61df82ba5c2e.Visible = true;
                cfa052389d8298b090ae1dd2cc4e8a7df.BringToFront();
                // RunWorkerAsync throws if the worker is still busy, so this runs only once a
                // previous scan has finished.
                c367041dab44dbca354f03d9e6ea7b943.RunWorkerAsync();
            }
            else
            {
                // Display specified tabpage.
                SelectTabPages(ce45ec5b9668ad4fb0ca124730cff842c);

                if (ce45ec5b9668ad4fb0ca124730cff842c == 3)
                {
                    ca0ff09cb91be04e1e783bdc6b6c4aae0 = false;
                    if (c869447188fff37568e361edb7f7918d5 != null) c869447188fff37568e361edb7f7918d5.Nodes.Clear();
                    if (c3f28180904db751a7c87ae16437af405 != null) c3f28180904db751a7c87ae16437af405.Nodes.Clear();
                    cfa052389d8298b090ae1dd2cc4e8a7df.Visible = true;
                    c4b8647d3f9b29cefa21d61df82ba5c2e.Visible = true;
                    c367041dab44dbca354f03d9e6ea7b943.RunWorkerAsync();
                }
            }
        }

        private void btnBack_Click(object sender, System.EventArgs e)
        {
            // While a conversion thread exists, going back is refused; the thread is paused during
            // the message and resumed after it.
            if (c3f1dc737e1d3168b3b4a8c61b34c6aa7 != null)
            {
                if (c3f1dc737e1d3168b3b4a8c61b34c6aa7 != null)
                {
                    if (c3f1dc737e1d3168b3b4a8c61b34c6aa7.IsAlive) c3f1dc737e1d3168b3b4a8c61b34c6aa7.Suspend();
                }
                string strCaption = "Please cancel the current operation to continue. ";
                MessageBoxButtons btnButton = MessageBoxButtons.OK;
                DialogResult dlgResult;
                dlgResult = MessageBox.Show(strCaption, c9d8f53610db71dcbf027a82d02d7b5a4, btnButton, MessageBoxIcon.Exclamation);

                if (c3f1dc737e1d3168b3b4a8c61b34c6aa7 != null)
                {
                    if (c3f1dc737e1d3168b3b4a8c61b34c6aa7.IsAlive) c3f1dc737e1d3168b3b4a8c61b34c6aa7.Resume();
                }
            }
            else
            {
                string strCaption = "Are you sure you want to return to wizard page?";
                MessageBoxButtons btnButton = MessageBoxButtons.YesNo;
                DialogResult dlgResult;
                dlgResult = MessageBox.Show(strCaption, c9d8f53610db71dcbf027a82d02d7b5a4, btnButton, MessageBoxIcon.Question);

                if (dlgResult == DialogResult.Yes)
                {
                    // The index moves back one page only after the user confirms.
                    --ce45ec5b9668ad4fb0ca124730cff842c;
                    SelectTabPages(ce45ec5b9668ad4fb0ca124730cff842c);
                }
            }
        }

        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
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
            c869447188fff37568e361edb7f7918d5 = new TreeNode(Environment.MachineName, 0, 0);

            // The tag holds the source path text; getChecked joins tags of a node and its parents
            // to rebuild a full path.
            TreeNode tnDataSource = new TreeNode(c33dfb085f9e54785baa1adfcd799c7f1.Text, 2, 2);
            tnDataSource.Tag = c33dfb085f9e54785baa1adfcd799c7f1.Text;
            tnDataSource.Text = c33dfb085f9e54785baa1adfcd799c7f1.Text;
            // A placeholder child is added so the node can be expanded before its files are
            // listed.
            tnDataSource.Nodes.Add("MBox File(s)");
            // Add the dataSource file into the current PC
            int nodeCount = c869447188fff37568e361edb7f7918d5.Nodes.Add(tnDataSource);
            // Display the treeview with the freshly updated PC node
            object oResp = Invoke(new System.Windows.Forms.MethodInvoker(this.expandTVgetSourceFiles));
        }

        /// <summary>
        /// Walks the tree depth first and returns, for every checked node at any level, its
        /// ancestors' tags joined by backslashes from root to node; an empty or null collection
        /// gives an empty list.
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
                        // Every checked node and each of its ancestors must carry a non-null Tag,
                        // or ToString throws here.
                        nodePath.Add(aNode.Tag.ToString());
                        TreeNode dad = aNode.Parent;
                        while (dad != null)
                        {
                            nodePath.Add(dad.Tag.ToString());
                            dad = dad.Parent;
                        }
                        string fullPath = String.Empty;
                        for (int i = nodePath.Count - 1; i >= 0; i--)
                        {
                            string str = nodePath[i];
                            fullPath += str;
                            if (i != 0) fullPath += "\\";
                        }
                        checkedNodes.Add(fullPath);
                    }
                    // Children are searched even when the parent is unchecked, so a checked file
                    // under an unchecked folder is still found.
                    checkedNodes.AddRange(getChecked(aNode.Nodes));
                }
            }
            return checkedNodes;
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs the drive scan off the UI thread; its result is not passed on to the completion
            // event.
            bool success = ScanDrives();
        }

    } // end of class MainWindow

} // end of namespace EltaTor
