/*
 * A Windows form that gathers a result directory, a database file and a graphical template path,
 * then hands the database path to an injected opener. The constructor copies the caller's flags
 * into the check boxes, hides options and browse buttons when showCheckBoxes is false, and
 * pre-checks the four graphics boxes from file checks on the directory. Edits to either path box
 * re-run ToggleBtnResultImport, so the import button is enabled only while both paths hold
 * non-blank text. The import button acts in two steps: the first click only sets m_ok and relabels
 * the button, and a later click calls OpenDatabase with the database path and the shared form
 * list.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace brivodex.br.ge06.forms
{
	public class ResultFileReaderForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button btnBrowseResultDir;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btnBrowseResultDataBase;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.FolderBrowserDialog fbdResultDir;
		private System.Windows.Forms.Button btnResultImport;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.CheckBox chkTatuk;
		private System.Windows.Forms.TextBox lblResultDir;
		private System.Windows.Forms.TextBox lblResultDataBase;
		private System.Windows.Forms.CheckBox chk74v;
		private System.Windows.Forms.CheckBox chk74u;
		private System.Windows.Forms.CheckBox chk84v;
		private System.Windows.Forms.CheckBox chk84u;
		private System.Windows.Forms.CheckBox chk64v;
		private System.Windows.Forms.CheckBox chk64u;
		private System.Windows.Forms.CheckBox chk54v;
		private System.Windows.Forms.CheckBox chk54u;
		private System.Windows.Forms.CheckBox chk44v;
		private System.Windows.Forms.CheckBox chk44u;
		private System.Windows.Forms.CheckBox chkSynthVHF;
		private System.Windows.Forms.CheckBox chkSynthUHF;
		private System.Windows.Forms.CheckBox chkValidate;
		private System.Windows.Forms.CheckBox chkTatukDigitalV;
		private System.Windows.Forms.CheckBox chkTatukDigitalU;
		private System.Windows.Forms.CheckBox chkTatukAnalogV;
		private System.Windows.Forms.CheckBox chkTatukAnalogU;
		private System.Windows.Forms.TextBox lblTatukTemplateDB;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnBrowseTatukTemplateDB;
		private System.Windows.Forms.OpenFileDialog ofdResultDataBase;
		public TatukGIS.NDK.TGIS_ViewerWnd GISAnalog;
		public TatukGIS.NDK.TGIS_ViewerWnd GISDigital;
		private System.Windows.Forms.OpenFileDialog ofdTatukTemplateDataBase;
		private System.Windows.Forms.TextBox txtRunLog;
		private System.Windows.Forms.Panel panel1;

		/// <summary>
		/// When false, the constructor hides the option check boxes, the browse buttons and the
		/// template controls.
		/// </summary>
		private bool showCheckBoxes = false;
		/// <summary>
		/// Set by the first import click; later clicks go on to open the database.
		/// </summary>
		private bool m_ok = false;

		/// <summary>
		/// May be null; the import button then cannot open anything and is disabled after its first
		/// click.
		/// </summary>
		private IDatabaseOpener opener = null;

		/// <summary>
		/// List the caller shares; this form adds itself to it, and it is passed on unchanged to
		/// OpenDatabase.
		/// </summary>
		private ArrayList frmsToClose = null;

		/// <summary>
		/// Caller's flag; in hidden mode it alone can keep chkTatuk visible when no graphics files
		/// are found.
		/// </summary>
		private bool hasRefSitMDB2 = false;

		/// <summary>
		/// InitializeComponent must run first because the code below sets properties on the
		/// controls it creates and relies on the TextChanged handlers it wires.
		/// </summary>
		public ResultFileReaderForm(IDatabaseOpener _opener, ArrayList _frmsToClose, String dir, String mdbFile, String templateDB, 
			bool _showCheckBoxes,
			bool doVHF, bool doUHF,
			bool chk44v_Checked,
			bool chk54v_Checked,
			bool chk64v_Checked,
			bool chk74v_Checked,
			bool chk84v_Checked,
			bool chk44u_Checked,
			bool chk54u_Checked,
			bool chk64u_Checked,
			bool chk74u_Checked,
			bool chk84u_Checked,
			bool chkSynthVHF_Checked,
			bool chkSynthUHF_Checked,
			bool chkValidate_Checked,
			bool _hasRefSitMDB2
			)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.opener = _opener;
			this.frmsToClose = _frmsToClose;

			// Registering here puts this form in the list that is later handed to OpenDatabase.
			if (this.frmsToClose != null)
			{
				this.frmsToClose.Add(this);
			}

			this.showCheckBoxes = _showCheckBoxes;

			this.hasRefSitMDB2 = _hasRefSitMDB2;

			if (!showCheckBoxes)
			{
				this.chk44v.Visible = false;
				this.chk54v.Visible = false;
				this.chk64v.Visible = false;
				this.chk74v.Visible = false;
				this.chk84v.Visible = false;
				this.chk44u.Visible = false;
				this.chk54u.Visible = false;
				this.chk64u.Visible = false;
				this.chk74u.Visible = false;
				this.chk84u.Visible = false;
				this.chkSynthVHF.Visible = false;
				this.chkSynthUHF.Visible = false;
				this.chkValidate.Visible = false;

				this.chkTatukDigitalV.Visible = false;
				this.chkTatukDigitalU.Visible = false;
				this.chkTatukAnalogV.Visible = false;
				this.chkTatukAnalogU.Visible = false;
			}

			this.chk44v.Checked = chk44v_Checked;
			this.chk54v.Checked = chk54v_Checked;
			this.chk64v.Checked = chk64v_Checked;
			this.chk74v.Checked = chk74v_Checked;
			this.chk84v.Checked = chk84v_Checked;
			this.chk44u.Checked = chk44u_Checked;
			this.chk54u.Checked = chk54u_Checked;
			this.chk64u.Checked = chk64u_Checked;
			this.chk74u.Checked = chk74u_Checked;
			this.chk84u.Checked = chk84u_Checked;
			this.chkSynthVHF.Checked = chkSynthVHF_Checked;
			this.chkSynthUHF.Checked = chkSynthUHF_Checked;
			this.chkValidate.Checked = chkValidate_Checked;

			// The designer does not create these dialogs, so they are built here; the result
			// picker filters on *.mdb and the template picker on *.mdb2.
			fbdResultDir = new FolderBrowserDialog();
			fbdResultDir.Description = "Select a directory";
			fbdResultDir.RootFolder = Environment.SpecialFolder.MyComputer;

			ofdResultDataBase = new OpenFileDialog();
			ofdResultDataBase.Filter = "Microsoft Access File|*.mdb";
			ofdResultDataBase.Title = "Select the database file to be prepared";
			ofdResultDataBase.InitialDirectory = System.Environment.CurrentDirectory;

			// Setting Text fires TextChanged and so re-evaluates the import button; a null
			// argument leaves the empty designer text, e.g. dir "C:\pe" with mdbFile null keeps
			// the button disabled.
			if (dir != null)
			{ this.lblResultDir.Text = dir; }
			if (mdbFile != null)
			{ this.lblResultDataBase.Text = mdbFile; }

			this.ofdTatukTemplateDataBase = new OpenFileDialog();
			this.ofdTatukTemplateDataBase.Filter = "Microsoft Access File|*.mdb2";
			this.ofdTatukTemplateDataBase.Title = "Select the graphical database template file";
			this.ofdTatukTemplateDataBase.InitialDirectory = System.Environment.CurrentDirectory;

			// Without a caller value the template path is the base path from msAccess plus a fixed
			// templateDB subfolder and file name.
			if (templateDB == null)
			{
				this.lblTatukTemplateDB.Text = MSAccessLib.msAccess.getBasePath() + "\\templateDB\\RRC06_graphical_template.mdb2";
			}
			else
			{
				this.lblTatukTemplateDB.Text = templateDB;
			}

			// dir is joined to the subfolder name with no separator added here. The first index
			// picks the Tatuk folder set and the second VHF (0) or UHF (1); because of &&,
			// CheckFiles is not called when the band flag is false.
			this.chkTatukDigitalV.Checked = doVHF && ResultFileReader.CheckFiles(dir + ResultFileDefs.dirNamesTatuk[0][0], ResultFileDefs.fileNamesInAux[1][0], null);
			this.chkTatukDigitalU.Checked = doUHF && ResultFileReader.CheckFiles(dir + ResultFileDefs.dirNamesTatuk[0][1], ResultFileDefs.fileNamesInAux[1][1], null);
			this.chkTatukAnalogV.Checked = doVHF && ResultFileReader.CheckFiles(dir + ResultFileDefs.dirNamesTatuk[1][0], ResultFileDefs.fileNamesInAux[2][0], null);
			this.chkTatukAnalogU.Checked = doUHF && ResultFileReader.CheckFiles(dir + ResultFileDefs.dirNamesTatuk[1][1], ResultFileDefs.fileNamesInAux[2][1], null);

			// In hidden mode the caller fixes all paths, so the browse buttons, template box and
			// map viewers are removed from view.
			if (!showCheckBoxes)
			{
				this.btnBrowseResultDataBase.Enabled = false;
				this.btnBrowseResultDataBase.Visible = false;
				this.btnBrowseResultDir.Enabled = false;
				this.btnBrowseResultDir.Visible = false;

				this.btnBrowseTatukTemplateDB.Enabled = false;
				this.btnBrowseTatukTemplateDB.Visible = false;
				this.lblTatukTemplateDB.Visible = false;
				this.label3.Visible = false;

				this.GISDigital.Visible = false;
				this.GISAnalog.Visible = false;

				this.chkTatukDigitalV.Checked = doVHF &&
					ResultFileReader.CheckFiles(dir + ResultFileDefs.dirNamesTatuk[0][0], ResultFileDefs.fileNamesInAux[1][0], null);
				this.chkTatukDigitalU.Checked = doUHF &&
					ResultFileReader.CheckFiles(dir + ResultFileDefs.dirNamesTatuk[0][1], ResultFileDefs.fileNamesInAux[1][1], null);
				this.chkTatukAnalogV.Checked = doVHF &&
					ResultFileReader.CheckFiles(dir + ResultFileDefs.dirNamesTatuk[1][0], ResultFileDefs.fileNamesInAux[2][0], null);
				this.chkTatukAnalogU.Checked = doUHF &&
					ResultFileReader.CheckFiles(dir + ResultFileDefs.dirNamesTatuk[1][1], ResultFileDefs.fileNamesInAux[2][1], null);

				// The combined Tatuk option appears only if at least one graphics set passed its
				// check or hasRefSitMDB2 is true; in visible mode it keeps its designer
				// visibility.
				chkTatuk.Visible = chkTatukDigitalV.Checked ||
					chkTatukDigitalU.Checked ||
					chkTatukAnalogV.Checked ||
					chkTatukAnalogU.Checked ||
					hasRefSitMDB2;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ResultFileReaderForm));
			this.label8 = new System.Windows.Forms.Label();
			this.btnBrowseResultDir = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.btnBrowseResultDataBase = new System.Windows.Forms.Button();
			this.btnResultImport = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.chkTatuk = new System.Windows.Forms.CheckBox();
			this.lblResultDir = new System.Windows.Forms.TextBox();
			this.lblResultDataBase = new System.Windows.Forms.TextBox();
			this.chk74v = new System.Windows.Forms.CheckBox();
			this.chk74u = new System.Windows.Forms.CheckBox();
			this.chk84v = new System.Windows.Forms.CheckBox();
			this.chk84u = new System.Windows.Forms.CheckBox();
			this.chk64v = new System.Windows.Forms.CheckBox();
			this.chk64u = new System.Windows.Forms.CheckBox();
			this.chk54v = new System.Windows.Forms.CheckBox();
			this.chk54u = new System.Windows.Forms.CheckBox();
			this.chk44v = new System.Windows.Forms.CheckBox();
			this.chk44u = new System.Windows.Forms.CheckBox();
			this.chkSynthVHF = new System.Windows.Forms.CheckBox();
			this.chkSynthUHF = new System.Windows.Forms.CheckBox();
			this.chkValidate = new System.Windows.Forms.CheckBox();
			this.chkTatukDigitalV = new System.Windows.Forms.CheckBox();
			this.chkTatukDigitalU = new System.Windows.Forms.CheckBox();
			this.chkTatukAnalogV = new System.Windows.Forms.CheckBox();
			this.chkTatukAnalogU = new System.Windows.Forms.CheckBox();
			this.lblTatukTemplateDB = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnBrowseTatukTemplateDB = new System.Windows.Forms.Button();
			this.GISAnalog = new TatukGIS.NDK.TGIS_ViewerWnd();
			this.GISDigital = new TatukGIS.NDK.TGIS_ViewerWnd();
			this.txtRunLog = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 8);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(424, 23);
			this.label8.TabIndex = 16;
			this.label8.Text = "Directory with planning exercise input data and result files:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnBrowseResultDir
			// 
			this.btnBrowseResultDir.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowseResultDir.Image")));
			this.btnBrowseResultDir.Location = new System.Drawing.Point(4, 32);
			this.btnBrowseResultDir.Name = "btnBrowseResultDir";
			this.btnBrowseResultDir.Size = new System.Drawing.Size(24, 24);
			this.btnBrowseResultDir.TabIndex = 17;
			this.btnBrowseResultDir.Click += new System.EventHandler(this.btnBrowseResultDir_Click);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 64);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(368, 23);
			this.label6.TabIndex = 21;
			this.label6.Text = "Database file to be prepared:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnBrowseResultDataBase
			// 
			this.btnBrowseResultDataBase.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowseResultDataBase.Image")));
			this.btnBrowseResultDataBase.Location = new System.Drawing.Point(4, 88);
			this.btnBrowseResultDataBase.Name = "btnBrowseResultDataBase";
			this.btnBrowseResultDataBase.Size = new System.Drawing.Size(24, 24);
			this.btnBrowseResultDataBase.TabIndex = 19;
			this.btnBrowseResultDataBase.Click += new System.EventHandler(this.btnBrowseResultDataBase_Click);
			// 
			// btnResultImport
			// 
			this.btnResultImport.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnResultImport.Enabled = false;
			this.btnResultImport.Location = new System.Drawing.Point(256, 184);
			this.btnResultImport.Name = "btnResultImport";
			this.btnResultImport.Size = new System.Drawing.Size(216, 24);
			this.btnResultImport.TabIndex = 22;
			this.btnResultImport.Text = "Prepare PE Results Database";
			this.btnResultImport.Click += new System.EventHandler(this.btnResultImport_Click);
			// 
			// button1
			// 
			this.button1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.Location = new System.Drawing.Point(488, 184);
			this.button1.Name = "button1";
			this.button1.TabIndex = 23;
			this.button1.Text = "Cancel";
			// 
			// chkTatuk
			// 
			this.chkTatuk.Location = new System.Drawing.Point(8, 112);
			this.chkTatuk.Name = "chkTatuk";
			this.chkTatuk.Size = new System.Drawing.Size(392, 24);
			this.chkTatuk.TabIndex = 24;
			this.chkTatuk.Text = "Prepare Service Areas/Coverages Database";
			// 
			// lblResultDir
			// 
			this.lblResultDir.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lblResultDir.Enabled = false;
			this.lblResultDir.Location = new System.Drawing.Point(32, 32);
			this.lblResultDir.Name = "lblResultDir";
			this.lblResultDir.Size = new System.Drawing.Size(536, 20);
			this.lblResultDir.TabIndex = 25;
			this.lblResultDir.Text = "";
			this.lblResultDir.TextChanged += new System.EventHandler(this.lblResultDir_TextChanged);
			// 
			// lblResultDataBase
			// 
			this.lblResultDataBase.Enabled = false;
			this.lblResultDataBase.Location = new System.Drawing.Point(32, 88);
			this.lblResultDataBase.Name = "lblResultDataBase";
			this.lblResultDataBase.Size = new System.Drawing.Size(536, 20);
			this.lblResultDataBase.TabIndex = 26;
			this.lblResultDataBase.Text = "";
			this.lblResultDataBase.TextChanged += new System.EventHandler(this.lblResultDataBase_TextChanged);
			// 
			// chk74v
			// 
			this.chk74v.Checked = true;
			this.chk74v.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk74v.Location = new System.Drawing.Point(72, 176);
			this.chk74v.Name = "chk74v";
			this.chk74v.Size = new System.Drawing.Size(216, 24);
			this.chk74v.TabIndex = 47;
			this.chk74v.Text = "74VHF Digital 2 Digital";
			// 
			// chk74u
			// 
			this.chk74u.Checked = true;
			this.chk74u.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk74u.Location = new System.Drawing.Point(80, 176);
			this.chk74u.Name = "chk74u";
			this.chk74u.Size = new System.Drawing.Size(216, 24);
			this.chk74u.TabIndex = 46;
			this.chk74u.Text = "74UHF Digital 2 Digital";
			// 
			// chk84v
			// 
			this.chk84v.Checked = true;
			this.chk84v.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk84v.Location = new System.Drawing.Point(24, 176);
			this.chk84v.Name = "chk84v";
			this.chk84v.Size = new System.Drawing.Size(216, 24);
			this.chk84v.TabIndex = 45;
			this.chk84v.Text = "84VHF Digital Interf OS Wanted";
			// 
			// chk84u
			// 
			this.chk84u.Checked = true;
			this.chk84u.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk84u.Location = new System.Drawing.Point(56, 176);
			this.chk84u.Name = "chk84u";
			this.chk84u.Size = new System.Drawing.Size(216, 24);
			this.chk84u.TabIndex = 44;
			this.chk84u.Text = "84UHF Digital Interf OS Wanted";
			// 
			// chk64v
			// 
			this.chk64v.Checked = true;
			this.chk64v.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk64v.Location = new System.Drawing.Point(16, 176);
			this.chk64v.Name = "chk64v";
			this.chk64v.Size = new System.Drawing.Size(216, 24);
			this.chk64v.TabIndex = 43;
			this.chk64v.Text = "64VHF Digital Wanted OS Interf";
			// 
			// chk64u
			// 
			this.chk64u.Checked = true;
			this.chk64u.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk64u.Location = new System.Drawing.Point(48, 176);
			this.chk64u.Name = "chk64u";
			this.chk64u.Size = new System.Drawing.Size(216, 24);
			this.chk64u.TabIndex = 42;
			this.chk64u.Text = "64UHF Digital Wanted OS Interf";
			// 
			// chk54v
			// 
			this.chk54v.Checked = true;
			this.chk54v.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk54v.Location = new System.Drawing.Point(8, 176);
			this.chk54v.Name = "chk54v";
			this.chk54v.Size = new System.Drawing.Size(216, 24);
			this.chk54v.TabIndex = 41;
			this.chk54v.Text = "54VHF Digital Interf Analog Wanted";
			// 
			// chk54u
			// 
			this.chk54u.Checked = true;
			this.chk54u.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk54u.Location = new System.Drawing.Point(40, 176);
			this.chk54u.Name = "chk54u";
			this.chk54u.Size = new System.Drawing.Size(216, 24);
			this.chk54u.TabIndex = 40;
			this.chk54u.Text = "54UHF Digital Interf Analog Wanted";
			// 
			// chk44v
			// 
			this.chk44v.Checked = true;
			this.chk44v.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk44v.Location = new System.Drawing.Point(0, 176);
			this.chk44v.Name = "chk44v";
			this.chk44v.Size = new System.Drawing.Size(216, 24);
			this.chk44v.TabIndex = 39;
			this.chk44v.Text = "44VHF Digital Wanted Analog Interf";
			// 
			// chk44u
			// 
			this.chk44u.Checked = true;
			this.chk44u.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk44u.Location = new System.Drawing.Point(32, 176);
			this.chk44u.Name = "chk44u";
			this.chk44u.Size = new System.Drawing.Size(216, 24);
			this.chk44u.TabIndex = 38;
			this.chk44u.Text = "44UHF Digital Wanted Analog Interf";
			// 
			// chkSynthVHF
			// 
			this.chkSynthVHF.Location = new System.Drawing.Point(160, 176);
			this.chkSynthVHF.Name = "chkSynthVHF";
			this.chkSynthVHF.TabIndex = 48;
			this.chkSynthVHF.Text = "Synth VHF";
			// 
			// chkSynthUHF
			// 
			this.chkSynthUHF.Location = new System.Drawing.Point(168, 176);
			this.chkSynthUHF.Name = "chkSynthUHF";
			this.chkSynthUHF.Size = new System.Drawing.Size(96, 24);
			this.chkSynthUHF.TabIndex = 49;
			this.chkSynthUHF.Text = "Synth UHF";
			// 
			// chkValidate
			// 
			this.chkValidate.Location = new System.Drawing.Point(176, 176);
			this.chkValidate.Name = "chkValidate";
			this.chkValidate.Size = new System.Drawing.Size(72, 24);
			this.chkValidate.TabIndex = 50;
			this.chkValidate.Text = "Validate";
			// 
			// chkTatukDigitalV
			// 
			this.chkTatukDigitalV.Location = new System.Drawing.Point(96, 176);
			this.chkTatukDigitalV.Name = "chkTatukDigitalV";
			this.chkTatukDigitalV.Size = new System.Drawing.Size(216, 24);
			this.chkTatukDigitalV.TabIndex = 52;
			this.chkTatukDigitalV.Text = "Graphics Digital V";
			// 
			// chkTatukDigitalU
			// 
			this.chkTatukDigitalU.Location = new System.Drawing.Point(104, 176);
			this.chkTatukDigitalU.Name = "chkTatukDigitalU";
			this.chkTatukDigitalU.Size = new System.Drawing.Size(216, 24);
			this.chkTatukDigitalU.TabIndex = 51;
			this.chkTatukDigitalU.Text = "Graphics Digital U";
			// 
			// chkTatukAnalogV
			// 
			this.chkTatukAnalogV.Location = new System.Drawing.Point(112, 176);
			this.chkTatukAnalogV.Name = "chkTatukAnalogV";
			this.chkTatukAnalogV.Size = new System.Drawing.Size(216, 24);
			this.chkTatukAnalogV.TabIndex = 54;
			this.chkTatukAnalogV.Text = "Graphics Analogue V";
			// 
			// chkTatukAnalogU
			// 
			this.chkTatukAnalogU.Location = new System.Drawing.Point(120, 176);
			this.chkTatukAnalogU.Name = "chkTatukAnalogU";
			this.chkTatukAnalogU.Size = new System.Drawing.Size(216, 24);
			this.chkTatukAnalogU.TabIndex = 53;
			this.chkTatukAnalogU.Text = "Graphics Analogue U";
			// 
			// lblTatukTemplateDB
			// 
			this.lblTatukTemplateDB.Enabled = false;
			this.lblTatukTemplateDB.Location = new System.Drawing.Point(32, 152);
			this.lblTatukTemplateDB.Name = "lblTatukTemplateDB";
			this.lblTatukTemplateDB.Size = new System.Drawing.Size(536, 20);
			this.lblTatukTemplateDB.TabIndex = 57;
			this.lblTatukTemplateDB.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 128);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(368, 23);
			this.label3.TabIndex = 56;
			this.label3.Text = "Graphical database template file";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnBrowseTatukTemplateDB
			// 
			this.btnBrowseTatukTemplateDB.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowseTatukTemplateDB.Image")));
			this.btnBrowseTatukTemplateDB.Location = new System.Drawing.Point(4, 152);
			this.btnBrowseTatukTemplateDB.Name = "btnBrowseTatukTemplateDB";
			this.btnBrowseTatukTemplateDB.Size = new System.Drawing.Size(24, 24);
			this.btnBrowseTatukTemplateDB.TabIndex = 55;
			this.btnBrowseTatukTemplateDB.Click += new System.EventHandler(this.btnBrowseTatukTemplateDB_Click);
			// 
			// GISAnalog
			// 
			this.GISAnalog.BackColor = System.Drawing.SystemColors.Window;
			this.GISAnalog.BigExtentMargin = -10;
			this.GISAnalog.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.GISAnalog.CodePage = 0;
			this.GISAnalog.Copyright = "TatukGIS Developer Kernel. $Version: DK 8.12.0 $ $Copyright   (c)1997-2000 TATUK," +
				" (c)2000-2008 TatukGIS Inc. ALL RIGHTS RESERVED. $";
			this.GISAnalog.Cursor = System.Windows.Forms.Cursors.Default;
			this.GISAnalog.CursorForDrag = System.Windows.Forms.Cursors.Default;
			this.GISAnalog.CursorForEdit = System.Windows.Forms.Cursors.Default;
			this.GISAnalog.CursorForSelect = System.Windows.Forms.Cursors.Default;
			this.GISAnalog.CursorForUserDefined = System.Windows.Forms.Cursors.Default;
			this.GISAnalog.CursorForZoom = System.Windows.Forms.Cursors.Default;
			this.GISAnalog.CursorForZoomEx = System.Windows.Forms.Cursors.Default;
			this.GISAnalog.Device = TatukGIS.NDK.TGIS_Device.GDI;
			this.GISAnalog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GISAnalog.FullPaint = true;
			this.GISAnalog.Location = new System.Drawing.Point(240, 176);
			this.GISAnalog.Margin = new System.Windows.Forms.Padding(4);
			this.GISAnalog.MinZoomSize = -5;
			this.GISAnalog.Mode = TatukGIS.NDK.TGIS_ViewerMode.Zoom;
			this.GISAnalog.Name = "GISAnalog";
			this.GISAnalog.OutCodePage = 0;
			this.GISAnalog.PrinterModeForceBitmap = false;
			this.GISAnalog.PrinterTileSize = 512;
			this.GISAnalog.PrintFooter = null;
			this.GISAnalog.PrintFooterFont = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.GISAnalog.PrintFooterFontColor = System.Drawing.SystemColors.WindowText;
			this.GISAnalog.PrintSubtitle = null;
			this.GISAnalog.PrintSubtitleFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.GISAnalog.PrintSubtitleFontColor = System.Drawing.SystemColors.WindowText;
			this.GISAnalog.PrintTitle = null;
			this.GISAnalog.PrintTitleFont = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.GISAnalog.PrintTitleFontColor = System.Drawing.SystemColors.WindowText;
			this.GISAnalog.Projection = null;
			this.GISAnalog.RotationAngle = 0;
			this.GISAnalog.ScaleAsFloat = 1;
			this.GISAnalog.ScaleAsText = "1:1";
			this.GISAnalog.SelectionColor = System.Drawing.Color.White;
			this.GISAnalog.SelectionPattern = ((System.Drawing.Bitmap)(resources.GetObject("GISAnalog.SelectionPattern")));
			this.GISAnalog.SelectionTransparency = 100;
			this.GISAnalog.SelectionWidth = 100;
			this.GISAnalog.Size = new System.Drawing.Size(48, 16);
			this.GISAnalog.TabIndex = 58;
			this.GISAnalog.ViewportOffset = new System.Drawing.Point(0, 0);
			this.GISAnalog.ZoomEx = 15.047123889803848;
			// 
			// GISDigital
			// 
			this.GISDigital.BackColor = System.Drawing.SystemColors.Window;
			this.GISDigital.BigExtentMargin = -10;
			this.GISDigital.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.GISDigital.CodePage = 0;
			this.GISDigital.Copyright = "TatukGIS Developer Kernel. $Version: DK 8.12.0 $ $Copyright   (c)1997-2000 TATUK," +
				" (c)2000-2008 TatukGIS Inc. ALL RIGHTS RESERVED. $";
			this.GISDigital.Cursor = System.Windows.Forms.Cursors.Default;
			this.GISDigital.CursorForDrag = System.Windows.Forms.Cursors.Default;
			this.GISDigital.CursorForEdit = System.Windows.Forms.Cursors.Default;
			this.GISDigital.CursorForSelect = System.Windows.Forms.Cursors.Default;
			this.GISDigital.CursorForUserDefined = System.Windows.Forms.Cursors.Default;
			this.GISDigital.CursorForZoom = System.Windows.Forms.Cursors.Default;
			this.GISDigital.CursorForZoomEx = System.Windows.Forms.Cursors.Default;
			this.GISDigital.Device = TatukGIS.NDK.TGIS_Device.GDI;
			this.GISDigital.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GISDigital.FullPaint = true;
			this.GISDigital.Location = new System.Drawing.Point(240, 192);
			this.GISDigital.Margin = new System.Windows.Forms.Padding(4);
			this.GISDigital.MinZoomSize = -5;
			this.GISDigital.Mode = TatukGIS.NDK.TGIS_ViewerMode.Zoom;
			this.GISDigital.Name = "GISDigital";
			this.GISDigital.OutCodePage = 0;
			this.GISDigital.PrinterModeForceBitmap = false;
			this.GISDigital.PrinterTileSize = 512;
			this.GISDigital.PrintFooter = null;
			this.GISDigital.PrintFooterFont = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.GISDigital.PrintFooterFontColor = System.Drawing.SystemColors.WindowText;
			this.GISDigital.PrintSubtitle = null;
			this.GISDigital.PrintSubtitleFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.GISDigital.PrintSubtitleFontColor = System.Drawing.SystemColors.WindowText;
			this.GISDigital.PrintTitle = null;
			this.GISDigital.PrintTitleFont = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.GISDigital.PrintTitleFontColor = System.Drawing.SystemColors.WindowText;
			this.GISDigital.Projection = null;
			this.GISDigital.RotationAngle = 0;
			this.GISDigital.ScaleAsFloat = 1;
			this.GISDigital.ScaleAsText = "1:1";
			this.GISDigital.SelectionColor = System.Drawing.Color.White;
			this.GISDigital.SelectionPattern = ((System.Drawing.Bitmap)(resources.GetObject("GISDigital.SelectionPattern")));
			this.GISDigital.SelectionTransparency = 100;
			this.GISDigital.SelectionWidth = 100;
			this.GISDigital.Size = new System.Drawing.Size(48, 16);
			this.GISDigital.TabIndex = 59;
			this.GISDigital.ViewportOffset = new System.Drawing.Point(0, 0);
			this.GISDigital.ZoomEx = 15.047123889803848;
			// 
			// txtRunLog
			// 
			this.txtRunLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtRunLog.Location = new System.Drawing.Point(8, 8);
			this.txtRunLog.Multiline = true;
			this.txtRunLog.Name = "txtRunLog";
			this.txtRunLog.ReadOnly = true;
			this.txtRunLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtRunLog.Size = new System.Drawing.Size(560, 304);
			this.txtRunLog.TabIndex = 60;
			this.txtRunLog.Text = "";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.txtRunLog);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.DockPadding.All = 8;
			this.panel1.Location = new System.Drawing.Point(0, 222);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(576, 320);
			this.panel1.TabIndex = 61;
			// 
			// ResultFileReaderForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(576, 542);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.btnResultImport);
			this.Controls.Add(this.GISDigital);
			this.Controls.Add(this.GISAnalog);
			this.Controls.Add(this.chkValidate);
			this.Controls.Add(this.chkSynthUHF);
			this.Controls.Add(this.chkSynthVHF);
			this.Controls.Add(this.chkTatukAnalogU);
			this.Controls.Add(this.chkTatukAnalogV);
			this.Controls.Add(this.chkTatukDigitalU);
			this.Controls.Add(this.chkTatukDigitalV);
			this.Controls.Add(this.chk74u);
			this.Controls.Add(this.chk74v);
			this.Controls.Add(this.chk84u);
			this.Controls.Add(this.chk64u);
			this.Controls.Add(this.chk54u);
			this.Controls.Add(this.chk44u);
			this.Controls.Add(this.lblTatukTemplateDB);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btnBrowseTatukTemplateDB);
			this.Controls.Add(this.chk84v);
			this.Controls.Add(this.chk64v);
			this.Controls.Add(this.chk54v);
			this.Controls.Add(this.chk44v);
			this.Controls.Add(this.lblResultDataBase);
			this.Controls.Add(this.lblResultDir);
			this.Controls.Add(this.chkTatuk);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.btnBrowseResultDataBase);
			this.Controls.Add(this.btnBrowseResultDir);
			this.Controls.Add(this.label8);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ResultFileReaderForm";
			this.Text = "Prepare Planning Exercise Results Database";
			this.Load += new System.EventHandler(this.ResultFileReaderForm_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Cancelling the dialog leaves the current path unchanged.
		/// </summary>
		private void btnBrowseResultDir_Click(object sender, System.EventArgs e)
		{
			if (fbdResultDir.ShowDialog() == DialogResult.OK)
			{
				// return the pathname
				this.lblResultDir.Text = fbdResultDir.SelectedPath;
			}
		}

		/// <summary>
		/// The chosen file feeds lblResultDataBase, whose TextChanged handler updates the import
		/// button.
		/// </summary>
		private void btnBrowseResultDataBase_Click(object sender, System.EventArgs e)
		{
			if (ofdResultDataBase.ShowDialog() == DialogResult.OK)
			{
				// return the pathname
				this.lblResultDataBase.Text = ofdResultDataBase.FileName;
			}
		}

		/// <summary>
		/// Only the displayed template path changes; nothing else in the form reads it.
		/// </summary>
		private void btnBrowseTatukTemplateDB_Click(object sender, System.EventArgs e)
		{
			if (ofdTatukTemplateDataBase.ShowDialog() == DialogResult.OK)
			{
				// return the pathname
				this.lblTatukTemplateDB.Text = ofdTatukTemplateDataBase.FileName;
			}
		}

		/// <summary>
		/// First click: flips m_ok, then relabels the button when an opener exists or disables it
		/// otherwise, and returns without opening anything.
		/// </summary>
		private void btnResultImport_Click(object sender, System.EventArgs e) 
		{
			if (this.m_ok == false)
			{
				Cursor.Current = Cursors.WaitCursor;

				m_ok = true;

				Cursor.Current = Cursors.Default;

				if (m_ok && (this.opener != null))
				{
					this.btnResultImport.Text = "Open Planning Result Database";
				}
				else
				{
					this.btnResultImport.Enabled = false;
				}
				return;
			}

			// Second and later clicks: the current database text and the shared form list go to
			// the opener.
			if (this.opener != null)
			{
				this.opener.OpenDatabase(this.lblResultDataBase.Text, this.frmsToClose);
			}
		}

		private void lblResultDir_TextChanged(object sender, System.EventArgs e)
		{
			this.ToggleBtnResultImport();
		}

		private void lblResultDataBase_TextChanged(object sender, System.EventArgs e)
		{
			this.ToggleBtnResultImport();
		}

		/// <summary>
		/// Trim makes whitespace-only paths count as empty, e.g. a result directory of "  " gives
		/// length 0 and keeps the button disabled.
		/// </summary>
		private void ToggleBtnResultImport()
		{
			this.btnResultImport.Enabled =
				((this.lblResultDir.Text.Trim().Length > 0) &&
				(this.lblResultDataBase.Text.Trim().Length > 0));
		}

		/// <summary>
		/// Resets any wait cursor left active when the form appears.
		/// </summary>
		private void ResultFileReaderForm_Load(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.Default;
		}
	}
}
