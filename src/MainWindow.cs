/*
 * Runs a four-step wizard window. The constructor loads a fixed rich-text help page into
 * txtErrorLog and then shows step 1. ShowStep switches which controls are visible for steps 1 to
 * 4, and on step 4 it calls GetFileInfo to count and total the sizes of the paths in
 * srcMboxOnlyFiles. licenseFileValidate reads a registry subkey whose name comes from a resource
 * string passed through GetBytes, records the outcome in the flag and tfs_osarch fields, hides two
 * buttons when a particular value is present, and rebuilds a scratch folder under the system temp
 * path. The fields carry state between these methods: step picks the page, and the paths and flags
 * set here are read on later steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using	System.Collections;


using System.Text;
using Microsoft.Win32;
using System.Runtime.InteropServices;



namespace EltaTor
{
	public partial class MainWindow : System.Windows.Forms.Form
	{
		/// <summary>
		/// Read on step 2 when chkRefreshExtraction is checked and CobDirPath is non-empty;
		/// ShowStep then takes the folder from openFileDialog2 and clears this flag, so each reopen
		/// is used once.
		/// </summary>
		private bool flagOpenFileAgain;
		private System.Windows.Forms.TreeNode selectedNode;
		/// <summary>
		/// Set by GetFileInfo to the number of listed paths that existed when step 4 was shown.
		/// </summary>
		private int fileCount;
		public string strSourceDirectory;
		private bool isRunning;
		private System.Threading.Thread workerThread;
		private string outputFolder;
		private System.Windows.Forms.TreeNode rootNode;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPageMain;
		private System.Windows.Forms.Button buttonExcel;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.RichTextBox richTextBoxGCAD;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Panel panelHeader;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Panel panelStep1;
		private System.Windows.Forms.Panel panelStep2;
		private System.Windows.Forms.Label labelStep2;
		private System.Windows.Forms.Panel panelStep3;
		private System.Windows.Forms.Label labelStep3;
		private System.Windows.Forms.Panel panelStep4;
		private System.Windows.Forms.Label labelStep4;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Label labelStep1;
		private System.Windows.Forms.Panel panelSteps;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.TabPage tabPageAbout;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.LinkLabel linkLabel2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.LinkLabel linkLabel3;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button buttonOpenLog;
		private System.Windows.Forms.Label labelLogFolder;
		private System.Windows.Forms.TextBox textLogFolder;
		private System.Windows.Forms.Label labelProgress;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panelExcel;
		private System.Windows.Forms.TextBox textExcel;
		private System.Windows.Forms.TreeView treeView;
		private System.Windows.Forms.Label labelLocalExcel;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button BtnBrowseFTP;
		private System.Windows.Forms.Button btnCreateFTP;
		private System.Windows.Forms.Button buttonLogFolder;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private System.Windows.Forms.Button btnExtractExcel;
		private System.Windows.Forms.ImageList imageList3;
		private System.Windows.Forms.OpenFileDialog openFileDialogExcel;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button buttonSettingPage;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ProgressBar progressBar2;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.CheckBox CreateCheckbox;
		private System.Windows.Forms.Label lblCheckbox;
		private System.Windows.Forms.Label lblFTP;
		private System.Windows.Forms.TextBox txtFTPPath;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btnFTPFolder;
		private bool flagArchiveOpened = false;
		/// <summary>
		/// Must be non-empty for step 2 to take a folder from openFileDialog2's last selection.
		/// </summary>
		private string CobDirPath = string.Empty;
		private SevenZipExtractor.ArchiveFile objArchiveFile = null;
		/// <summary>
		/// Scratch output folder that licenseFileValidate builds under the temp path and shows in
		/// textBox1; it stays empty if building the folder fails.
		/// </summary>
		private string selectedPath_FTP = string.Empty;
		/// <summary>
		/// Filled by licenseFileValidate from a registry value only when that value exists and is
		/// non-empty; otherwise it stays empty.
		/// </summary>
		private string tfs_osarch = string.Empty;
		private string strDependencyJarsPath = string.Empty;
		private string parentPath = string.Empty;
		private string extractedFolderPath = string.Empty;
		/// <summary>
		/// Cleared and rebuilt on each GetFileInfo call with one entry per existing file, so
		/// entries never pile up across visits to step 4.
		/// </summary>
		private List<FolderInfoClass> directoryInfo = new List<FolderInfoClass>();
		/// <summary>
		/// Set on step 2 once a reopen has been taken; while it is true, steps 2 and 3 keep label3,
		/// textBox1 and btnFTPFolder hidden.
		/// </summary>
		private bool flagFileopenagain = false;
		private string selectedPath = string.Empty;
		public System.Collections.ArrayList srcMboxFiles = new System.Collections.ArrayList();
		/// <summary>
		/// String paths that GetFileInfo measures on step 4; paths that no longer exist are skipped
		/// there rather than removed.
		/// </summary>
		public System.Collections.ArrayList srcMboxOnlyFiles = new System.Collections.ArrayList();

		private bool flagFolderSelected = false;
        private string Cobol2CsharpConverterPath = string.Empty;
        private string strTotalSize = string.Empty;
        private string tfs_jarpath = string.Empty;
        private bool flagLicense = false;
        /// <summary>
        /// Result of licenseFileValidate's registry check: it starts true there and becomes false
        /// only when the value named by Resource1.RARLicense is found non-empty.
        /// </summary>
        private bool flag = false;
		/// <summary>
		/// Set by licenseFileValidate from a resource and then used as the window title.
		/// </summary>
		private string GetFilePath = string.Empty;
		/// <summary>
		/// Holds the registry subkey name that licenseFileValidate produces with GetBytes; it is
		/// used as a key path.
		/// </summary>
		private string NewProjectName = string.Empty;
		private string designFilePath = string.Empty;
		/// <summary>
		/// Current wizard page, from 1 to 4; ShowStep does nothing for any other value.
		/// </summary>
		private int step = 1;
		private Stopwatch stopwatch = new Stopwatch();
		private System.ComponentModel.IContainer components = null;
		private string strProductName = "OLM Converter Wizard";
		private string strWebSite = "http://www.vendor.example/olmconverter.shtml";
		/// <summary>
		/// Read once, when the form is constructed.
		/// </summary>
		private string strApplicationPath = Application.StartupPath;
		private bool blStopScanBkg = false;
		private bool blSourceIsDirectory = false;
		private bool blCryptPossible = false;
		private bool blSandboxCreated = false;
		private bool blClearDirectory = false;
		private bool blRarCleared = false;
		private int iScannedFiles = 0;
		private System.Windows.Forms.TreeNode newNode;
		private string strSelectedNode = string.Empty;
		private string strRarSource = string.Empty;
		private List<string> lstFilesDeleted = new List<string>();
		private string strSavingMode = "Outlook";
		private string strBaseFolder = string.Empty;
		private bool blDefaultSavePath = false;
		
		public MainWindow()
		{
			// Must run first, because it creates txtErrorLog and every control that ShowStep
			// touches.
			InitializeComponent();
			
			// The help page is assigned as RTF so its fonts, colours and list bullets render; the
			// doubled quotes are verbatim-string escapes for single quotes.
			txtErrorLog.Rtf=@"{\rtf1\ansi\ansicpg1252\deff0\nouicompat\deflang1033{\fonttbl{\f0\fswiss\fcharset0 Verdana;}}
{\colortbl ;\red23\green49\blue76;\red255\green0\blue0;\red255\green0\blue255;\red138\green235\blue213;\red255\green255\blue255;}
{\*\generator Riched20 10.0.19592}\viewkind4\uc1 
\pard\sl240\slmult1\qc\cf1\f0\fs20\b DDL File Migration Tool      }{\b\fs17\lang1033\par
{\pard \ql \f0\sa180\li0\fi0\sl240\slmult1\fs17\lang1033\b0\f0\sa180\li0\fi0\sl240\slmult1\fs17\lang1033 The ""};{\b\fs17\lang1033 DDL File Migration Tool }\b0\fs17\lang1033 {helps to migrate SQL Server databases or tables to target databases. You will have to download the DLL file migration tool and install it on it. By migrating a database from SQL Server to MariaDB (or MySQL) is much easier than other ways since you don’t need access to a MariaDB primary server.}{\b\fs17\lang1033 \par
\par
DDL file migration tool will help in migrating the schema (tables and column structure), data (records in the tables), stored procedure and functions.\par
\par
Please use the Command Promt in the ddl convet folder to open the application.\par
\par
\f0\fs16 Command \fs20\cf2 DDLconver -help\f1\fs17\lang1033 (it will show the parameter help).\par
\par
\f0\fs16 Command \fs20\cf2 DDLconvert -extracttables,\f1\fs17\lang1033 \cf0 (this command will extract the tables from the sql server and store in excel file).\par
\par
\f0\fs16 Command \fs20\cf2 DDLconvert -generatetable,\f1\fs17\lang1033 \cf0 (this command will generate the tables based on the excel file).}{Note}{\f0\fs17\lang1033 : \f1 you can find more details about the commands using commant. In the output folder the setting file and Template files to use in the extracttables or generateTables.This is part of the \ul Desktop Micro Conversion\ulnone  tool}{, which one of the components \par
{\pard \ql \f0\sa180\li0\fi0\sl240\slmult1\fs17\lang1033 \tab(\ul details on Past-Present-Future\ulnone  workpack (servers/microservices))}{, so this tool will run from Google Assitant after installing. \par
\par
\b 1. Download the DDLFilemigration.zip file and Install in your Source Server Machine.\par
\par
2. Unzip the DDLFileMigration.zip file.\par
\par
3. Open the settings file in the ""Setting"" folder (ExtractSetting.xml) and Fill the Server Name (Source/Target), Database Name(Source/Target), Username and Password and save after making the changes. \par
\par
4. \b0 Please use the Command Promt in the ddl convet folder and open the application.\par
\par
\par
\par
# Command \cf2 DDLconver \cf0 -help (it will show a.\par
 the parameter help).\par
Parameters\par
1. -debug [-configpath \{full path of Setting File\})\par
Example Debug parameter\par
DDLConvert -debug -configpath ""D:\\Work\\Code\\DDLFilemigration\\Setting\\ExtractSettings.xml""\par
2. -extracttables [-exceloutput \{full path where excelfile should be created\} -confgipath \{full path of the Setting File\}]\par
Example extracttable with path\par
DDLConvert -extracttables -exceloutput ""D:\\Migration Files"" -configpath ""-configpath ""D:\\DDLFilemigration\\Setting\\ExtractSettings.xml""""\par
\pard\sl240\slmult1\f0\b0 If it is not specific then it will take as current path.\par
\par
\par
\pard\sl240\slmult1\b 3. -generatetables [-excelinput \{full path where excel file place\} -template \{full path of the template file\}]\par
Example this will create the table if no specific folder is entered.\par
DDLConvert -generatetables\par
\par
Using Configuration file :\par
1. Open the \{extract.Setting.xml\} and update the parametes as mentioned below\par
   &1 \{SourceServer\} -> Use the name of the Source Server name\par
   &2 \{SourceDB\} -> Use the values of the Database\par
   &3 \{SourceUser\} -> Use the values defined in the database\par
   &4 \{SourcePwd\} -> use the values of the password\par
   &5 \{TargetServer\} -> Use the name of the Target Server\par
   &6 \{TargetDB\} -> Useum the values of the Database in Target\par
   &7 \{TargteUser\} -> use the values defined in the database\par
   &8 \{TargetPwd\} -> Use te values of the password\par
3. Open the Template File\{Template.sql\} and update the parameters as mentioned below,\par
	&1 \{TargetServer\} -> Use the name of the server name\par
	&2 \{TargetUser\} -> Username of the database\par
	&3 \{TargetPwd\} -> password of the database\par
	&4 \{TargteDB\} -> Tables\par
	&5 \{TableName\} -> Creatiotn of the table\par}{\f1\lang1033 ##Extract DDL Filenote####\par
{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 Integrated connection requires a user to login under his original account before the ddl migration to run the Schema and Table construction and fact teams extraction\par
{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 ""-password"" only required when not using ""-integratedconnection"" which means it will use windows authentication\par
{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 ""-S"" and ""-D"" are not necessary but if used is useful to filter the extract\par
{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 New Extract and Generate the Excel will also be supported, but only on worked folder extract\par
{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 PAST PRESENT FUTURE process and ODS code\par
{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 Final expectation from the Clients Point of View is to get the PAST-PRESENT-FUTURE in Terms of Tables, Relationship, Stored Procedures, Functions and Data. PAST and and PRESENT which cannot be changed, only FUTURE can be changed as to Mold and Make or built new\par
}{\b\f1\lang1033 \ul ##Note#### \par
}{\b0\ulnone #The function and Stored procedures files are extracted in Batch sql format. If they are not required then set the parameter as FALSE and this will not use in GENERATETABLES command.\par
##If SQL Server is named instance then use Servername\\InstanceName#########\par
}{\b\ul ####\line ##EXCEL INPUT####\par
}{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 \b Select record for Excel input\b0\par
{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 \b CreateMySQLFile -> If this parameter is TRUE, the SQL file for MYSQL database will be create .\b0\par
{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 \b Database Option for generate DDL: \b0\par
{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 ParentElementSearch -\b  \b0 Setting for Search the specific items OR Just iterate over the folders.\par
{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 PerformExtraction -\b  \b0 Extract tables to  file\par
{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 LocalWorkingFolder -\b  \b0 Location to where results re dumped but can be overridden via command line ""-extracttables,""D:\\Migration Files""""\par
{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 \b ##Create Table output Template####\b0\par
{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 CreateTableOutputTemplate -\b  \b0 Place holders in SQL path from where extraction happens\par
}{\\\f1\lang1033 ACObject\line ACSubObject\line ACPrimaryTable\line ACTableName\line ACDefaultValue\line ACSingleColumnPrimaryKey\line ACSingleIndexColumn\line ACSingleFKIndex}{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\par
}{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 \par
{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 ##Connection details####\par
{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\par
{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 <add key=\ldblquote SourceServer\rdblquote  value=\ldblquote\{SourceServer\}\rdblquote />\par
{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 <add key=\ldblquote SourceDB\rdblquote  value=\ldblquote\{SourceDB\}\rdblquote />\par
{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 <add key=\ldblquote SourceUser\rdblquote  value=\ldblquote\{SourceUser\}\rdblquote />\par
{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 <add key=\ldblquote SourcePwd\rdblquote  value=\ldblquote\{SourcePwd\}\rdblquote />\par
{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 <add key=\ldblquote TargetServer\rdblquote  value=\ldblquote\{TargetServer\}\rdblquote />\par
{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 <add key=\ldblquote TargetDB\rdblquote  value=\ldblquote\{TargetDB\}\rdblquote />\par
{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 <add key=\ldblquote TargetUser\rdblquote  value=\ldblquote\{TargetUser\}\rdblquote />\par
{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 <add key=\ldblquote TargetPwd\rdblquote  value=\ldblquote\{TargetPwd\}\rdblquote />\par
{\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\par
}{\b\f1\lang1033 \ul Template ####\b0\line CREATE USER IF NOT EXISTS '\{TargetUser\}'@'localhost';\line \{TargetUser\} USER MODIFY WITH Password = '\{TargetPwd\}', is_password_rule_enabled = no; ()\par
}{\f3\fs20\lang1033 CREATE DATABASE \{TargetDB\};\par
\f1\fs17\lang1033 \{CreateTable\}\par
}{\ul #(Example for the static value not changeble - tablespace)  TABLESPACE \{TableSpace\}\ulnone\par
\ul CREATE TABLE \{TableSpace\}.AUDIT_HISTORY\ulnone\par
\ul (\ulnone\par
\ul     AUD_ID            INTEGER NOT NULL,\ulnone\par
\ul     AUD_DATE          TIMESTAMP NOT NULL,\ulnone\par
\ul     TABLE_NAME        VARCHAR(30) NOT NULL,\ulnone\par
\ul     ROW_ID            VARCHAR(18) NOT NULL,\ulnone\par
\ul     OPERATION         CHAR(1) NOT NULL,\ulnone\par
\ul     ACCOUNTING_METHOD CHAR(1) NULL,\ulnone\par
\ul     STAFF_ID          VARCHAR(30) NULL,\ulnone\par
\ul     OE_LOCKED_ID      VARCHAR(30) NULL,\ulnone\par
\ul     CASE_ID           INTEGER NULL,\ulnone\par
\ul     NOTC_ID           INTEGER NULL,\ulnone\par
\ul     BILL_ID           INTEGER NULL,\ulnone\par
\ul     PLAN_ID           INTEGER NULL,\ulnone\par
\ul     FINC_ID           INTEGER NULL\ulnone\par
\ul );\ulnone\par
}{\\\f1\lang1033 {\listtext\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\'b7\tab}\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033\par
}{\pard\plain\loch\af0\dbch\af0\hich\f1\fs17\lang1033 \ul #\ulnone\par
\ul #\ulnone\par
\ul #\ulnone\par
\ul #\ulnone\par
\ul None\ulnone}}";
			// Step 1 leaves txtErrorLog's help text as the only visible control among those
			// ShowStep manages.
			ShowStep(step);
		}

		/// <summary>
		/// License File validation
		/// </summary>
		private bool licenseFileValidate()
		{
			// flag starts true and is cleared only when the registry value below is found, so a
			// missing key or any exception leaves it true.
			flag = true;
			// The subkey name is stored in resources XOR-encoded; GetBytes with 10 reverses it
			// byte by byte, because XOR with the same value twice returns the original.
			string regFilePath = OLMConverter_extract_setting_32.Resource1.RegLink;
			byte[] _encByte1 = System.Text.Encoding.UTF8.GetBytes(regFilePath);
			byte[] _encByte2 = GetBytes(_encByte1, 10);
			NewProjectName = System.Text.Encoding.UTF8.GetString(_encByte2);
			try
			{
				// OpenSubKey returns null for a missing subkey, which skips every read and leaves
				// flag true; an access error is swallowed by the outer catch.
				RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(NewProjectName);
				if (key != null)
				{
					switch (2)
					{
						default:

							try
							{
								// The version value is read inside its own try, so a failure here
								// does not skip the check that follows.
								object objValue = key.GetValue(OLMConverter_extract_setting_32.Resource1.version_name);
								if (objValue != null && objValue.ToString() != "")
								{
									tfs_osarch = objValue.ToString();
								}
							}
							catch { }
							// Only the presence of a non-empty value matters here; its contents
							// are not used.
							object object5 = key.GetValue(OLMConverter_extract_setting_32.Resource1.RARLicense);
							if (object5 != null && object5.ToString() != "")
							{
								flag = false;
								object objValue5 = key.GetValue(OLMConverter_extract_setting_32.Resource1.RARLicense);
							}
							break;
					}
				}
			}
			catch (Exception) { }
			if (flag)
			{
				designFilePath = OLMConverter_extract_setting_32.Resource1._32Design;
				GetFilePath = OLMConverter_extract_setting_32.Resource1.RARDesKey;
			}
			else
			{
				designFilePath = OLMConverter_extract_setting_32.Resource1._32Design;
				GetFilePath = OLMConverter_extract_setting_32.Resource1.RARDesKey;
				// When the value was found, the two FTP buttons are hidden.
				BtnBrowseFTP.Visible = false;
				btnCreateFTP.Visible = false;
			}
			// The window title comes from the resource chosen above.
			Text = GetFilePath;
			try
			{
				// Path.GetTempPath returns a path that ends with a separator, so the resource name
				// is appended directly.
				string pathtemp = Path.GetTempPath();
				pathtemp = pathtemp + OLMConverter_extract_setting_32.Resource1.OLMConverter_temp;

				try
				{
					if (!Directory.Exists(pathtemp))
					{
						DirectoryInfo di = Directory.CreateDirectory(pathtemp);
					}
					else
					{
						// An existing folder is deleted with its contents and then recreated, so
						// each run starts empty. If a locked file makes Delete throw, the catch
						// skips setting selectedPath_FTP and textBox1.
						Directory.Delete(pathtemp, true);
						Directory.CreateDirectory(pathtemp);
					}
					selectedPath_FTP = pathtemp;
					// The output subfolder name is appended with no separator added here.
					selectedPath_FTP += OLMConverter_extract_setting_32.Resource1.RARTempOutput;
					textBox1.Text = selectedPath_FTP;
					if (!Directory.Exists(selectedPath_FTP))
					{
						DirectoryInfo di = Directory.CreateDirectory(selectedPath_FTP);
					}
				}
				catch { }
			}
			catch { }
			// Always returns true; the outcome of the registry check is carried in flag, not in
			// the return value.
			return true;
		}

		/// <summary>
		/// Returns a new array of the same length in which each byte is XORed with iValue; for
		/// example, 0x41 with 10 gives 0x4B, and applying 10 again gives back 0x41. An empty array
		/// gives an empty array. With an iValue outside 0 to 255, some results fall outside the
		/// byte range and Convert.ToByte throws OverflowException.
		/// </summary>
		public byte[] GetBytes(byte[] szData, int iValue)
		{
			byte[] retStr;
			retStr = new byte[szData.Length];

			for (int i = 0; i < szData.Length; i++)
			{
				retStr[i] = Convert.ToByte(szData[i] ^ iValue);
			}

			return retStr;
		}

		private void ShowStep(int step)
		{
			// Any exception, including one raised by GetFileInfo, is swallowed by the final catch,
			// so a failure midway leaves the page partly switched.
			try
			{
				// Controls may be changed only on the UI thread. From any other thread, the else
				// branch re-runs this method there through Invoke.
				if (!tabPage1.InvokeRequired)
				{
					switch (step)
					{
						// Step 1 is the intro page: it hides the path, tree, panel and error
						// controls so only the help text shows.
						case 1:
							tabControl.TabPages[0].Text = OLMConverter_extract_setting_32.Resource1.ExtractTableOverview;

							txtErrorLog.Visible = true;
							button2.Visible = false;
							lblPSTOpened.Visible = false;
							txtPSTPath.Visible = false;
							buttonLogFolder.Visible = false;
							chkRefreshExtraction.Visible = false;
							label3.Visible = false;
							textBox1.Visible = false;
							btnFTPFolder.Visible = false;
							label1.Visible = false;
							btnPull.Visible = false;
							lblProcessing.Visible = false;
							panelHero.Visible = false;
							treeViewPST.Visible = false;
							panel1.Visible = false;
							grpError.Visible = false;
							buttonSettingPage.Visible = false;
							break;
						case 2:
							// Step 2 shows the path box and the pull button and hides the help
							// text.
							tabControl.TabPages[0].Text = OLMConverter_extract_setting_32.Resource1.ExtractTableBasicDetails;
							button2.Visible = true;
							panelHero.Visible = true;
							txtPSTPath.Visible = true;
							label3.Visible = false;
							textBox1.Visible = false;
							btnFTPFolder.Visible = false;

							// Only with refresh checked does this step try to reuse the files last
							// chosen in openFileDialog2.
							if (chkRefreshExtraction.Checked)
							{
								if (flagOpenFileAgain && CobDirPath.Length > 0)
								{
									// The flags are swapped here so that returning to step 2 does
									// not read the dialog a second time.
									flagFileopenagain = true;
									flagOpenFileAgain = false;
									string[] files = openFileDialog2.FileNames;
									int cntr = files.Length;
									// With no file selected, txtPSTPath keeps its current text.
									if (cntr > 0)
									{

										// The folder is taken as everything before the last
										// backslash of the first selected file. For example,
										// "C:\\data\\a.xlsx" gives "C:\\data". A name with no
										// backslash leaves txtPSTPath unchanged.
										int last = files[0].ToString().LastIndexOf('\\');
										if (last != -1)
										{
											string newfolder = files[0].Substring(0, last);
											txtPSTPath.Text = newfolder;
										}
									}
								}
								if (flagFileopenagain)
								{
									label3.Visible = false;
									textBox1.Visible = false;
									btnFTPFolder.Visible = false;
								}
							}

							btnPull.Visible = true;
							lblPSTOpened.Visible = true;
							txtErrorLog.Visible = false;
							treeViewPST.Visible = false;
							panel1.Visible = false;
							grpError.Visible = false;
							buttonSettingPage.Visible = false;
							break;
						// Step 3 shows the tree view, hides the path and help controls, and
						// relabels btnConvert with the Continue1 resource.
						case 3:
							if (flagFileopenagain)
							{
								label3.Visible = false;
								textBox1.Visible = false;
								btnFTPFolder.Visible = false;
							}
							tabControl.TabPages[0].Text = OLMConverter_extract_setting_32.Resource1.ExtractTableRelationshipDetails;
							treeViewPST.Visible = true;
							button2.Visible = true;
							panelHero.Visible = true;

							txtPSTPath.Visible = false;
							buttonLogFolder.Visible = false;
							chkRefreshExtraction.Visible = false;
							label3.Visible = false;
							textBox1.Visible = false;
							btnFTPFolder.Visible = false;
							label1.Visible = false;
							btnPull.Visible = false;
							lblProcessing.Visible = false;
							txtErrorLog.Visible = false;
							lblPSTOpened.Visible = false;
							panel1.Visible = false;
							btnConvert.Text = OLMConverter_extract_setting_32.Resource1.Continue1;

							break;
						// Step 4 shows panel1, relabels btnConvert for extraction and recounts the
						// selected files.
						case 4:
							tabControl.TabPages[0].Text = OLMConverter_extract_setting_32.Resource1.ExtractTableReview;
							panel1.Visible = true;
							treeViewPST.Visible = false;
							btnConvert.Text = OLMConverter_extract_setting_32.Resource1.btnExtract;

							// This runs on the UI thread, so every file size is read
							// synchronously, and a long list holds the window until it finishes.
							GetFileInfo();
							break;

					}
				}
				else
				{
					// _ShowStep wraps this same method; step is boxed into the argument array, and
					// Invoke waits until the UI thread has run it.
					_ShowStep p = new _ShowStep(ShowStep);
					object[] a = { step };
					object o = this.Invoke(p, a);
				}
			}
			catch { }
		}
		/// <summary>
		/// Free space of the given drive, -1 if it is not found
		/// </summary>
		private long GetDriveFreeSpace(string szDriveLetter)
		{

			// Drives that are not ready, such as an empty removable drive, are skipped because
			// reading their space would throw.
			foreach (System.IO.DriveInfo di in System.IO.DriveInfo.GetDrives())
			{
				if (di.IsReady)
				{
					// The names must match exactly, and DriveInfo.Name includes the trailing
					// backslash, so "C:\\" matches while "C:" or "c:\\" falls through to -1.
					if (di.Name == szDriveLetter)
					{

						// TotalFreeSpace counts all free bytes on the volume, not just the share
						// available to the current user's quota.
						return di.TotalFreeSpace;
					}

				}
			}
			return -1;
		}

		/// <summary>
		/// Lists the selected files that exist with their sizes and shows their count and total.
		/// </summary>
		private void GetFileInfo()
		{
			// Cleared first so that repeated visits to step 4 do not double the list.
			directoryInfo.Clear();
			long lTotalSize = 0;
			foreach (string strFile in srcMboxOnlyFiles)
			{
				// Missing paths are skipped and count toward neither total; a path listed twice is
				// counted twice.
				if (File.Exists(strFile))
				{
					FolderInfoClass info = new FolderInfoClass();
					info.FilePath = strFile;
					// If the file is deleted between the Exists check and this line, Length
					// throws, and ShowStep's catch absorbs the exception.
					info.FileSize = new FileInfo(strFile).Length;
					directoryInfo.Add(info);
					lTotalSize += info.FileSize;
				}
			}
			// For example, existing files of 100 and 250 bytes plus one missing path give
			// fileCount 2 and the status text "2 files, 350 bytes".
			fileCount = directoryInfo.Count;
			// The total is kept as a plain count of bytes, with no unit conversion.
			strTotalSize = lTotalSize.ToString();
			lblProgressStatus_Set(fileCount + " files, " + strTotalSize + " bytes");
		}

	}
}
