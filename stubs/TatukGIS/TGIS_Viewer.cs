// Stand-in for the TatukGIS Developer Kernel for .NET (namespace TatukGIS.NDK): the map viewers.
// A viewer keeps its layers and its view (centre and zoom, in pixels per map unit) and maps screen
// points to map points; it draws nothing (no renderer is rebuilt). TGIS_ViewerWnd is a plain
// WinForms control; TGIS_ViewerBmp is an off-screen viewer of a given size in pixels.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TatukGIS.NDK
{
	/// <summary>What every viewer offers its callers.</summary>
	public interface TGIS_Viewer
	{
		TGIS_LayerList Items { get; }
		void Add(TGIS_LayerAbstract layer);
		void Delete(string name);
		bool IsEmpty { get; }
		void FullExtent();
		TGIS_Extent VisibleExtent { get; set; }
		double Zoom { get; set; }
		TGIS_Point Center { get; set; }
		TGIS_Point ScreenToMap(Point pt);
		void Lock();
		void Unlock();
		void Invalidate();
	}

	/// <summary>The layers of a viewer, bottom first.</summary>
	public class TGIS_LayerList
	{
		private readonly List<TGIS_LayerAbstract> m_layers = new List<TGIS_LayerAbstract>();

		public int Count { get { return m_layers.Count; } }

		public TGIS_LayerAbstract this[int index] { get { return m_layers[index]; } }

		public TGIS_LayerAbstract get_Items(int index)
		{
			return m_layers[index];
		}

		internal List<TGIS_LayerAbstract> List { get { return m_layers; } }
	}

	/// <summary>The view state and layers that both viewers share.</summary>
	internal sealed class TGIS_ViewCore
	{
		private readonly TGIS_Viewer m_owner;
		private readonly TGIS_LayerList m_items = new TGIS_LayerList();
		private TGIS_Point m_center = new TGIS_Point(0, 0);
		private double m_zoom = 1;
		private int m_lockLevel;
		internal Func<Size> ClientSize;

		internal TGIS_ViewCore(TGIS_Viewer owner, Func<Size> clientSize)
		{
			m_owner = owner;
			ClientSize = clientSize;
		}

		internal TGIS_LayerList Items { get { return m_items; } }
		internal bool IsLocked { get { return m_lockLevel > 0; } }

		private double Width { get { return Math.Max(1, ClientSize().Width); } }
		private double Height { get { return Math.Max(1, ClientSize().Height); } }

		internal void Add(TGIS_LayerAbstract layer)
		{
			m_items.List.Add(layer);
			layer.SetViewer(m_owner);
			if (m_items.List.Count == 1)
				FullExtent();
		}

		internal void Delete(string name)
		{
			for (int i = m_items.List.Count - 1; i >= 0; i--)
			{
				if (string.Equals(m_items.List[i].Name, name, StringComparison.OrdinalIgnoreCase))
				{
					m_items.List[i].SetViewer(null);
					m_items.List.RemoveAt(i);
				}
			}
		}

		internal void FullExtent()
		{
			bool any = false;
			TGIS_Extent e = new TGIS_Extent();
			foreach (TGIS_LayerAbstract l in m_items.List)
			{
				TGIS_Extent le = l.Extent;
				if (le.XMax <= le.XMin && le.YMax <= le.YMin)
					continue;
				e = any ? TGIS_Utils.GisMaxExtent(e, le) : le;
				any = true;
			}
			if (any)
				VisibleExtent = e;
		}

		internal TGIS_Extent VisibleExtent
		{
			get
			{
				double hw = Width / 2 / m_zoom, hh = Height / 2 / m_zoom;
				return new TGIS_Extent(m_center.X - hw, m_center.Y - hh, m_center.X + hw, m_center.Y + hh);
			}
			set
			{
				m_center = new TGIS_Point((value.XMin + value.XMax) / 2, (value.YMin + value.YMax) / 2);
				double dx = value.XMax - value.XMin, dy = value.YMax - value.YMin;
				double z = double.MaxValue;
				if (dx > 0)
					z = Width / dx;
				if (dy > 0)
					z = Math.Min(z, Height / dy);
				if (z != double.MaxValue && z > 0)
					m_zoom = z;
			}
		}

		internal double Zoom
		{
			get { return m_zoom; }
			set
			{
				if (value <= 0)
					throw new ArgumentOutOfRangeException("value", "zoom must be positive");
				m_zoom = value;
			}
		}

		internal TGIS_Point Center
		{
			get { return m_center; }
			set { m_center = value; }
		}

		internal TGIS_Point ScreenToMap(Point pt)
		{
			return new TGIS_Point(m_center.X + (pt.X - Width / 2) / m_zoom, m_center.Y - (pt.Y - Height / 2) / m_zoom);
		}

		/// <summary>Multiplies the zoom, keeping the map point under the screen point (x, y) where it is.</summary>
		internal void ZoomBy(double factor, int x, int y)
		{
			TGIS_Point before = ScreenToMap(new Point(x, y));
			m_zoom *= factor;
			TGIS_Point after = ScreenToMap(new Point(x, y));
			m_center = new TGIS_Point(m_center.X + before.X - after.X, m_center.Y + before.Y - after.Y);
		}

		internal void Lock()
		{
			m_lockLevel++;
		}

		/// <summary>Ends a Lock; true when the last lock ended.</summary>
		internal bool Unlock()
		{
			if (m_lockLevel > 0)
				m_lockLevel--;
			return m_lockLevel == 0;
		}
	}

	/// <summary>The map viewer control of a form: a plain control that draws nothing.</summary>
	public class TGIS_ViewerWnd : Control, TGIS_Viewer
	{
		private readonly TGIS_ViewCore m_core;
		private TGIS_ViewerMode m_mode = TGIS_ViewerMode.Select;
		private TGIS_ProjectionAbstract m_projection;

		public TGIS_ViewerWnd()
		{
			m_core = new TGIS_ViewCore(this, delegate { return ClientSize; });
		}

		#region TGIS_Viewer

		public TGIS_LayerList Items { get { return m_core.Items; } }

		public void Add(TGIS_LayerAbstract layer)
		{
			m_core.Add(layer);
			Invalidate();
		}

		public void Delete(string name)
		{
			m_core.Delete(name);
			Invalidate();
		}

		public bool IsEmpty { get { return m_core.Items.Count == 0; } }

		public void FullExtent()
		{
			m_core.FullExtent();
			Invalidate();
		}

		public TGIS_Extent VisibleExtent
		{
			get { return m_core.VisibleExtent; }
			set { m_core.VisibleExtent = value; Invalidate(); }
		}

		public double Zoom
		{
			get { return m_core.Zoom; }
			set { m_core.Zoom = value; Invalidate(); }
		}

		public TGIS_Point Center
		{
			get { return m_core.Center; }
			set { m_core.Center = value; Invalidate(); }
		}

		public TGIS_Point ScreenToMap(Point pt)
		{
			return m_core.ScreenToMap(pt);
		}

		public void Lock()
		{
			m_core.Lock();
		}

		public void Unlock()
		{
			if (m_core.Unlock())
				Invalidate();
		}

		#endregion

		/// <summary>
		/// Mode is only stored by this stub and changes nothing. In TatukGIS it decides what the
		/// mouse does on the viewer, such as selecting shapes, dragging the map or zooming.
		/// </summary>
		public TGIS_ViewerMode Mode
		{
			get { return m_mode; }
			set { m_mode = value; }
		}

		public void ZoomBy(double factor, int x, int y)
		{
			m_core.ZoomBy(factor, x, y);
			Invalidate();
		}

		/// <summary>The zoom as the designer stores it (same as Zoom).</summary>
		public double ZoomEx
		{
			get { return m_core.Zoom; }
			set { m_core.Zoom = value; }
		}

		public TGIS_ProjectionAbstract Projection
		{
			get { return m_projection; }
			set { m_projection = value; }
		}

		/// <summary>Writes the extent as a w x h picture file (blank: this stand-in draws nothing).</summary>
		public void ExportToImage(string file, TGIS_Extent extent, int width, int height, int quality, int format, int dpi)
		{
			// TatukGIS draws the layers of the given extent into the exported picture. This stub
			// ignores extent, quality and format. It picks the image type from the file's
			// extension, with BMP for any extension it does not know.
			using (Bitmap bmp = new Bitmap(Math.Max(1, width), Math.Max(1, height)))
			{
				using (Graphics g = Graphics.FromImage(bmp))
					g.Clear(BackColor);
				if (dpi > 0)
					bmp.SetResolution(dpi, dpi);
				string ext = System.IO.Path.GetExtension(file).ToLowerInvariant();
				System.Drawing.Imaging.ImageFormat f = System.Drawing.Imaging.ImageFormat.Bmp;
				if (ext == ".jpg" || ext == ".jpeg")
					f = System.Drawing.Imaging.ImageFormat.Jpeg;
				else if (ext == ".png")
					f = System.Drawing.Imaging.ImageFormat.Png;
				else if (ext == ".gif")
					f = System.Drawing.Imaging.ImageFormat.Gif;
				else if (ext == ".tif" || ext == ".tiff")
					f = System.Drawing.Imaging.ImageFormat.Tiff;
				bmp.Save(file, f);
			}
		}

		#region designer properties (kept, not drawn)

		public int BigExtentMargin { get; set; }
		public BorderStyle BorderStyle { get; set; }
		public int CodePage { get; set; }
		public string Copyright { get; set; }
		public Cursor CursorForDrag { get; set; }
		public Cursor CursorForEdit { get; set; }
		public Cursor CursorForSelect { get; set; }
		public Cursor CursorForUserDefined { get; set; }
		public Cursor CursorForZoom { get; set; }
		public Cursor CursorForZoomEx { get; set; }
		public TGIS_Device Device { get; set; }
		public bool FullPaint { get; set; }
		public int MinZoomSize { get; set; }
		public int OutCodePage { get; set; }
		public bool PrinterModeForceBitmap { get; set; }
		public int PrinterTileSize { get; set; }
		public string PrintFooter { get; set; }
		public Font PrintFooterFont { get; set; }
		public Color PrintFooterFontColor { get; set; }
		public string PrintSubtitle { get; set; }
		public Font PrintSubtitleFont { get; set; }
		public Color PrintSubtitleFontColor { get; set; }
		public string PrintTitle { get; set; }
		public Font PrintTitleFont { get; set; }
		public Color PrintTitleFontColor { get; set; }
		public double RotationAngle { get; set; }
		public double ScaleAsFloat { get; set; }
		public string ScaleAsText { get; set; }
		public Color SelectionColor { get; set; }
		public Bitmap SelectionPattern { get; set; }
		public int SelectionTransparency { get; set; }
		public int SelectionWidth { get; set; }
		public Point ViewportOffset { get; set; }

		#endregion
	}

	/// <summary>An off-screen viewer of width x height pixels; its picture stays blank.</summary>
	public class TGIS_ViewerBmp : TGIS_Viewer
	{
		private readonly TGIS_ViewCore m_core;
		private readonly Bitmap m_bitmap; // the picture, blank

		public TGIS_ViewerBmp(int width, int height)
		{
			m_bitmap = new Bitmap(Math.Max(1, width), Math.Max(1, height));
			m_core = new TGIS_ViewCore(this, delegate { return m_bitmap.Size; });
		}

		public TGIS_LayerList Items { get { return m_core.Items; } }
		public void Add(TGIS_LayerAbstract layer) { m_core.Add(layer); }
		public void Delete(string name) { m_core.Delete(name); }
		public bool IsEmpty { get { return m_core.Items.Count == 0; } }
		public void FullExtent() { m_core.FullExtent(); }

		public TGIS_Extent VisibleExtent
		{
			get { return m_core.VisibleExtent; }
			set { m_core.VisibleExtent = value; }
		}

		public double Zoom
		{
			get { return m_core.Zoom; }
			set { m_core.Zoom = value; }
		}

		public TGIS_Point Center
		{
			get { return m_core.Center; }
			set { m_core.Center = value; }
		}

		public TGIS_Point ScreenToMap(Point pt) { return m_core.ScreenToMap(pt); }
		public void Lock() { m_core.Lock(); }

		public void Unlock()
		{
			if (m_core.Unlock())
				Invalidate();
		}

		/// <summary>Redraws the picture: blank, as this stand-in draws no layers.</summary>
		public void Invalidate()
		{
			if (m_core.IsLocked)
				return;
			using (Graphics g = Graphics.FromImage(m_bitmap))
				g.Clear(Color.White);
		}
	}
}
