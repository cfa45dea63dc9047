/*
 * Collects one SQL Server connection entry in a modal dialog. The constructor builds the controls
 * and loads a blank SQLServerConnectionParams, which a later Init call can replace. The Windows
 * authentication box enables or disables the user and password fields through ShowUserAndPassword,
 * when Init loads values and whenever the box is toggled. OK checks the trimmed description
 * against ExistingConnectionParams and builds a new parameter object, blanking the credentials
 * under Windows authentication. It then stores the object in Params and closes with
 * DialogResult.OK, while Cancel leaves Params null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using brivodex.br.ge06.data;

namespace brivodex.br.ge06.utils
{
	/// <summary>
	/// Dialog that edits one SQL Server server entry of the DBMS chooser: description, host,
	/// database, Windows authentication or user and password, read-only. New... opens it empty,
	/// New from this... fills it with Init. On OK, Params holds the entry; its description must be
	/// given and must differ from those of ExistingConnectionParams.
	/// </summary>
	public class FormSqlServerConnectionParams : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblHost;
		private System.Windows.Forms.TextBox txtHost;
		private System.Windows.Forms.Label lblDatabase;
		private System.Windows.Forms.TextBox txtDatabase;
		private System.Windows.Forms.CheckBox chkWindowsAuth;
		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.TextBox txtUser;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.CheckBox chkReadOnly;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// The entries already in the chooser's list; a new description must not repeat theirs.
		/// </summary>
		public List<SQLListEntry> ExistingConnectionParams = null;

		/// <summary>
		/// Assigned only by btnOK_Click once the description is accepted.
		/// </summary>
		private SQLServerConnectionParams _Params = null;

		public FormSqlServerConnectionParams()
		{
			// Creates the controls that Init fills, so it has to come first.
			InitializeComponent();
			// An empty entry shows the defaults of the parameter class (read-only).
			this.Init(new SQLServerConnectionParams());
		}

		/// <summary>
		/// Fills the fields from an existing entry (New from this...).
		/// </summary>
		public void Init(SQLServerConnectionParams p)
		{
			// Throws on a null p before any field is filled.
			this.txtDescription.Text = p.description;
			this.txtHost.Text = p.host;
			this.txtDatabase.Text = p.database;
			this.chkWindowsAuth.Checked = p.useWindowsAuthentication;
			this.txtUser.Text = p.user;
			this.txtPassword.Text = p.pwd;
			this.chkReadOnly.Checked = p.isReadOnly;
			// Needed even though the checkbox handler does the same, because CheckedChanged does
			// not fire when the loaded value equals the current one.
			this.ShowUserAndPassword();
		}

		/// <summary>
		/// The entry entered; set when OK is accepted, null before.
		/// </summary>
		public SQLServerConnectionParams Params
		{
			get
			{
				return _Params;
			}
		}

		/// <summary>
		/// Disabled text boxes keep their text, so unchecking Windows authentication brings back
		/// what was typed; only btnOK_Click discards it.
		/// </summary>
		private void ShowUserAndPassword()
		{
			// With Windows authentication the connection string carries no user and password.
			this.txtUser.Enabled = !this.chkWindowsAuth.Checked;
			this.txtPassword.Enabled = !this.chkWindowsAuth.Checked;
		}

		private void chkWindowsAuth_CheckedChanged(object sender, EventArgs e)
		{
			this.ShowUserAndPassword();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Trimming makes an all-space description empty and matches "  Test " against an
			// existing "Test".
			string description = this.txtDescription.Text.Trim();
			if (description.Length == 0)
			{
				MessageBox.Show("Please enter a description");
				// No DialogResult is set, so the dialog stays open.
				return;
			}
			if (this.ExistingConnectionParams != null)
			{
				foreach (SQLListEntry entry in this.ExistingConnectionParams)
				{
					// Ordinal, case-sensitive match; an entry whose Params is null never counts as
					// a duplicate.
					if (entry.Params != null && description == entry.Params.description)
					{
						MessageBox.Show("The description \"" + description + "\" is already used");
						return;
					}
				}
			}
			SQLServerConnectionParams p = new SQLServerConnectionParams();
			p.description = description;
			p.host = this.txtHost.Text.Trim();
			p.database = this.txtDatabase.Text.Trim();
			p.useWindowsAuthentication = this.chkWindowsAuth.Checked;
			// Under Windows authentication the stored user is "" whatever the disabled field still
			// shows, so reopening the entry with Init shows an empty user field.
			p.user = p.useWindowsAuthentication ? "" : this.txtUser.Text.Trim();
			// The password is blanked the same way, and otherwise kept untrimmed.
			p.pwd = p.useWindowsAuthentication ? "" : this.txtPassword.Text;
			p.isReadOnly = this.chkReadOnly.Checked;
			this._Params = p;
			// Closes the modal dialog with OK; the caller reads Params after ShowDialog returns.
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
		/// Builds an eight-row, two-column table with captions on the left and inputs on the right;
		/// both check boxes and the button row use column 1 only. AcceptButton routes Enter through
		/// btnOK_Click's checks, and CancelButton lets Escape close through btnCancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lblDescription = NewLabel("lblDescription", "Description");
			this.txtDescription = NewTextBox("txtDescription");
			this.lblHost = NewLabel("lblHost", "Host");
			this.txtHost = NewTextBox("txtHost");
			this.lblDatabase = NewLabel("lblDatabase", "Database");
			this.txtDatabase = NewTextBox("txtDatabase");
			this.chkWindowsAuth = new System.Windows.Forms.CheckBox();
			this.lblUser = NewLabel("lblUser", "User ID");
			this.txtUser = NewTextBox("txtUser");
			this.lblPassword = NewLabel("lblPassword", "Password");
			this.txtPassword = NewTextBox("txtPassword");
			this.chkReadOnly = new System.Windows.Forms.CheckBox();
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
			this.tableLayoutPanel1.Controls.Add(this.lblDatabase, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.txtDatabase, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.chkWindowsAuth, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblUser, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.txtUser, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblPassword, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.txtPassword, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.chkReadOnly, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 7);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(8);
			this.tableLayoutPanel1.RowCount = 8;
			//
			// chkWindowsAuth
			//
			this.chkWindowsAuth.AutoSize = true;
			this.chkWindowsAuth.Name = "chkWindowsAuth";
			this.chkWindowsAuth.Text = "Use Windows Authentication";
			this.chkWindowsAuth.CheckedChanged += new System.EventHandler(this.chkWindowsAuth_CheckedChanged);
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
			// FormSqlServerConnectionParams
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
			this.Name = "FormSqlServerConnectionParams";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SQL Server connection parameters";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
