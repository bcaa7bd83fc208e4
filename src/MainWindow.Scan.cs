/*
 * Builds a tree view of a source folder on a background worker, after optionally extracting the
 * chosen archives into a sandbox folder. The folder or archives are chosen in btnPull_Click or
 * button2_Click, and ExtractOrScanSource then either extracts each archive and scans its folder or
 * scans the chosen folder directly. FillTree adds a root node and walks the folder through
 * ScanForFiles, which calls AddNode for each entry. AddNode hands each node to Add1 on the UI
 * thread, and Add1 returns the new node through the shared newNode field, so every add has to be
 * read back at once and in order. blStopScanBkg, objArchiveFile and workerThread let
 * btnStopProcess_Click and the closing handler reach the running scan, and FillTreeFerme ends the
 * scan on the UI thread.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using SevenZipExtractor;
using SharpCompress;
using SharpCompress.Common;
using SharpCompress.Readers;


namespace EltaTor
{
    public partial class MainWindow : Form
    {
        // Just a simple MessageBox that has it's parent set to a "fake" window that is AlwaysOnTop
        public static class TopMostMessageBox
        {
            public static DialogResult Show(string message)
            {
                // Uses an empty title and a single OK button.
                return Show(message, string.Empty, MessageBoxButtons.OK);
            }

            public static DialogResult Show(string message, string title)
            {
                return Show(message, title, MessageBoxButtons.OK);
            }

            public static DialogResult Show(string message, string title, MessageBoxButtons buttons)
            {
                // A new helper form is created on each call and disposed once the box closes, so
                // no window is kept between calls.
                Form topmostForm = new Form();

                // Our form is 1 pixel by 1 pixel, putting it outside the visible screen area
                topmostForm.Size = new System.Drawing.Size(1, 1);
                // Manual positioning is needed for the Location set below to be used instead of
                // the default placement.
                topmostForm.StartPosition = FormStartPosition.Manual;
                System.Drawing.Rectangle rect = SystemInformation.VirtualScreen;
                // The position is taken from the bounds of the virtual screen, which spans all
                // monitors, pushed 10 pixels past its edges.
                topmostForm.Location = new System.Drawing.Point(rect.Bottom + 10, rect.Right + 10);
                // The form has to be shown before it can take focus or own the message box.
                topmostForm.Show();

                // Forcing the focus on our tiny invisible window, and turning it AlwaysOnTop
                // Now, our message box lives as a child of an AlwaysOnTop window.
                topmostForm.Focus();
                topmostForm.BringToFront();
                topmostForm.TopMost = true;

                // Show our MessageBox, being a child of a topmost window, it will also be a topmost window.
                DialogResult result = MessageBox.Show(topmostForm, message, title, buttons);

                // Clean up.
                topmostForm.Dispose();

                // The result is the button the user pressed in the box.
                return result;
            }

        } // End Class

        /// <summary>
        /// Closing is refused while workerThread is non-null: the scanner is suspended only for the
        /// warning box and resumed afterwards, so the scan carries on and the user has to cancel it
        /// first.
        /// </summary>
        private void frmMainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any exception here is swallowed, so the form closes or stays open according to
            // whatever e.Cancel holds at that moment (false unless set below).
            try
            {
                if (workerThread != null)
                {
                    if (workerThread != null)
                    {
                        workerThread.Suspend();
                    }

                    string strMessage = global::EltaTor.Resources.Strings.MsgBoxProgressRunning;
                    MessageBoxButtons MsgButton = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(strMessage, strProductName, MsgButton, MessageBoxIcon.Warning);
                    if (workerThread != null)
                        workerThread.Resume();
                    // Cancel is set only after Resume, so the window stays open while the
                    // suspended scan carries on.
                    e.Cancel = true;
                }
                else
                {
                    string strMessage = global::EltaTor.Resources.Strings.MsgBoxConfirmExiting;
                    MessageBoxButtons MsgButton = MessageBoxButtons.YesNo;
                    DialogResult result = MessageBox.Show(strMessage, strProductName, MsgButton, MessageBoxIcon.Question);

                    if (result == DialogResult.Yes)
                    {
                        // GetTempPath ends with a separator, so appending the name gives a folder
                        // called OLMConv directly inside the user's temp directory.
                        string strFolder = System.IO.Path.GetTempPath();
                        strFolder += @"OLMConv";

                        try
                        {
                            if (Directory.Exists(strFolder))
                            {
                                // The recursive delete removes the whole folder, and any failure,
                                // such as a locked file, is ignored so exiting still goes ahead.
                                Directory.Delete(strFolder, true);
                            }
                        }
                        catch
                        {

                        }
                        
                        // Killing the process ends it at once instead of letting the form close
                        // normally, so any running thread ends with it.
                        Process.GetCurrentProcess().Kill();
                    }
                    else
                    {
                        // Answering No cancels the close and keeps the window open.
                        e.Cancel = true;
                    }
                }
            }
            catch
            {
            }
        }

        private void rbButRarMac_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        private void rbButExchange_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rbButOutlook_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(@Application.StartupPath + @"\OLMRepairAbout.exe") == true)
            {
                // The about program gets strApplicationPath as its command line.
                Process objProcess = Process.Start(@Application.StartupPath + @"\OLMRepairAbout.exe", strApplicationPath);
                // WaitForExit blocks the UI thread until the about program ends; only then are the
                // licence check and the default save path run again.
                objProcess.WaitForExit();
                bool bResultKQL = licenseFileValidate();
                SetDefaultSavePath();
            }
        }

        private void btnFeedback_Click(object sender, EventArgs e)
        {
            // strWebSite is passed to Process.Start, and the returned Process is not used.
            Process objProcess = Process.Start(new ProcessStartInfo(strWebSite));
        }

        /// <summary>
        /// Runs on the UI thread through treeViewPST.Invoke. The result is handed back in the newNode
        /// field, not returned, so callers must read newNode right after the call and before any
        /// other Add1.
        /// </summary>
        public void Add1(TreeNode treeNodes, string strSource, int iImage, int yImage)
        {
            // The status label shows the full path, before the source prefix is stripped below.
            lblPSTPath.Text = strSource + @" / Scanning directory, please wait...";
            // Replace strips every "source\" prefix. With source C:\Data, "C:\Data\Inbox" becomes
            // "Inbox", while FillTree's root text "C:\Data  -  3 files" has no backslash after the
            // source and stays as it is.
            strSource = strSource.Replace(strSourceDirectory + @"\", @"");

            // Image 0 asks for a new root. Only FillTree passes 0, since AddNode's images are 2 to
            // 21, so each FillTree call adds another root and selects the first root.
            if (treeViewPST.Nodes.Count == 0 || iImage == 0)
            {
                // Key and text are both strSource; AddNode's ContainsKey lookup relies on that
                // key.
                newNode = treeViewPST.Nodes.Add(strSource, strSource, iImage, yImage);
                treeViewPST.SelectedNode = treeViewPST.Nodes[0];
                treeViewPST.Focus();
            }
            else
            {
                // treeNodes can be null only on the root path above, where it is not used.
                newNode = treeNodes.Nodes.Add(strSource, strSource, iImage, yImage);
            }
            // The whole tree is expanded again after every single add.
            treeViewPST.ExpandAll();
        }

        //
        // Scan directory code
        private void ScanForFiles(string strDirectory, TreeNode tCurrentNode)
        {
            // Every exception is swallowed, so a folder that can't be read leaves a partial tree
            // with no message.
            try
            {
                string strAdd = string.Empty;

                // Only the top level is listed here; subfolders are handled by the recursion
                // below.
                string[] strFiles = Directory.GetFiles(strDirectory, "*.*", SearchOption.TopDirectoryOnly);
                int nFiles = strFiles.Length;

                for (int iFiles = 0; iFiles < nFiles; iFiles++)
                {
                    // The stop flag is checked before each file, so a stop request ends the loop
                    // between two files.
                    if (blStopScanBkg == true)
                    {
                        break;
                    }

                    strAdd = strFiles[iFiles];

                    string strFile = string.Empty;
                    // The file name is taken after the last separator; a path with no separator
                    // gives an empty name.
                    int iPosition = strAdd.ToString().LastIndexOf(Path.DirectorySeparatorChar);

                    if (iPosition != -1)
                    {
                        strFile = strAdd.ToString().Substring(iPosition + 1);
                    }

                    // Files pass false, which gives them image 21 whatever their name.
                    AddNode(strFile, tCurrentNode, false);
                    // newNode must be read straight after AddNode, because the next Add1 call
                    // overwrites it.
                    TreeNode tTemp = newNode;
                    tTemp.Tag = strFile;
                }

                // Subfolders are walked only in directory mode; files at this level were added
                // either way.
                if (blSourceIsDirectory == true)
                {
                    strAdd = string.Empty;
                    string[] directories = Directory.GetDirectories(strDirectory, "*.*", SearchOption.TopDirectoryOnly);

                    // Read subdirectories in directory.
                    for (var iii = 0; iii < directories.Length; iii++)
                    {
                        if (blStopScanBkg == true)
                        {
                            break;
                        }

                        strAdd = directories[iii];

                        string strSubDirectoryName = string.Empty;
                        int iPosition = strAdd.ToString().LastIndexOf(Path.DirectorySeparatorChar);
                        if (iPosition != -1)
                        {
                            strSubDirectoryName = strAdd.ToString().Substring(iPosition + 1);
                        }

                        // Counts files in the whole subtree only to tell empty folder trees from
                        // non-empty ones; the count shown on the node covers the top level only.
                        // A subtree that can't be read in full is still scanned, and the folders
                        // after it are too.
                        string[] aSubFiles = null;
                        try
                        {
                            aSubFiles = Directory.GetFiles(strAdd, "*.*", SearchOption.AllDirectories);
                        }
                        catch
                        {
                        }

                        // A subtree that couldn't be listed (null) is treated like a non-empty one
                        // and scanned. Only an empty subtree takes the else branch.
                        if (aSubFiles == null || aSubFiles.Length > 0)
                        {

                            bool bResult = true;
                            if (bResult == true)
                            {
                                TreeNode tCNode = null;

                                if (strSubDirectoryName.IndexOf("|", 0) == -1)
                                {
                                    int iFiles = 0;
                                    try
                                    {
                                        string[] strSubFiles = Directory.GetFiles(strAdd, "*.*", SearchOption.TopDirectoryOnly);
                                        iFiles = strSubFiles.Length;
                                    }
                                    catch
                                    {

                                    }

                                    // Folders get a label with a count, e.g. "Mail  -  12 files",
                                    // and pass true so their image comes from the name match in
                                    // AddNode. The count stays 0 if the listing fails.
                                    AddNode(strSubDirectoryName + @"  -  " + iFiles + @" files", tCurrentNode, true);
                                    tCNode = newNode;
                                    // Tag holds the bare folder name, while the node's text and
                                    // key include the file count.
                                    tCNode.Tag = strSubDirectoryName;
                                }

                                tCNode = newNode;
                                // Depth-first: the whole subtree is added under its node before
                                // the next sibling folder is read.
                                ScanForFiles(strAdd, tCNode);

                            }


                        }
                        else
                        {
                            // A folder whose subtree holds no files gets a plain label with no
                            // count, and it is not walked.
                            AddNode(strSubDirectoryName, tCurrentNode, true);
                            TreeNode newTNode = newNode;
                            newTNode.Tag = strSubDirectoryName;
                        }
                    }
                }
            }
            catch
            {

            }
       }

        /// <summary>
        /// Splits the text on '/' into segments and creates or reuses one node per level. For
        /// "a/b/c", "a" goes under tCurrentNode, then the call repeats with "b/c" under a's node,
        /// and so on.
        /// </summary>
        private void AddNode(string strDirectoryOrFiles, TreeNode tCurrentNode, bool blCryptPossible2)
        {
            try
            {
                bool blMore = true;

                while (blMore == true)
                {
                    string strData = "";
                    // Only forward slashes split the text; backslashes stay part of the name.
                    int iLoc = strDirectoryOrFiles.IndexOf('/', 0);

                    if (iLoc != -1)
                    {
                        blMore = true;
                        strData = strDirectoryOrFiles.Substring(0, iLoc);
                    }
                    else
                    {
                        blMore = false;
                        strData = strDirectoryOrFiles;
                    }

                    // Image 6 is used when no name rule below matches.
                    int iImage = 6;

                    // Each rule tests the segment lowercased and trimmed, and the first match
                    // wins. "Junk inbox" gets 3, not 8, because the inbox rule comes first.
                    if (strData.ToLower().Trim().Contains("inbox") || strData.ToLower().Trim().Contains("courrier arrivï¿½") || strData.ToLower().Trim().Contains("correo entrada") || strData.ToLower().Trim().Contains("box in arrivo"))
                    {
                        iImage = 3;
                    }
                    else if (strData.ToLower().Trim().Contains("drafts") || strData.ToLower().Trim().Contains("corrispondenza in uscita"))
                    {
                        iImage = 2;
                    }
                    else if (strData.ToLower().Trim().Contains("sent mail"))
                    {
                        iImage = 4;
                    }
                    else if (strData.ToLower().Trim().Contains("outbox"))
                    {
                        iImage = 5;
                    }
                    else if (strData.ToLower().Trim().Contains("junk"))
                    {
                        iImage = 8;
                    }
                    else if (strData.ToLower().Trim().Contains("contacts"))
                    {
                        iImage = 17;
                    }
                    else if (strData.ToLower().Trim().Contains("calendar"))
                    {
                        iImage = 13;
                    }
                    else if (strData.ToLower().Trim().Contains("deleted items"))
                    {
                        iImage = 18;
                    }

                    // Files always end up with image 21, which overrides any name match above.
                    if (blCryptPossible2 == false) iImage = 21; // invalid

                    TreeNode tCNode = null;

                    // An existing child with the same key is reused, so duplicate names under one
                    // parent share a single node.
                    if (tCurrentNode.Nodes.ContainsKey(strData) == false)
                    {
                        // Invoke runs Add1 on the UI thread and waits for it to finish, so newNode
                        // is already set when the next line reads it.
                        treeViewPST.Invoke(new Add(Add1), tCurrentNode, strData, iImage, iImage);
                        tCNode = newNode;
                    }
                    else
                    {
                        tCNode = tCurrentNode.Nodes[strData];
                    }

                    if (blMore == true)
                    {
                        // The first segment and its slash are removed: "a/b" with iLoc 1 becomes
                        // "b".
                        strDirectoryOrFiles = strDirectoryOrFiles.Remove(0, iLoc + 1);

                        if (strDirectoryOrFiles.Length > 0)
                        {
                            AddNode(strDirectoryOrFiles, tCNode, blCryptPossible2);
                            // The recursive call has handled the rest of the path, so the loop
                            // must not run again.
                            return;
                        }
                        else
                        {
                            // A trailing slash, as in "a/", leaves an empty rest, which ends the
                            // loop after "a".
                            blMore = false;
                        }
                    }
                }
            }
            catch
            {

            }
        }

        public void FillTree()
        {
            try
            {
                // Nothing is scanned unless the source is a directory; ExtractOrScanSource sets
                // the flag before each call.
                if (blSourceIsDirectory == true)
                {
                    // The scanned-file counter is reset for each new root.
                    iScannedFiles = 0;

                    int iFiles = 0;
                    try 
                    {
                        string[] strFiles = Directory.GetFiles(strSourceDirectory, "*.*", SearchOption.TopDirectoryOnly);
                        iFiles = strFiles.Length;
                    }
                    catch
                    {
                    }

                    // A null parent and image 0 make Add1 add a new root, e.g. "C:\Data  -  3
                    // files". The count stays 0 if the folder can't be listed.
                    treeViewPST.Invoke(new Add(Add1), null, strSourceDirectory + @"  -  " + iFiles + @" files", 0, 0);

                    TreeNode tCurrentNode = newNode;
                    // The root's Tag keeps the full source path, while its key is the labelled
                    // text.
                    tCurrentNode.Tag = strSourceDirectory;

                    // The scan starts from txtPSTPath.Text, not strSourceDirectory; the callers
                    // keep the two in step before calling FillTree.
                    ScanForFiles(txtPSTPath.Text, tCurrentNode);

                    // FillTreeFerme passes itself to the UI thread when it is called from the
                    // worker.
                    FillTreeFerme();
                }

            }
            catch (Exception)
            {
            }
        }

        private void FillTreeFerme()
        {
            try
            {
                // When called from the worker, the method calls itself again through the
                // synchronous Invoke below, so the UI changes run only on the UI thread.
                if (this.treeViewPST.InvokeRequired == false)
                {
                    btnStopProcess.Visible = false;
                    // The stop flag is cleared so the next scan isn't ended at once.
                    blStopScanBkg = false;
                    lblPSTPath.Visible = false;
                    // Sort orders nodes by their text, so "Mail  -  12 files" sorts by the folder
                    // name in front.
                    treeViewPST.Sort();

                    if (this.treeViewPST.Nodes.Count > 0)
                    {
                        // strSelectedNode is the first root's FullPath, or the source directory
                        // when the tree came out empty.
                        strSelectedNode = treeViewPST.Nodes[0].FullPath;
                        treeViewPST.ExpandAll();
                        treeViewPST.SelectedNode = this.treeViewPST.Nodes[0];
                        treeViewPST.Focus();
                    }
                    else
                    {
                        strSelectedNode = strSourceDirectory;
                        treeViewPST.ExpandAll();
                        treeViewPST.Focus();
                    }
                }
                else
                {
                    _FillTree FillTree = new _FillTree(FillTreeFerme);
                    var result = this.Invoke(FillTree, new object[] { });
                }
            }
            catch
            {

            }
        }

        private void uSetTotalArchive(string strData)
        {
            try
            {
                // Same pattern as FillTreeFerme: the worker thread passes the call to the UI
                // thread and waits for it.
                if (this.treeViewPST.InvokeRequired == false)
                {
                    // txtPSTPath.Text is the start folder FillTree scans, so this must run before
                    // FillTree.
                    txtPSTPath.Text = strData;
                }
                else
                {
                    _SetTotalArchive SetTotbkg = new _SetTotalArchive(uSetTotalArchive);
                    this.Invoke(SetTotbkg, strData);
                }
            }
            catch
            {

            }
        }

        private void uSetInfo2Bkg(string strData)
        {
            try
            {
                if (this.treeViewPST.InvokeRequired == false)
                {
                    // Status text from the worker, such as the clearing and extracting messages.
                    this.lblPSTPath.Text = strData;
                }
                else
                {
                    _SetInfo2 SetInfo2 = new _SetInfo2(uSetInfo2Bkg);
                    this.Invoke(SetInfo2, strData);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Clears the extraction folder's files when asked to.
        /// </summary>
        private void ClearExtractionFolder(bool blClear)
        {
            // The sandbox folder is textBox1.Text, so this prunes files across every extracted
            // archive's folder.
            if (blClear)
                RemoveFilesBeneath(textBox1.Text);
        }

        /// <summary>
        /// Deletes only files, never folders, and only in folders holding more than 25 files. With
        /// 40 files iPlus is 15; if blClearDirectory is true the counter stops the loop after 15
        /// attempts, leaving about 25, and otherwise all 40 are tried. A failed delete still counts
        /// toward the limit.
        /// </summary>
        private void RemoveFilesBeneath(string strFolder)
        {
            if (Directory.Exists(strFolder))
            {
                int iHowMany = Directory.GetFiles(strFolder).Length;

                int iCounter = 0;
                int iPlus = 25;

                if (iHowMany > 25)
                {
                    iPlus = iHowMany - 25;
                }

               // Folders with 25 or fewer files are left as they are, but their subfolders are
               // still visited below.
               if (iHowMany > 25)
                {
                    foreach (string strFiles in Directory.GetFiles(strFolder))
                    {
                        try
                        {
                            if (blClearDirectory == true)
                            {
                                iCounter++;
                                if (iCounter > iPlus)
                                {
                                    break;
                                }
                            }

                            File.Delete(strFiles);
                        }
                        catch
                        {
                        }
                    }
                }

                // Read subdirectories in directory.
                foreach (string directory in Directory.GetDirectories(strFolder))
                {
                    // Each subfolder is pruned by the same per-folder rule.
                    RemoveFilesBeneath(directory);
                }
            }
        }

        private void ExtractOrScanSource(object sender, DoWorkEventArgs e)
        {
            try
            {

                // Extraction runs only when the checkbox is ticked and archives were picked
                // through btnPull_Click (blCryptPossible); otherwise the folder chosen earlier is
                // scanned.
                if (chkRefreshExtraction.Checked == true && blCryptPossible == true)
                {
                    string[] strOpenFileNames = openFileDialog2.FileNames;
                    int iMax = strOpenFileNames.Length;
                    for (int i = 0; i < iMax; i++)
                    {
                        string strFile = strOpenFileNames[i];
                        // strRarSource tracks the archive being processed in this pass of the
                        // loop.
                        strRarSource = strFile;

                        string strFileName = string.Empty;
                        int iPosition = strFile.ToString().LastIndexOf(Path.DirectorySeparatorChar);
                        if (iPosition != -1)
                        {
                            strFileName = strFile.ToString().Substring(iPosition + 1);
                        }

                        try
                        {
                            string strFolder = textBox1.Text;
                            try
                            {
                                // The whole sandbox folder is wiped and recreated only while
                                // blSandboxCreated is false, which is why the folder picker
                                // appends a subfolder.
                                if (blSandboxCreated == false)
                                {
                                    uSetInfo2Bkg(@"Clear sandbox ...");

                                    try
                                    {
                                        if (!Directory.Exists(strFolder))
                                        {
                                            DirectoryInfo direct = Directory.CreateDirectory(strFolder);
                                        }
                                        else
                                        {
                                            Directory.Delete(strFolder, true);
                                            DirectoryInfo direct = Directory.CreateDirectory(strFolder);
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }

                                // Each archive gets a subfolder named after the archive file,
                                // extension included, e.g. "mail.rar".
                                strFolder = strFolder + @"\" + strFileName;

                                // Once blSandboxCreated is true, an existing archive folder is
                                // reused without being extracted again.
                                if (!Directory.Exists(strFolder) || blSandboxCreated == false)
                                {
                                    try
                                    {
                                        if (!Directory.Exists(strFolder))
                                        {
                                            DirectoryInfo direct = Directory.CreateDirectory(strFolder);
                                        }
                                    }
                                    catch
                                    {
                                    }

                                    if (Directory.Exists(strFolder))
                                    {
                                        uSetInfo2Bkg(@"Extracting " + strFileName + @" ...");
                                        {
                                            // objArchiveFile keeps the archive being extracted so
                                            // btnStopProcess_Click can set its stop flag; the
                                            // using block disposes it after extraction.
                                            using (ArchiveFile archiveFile = objArchiveFile = new ArchiveFile(strFile))
                                            {
                                                archiveFile.Extract(strFolder, false);
                                            }
                                        }
                                    }
                                }

                                if (Directory.Exists(strFolder) == true)
                                {
                                    // After this, later archives in the run skip the sandbox wipe.
                                    blSandboxCreated = true;

                                    ClearExtractionFolder(blRarCleared);

                                    lstFilesDeleted.Clear();

                                    blSourceIsDirectory = true;

                                    uSetTotalArchive(strFolder);
                                   
                                    // The loop still goes on to every selected archive. Each pass
                                    // points strSourceDirectory at its own folder and calls
                                    // FillTree, so each archive gets its own root node.
                                    blCryptPossible = false;
                                    strSourceDirectory = strFolder;

                                    FillTree();
                                }
                            }
                            catch (Exception ex)
                            {
                                // On an error the message is shown and the folder is still
                                // scanned, with the same steps as on success except that
                                // blSandboxCreated is not set.
                                MessageBox.Show(this, ex.Message, strProductName);

                                ClearExtractionFolder(blRarCleared);

                                lstFilesDeleted.Clear();

                                blSourceIsDirectory = true;

                                uSetTotalArchive(strFolder);

                                blCryptPossible = false;
                                strSourceDirectory = strFolder;

                                FillTree();
                            }
                        }
                        catch
                        {

                        }
                    }
                }
                else
                {
                    // Directory mode: no archive is current, and FillTree scans the folder set by
                    // button2_Click.
                    strRarSource = string.Empty;
                    FillTree();
                }

            }
            catch
            {

            }
        }

        private void btnPull_Click(object sender, EventArgs e)
        {
            try
            {
                lstFilesDeleted.Clear();

                DialogResult result = openFileDialog2.ShowDialog();
                if (result != DialogResult.Cancel)
                {
                    // These flags send the next ExtractOrScanSource run down the extraction path.
                    blSourceIsDirectory = false;
                    blCryptPossible = true;

                    if (chkRefreshExtraction.Checked == true)
                    {
                        label3.Visible = false;
                        textBox1.Visible = false;
                        cmbCrypt.Visible = false;
                    }

                    string[] strOpenFileNames = openFileDialog2.FileNames;
                    int iMax = strOpenFileNames.Length;
                    if (iMax > 0)
                    {
                        // txtPSTPath gets the first file's folder: "C:\In\a.rar" gives "C:\In".
                        int iPos = strOpenFileNames[0].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                        if (iPos != -1)
                        {
                            string strFileDirectory = strOpenFileNames[0].Substring(0, iPos);
                            txtPSTPath.Text = strFileDirectory;
                        }
                    }
                }
            }
            catch
            {
                // Any failure only hides the status label.
                lblPSTPath.Visible = false;
            }
        }

       /// <summary>
       /// Cancelling sets the shared stop flags and then aborts workerThread. Answering No clears
       /// blStopScanBkg.
       /// </summary>
       private void btnStopProcess_Click(object sender, EventArgs e)
        {
            string strMessage = @"Are you sure to cancel directory parsing ?";
            MessageBoxButtons MsgButton = MessageBoxButtons.YesNo;
            DialogResult result = MessageBox.Show(strMessage, strProductName, MsgButton, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {

                // The flag stops ScanForFiles between entries, even though the thread is also
                // aborted below.
                blStopScanBkg = true;
                try
                {
                    if (objArchiveFile != null)
                    {
                        // This flag is set on the archive so an extraction in progress can also
                        // stop.
                        objArchiveFile.blStopButton = true;
                    }
                }
                catch
                {

                }
                try
                {
                    if (workerThread != null)
                    {
                        // Abort raises a ThreadAbortException in the worker, and any failure here
                        // is swallowed.
                        workerThread.Abort();
                    }
                }
                catch
                {

                }
                
            }
            else
                blStopScanBkg = false;
        }

        private void cmbCrypt_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sandbox controls are hidden on every selection change.
            label3.Visible = false;
            textBox1.Visible = false;
            cmbCrypt.Visible = false;


            if (chkRefreshExtraction.Checked == true)
            {
                if (txtPSTPath.Text.Length > 0)
                {
                    // With a path present, directory mode is the opposite of blCryptPossible.
                    if (blCryptPossible == false)
                        blSourceIsDirectory = true;
                    else
                        blSourceIsDirectory = false;
                }

                if (blCryptPossible == true)
                {

                    label3.Visible = false;
                    textBox1.Visible = false;
                    cmbCrypt.Visible = false;

                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                lstFilesDeleted.Clear();

                FolderSelect.FolderSelectDialog folderSelectDialog1 = new FolderSelect.FolderSelectDialog();

                if (folderSelectDialog1.ShowDialog())
                {
                    // Directory mode: txtPSTPath and strSourceDirectory get the same path, which
                    // keeps FillTree's scan start and root label in step.
                    blSourceIsDirectory = true;

                    txtPSTPath.Text = folderSelectDialog1.FileName;

                    // Clearing blCryptPossible makes ExtractOrScanSource skip extraction and scan
                    // this folder.
                    blCryptPossible = false;
                    strSourceDirectory = folderSelectDialog1.FileName;
                }

            }
            catch
            {
                lblPSTPath.Visible = false;
            }
        }
        private void label1_Click_1(object sender, EventArgs e)
        {
           System.Diagnostics.Process.Start(new ProcessStartInfo(@"https://www.vendor.example/olm"));
        }

        private void btnQuarantineLocation_Click(object sender, System.EventArgs e)
        {
            try
            {
                FolderSelect.FolderSelectDialog folderDlg = new FolderSelect.FolderSelectDialog();
                // The dialog opens at the current sandbox path.
                folderDlg.InitialDirectory = textBox1.Text;
                if (folderDlg.ShowDialog())
                {
                    // Every chosen folder gets a subfolder appended, so the sandbox wipe never
                    // deletes the chosen folder's own files or the whole drive; a drive root such
                    // as "C:\" (3 characters or fewer) already ends in a backslash. The worker
                    // then adds a second backslash before the file name.
                    if (folderDlg.FileName.Length > 3)
                        textBox1.Text = folderDlg.FileName + @"\EltaTor\";
                    else
                        textBox1.Text = folderDlg.FileName + @"EltaTor\";
                }
            }
            catch
            {
            }
        }

        private void ExpandRootNode()
        {
            // Assumes rootNode has at least one child; Nodes[0].Nodes[0] throws if it has none.
            treeViewPST.Nodes.Add(rootNode);
            // The first root is expanded, then its first child.
            treeViewPST.Nodes[0].Expand();
            treeViewPST.Nodes[0].Nodes[0].Expand();
        }

        /// <summary>
        /// Add matches Add1's signature so AddNode and FillTree can pass Add1 to
        /// treeViewPST.Invoke.
        /// </summary>
        public delegate void Add(TreeNode treeNodes, string strSource, int iImage, int yImage);
        /// <summary>
        /// _FillTree wraps FillTreeFerme when it calls itself on the UI thread.
        /// </summary>
        public delegate void _FillTree();
        private delegate void _SetInfo(string strData);
        private delegate void _SetTotal(int Total);
        private delegate void _SetTotalArchive(string strData);
        private delegate void _SetProgress(int Total);
        private delegate void _FillTreeClose();
        private delegate void _Close();
        private delegate void _SetInfo2(string strData);
        private delegate void _SetScreen(int iScreenNo);
        private delegate void _ShowStep(int step);
        private delegate void del_lblProgressStatus_Set(string lblText);
        private delegate void del_ProgBarConversion_Set(int iVal);
        private delegate void del_lblProgressStatus_Set1(int iVal);
        private delegate void del_Complete();
    } // End Of Class
}
