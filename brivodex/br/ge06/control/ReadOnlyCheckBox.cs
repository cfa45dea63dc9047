using System;
using System.Drawing;
using System.Windows.Forms;

namespace brivodex.br.ge06.control
{
	/// <summary>
	/// A check box that only shows a value: the code sets Checked or CheckedState (including
	/// Indeterminate), a click by the user changes nothing. It is a UserControl around a CheckBox,
	/// so AutoSize/AutoSizeMode size it to its text.
	/// </summary>
	public class ReadOnlyCheckBox : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.CheckBox chk;

		public ReadOnlyCheckBox()
		{
			this.chk = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// AutoCheck off: a click does not toggle the box, only the code does.
			this.chk.AutoCheck = false;
			this.chk.AutoSize = true;
			this.chk.Location = new System.Drawing.Point(0, 0);
			this.chk.Margin = new System.Windows.Forms.Padding(0);
			this.chk.Name = "chk";
			this.chk.TabStop = false;
			this.Controls.Add(this.chk);
			this.Name = "ReadOnlyCheckBox";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// The value shown; setting it also sets CheckedState to Checked or Unchecked.
		/// </summary>
		public bool Checked
		{
			get
			{
				return this.chk.Checked;
			}
			set
			{
				this.chk.Checked = value;
			}
		}

		/// <summary>
		/// The three-state value shown; Indeterminate marks a value that is not known.
		/// </summary>
		public CheckState CheckedState
		{
			get
			{
				return this.chk.CheckState;
			}
			set
			{
				this.chk.CheckState = value;
			}
		}

		/// <summary>
		/// The caption beside the box.
		/// </summary>
		public override string Text
		{
			get
			{
				return this.chk.Text;
			}
			set
			{
				base.Text = value;
				this.chk.Text = value;
			}
		}
	}
}
