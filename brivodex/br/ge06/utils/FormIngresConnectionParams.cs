/*
 * Collects one Ingres connection entry in a modal dialog. The constructor builds the controls and
 * loads a blank IngresConnectionParams, and a caller may call Init afterwards to load another
 * entry. The read-only box enables or disables the null-string box through
 * ShowForceNullStringToSpace, both when Init loads values and when the user toggles it. OK checks
 * the trimmed description against ExistingConnectionParams, builds a new parameter object from the
 * fields, stores it in Params and closes with DialogResult.OK. Cancel closes with Params still
 * null. ExistingConnectionParams has to be set before the user presses OK for the duplicate check
 * to apply.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using brivodex.br.ge06.data;

namespace brivodex.br.ge06.utils
{
	/// <summary>
	/// Dialog that edits one Ingres server entry of the DBMS chooser: description, host and
	/// port, nodename, database, user and password, read-only, force null string to space. New... opens it empty,
	/// New from this... fills it with Init. On OK, Params holds the entry; its description must be
	/// given and must differ from those of ExistingConnectionParams.
	/// </summary>
	public class FormIngresConnectionParams : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblHost;
		private System.Windows.Forms.TextBox txtHost;
		private System.Windows.Forms.Label lblNodename;
		private System.Windows.Forms.TextBox txtNodename;
		private System.Windows.Forms.Label lblDatabase;
		private System.Windows.Forms.TextBox txtDatabase;
		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.TextBox txtUser;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.CheckBox chkReadOnly;
		private System.Windows.Forms.CheckBox chkForceNullStringToSpace;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// The entries already in the chooser's list; a new description must not repeat theirs.
		/// </summary>
		public List<IngresListEntry> ExistingConnectionParams = null;

		/// <summary>
		/// Written only by btnOK_Click after validation passes, so a cancelled dialog leaves it
		/// null.
		/// </summary>
		private IngresConnectionParams _Params = null;

		public FormIngresConnectionParams()
		{
			// Must run before Init, which writes into the controls created here.
			InitializeComponent();
			// An empty entry shows the defaults of the parameter class (read-only).
			this.Init(new IngresConnectionParams());
		}

		/// <summary>
		/// Fills the fields from an existing entry (New from this...).
		/// </summary>
		public void Init(IngresConnectionParams p)
		{
			// A null p throws here before any control is changed.
			this.txtDescription.Text = p.description;
			this.txtHost.Text = p.host_and_port;
			this.txtNodename.Text = p.nodename;
			this.txtDatabase.Text = p.database;
			this.txtUser.Text = p.user;
			this.txtPassword.Text = p.pwd;
			this.chkReadOnly.Checked = p.isReadOnly;
			this.chkForceNullStringToSpace.Checked = p.forceNullStringToSpace;
			// Called directly because setting Checked raises CheckedChanged only when the value
			// changes; if the box already held the loaded value, the enabled state would otherwise
			// not be refreshed.
			this.ShowForceNullStringToSpace();
		}

		/// <summary>
		/// The entry entered; set when OK is accepted, null before.
		/// </summary>
		public IngresConnectionParams Params
		{
			get
			{
				return _Params;
			}
		}

		private void ShowForceNullStringToSpace()
		{
			// Null strings are only forced to space on a connection that writes, as the chooser
			// shows (and reads) the flag only for entries that are not read-only.
			this.chkForceNullStringToSpace.Enabled = !this.chkReadOnly.Checked;
		}

		private void chkReadOnly_CheckedChanged(object sender, EventArgs e)
		{
			this.ShowForceNullStringToSpace();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Trimmed so that a description of only spaces counts as empty, and "  Prod " is
			// compared and stored as "Prod".
			string description = this.txtDescription.Text.Trim();
			if (description.Length == 0)
			{
				MessageBox.Show("Please enter a description");
				// Returning without setting DialogResult keeps the dialog open for correction.
				return;
			}
			if (this.ExistingConnectionParams != null)
			{
				foreach (IngresListEntry entry in this.ExistingConnectionParams)
				{
					// The comparison is ordinal and case-sensitive: "Prod" matches an existing
					// "Prod" but "prod" does not; entries without Params are skipped.
					if (entry.Params != null && description == entry.Params.description)
					{
						MessageBox.Show("The description \"" + description + "\" is already used");
						return;
					}
				}
			}
			// A fresh object, so the one passed to Init is never changed.
			IngresConnectionParams p = new IngresConnectionParams();
			p.description = description;
			p.host_and_port = this.txtHost.Text.Trim();
			p.nodename = this.txtNodename.Text.Trim();
			p.database = this.txtDatabase.Text.Trim();
			p.user = this.txtUser.Text.Trim();
			// Only the password is left untrimmed, so leading or trailing spaces in it are kept.
			p.pwd = this.txtPassword.Text;
			p.isReadOnly = this.chkReadOnly.Checked;
			// A disabled checkbox keeps its Checked value, so the flag is stored as shown even
			// when read-only is set.
			p.forceNullStringToSpace = this.chkForceNullStringToSpace.Checked;
			this._Params = p;
			// Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Clean up any resources being used.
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
		/// A Left anchor inside a table cell keeps the caption at the cell's left edge, vertically
		/// centred against its text box.
		/// </summary>
		private Label NewLabel(string name, string text)
		{
			Label lbl = new System.Windows.Forms.Label();
			lbl.Anchor = System.Windows.Forms.AnchorStyles.Left;
			lbl.AutoSize = true;
			lbl.Name = name;
			lbl.Text = text;
			return lbl;
		}

		private TextBox NewTextBox(string name)
		{
			TextBox txt = new System.Windows.Forms.TextBox();
			txt.Name = name;
			txt.Size = new System.Drawing.Size(260, 22);
			return txt;
		}

		/// <summary>
		/// Lays out a two-column table: captions go in column 0 and inputs in column 1, with the
		/// two check boxes and the OK/Cancel row in column 1 only. Enter triggers btnOK_Click
		/// through AcceptButton, so validation still runs. Escape goes to btnCancel, whose
		/// DialogResult closes the dialog without touching Params.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lblDescription = NewLabel("lblDescription", "Description");
			this.txtDescription = NewTextBox("txtDescription");
			this.lblHost = NewLabel("lblHost", "Host:Port");
			this.txtHost = NewTextBox("txtHost");
			this.lblNodename = NewLabel("lblNodename", "Nodename");
			this.txtNodename = NewTextBox("txtNodename");
			this.lblDatabase = NewLabel("lblDatabase", "Database");
			this.txtDatabase = NewTextBox("txtDatabase");
			this.lblUser = NewLabel("lblUser", "User ID");
			this.txtUser = NewTextBox("txtUser");
			this.lblPassword = NewLabel("lblPassword", "Password");
			this.txtPassword = NewTextBox("txtPassword");
			this.chkReadOnly = new System.Windows.Forms.CheckBox();
			this.chkForceNullStringToSpace = new System.Windows.Forms.CheckBox();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tableLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			//
			// tableLayoutPanel1
			//
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.lblDescription, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.txtDescription, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblHost, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.txtHost, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblNodename, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.txtNodename, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblDatabase, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.txtDatabase, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblUser, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.txtUser, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblPassword, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.txtPassword, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.chkReadOnly, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.chkForceNullStringToSpace, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 8);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(8);
			this.tableLayoutPanel1.RowCount = 9;
			//
			// txtPassword
			//
			this.txtPassword.PasswordChar = '*';
			//
			// chkReadOnly
			//
			this.chkReadOnly.AutoSize = true;
			this.chkReadOnly.Name = "chkReadOnly";
			this.chkReadOnly.Text = "Read Only";
			this.chkReadOnly.CheckedChanged += new System.EventHandler(this.chkReadOnly_CheckedChanged);
			//
			// chkForceNullStringToSpace
			//
			this.chkForceNullStringToSpace.AutoSize = true;
			this.chkForceNullStringToSpace.Name = "chkForceNullStringToSpace";
			this.chkForceNullStringToSpace.Text = "Force Null String To Space";
			//
			// flowLayoutPanel1
			//
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.Controls.Add(this.btnOK);
			this.flowLayoutPanel1.Controls.Add(this.btnCancel);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			//
			// btnOK
			//
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(100, 28);
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			//
			// btnCancel
			//
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 28);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			//
			// FormIngresConnectionParams
			//
			this.AcceptButton = this.btnOK;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(420, 300);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormIngresConnectionParams";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Ingres connection parameters";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
