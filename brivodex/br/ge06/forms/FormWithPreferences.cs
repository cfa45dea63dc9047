using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace brivodex.br.ge06.forms
{
    /// <summary>
    /// Base form that, on closing, saves preferences from every PreferenceSaver control and then
    /// removes all data bindings in its control tree.
    /// </summary>
    public class FormWithPreferences : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;

        public FormWithPreferences()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();

                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "FormWithPreferences";
            this.Text = "FormWithPreferences";
            this.Shown += new System.EventHandler(this.FormWithPreferences_Shown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormWithPreferences_Closing);

            this.ResumeLayout(false);
        }
        #endregion

        private void FormWithPreferences_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Preferences are saved before bindings are cleared, so saver controls still see their
            // bound values.
            SavePreferences(this);

            ClearBindings(this);
        }

        /// <summary>
        /// Recursively save all preferences from components that implements the PreferenceSaver interface
        /// </summary>
        private void SavePreferences(Control c)
        {
            // Children save first, so a control that implements PreferenceSaver runs after all of
            // its descendants.
            foreach (Control child in c.Controls)
                SavePreferences(child);
            if (c is brivodex.br.ge06.control.PreferenceSaver)
                ((brivodex.br.ge06.control.PreferenceSaver)c).SavePreferences();
        }

        /// <summary>
        /// remove all data bindings in this control and its children's hierarchy
        /// and refresh the type descriptors of their data sources
        /// </summary>
        protected void ClearBindings(Control c)
        {
            // Snapshot the bindings before clearing, since the collection is emptied next and the
            // data sources are still needed for the refresh.
            Binding[] bs = new Binding[c.DataBindings.Count];
            c.DataBindings.CopyTo(bs, 0);
            c.DataBindings.Clear();
            foreach (Binding b in bs)
                System.ComponentModel.TypeDescriptor.Refresh(b.DataSource);
            // Children are cleared after the parent, so the whole hierarchy below the form loses
            // its bindings.
            foreach (Control child in c.Controls)
                ClearBindings(child);
        }

        private void FormWithPreferences_Shown(object sender, System.EventArgs e)
        {
            // Resets the wait cursor once the form is first shown.
            Cursor.Current = Cursors.Default;
        }
    }

}
