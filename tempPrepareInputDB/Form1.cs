/*
 * Prepares and exports database files, either headlessly from the command line or through a form
 * of buttons. With arguments, Main works on the Access MDB named by the first argument: it fills
 * blank fields and optionally substitutes string fields in place, or creates dummy columns; with
 * the third argument newToOld it exports that MDB into a blank template in a temporary directory
 * and moves the result into the target directory. In both cases it prints a status name and exits
 * with the matching code. Without arguments it shows the form, whose handlers mostly take their
 * connection from the DBMS chooser control. StartTimer and StopTimer share the old field and must
 * be called as a pair, in that order, around a timed step.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;

using System.Windows.Forms;
using tempPrepareInputDB;
using System.IO;
using System.Text;

using Iesi.Collections;
using brivodex.br.ge06.sql;
using System.Collections.Generic;
using brivodex.br.ge06.utils;
using sqlQueryProvider;
using brivodex.br.ge06.data;
using brivodex.br.ge06;
using brivodex.br.sts;

namespace tempPrepareInputDB
{
    using DBHost = brivodex.br.ge06.DBHost;
    /// <summary>
    /// Serves both as the program's entry point (the static Main and its helpers) and as the
    /// interactive form; the static members never touch the controls, so the command-line path
    /// works without any form being created.
    /// </summary>
    public class Form1           : System.Windows.Forms.Form
    {
        /// <summary>
        /// Container for designer components; stays null here, and Dispose releases it only when it
        /// has been set.
        /// </summary>
        private       System.ComponentModel.Container components = null;
        private System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();

        // for exit codes
        const string MRU_DIRECTORY = "MRU_DIRECTORY.txt";
        /// <summary>
        /// Each code's constant name is also written to the console just before the process exits
        /// with it, so a calling script can read either the exit code or the printed word.
        /// </summary>
        const int UNHANDLED_EXCEPTION = 1;
        const int SOURCE_FILE_NOT_EXISTS = 2;
        const int TARGET_FILE_NOT_EXISTS = 3;
        const int TARGET_DIR_NOT_EXISTS = 4;
        const int UNKNOWN_OPTION = 5;
        const int CANNOT_DELETE_EXISTING_TARGET_FILE = 6;
        const int CANNOT_WRITE_TO_TARGET_DIR = 7;

        /// <summary>
        /// The MDB path is placed between this root and connectionStringEnd. For example, "db.mdb"
        /// gives "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=db.mdb;User Id=admin;Password=;".
        /// </summary>
        public static string connectionStringRoot =
			"Provider=Microsoft.Jet.OLEDB.4.0; Data Source=";
        public static string connectionStringEnd = ";User Id=admin;Password=;";

        private System.Windows.Forms.Button btnCopyTable;
        private System.Windows.Forms.Button btnFillBlankFields;
        /// <summary>
        /// Holds the start time in ticks between StartTimer and StopTimer; StopTimer overwrites it
        /// with the elapsed ticks, so a second StopTimer without a new StartTimer would measure
        /// from a meaningless base.
        /// </summary>
        private long old;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnAssgnId;
        private System.Windows.Forms.Label lblAssgnIdFileName;
        private System.Windows.Forms.Button btnCheckConsistency;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioToEmpty;
        private System.Windows.Forms.RadioButton radioToSpace;
        private System.Windows.Forms.RadioButton radioToNULL;
        private System.Windows.Forms.Button btnSubstituteStringFields;
        private System.Windows.Forms.Button btnDistToRefPt;
        private System.Windows.Forms.CheckBox chkForceRefreshAll;
        private System.Windows.Forms.CheckBox chkForceRefreshOnlyVALIDATED;
        /// <summary>
        /// Supplies the database connection and the table-name Prefix for most handlers; it is set
        /// up by Init in Form1_Load, not in the constructor.
        /// </summary>
        private brivodex.br.ge06.utils.DBMSChooser dbmsChooser1;
        private System.Windows.Forms.Button btnTransformPlanRmks;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnGE06D_ExportBackwardCompatible;
        /// <summary>
        /// Replaced by each handler with a fresh GetConnection result from the chooser, so it
        /// reflects whatever database was selected at the moment of the last click.
        /// </summary>
        private System.Data.Common.DbConnection conn;
        private System.Windows.Forms.CheckBox chkIsBackwardCompatibleArt5;
        private System.Windows.Forms.Button btnUnicodeCompression;
        private System.Windows.Forms.FlowLayoutPanel pnlExportBackward;
        private System.Windows.Forms.CheckBox chkIsBackwardCompatibleArt4;
        private System.Windows.Forms.CheckBox chkIsBackwardCompatibleIncludeAnalog;
        private System.Windows.Forms.CheckBox chkIsBackwardCompatibleIncludeResults;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBackwardCompatibleAdm;
        private System.Windows.Forms.CheckBox chkIncludeRmks;

        /// <summary>
        /// Builds the controls only; the chooser is not initialised until the Load event fires.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Disposes the designer container only on an explicit dispose (disposing true); the base
        /// class then disposes the child controls.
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
        /// Designer layout. Several buttons and the backward-export panel start with Visible false
        /// and are shown only by Form1_Load. The defaults are To NULL among the radio buttons, the
        /// GE06 box and the Include Remarks box.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.btnCopyTable = new System.Windows.Forms.Button();
            this.btnFillBlankFields = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnAssgnId = new System.Windows.Forms.Button();
            this.lblAssgnIdFileName = new System.Windows.Forms.Label();
            this.btnCheckConsistency = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioToEmpty = new System.Windows.Forms.RadioButton();
            this.radioToSpace = new System.Windows.Forms.RadioButton();
            this.radioToNULL = new System.Windows.Forms.RadioButton();
            this.btnSubstituteStringFields = new System.Windows.Forms.Button();
            this.btnDistToRefPt = new System.Windows.Forms.Button();
            this.chkForceRefreshAll = new System.Windows.Forms.CheckBox();
            this.chkForceRefreshOnlyVALIDATED = new System.Windows.Forms.CheckBox();
            this.btnTransformPlanRmks = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.dbmsChooser1 = new brivodex.br.ge06.utils.DBMSChooser();
            this.btnUnicodeCompression = new System.Windows.Forms.Button();
            this.pnlExportBackward = new System.Windows.Forms.FlowLayoutPanel();
            this.btnGE06D_ExportBackwardCompatible = new System.Windows.Forms.Button();
            this.chkIsBackwardCompatibleArt4 = new System.Windows.Forms.CheckBox();
            this.chkIsBackwardCompatibleArt5 = new System.Windows.Forms.CheckBox();
            this.chkIsBackwardCompatibleIncludeAnalog = new System.Windows.Forms.CheckBox();
            this.chkIsBackwardCompatibleIncludeResults = new System.Windows.Forms.CheckBox();
            this.chkIncludeRmks = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBackwardCompatibleAdm = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlExportBackward.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCopyTable
            // 
            this.btnCopyTable.Location = new System.Drawing.Point(3, 381);
            this.btnCopyTable.Name = "btnCopyTable";
            this.btnCopyTable.Size = new System.Drawing.Size(172, 27);
            this.btnCopyTable.TabIndex = 4;
            this.btnCopyTable.Text = "testCopyTable";
            this.btnCopyTable.Visible = false;
            this.btnCopyTable.Click += new System.EventHandler(this.btnCopyTable_Click);
            // 
            // btnFillBlankFields
            // 
            this.btnFillBlankFields.Location = new System.Drawing.Point(3, 13);
            this.btnFillBlankFields.Name = "btnFillBlankFields";
            this.btnFillBlankFields.Size = new System.Drawing.Size(161, 27);
            this.btnFillBlankFields.TabIndex = 5;
            this.btnFillBlankFields.Text = "Fill blank fields";
            this.btnFillBlankFields.Click += new System.EventHandler(this.btnFillBlankFields_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(3, 348);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(268, 27);
            this.button1.TabIndex = 0;
            this.button1.Text = "Prepare Digtial Aux Tables";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnAssgnId
            // 
            this.flowLayoutPanel1.SetFlowBreak(this.btnAssgnId, true);
            this.btnAssgnId.Location = new System.Drawing.Point(421, 315);
            this.btnAssgnId.Name = "btnAssgnId";
            this.btnAssgnId.Size = new System.Drawing.Size(90, 27);
            this.btnAssgnId.TabIndex = 7;
            this.btnAssgnId.Text = "Do AssgnId";
            this.btnAssgnId.UseVisualStyleBackColor = true;
            this.btnAssgnId.Visible = false;
            this.btnAssgnId.Click += new System.EventHandler(this.btnAssgnId_Click);
            // 
            // lblAssgnIdFileName
            // 
            this.lblAssgnIdFileName.AutoSize = true;
            this.lblAssgnIdFileName.Location = new System.Drawing.Point(3, 312);
            this.lblAssgnIdFileName.Name = "lblAssgnIdFileName";
            this.lblAssgnIdFileName.Size = new System.Drawing.Size(412, 17);
            this.lblAssgnIdFileName.TabIndex = 8;
            this.lblAssgnIdFileName.Text = "C:\\dev\\GE06\\PROJECTS\\tempPrepareInputDB\\freeze_serials.txt";
            this.lblAssgnIdFileName.Visible = false;
            // 
            // btnCheckConsistency
            // 
            this.btnCheckConsistency.Location = new System.Drawing.Point(181, 381);
            this.btnCheckConsistency.Name = "btnCheckConsistency";
            this.btnCheckConsistency.Size = new System.Drawing.Size(187, 27);
            this.btnCheckConsistency.TabIndex = 9;
            this.btnCheckConsistency.Text = "Check Consistency";
            this.btnCheckConsistency.UseVisualStyleBackColor = true;
            this.btnCheckConsistency.Visible = false;
            this.btnCheckConsistency.Click += new System.EventHandler(this.btnCheckConsistency_Click);            
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioToEmpty);
            this.groupBox1.Controls.Add(this.radioToSpace);
            this.groupBox1.Controls.Add(this.radioToNULL);
            this.groupBox1.Controls.Add(this.btnSubstituteStringFields);
            this.groupBox1.Location = new System.Drawing.Point(3, 106);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(183, 93);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Substitute String Fields";
            // 
            // radioToEmpty
            // 
            this.radioToEmpty.AutoSize = true;
            this.radioToEmpty.Location = new System.Drawing.Point(7, 69);
            this.radioToEmpty.Name = "radioToEmpty";
            this.radioToEmpty.Size = new System.Drawing.Size(86, 21);
            this.radioToEmpty.TabIndex = 15;
            this.radioToEmpty.TabStop = true;
            this.radioToEmpty.Text = "To Empty";
            this.radioToEmpty.UseVisualStyleBackColor = true;
            // 
            // radioToSpace
            // 
            this.radioToSpace.AutoSize = true;
            this.radioToSpace.Location = new System.Drawing.Point(7, 46);
            this.radioToSpace.Name = "radioToSpace";
            this.radioToSpace.Size = new System.Drawing.Size(87, 21);
            this.radioToSpace.TabIndex = 14;
            this.radioToSpace.TabStop = true;
            this.radioToSpace.Text = "To Space";
            this.radioToSpace.UseVisualStyleBackColor = true;
            // 
            // radioToNULL
            // 
            this.radioToNULL.AutoSize = true;
            this.radioToNULL.Checked = true;
            this.radioToNULL.Location = new System.Drawing.Point(7, 22);
            this.radioToNULL.Name = "radioToNULL";
            this.radioToNULL.Size = new System.Drawing.Size(83, 21);
            this.radioToNULL.TabIndex = 13;
            this.radioToNULL.TabStop = true;
            this.radioToNULL.Text = "To NULL";
            this.radioToNULL.UseVisualStyleBackColor = true;
            // 
            // btnSubstituteStringFields
            // 
            this.btnSubstituteStringFields.Location = new System.Drawing.Point(113, 28);
            this.btnSubstituteStringFields.Name = "btnSubstituteStringFields";
            this.btnSubstituteStringFields.Size = new System.Drawing.Size(63, 26);
            this.btnSubstituteStringFields.TabIndex = 12;
            this.btnSubstituteStringFields.Text = "Go";
            this.btnSubstituteStringFields.UseVisualStyleBackColor = true;
            this.btnSubstituteStringFields.Click += new System.EventHandler(this.btnSubstituteStringFields_Click);
            // 
            // btnDistToRefPt
            // 
            this.btnDistToRefPt.Location = new System.Drawing.Point(374, 381);
            this.btnDistToRefPt.Name = "btnDistToRefPt";
            this.btnDistToRefPt.Size = new System.Drawing.Size(174, 26);
            this.btnDistToRefPt.TabIndex = 13;
            this.btnDistToRefPt.Text = "Distance to Ref Pt";
            this.btnDistToRefPt.UseVisualStyleBackColor = true;
            this.btnDistToRefPt.Visible = false;
            this.btnDistToRefPt.Click += new System.EventHandler(this.btnDistToRefPt_Click);
            // 
            // chkForceRefreshAll
            // 
            this.chkForceRefreshAll.AutoSize = true;
            this.chkForceRefreshAll.Location = new System.Drawing.Point(3, 47);
            this.chkForceRefreshAll.Name = "chkForceRefreshAll";
            this.chkForceRefreshAll.Size = new System.Drawing.Size(212, 21);
            this.chkForceRefreshAll.TabIndex = 14;
            this.chkForceRefreshAll.Text = "Refresh derived values for all";
            this.chkForceRefreshAll.UseVisualStyleBackColor = true;
            // 
            // chkForceRefreshOnlyVALIDATED
            // 
            this.chkForceRefreshOnlyVALIDATED.AutoSize = true;
            this.chkForceRefreshOnlyVALIDATED.Location = new System.Drawing.Point(3, 74);
            this.chkForceRefreshOnlyVALIDATED.Name = "chkForceRefreshOnlyVALIDATED";
            this.chkForceRefreshOnlyVALIDATED.Size = new System.Drawing.Size(274, 21);
            this.chkForceRefreshOnlyVALIDATED.TabIndex = 15;
            this.chkForceRefreshOnlyVALIDATED.Text = "Refresh derived values for VALIDATED";
            this.chkForceRefreshOnlyVALIDATED.UseVisualStyleBackColor = true;
            // 
            // btnTransformPlanRmks
            // 
            this.flowLayoutPanel1.SetFlowBreak(this.btnTransformPlanRmks, true);
            this.btnTransformPlanRmks.Location = new System.Drawing.Point(511, 348);
            this.btnTransformPlanRmks.Name = "btnTransformPlanRmks";
            this.btnTransformPlanRmks.Size = new System.Drawing.Size(221, 26);
            this.btnTransformPlanRmks.TabIndex = 17;
            this.btnTransformPlanRmks.Text = "Transform Plan Remarks";
            this.btnTransformPlanRmks.UseVisualStyleBackColor = true;
            this.btnTransformPlanRmks.Visible = false;
            this.btnTransformPlanRmks.Click += new System.EventHandler(this.btnTransformPlanRmks_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(277, 348);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(228, 26);
            this.button2.TabIndex = 18;
            this.button2.Text = "Create Primary Keys in MDB";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.btnFillBlankFields);
            this.panel1.Controls.Add(this.chkForceRefreshAll);
            this.panel1.Controls.Add(this.chkForceRefreshOnlyVALIDATED);
            this.panel1.Controls.Add(this.groupBox1);
            this.flowLayoutPanel1.SetFlowBreak(this.panel1, true);
            this.panel1.Location = new System.Drawing.Point(687, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(280, 202);
            this.panel1.TabIndex = 19;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.dbmsChooser1);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.lblAssgnIdFileName);
            this.flowLayoutPanel1.Controls.Add(this.btnAssgnId);
            this.flowLayoutPanel1.Controls.Add(this.button1);
            this.flowLayoutPanel1.Controls.Add(this.button2);
            this.flowLayoutPanel1.Controls.Add(this.btnTransformPlanRmks);
            this.flowLayoutPanel1.Controls.Add(this.btnCopyTable);
            this.flowLayoutPanel1.Controls.Add(this.btnCheckConsistency);
            this.flowLayoutPanel1.Controls.Add(this.btnDistToRefPt);
            this.flowLayoutPanel1.Controls.Add(this.btnUnicodeCompression);
            this.flowLayoutPanel1.Controls.Add(this.pnlExportBackward);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1042, 688);
            this.flowLayoutPanel1.TabIndex = 20;
            // 
            // dbmsChooser1
            // 
            this.dbmsChooser1.AutoSize = true;
            this.dbmsChooser1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dbmsChooser1.Location = new System.Drawing.Point(4, 4);
            this.dbmsChooser1.Margin = new System.Windows.Forms.Padding(4);
            this.dbmsChooser1.MinimumSize = new System.Drawing.Size(676, 304);
            this.dbmsChooser1.Name = "dbmsChooser1";
            this.dbmsChooser1.Size = new System.Drawing.Size(676, 304);
            this.dbmsChooser1.TabIndex = 16;            
            // 
            // btnUnicodeCompression
            // 
            this.btnUnicodeCompression.Location = new System.Drawing.Point(554, 381);
            this.btnUnicodeCompression.Name = "btnUnicodeCompression";
            this.btnUnicodeCompression.Size = new System.Drawing.Size(221, 26);
            this.btnUnicodeCompression.TabIndex = 22;
            this.btnUnicodeCompression.Text = "Unicode Compression";
            this.btnUnicodeCompression.UseVisualStyleBackColor = true;
            this.btnUnicodeCompression.Visible = false;
            this.btnUnicodeCompression.Click += new System.EventHandler(this.btnUnicodeCompression_Click);
            // 
            // pnlExportBackward
            // 
            this.pnlExportBackward.AutoSize = true;
            this.pnlExportBackward.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlExportBackward.Controls.Add(this.btnGE06D_ExportBackwardCompatible);
            this.pnlExportBackward.Controls.Add(this.chkIsBackwardCompatibleArt4);
            this.pnlExportBackward.Controls.Add(this.chkIsBackwardCompatibleArt5);
            this.pnlExportBackward.Controls.Add(this.chkIsBackwardCompatibleIncludeAnalog);
            this.pnlExportBackward.Controls.Add(this.chkIsBackwardCompatibleIncludeResults);
            this.pnlExportBackward.Controls.Add(this.chkIncludeRmks);
            this.pnlExportBackward.Controls.Add(this.label1);
            this.pnlExportBackward.Controls.Add(this.txtBackwardCompatibleAdm);
            this.pnlExportBackward.Location = new System.Drawing.Point(3, 414);
            this.pnlExportBackward.Name = "pnlExportBackward";
            this.pnlExportBackward.Size = new System.Drawing.Size(437, 195);
            this.pnlExportBackward.TabIndex = 23;
            this.pnlExportBackward.Visible = false;
            // 
            // btnGE06D_ExportBackwardCompatible
            // 
            this.pnlExportBackward.SetFlowBreak(this.btnGE06D_ExportBackwardCompatible, true);
            this.btnGE06D_ExportBackwardCompatible.Location = new System.Drawing.Point(3, 3);
            this.btnGE06D_ExportBackwardCompatible.Name = "btnGE06D_ExportBackwardCompatible";
            this.btnGE06D_ExportBackwardCompatible.Size = new System.Drawing.Size(362, 26);
            this.btnGE06D_ExportBackwardCompatible.TabIndex = 20;
            this.btnGE06D_ExportBackwardCompatible.Text = "Export to Backward Compatible";
            this.btnGE06D_ExportBackwardCompatible.UseVisualStyleBackColor = true;
            this.btnGE06D_ExportBackwardCompatible.Click += new System.EventHandler(this.btnGE06D_ExportBackwardCompatible_Click);
            // 
            // chkIsBackwardCompatibleArt4
            // 
            this.chkIsBackwardCompatibleArt4.AutoSize = true;
            this.chkIsBackwardCompatibleArt4.Checked = true;
            this.chkIsBackwardCompatibleArt4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pnlExportBackward.SetFlowBreak(this.chkIsBackwardCompatibleArt4, true);
            this.chkIsBackwardCompatibleArt4.Location = new System.Drawing.Point(3, 35);
            this.chkIsBackwardCompatibleArt4.Name = "chkIsBackwardCompatibleArt4";
            this.chkIsBackwardCompatibleArt4.Size = new System.Drawing.Size(63, 21);
            this.chkIsBackwardCompatibleArt4.TabIndex = 22;
            this.chkIsBackwardCompatibleArt4.Text = "GE06";
            this.chkIsBackwardCompatibleArt4.UseVisualStyleBackColor = true;
            this.chkIsBackwardCompatibleArt4.CheckedChanged += new System.EventHandler(this.chkIsBackwardCompatibleArt4_CheckedChanged);
            // 
            // chkIsBackwardCompatibleArt5
            // 
            this.chkIsBackwardCompatibleArt5.AutoSize = true;
            this.pnlExportBackward.SetFlowBreak(this.chkIsBackwardCompatibleArt5, true);
            this.chkIsBackwardCompatibleArt5.Location = new System.Drawing.Point(3, 62);
            this.chkIsBackwardCompatibleArt5.Name = "chkIsBackwardCompatibleArt5";
            this.chkIsBackwardCompatibleArt5.Size = new System.Drawing.Size(92, 21);
            this.chkIsBackwardCompatibleArt5.TabIndex = 21;
            this.chkIsBackwardCompatibleArt5.Text = "NTFD_RR";
            this.chkIsBackwardCompatibleArt5.UseVisualStyleBackColor = true;
            this.chkIsBackwardCompatibleArt5.CheckedChanged += new System.EventHandler(this.chkIsBackwardCompatibleArt5_CheckedChanged);
            // 
            // chkIsBackwardCompatibleIncludeAnalog
            // 
            this.chkIsBackwardCompatibleIncludeAnalog.AutoSize = true;
            this.pnlExportBackward.SetFlowBreak(this.chkIsBackwardCompatibleIncludeAnalog, true);
            this.chkIsBackwardCompatibleIncludeAnalog.Location = new System.Drawing.Point(3, 89);
            this.chkIsBackwardCompatibleIncludeAnalog.Name = "chkIsBackwardCompatibleIncludeAnalog";
            this.chkIsBackwardCompatibleIncludeAnalog.Size = new System.Drawing.Size(120, 21);
            this.chkIsBackwardCompatibleIncludeAnalog.TabIndex = 23;
            this.chkIsBackwardCompatibleIncludeAnalog.Text = "Include Analog";
            this.chkIsBackwardCompatibleIncludeAnalog.UseVisualStyleBackColor = true;
            // 
            // chkIsBackwardCompatibleIncludeResults
            // 
            this.chkIsBackwardCompatibleIncludeResults.AutoSize = true;
            this.pnlExportBackward.SetFlowBreak(this.chkIsBackwardCompatibleIncludeResults, true);
            this.chkIsBackwardCompatibleIncludeResults.Location = new System.Drawing.Point(3, 116);
            this.chkIsBackwardCompatibleIncludeResults.Name = "chkIsBackwardCompatibleIncludeResults";
            this.chkIsBackwardCompatibleIncludeResults.Size = new System.Drawing.Size(123, 21);
            this.chkIsBackwardCompatibleIncludeResults.TabIndex = 24;
            this.chkIsBackwardCompatibleIncludeResults.Text = "Include Results";
            this.chkIsBackwardCompatibleIncludeResults.UseVisualStyleBackColor = true;
            // 
            // chkIncludeRmks
            // 
            this.chkIncludeRmks.AutoSize = true;
            this.chkIncludeRmks.Checked = true;
            this.chkIncludeRmks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pnlExportBackward.SetFlowBreak(this.chkIncludeRmks, true);
            this.chkIncludeRmks.Location = new System.Drawing.Point(3, 143);
            this.chkIncludeRmks.Name = "chkIncludeRmks";
            this.chkIncludeRmks.Size = new System.Drawing.Size(132, 21);
            this.chkIncludeRmks.TabIndex = 27;
            this.chkIncludeRmks.Text = "Include Remarks";
            this.chkIncludeRmks.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 167);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 17);
            this.label1.TabIndex = 26;
            this.label1.Text = "Adm:";
            // 
            // txtBackwardCompatibleAdm
            // 
            this.txtBackwardCompatibleAdm.Location = new System.Drawing.Point(49, 170);
            this.txtBackwardCompatibleAdm.Name = "txtBackwardCompatibleAdm";
            this.txtBackwardCompatibleAdm.Size = new System.Drawing.Size(100, 22);
            this.txtBackwardCompatibleAdm.TabIndex = 25;
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(1042, 688);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "GE06PrepareDB";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.pnlExportBackward.ResumeLayout(false);
            this.pnlExportBackward.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// STA threading is required for the Windows Forms message loop and dialogs. Main
        /// dispatches on how many arguments arrive. With one or two, the MDB in arg0 is processed
        /// in place. With three or more, arg2 must be newToOld, and arg0 is then exported to the
        /// directory arg1, with the optional arg3 passed on as the administration filter. Any other
        /// arg2 exits with UNKNOWN_OPTION.
        /// </summary>
        [STAThread]
        static void Main(string[] args) 
        {
            System.Data.Common.DbConnection connDb = null;
            // The language chosen by the user is kept in the preference file LANGUAGE_FILE; English when none.
            string languageCode = PreferencesUtil.ReadString(RunTimeSettings.LanguageSetting.LANGUAGE_FILE);
            // Localization is applied before any branch, so console and form text use the chosen
            // language.
            RunTimeSettings.LanguageSetting.localize(languageCode != null ? languageCode : "en");
            // No arguments, or an empty array, falls through to the interactive form at the end.
            if (args != null  &&  args.Length > 0) 
            {
                string arg0 = null;
                string arg1 = null;
                string arg2 = null;
                string arg3 = null;
                // Copies up to four arguments; missing ones stay null and any beyond the fourth
                // are ignored. For example, "db.mdb strToSpace" sets arg0 and arg1 and leaves arg2
                // null, which selects the in-place branch below.
                if (args.Length > 3) 
                {
                    arg3 = args[3];
                }
                if (args.Length > 2) 
                {
                    arg2 = args[2];
                }
                if (args.Length > 1) 
                {
                    arg1 = args[1];
                }
                arg0 = args[0];
                // In-place branch: only arg0 and the optional arg1 matter here.
                if (arg2 == null) 
                {
                    bool doSubstituteStringFields = false;
                    // Exit ends the process through Environment.Exit, so nothing after a failed
                    // check runs.
                    if (! File.Exists(arg0))
                    {
                        System.Console.WriteLine("TARGET_FILE_NOT_EXISTS");
                        Exit(TARGET_FILE_NOT_EXISTS);
                    }
                    
                    // The NULL mode is only a default; substitution runs only when arg1 names one
                    // of the three str options, so a single argument means fill-in only.
                    StringFieldSubstitution sfs = StringFieldSubstitution.STRING_FIELD_SUBSTITUTION_TO_NULL;
					// The connection is only constructed here; the utility calls that follow
					// receive it as is.
					connDb = new System.Data.OleDb.OleDbConnection(connectionStringRoot + arg0 + connectionStringEnd);
                    if (arg1 != null) 
                    {
                        // Options are compared exactly and case-sensitively; "StrToSpace" would be
                        // reported as UNKNOWN_OPTION.
                        if (arg1 == "strToSpace")  
                        {
                            doSubstituteStringFields = true;
                            sfs = StringFieldSubstitution.STRING_FIELD_SUBSTITUTION_TO_SPACE;
                        }
                        else if (arg1 == "strToEmpty") 
                        {
                            doSubstituteStringFields = true;
                            sfs = StringFieldSubstitution.STRING_FIELD_SUBSTITUTION_TO_EMPTY;
                        }
                        else if (arg1 == "strToNULL") 
                        {
                            doSubstituteStringFields = true;
                            sfs = StringFieldSubstitution.STRING_FIELD_SUBSTITUTION_TO_NULL;
                        }
                        else if (arg1 == "createDummyCols") 
                        {
                            // The connection is closed and released before compact and repair so
                            // that this process no longer holds the file open. The process then
                            // exits with 0, so the fill-in below never runs for this option.
                            PrepareDataUtil.CreateDummyCols(connDb);
                            connDb.Close();
                            connDb = null;
                            DBUtil.CompactAndRepair(arg0);
                            Exit(0);
                        }
                        else 
                        {
                            System.Console.WriteLine("UNKNOWN_OPTION");
                            Exit(UNKNOWN_OPTION);
                        }
                    }
                    // Called with a null report builder, no refresh flags and an empty prefix,
                    // which matches the second, applying call made by the Fill blank fields button
                    // when both refresh boxes are unchecked.
                    PrepareDataUtil.FillInBlanks(connDb, null, false, false, "");
                    if (doSubstituteStringFields) 
                    {
                        // Substitution runs after the blanks are filled, in the mode chosen by
                        // arg1.
                        PrepareDataUtil.SubstituteStringField(connDb, sfs, null, "");
                    }
                }
                else 
                {
                    // Export branch: arg0 is the source MDB, arg1 the target directory and arg3
                    // (possibly null) the administration.
                    if (arg2 == "newToOld")
                        {
                            if (! File.Exists(arg0))
                            {
                                System.Console.WriteLine("SOURCE_FILE_NOT_EXISTS");
                                Exit(SOURCE_FILE_NOT_EXISTS);
                            }
                            // arg1 must be an existing directory; the export never creates it.
                            if (! Directory.Exists(arg1))
                            {
                                System.Console.WriteLine("TARGET_DIR_NOT_EXISTS");
                                Exit(TARGET_DIR_NOT_EXISTS);
                            }
                            // The export is built in a fresh temporary directory, so a failure
                            // never leaves a half-written file in the target; the finally block
                            // below removes the directory.
                            string tmpDirPath = PrepareDataUtil.CreateEmptyTempDir();

                            try
                            {

                                // All optional flags are false here, so ExportBackwardCompatible
                                // copies the blank_ge06 template to ge06.mdb in the temporary
                                // directory and the data provider fills it with digital data and
                                // no results, analog data or remarks.
                                brivodex.br.ge06.DataProvider dataProviderNew = new DataProviderAccess(arg0);
                                ExportBackwardCompatible(tmpDirPath, dataProviderNew, arg3, false, false, false, false, false);

                           
                                // The finished file always has the name ge06.mdb, both in the
                                // temporary directory and in the target directory.
                                string source = Path.Combine(tmpDirPath, "ge06.mdb");
                                string dest = Path.Combine(arg1, "ge06.mdb");
                                try 
                                {
                                    // An existing target is deleted first because File.Move throws
                                    // when the destination already exists; any deletion failure
                                    // maps to CANNOT_DELETE_EXISTING_TARGET_FILE.
                                    if (File.Exists(dest)) 
                                    {
                                        File.Delete(dest);
                                    }
                                }
                                catch 
                                {
                                    System.Console.WriteLine("CANNOT_DELETE_EXISTING_TARGET_FILE");
                                    Exit(CANNOT_DELETE_EXISTING_TARGET_FILE);
                                }
                                try
                                {
                                    // A failed move, for example from a read-only target
                                    // directory, maps to CANNOT_WRITE_TO_TARGET_DIR.
                                    File.Move(source, dest);
                                }
                                catch
                                {
                                    System.Console.WriteLine("CANNOT_WRITE_TO_TARGET_DIR");
                                    Exit(CANNOT_WRITE_TO_TARGET_DIR);
                                }
                            }
                            catch (System.Exception excep)
                            {
                                System.Console.WriteLine(excep.Message);
                                System.Console.WriteLine(excep.StackTrace);
                                System.Console.WriteLine("UNHANDLED_EXCEPTION");
                                Exit(UNHANDLED_EXCEPTION);
                            }
                            finally
                            {
                                // Cleanup errors are only printed, so they never change the exit
                                // code of an export that already succeeded.
                                try
                                {
                                    Directory.Delete(tmpDirPath, true);
                                }
                                catch (System.Exception exc1)
                                {
                                    System.Console.WriteLine(exc1.Message);
                                }
                            }
                        }
                        else 
                        {
                            // Any third argument other than newToOld is rejected before the source
                            // or target is touched.
                            System.Console.WriteLine("UNKNOWN_OPTION");
                            Exit(UNKNOWN_OPTION);
                            return;
                        }
                }
            }
            else
            {
                // With no arguments the program runs as a form until the window closes.
                System.Windows.Forms.Application.Run(new Form1());
            }
        }

        /// <summary>
        /// Rejects an Ingres connection first, then runs the input-database preparation on the
        /// chooser's current connection under a wait cursor.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            this.ThrowIngresNotImplementedException();

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            this.conn = this.dbmsChooser1.GetConnection();
            InputDBUtil.PrepareInputDBInsidePRILATRO(this.conn);

            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Asks the chooser for its connection only to test its type; throwing here makes the
        /// calling handler stop before any work or timing starts.
        /// </summary>
        private void ThrowSqlServerNotImplementedException()
        {
            System.Data.Common.DbConnection connection = this.dbmsChooser1.GetConnection();
            if (connection is System.Data.SqlClient.SqlConnection)
            {
                throw new ApplicationException("not ready for SqlServer yet");
            }
        }

        /// <summary>
        /// Same type test as the SQL Server guard, for an Ingres connection.
        /// </summary>
        private void ThrowIngresNotImplementedException()
        {
            System.Data.Common.DbConnection connection = this.dbmsChooser1.GetConnection();
            if (connection is Ingres.Client.IngresConnection)
            {
                throw new ApplicationException("not ready for Ingres yet");
            }
        }

        /// <summary>
        /// Init(false) prepares the chooser before any button can use it. The hidden maintenance
        /// buttons and the backward-export panel become visible only when the Windows user name
        /// equals one of two fixed account names; for everyone else they stay hidden.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            this.dbmsChooser1.Init(false);
            if (System.Environment.UserName == "devuser1" || 
                System.Environment.UserName == "devuser2")
            {
                this.btnCopyTable.Visible = true;
                this.btnAssgnId.Visible = true;
                this.btnCheckConsistency.Visible = true;
                this.btnCopyTable.Visible = true;
                this.button1.Visible = true;
                this.btnDistToRefPt.Visible = true;
                this.btnUnicodeCompression.Visible = true;
                this.pnlExportBackward.Visible = true;
            }
        }

        /// <summary>
        /// Rebuilds a fixed output MDB: any old output file is deleted, the template is copied in
        /// its place, and each SELECT ... INTO with the Jet external-database form [MS
        /// Access;DATABASE=path;].[table] creates one table in the output. Because SELECT INTO
        /// creates its target, the template must not already contain these tables.
        /// </summary>
        private void ExportAccessToAccess()
        {

            string pathIn = @"C:\dev\RRC-06\Databases\databasePreparation\RRC06-DP-ReferenceSituation.mdb";
            string pathOut = @"C:\dev\RRC-06\Databases\databasePreparation\analogue.mdb";
            string pathTemplate = @"C:\dev\RRC-06\Databases\template.mdb";

            if (File.Exists(pathOut))
            {
                File.Delete(pathOut);
            }
            File.Copy(pathTemplate, pathOut);

            OleDbConnection connection = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + pathIn);
            connection.Open();
            // The first four source tables carry a trailing 1 that is dropped in the output, for
            // example fmtv_terra1 becomes fmtv_terra; the last three keep their names.
            OleDbCommand command = new OleDbCommand("SELECT * INTO [MS Access;DATABASE=" + pathOut + ";].[fmtv_terra] FROM fmtv_terra1", connection);
            command.ExecuteNonQuery();
            command = new OleDbCommand("SELECT * INTO [MS Access;DATABASE=" + pathOut + ";].[fmtv_coord] FROM fmtv_coord1", connection);
            command.ExecuteNonQuery();
            command = new OleDbCommand("SELECT * INTO [MS Access;DATABASE=" + pathOut + ";].[fmtv_ant_diag] FROM fmtv_ant_diag1", connection);
            command.ExecuteNonQuery();
            command = new OleDbCommand("SELECT * INTO [MS Access;DATABASE=" + pathOut + ";].[fmtv_ant_hgt] FROM fmtv_ant_hgt1", connection);
            command.ExecuteNonQuery();
            command = new OleDbCommand("SELECT * INTO [MS Access;DATABASE=" + pathOut + ";].[fmtv_rrc06] FROM fmtv_rrc06", connection);
            command.ExecuteNonQuery();
            command = new OleDbCommand("SELECT * INTO [MS Access;DATABASE=" + pathOut + ";].[fmtv_aux_adm] FROM fmtv_aux_adm", connection);
            command.ExecuteNonQuery();
            command = new OleDbCommand("SELECT * INTO [MS Access;DATABASE=" + pathOut + ";].[fmtv_aux_ctry] FROM fmtv_aux_ctry", connection);
            command.ExecuteNonQuery();
            connection.Close();
        }

        /// <summary>
        /// Both guards run first, so only an Access connection reaches the fixed-path copy.
        /// </summary>
        private void btnCopyTable_Click(object sender, System.EventArgs e)
        {
            ThrowSqlServerNotImplementedException();
            ThrowIngresNotImplementedException();
            ExportAccessToAccess();
        }

        /// <summary>
        /// Two-pass flow. The first FillInBlanks call receives a StringBuilder and its report is
        /// shown for confirmation. Only on OK is it called again with a null builder, the same form
        /// Main uses to apply changes. The dialog's default button is Cancel, so pressing Enter
        /// applies nothing.
        /// </summary>
        private void btnFillBlankFields_Click(object sender, System.EventArgs e)
        {
            string prefix = "";
            this.conn = this.dbmsChooser1.GetConnection();
            // Prefix is read from the chooser after GetConnection, and the same prefix is passed
            // to both calls.
            prefix = this.dbmsChooser1.Prefix;
            StringBuilder sb = new StringBuilder();
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            PrepareDataUtil.FillInBlanks(this.conn, sb, this.chkForceRefreshAll.Checked, this.chkForceRefreshOnlyVALIDATED.Checked, prefix);
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            if(MessageBox.Show(sb.ToString(), "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {                
                StartTimer();
                PrepareDataUtil.FillInBlanks(this.conn, null, this.chkForceRefreshAll.Checked, this.chkForceRefreshOnlyVALIDATED.Checked, prefix);
                StopTimer();
            }
        }

        /// <summary>
        /// Records the start in 100-nanosecond ticks and shows the wait cursor until StopTimer.
        /// </summary>
        private void StartTimer()
        {
            this.old = DateTime.Now.Ticks;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// Reports elapsed time in whole units. Ticks are 100 nanoseconds, so dividing by
        /// 10,000,000 gives seconds. Anything over 300 seconds is shown in minutes using integer
        /// division; for example, 4,500,000,000 ticks is 450 seconds, which is shown as 7 minutes.
        /// </summary>
        private void StopTimer()
        {
            this.old = DateTime.Now.Ticks - old;
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            long seconds = this.old / 10000000;
            if (seconds > 300)
                MessageBox.Show(seconds/60 + " minutes");
            else
                MessageBox.Show(seconds + " seconds");
        }

        /// <summary>
        /// Reads a text file of "key value" integer pairs, one pair per line, into a dictionary.
        /// Empty lines are skipped. A repeated key makes Dictionary.Add throw, a non-numeric token
        /// makes int.Parse throw, and a line with only one token throws on pair[1]; any of these
        /// ends the read. For example, "12 34" gives {12 → 34}.
        /// </summary>
        public static Dictionary<int, int> GetFreeze(string file)
        {
            Dictionary<int, int> freeze = new Dictionary<int, int>();
            FileStream fs = null;
            StreamReader sr = null;
            try 
            {
                fs = new FileStream(file, FileMode.Open, FileAccess.Read);
                // Encoding.Default is the system ANSI code page, so the file is not read as UTF-8
                // unless it has a byte-order mark.
                sr = new StreamReader(fs, System.Text.Encoding.Default);
                while(sr.Peek() > -1)
                {
                    string line = sr.ReadLine();
                    if(line.Length >= 1)
                    {
                        string[] pair = line.Trim().Split(new char[]{' '});
                        freeze.Add(int.Parse(pair[0]), int.Parse(pair[1]));
                    }
                }
            }
            finally 
            {
                // The reader is closed before the stream it wraps, whether reading finished or
                // threw.
                if (sr != null)
                    sr.Close();
                if (fs != null)
                    fs.Close();
                fs = null;
                sr = null;
            }            
            return freeze;
        }

        /// <summary>
        /// Rejects SQL Server and Ingres connections before starting the timer pair.
        /// </summary>
        private void btnAssgnId_Click(object sender, System.EventArgs e)
        {
            ThrowSqlServerNotImplementedException();
            ThrowIngresNotImplementedException();

            StartTimer();

            StopTimer();            
        }

        /// <summary>
        /// Same guards as the AssgnId button, followed by the timer pair.
        /// </summary>
        private void btnCheckConsistency_Click(object sender, System.EventArgs e)
        {
            ThrowSqlServerNotImplementedException();
            ThrowIngresNotImplementedException();
            StartTimer();

            StopTimer();
        }

        /// <summary>
        /// Same two-pass preview and confirm flow as the fill-blank button, applied to string-field
        /// substitution.
        /// </summary>
        private void btnSubstituteStringFields_Click(object sender, System.EventArgs e)
        {
            string prefix = "";
            this.conn = this.dbmsChooser1.GetConnection();
            prefix = this.dbmsChooser1.Prefix;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            StringBuilder sb = new StringBuilder();
            // NULL is the fallback: it applies when neither To Empty nor To Space is checked,
            // which also covers the designer default.
            StringFieldSubstitution sfs = StringFieldSubstitution.STRING_FIELD_SUBSTITUTION_TO_NULL;
            if (this.radioToEmpty.Checked)
            {
                sfs = StringFieldSubstitution.STRING_FIELD_SUBSTITUTION_TO_EMPTY;
            }
            else if (this.radioToSpace.Checked)
            {
                sfs = StringFieldSubstitution.STRING_FIELD_SUBSTITUTION_TO_SPACE;
            }

            PrepareDataUtil.SubstituteStringField(this.conn, sfs, sb, prefix);
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            if(MessageBox.Show(sb.ToString(), "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                StartTimer();
                PrepareDataUtil.SubstituteStringField(this.conn, sfs, null, prefix);
                StopTimer();
            }
        }

        /// <summary>
        /// Passes the connection's DataSource as the database name, so for an MDB it is the file
        /// path and FillInDistToRefPt treats it as Access.
        /// </summary>
        private void btnDistToRefPt_Click(object sender, System.EventArgs e)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(); 
            // The report of FillInDistToRefPt (azimuths of the FS contour points against their
            // reference point) is what the confirmation shows; the MDB is the chooser's.
            this.conn = this.dbmsChooser1.GetConnection();
            FillInDistToRefPt(this.conn.DataSource, sb);
            if(MessageBox.Show(sb.ToString(), "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {                
                StartTimer();
                StopTimer();
            }
        }

        /// <summary>
        /// Builds a report of contour-point azimuth mismatches against each group's reference
        /// point. It returns at once when sb is null, so it only ever reports. The names DEV, BETA
        /// and PROD, matched exactly and case-sensitively, select a SQL Server retriever for that
        /// host; any other value is opened as an MDB path. For example, "BETA" gives isSqlServer
        /// true and host BETA.
        /// </summary>
        public static void FillInDistToRefPt(string mdbOrSqlServerDBName, StringBuilder sb)
        {
            if (sb == null)
            {
                return;
            }
            BlankFieldsStats bfs = new BlankFieldsStats();
            double maxDiff = 0.0;
            bool isSqlServer = false;
            DBHost.HostType hostType = DBHost.HostType.DEV;
            if (mdbOrSqlServerDBName.Equals("DEV") || mdbOrSqlServerDBName.Equals("BETA") || mdbOrSqlServerDBName.Equals("PROD"))
            {
                isSqlServer = true;
                if (mdbOrSqlServerDBName.Equals("PROD"))
                {
                    hostType = DBHost.HostType.PROD;
                }
                if (mdbOrSqlServerDBName.Equals("BETA"))
                {
                    hostType = DBHost.HostType.BETA;
                }
            }
            IDataRetriever IDataRetriever;
            if (! isSqlServer)
            {
                IDataRetriever = new msAccessDataRetriever(mdbOrSqlServerDBName);
            }
            else
            {
                IDataRetriever = new sqlServerDataRetriever(hostType);
            }      

            // The query provider turns logical table names into actual ones using the retriever's
            // table prefix, so the SQL below works against either back end.
            sqlQueryProvider.sqlQuery sqlQuery = new sqlQueryProvider.sqlQuery(isSqlServer, false, IDataRetriever.TablePrefix);
            Dictionary<int, int> groupkeysFilteredByRXSiteHgt = new Dictionary<int, int>();
            Dictionary<int, int> fs_contourkeysFilteredByRXSiteHgt = new Dictionary<int, int>();
            SortedSet FS_Contourkeys = new SortedSet();

            // Collects every terrakey present in the fdg table; a SortedSet keeps one entry per
            // key.
            SortedSet TerrekKeysARG = new SortedSet();
            
            
            FmtvFdgConsumer fmtvFdgConsumer = new FmtvFdgConsumer();
            string sql1 = "";
			sql1 = "SELECT " + fmtvFdgConsumer.FieldsForSQL + 
				" FROM " + sqlQuery.m_rrc_fmtv_fdg + " t";
            // Each FillReaderConsumer call runs the query and fills the consumer's Rows, which the
            // loop then reads.
            IDataRetriever.FillReaderConsumer(fmtvFdgConsumer, sql1);            
            foreach (FmtvFdgData ffd in fmtvFdgConsumer.Rows)
            {
                TerrekKeysARG.Add(ffd.terrakey);
            }

            {
                // Groupkeys of notice groups whose terrakey appears in the fdg table.
                SortedSet ns = new SortedSet();
                NoticeGroupConsumer ngc = new NoticeGroupConsumer();
                string sql3 = "";
				sql3 = "SELECT " + ngc.FieldsForSQL +
					" FROM " + sqlQuery.m_ge06_notice_group + " t";
                IDataRetriever.FillReaderConsumer(ngc, sql3);
                foreach (NoticeGroupData ngd in ngc.Rows)
                {
                    if (TerrekKeysARG.Contains(ngd.terrakey))
                        ns.Add(ngd.groupkey);
                }

                // One reference point per groupkey; Dictionary.Add throws on a second row for the
                // same groupkey, so the reference-point table must be unique by group.
                Dictionary<int, RefPtData> groupKeyRefPtArrayList = new Dictionary<int, RefPtData>();
                {
                    RefPtConsumer rpc = new RefPtConsumer();
                    string sql4 = "";
					sql4 = "SELECT " + rpc.FieldsForSQL +
						" FROM " + sqlQuery.m_ge06_ref_pt + " t";
                    IDataRetriever.FillReaderConsumer(rpc, sql4);
                    foreach (RefPtData rpd in rpc.Rows)
                    {
                        groupKeyRefPtArrayList.Add(rpd.groupkey, rpd);
                    }

                    GeomContourConsumer gcc = new GeomContourConsumer();
                    string sql5 = "";
					sql5 = "SELECT " + gcc.FieldsForSQL +
						" FROM " + sqlQuery.m_ge06_geom_contour + " t";
                    IDataRetriever.FillReaderConsumer(gcc, sql5);
                    foreach (GeomContourData gcd in gcc.Rows)
                    {
                        // Maps each geometric contour to its group's key by way of the
                        // reference-point map, so a contour whose group has no reference point
                        // throws KeyNotFoundException here and stops the report.
                        groupkeysFilteredByRXSiteHgt.Add(gcd.geom_contourkey, groupKeyRefPtArrayList[gcd.groupkey].groupkey);
                        // Contours belonging to the groups found in the fdg step are also kept in
                        // FS_Contourkeys.
                        if (ns.Contains(gcd.groupkey))
                        {
                            FS_Contourkeys.Add(gcd.geom_contourkey);
                        }
                    }

                    FSContourConsumer fscc = new FSContourConsumer();
                    string sql6 = "";
					sql6 = "SELECT " + fscc.FieldsForSQL +
						" FROM " + sqlQuery.m_ge06_fs_contour + " t";
                    IDataRetriever.FillReaderConsumer(fscc, sql6);
                    foreach (FSContourData fscd in fscc.Rows)
                    {
                        // Same mapping for FS contours; a duplicate fs_contourkey or a group
                        // without a reference point throws.
                        fs_contourkeysFilteredByRXSiteHgt.Add(fscd.fs_contourkey, groupKeyRefPtArrayList[fscd.groupkey].groupkey);
                    }
                }                

                // The sets deduplicate contour keys, so a contour with several mismatching points
                // counts once.
                SortedSet FS_ContourkeysHavingFindings1 = new SortedSet();
                SortedSet FS_ContourkeysHavingFindings2 = new SortedSet();
                bool endedAbnormally = false;
                try
                {
                    List<GeomContourPtData> gcpds = null;
                    {
                        GeomContourPtConsumer gcpc = new GeomContourPtConsumer();
                        string sql7 = "";
						sql7 = "SELECT " + gcpc.FieldsForSQL +
							" FROM " + sqlQuery.m_ge06_geom_contour_pt + " t" +
							" ORDER BY t.geom_contourkey ";
                        IDataRetriever.FillReaderConsumer(gcpc, sql7);                                                
                        gcpds = GenericUtils.GetGenericList<GeomContourPtData>(gcpc.Rows);                        
                        foreach (GeomContourPtData gcpd in gcpds)
                        {
                            RefPtData refPt = (RefPtData)groupKeyRefPtArrayList[groupkeysFilteredByRXSiteHgt[gcpd.geom_contourkey]];
                            double az = 0.0, dist = 0.0;
                            // Coordinates are converted from decimal degrees to radians, reference
                            // point first, and the distance and azimuth come back through the out
                            // parameters.
                            Idwm.GEOPPDA(UtilsGIS.GetRadians(refPt.lon_dec), UtilsGIS.GetRadians(refPt.lat_dec), UtilsGIS.GetRadians(gcpd.lon_dec),
                                UtilsGIS.GetRadians(gcpd.lat_dec), out dist, out az);
                        }                        
                    }

                    List<FSContourPtData> fscpds = null; ;
                    {
                        FSContourPtConsumer fscpc = new FSContourPtConsumer();
                        string sql8 = "";
						sql8 = "SELECT " + fscpc.FieldsForSQL +
							" FROM " + sqlQuery.ge06_fs_contour_pt + " t" +
							" ORDER BY t.fs_contourkey ";
                        IDataRetriever.FillReaderConsumer(fscpc, sql8);                    
                        fscpds = GenericUtils.GetGenericList<FSContourPtData>(fscpc.Rows);
                        foreach (FSContourPtData fscpd in fscpds)
                        {
                            // Two lookups: contour key to groupkey, then groupkey to reference
                            // point; both must exist for every point row.
                            RefPtData refPt = (RefPtData)groupKeyRefPtArrayList[fs_contourkeysFilteredByRXSiteHgt[fscpd.fs_contourkey]];
                            double az = 0.0, dist = 0.0;
                            Idwm.GEOPPDA(UtilsGIS.GetRadians(refPt.lon_dec), UtilsGIS.GetRadians(refPt.lat_dec), UtilsGIS.GetRadians(fscpd.lon_dec),
                                UtilsGIS.GetRadians(fscpd.lat_dec), out dist, out az);

                            // A point counts as bad when its stored azimuth and the computed one
                            // differ by more than 0.015. For example, stored 1.000 and computed
                            // 1.020 differ by 0.020 and are counted, while 1.010 would not be.
                            if (sb != null && Math.Abs(fscpd.azm - az) > 0.015)
                            {
                                bfs.badAzimuth++;
                                maxDiff = Math.Max(Math.Abs(fscpd.azm - az), maxDiff);
                                FS_ContourkeysHavingFindings2.Add(fscpd.fs_contourkey);
                            }
                        }

                        if (sb != null)
                        {
                            foreach (int i in FS_ContourkeysHavingFindings1)
                            {
                                if (FS_Contourkeys.Contains(i))
                                {
                                    bfs.geomContourKeysWithBadAzimuthHavingFindings++;
                                }
                                else
                                {
                                    bfs.geomContourKeysWithBadAzimuthWithoutFindings++;
                                }
                            }
                            // Counts distinct FS contours rather than points. For example, three
                            // bad points in one contour give badAzimuth 3 but
                            // fsContourKeysWithBadAzimuth 1.
                            bfs.fsContourKeysWithBadAzimuth = FS_ContourkeysHavingFindings2.Count;
                            // The accumulated counters are written into the caller's
                            // StringBuilder, which the button then shows.
                            bfs.PrepareReport(sb);
                        }
                    }
                }
                finally
                {
                    if (sb == null && !endedAbnormally)
                    {
                        IDataRetriever.RollBackTransaction();
                    }
                }
            }
        }

        private void cmbDB_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void label1_Click(object sender, System.EventArgs e)
        {
        
        }

        private void btnTransformPlanRmks_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Adds a primary key to each known table of the selected MDB that exists and has none yet;
        /// tables that already have a key are left alone. Non-Access connections are rejected
        /// before the timer starts.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            this.conn = this.dbmsChooser1.GetConnection();

            if (!(this.conn is OleDbConnection))
            {
                throw new NotImplementedException("works only on MDB");
            }
            
            StartTimer();

            // Wraps the chooser's Jet connection so it can list tables, read primary keys and run
            // statements.
            IGenericDataProvider conn = new DataProviderForAccess((OleDbConnection)this.conn);

            // Maps each table name to the comma-separated column list that becomes its primary
            // key, inserted verbatim into the ALTER TABLE statement. Dictionary.Add throws on a
            // repeated table name.
            Dictionary<string, string> tableNamePrimaryKeyColumnNamesDictionary = new Dictionary<string, string>();
            tableNamePrimaryKeyColumnNamesDictionary.Add("fmtv_terra", "terrakey");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fmtv_ant_diag", "terrakey, azm, polar");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fmtv_ant_hgt", "terrakey, azm");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fmtv_status", "terrakey, status_typ");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fmtv_rmks", "terrakey, rmk_type, rmk_seq_no");
            string coordTableName = "fmtv_coord";
            string coordColumnNames = "terrakey, adm, coord_prov, coord_st, src_status";
            // Shows the coordination table's key columns before continuing; the dialog blocks
            // until it is dismissed.
            MessageBox.Show(coordTableName + ": " + coordColumnNames, "warning");
            tableNamePrimaryKeyColumnNamesDictionary.Add(coordTableName, coordColumnNames);
            tableNamePrimaryKeyColumnNamesDictionary.Add("fmtv_pub_hist", "terrakey, pub_no, pub_prefix");
            tableNamePrimaryKeyColumnNamesDictionary.Add("pub_totals", "pub_no, pub_prefix, pub_part");
            tableNamePrimaryKeyColumnNamesDictionary.Add("pub", "pub_no, pub_prefix, circ_no");
            tableNamePrimaryKeyColumnNamesDictionary.Add("circ", "circ_no");
            tableNamePrimaryKeyColumnNamesDictionary.Add("pub_current_circ", "circ_no");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fmtv_fdg", "terrakey, fdg_type");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fmtv_fdg_ref", "terrakey, fdg_ref");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fmtv_fdg_act", "terrakey, fdg_act");
            tableNamePrimaryKeyColumnNamesDictionary.Add("pub_queue", "terrakey");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fmtv_op_prd", "terrakey, op_hh_fr");
            tableNamePrimaryKeyColumnNamesDictionary.Add("rrc_allotment", "terrakey");
            tableNamePrimaryKeyColumnNamesDictionary.Add("rrc_sub_area", "allotkey, contourkey");
            tableNamePrimaryKeyColumnNamesDictionary.Add("rrc_contour", "contourkey");
            tableNamePrimaryKeyColumnNamesDictionary.Add("rrc_contour_pt", "contourkey, test_pt");
            tableNamePrimaryKeyColumnNamesDictionary.Add("rrc_aux_border_contour", "contourkey");
            tableNamePrimaryKeyColumnNamesDictionary.Add("rrc_aux_border_contour_pt", "contourkey, test_pt");
            tableNamePrimaryKeyColumnNamesDictionary.Add("rrc_aux_contour_shape", "terrakey, contourkey");
            tableNamePrimaryKeyColumnNamesDictionary.Add("rrc_rmks", "terrakey");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ge06_adm_affected_broad", "groupkey, adm");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ge06_adm_in_1000", "groupkey, adm");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ge06_affected_os", "fs_contourkey, terrakey_os");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ge06_conformity_calc_pt", "groupkey, azm, dist");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ge06_conf_pot_affected_os", "fs_contourkey, terrakey_os");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ge06_conformity_potentially_affected_os", "fs_contourkey, terrakey_os");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ge06_fs_contour", "groupkey, system_type, rx_ant_hgt");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ge06_fs_contour_pt", "fs_contourkey, azm");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ge06_geom_contour", "groupkey, dist");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ge06_geom_contour_pt", "geom_contourkey, azm");
            tableNamePrimaryKeyColumnNamesDictionary.Add("GE06_log", "id1");
            tableNamePrimaryKeyColumnNamesDictionary.Add("GE06_Maestro", "guid");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ge06_notice_group", "groupkey, terrakey");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ge06_ref_pt", "groupkey");
            // [target] and [action] are bracketed as quoted identifiers so Jet reads them as
            // column names.
            tableNamePrimaryKeyColumnNamesDictionary.Add("fmtv_target", "terrakey, [target], [action]");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fmtv_ge06_plan_rmks", "terrakey, plan_rmk_type, adm");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fmtv_history", "terrakey, d_fms_hist, user_id, fms_status");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fmtv_rrc06", "terrakey");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fmtv_sound", "terrakey, freq_scarr");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ge06_allot_coord", "terrakey, adm, coord_prov, coord_st, decl_affct");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ge06_allot_plan_rmks", "terrakey, plan_rmk_type, adm");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ge06_allot_pub_hist", "terrakey, pub_no, pub_prefix");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ge06_allot_rmks", "terrakey, rmk_type, rmk_code");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ge06_allot_status", "terrakey, status_typ");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ge06_allot_sub_area_xref", "terrakey, ge06_sub_area_key");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ge06_allot_target", "terrakey, [target], [action]");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ge06_allot_terra", "terrakey");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ge06_sub_area", "ge06_sub_area_key");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ge06_sub_area_adm", "ge06_sub_area_key");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ge06_sub_area_pt", "ge06_sub_area_key, geo_pt");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ge06_sub_area_rmks", "ge06_sub_area_key, rmk_type, rmk_code");
            tableNamePrimaryKeyColumnNamesDictionary.Add("lfmf_augs", "terrakey, op_prd_cde, op_prd_no, aug_no");
            tableNamePrimaryKeyColumnNamesDictionary.Add("lfmf_coord", "terrakey, coord_prov, adm, coord_st, decl_affct");
            tableNamePrimaryKeyColumnNamesDictionary.Add("lfmf_fdg", "terrakey, fdg_type");
            tableNamePrimaryKeyColumnNamesDictionary.Add("lfmf_fdg_act", "terrakey, fdg_act");
            tableNamePrimaryKeyColumnNamesDictionary.Add("lfmf_fdg_ref", "terrakey, fdg_ref");
            tableNamePrimaryKeyColumnNamesDictionary.Add("lfmf_gain", "terrakey, op_prd_cde, op_prd_no, azm, elev");
            tableNamePrimaryKeyColumnNamesDictionary.Add("lfmf_history", "terrakey, d_fms_hist, fms_status, user_id");
            tableNamePrimaryKeyColumnNamesDictionary.Add("lfmf_oper_r13", "terrakey, op_prd_cde, op_prd_no");
            tableNamePrimaryKeyColumnNamesDictionary.Add("lfmf_oper_r2", "terrakey, op_prd_cde, op_prd_no");
            tableNamePrimaryKeyColumnNamesDictionary.Add("lfmf_pub_hist", "terrakey, pub_no, pub_prefix, pub_part");
            tableNamePrimaryKeyColumnNamesDictionary.Add("lfmf_ref", "terrakey, op_prd_cde, op_prd_no, azm");
            tableNamePrimaryKeyColumnNamesDictionary.Add("lfmf_rmks", "terrakey, op_prd_cde, op_prd_no, rmk_type, rmk_seq_no");
            tableNamePrimaryKeyColumnNamesDictionary.Add("lfmf_status", "terrakey, status_typ");
            tableNamePrimaryKeyColumnNamesDictionary.Add("lfmf_terra", "terrakey");
            tableNamePrimaryKeyColumnNamesDictionary.Add("lfmf_top_qrm", "terrakey, op_prd_cde, op_prd_no, azm, qrm_key");
            tableNamePrimaryKeyColumnNamesDictionary.Add("lfmf_towers", "terrakey, op_prd_cde, op_prd_no, twr_no");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ref_adm", "adm");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ref_ctry", "ctry");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ref_fm_emi_cls", "tran_sys, bdwdth_khz_min");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ref_fm_tran_sys", "tran_sys");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ref_nat_srv", "nat_srv");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ref_stn_cls", "stn_cls");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ref_tv_chan", "adm, ctry, tran_sys, is_digital, freq_assgn");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ref_tv_chan_fragment", "tv_chan_key, fragment");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ref_tv_tran_sys", "tran_sys, is_digital");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ref_tv_tran_sys_color", "tran_sys, color, fragment");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ref_tv_tran_sys_fragment", "tran_sys, is_digital, fragment");
            tableNamePrimaryKeyColumnNamesDictionary.Add("ap25_affected", "terrakey, coord_prov, adm, zone_id");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_alt_site_name", "geo_key, site_name");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_ant", "terrakey, ant_key");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_call_sign", "terrakey, call_sign");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_coord", "terrakey, coord_prov, adm, coord_st, decl_affct");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_cst_stn", "terrakey, geo_key");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_fdg", "terrakey, fdg_type");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_fdg_act", "terrakey, fdg_act");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_fdg_bss", "terrakey, ant_key, bss_group_id, bss_freq_assgn, bss_bdwdth");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_fdg_downlink", "terrakey, stn_cls, freq_assgn, bdwdth, es_group_id");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_fdg_uplink", "terrakey, ant_key, uplink_seq_no");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_fdg_ref", "terrakey, fdg_ref");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_geo", "geo_key");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_geo_pt", "geo_key, geo_pt");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_history", "terrakey, d_fms_hist");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_miss_contour", "terrakey, es_group_id, freq_assgn");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_nat_serv", "terrakey, nat_srv");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_op_agcy", "terrakey, op_agcy");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_peak", "terrakey, peak_hh_fr");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_pub_hist", "terrakey, pub_no, pub_prefix, pub_part");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_ref_assgn", "terrakey, assgn_id");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_rrc06", "terrakey");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_service_type", "terrakey, service_type");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_ref_entry", "terrakey, assgn_id, entry_seq_nbr");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_target", "terrakey, [target], [action]");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_geo_key", "geo_key");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_region", "geo_key, region");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_rmks", "terrakey, rmk_type, rmk_seq_no");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_rot", "terrakey, ant_key, azm_fr");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_rx", "terrakey, ant_key, geo_key");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_status", "terrakey, status_typ");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_tx", "terrakey, ant_key, geo_key");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_ant_diag", "terrakey, ant_key, polar, azm");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_ant_hgt", "terrakey, ant_key, azm");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_system_type", "terrakey, system_type");
            tableNamePrimaryKeyColumnNamesDictionary.Add("fxm_terra", "terrakey");

            // Only names returned by GetTableNames are processed; table names missing from the MDB
            // are skipped silently.
            List<string> tableNames = conn.GetTableNames();
            int countCreated = 0;
            List<string> failed = new List<string>();
            foreach (string tableName in tableNamePrimaryKeyColumnNamesDictionary.Keys)
            {
                if (tableNames.Contains(tableName))
                {
                    List<string> primaryKey = conn.GetPrimaryKey(tableName);
                    if (primaryKey == null || primaryKey.Count == 0)
                    {
                        string columnNames = tableNamePrimaryKeyColumnNamesDictionary[tableName];
                        try
                        {
                            // Probes for rmk_seq_no with a throwaway query. If the query fails,
                            // the column is taken to be absent and the key switches to rmk_code;
                            // for example, fmtv_rmks without rmk_seq_no is keyed on "terrakey,
                            // rmk_type, rmk_code".
                            if (tableName == "fmtv_rmks" || tableName == "fxm_rmks")
                            {
                                try
                                {
                                    conn.Execute("select count(*) from " + tableName + " where rmk_seq_no < 0 ");
                                }
                                catch
                                {
                                    columnNames = "terrakey, rmk_type, rmk_code";
                                }
                            }
                            else if (tableName == "lfmf_rmks")
                            {
                                try
                                {
                                    conn.Execute("select count(*) from " + tableName + " where rmk_seq_no < 0 ");
                                }
                                catch
                                {
                                    columnNames = "terrakey, op_prd_cde, op_prd_no, rmk_type, rmk_code";
                                }
                            }
                            // For example, fmtv_ant_hgt gives "ALTER TABLE fmtv_ant_hgt ADD
                            // CONSTRAINT PrimaryKey PRIMARY KEY(terrakey, azm)". The statement
                            // fails when the key columns hold duplicates or nulls.
                            conn.Execute("ALTER TABLE " + tableName + " ADD CONSTRAINT PrimaryKey PRIMARY KEY(" + columnNames + ")");
                            countCreated++;
                        }
                        catch (Exception ex)
                        {
                            // The inner exception's message is preferred because it usually
                            // carries the database error text; each failure is kept and the loop
                            // moves on to the next table.
                            failed.Add(tableName + ": " + (ex.InnerException != null ? ex.InnerException.Message : ex.Message));
                        }
                    }
                }
            }

            StopTimer();
            MessageBox.Show("Created " + countCreated + " primary keys");
            if (failed.Count > 0)
            {
                MessageBox.Show(GetFailedMsg(failed));
            }
        }

        /// <summary>
        /// Joins the failure lines under a heading, one line per table.
        /// </summary>
        private string GetFailedMsg(List<string> failed)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Failed: ");
            foreach (string line in failed)
            {
                sb.AppendLine(line);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads from the Ingres PROD provider whatever the chooser is set to, writes into a new
        /// temporary directory and opens it in the shell. A blank Adm box becomes null. The
        /// combined flag is set only when both GE06 and NTFD_RR are checked; the NTFD_RR box alone
        /// sets isArt5.
        /// </summary>
        private void btnGE06D_ExportBackwardCompatible_Click(object sender, System.EventArgs e)
        {
            StartTimer();
            string tmpDirPath = PrepareDataUtil.CreateEmptyTempDir();
            brivodex.br.ge06.DataProvider dataProvider = new IngresDataProvider(DBHost.HostType.PROD);
            string adm = this.txtBackwardCompatibleAdm.Text.Trim().Length > 0 ? this.txtBackwardCompatibleAdm.Text.Trim() : null;
            ExportBackwardCompatible(tmpDirPath, dataProvider, adm, this.chkIsBackwardCompatibleArt5.Checked,
                this.chkIsBackwardCompatibleArt4.Checked && this.chkIsBackwardCompatibleArt5.Checked,
                this.chkIsBackwardCompatibleIncludeAnalog.Checked, this.chkIsBackwardCompatibleIncludeResults.Checked, this.chkIncludeRmks.Checked);
            StopTimer();
            // The path is quoted so a directory containing spaces opens as one argument.
            System.Diagnostics.Process.Start("\"" + tmpDirPath + "\"");
        }

        /// <summary>
        /// Copies the matching blank template from templateDB under the startup directory into dir,
        /// then lets the provider fill it. GE06 alone or both boxes give ge06.mdb from
        /// blank_ge06.mdb; NTFD_RR alone gives ntfdrr.mdb from blank_ntfdrr.mdb. File.Copy does not
        /// overwrite, so dir must not already contain the file.
        /// </summary>
        private static void ExportBackwardCompatible(string dir, brivodex.br.ge06.DataProvider dp, string adm, bool isArt5, bool isArt4AndArt5, bool includeAnalog, bool includeResults, bool includeRmks)
        {
            string mdbPath = null;
            if (isArt4AndArt5)
            {
                mdbPath = Path.Combine(dir, "ge06.mdb");
                File.Copy(Path.Combine(Application.StartupPath, "templateDB\\blank_ge06.mdb"), mdbPath);
            }
            else
            {
                mdbPath = Path.Combine(dir, isArt5 ? "ntfdrr.mdb" : "ge06.mdb");
                File.Copy(Path.Combine(Application.StartupPath, "templateDB\\" + (isArt5 ? "blank_ntfdrr.mdb" : "blank_ge06.mdb")), mdbPath);
            }
            // The provider receives the directory, the copied MDB and every flag; its final
            // argument is always false.
            dp.ExportMDBForDigitalBackwardCompatible(dir, mdbPath, adm, isArt5, isArt4AndArt5, includeAnalog, includeResults, includeRmks, false);
        }

        /// <summary>
        /// Ends the whole process with the given code; both command-line branches rely on it to
        /// stop.
        /// </summary>
        private static void Exit(int code)
        {
            System.Environment.Exit(code);
        }

        /// <summary>
        /// Measures per table, for an MDB only, the total characters in string columns and the
        /// share that sits in values longer than 4 characters in columns whose maximum length
        /// exceeds 4. For example, a column of maximum length 10 holding "ab" and "abcdef" adds 8
        /// to AllChars and 6 to CompressibleChars.
        /// </summary>
        private void btnUnicodeCompression_Click(object sender, System.EventArgs e)
        {
            this.conn = this.dbmsChooser1.GetConnection();

            if (!(this.conn is OleDbConnection))
            {
                throw new NotImplementedException("works only on MDB");
            }

            StartTimer();

            IGenericDataProvider dataProvider = new DataProviderForAccess((OleDbConnection)this.conn);
            List<string> tableNames = dataProvider.GetTableNames();
            StringBuilder sb = new StringBuilder();
            int totalAllChars = 0;
            int totalCompressibleChars = 0;
            foreach (string tableName in tableNames)
            {
                int allChars = 0;
                int compressibleChars = 0;
                List<ColumnInfo> columnInfos = dataProvider.GetColumnInfos(tableName);
                bool hasCharColumns = false;
                foreach (ColumnInfo columnInfo in columnInfos)
                {
                    if (columnInfo.DataType == ColumnInfo.MyDbType.String)
                    {
                        hasCharColumns = true;
                        // Column names are bracketed so names with spaces or reserved words still
                        // parse in Jet SQL.
                        int sum = dataProvider.GetScalarNoException("SELECT sum(len([" + columnInfo.ColumnName + "])) from " + tableName);
                        // A negative result means no sum was returned. That is accepted only when
                        // the table has no rows; otherwise an ApplicationException stops the whole
                        // scan.
                        if (sum >= 0)
                        {
                            allChars += sum;
                            if (columnInfo.CharacterMaximumLength > 4)
                            {
                                sum = dataProvider.GetScalarNoException("SELECT sum(len([" + columnInfo.ColumnName + "])) from " + tableName +
                                    " where len([" + columnInfo.ColumnName + "]) > 4 ");
                                if (sum >= 0)
                                {
                                    compressibleChars += sum;
                                }
                            }
                        }
                        else if (dataProvider.GetScalarNoException("SELECT count(*) from " + tableName) > 0)
                        {
                            throw new ApplicationException();
                        }
                    }
                }
                // Tables without string columns are left out of the report but still scanned.
                if (hasCharColumns)
                {
                    sb.AppendLine(tableName + " AllChars: " + allChars + " CompressibleChars: " + compressibleChars);
                    totalAllChars += allChars;
                    totalCompressibleChars += compressibleChars;
                }
            }
            sb.AppendLine("TOTAL AllChars: " + totalAllChars + " CompressibleChars: " + totalCompressibleChars);

            StopTimer();
            // The first message box says that memo fields are not handled, before the totals are
            // shown.
            MessageBox.Show("not implemented for memo fields");
            MessageBox.Show(sb.ToString());
        }

        /// <summary>
        /// Keeps at least one of the two export boxes checked: unchecking NTFD_RR while GE06 is
        /// unchecked re-checks GE06. Setting Checked raises the other box's handler, which finds
        /// one box checked and does nothing, so the two handlers do not loop.
        /// </summary>
        private void chkIsBackwardCompatibleArt5_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.chkIsBackwardCompatibleArt5.Checked && !this.chkIsBackwardCompatibleArt4.Checked)
            {
                this.chkIsBackwardCompatibleArt4.Checked = true;
            }
        }

        /// <summary>
        /// Mirror of the NTFD_RR handler. For example, unchecking GE06 while NTFD_RR is unchecked
        /// checks NTFD_RR.
        /// </summary>
        private void chkIsBackwardCompatibleArt4_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.chkIsBackwardCompatibleArt5.Checked && !this.chkIsBackwardCompatibleArt4.Checked)
            {
                this.chkIsBackwardCompatibleArt5.Checked = true;
            }
        }
    }
}
