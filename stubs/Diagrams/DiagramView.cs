// Stand-in for the Visual Studio modeling SDK's diagram view (DiagramView, DiagramClientView in
// Microsoft.VisualStudio.Modeling.Diagrams), which no package registry serves; written from the project's
// callers. A plain renderer: each shape's bounds filled with its style's background brush and outlined,
// its decorators' text and images, connectors as lines with their end arrow. A click selects the shape
// under it; with a mouse action active (the connect tool) the click goes to the action; with a toolbox
// item carrying a prototype selected, the click places the item's element there.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling.Design;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	public class DiagramView : Panel
	{
		private readonly DiagramClientView clientView;
		private readonly List<ShapeElement> selection = new List<ShapeElement>();
		private Diagram diagram;
		private Store store;

		public DiagramView()
		{
			AutoScroll = true;
			BackColor = Color.White;
			clientView = new DiagramClientView(this);
			Controls.Add(clientView);
		}

		public DiagramClientView DiagramClientView { get { return clientView; } }

		/// <summary>The toolbox whose selected item the view places or uses as its tool.</summary>
		public IToolboxService Toolbox { get; set; }

		public Diagram Diagram
		{
			get { return diagram; }
			set
			{
				if (diagram == value) return;
				if (store != null)
				{
					store.TransactionManager.TransactionCommitted -= OnStoreChanged;
					store.TransactionManager.TransactionRolledBack -= OnStoreChanged;
					store = null;
				}
				if (diagram != null && diagram.ActiveDiagramView == this) diagram.ActiveDiagramView = null;
				clientView.ActiveMouseAction = null;
				diagram = value;
				if (diagram != null)
				{
					diagram.ActiveDiagramView = this;
					store = diagram.Store;
					store.TransactionManager.TransactionCommitted += OnStoreChanged;
					store.TransactionManager.TransactionRolledBack += OnStoreChanged;
				}
				selection.Clear();
				OnSelectionChanged(EventArgs.Empty);
				UpdateView(false);
			}
		}

		public bool SelectedToolboxItemSupportsFilterString(string filterString)
		{
			ToolboxItem item = Toolbox != null ? Toolbox.GetSelectedToolboxItem() : null;
			return item != null && item.Filter != null && item.Filter.OfType<System.ComponentModel.ToolboxItemFilterAttribute>().Any(f => f.FilterString == filterString);
		}

		#region Selection
		public event EventHandler SelectionChanged;

		/// <summary>The selected shapes (the diagram itself when the background was clicked).</summary>
		public IList<ShapeElement> SelectedShapes { get { return selection.AsReadOnly(); } }

		public ShapeElement PrimarySelection { get { return selection.FirstOrDefault(); } }

		/// <summary>
		/// Select keeps at most one shape and replaces whatever was selected before, whereas the
		/// SDK's diagram view supports multi-selection, for example with Ctrl-click.
		/// </summary>
		public void Select(ShapeElement shape)
		{
			if (selection.Count == 1 && selection[0] == shape) return;
			selection.Clear();
			if (shape != null) selection.Add(shape);
			OnSelectionChanged(EventArgs.Empty);
			clientView.Invalidate();
		}

		protected virtual void OnSelectionChanged(EventArgs e)
		{
			if (SelectionChanged != null) SelectionChanged(this, e);
		}
		#endregion

		private void OnStoreChanged(object sender, TransactionCommitEventArgs e)
		{
			if (diagram != null && diagram.IsDeleted)
			{
				Diagram = null;
				return;
			}
			UpdateView(selection.RemoveAll(s => s.IsDeleted) > 0);
		}

		private void UpdateView(bool selectionChanged)
		{
			if (selectionChanged) OnSelectionChanged(EventArgs.Empty);
			SizeD extent = SizeD.Empty;
			if (diagram != null)
			{
				foreach (ShapeElement shape in diagram.NestedChildShapes) extent = new SizeD(Math.Max(extent.Width, shape.AbsoluteBounds.Right), Math.Max(extent.Height, shape.AbsoluteBounds.Bottom));
			}
			Size content = DiagramClientView.ToDevice(new SizeD(extent.Width + 0.5, extent.Height + 0.5));
			clientView.Size = new Size(Math.Max(content.Width, ClientSize.Width), Math.Max(content.Height, ClientSize.Height));
			clientView.Invalidate();
		}

		protected override void OnResize(EventArgs eventargs)
		{
			base.OnResize(eventargs);
			if (clientView != null) UpdateView(false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) Diagram = null;
			base.Dispose(disposing);
		}
	}

	public class DiagramClientView : Control
	{
		/// <summary>Device pixels per diagram inch.</summary>
		public const float PixelsPerInch = 96f;

		private MouseAction activeMouseAction;

		internal DiagramClientView(DiagramView view)
		{
			DiagramView = view;
			DoubleBuffered = true;
			BackColor = Color.White;
		}

		public DiagramView DiagramView { get; private set; }
		public Diagram Diagram { get { return DiagramView.Diagram; } }

		/// <summary>The action that gets the view's clicks (null: clicks select or place toolbox items).</summary>
		public MouseAction ActiveMouseAction
		{
			get { return activeMouseAction; }
			set
			{
				if (activeMouseAction == value) return;
				MouseAction old = activeMouseAction;
				activeMouseAction = value;
				if (old != null) old.Deactivate(this);
				if (value != null) value.Activate(this);
				Cursor = value == null ? Cursors.Default : value.GetCursor(Cursors.Default, this, PointD.Empty);
				Invalidate();
			}
		}

		/// <summary>
		/// These conversions use a fixed 96 pixels per inch and no zoom, whereas the SDK's client
		/// view applies its zoom factor when mapping between world and device coordinates.
		/// </summary>
		public static PointD ToWorld(Point point) { return new PointD(point.X / PixelsPerInch, point.Y / PixelsPerInch); }
		public static Point ToDevice(PointD point) { return new Point((int)Math.Round(point.X * PixelsPerInch), (int)Math.Round(point.Y * PixelsPerInch)); }
		public static Size ToDevice(SizeD size) { return new Size((int)Math.Round(size.Width * PixelsPerInch), (int)Math.Round(size.Height * PixelsPerInch)); }
		public static Rectangle ToDevice(RectangleD rectangle) { return new Rectangle(ToDevice(rectangle.Location), ToDevice(rectangle.Size)); }

		/// <summary>A click at the point (inches): the active action gets it; else a selected toolbox item
		/// with a prototype is placed there; else the shape there (or the diagram) is selected.</summary>
		public void Click(PointD point)
		{
			Diagram diagram = Diagram;
			if (diagram == null) return;
			DiagramPointEventArgs args = new DiagramPointEventArgs(this, point);
			diagram.OnViewMouseEnter(args);
			if (ActiveMouseAction != null)
			{
				ActiveMouseAction.OnMouseDown(args);
				Invalidate();
				return;
			}
			IToolboxService toolbox = DiagramView.Toolbox;
			ModelingToolboxItem item = toolbox != null ? toolbox.GetSelectedToolboxItem() as ModelingToolboxItem : null;
			if (item != null && item.Prototype != null && diagram.CanAddElementsFromPrototype(item.Prototype))
			{
				IList<ModelElement> added = diagram.AddElementsFromPrototype(item.Prototype, point);
				toolbox.SelectedToolboxItemUsed();
				ShapeElement shape = added.Select(diagram.FindShape).FirstOrDefault(s => s != null);
				if (shape != null) DiagramView.Select(shape);
				return;
			}
			DiagramHitTestInfo hitInfo = new DiagramHitTestInfo(this);
			diagram.DoHitTest(point, hitInfo);
			DiagramView.Select(hitInfo.HitDiagramItem.Shape);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left) Click(ToWorld(e.Location));
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			if (Diagram != null) Diagram.OnViewMouseEnter(new DiagramPointEventArgs(this, ToWorld(PointToClient(MousePosition))));
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (ActiveMouseAction != null) Cursor = ActiveMouseAction.GetCursor(Cursor, this, ToWorld(e.Location));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Diagram diagram = Diagram;
			if (diagram == null || diagram.IsDeleted) return;
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (Brush background = diagram.StyleSet.GetBrush(DiagramBrushes.DiagramBackground)) g.FillRectangle(background, ClientRectangle);
			List<ShapeElement> shapes = diagram.NestedChildShapes.ToList();
			foreach (ShapeElement shape in shapes.Where(s => !(s is LinkShape))) PaintNode(g, shape);
			foreach (LinkShape link in shapes.OfType<LinkShape>()) PaintLink(g, link);
		}

		private bool IsSelected(ShapeElement shape) { return DiagramView.SelectedShapes.Contains(shape); }

		/// <summary>
		/// Every node is drawn as a plain rectangle from its absolute bounds, whereas SDK shapes
		/// draw through their geometry, which can be a rounded rectangle or an ellipse.
		/// </summary>
		private void PaintNode(Graphics g, ShapeElement shape)
		{
			shape.EnsureInitialized();
			Rectangle bounds = ToDevice(shape.AbsoluteBounds);
			if (bounds.Width <= 0 || bounds.Height <= 0) return;
			BrushSettings fill = shape.StyleSet.GetBrushSettings(DiagramBrushes.ShapeBackground);
			Color color = fill != null ? fill.Color : Color.WhiteSmoke;
			using (Brush brush = shape.HasBackgroundGradient ? (Brush)new LinearGradientBrush(bounds, color, Color.White, shape.BackgroundGradientMode) : new SolidBrush(color))
			{
				g.FillRectangle(brush, bounds);
			}
			using (Pen outline = IsSelected(shape) ? new Pen(Color.RoyalBlue, 2) : shape.StyleSet.GetPen(DiagramPens.ShapeOutline))
			{
				g.DrawRectangle(outline, bounds);
			}
			foreach (ShapeDecorator decorator in shape.Decorators.OfType<ShapeDecorator>())
			{
				ImageField imageField = decorator.Field as ImageField;
				if (imageField != null && imageField.DefaultImage != null)
				{
					Image image = imageField.DefaultImage;
					SizeD size = new SizeD(Math.Min(image.Width, 32) / PixelsPerInch, Math.Min(image.Height, 32) / PixelsPerInch);
					g.DrawImage(image, ToDevice(decorator.GetBounds(shape.AbsoluteBounds, size)));
				}
				if (decorator.Field is TextField)
				{
					string text = decorator.GetDisplayText(shape) ?? string.Empty;
					SizeF measured = g.MeasureString(text, Font);
					SizeD size = new SizeD(Math.Min(measured.Width / PixelsPerInch, shape.AbsoluteBounds.Width), measured.Height / PixelsPerInch);
					using (Brush textBrush = shape.StyleSet.GetBrush(DiagramBrushes.ShapeText))
					{
						g.DrawString(text, Font, textBrush, ToDevice(decorator.GetBounds(shape.AbsoluteBounds, size)));
					}
				}
			}
			foreach (ShapeElement child in shape.NestedChildShapes) PaintNode(g, child);
		}

		/// <summary>
		/// A connector is drawn as one straight segment between its two end points, whereas the SDK
		/// draws it along its routed path, which can have several segments.
		/// </summary>
		private void PaintLink(Graphics g, LinkShape link)
		{
			link.EnsureInitialized();
			if (link.FromShape == null || link.ToShape == null) return;
			Point from = ToDevice(link.FromEndPoint), to = ToDevice(link.ToEndPoint);
			using (Pen pen = link.StyleSet.GetPen(DiagramPens.ConnectionLine))
			{
				if (IsSelected(link)) { pen.Color = Color.RoyalBlue; pen.Width = 2; }
				g.DrawLine(pen, from, to);
				if (link.ToDecorator != null) PaintArrow(g, pen, from, to, link.ToDecorator.Filled);
				if (link.FromDecorator != null) PaintArrow(g, pen, to, from, link.FromDecorator.Filled);
			}
		}

		private static void PaintArrow(Graphics g, Pen pen, Point from, Point tip, bool filled)
		{
			double angle = Math.Atan2(tip.Y - from.Y, tip.X - from.X);
			const double length = 10, spread = Math.PI / 7;
			PointF[] points =
			{
				tip,
				new PointF((float)(tip.X - length * Math.Cos(angle - spread)), (float)(tip.Y - length * Math.Sin(angle - spread))),
				new PointF((float)(tip.X - length * Math.Cos(angle + spread)), (float)(tip.Y - length * Math.Sin(angle + spread))),
			};
			using (Brush brush = new SolidBrush(filled ? pen.Color : Color.White)) g.FillPolygon(brush, points);
			using (Pen solid = new Pen(pen.Color, pen.Width)) g.DrawPolygon(solid, points);
		}
	}
}
