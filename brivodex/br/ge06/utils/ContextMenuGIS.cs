/*
 * Connects a TatukGIS viewer on a WinForms form to zoom, pan and measuring radio buttons, a reset
 * button, an optional save button, an optional coordinate checkbox and a shared ContextMenu. Both
 * constructors hand everything to Init, which hooks the event handlers and creates the reusable
 * mode menu items. BuildContextMenu clears the menu and adds the mode items, and the Append and
 * Add methods then add owner-drawn monospace entries. Each entry's display text maps to a
 * ContextMenuData in menuHash, so its Identify and Show details sub-items can find their shape
 * through the parent's text. In Select mode, two left clicks measure: the first stores point A and
 * a temporary polygon follows the mouse, and the second shows distance and bearings in
 * FormMeasure.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using RunTimeSettings;
using TatukGIS.NDK;
using MSAccessLib;

namespace brivodex.br.ge06.utils
{
	public class ContextMenuGIS
	{
		#region private fields
		/// <summary>
		/// Preference key under which Save stores the folder of the last saved image; it is read
		/// back to open the next dialog there.
		/// </summary>
		private const string CONTEXT_MENU_GIS_SAVE_DIR = "CONTEXT_MENU_GIS_SAVE_DIR.txt";

		private const string CONTEXT_MENU_GIS_SAVE_PARAM = "CONTEXT_MENU_GIS_SAVE_PARAM.txt";
        /// <summary>
        /// Menu text that IsPlaceholder compares a menu item against.
        /// </summary>
        private const string PLACEHOLDER = "dummy";

		private RunTimeSettings.DB db;
		/// <summary>
		/// Brush and monospace font for every owner-drawn item, so the padded columns of the
		/// formatted labels line up.
		/// </summary>
		private Brush myBrush = Brushes.Black;
        private Font myFont = new Font(FontFamily.GenericMonospace, 11, FontStyle.Regular, GraphicsUnit.Pixel);

		//The longest name will help us to size the contextMenu properly
		private string myLongestTextMain = null;
        /// <summary>
        /// Maps a parent menu item's text to the longest text among its owner-drawn sub-items;
        /// mnuSub_MeasureItem reads it.
        /// </summary>
        private Hashtable myLongestTextSubHash = new Hashtable();

		private IGE06DisplayFormsLauncher launcher;
		/// <summary>
		/// Temporary layer and polygon for the measuring line, created on the first left click in
		/// Select mode and removed by ResetMeasure.
		/// </summary>
		private TGIS_LayerVector llMeasure;
		public TGIS_Shape shpMeasure;
	        private TGIS_ViewerWnd GIS1;
		/// <summary>
		/// Pixel position of the last click, set only through the X and Y properties; used as the
		/// zoom centre and to tell a click from a drag in GIS1_OnMouseUp.
		/// </summary>
		private int m_x;
		private int m_y;
		private Form frm;
		/// <summary>
		/// Display text of each identify entry mapped to its ContextMenuData; entries with
		/// identical text share one key, so the last one added wins.
		/// </summary>
		private Hashtable menuHash = new Hashtable();
		private DataProviders m_myDataProviders;
		private MenuItem mnuReset;
		private MenuItem mnuZoom;
		private MenuItem mnuZoomOut;
		private MenuItem mnuZoomIn;
		private MenuItem mnuPan;
		private MenuItem mnuMeasure;
		private RadioButton btnZoom;
		private RadioButton btnPan;
		private RadioButton btnMeasure;
		private Button btnReset;
    	private Button btnSave;
        /// <summary>
        /// Extent that Reset zoom restores.
        /// </summary>
        private TGIS_Extent m_extent;
        private string mnuFlashText = "Identify area";
		private string mnuIdentifyDetailsText = "Show input data details";
        /// <summary>
        /// Spacing in km between the intermediate points drawn along the measuring line.
        /// </summary>
        private double RESOLUTION_KM = 2;
		private ContextMenu contextMenu1;
		private CheckBox chkCoord;
        private ToolTip toolTip1;
        /// <summary>
        /// When true, a short click zooms in through GIS1_OnMouseUp, and the Zoom In menu item is
        /// left out.
        /// </summary>
        private bool isZoomOnClick;
		/// <summary>
		/// Set from outside through WasLastClickRight; while true, the next mouse down, mouse up or
		/// entry click clears the measurement first.
		/// </summary>
		private bool lastClickWasRight = false;
        /// <summary>
        /// True after a wheel zoom, Zoom In or a click zoom; false after Zoom Out or a drag.
        /// </summary>
        public bool isLastZoomInOnClick = false;
        /// <summary>
        /// True while the next measuring click sets point A, and false while it waits for point B.
        /// </summary>
        private bool isPointA = true;
        /// <summary>
        /// Map coordinates of the measuring points, X as longitude and Y as latitude, in degrees;
        /// they are converted to radians before the distance calls.
        /// </summary>
        private double longA, longB, latA, latB;
		#endregion

		/// <summary>
		/// For forms without measure and save buttons: passes null for both, so Init skips their
		/// handlers and the Measuring menu item.
		/// </summary>
		public ContextMenuGIS (Form _frm, TGIS_ViewerWnd _GIS1, IGE06DisplayFormsLauncher _launcher, DataProviders _myDataProviders, RadioButton _btnZoom, RadioButton _btnPan, Button _btnReset, ContextMenu _contextMenu1, CheckBox _chkCoord, ToolTip _toolTip1, TGIS_Extent _extent, bool _isZoomOnClick, RunTimeSettings.DB _db)
		{
            Init(_frm, _GIS1, _launcher, _myDataProviders, _btnZoom, _btnPan, _btnReset, _contextMenu1, _chkCoord, _toolTip1, _extent, _isZoomOnClick, _db, null, null);
        }
        public ContextMenuGIS(Form _frm, TGIS_ViewerWnd _GIS1, IGE06DisplayFormsLauncher _launcher, DataProviders _myDataProviders, RadioButton _btnZoom, RadioButton _btnPan, Button _btnReset, ContextMenu _contextMenu1, CheckBox _chkCoord, ToolTip _toolTip1, TGIS_Extent _extent, bool _isZoomOnClick, RunTimeSettings.DB _db, RadioButton _btnMeasure, Button _btnSave)
        {
            Init(_frm, _GIS1, _launcher, _myDataProviders, _btnZoom, _btnPan, _btnReset, _contextMenu1, _chkCoord, _toolTip1, _extent, _isZoomOnClick, _db, _btnMeasure, _btnSave);
        }

		/// <summary>
		/// Stores the controls and subscribes the handlers. chkCoord, btnSave and btnMeasure may be
		/// null, but btnZoom, btnPan, btnReset and toolTip1 are used without checks, so they must
		/// be set. The mode menu items are created once here and reused by every BuildContextMenu.
		/// </summary>
		private void Init (Form _frm, TGIS_ViewerWnd _GIS1, IGE06DisplayFormsLauncher _launcher, DataProviders _myDataProviders, RadioButton _btnZoom, RadioButton _btnPan, Button _btnReset, ContextMenu _contextMenu1, CheckBox _chkCoord, ToolTip _toolTip1, TGIS_Extent _extent, bool _isZoomOnClick, RunTimeSettings.DB _db, RadioButton _btnMeasure, Button _btnSave)
		{
			this.frm = _frm;
			this.GIS1 = _GIS1;
			this.launcher = _launcher;
			this.m_myDataProviders = _myDataProviders;
			this.m_extent = _extent;
			this.btnPan = _btnPan;
			this.btnZoom = _btnZoom;
			this.btnReset = _btnReset;
			this.btnSave = _btnSave;
			this.btnMeasure = _btnMeasure;
			this.contextMenu1 = _contextMenu1;
			this.chkCoord = _chkCoord;
			this.toolTip1 = _toolTip1;
			this.isZoomOnClick = _isZoomOnClick;
			this.db = _db;

            // Starts with default cursors; chkCoord_CheckedChanged later switches to the cross
            // cursor.
            UtilitiesGIS.ResetAllCursors(this.GIS1);

            if (this.chkCoord != null) { 
                toolTip1.SetToolTip(chkCoord, "Show coordinates");
                this.chkCoord.CheckedChanged += new System.EventHandler(this.chkCoord_CheckedChanged);
            }
            toolTip1.SetToolTip(btnZoom, "Zoom in/Zoom out");
            toolTip1.SetToolTip(btnPan, "Pan");
            toolTip1.SetToolTip(btnReset, "Reset zoom");

            this.btnPan.CheckedChanged += new System.EventHandler(this.btnPan_CheckedChanged);
			this.btnZoom.CheckedChanged += new System.EventHandler(this.btnZoom_CheckedChanged);
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            if (this.btnSave != null)
            {
                this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            }
            // The wheel is always hooked. Mouse up is hooked only for zoom on click, mouse move
            // only when chkCoord exists (it also draws the measuring line), and mouse down only
            // when measuring is available.
            this.GIS1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.GIS1_OnMouseWheel);
            if (isZoomOnClick)
			{
				this.GIS1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GIS1_OnMouseUp);
			}
            if (this.chkCoord != null) {
                this.GIS1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GIS1_OnMouseMove);
            }
            if (this.btnMeasure != null)
            {
                this.GIS1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GIS1_OnMouseDown);
                this.btnMeasure.CheckedChanged += new System.EventHandler(this.btnMeasure_CheckedChanged);
            }
            this.mnuReset = new MenuItem();
            this.mnuReset.Text = "Reset zoom";
            // Reset zoom from the menu runs the same handler as the button.
            this.mnuReset.Click += new System.EventHandler(this.btnReset_Click);

            this.mnuZoom = new MenuItem();
            this.mnuZoom.Text = "Zoom mode";
            this.mnuZoom.Click += new System.EventHandler(this.mnuZoom_Click);

            this.mnuZoomOut = new MenuItem();
            this.mnuZoomOut.Text = "Zoom Out";
            this.mnuZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);

            this.mnuZoomIn = new MenuItem();
            this.mnuZoomIn.Text = "Zoom In";
            this.mnuZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);

            this.mnuPan = new MenuItem();
            this.mnuPan.Text = "Pan mode";
            this.mnuPan.Click += new System.EventHandler(this.mnuPan_Click);
            this.mnuMeasure = new MenuItem();
            this.mnuMeasure.Text = "Measuring mode";
            this.mnuMeasure.Click += new System.EventHandler(this.mnuMeasure_Click);
        }

        #region menus
        /// <summary>
        /// Sub-items are drawn the same way as main entries; only their sizing differs.
        /// </summary>
        private void mnuSub_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            mnuIdentify_DrawItem(sender, e);
        }
        private void mnuIdentify_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            string display = ((System.Windows.Forms.MenuItem)sender).Text;
            // Paints only the text at the item's top-left corner; no background or selection state
            // is drawn.
            e.Graphics.DrawString(display, myFont, myBrush, e.Bounds.X, e.Bounds.Y);
        }

        /// <summary>
        /// Every main-level owner-drawn item gets the same size, taken from the longest text added
        /// since the last BuildContextMenu, so the columns of all rows align. Example: a measured
        /// size of 600.3 by 13.6 gives height Round(15.6) = 16 and width Round(610.3) = 610.
        /// </summary>
        private void mnuIdentify_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
        {
            //The width and height of the item text reflect the size of the
            //longest text + some padding.
            SizeF size = e.Graphics.MeasureString(myLongestTextMain, myFont);
            e.ItemHeight = (int)Math.Ceiling(Math.Round(size.Height + 2.0));
            e.ItemWidth = (int)Math.Ceiling(Math.Round(size.Width + 10.0));
        }
        private void mnuSub_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
        {
            // Sub-items are sized from the longest sibling text, found through the parent's text,
            // so parents with equal text share one width.
            MenuItem mnuMain = (MenuItem)((MenuItem)sender).Parent;
            string myLongestTextSub = (string)myLongestTextSubHash[mnuMain.Text];

            SizeF size = e.Graphics.MeasureString(myLongestTextSub, myFont);
            e.ItemHeight = (int)Math.Ceiling(Math.Round(size.Height + 2.0));
            e.ItemWidth = (int)Math.Ceiling(Math.Round(size.Width + 10.0));
        }
        /// <summary>
        /// Returns to the point A state and removes the measuring layer by name. Errors from Delete
        /// or Update are ignored, so it can be called whether or not a measurement exists.
        /// </summary>
        private void ResetMeasure()
        {
            isPointA = true;
            shpMeasure = null;
            if (llMeasure != null)
            {
                try
                {
                    GIS1.Delete(llMeasure.Name);
                    GIS1.Update();
                }
                catch
                {
                }
            }
            llMeasure = null;
        }
        /// <summary>
        /// Identify sub-item: finds the entry's ContextMenuData through the parent text and flashes
        /// the matching shape.
        /// </summary>
        private void mnuFlash_Click(object sender, System.EventArgs e)
		{
			if (lastClickWasRight)
			{
				ResetMeasure();
				lastClickWasRight = false;
			}
	
			// GetData returns null for an unknown parent text, and then nothing is flashed.
			ContextMenuData data = this.GetData(sender);
			if (data != null)
			{
				UtilitiesGIS.FlashShapeFromUid(GIS1, data.layer, data.shapeUid);
			}
		}

		private void mnuIdentifyDetails_Click(object sender, System.EventArgs e)
		{
			if (lastClickWasRight)
			{
				ResetMeasure();
				lastClickWasRight = false;
			}

			// Flashes the shape, then opens the details form matching the entry type; only Digital
			// passes the notice type.
			ContextMenuData data = this.GetData(sender);
			if (data != null)
			{
				UtilitiesGIS.FlashShapeFromUid(GIS1, data.layer, data.shapeUid);
				switch (data.type)
				{
				case ContextMenuData.Type.Digital:
					this.ShowDetails(data.terrakey, data.notice_type);
					break;
				case ContextMenuData.Type.Analog:
					this.ShowDetails(data.terrakey);
					break;
				case ContextMenuData.Type.OS:
					this.ShowDetailsOS(data.terrakey);
					break;
				}
			}
		}
		private void mnuDoNothing_Click(object sender, System.EventArgs e)
		{
            ResetMeasure();
			lastClickWasRight=false;
		}

		/// <summary>
		/// The key is the text of the sender's parent, so this works only for the Identify and Show
		/// details sub-items built in AddMenuEntry. Returns null for a non-MenuItem sender or an
		/// unknown key.
		/// </summary>
		private ContextMenuData GetData(object mnu)
		{
			if ((mnu == null) || ((mnu is MenuItem) == false))
				return null;

			MenuItem parent = (MenuItem)((MenuItem)mnu).Parent;
			string key = parent.Text;
			object data = this.menuHash[key];
			if (data != null)
				return (ContextMenuData)data;
			return null;
		}

		#region Properties
		public TGIS_Extent Extent
		{
			get { return m_extent; }
			set { m_extent = value; }
		}
		#endregion
		#region show Details
		/// <summary>
		/// Wraps the single terrakey and notice type in a one-element list; the assignment flag
		/// comes from the notice type, and the form opens at this form's size and position.
		/// </summary>
		private void ShowDetails(int terrakey, string notice_type)
		{
			bool isAssignment = ReqUtil.IsAssignment(notice_type);
			ArrayList noticeList = new ArrayList(1);
            TerRaKeyAndNoticeType terraAndNotice = new TerRaKeyAndNoticeType();
            terraAndNotice.terrakey = terrakey;
            terraAndNotice.noticeType = notice_type;
            noticeList.Add(terraAndNotice);
			this.launcher.ShowFormDetailsDigital(this.m_myDataProviders, terrakey, noticeList, frm.Width, frm.Height, isAssignment, frm.Left, frm.Top);
		}

		private void ShowDetails(int terrakey)
		{
			this.launcher.ShowFormDetailsAnalog(this.m_myDataProviders, terrakey, null, frm.Width, frm.Height, frm.Left, frm.Top);
		}

		private void ShowDetailsOS(int terrakey)
		{
			// OS details receive this form's size but not its position.
			this.launcher.ShowFormDetailsOS(this.m_myDataProviders, terrakey, frm.Width, frm.Height);
		}
		#endregion
		#endregion

		/// <summary>
		/// Clears the main width tracking, the sub-item widths, menuHash and all menu items, then
		/// reloads the localized texts and adds only the mode items that do not match the current
		/// mode. Example: in Drag mode with zoom on click and a measure button, the menu holds Zoom
		/// Out, Zoom mode, Measuring mode and Reset zoom. Call it before any Append or Add method,
		/// since it removes their items.
		/// </summary>
		public void BuildContextMenu(bool addSeparator)
        {
            this.UpdateContextMenuItemSize(null);
            myLongestTextSubHash = new System.Collections.Hashtable();
            // Localized texts are read on each build and apply to the entries added after it.
            mnuIdentifyDetailsText = RunTimeSettings.LanguageSetting.resources.GetString("Show details");
			mnuFlashText = RunTimeSettings.LanguageSetting.resources.GetString("Identify");
			contextMenu1.MenuItems.Clear();
			menuHash.Clear();
			if (isZoomOnClick == false)
			{
				contextMenu1.MenuItems.Add(mnuZoomIn);
			}
			contextMenu1.MenuItems.Add(mnuZoomOut);
			if (GIS1.Mode != TGIS_ViewerMode.Zoom)
			{
				contextMenu1.MenuItems.Add(mnuZoom);
			}
			if (GIS1.Mode != TGIS_ViewerMode.Drag)
			{
				contextMenu1.MenuItems.Add(mnuPan);
			}
            if (GIS1.Mode != TGIS_ViewerMode.Select && this.btnMeasure != null)
            {
                contextMenu1.MenuItems.Add(mnuMeasure);
            }
			contextMenu1.MenuItems.Add(mnuReset);
			if (addSeparator)
			{
				// A MenuItem whose text is "-" appears as a separator line.
				contextMenu1.MenuItems.Add(new MenuItem("-"));
			}
		}
		/// <summary>
		/// A plain, system-drawn line; clicking it only clears the measurement.
		/// </summary>
		public void AppendLabel(string label)
		{
			MenuItem mnu = new MenuItem(label);
			mnu.Click += new System.EventHandler(this.mnuDoNothing_Click);
			contextMenu1.MenuItems.Add(mnu);
		}
		public void AppendMonospaceLabel(string label)
		{
            // Updates the longest text before adding, because items are measured only when the
            // menu opens.
            this.UpdateContextMenuItemSize(label);
            MenuItem mnu = new MenuItem(label);
            mnu.OwnerDraw = true;
            mnu.DrawItem +=new System.Windows.Forms.DrawItemEventHandler(this.mnuIdentify_DrawItem);
			mnu.MeasureItem +=new System.Windows.Forms.MeasureItemEventHandler(this.mnuIdentify_MeasureItem);

			mnu.Click += new System.EventHandler(this.mnuDoNothing_Click);
			contextMenu1.MenuItems.Add(mnu);
		}
        public void AppendMonospaceLabelSub(MenuItem main, string label)
        {
            // Tracks the width per parent menu, so each submenu is sized to its own longest text.
            this.UpdateContextMenuItemSizeSub(main, label);
            MenuItem mnu = new MenuItem(label);
            mnu.OwnerDraw = true;
            mnu.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.mnuSub_DrawItem);
            mnu.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.mnuSub_MeasureItem);

            mnu.Click += new System.EventHandler(this.mnuDoNothing_Click);
            main.MenuItems.Add(mnu);
        }
		public void btnZoomOut_Click(object sender, System.EventArgs e)
		{
            ResetMeasure();
            lastClickWasRight = false;
			isLastZoomInOnClick = false;
			// The second argument of UtilitiesGIS.Zoom is true for zoom out and false for zoom in
			// throughout this file; both use the stored click position as centre.
			UtilitiesGIS.Zoom(GIS1, true, m_x, m_y);
		}

		public void btnZoomIn_Click(object sender, System.EventArgs e)
		{
            ResetMeasure();
            lastClickWasRight = false;
            isLastZoomInOnClick = true;
			UtilitiesGIS.Zoom(GIS1, false, m_x, m_y);
		}

        /// <summary>
        /// A pending right click, a mode other than Select or a button other than left cancels the
        /// measurement. Otherwise the first left click stores A and adds the layer and polygon if
        /// none exist. The second stores B and, when both points are valid, computes A to B and B
        /// to A and shows FormMeasure modally; the line stays until the next ResetMeasure.
        /// </summary>
        private void GIS1_OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ((Control)GIS1).Focus();
            if (lastClickWasRight)
            {
                ResetMeasure();
                return;
            }
            if (GIS1.Mode != TGIS_ViewerMode.Select)
            {
                ResetMeasure();
                return;
            }
            if (e.Button != MouseButtons.Left)
            {
                ResetMeasure();
                return;
            }
            TGIS_Point GisPoint = GIS1.ScreenToMap(TGIS_Utils.Point(e.X, e.Y));
            if (isPointA)
            {
                longA = GisPoint.X;
                latA = GisPoint.Y;
                isPointA = false;
                // A new layer is added only when no shape exists, which ResetMeasure ensures by
                // setting shpMeasure to null.
                if (shpMeasure == null)
                {
                    llMeasure = new TGIS_LayerVector();
                    llMeasure.Name = "llMeasure";
                    UtilitiesGIS.FormatLayerMeasure(llMeasure);
                    GIS1.Add(llMeasure);
                    shpMeasure = llMeasure.CreateShape(TGIS_ShapeType.Polygon);
                }
            }
            else 
            {
                longB = GisPoint.X;
                latB = GisPoint.Y;
                isPointA = true;
                if (UtilitiesGIS.IsValidLocation(longA, latA) && UtilitiesGIS.IsValidLocation(longB, latB))
                {
                    double dist = 0.0, bearing = 0.0; ;
                    // Degrees become radians before the call, so 45° is passed as about 0.785398.
                    UtilsGIS.GEOPPDA(longA * Math.PI / 180.0, latA * Math.PI / 180.0, longB * Math.PI / 180.0, latB * Math.PI / 180.0, ref dist, ref bearing);

                    DistanceAndBearing ret;
                    ret.bearingAB = bearing;
                    ret.dist = dist;

                    // The reverse call overwrites dist, but ret.dist already holds the A to B
                    // value; only the B to A bearing is taken.
                    UtilsGIS.GEOPPDA(longB * Math.PI / 180.0, latB * Math.PI / 180.0, longA * Math.PI / 180.0, latA * Math.PI / 180.0, ref dist, ref bearing);
                    ret.bearingBA = bearing;

                    FormMeasure frm = new FormMeasure(longA, latA, longB, latB, ret);
                    frm.ShowDialog();
                }

            }
         }
        /// <summary>
        /// Every wheel turn clears the measurement. A negative delta zooms by 1.25 and a positive
        /// one by 0.8, around the cursor position shifted by the control's Left and Top.
        /// </summary>
        private void GIS1_OnMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ResetMeasure();
            isLastZoomInOnClick = true;
            if (GIS1.IsEmpty)
                return;
            if (e.Delta < 0)//reverce mouse wheel scroll
            {
                GIS1.ZoomBy(1.25, (e.X - ((Control)GIS1).Left), (e.Y - ((Control)GIS1).Top));
            }
            else
            {
                GIS1.ZoomBy(0.8, (e.X - ((Control)GIS1).Left), (e.Y - ((Control)GIS1).Top));
            }
        }
        private void GIS1_OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Runs only when chkCoord exists and either coordinates or measuring mode is checked.
            if (chkCoord == null || (!chkCoord.Checked && (btnMeasure == null || !btnMeasure.Checked)))
            {
                return;
            }
            if (!GIS1.Visible)
                return;
            if (GIS1.IsEmpty)
                return;

            // Shows the cursor's formatted longitude and latitude in the tooltip. After point A is
            // set, it also redraws the line to the cursor and adds distance and bearing.
            TGIS_Point GisPoint = GIS1.ScreenToMap(TGIS_Utils.Point(e.X, e.Y));

            if (UtilitiesGIS.IsValidLocation(GisPoint.X, GisPoint.Y))
            {
                string slon = CoordinateFormatterFactory.GetFormatter().FormatCoordinate(GisPoint.X, true); 
                string slat = CoordinateFormatterFactory.GetFormatter().FormatCoordinate(GisPoint.Y, false);

                string moreInfo = null;
                if (!isPointA && llMeasure != null && shpMeasure != null)
                {
                    // The shape is emptied and rebuilt on every move, so it always ends at the
                    // current cursor.
                    shpMeasure.Reset();
                    if(UtilitiesGIS.IsValidLocation(longA, latA))
                        shpMeasure.Lock(TGIS_Lock.Extent);
                    shpMeasure.AddPart();
                    shpMeasure.AddPoint(TGIS_Utils.GisPoint(longA, latA));
            
                    double dist = 0.0, bearing = 0.0; ;
                    UtilsGIS.GEOPPDA(longA * Math.PI / 180.0, latA * Math.PI / 180.0, GisPoint.X * Math.PI / 180.0, GisPoint.Y * Math.PI / 180.0, ref dist, ref bearing);
                    moreInfo = dist.ToString("f2") + " km\n" + bearing.ToString("f2") + "°";

                    // Inserts a point every RESOLUTION_KM along the path from A. Example: a 7.3 km
                    // distance adds points at 2, 4 and 6 km before the cursor point, and 2 km or
                    // less adds none.
                    if (dist > RESOLUTION_KM)
                    {
                        for (double D = RESOLUTION_KM; D < dist; D += RESOLUTION_KM)
                        {
                            double alat = 0.0, alng = 0.0;
                            // GEOPDAP returns, in radians, the point at distance D from A along
                            // the A to cursor bearing; it is converted back to degrees for the
                            // map.
                            UtilsGIS.GEOPDAP(longA * Math.PI / 180.0, latA * Math.PI / 180.0, D, bearing, ref alng, ref alat);

                            shpMeasure.AddPoint(TGIS_Utils.GisPoint(alng * 180.0 / Math.PI, alat * 180.0 / Math.PI));
                        }
                    }

                    shpMeasure.AddPoint(TGIS_Utils.GisPoint(GisPoint.X, GisPoint.Y));
                    shpMeasure.Unlock();
                    GIS1.Update();
                }

                // The tooltip has one line of coordinates, plus distance and bearing lines while
                // measuring.
                if (moreInfo == null)
                    toolTip1.SetToolTip(GIS1, slon + "  " + slat);
                else
                    toolTip1.SetToolTip(GIS1, slon + "  " + slat+ "\n" + moreInfo);
            }
            else
                toolTip1.SetToolTip(GIS1, "");
            
        }

        private void mnuPan_Click(object sender, System.EventArgs e)
		{
            ResetMeasure();
            lastClickWasRight = false;
			// Only checks the radio button; its CheckedChanged handler switches the mode and
			// rebuilds the menu.
			btnPan.Checked = true;
		}

		private void mnuZoom_Click(object sender, System.EventArgs e)
		{
            ResetMeasure();
            lastClickWasRight = false;
			btnZoom.Checked = true;
		}
        private void mnuMeasure_Click(object sender, System.EventArgs e)
        {
            ResetMeasure();
            lastClickWasRight = false;
            btnMeasure.Checked = true;
        }

		/// <summary>
		/// A pending right click is consumed here and no zoom happens. Select mode is skipped so
		/// measuring clicks do not zoom. Example: with the press stored at (100,100), a release at
		/// (102,99) differs by 2 and 1 pixels and zooms in at (100,100); a release at (103,100)
		/// counts as a drag.
		/// </summary>
		public void GIS1_OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (lastClickWasRight)
			{
                ResetMeasure();
                lastClickWasRight = false;
				return;
			}
			if (isZoomOnClick == false)
			{
				return;
			}

			if (GIS1.Mode == TGIS_ViewerMode.Select)
			{
				return;
			}

			int disX = Math.Abs(e.X - m_x);
			int disY = Math.Abs(e.Y - m_y);
			//if the mouse move distance is not more than 2 pixels, we think it is same point
			if (disX <= 2 && disY <= 2) //this is a mouse click
			{
                ResetMeasure();
				this.isLastZoomInOnClick = true;
				UtilitiesGIS.Zoom(GIS1, false, m_x, m_y);
			}
			else
			{
				this.isLastZoomInOnClick = false;
			}
		}
		#region Properties
		/// <summary>
		/// Click position in viewer pixels, read as the zoom centre and as the mouse-up reference
		/// point.
		/// </summary>
		public int X
		{
			set
			{
				m_x = value;
			}
			get
			{
				return m_x;				
			}
		}
		public int Y
		{
			set
			{
				m_y = value;
			}
			get
			{
				return m_y;				
			}
		}

		#endregion
		
		private void btnZoom_CheckedChanged(object sender, System.EventArgs e)
		{
			// Acts only when this button becomes checked, since the button being unchecked in the
			// same group also raises CheckedChanged.
			if (btnZoom.Checked)
			{
                ResetMeasure();
                GIS1.Mode = TGIS_ViewerMode.Zoom;
                // The rebuild hides the menu item of the mode just entered.
                BuildContextMenu(false);
                ((Control)GIS1).Focus();
			}
		}

		private void btnPan_CheckedChanged(object sender, System.EventArgs e)
		{
			if (btnPan.Checked)
			{
                ResetMeasure();
                GIS1.Mode = TGIS_ViewerMode.Drag;
                BuildContextMenu(false);
                ((Control)GIS1).Focus();
			}
		}

        private void btnMeasure_CheckedChanged(object sender, System.EventArgs e)
        {
            if (btnMeasure.Checked)
            {
                ResetMeasure();
                GIS1.Mode = TGIS_ViewerMode.Select;
                BuildContextMenu(false);
                ((Control)GIS1).Focus();
            }
        }

		private void btnReset_Click(object sender, System.EventArgs e)
		{
            ResetMeasure();
            // Restores the extent given at construction or later through Extent.
            GIS1.VisibleExtent = m_extent;
            ((Control)GIS1).Focus();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			this.Save();
		}

		/// <summary>
		/// Opens a save dialog in the last used folder, or in the base path if that folder no
		/// longer exists, then exports the visible extent. The two sizes are Round(1024 * sqrt(dx /
		/// dy)) and Round(1024² / that value). Example: an extent 20 wide and 5 tall gives sqrt(4)
		/// = 2, so 2048 and 512. BMP uses quality 100 and JPEG 98; any other extension shows a
		/// message, and no export or folder save happens.
		/// </summary>
		public void Save()
		{
			// Displays a SaveFileDialog so the user can save the map as an image.
			string directoryName = PreferencesUtil.ReadString(CONTEXT_MENU_GIS_SAVE_DIR);
			//check if this directory still exist
			if (directoryName == null || !System.IO.Directory.Exists(directoryName)    )
			{
				directoryName = msAccess.getBasePath();
			}
			System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			saveFileDialog.InitialDirectory=directoryName; 
			saveFileDialog.Filter="JPEG image (*.jpg;*.jpeg)|*.jpg;*.jpeg|Bitmap image (*.bmp)|*.bmp"; 
			saveFileDialog.FileName="map";
			// The bmp extension is added when the user types a name without one.
			saveFileDialog.DefaultExt="bmp";
			saveFileDialog.RestoreDirectory=true; 

			if(saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				string file = saveFileDialog.FileName;
						
						
				int width =1024; int resolution = 120; int quality=100;
        
				int height = (int)(System.Math.Round(width*System.Math.Sqrt((GIS1.VisibleExtent.XMax-GIS1.VisibleExtent.XMin)/(GIS1.VisibleExtent.YMax-GIS1.VisibleExtent.YMin)),0));
				int w_height=(int)(System.Math.Round(((double)width*width)/height,0));
				if (file.ToUpper().EndsWith(".BMP"))
				{
					quality = 100;
				}
				else if (file.ToUpper().EndsWith(".JPEG") || file.ToUpper().EndsWith(".JPG"))
				{
					quality = 98;
				}
				else
				{
					MessageBox.Show("Unsupported file format: " + file);
					return;
				}
				GIS1.ExportToImage(file, GIS1.VisibleExtent, height, w_height, quality, 0, resolution);
				// The saved folder is the chosen path's folder (by the platform's separator) and is
				// stored, so the next dialog opens there; it is re-checked for existence before
				// use.
				PreferencesUtil.WriteString(CONTEXT_MENU_GIS_SAVE_DIR, System.IO.Path.GetDirectoryName(file));
				GIS1.Update();
			}

		}

		#region CONFORMITY_CHECK methods

		/// <summary>
		/// A separator, then three monospace lines whose column widths match the format in
		/// AddConformityCalcPointMenuEntry.
		/// </summary>
		public void AddConformityCalcPointMenuHeader()
		{
			this.contextMenu1.MenuItems.Add(new System.Windows.Forms.MenuItem("-"));
			this.AppendMonospaceLabel("----------------------------------------------------------------------------------------------------------");
			this.AppendMonospaceLabel("| Dist.  | Azm | ∆ FS  | Envl. FS | Impl. FS | ∆ (H) | Envl.(H) | Impl.(H) | ∆ (V) | Envl.(V) | Impl.(V) |");
			this.AppendMonospaceLabel("----------------------------------------------------------------------------------------------------------");
		}

		public void AddConformityCalcPointMenuFooter()
		{
			this.AppendMonospaceLabel("----------------------------------------------------------------------------------------------------------");
		}

		public void AddConformityCalcPointMenuEntry(TGIS_LayerVector layer, brivodex.br.ge06.sql.ConformityCalcPtData d)
		{
			string dist = d.dist.ToString("F1");
			// Each column width must match the header. Example: a distance of 12.34 becomes
			// "12.3", right-aligned in 6 characters.
			string fmt = "| {0,6} | {1,3} | {2,5} | {3,8} | {4,8} | {5,5} | {6,8} | {7,8} | {8,5} | {9,8} | {10,8} |";
			string displayName = string.Format(fmt,dist, d.azm, d.delta_fs_noNull, d.envelope_fs_noNull, d.impl_fs_noNull, d.delta_fs_h_noNull, d.envelope_fs_h_noNull, d.impl_fs_h_noNull, d.delta_fs_v_noNull, d.envelope_fs_v_noNull, d.impl_fs_v_noNull);
			this.AppendMonospaceLabel(displayName);
		}

		#endregion

		#region Digital,Analog, OS menu entries

		public void AddDigitalMenuEntry(TGIS_LayerVector layer, TGIS_Shape shp, brivodex.br.ge06.sql.DigitalPlanData dd)
		{
			ContextMenuData data = new ContextMenuData(layer, shp.Uid, dd.terrakey, dd.notice_typ);
			// The channel column shows tv_chan, or freq_block when tv_chan is null or empty.
			string displayName = this.GetDigitalLabel(dd.adm, dd.notice_typ, dd.adm_ref_id, dd.site_or_allot_name, (null == dd.tv_chan || 0 == dd.tv_chan.Length) ? dd.freq_block : dd.tv_chan);
			this.AddMenuEntry(displayName, data);
		}

        public void AddDigitalMenuEntry(TGIS_LayerVector layer, TGIS_Shape shp, brivodex.br.ge06.sql.DigitalOutputData dd, bool isTx)
        {
            ContextMenuData data = new ContextMenuData(layer, shp.Uid, dd.terrakey, dd.notice_typ);
            string displayName = this.GetDigitalLabel(dd.adm, dd.notice_typ, dd.adm_ref_id, dd.site_or_allot_name, dd.ch_or_freq_block, isTx);
            this.AddMenuEntry(displayName, data);
        }

		public string GetDigitalLabel(string adm, string notice_typ, string admRefId, string siteOrAllotName, string channels)
        {
            // The notice type comes right after the three-character admin code; the ref id and
            // site name are left-aligned and padded to 23 and 30 characters.
            string fmt = "{0,-3} {4} {1,-23} {2,-30} {3}";
			return string.Format(fmt, adm, admRefId, siteOrAllotName, channels, notice_typ);
		}

        public string GetDigitalLabel(string adm, string notice_typ, string admRefId, string siteOrAllotName, string channels, bool isTx)
        {
            // Tx entries narrow the ref id column to 20 characters and end with " Tx".
            string fmt = isTx ? "{0,-3} {4} {1,-20} {2,-30} {3} Tx" : "{0,-3} {4} {1,-23} {2,-30} {3}";
            return string.Format(fmt,adm, admRefId, siteOrAllotName, channels, notice_typ);
        }

		public string GetAnalogLabel(string adm, string notice_typ, string assgn_id, string admRefId, string site_name, string tv_chan)
		{
			string fmt = "{0,-3} {1} {2,-23} {3, -30} {4}";
			// The ref id column falls back to assgn_id when admRefId is null or empty.
			return string.Format(fmt, adm, notice_typ, (admRefId == null || admRefId.Length == 0) ? assgn_id : admRefId, site_name, tv_chan);
		}

		public void AddAnalogMenuEntry(TGIS_LayerVector layer, TGIS_Shape shp, brivodex.br.ge06.sql.DigitalPlanData dd)
		{
			ContextMenuData data = new ContextMenuData(layer, shp.Uid, dd.terrakey, dd.notice_typ, ContextMenuData.Type.Analog);
			string displayName = this.GetAnalogLabel(dd.adm, dd.notice_typ, dd.assgn_id, dd.adm_ref_id, dd.site_or_allot_name, dd.tv_chan);
			this.AddMenuEntry(displayName, data);
		}

		public void AddOSMenuEntry(TGIS_LayerVector layer, TGIS_Shape shp, brivodex.br.ge06.sql.OSPlanData d)
		{
			string fmt = "{0,-3} {1,-10} {2, -30} {3,8}";
			// The frequency is printed with four decimals and right-aligned in 8 characters.
			string displayName = string.Format(fmt, d.adm, d.assgn_id, d.site_name, d.freq_assgn.ToString("f4"));
			ContextMenuData data = new ContextMenuData(layer, shp.Uid, d.terrakey, true);
			this.AddMenuEntry(displayName, data);
		}

        /// <summary>
        /// Builds the label from the shape's attribute fields; the casts need Terrakey to hold an
        /// int, Freq a double and the others strings.
        /// </summary>
        public void AddOSMenuEntry(TGIS_LayerVector layer, TGIS_Shape shp, bool isTx)
        {
            int terrakey = (int)shp.GetField("Terrakey");
            string adm_str = (string)shp.GetField("AdmStr");
            string assgn_id = (string)shp.GetField("AssignId");
            string site_name = (string)shp.GetField("SiteName");
            string freq_assgn = ((double)shp.GetField("Freq")).ToString("f4");
            string fmt = "{0,-3} {1,-10} {2, -30} {3,8} {4,2}";
            string displayName = string.Format(fmt, adm_str, assgn_id, site_name, freq_assgn, isTx ? "Tx" : "Rx");
            ContextMenuData data = new ContextMenuData(layer, shp.Uid, terrakey, true);
            this.AddMenuEntry(displayName, data);
        }

		/// <summary>
		/// Adds an owner-drawn entry with Identify and Show details sub-items and stores the data
		/// under the display text. GetData finds the data by reading a sub-item parent's text.
		/// </summary>
		private void AddMenuEntry(string displayName, ContextMenuData menuData)
		{
            this.UpdateContextMenuItemSize(displayName);

			MenuItem mnuEntry = new MenuItem();
			mnuEntry.OwnerDraw = true;
			mnuEntry.Text = displayName;
			mnuEntry.DrawItem +=new System.Windows.Forms.DrawItemEventHandler(this.mnuIdentify_DrawItem);
			mnuEntry.MeasureItem +=new System.Windows.Forms.MeasureItemEventHandler(this.mnuIdentify_MeasureItem);

			MenuItem mnuFlash = new MenuItem();
			mnuFlash.Text = mnuFlashText;
			mnuEntry.MenuItems.Add(mnuFlash);
			mnuFlash.Click += new System.EventHandler(this.mnuFlash_Click);
			MenuItem mnuIdentifyDetails = new MenuItem();
			mnuIdentifyDetails.Text = mnuIdentifyDetailsText;
			mnuEntry.MenuItems.Add(mnuIdentifyDetails);
			mnuIdentifyDetails.Click += new System.EventHandler(this.mnuIdentifyDetails_Click);
			this.contextMenu1.MenuItems.Add(mnuEntry);
			this.menuHash[displayName] = menuData;
		}
		#endregion
		#region Properties
		public bool WasLastClickRight
		{
			set { this.lastClickWasRight = value; }
		}

		#endregion

		#region SIZE UTILITY METHODS
        /// <summary>
        /// Null or empty text resets the tracking, and BuildContextMenu does this on every rebuild.
        /// Otherwise a strictly longer text replaces the stored one, so on equal length the earlier
        /// text stays.
        /// </summary>
        private void UpdateContextMenuItemSize(string text)
        {

            if(text == null || text.Length == 0)
            {
                this.myLongestTextMain = null;
                return;
            }

            if (this.myLongestTextMain == null || this.myLongestTextMain.Length < text.Length)
            {
                this.myLongestTextMain = text;
                return;
            }
        }

        /// <summary>
        /// Same rule per parent menu: null or empty text removes that parent's entry, and a
        /// strictly longer text replaces it.
        /// </summary>
        public void UpdateContextMenuItemSizeSub(MenuItem mnuMain, string text)
        {
		
			if(text == null || text.Length == 0)
            {
                this.myLongestTextSubHash.Remove(mnuMain.Text);
                return;
            }

            string myLongestTextSub = (string)this.myLongestTextSubHash[mnuMain.Text];

            if (myLongestTextSub == null || myLongestTextSub.Length < text.Length)
            {
                this.myLongestTextSubHash[mnuMain.Text] = text;
                return;
            }
        }

		#endregion

		#region public static
			/// <summary>
			/// True when the item's text equals PLACEHOLDER.
			/// </summary>
			public static bool IsPlaceholder(MenuItem mnu)
			{
				return PLACEHOLDER.Equals(mnu.Text);
			}
        #endregion

		#region checkbox method
		/// <summary>
		/// The cross cursor is shown while coordinates are shown, and the default cursors come back
		/// when the box is cleared.
		/// </summary>
		private void chkCoord_CheckedChanged(object sender, System.EventArgs e) {
			if (chkCoord.Checked
				)
			{
				UtilitiesGIS.SetAllCursors(this.GIS1, Cursors.Cross);
			}
			else
			{
				UtilitiesGIS.ResetAllCursors(this.GIS1);
			}
		}

		#endregion	 
	}
}
