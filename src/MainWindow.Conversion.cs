/*
 * Packs folders into zip files from a Windows Forms window and keeps the window's progress
 * controls in step with the work. The user picks a source folder in btnExtract_Click. The output
 * path comes from btnOutput_Click or, in default-path mode, from SetDefaultSavePath.
 * ConvertFolders then writes one archive per entry of srcMboxFiles, filled from the paths in
 * srcMboxOnlyFiles that lie under that folder, and ends by calling Completed and showing a
 * summary. The status setters take integer or text codes, move themselves onto the UI thread with
 * Invoke, and turn each code into label text and bar values. Shared state lives in form fields,
 * chiefly strSourceDirectory, blDefaultSavePath and textBox1.Text, the output path that Completed
 * clears.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using SevenZipExtractor;
using SharpCompress.Archives;
using SharpCompress.Archives.Zip;
using SharpCompress.Common;
using SharpCompress.Readers;
using System.Windows;
using System.Diagnostics;

namespace EltaTor
{
    public partial class MainWindow : Form
    {
        private void linkDocs_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void lblDestinationFiles_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void lblSourceFiles_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        /// <summary>
        /// Asks for a source folder. On confirmation it records that folder in txtPSTPath and in
        /// strSourceDirectory, which progBarConversion_Set later shows in its status text. Any
        /// exception in the handler is caught and only hides lblPSTPath.
        /// </summary>
        private void btnExtract_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is cleared before the dialog opens, so it is emptied even when the user
                // cancels the dialog.
                lstFilesDeleted.Clear();

                var dlg = new FolderSelect.FolderSelectDialog();
                if (dlg.ShowDialog())
                {
                    // With the default-path option checked, the output-location controls are
                    // hidden, because SetDefaultSavePath later fills in the Desktop path itself.
                    if (chkRefreshExtraction.Checked)
                    {
                        // The flag is recomputed on every confirmed pick, so unchecking the option
                        // before the next pick turns default-path mode off again.
                        blDefaultSavePath = true;
                        label3.Visible = false;
                        textBox1.Visible = false;
                        cmbCrypt.Visible = false;
                    }
                    else
                        blDefaultSavePath = false;
                    
                    // FileName is the path of the selected folder, the same value that is stored
                    // in strSourceDirectory below.
                    txtPSTPath.Text = dlg.FileName;
                    // blCryptPossible goes back to false on every new source selection.
                    blCryptPossible = false;
                    strSourceDirectory = dlg.FileName;
                }
            }
            catch { lblPSTPath.Visible = false; }
        }

        private void txtSourcePath_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtSavingPath_TextChanged(object sender, EventArgs e)
        {
        }

        private void progBarConversion_Click(object sender, EventArgs e)
        {
        }

        private void chkSourcePath_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void treeViewPST_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checking a node expands its whole subtree and copies its checked state onto its
            // direct children, whose own AfterCheck passes it on to theirs.
            e.Node.ExpandAll();
            // A leaf node has no children to update, so only its own subtree expansion happens.
            if (e.Node.Nodes.Count > 0)
            {
                if (e.Node.Checked)
                    CheckAllChildNodes(e.Node);
                else
                    UnCheckAllChildNodes(e.Node);
            }
        }

        /// <summary>
        /// Gives each direct child the parent's Checked value. Deeper levels are not walked here:
        /// setting a child's Checked raises AfterCheck for that child, and that handler calls this
        /// method again for its own children.
        /// </summary>
        private void CheckAllChildNodes(TreeNode treeNode)
        {
            foreach (TreeNode node in treeNode.Nodes)
                node.Checked = treeNode.Checked;
        }

        // Uncheck all the child nodes of a given parent node
        private void UnCheckAllChildNodes(TreeNode treeNode)
        {
            // Copies the parent's Checked value to each direct child, like CheckAllChildNodes.
            // AfterCheck calls it only when the parent is unchecked, so the children become
            // unchecked.
            foreach (TreeNode node in treeNode.Nodes)
                node.Checked = treeNode.Checked;
        }

        private void panel1_Paint(object sender, EventArgs e)
        {
        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {
        }

        private void groupBox3_Paint(object sender, PaintEventArgs e)
        {
        }

        private void groupBox7_Enter(object sender, EventArgs e)
        {
        }

        private void groupBox7_Paint(object sender, PaintEventArgs e)
        {
        }

        private void groupBox4_Paint(object sender, PaintEventArgs e)
        {
        }

        private void groupBox3_Enter_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Has no body, so nothing here cancels closing the form or stops a running conversion.
        /// </summary>
        private void MainWindow_FormClosing(object sender, CancelEventArgs e)
        {

        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {

        }
        

        private void groupBox6_Enter(object sender, EventArgs e)
        {

        }

        private void pictureBox1_Click_1(object sender, EventArgs e)
        {

        }

        private void textBox4_TextChanged(object sender, EventArgs e)
        {
        }

        private void pannelURL_Paint(object sender, PaintEventArgs e)
        {
        }

        private void lblProgressDesc_Click(object sender, EventArgs e)
        {
        }

        private void tabChangeFolderPath_Paint(object sender, PaintEventArgs e)
        {
        }

        private void lblProgressStatus_Click(object sender, EventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {
        }

        private void groupBox1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {
        }

        private void groupBox4_Enter(object sender, EventArgs e)
        {
        }

        private void groupBox5_Enter(object sender, EventArgs e)
        {
        }

        private void groupBox6_Paint(object sender, PaintEventArgs e)
        {
        }

        private void label1_Click(object sender, EventArgs e)
        {
        }

        private void label2_Click(object sender, EventArgs e)
        {
        }

        private void label3_Click(object sender, EventArgs e)
        {
        }

        private void lblWizardDesc_Click(object sender, EventArgs e)
        {
        }

        private void panelHero_Paint(object sender, PaintEventArgs e)
        {
        }

        private void panelVerbose_Paint(object sender, PaintEventArgs e)
        {
        }

        private void panel5_Paint(object sender, PaintEventArgs e)
        {
        }

        private void panel7_Paint(object sender, PaintEventArgs e)
        {
        }

        private void panel8_Paint(object sender, PaintEventArgs e)
        {
        }

        private void panel9_Paint(object sender, PaintEventArgs e)
        {
        }

        private void Label27_Click(object sender, EventArgs e)
        {
        }

        private void label24_Click(object sender, EventArgs e)
        {
        }

        private void label25_Click(object sender, EventArgs e)
        {
        }

        private void label26_Click(object sender, EventArgs e)
        {
        }

        private void label28_Click(object sender, EventArgs e)
        {
        }

        private void label5_Click(object sender, EventArgs e)
        {
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void tabPage0_Click(object sender, EventArgs e)
        {
        }

        private void tabPage1_Click(object sender, EventArgs e)
        {
        }

        private void txtErrorLog_TextChanged(object sender, EventArgs e)
        {
        }

        private void chkRefreshExtraction_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void mnuSep1_Click(object sender, EventArgs e)
        {
        }

        private void toolStripSeparator1_Click(object sender, EventArgs e)
        {
        }

        private void toolStripSeparator2_Click(object sender, EventArgs e)
        {
        }

        private void mnuCopyright_Click(object sender, EventArgs e)
        {
        }

        private void mnuPrintButton_Click(object sender, EventArgs e)
        {
        }

        private void chkCloseGraph_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void MainWindow_Activated(object sender, EventArgs e)
        {
        }

        private void MainWindow_ResizeBegin(object sender, EventArgs e)
        {
        }

        private void MainWindow_ResizeEnd(object sender, EventArgs e)
        {
        }

        private void MainWindow_SizeChanged(object sender, EventArgs e)
        {
        }

        private void contextMenu_Opening(object sender, CancelEventArgs e)
        {
        }

        private void btnThanks_Click(object sender, EventArgs e)
        {
            // Hiding grpError is the only effect of this button.
            grpError.Visible = false;
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands a fixed web address to Process.Start.
            System.Diagnostics.Process.Start(new ProcessStartInfo("https://repo.example/rar-repair"));
        }

        private void llbGithub_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(new ProcessStartInfo("https://repo.example/tools"));
        }


        private void lblMSGConverter_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This is the same address that ConvertFolders opens when flag is set.
            System.Diagnostics.Process.Start(new ProcessStartInfo("http://www.vendor.example/olmconverter.shtml"));
        }

        /// <summary>
        /// Shows a line of text in lblPSTVersion. A call made from another thread re-invokes this
        /// method on the UI thread and returns, so the label is only ever touched from the UI
        /// thread. Exceptions in either block are caught and ignored.
        /// </summary>
        private void lblProgressStatus_Set(string lblText)
        {
            try
            {
                if (this.panelRepair.InvokeRequired)
                {
                    // The return stops the background-thread call here; the marshalled call then
                    // runs both blocks on the UI thread.
                    Invoke(new del_lblProgressStatus_Set(lblProgressStatus_Set), new object[] { lblText });
                    return;
                }
                else
                {
                    lblPSTVersion.Visible = true;
                }
            }
            catch
            {
            }
            try
            {
                // The second block repeats the thread test for lblPSTVersion, which is false on
                // the UI thread, so control reaches the text update.
                if (this.lblPSTVersion.InvokeRequired)
                {
                    Invoke(new del_lblProgressStatus_Set(lblProgressStatus_Set), new object[] { lblText });
                    return;
                }
                else
                {
                    // An empty string leaves the label's previous text in place and only makes the
                    // label visible.
                    if (lblText != "")
                    {
                        string strText = lblText;
                        // Long text keeps only its last 50 characters behind a "..." prefix. For
                        // example, an 80-character path loses its first 30 characters and is shown
                        // as 53 characters, so the end of a path stays readable.
                        if (strText.Length > 50)
                        {
                            strText = strText.Remove(0, strText.Length - 50);
                            strText = "..." + strText;
                        }
                        lblPSTVersion.Text = strText;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps a progress code to the bar and to lblPSTPath. The codes are: -1 for a large file, 0
        /// for scanning, 1 for the folder name with a wait message, and any other value except -2
        /// for a percentage. -2 changes no text. Calls from other threads are marshalled like
        /// lblProgressStatus_Set.
        /// </summary>
        private void progBarConversion_Set(int iVal)
        {
            try
            {
                if (this.panelRepair.InvokeRequired)
                {
                    Invoke(new del_ProgBarConversion_Set(progBarConversion_Set), new object[] { iVal });
                    return;
                }
                else
                {
                    progressBar2.Visible = true;
                    lblPSTPath.Visible = true;
                    // The progress label and the version label share the status area, so showing
                    // progress hides lblPSTVersion.
                    lblPSTVersion.Visible = false;
                    // Only positive codes move the bar, so -1 and 0 leave its value alone. A value
                    // outside the bar's Minimum to Maximum range throws inside this block; the
                    // empty catch ignores it and the text block below still runs.
                    if (iVal > 0)
                    {
                        progressBar2.Value = iVal;
                    }
                }
            }
            catch
            {
            }
            try
            {
                if (lblPSTPath.InvokeRequired)
                {
                    Invoke(new del_ProgBarConversion_Set(progBarConversion_Set), new object[] { iVal });
                    return;
                }
                // ConvertFolders sends -1 at the start of every folder, so this message appears
                // once per folder.
                if (iVal == -1)
                {
                    lblPSTPath.Visible = true;
                    lblPSTPath.Text = "Processing large file... please wait...";
                }
                else if (iVal == 0)
                {
                    lblPSTPath.Visible = true;
                    lblPSTPath.Text = "Scanning files...";
                }
                else if (iVal == 1)
                {
                    lblPSTPath.Visible = true;
                    string str = string.Empty;
                    // strSourceDirectory is overwritten by ConvertFolders for each folder, so this
                    // text names the folder currently being packed.
                    str += strSourceDirectory + " folder …" + "Please Wait...";
                    lblPSTPath.Text = str;
                }
                else if (iVal != -2)
                {
                    lblPSTPath.Visible = true;
                    string str = string.Empty;
                    // For example, the code 40 with folder C:\src\Mail gives "C:\src\Mail folder
                    // …40% complete Please Wait...".
                    str += strSourceDirectory + " folder …" + iVal.ToString() + "% complete" + " Please Wait...";
                    lblPSTPath.Text = str;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reports a folder count rather than a percentage. -1 shows a cancel message and -2 a
        /// nothing-found message; both hide the bar. 0 shows the scanning text, 1 a wait message,
        /// and larger values a count such as "Converting... 5 folders processed". Off-thread calls
        /// are marshalled onto the UI thread.
        /// </summary>
        private void lblProgressStatus_Set1(int iVal)
        {
            try
            {
                if (this.panelRepair.InvokeRequired)
                {
                    Invoke(new del_lblProgressStatus_Set1(lblProgressStatus_Set1), new object[] { iVal });
                    return;
                }
                else
                {
                    if (iVal == -1)
                    {
                        lblPSTPath.Visible = true;
                        lblPSTPath.Text = "Cancelled by user.";
                        progressBar2.Visible = false;
                    }
                    else if (iVal == -2)
                    {
                        lblPSTPath.Visible = true;
                        lblPSTPath.Text = "No EML or PST files found to convert.";
                        progressBar2.Visible = false;
                    }
                    else
                    {
                        progressBar2.Visible = true;
                        lblPSTPath.Visible = true;
                        // Counts above 1 are also written to the bar. A count larger than the
                        // bar's Maximum throws here, the error is ignored, and the second block
                        // still shows the count text.
                        if (iVal > 0)
                        {
                            progressBar2.Value = iVal;
                        }
                    }
                }
            }
            catch
            {
            }
            try
            {
                if (lblPSTPath.InvokeRequired)
                {
                    Invoke(new del_lblProgressStatus_Set1(lblProgressStatus_Set1), new object[] { iVal });
                    return;
                }
                // On the UI thread the second block repeats the -1 and -2 handling of the first
                // block, giving the same result.
                if (iVal == -1)
                {
                    lblPSTPath.Visible = true;
                    lblPSTPath.Text = "Cancelled by user.";
                    progressBar2.Visible = false;
                }
                else if (iVal == -2)
                {
                    lblPSTPath.Visible = true;
                    lblPSTPath.Text = "No EML or PST files found to convert.";
                    progressBar2.Visible = false;
                }
                else if (iVal == 0)
                {
                    lblPSTPath.Visible = true;
                    lblPSTPath.Text = "Scanning files...";
                }
                else if (iVal == 1)
                {
                    lblPSTPath.Visible = true;
                    string str = string.Empty;
                    // Unlike progBarConversion_Set, this text does not include strSourceDirectory.
                    str += " folder" + Environment.NewLine + "Please Wait...";
                    lblPSTPath.Text = str;
                }
                else if (iVal > 1)
                {
                    lblPSTPath.Visible = true;
                    string str = string.Empty;
                    str += "Converting... " + iVal.ToString() + " folders processed";
                    lblPSTPath.Text = str;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Puts the form back in its idle state after a run: clears the worker reference and the
        /// stop flag, restores and re-enables the Convert button, hides the progress controls, and
        /// empties the output path. Calls from another thread are marshalled onto the UI thread.
        /// </summary>
        private void Completed()
        {
            try
            {
                if (this.panelRepair.InvokeRequired)
                {
                    Invoke(new del_Complete(Completed));
                    return;
                }
                else
                {
                    workerThread = null;
                    // Clearing textBox1 means the next run needs a new output choice or another
                    // SetDefaultSavePath call. It also means callers that need the output path
                    // must read it before calling this.
                    textBox1.Text = string.Empty;
                    btnConvert.Enabled = true;
                    progressBar2.Visible = false;
                    lblPSTPath.Visible = false;
                    lblPSTVersion.Visible = false;
                    btnConvert.Text = "Convert";
                    blStopScanBkg = false;
                    textBox1.Enabled = true;
                    btnBack.Enabled = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// In default-path mode, sets the output path to a new Converted_ folder on the Desktop.
        /// The folder name carries a timestamp of day, month, year, hour, minute and second joined
        /// by underscores. Outside that mode nothing changes. The method returns true in every
        /// case, including when an exception was caught.
        /// </summary>
        private bool SetDefaultSavePath()
        {
            try
            {
                #region Set Default Save Path
                if (blDefaultSavePath)
                {
                    textBox1.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    // The dialog starts in the bare Desktop folder; the timestamp suffix is added
                    // to the path only after this line.
                    saveFileDialog1.InitialDirectory = textBox1.Text;
                    DateTime dt = DateTime.Now;
                    string now = dt.ToString("dd_MM_yyyy_HH_mm_ss");
                    string strDefaultSavePath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    // The timestamp has one-second resolution, so two calls within the same second
                    // produce the same folder path.
                    strDefaultSavePath = strDefaultSavePath + @"\Converted_" + now;
                    textBox1.Text = strDefaultSavePath;
                    this.strSavingMode = @"Desktop";
                }
                #endregion
            }
            catch
            {
            }
            return true;
        }

        public void ReadFolderStructure(int iSavingType, string folderPath, string strTreePath, string strCurrentFolder)
        {
        }

        /// <summary>
        /// Picking a folder in the dialog sets the output to a new timestamped folder inside the
        /// chosen folder.
        /// </summary>
        private void btnOutput_Click(object sender, EventArgs e)
        {
            // Only the path text is built here. Nothing is created on disk by this handler.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = folderBrowserDialog.SelectedPath;
                saveFileDialog1.InitialDirectory = textBox1.Text;
                DateTime dt = DateTime.Now;
                string now = dt.ToString("dd_MM_yyyy_HH_mm_ss");
                string strDefaultSavePath = folderBrowserDialog.SelectedPath;
                strDefaultSavePath = strDefaultSavePath + @"\Converted_" + now;
                textBox1.Text = strDefaultSavePath;
                // The mode is set to "Desktop" even when the chosen folder is somewhere else, the
                // same value SetDefaultSavePath uses.
                this.strSavingMode = @"Desktop";
            }
        }

        /// <summary>
        /// For each folder name in srcMboxFiles, builds a zip archive in the output folder from the
        /// files in srcMboxOnlyFiles that sit under that folder, then reports the result. An error
        /// in one folder skips only that folder. The summary shows the last error message, or
        /// success when no folder failed.
        /// </summary>
        private void ConvertFolders()
        {
            try
            {
                string strMessage, strOutputPath, strError = null;
                // When flag is set, no folder is processed: the UI is reset, a message is shown
                // and the fixed address is opened.
                if (flag)
                {
                    Completed();
                    strError = "This feature is not available in this version.";
                    MessageBox.Show(strError, strProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    System.Diagnostics.Process.Start(new ProcessStartInfo("http://www.vendor.example/olmconverter.shtml"));
                    return;
                }
                for (int i = 0; i < srcMboxFiles.Count; i++)
                {
                    // Any failure while building or saving one folder's archive skips that folder
                    // only. The loop then continues and the run reports the failure at the end.
                    try
                    {
                        progBarConversion_Set(-1);
                        string strFolder = strBaseFolder + "\\" + srcMboxFiles[i].ToString();
                        strSourceDirectory = strFolder;
                        string strFileName = string.Empty;
                        string strFolderName = string.Empty;
                        string strExtension = string.Empty;
                        // strFolder always contains the backslash added in the line before it, so
                        // iPos is never -1 and the file name is the last path part.
                        int iPos = strSourceDirectory.ToString().LastIndexOf('\\');
                        if (iPos != -1)
                        {
                            strFileName = strSourceDirectory.ToString().Substring(iPos + 1);
                            strFolderName = strFileName;
                            strExtension = Path.GetExtension(strFileName);
                            // For example, the folder "Inbox.old" has extension ".old" and becomes
                            // "Inbox.zip", while a folder named "Backup.zip" keeps its name as the
                            // archive name.
                            if (string.Compare(".zip", strExtension, true) != 0)
                            {
                                strFileName = Path.GetFileNameWithoutExtension(strFileName);
                                strFileName += ".zip";
                            }
                        }
                        string strOutputFile = textBox1.Text + "\\" + strFileName;
                        CompressionType compressionType = CompressionType.Deflate;
                        bool bFilesAdded = false;
                        // A new archive is created for each folder and disposed after saving, so
                        // entries never carry over between folders.
                        ZipArchive archive = ZipArchive.Create();
                        // The trailing backslash keeps the folder "Mail" from matching files under
                        // a sibling folder such as "Mailbox".
                        string strPrefix = strBaseFolder + "\\" + strFolderName + "\\";
                        for (int j = 0; j < srcMboxOnlyFiles.Count; j++)
                        {
                            try
                            {
                                string strFile = srcMboxOnlyFiles[j].ToString();
                                // The match is a case-insensitive test that the file path starts
                                // with this folder's path, so only files under the folder go into
                                // its archive.
                                if (strFile.StartsWith(strPrefix, StringComparison.OrdinalIgnoreCase))
                                {
                                    bFilesAdded = true;
                                    archive.DeflateCompressionLevel = SharpCompress.Compressors.Deflate.CompressionLevel.Default;
                                    // The entry name is the file path relative to the folder being
                                    // packed. For example, root\Mail\sub\a.eml becomes sub\a.eml
                                    // inside Mail's archive.
                                    string strEntryName = strFile.Substring(strPrefix.Length);
                                    archive.AddEntry(strEntryName, strFile);
                                }
                            }
                            catch
                            {
                            }
                        }
                        // A folder with no matching files produces no zip file at all.
                        if (bFilesAdded)
                        {
                            archive.SaveTo(strOutputFile, compressionType);
                        }
                        archive.Dispose();
                    }
                    catch (Exception ex)
                    {
                        // Only the most recent error message is kept; earlier messages are
                        // replaced.
                        strError = ex.Message;
                    }
                }
                // The success message is shown only when no folder failed; else the last error.
                strMessage = strError == null ? "Conversion completed successfully." : "Conversion failed: " + strError;
                // The output path is read into the message and into strOutputPath before Completed
                // runs, because Completed clears textBox1.
                strMessage = strMessage + Environment.NewLine + "Output folder: " + textBox1.Text.Trim();
                strOutputPath = textBox1.Text;
                Completed();
                TopMostMessageBox.Show(strMessage, strProductName);
                // Explorer is launched only when the output folder exists on disk, for example
                // after at least one archive was saved into it.
                if (Directory.Exists(strOutputPath))
                    System.Diagnostics.Process.Start("explorer.exe", "\"" + strOutputPath + "\"");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the output folder in Explorer when it exists, as ConvertFolders does.
        /// </summary>
        private void btnOpenLast_Click(object sender, EventArgs e)
        {
            // After a run, Completed has emptied textBox1, so this button does nothing until a new
            // output path is chosen.
            if (Directory.Exists(textBox1.Text))
                System.Diagnostics.Process.Start("explorer.exe", "\"" + textBox1.Text + "\"");
        }

        /// <summary>
        /// Returns s without its last backslash and everything after it. For example, "C:\a\b"
        /// gives "C:\a", "C:\a\" gives "C:\a", and a string with no backslash comes back unchanged.
        /// </summary>
        private string RemoveLast(string s)
        {
            string rv;
            int seppos = s.LastIndexOf("\\");
            if (seppos != -1)
                rv = s.Substring(0, seppos);
            else
                rv = s;
            return rv;
        }
    }
}
