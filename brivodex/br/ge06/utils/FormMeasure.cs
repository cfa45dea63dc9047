using System;
using System.Drawing;
using System.Windows.Forms;

namespace brivodex.br.ge06.utils
{
	/// <summary>
	/// Dialog of the map's measuring mode (ContextMenuGIS): shows the two points picked on the map,
	/// in degrees in the current coordinate format, with the great-circle distance between them and
	/// the bearings A to B and B to A.
	/// </summary>
	public class FormMeasure : Form
	{
		private Label lblPointA;
		private Label lblPointB;
		private Label lblDistance;
		private Label lblBearingAB;
		private Label lblBearingBA;
		private Button btnOK;

		public FormMeasure(double _longA, double _latA, double _longB, double _latB, DistanceAndBearing _db)
		{
			InitializeComponent();

			CoordinateFormatter cf = CoordinateFormatterFactory.GetFormatter();
			// Distance in km and bearings in degrees with two decimals, as the measuring tooltip shows them.
			lblPointA.Text = "Point A:  " + cf.FormatCoordinate(_longA, true) + "  " + cf.FormatCoordinate(_latA, false);
			lblPointB.Text = "Point B:  " + cf.FormatCoordinate(_longB, true) + "  " + cf.FormatCoordinate(_latB, false);
			lblDistance.Text = "Distance:  " + _db.dist.ToString("f2") + " km";
			lblBearingAB.Text = "Bearing A -> B:  " + _db.bearingAB.ToString("f2") + "°";
			lblBearingBA.Text = "Bearing B -> A:  " + _db.bearingBA.ToString("f2") + "°";
		}

		private void InitializeComponent()
		{
			this.lblPointA = new Label();
			this.lblPointB = new Label();
			this.lblDistance = new Label();
			this.lblBearingAB = new Label();
			this.lblBearingBA = new Label();
			this.btnOK = new Button();
			this.SuspendLayout();

			Label[] labels = new Label[] { lblPointA, lblPointB, lblDistance, lblBearingAB, lblBearingBA };
			for (int i = 0; i < labels.Length; i++)
			{
				labels[i].AutoSize = false;
				labels[i].Location = new Point(12, 12 + i * 24);
				labels[i].Size = new Size(330, 20);
				this.Controls.Add(labels[i]);
			}

			this.btnOK.Text = "OK";
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(267, 12 + labels.Length * 24 + 4);
			this.btnOK.Size = new Size(75, 23);
			this.Controls.Add(this.btnOK);

			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnOK;
			this.ClientSize = new Size(354, this.btnOK.Bottom + 12);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Measure";
			this.ResumeLayout(false);
		}
	}
}
