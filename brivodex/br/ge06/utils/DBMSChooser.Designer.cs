using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using brivodex.br.ge06.data;

namespace brivodex.br.ge06.utils
{
	public class DBMSChooser : System.Windows.Forms.UserControl
	{
		private const string MRU_DIRECTORY = "MRU_DIRECTORY.txt";
		private const string MRU_DBMS = "MRU_DBMS.txt";
		private const string MRU_MDBS = "MRU_MDBS.txt";
		private const string MRU_SQLS = "MRU_SQLS.txt";
		private const string MRU_IngresS = "MRU_IngresS.txt";
		private const string MRU_PREFIX_SQL = "MRU_PREFIX_SQL.txt";
		private const string MRU_HAS_PREFIX_SQL = "MRU_HAS_PREFIX_SQL.txt";
		private const string MRU_SUFFIX_SQL = "MRU_SUFFIX_SQL.txt";
		private const string MRU_HAS_SUFFIX_SQL = "MRU_HAS_SUFFIX_SQL.txt";
		private const string MRU_PREFIX_INGRES = "MRU_PREFIX_INGRES.txt";
		private const string MRU_HAS_PREFIX_INGRES = "MRU_HAS_PREFIX_INGRES.txt";
		private const string MRU_SUFFIX_INGRES = "MRU_SUFFIX_INGRES.txt";
		private const string MRU_HAS_SUFFIX_INGRES = "MRU_HAS_SUFFIX_INGRES.txt";
		private const string MRU_PREFIX_MDB = "MRU_PREFIX_MDB.txt";
		private const string MRU_HAS_PREFIX_MDB = "MRU_HAS_PREFIX_MDB.txt";
		private const string MRU_SUFFIX_MDB = "MRU_SUFFIX_MDB.txt";
		private const string MRU_HAS_SUFFIX_MDB = "MRU_HAS_SUFFIX_MDB.txt";

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TabPage tabIngres;
		private System.Windows.Forms.Button btnDeleteIngres;
		private System.Windows.Forms.Button btnCopyToNewIngres;
		private System.Windows.Forms.Button btnNewIngres;
		private System.Windows.Forms.Label lblIngresSuffix;
		private System.Windows.Forms.Label lblIngresPrefix;
		private System.Windows.Forms.ComboBox cmbSuffixIngres;
		private System.Windows.Forms.ComboBox cmbPrefixIngres;
		private System.Windows.Forms.Label lblIngresNodename;
		private System.Windows.Forms.Label lblIngresNodenameLabel;
		private System.Windows.Forms.ComboBox cmbIngres;
		private System.Windows.Forms.Label lblIngresPassword;
		private System.Windows.Forms.Label lblIngresPwdLabel;
		private System.Windows.Forms.Label lblIngresUser;
		private System.Windows.Forms.Label lblIngresUserIDLabel;
		private System.Windows.Forms.Label lblIngresDatabase;
		private System.Windows.Forms.Label lblIngresDatabaseLabel;
		private System.Windows.Forms.Label lblIngresHost;
		private System.Windows.Forms.Label lblIngresHostLabel;
		private brivodex.br.ge06.control.ReadOnlyCheckBox roChkForceNullStringToSpace;
		private brivodex.br.ge06.control.ReadOnlyCheckBox roChkIngresReadOnly;
		private System.Windows.Forms.TabPage tabSQLServer;
		private System.Windows.Forms.Panel pnlSQL;
		private System.Windows.Forms.TableLayoutPanel pnlTableLayoutSQL;
		private System.Windows.Forms.ComboBox cmbSQL;
		private System.Windows.Forms.ComboBox cmbPrefixSQL;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblSQLHost;
		private brivodex.br.ge06.control.ReadOnlyCheckBox roChkSQLReadOnly;
		private System.Windows.Forms.ComboBox cmbSuffixSQL;
		private System.Windows.Forms.Label lblSQLSuffix;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblSQLDatabase;
		private brivodex.br.ge06.control.ReadOnlyCheckBox roChkSQLWindowsAuth;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblSQLUserLabel;
		private System.Windows.Forms.Label lblSQLUser;
		private System.Windows.Forms.Label lblSQLPassword;
		private System.Windows.Forms.Label lblSQLPasswordLabel;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private System.Windows.Forms.Button btnDeleteSQL;
		private System.Windows.Forms.Button btnCopyToNewSQL;
		private System.Windows.Forms.Button btnNewSQL;
		private System.Windows.Forms.TabPage tabMDB;
		private brivodex.br.ge06.control.ReadOnlyCheckBox roChkMDBReadOnly;
		private System.Windows.Forms.Label lblMDBSuffix;
		private System.Windows.Forms.Label lblMDBPrefix;
		private System.Windows.Forms.ComboBox cmbSuffixMDB;
		private System.Windows.Forms.ComboBox cmbPrefixMDB;
		private System.Windows.Forms.Button btnFileBrowse;
		private System.Windows.Forms.ComboBox cmbDB;
		private System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.Panel pnlIngres;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel pnlTableLayoutIngres;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

		string mruId = "1";

		public DBMSChooser()
		{
			InitializeComponent();
		}

		private void btnFileBrowse_Click(object sender, EventArgs e)
		{
			string directory = PreferencesUtil.ReadString(MRU_DIRECTORY + this.mruId);
			if (directory == null || !System.IO.Directory.Exists(directory))
			{
				directory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			}
			this.openFileDialog1.InitialDirectory = directory;
			this.openFileDialog1.Filter = "Access Files (*.mdb) | *.mdb ";
			this.openFileDialog1.FileName = "*.mdb";
			this.openFileDialog1.DefaultExt = "mdb";
			this.openFileDialog1.RestoreDirectory = true;

			if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				string newFile = openFileDialog1.FileName;
				PreferencesUtil.WriteString(MRU_DIRECTORY + this.mruId, System.IO.Path.GetDirectoryName(newFile));
				PreferencesUtil.WriteString(MRU_MDBS + this.mruId, newFile);
				PreferencesUtil.WriteMRUList(MRU_MDBS, newFile);
				List<string> mruMdbs = PreferencesUtil.ReadMRUList(MRU_MDBS);
				if (mruMdbs != null && mruMdbs.Count > 0)
				{
					this.cmbDB.DataSource=mruMdbs;
					this.cmbDB.SelectedIndex = 0;
				}
			}
		}

		public void Init(string _mruId, bool showSuffix)
		{
			this.mruId = _mruId;
			this.Init( showSuffix);
		}

		public void Init( bool showSuffix)
		{
			this.lblIngresSuffix.Visible = showSuffix;
			this.lblMDBSuffix.Visible = showSuffix;
			this.lblSQLSuffix.Visible = showSuffix;
			this.cmbSuffixIngres.Visible = showSuffix;
			this.cmbSuffixMDB.Visible = showSuffix;
			this.cmbSuffixSQL.Visible = showSuffix;
			
			
			string dbms = PreferencesUtil.ReadString(MRU_DBMS + this.mruId);
			if (dbms != null)
			{
				if (dbms == "SQL")
				{
					this.tabControl1.SelectedTab = this.tabSQLServer;
				}
				else if (dbms == "Ingres")
				{
					this.tabControl1.SelectedTab = this.tabIngres;
				}
			}

			//Load MDBs
			List<string> mruMdbs = PreferencesUtil.ReadMRUList(MRU_MDBS);
			if (mruMdbs!=null && mruMdbs.Count > 0)
			{
				mruMdbs = this.KeepExistingFiles(mruMdbs);
				this.cmbDB.DataSource = mruMdbs;
				if (mruMdbs.Count > 0)
				{
					cmbDB.SelectedIndex = 0;
				}
			}

			string last = PreferencesUtil.ReadString(MRU_MDBS + this.mruId);
			if (last != null && System.IO.File.Exists(last))
			{
				cmbDB.Text = last;
			}
			else if (cmbDB.Items != null && cmbDB.Items.Count > 0)
			{
				cmbDB.SelectedIndex = 0;
			}

			//Load SQL
			List<SQLServerConnectionParams> paramsssql = ServerPreferences.GetConnectionParamsForSQLServer();
			foreach (SQLServerConnectionParams param in paramsssql)
			{
				this.cmbSQL.Items.Add(new SQLListEntry(param.description, param));
			}
			this.cmbSQL.DisplayMember = "Desc";
			this.cmbSQL.ValueMember = "Params";
			this.cmbSQL.SelectedIndex = 0;
			string description = PreferencesUtil.ReadString(MRU_SQLS + this.mruId);
			if (description != null)
			{
				this.cmbSQL.Text = description;
			}

			//Load Ingress params
			List<IngresConnectionParams> paramsIngress = ServerPreferences.GetConnectionParamsForIngres();
			foreach (IngresConnectionParams param in paramsIngress)
			{
				this.cmbIngres.Items.Add(new IngresListEntry(param.description, param));
			}
			this.cmbIngres.DisplayMember = "Desc";
			this.cmbIngres.ValueMember = "Params";
			this.cmbIngres.SelectedIndex = 0;
			string descriptionIngres = PreferencesUtil.ReadString(MRU_IngresS + this.mruId);
			if (descriptionIngres != null)
			{
				this.cmbIngres.Text = descriptionIngres;
			}

			LoadPrefixOrSuffix(this.cmbPrefixMDB, MRU_PREFIX_MDB, MRU_HAS_PREFIX_MDB, new string[] { "ge06_", "fmtv_" });
			LoadPrefixOrSuffix(this.cmbSuffixMDB, MRU_SUFFIX_MDB, MRU_HAS_SUFFIX_MDB, null);

			LoadPrefixOrSuffix(this.cmbPrefixSQL, MRU_PREFIX_SQL, MRU_HAS_PREFIX_SQL, new string[] { "dbo." });
			LoadPrefixOrSuffix(this.cmbSuffixSQL, MRU_SUFFIX_SQL, MRU_HAS_SUFFIX_SQL, null);

			LoadPrefixOrSuffix(this.cmbPrefixIngres, MRU_PREFIX_INGRES, MRU_HAS_PREFIX_INGRES, new string[] { "terrage06.shadow_", "tdsdba.", "trbdba.", "trsdba." });
			LoadPrefixOrSuffix(this.cmbSuffixIngres, MRU_SUFFIX_INGRES, MRU_HAS_SUFFIX_INGRES, null);
		}

		private List<string> KeepExistingFiles(List<string> mruMdbs)
		{
			List<string> retVal = new List<string>();
			retVal = mruMdbs.FindAll(new Predicate<string> (System.IO.File.Exists));

			return retVal;
		}

		private void LoadPrefixOrSuffix(ComboBox cmb, string FILE_MRU, string FILE_HAS_MRU, string[] defaults)
		{
			List<string> mru = PreferencesUtil.ReadMRUList(FILE_MRU);
			if (mru == null)
			{
				if (defaults != null)
				{
					foreach (string def in defaults)
					{
						cmb.Items.Add(def);
					}
				}
			}
			else
			{
				foreach (string one in mru)
				{
					cmb.Items.Add(one);
				}
				if (defaults != null)
				{
					foreach (string def in defaults)
					{
						if (!cmb.Items.Contains(def))
						{
							cmb.Items.Add(def);
						}
					}
				}
			}
			
			if (PreferencesUtil.ReadBool(FILE_HAS_MRU + this.mruId, false))
			{
				string one = PreferencesUtil.ReadString(FILE_MRU + this.mruId);
				cmb.Text = one;
			}
			else
			{
				cmb.Text = "";
			}
		}

		public System.Data.Common.DbConnection GetConnection()
		{
			System.Data.Common.DbConnection conn = null;
			if (this.tabControl1.SelectedIndex == 0)
			{
				PreferencesUtil.WriteString(MRU_DBMS + this.mruId, "MDB");
				string mdb = null;
				if (this.cmbDB.DataSource != null)
				{
					if (cmbDB.SelectedItem == null)
					{
						if (cmbDB.Text != null && cmbDB.Text.Trim().Length > 0 && System.IO.File.Exists(cmbDB.Text.Trim()))
						{
							mdb = cmbDB.Text.Trim();
						}
						else
						{
							MessageBox.Show("Please select an MDB file");
							return null;
						}
					}
					else
					{
						mdb = (string)cmbDB.SelectedItem;
						PreferencesUtil.WriteMRUList(MRU_MDBS, mdb);
						PreferencesUtil.WriteString(MRU_MDBS + this.mruId, mdb);
					}
				}
				else
				{
					MessageBox.Show("Please select an MDB file");
					return null;
				}
				StorePrefixOrSuffix(cmbPrefixMDB, MRU_PREFIX_MDB, MRU_HAS_PREFIX_MDB);
				StorePrefixOrSuffix(cmbSuffixMDB, MRU_SUFFIX_MDB, MRU_HAS_SUFFIX_MDB);

				string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + mdb + ";User Id=admin;Password=;" + (this.roChkMDBReadOnly.Checked ? "; Mode=Share Deny Write" : "");
				conn = new System.Data.OleDb.OleDbConnection(connectionString);
			}
			else if (this.tabControl1.SelectedIndex == 1)//SQL
			{
				PreferencesUtil.WriteString(MRU_DBMS + this.mruId, "SQL");
				List<SQLServerConnectionParams> paramsssql = this.GetParamsFromCmb<SQLServerConnectionParams, SQLListEntry>(cmbSQL);
				ServerPreferences.SetConnectionParamsForSQLServer(paramsssql);
				PreferencesUtil.WriteString(MRU_SQLS + this.mruId, this.cmbSQL.Text);
				StorePrefixOrSuffix(cmbPrefixSQL, MRU_PREFIX_SQL, MRU_HAS_PREFIX_SQL);
				StorePrefixOrSuffix(cmbSuffixSQL, MRU_SUFFIX_SQL, MRU_HAS_SUFFIX_SQL);
				SQLServerConnectionParams connectionParams = ((SQLListEntry)this.cmbSQL.SelectedItem).Params;

				string connectionString = GenericDataUtils.GetConnectionString(connectionParams);
				conn = new System.Data.SqlClient.SqlConnection(connectionString);
			}
			else if (this.tabControl1.SelectedIndex == 2)//Ingres
			{
				PreferencesUtil.WriteString(MRU_DBMS + this.mruId, "Ingres");
				List<IngresConnectionParams> paramsIngres = this.GetParamsFromCmb<IngresConnectionParams, IngresListEntry>(cmbIngres);
				ServerPreferences.SetConnectionParamsForIngres(paramsIngres);
				PreferencesUtil.WriteString(MRU_IngresS + this.mruId, this.cmbIngres.Text);
				StorePrefixOrSuffix(cmbPrefixIngres, MRU_PREFIX_INGRES, MRU_HAS_PREFIX_INGRES);
				StorePrefixOrSuffix(cmbSuffixIngres, MRU_SUFFIX_INGRES, MRU_HAS_SUFFIX_INGRES);
				IngresConnectionParams connectionParams = ((IngresListEntry)this.cmbIngres.SelectedItem).Params;

				string connectionString = GenericDataUtils.GetConnectionString(connectionParams);
				conn = new Ingres.Client.IngresConnection(connectionString);
			}
			else
			{
				throw new NotImplementedException();
			}

			return conn;
		}

		private List<T1> GetParamsFromCmb<T1, T2>(ComboBox cmb) where T1:ConnectionParams where T2:ConnectionParamsListEntry<T1>
		{
			int selIndex = cmb.SelectedIndex;
			List<T1> paramsssql = new List<T1>();
			List<T2> entries = GenericUtils.GetGenericList<T2>(cmb.Items);
			Iesi.Collections.Generic.SortedSet<String> uniqueDescriptions = new Iesi.Collections.Generic.SortedSet<String>();
			
			paramsssql.Add(entries[selIndex].Params);
			uniqueDescriptions.Add(entries[selIndex].Params.description);

			for (int i = 0; i < entries.Count; i++)
			{
				if (i != selIndex)
				{
					paramsssql.Add(entries[i].Params);
					uniqueDescriptions.Add(entries[i].Params.description);
				}
			}

			return paramsssql;
		}

		public bool ForceNullStringToSpace
		{
			get
			{
				if (!this.IsDBMSSelected)
				{
					throw new ApplicationException("DBMS not selected");
				}
				if (this.tabControl1.SelectedIndex == 2)//Ingres
				{
					IngresConnectionParams connectionParams = ((IngresListEntry)this.cmbIngres.SelectedItem).Params;
					return (!connectionParams.isReadOnly && connectionParams.forceNullStringToSpace);
				}
				return false;
			}
		}

		public String Description
		{
			get
			{
				if (!this.IsDBMSSelected)
				{
					throw new ApplicationException("DBMS not selected");
				}
				if (this.tabControl1.SelectedIndex == 0)
				{
					return this.cmbDB.Text;
				}
				else if (this.tabControl1.SelectedIndex == 1)
				{
					return this.cmbSQL.Text;
				}
				else if (this.tabControl1.SelectedIndex == 2)
				{
					return this.cmbIngres.Text;
				}
				else
				{
					throw new NotImplementedException();
				}
			}
		}
		public bool IsReadOnly
		{
			get
			{
				if (!this.IsDBMSSelected)
				{
					throw new ApplicationException("DBMS not selected");
				}
				if (this.tabControl1.SelectedIndex == 0)
				{
					return this.roChkMDBReadOnly.Checked;
				}
				else if (this.tabControl1.SelectedIndex == 1)//SQL
				{
					return this.roChkSQLReadOnly.Checked;
				}
				else if (this.tabControl1.SelectedIndex == 2)//Ingres
				{
					return this.roChkIngresReadOnly.Checked;
				}
				else
				{
					throw new NotImplementedException();
				}
			}
		}

		private void StorePrefixOrSuffix(ComboBox cmb, string FILE_MRU, string FILE_HAS_MRU)
		{
			string txt = cmb.Text.Trim();
			if (txt.Length > 0)
			{
				PreferencesUtil.WriteMRUList(FILE_MRU, txt);
				PreferencesUtil.WriteString(FILE_MRU + this.mruId, txt);
				PreferencesUtil.WriteBool(FILE_HAS_MRU + this.mruId, true);
			}
			else
			{
				PreferencesUtil.WriteBool(FILE_HAS_MRU + this.mruId, false);
			}
		}

		private void cmbIngres_SelectedIndexChanged(object sender, EventArgs e)
		{
			IngresConnectionParams connectionParams = ((IngresListEntry)this.cmbIngres.SelectedItem).Params;
			this.lblIngresDatabase.Text = connectionParams.database;
			this.lblIngresHost.Text = connectionParams.host_and_port;
			this.lblIngresNodename.Text = connectionParams.nodename;
			this.roChkIngresReadOnly.Checked = connectionParams.isReadOnly;
			lblIngresPassword.Text = "";
			while (lblIngresPassword.Text.Length < connectionParams.pwd.Length)
			{
				lblIngresPassword.Text += "*";
			}
			this.lblIngresUser.Text = connectionParams.user;
			if (connectionParams.isReadOnly)
			{
				this.roChkForceNullStringToSpace.Visible = false;
			}
			else
			{
				this.roChkForceNullStringToSpace.Checked = connectionParams.forceNullStringToSpace;
				this.roChkForceNullStringToSpace.Visible = true;
			}
		}

		private void cmbSQL_SelectedIndexChanged(object sender, EventArgs e)
		{
			SQLServerConnectionParams connectionParams = ((SQLListEntry)this.cmbSQL.SelectedItem).Params;
			this.lblSQLDatabase.Text = connectionParams.database;
			this.lblSQLHost.Text = connectionParams.host;
			this.roChkSQLWindowsAuth.Checked = connectionParams.useWindowsAuthentication;
			this.roChkSQLReadOnly.Checked = connectionParams.isReadOnly;
			if (connectionParams.useWindowsAuthentication)
			{
				this.lblSQLUser.Visible = false;
				this.lblSQLUser.Text = "";
				this.lblSQLUserLabel.Visible = false;
				this.lblSQLPassword.Visible = false;
				this.lblSQLPassword.Text = "";
				this.lblSQLPasswordLabel.Visible = false;
			}
			else
			{
				lblSQLPassword.Text = "";
				while (lblSQLPassword.Text.Length < connectionParams.pwd.Length)
				{
					lblSQLPassword.Text += "*";
				}
				this.lblSQLUser.Text = connectionParams.user;
				this.lblSQLUser.Visible = true;
				this.lblSQLUserLabel.Visible = true;
				this.lblSQLPassword.Visible = true;
				this.lblSQLPasswordLabel.Visible = true;
			}
		}

		public bool IsDBMSSelected
		{
			get {
				if (this.tabControl1.SelectedIndex == 0)
				{
					if (this.cmbDB.DataSource!=null)
					{
						if (this.cmbDB.Text.Trim().Length > 0)
						{
							if (System.IO.File.Exists(this.cmbDB.Text))
							{
								return true;
							}
							else
							{
								return false;
							}
						}
						else
						{
							return false;
						}
					}
					else
					{
						return false;
					}
				}
				else if (this.tabControl1.SelectedIndex == 1)
				{
					if (this.cmbSQL.Items != null && cmbSQL.Items.Count > 0)
					{
						if (cmbSQL.Text.Trim().Length > 0)
						{
							return true;
						}
						else
						{
							return false;
						}
					}
					else
					{
						return false;
					}
				}
				else if (this.tabControl1.SelectedIndex == 2)
				{
					if (this.cmbIngres.Items != null && cmbIngres.Items.Count > 0)
					{
						if (cmbIngres.Text.Trim().Length > 0)
						{
							return true;
						}
						else
						{
							return false;
						}
					}
					else
					{
						return false;
					}
				}
				else
				{
					throw new NotImplementedException();
				}
			}
		}

		private void btnNewSQL_Click(object sender, EventArgs e)
		{
			FormSqlServerConnectionParams form = new FormSqlServerConnectionParams();
			form.ExistingConnectionParams = GenericUtils.GetGenericList<SQLListEntry>(this.cmbSQL.Items);
			if (form.ShowDialog() == DialogResult.OK)
			{
				this.cmbSQL.Items.Add(new SQLListEntry(form.Params.description, form.Params));
				this.cmbSQL.SelectedIndex = this.cmbSQL.Items.Count - 1;
			}
		}

		public string Prefix
		{
			get
			{
				if (tabControl1.SelectedIndex == 0)
				{
					return cmbPrefixMDB.Text.Trim();
				}
				else if (tabControl1.SelectedIndex == 1)
				{
					return cmbPrefixSQL.Text.Trim();
				}
				else if (tabControl1.SelectedIndex == 2)
				{
					return cmbPrefixIngres.Text.Trim();
				}
				else
				{
					throw new NotImplementedException();
				}
			}
		}
		public string Suffix
		{
			get
			{
				if (tabControl1.SelectedIndex == 0)
				{
					return cmbSuffixMDB.Text.Trim();
				}
				else if (tabControl1.SelectedIndex == 1)
				{
					return cmbSuffixSQL.Text.Trim();
				}
				else if (tabControl1.SelectedIndex == 2)
				{
					return cmbSuffixIngres.Text.Trim();
				}
				else
				{
					throw new NotImplementedException();
				}
			}
		}

		private void cmbDB_SelectedIndexChanged(object sender, EventArgs e)
		{
			string selName = cmbDB.Text;
			if (selName != null && selName.Trim().Length > 0)
			{
				if (System.IO.File.Exists(selName))
				{
					System.IO.FileAttributes attribs = System.IO.File.GetAttributes(selName);
					if ((attribs & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
					{
						this.roChkMDBReadOnly.CheckedState = CheckState.Checked;
					}
					else
					{
						this.roChkMDBReadOnly.CheckedState = CheckState.Unchecked;
					}
				}
				else
				{
					this.roChkMDBReadOnly.CheckedState = CheckState.Indeterminate;
				}
			}
		}

		private void btnCopyToNewSQL_Click(object sender, EventArgs e)
		{
			FormSqlServerConnectionParams form = new FormSqlServerConnectionParams();
			form.ExistingConnectionParams = GenericUtils.GetGenericList<SQLListEntry>(this.cmbSQL.Items);
			form.Init(((SQLListEntry)this.cmbSQL.SelectedItem).Params);
			if (form.ShowDialog() == DialogResult.OK)
			{
				this.cmbSQL.Items.Add(new SQLListEntry(form.Params.description, form.Params));
				this.cmbSQL.SelectedIndex = this.cmbSQL.Items.Count - 1;
			}
		}

		private void btnNewIngres_Click(object sender, EventArgs e)
		{
			FormIngresConnectionParams form = new FormIngresConnectionParams();
			form.ExistingConnectionParams = GenericUtils.GetGenericList<IngresListEntry>(this.cmbIngres.Items);
			if (form.ShowDialog() == DialogResult.OK)
			{
				this.cmbIngres.Items.Add(new IngresListEntry(form.Params.description, form.Params));
				this.cmbIngres.SelectedIndex = this.cmbIngres.Items.Count - 1;
			}
		}

		private void btnCopyToNewIngres_Click(object sender, EventArgs e)
		{
			FormIngresConnectionParams form = new FormIngresConnectionParams();
			form.ExistingConnectionParams = GenericUtils.GetGenericList<IngresListEntry>(this.cmbIngres.Items);
			form.Init(((IngresListEntry)this.cmbIngres.SelectedItem).Params);
			if (form.ShowDialog() == DialogResult.OK)
			{
				this.cmbIngres.Items.Add(new IngresListEntry(form.Params.description, form.Params));
				this.cmbIngres.SelectedIndex = this.cmbIngres.Items.Count - 1;
			}
		}

		private void DBMSChooser_Load(object sender, EventArgs e)
		{
			Size newSize = new Size(Math.Max(this.pnlIngres.Size.Width, this.pnlSQL.Size.Width) + 40, Math.Max(this.pnlIngres.Size.Height, this.pnlSQL.Size.Height) + 60);
			this.Size = newSize;
			this.MinimumSize = newSize;
		}

		private void btnDeleteSQL_Click(object sender, EventArgs e)
		{
			DeleteCurrent(this.cmbSQL);
		}

		private void btnDeleteIngres_Click(object sender, EventArgs e)
		{
			DeleteCurrent(this.cmbIngres);
		}

		private void DeleteCurrent(ComboBox cmb)
		{
			if (cmb.SelectedIndex == 0)
			{
				if (cmb.Items.Count == 1)//only one
				{
					MessageBox.Show("Cannot delete the last remaining connection parameters");
				}
				else//we are the first one and there are others, select one after and remove this one
				{
					cmb.SelectedIndex = 1;
					cmb.Items.RemoveAt(0);
				}
			}
			else
			{
				int idx = cmb.SelectedIndex;
				cmb.SelectedIndex = cmb.SelectedIndex - 1;
				cmb.Items.RemoveAt(idx);
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBMSChooser));
			this.tabIngres = new System.Windows.Forms.TabPage();
			this.pnlIngres = new System.Windows.Forms.Panel();
			this.pnlTableLayoutIngres = new System.Windows.Forms.TableLayoutPanel();
			this.cmbPrefixIngres = new System.Windows.Forms.ComboBox();
			this.lblIngresNodenameLabel = new System.Windows.Forms.Label();
			this.lblIngresPassword = new System.Windows.Forms.Label();
			this.cmbSuffixIngres = new System.Windows.Forms.ComboBox();
			this.lblIngresPwdLabel = new System.Windows.Forms.Label();
			this.lblIngresSuffix = new System.Windows.Forms.Label();
			this.roChkForceNullStringToSpace = new brivodex.br.ge06.control.ReadOnlyCheckBox();
			this.lblIngresUser = new System.Windows.Forms.Label();
			this.lblIngresNodename = new System.Windows.Forms.Label();
			this.lblIngresUserIDLabel = new System.Windows.Forms.Label();
			this.lblIngresPrefix = new System.Windows.Forms.Label();
			this.lblIngresDatabase = new System.Windows.Forms.Label();
			this.roChkIngresReadOnly = new brivodex.br.ge06.control.ReadOnlyCheckBox();
			this.lblIngresDatabaseLabel = new System.Windows.Forms.Label();
			this.lblIngresHostLabel = new System.Windows.Forms.Label();
			this.lblIngresHost = new System.Windows.Forms.Label();
			this.cmbIngres = new System.Windows.Forms.ComboBox();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.btnDeleteIngres = new System.Windows.Forms.Button();
			this.btnCopyToNewIngres = new System.Windows.Forms.Button();
			this.btnNewIngres = new System.Windows.Forms.Button();
			this.tabSQLServer = new System.Windows.Forms.TabPage();
			this.pnlSQL = new System.Windows.Forms.Panel();
			this.pnlTableLayoutSQL = new System.Windows.Forms.TableLayoutPanel();
			this.cmbSQL = new System.Windows.Forms.ComboBox();
			this.cmbPrefixSQL = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lblSQLHost = new System.Windows.Forms.Label();
			this.roChkSQLReadOnly = new brivodex.br.ge06.control.ReadOnlyCheckBox();
			this.cmbSuffixSQL = new System.Windows.Forms.ComboBox();
			this.lblSQLSuffix = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblSQLDatabase = new System.Windows.Forms.Label();
			this.roChkSQLWindowsAuth = new brivodex.br.ge06.control.ReadOnlyCheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.lblSQLUserLabel = new System.Windows.Forms.Label();
			this.lblSQLUser = new System.Windows.Forms.Label();
			this.lblSQLPassword = new System.Windows.Forms.Label();
			this.lblSQLPasswordLabel = new System.Windows.Forms.Label();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.btnDeleteSQL = new System.Windows.Forms.Button();
			this.btnCopyToNewSQL = new System.Windows.Forms.Button();
			this.btnNewSQL = new System.Windows.Forms.Button();
			this.tabMDB = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.cmbSuffixMDB = new System.Windows.Forms.ComboBox();
			this.cmbDB = new System.Windows.Forms.ComboBox();
			this.lblMDBPrefix = new System.Windows.Forms.Label();
			this.cmbPrefixMDB = new System.Windows.Forms.ComboBox();
			this.btnFileBrowse = new System.Windows.Forms.Button();
			this.roChkMDBReadOnly = new brivodex.br.ge06.control.ReadOnlyCheckBox();
			this.lblMDBSuffix = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabIngres.SuspendLayout();
			this.pnlIngres.SuspendLayout();
			this.pnlTableLayoutIngres.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.tabSQLServer.SuspendLayout();
			this.pnlSQL.SuspendLayout();
			this.pnlTableLayoutSQL.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.tabMDB.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			//
			// tabIngres
			//
			this.tabIngres.AutoScroll = true;
			this.tabIngres.Controls.Add(this.pnlIngres);
			this.tabIngres.Location = new System.Drawing.Point(4, 25);
			this.tabIngres.Margin = new System.Windows.Forms.Padding(4);
			this.tabIngres.Name = "tabIngres";
			this.tabIngres.Padding = new System.Windows.Forms.Padding(4);
			this.tabIngres.Size = new System.Drawing.Size(592, 271);
			this.tabIngres.TabIndex = 2;
			this.tabIngres.Text = "Ingres";
			this.tabIngres.UseVisualStyleBackColor = true;
			//
			// pnlIngres
			//
			this.pnlIngres.Controls.Add(this.pnlTableLayoutIngres);
			this.pnlIngres.Controls.Add(this.flowLayoutPanel1);
			this.pnlIngres.Location = new System.Drawing.Point(4, 4);
			this.pnlIngres.Name = "pnlIngres";
			this.pnlIngres.Size = new System.Drawing.Size(636, 244);
			this.pnlIngres.TabIndex = 46;
			//
			// pnlTableLayoutIngres
			//
			this.pnlTableLayoutIngres.ColumnCount = 6;
			this.pnlTableLayoutIngres.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.pnlTableLayoutIngres.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.pnlTableLayoutIngres.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.pnlTableLayoutIngres.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.pnlTableLayoutIngres.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.pnlTableLayoutIngres.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.pnlTableLayoutIngres.Controls.Add(this.cmbPrefixIngres, 4, 1);
			this.pnlTableLayoutIngres.Controls.Add(this.lblIngresNodenameLabel, 0, 2);
			this.pnlTableLayoutIngres.Controls.Add(this.lblIngresPassword, 1, 5);
			this.pnlTableLayoutIngres.Controls.Add(this.cmbSuffixIngres, 4, 2);
			this.pnlTableLayoutIngres.Controls.Add(this.lblIngresPwdLabel, 0, 5);
			this.pnlTableLayoutIngres.Controls.Add(this.lblIngresSuffix, 3, 2);
			this.pnlTableLayoutIngres.Controls.Add(this.roChkForceNullStringToSpace, 3, 4);
			this.pnlTableLayoutIngres.Controls.Add(this.lblIngresUser, 1, 4);
			this.pnlTableLayoutIngres.Controls.Add(this.lblIngresNodename, 1, 2);
			this.pnlTableLayoutIngres.Controls.Add(this.lblIngresUserIDLabel, 0, 4);
			this.pnlTableLayoutIngres.Controls.Add(this.lblIngresPrefix, 3, 1);
			this.pnlTableLayoutIngres.Controls.Add(this.lblIngresDatabase, 1, 3);
			this.pnlTableLayoutIngres.Controls.Add(this.roChkIngresReadOnly, 3, 3);
			this.pnlTableLayoutIngres.Controls.Add(this.lblIngresDatabaseLabel, 0, 3);
			this.pnlTableLayoutIngres.Controls.Add(this.lblIngresHostLabel, 0, 1);
			this.pnlTableLayoutIngres.Controls.Add(this.lblIngresHost, 1, 1);
			this.pnlTableLayoutIngres.Controls.Add(this.cmbIngres, 0, 0);
			this.pnlTableLayoutIngres.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTableLayoutIngres.Location = new System.Drawing.Point(0, 0);
			this.pnlTableLayoutIngres.Name = "pnlTableLayoutIngres";
			this.pnlTableLayoutIngres.RowCount = 6;
			this.pnlTableLayoutIngres.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.pnlTableLayoutIngres.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.pnlTableLayoutIngres.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.pnlTableLayoutIngres.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.pnlTableLayoutIngres.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.pnlTableLayoutIngres.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.pnlTableLayoutIngres.Size = new System.Drawing.Size(636, 208);
			this.pnlTableLayoutIngres.TabIndex = 1;
			//
			// cmbPrefixIngres
			//
			this.cmbPrefixIngres.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbPrefixIngres.Location = new System.Drawing.Point(313, 38);
			this.cmbPrefixIngres.Margin = new System.Windows.Forms.Padding(4);
			this.cmbPrefixIngres.MinimumSize = new System.Drawing.Size(150, 0);
			this.cmbPrefixIngres.Name = "cmbPrefixIngres";
			this.cmbPrefixIngres.Size = new System.Drawing.Size(200, 24);
			this.cmbPrefixIngres.TabIndex = 33;
			//
			// lblIngresNodenameLabel
			//
			this.lblIngresNodenameLabel.AutoSize = true;
			this.lblIngresNodenameLabel.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIngresNodenameLabel.Location = new System.Drawing.Point(4, 68);
			this.lblIngresNodenameLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblIngresNodenameLabel.Name = "lblIngresNodenameLabel";
			this.lblIngresNodenameLabel.Size = new System.Drawing.Size(82, 17);
			this.lblIngresNodenameLabel.TabIndex = 31;
			this.lblIngresNodenameLabel.Text = "Nodename";
			//
			// lblIngresPassword
			//
			this.lblIngresPassword.AutoSize = true;
			this.lblIngresPassword.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIngresPassword.Location = new System.Drawing.Point(100, 170);
			this.lblIngresPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblIngresPassword.Name = "lblIngresPassword";
			this.lblIngresPassword.Size = new System.Drawing.Size(48, 17);
			this.lblIngresPassword.TabIndex = 29;
			this.lblIngresPassword.Text = "label5";
			//
			// cmbSuffixIngres
			//
			this.cmbSuffixIngres.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbSuffixIngres.Location = new System.Drawing.Point(313, 72);
			this.cmbSuffixIngres.Margin = new System.Windows.Forms.Padding(4);
			this.cmbSuffixIngres.MinimumSize = new System.Drawing.Size(150, 0);
			this.cmbSuffixIngres.Name = "cmbSuffixIngres";
			this.cmbSuffixIngres.Size = new System.Drawing.Size(200, 24);
			this.cmbSuffixIngres.TabIndex = 34;
			//
			// lblIngresPwdLabel
			//
			this.lblIngresPwdLabel.AutoSize = true;
			this.lblIngresPwdLabel.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIngresPwdLabel.Location = new System.Drawing.Point(4, 170);
			this.lblIngresPwdLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblIngresPwdLabel.Name = "lblIngresPwdLabel";
			this.lblIngresPwdLabel.Size = new System.Drawing.Size(75, 17);
			this.lblIngresPwdLabel.TabIndex = 28;
			this.lblIngresPwdLabel.Text = "Password";
			//
			// lblIngresSuffix
			//
			this.lblIngresSuffix.AutoSize = true;
			this.lblIngresSuffix.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIngresSuffix.Location = new System.Drawing.Point(196, 68);
			this.lblIngresSuffix.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblIngresSuffix.Name = "lblIngresSuffix";
			this.lblIngresSuffix.Size = new System.Drawing.Size(49, 17);
			this.lblIngresSuffix.TabIndex = 36;
			this.lblIngresSuffix.Text = "Suffix";
			//
			// roChkForceNullStringToSpace
			//
			this.roChkForceNullStringToSpace.AutoSize = true;
			this.roChkForceNullStringToSpace.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.roChkForceNullStringToSpace.Checked = false;
			this.roChkForceNullStringToSpace.CheckedState = System.Windows.Forms.CheckState.Unchecked;
			this.pnlTableLayoutIngres.SetColumnSpan(this.roChkForceNullStringToSpace, 2);
			this.roChkForceNullStringToSpace.Location = new System.Drawing.Point(197, 141);
			this.roChkForceNullStringToSpace.Margin = new System.Windows.Forms.Padding(5);
			this.roChkForceNullStringToSpace.Name = "roChkForceNullStringToSpace";
			this.roChkForceNullStringToSpace.Size = new System.Drawing.Size(229, 24);
			this.roChkForceNullStringToSpace.TabIndex = 45;
			this.roChkForceNullStringToSpace.Text = "Force Null String To Space";
			//
			// lblIngresUser
			//
			this.lblIngresUser.AutoSize = true;
			this.lblIngresUser.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIngresUser.Location = new System.Drawing.Point(100, 136);
			this.lblIngresUser.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblIngresUser.Name = "lblIngresUser";
			this.lblIngresUser.Size = new System.Drawing.Size(48, 17);
			this.lblIngresUser.TabIndex = 27;
			this.lblIngresUser.Text = "label3";
			//
			// lblIngresNodename
			//
			this.lblIngresNodename.AutoSize = true;
			this.lblIngresNodename.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIngresNodename.Location = new System.Drawing.Point(100, 68);
			this.lblIngresNodename.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblIngresNodename.Name = "lblIngresNodename";
			this.lblIngresNodename.Size = new System.Drawing.Size(48, 17);
			this.lblIngresNodename.TabIndex = 32;
			this.lblIngresNodename.Text = "label3";
			//
			// lblIngresUserIDLabel
			//
			this.lblIngresUserIDLabel.AutoSize = true;
			this.lblIngresUserIDLabel.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIngresUserIDLabel.Location = new System.Drawing.Point(4, 136);
			this.lblIngresUserIDLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblIngresUserIDLabel.Name = "lblIngresUserIDLabel";
			this.lblIngresUserIDLabel.Size = new System.Drawing.Size(61, 17);
			this.lblIngresUserIDLabel.TabIndex = 26;
			this.lblIngresUserIDLabel.Text = "User ID";
			//
			// lblIngresPrefix
			//
			this.lblIngresPrefix.AutoSize = true;
			this.lblIngresPrefix.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIngresPrefix.Location = new System.Drawing.Point(196, 34);
			this.lblIngresPrefix.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblIngresPrefix.Name = "lblIngresPrefix";
			this.lblIngresPrefix.Size = new System.Drawing.Size(109, 17);
			this.lblIngresPrefix.TabIndex = 35;
			this.lblIngresPrefix.Text = "Owner.[Prefix]";
			//
			// lblIngresDatabase
			//
			this.lblIngresDatabase.AutoSize = true;
			this.lblIngresDatabase.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIngresDatabase.Location = new System.Drawing.Point(100, 102);
			this.lblIngresDatabase.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblIngresDatabase.Name = "lblIngresDatabase";
			this.lblIngresDatabase.Size = new System.Drawing.Size(48, 17);
			this.lblIngresDatabase.TabIndex = 25;
			this.lblIngresDatabase.Text = "label3";
			//
			// roChkIngresReadOnly
			//
			this.roChkIngresReadOnly.AutoSize = true;
			this.roChkIngresReadOnly.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.roChkIngresReadOnly.Checked = false;
			this.roChkIngresReadOnly.CheckedState = System.Windows.Forms.CheckState.Unchecked;
			this.pnlTableLayoutIngres.SetColumnSpan(this.roChkIngresReadOnly, 2);
			this.roChkIngresReadOnly.Location = new System.Drawing.Point(197, 107);
			this.roChkIngresReadOnly.Margin = new System.Windows.Forms.Padding(5);
			this.roChkIngresReadOnly.Name = "roChkIngresReadOnly";
			this.roChkIngresReadOnly.Size = new System.Drawing.Size(114, 24);
			this.roChkIngresReadOnly.TabIndex = 44;
			this.roChkIngresReadOnly.Text = "Read Only";
			//
			// lblIngresDatabaseLabel
			//
			this.lblIngresDatabaseLabel.AutoSize = true;
			this.lblIngresDatabaseLabel.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIngresDatabaseLabel.Location = new System.Drawing.Point(4, 102);
			this.lblIngresDatabaseLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblIngresDatabaseLabel.Name = "lblIngresDatabaseLabel";
			this.lblIngresDatabaseLabel.Size = new System.Drawing.Size(74, 17);
			this.lblIngresDatabaseLabel.TabIndex = 24;
			this.lblIngresDatabaseLabel.Text = "Database";
			//
			// lblIngresHostLabel
			//
			this.lblIngresHostLabel.AutoSize = true;
			this.lblIngresHostLabel.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIngresHostLabel.Location = new System.Drawing.Point(4, 34);
			this.lblIngresHostLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblIngresHostLabel.Name = "lblIngresHostLabel";
			this.lblIngresHostLabel.Size = new System.Drawing.Size(88, 17);
			this.lblIngresHostLabel.TabIndex = 22;
			this.lblIngresHostLabel.Text = "Host(:Port)";
			//
			// lblIngresHost
			//
			this.lblIngresHost.AutoSize = true;
			this.lblIngresHost.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIngresHost.Location = new System.Drawing.Point(100, 34);
			this.lblIngresHost.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblIngresHost.Name = "lblIngresHost";
			this.lblIngresHost.Size = new System.Drawing.Size(48, 17);
			this.lblIngresHost.TabIndex = 23;
			this.lblIngresHost.Text = "label3";
			//
			// cmbIngres
			//
			this.pnlTableLayoutIngres.SetColumnSpan(this.cmbIngres, 5);
			this.cmbIngres.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbIngres.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbIngres.Location = new System.Drawing.Point(4, 4);
			this.cmbIngres.Margin = new System.Windows.Forms.Padding(4);
			this.cmbIngres.MinimumSize = new System.Drawing.Size(300, 0);
			this.cmbIngres.Name = "cmbIngres";
			this.cmbIngres.Size = new System.Drawing.Size(628, 24);
			this.cmbIngres.TabIndex = 30;
			this.cmbIngres.SelectedIndexChanged += new System.EventHandler(this.cmbIngres_SelectedIndexChanged);
			//
			// flowLayoutPanel1
			//
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.Controls.Add(this.btnDeleteIngres);
			this.flowLayoutPanel1.Controls.Add(this.btnCopyToNewIngres);
			this.flowLayoutPanel1.Controls.Add(this.btnNewIngres);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 208);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(636, 36);
			this.flowLayoutPanel1.TabIndex = 0;
			//
			// btnDeleteIngres
			//
			this.btnDeleteIngres.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDeleteIngres.Location = new System.Drawing.Point(532, 4);
			this.btnDeleteIngres.Margin = new System.Windows.Forms.Padding(4);
			this.btnDeleteIngres.Name = "btnDeleteIngres";
			this.btnDeleteIngres.Size = new System.Drawing.Size(100, 28);
			this.btnDeleteIngres.TabIndex = 39;
			this.btnDeleteIngres.Text = "Delete";
			this.btnDeleteIngres.UseVisualStyleBackColor = true;
			this.btnDeleteIngres.Click += new System.EventHandler(this.btnDeleteIngres_Click);
			//
			// btnCopyToNewIngres
			//
			this.btnCopyToNewIngres.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCopyToNewIngres.Location = new System.Drawing.Point(393, 4);
			this.btnCopyToNewIngres.Margin = new System.Windows.Forms.Padding(4);
			this.btnCopyToNewIngres.Name = "btnCopyToNewIngres";
			this.btnCopyToNewIngres.Size = new System.Drawing.Size(131, 28);
			this.btnCopyToNewIngres.TabIndex = 38;
			this.btnCopyToNewIngres.Text = "New from this...";
			this.btnCopyToNewIngres.UseVisualStyleBackColor = true;
			this.btnCopyToNewIngres.Click += new System.EventHandler(this.btnCopyToNewIngres_Click);
			//
			// btnNewIngres
			//
			this.btnNewIngres.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnNewIngres.Location = new System.Drawing.Point(285, 4);
			this.btnNewIngres.Margin = new System.Windows.Forms.Padding(4);
			this.btnNewIngres.Name = "btnNewIngres";
			this.btnNewIngres.Size = new System.Drawing.Size(100, 28);
			this.btnNewIngres.TabIndex = 37;
			this.btnNewIngres.Text = "New...";
			this.btnNewIngres.UseVisualStyleBackColor = true;
			this.btnNewIngres.Click += new System.EventHandler(this.btnNewIngres_Click);
			//
			// tabSQLServer
			//
			this.tabSQLServer.AutoScroll = true;
			this.tabSQLServer.Controls.Add(this.pnlSQL);
			this.tabSQLServer.Location = new System.Drawing.Point(4, 25);
			this.tabSQLServer.Margin = new System.Windows.Forms.Padding(4);
			this.tabSQLServer.Name = "tabSQLServer";
			this.tabSQLServer.Padding = new System.Windows.Forms.Padding(4);
			this.tabSQLServer.Size = new System.Drawing.Size(592, 271);
			this.tabSQLServer.TabIndex = 1;
			this.tabSQLServer.Text = "SQL Server";
			this.tabSQLServer.UseVisualStyleBackColor = true;
			//
			// pnlSQL
			//
			this.pnlSQL.Controls.Add(this.pnlTableLayoutSQL);
			this.pnlSQL.Controls.Add(this.flowLayoutPanel2);
			this.pnlSQL.Location = new System.Drawing.Point(4, 4);
			this.pnlSQL.Name = "pnlSQL";
			this.pnlSQL.Size = new System.Drawing.Size(636, 244);
			this.pnlSQL.TabIndex = 45;
			//
			// pnlTableLayoutSQL
			//
			this.pnlTableLayoutSQL.ColumnCount = 6;
			this.pnlTableLayoutSQL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.pnlTableLayoutSQL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.pnlTableLayoutSQL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.pnlTableLayoutSQL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.pnlTableLayoutSQL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.pnlTableLayoutSQL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.pnlTableLayoutSQL.Controls.Add(this.cmbSQL, 0, 0);
			this.pnlTableLayoutSQL.Controls.Add(this.cmbPrefixSQL, 4, 1);
			this.pnlTableLayoutSQL.Controls.Add(this.label2, 0, 1);
			this.pnlTableLayoutSQL.Controls.Add(this.lblSQLHost, 1, 1);
			this.pnlTableLayoutSQL.Controls.Add(this.roChkSQLReadOnly, 3, 3);
			this.pnlTableLayoutSQL.Controls.Add(this.cmbSuffixSQL, 4, 2);
			this.pnlTableLayoutSQL.Controls.Add(this.lblSQLSuffix, 3, 2);
			this.pnlTableLayoutSQL.Controls.Add(this.label4, 0, 2);
			this.pnlTableLayoutSQL.Controls.Add(this.lblSQLDatabase, 1, 2);
			this.pnlTableLayoutSQL.Controls.Add(this.roChkSQLWindowsAuth, 0, 3);
			this.pnlTableLayoutSQL.Controls.Add(this.label3, 3, 1);
			this.pnlTableLayoutSQL.Controls.Add(this.lblSQLUserLabel, 0, 4);
			this.pnlTableLayoutSQL.Controls.Add(this.lblSQLUser, 1, 4);
			this.pnlTableLayoutSQL.Controls.Add(this.lblSQLPassword, 1, 5);
			this.pnlTableLayoutSQL.Controls.Add(this.lblSQLPasswordLabel, 0, 5);
			this.pnlTableLayoutSQL.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTableLayoutSQL.Location = new System.Drawing.Point(0, 0);
			this.pnlTableLayoutSQL.Name = "pnlTableLayoutSQL";
			this.pnlTableLayoutSQL.RowCount = 6;
			this.pnlTableLayoutSQL.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.pnlTableLayoutSQL.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.pnlTableLayoutSQL.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.pnlTableLayoutSQL.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.pnlTableLayoutSQL.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.pnlTableLayoutSQL.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.pnlTableLayoutSQL.Size = new System.Drawing.Size(636, 208);
			this.pnlTableLayoutSQL.TabIndex = 0;
			//
			// cmbSQL
			//
			this.pnlTableLayoutSQL.SetColumnSpan(this.cmbSQL, 5);
			this.cmbSQL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSQL.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbSQL.Location = new System.Drawing.Point(4, 4);
			this.cmbSQL.Margin = new System.Windows.Forms.Padding(4);
			this.cmbSQL.MinimumSize = new System.Drawing.Size(300, 0);
			this.cmbSQL.Name = "cmbSQL";
			this.cmbSQL.Size = new System.Drawing.Size(628, 24);
			this.cmbSQL.TabIndex = 12;
			this.cmbSQL.SelectedIndexChanged += new System.EventHandler(this.cmbSQL_SelectedIndexChanged);
			//
			// cmbPrefixSQL
			//
			this.cmbPrefixSQL.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbPrefixSQL.Location = new System.Drawing.Point(416, 38);
			this.cmbPrefixSQL.Margin = new System.Windows.Forms.Padding(4);
			this.cmbPrefixSQL.MinimumSize = new System.Drawing.Size(150, 0);
			this.cmbPrefixSQL.Name = "cmbPrefixSQL";
			this.cmbPrefixSQL.Size = new System.Drawing.Size(200, 24);
			this.cmbPrefixSQL.TabIndex = 22;
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(4, 34);
			this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 17);
			this.label2.TabIndex = 13;
			this.label2.Text = "Host";
			//
			// lblSQLHost
			//
			this.lblSQLHost.AutoSize = true;
			this.lblSQLHost.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSQLHost.Location = new System.Drawing.Point(87, 34);
			this.lblSQLHost.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblSQLHost.Name = "lblSQLHost";
			this.lblSQLHost.Size = new System.Drawing.Size(48, 17);
			this.lblSQLHost.TabIndex = 14;
			this.lblSQLHost.Text = "label3";
			//
			// roChkSQLReadOnly
			//
			this.roChkSQLReadOnly.AutoSize = true;
			this.roChkSQLReadOnly.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.roChkSQLReadOnly.Checked = false;
			this.roChkSQLReadOnly.CheckedState = System.Windows.Forms.CheckState.Unchecked;
			this.pnlTableLayoutSQL.SetColumnSpan(this.roChkSQLReadOnly, 2);
			this.roChkSQLReadOnly.Location = new System.Drawing.Point(300, 107);
			this.roChkSQLReadOnly.Margin = new System.Windows.Forms.Padding(5);
			this.roChkSQLReadOnly.Name = "roChkSQLReadOnly";
			this.roChkSQLReadOnly.Size = new System.Drawing.Size(114, 24);
			this.roChkSQLReadOnly.TabIndex = 43;
			this.roChkSQLReadOnly.Text = "Read Only";
			//
			// cmbSuffixSQL
			//
			this.cmbSuffixSQL.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbSuffixSQL.Location = new System.Drawing.Point(416, 72);
			this.cmbSuffixSQL.Margin = new System.Windows.Forms.Padding(4);
			this.cmbSuffixSQL.MinimumSize = new System.Drawing.Size(150, 0);
			this.cmbSuffixSQL.Name = "cmbSuffixSQL";
			this.cmbSuffixSQL.Size = new System.Drawing.Size(200, 24);
			this.cmbSuffixSQL.TabIndex = 23;
			//
			// lblSQLSuffix
			//
			this.lblSQLSuffix.AutoSize = true;
			this.lblSQLSuffix.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSQLSuffix.Location = new System.Drawing.Point(299, 68);
			this.lblSQLSuffix.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblSQLSuffix.Name = "lblSQLSuffix";
			this.lblSQLSuffix.Size = new System.Drawing.Size(49, 17);
			this.lblSQLSuffix.TabIndex = 25;
			this.lblSQLSuffix.Text = "Suffix";
			//
			// label4
			//
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(4, 68);
			this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(74, 17);
			this.label4.TabIndex = 15;
			this.label4.Text = "Database";
			//
			// lblSQLDatabase
			//
			this.lblSQLDatabase.AutoSize = true;
			this.lblSQLDatabase.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSQLDatabase.Location = new System.Drawing.Point(87, 68);
			this.lblSQLDatabase.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblSQLDatabase.Name = "lblSQLDatabase";
			this.lblSQLDatabase.Size = new System.Drawing.Size(48, 17);
			this.lblSQLDatabase.TabIndex = 16;
			this.lblSQLDatabase.Text = "label3";
			//
			// roChkSQLWindowsAuth
			//
			this.roChkSQLWindowsAuth.AutoSize = true;
			this.roChkSQLWindowsAuth.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.roChkSQLWindowsAuth.Checked = false;
			this.roChkSQLWindowsAuth.CheckedState = System.Windows.Forms.CheckState.Unchecked;
			this.pnlTableLayoutSQL.SetColumnSpan(this.roChkSQLWindowsAuth, 2);
			this.roChkSQLWindowsAuth.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.roChkSQLWindowsAuth.Location = new System.Drawing.Point(5, 107);
			this.roChkSQLWindowsAuth.Margin = new System.Windows.Forms.Padding(5);
			this.roChkSQLWindowsAuth.Name = "roChkSQLWindowsAuth";
			this.roChkSQLWindowsAuth.Size = new System.Drawing.Size(245, 24);
			this.roChkSQLWindowsAuth.TabIndex = 44;
			this.roChkSQLWindowsAuth.Text = "Use Windows Authentication";
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(299, 34);
			this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(109, 17);
			this.label3.TabIndex = 24;
			this.label3.Text = "Owner.[Prefix]";
			//
			// lblSQLUserLabel
			//
			this.lblSQLUserLabel.AutoSize = true;
			this.lblSQLUserLabel.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSQLUserLabel.Location = new System.Drawing.Point(4, 136);
			this.lblSQLUserLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblSQLUserLabel.Name = "lblSQLUserLabel";
			this.lblSQLUserLabel.Size = new System.Drawing.Size(61, 17);
			this.lblSQLUserLabel.TabIndex = 18;
			this.lblSQLUserLabel.Text = "User ID";
			//
			// lblSQLUser
			//
			this.lblSQLUser.AutoSize = true;
			this.lblSQLUser.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSQLUser.Location = new System.Drawing.Point(87, 136);
			this.lblSQLUser.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblSQLUser.Name = "lblSQLUser";
			this.lblSQLUser.Size = new System.Drawing.Size(48, 17);
			this.lblSQLUser.TabIndex = 19;
			this.lblSQLUser.Text = "label3";
			//
			// lblSQLPassword
			//
			this.lblSQLPassword.AutoSize = true;
			this.lblSQLPassword.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSQLPassword.Location = new System.Drawing.Point(87, 170);
			this.lblSQLPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblSQLPassword.Name = "lblSQLPassword";
			this.lblSQLPassword.Size = new System.Drawing.Size(48, 17);
			this.lblSQLPassword.TabIndex = 21;
			this.lblSQLPassword.Text = "label5";
			//
			// lblSQLPasswordLabel
			//
			this.lblSQLPasswordLabel.AutoSize = true;
			this.lblSQLPasswordLabel.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSQLPasswordLabel.Location = new System.Drawing.Point(4, 170);
			this.lblSQLPasswordLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblSQLPasswordLabel.Name = "lblSQLPasswordLabel";
			this.lblSQLPasswordLabel.Size = new System.Drawing.Size(75, 17);
			this.lblSQLPasswordLabel.TabIndex = 20;
			this.lblSQLPasswordLabel.Text = "Password";
			//
			// flowLayoutPanel2
			//
			this.flowLayoutPanel2.AutoSize = true;
			this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel2.Controls.Add(this.btnDeleteSQL);
			this.flowLayoutPanel2.Controls.Add(this.btnCopyToNewSQL);
			this.flowLayoutPanel2.Controls.Add(this.btnNewSQL);
			this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 208);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(636, 36);
			this.flowLayoutPanel2.TabIndex = 1;
			//
			// btnDeleteSQL
			//
			this.btnDeleteSQL.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDeleteSQL.Location = new System.Drawing.Point(532, 4);
			this.btnDeleteSQL.Margin = new System.Windows.Forms.Padding(4);
			this.btnDeleteSQL.Name = "btnDeleteSQL";
			this.btnDeleteSQL.Size = new System.Drawing.Size(100, 28);
			this.btnDeleteSQL.TabIndex = 42;
			this.btnDeleteSQL.Text = "Delete";
			this.btnDeleteSQL.UseVisualStyleBackColor = true;
			this.btnDeleteSQL.Click += new System.EventHandler(this.btnDeleteSQL_Click);
			//
			// btnCopyToNewSQL
			//
			this.btnCopyToNewSQL.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCopyToNewSQL.Location = new System.Drawing.Point(393, 4);
			this.btnCopyToNewSQL.Margin = new System.Windows.Forms.Padding(4);
			this.btnCopyToNewSQL.Name = "btnCopyToNewSQL";
			this.btnCopyToNewSQL.Size = new System.Drawing.Size(131, 28);
			this.btnCopyToNewSQL.TabIndex = 41;
			this.btnCopyToNewSQL.Text = "New from this...";
			this.btnCopyToNewSQL.UseVisualStyleBackColor = true;
			this.btnCopyToNewSQL.Click += new System.EventHandler(this.btnCopyToNewSQL_Click);
			//
			// btnNewSQL
			//
			this.btnNewSQL.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnNewSQL.Location = new System.Drawing.Point(285, 4);
			this.btnNewSQL.Margin = new System.Windows.Forms.Padding(4);
			this.btnNewSQL.Name = "btnNewSQL";
			this.btnNewSQL.Size = new System.Drawing.Size(100, 28);
			this.btnNewSQL.TabIndex = 40;
			this.btnNewSQL.Text = "New...";
			this.btnNewSQL.UseVisualStyleBackColor = true;
			this.btnNewSQL.Click += new System.EventHandler(this.btnNewSQL_Click);
			//
			// tabMDB
			//
			this.tabMDB.Controls.Add(this.tableLayoutPanel1);
			this.tabMDB.Location = new System.Drawing.Point(4, 25);
			this.tabMDB.Margin = new System.Windows.Forms.Padding(4);
			this.tabMDB.Name = "tabMDB";
			this.tabMDB.Padding = new System.Windows.Forms.Padding(4);
			this.tabMDB.Size = new System.Drawing.Size(592, 271);
			this.tabMDB.TabIndex = 0;
			this.tabMDB.Text = "MDB";
			this.tabMDB.UseVisualStyleBackColor = true;
			//
			// tableLayoutPanel1
			//
			this.tableLayoutPanel1.ColumnCount = 6;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 340F));
			this.tableLayoutPanel1.Controls.Add(this.cmbSuffixMDB, 4, 2);
			this.tableLayoutPanel1.Controls.Add(this.cmbDB, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblMDBPrefix, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.cmbPrefixMDB, 4, 1);
			this.tableLayoutPanel1.Controls.Add(this.btnFileBrowse, 5, 0);
			this.tableLayoutPanel1.Controls.Add(this.roChkMDBReadOnly, 3, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblMDBSuffix, 3, 2);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 4);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 6;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(584, 263);
			this.tableLayoutPanel1.TabIndex = 45;
			//
			// cmbSuffixMDB
			//
			this.cmbSuffixMDB.Location = new System.Drawing.Point(181, 72);
			this.cmbSuffixMDB.Margin = new System.Windows.Forms.Padding(4);
			this.cmbSuffixMDB.MinimumSize = new System.Drawing.Size(150, 0);
			this.cmbSuffixMDB.Name = "cmbSuffixMDB";
			this.cmbSuffixMDB.Size = new System.Drawing.Size(200, 24);
			this.cmbSuffixMDB.TabIndex = 27;
			//
			// cmbDB
			//
			this.tableLayoutPanel1.SetColumnSpan(this.cmbDB, 5);
			this.cmbDB.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbDB.Location = new System.Drawing.Point(4, 4);
			this.cmbDB.Margin = new System.Windows.Forms.Padding(4);
			this.cmbDB.MinimumSize = new System.Drawing.Size(300, 0);
			this.cmbDB.Name = "cmbDB";
			this.cmbDB.Size = new System.Drawing.Size(580, 24);
			this.cmbDB.TabIndex = 11;
			this.cmbDB.SelectedIndexChanged += new System.EventHandler(this.cmbDB_SelectedIndexChanged);
			//
			// lblMDBPrefix
			//
			this.lblMDBPrefix.AutoSize = true;
			this.lblMDBPrefix.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMDBPrefix.Location = new System.Drawing.Point(124, 34);
			this.lblMDBPrefix.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblMDBPrefix.Name = "lblMDBPrefix";
			this.lblMDBPrefix.Size = new System.Drawing.Size(47, 17);
			this.lblMDBPrefix.TabIndex = 28;
			this.lblMDBPrefix.Text = "Prefix";
			//
			// cmbPrefixMDB
			//
			this.cmbPrefixMDB.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbPrefixMDB.Location = new System.Drawing.Point(181, 38);
			this.cmbPrefixMDB.Margin = new System.Windows.Forms.Padding(4);
			this.cmbPrefixMDB.MinimumSize = new System.Drawing.Size(150, 0);
			this.cmbPrefixMDB.Name = "cmbPrefixMDB";
			this.cmbPrefixMDB.Size = new System.Drawing.Size(200, 24);
			this.cmbPrefixMDB.TabIndex = 26;
			//
			// btnFileBrowse
			//
			this.btnFileBrowse.Image = (System.Drawing.Image)(resources.GetObject("btnFileBrowse.Image"));
			this.btnFileBrowse.Location = new System.Drawing.Point(592, 4);
			this.btnFileBrowse.Margin = new System.Windows.Forms.Padding(4);
			this.btnFileBrowse.Name = "btnFileBrowse";
			this.btnFileBrowse.Size = new System.Drawing.Size(40, 26);
			this.btnFileBrowse.TabIndex = 13;
			this.btnFileBrowse.UseVisualStyleBackColor = true;
			this.btnFileBrowse.Click += new System.EventHandler(this.btnFileBrowse_Click);
			//
			// roChkMDBReadOnly
			//
			this.roChkMDBReadOnly.AutoSize = true;
			this.roChkMDBReadOnly.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.roChkMDBReadOnly.Checked = false;
			this.roChkMDBReadOnly.CheckedState = System.Windows.Forms.CheckState.Unchecked;
			this.tableLayoutPanel1.SetColumnSpan(this.roChkMDBReadOnly, 2);
			this.roChkMDBReadOnly.Location = new System.Drawing.Point(125, 107);
			this.roChkMDBReadOnly.Margin = new System.Windows.Forms.Padding(5);
			this.roChkMDBReadOnly.Name = "roChkMDBReadOnly";
			this.roChkMDBReadOnly.Size = new System.Drawing.Size(114, 24);
			this.roChkMDBReadOnly.TabIndex = 44;
			this.roChkMDBReadOnly.Text = "Read Only";
			//
			// lblMDBSuffix
			//
			this.lblMDBSuffix.AutoSize = true;
			this.lblMDBSuffix.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMDBSuffix.Location = new System.Drawing.Point(124, 68);
			this.lblMDBSuffix.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblMDBSuffix.Name = "lblMDBSuffix";
			this.lblMDBSuffix.Size = new System.Drawing.Size(49, 17);
			this.lblMDBSuffix.TabIndex = 29;
			this.lblMDBSuffix.Text = "Suffix";
			//
			// tabControl1
			//
			this.tabControl1.Controls.Add(this.tabMDB);
			this.tabControl1.Controls.Add(this.tabSQLServer);
			this.tabControl1.Controls.Add(this.tabIngres);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
			this.tabControl1.MinimumSize = new System.Drawing.Size(300, 300);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(600, 300);
			this.tabControl1.TabIndex = 0;
			//
			// DBMSChooser
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tabControl1);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MinimumSize = new System.Drawing.Size(600, 300);
			this.Name = "DBMSChooser";
			this.Size = new System.Drawing.Size(600, 300);
			this.Load += new System.EventHandler(this.DBMSChooser_Load);
			this.tabIngres.ResumeLayout(false);
			this.pnlIngres.ResumeLayout(false);
			this.pnlIngres.PerformLayout();
			this.pnlTableLayoutIngres.ResumeLayout(false);
			this.pnlTableLayoutIngres.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.tabSQLServer.ResumeLayout(false);
			this.pnlSQL.ResumeLayout(false);
			this.pnlSQL.PerformLayout();
			this.pnlTableLayoutSQL.ResumeLayout(false);
			this.pnlTableLayoutSQL.PerformLayout();
			this.flowLayoutPanel2.ResumeLayout(false);
			this.tabMDB.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
	}
}
