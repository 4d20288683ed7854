// Stand-in for the Visual Studio modeling SDK's diagram mouse actions and connect tool (MouseAction,
// ConnectAction, ConnectionType, DiagramHitTestInfo and the diagram event arguments in
// Microsoft.VisualStudio.Modeling.Diagrams), which no package registry serves; written from the project's
// callers. A connect action is click-click: the first click picks a source its connection type accepts,
// the second a target; the connection is then created in one transaction and the action ends.
using System;
using System.Windows.Forms;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	public class DiagramEventArgs : EventArgs
	{
		public DiagramEventArgs(DiagramClientView diagramClientView) { DiagramClientView = diagramClientView; }
		public DiagramClientView DiagramClientView { get; private set; }
	}

	public class DiagramPointEventArgs : DiagramEventArgs
	{
		public DiagramPointEventArgs(DiagramClientView diagramClientView, PointD mousePosition) : base(diagramClientView) { MousePosition = mousePosition; }
		/// <summary>The point in diagram coordinates (inches).</summary>
		public PointD MousePosition { get; private set; }
	}

	public class DiagramItem
	{
		public DiagramItem(ShapeElement shape) { Shape = shape; }
		public ShapeElement Shape { get; private set; }
	}

	public class DiagramHitTestInfo
	{
		public DiagramHitTestInfo(DiagramClientView diagramClientView) { DiagramClientView = diagramClientView; }
		public DiagramClientView DiagramClientView { get; private set; }
		public DiagramItem HitDiagramItem { get; set; }
	}

	public abstract class MouseAction : IDisposable
	{
		public delegate void MouseActionDeactivatedEventHandler(object sender, DiagramEventArgs e);

		protected MouseAction(Diagram diagram) { Diagram = diagram; }

		public Diagram Diagram { get; private set; }
		public bool IsActive { get; private set; }

		public event MouseActionDeactivatedEventHandler MouseActionDeactivated;

		internal void Activate(DiagramClientView view) { IsActive = true; OnMouseActionActivated(new DiagramEventArgs(view)); }

		internal void Deactivate(DiagramClientView view)
		{
			IsActive = false;
			OnMouseActionDeactivated(new DiagramEventArgs(view));
		}

		protected virtual void OnMouseActionActivated(DiagramEventArgs e) { }

		protected virtual void OnMouseActionDeactivated(DiagramEventArgs e)
		{
			if (MouseActionDeactivated != null) MouseActionDeactivated(this, e);
		}

		/// <summary>A click on the view while this action is active.</summary>
		public virtual void OnMouseDown(DiagramPointEventArgs e) { }

		public virtual Cursor GetCursor(Cursor currentCursor, DiagramClientView diagramClientView, PointD mousePosition) { return currentCursor; }

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) { }
	}

	public enum ConnectActionCursor { Default, Source, Target, Invalid }

	/// <summary>What a connection type gets for drawing feedback; this renderer draws none.</summary>
	public class PaintFeedbackArgs
	{
		public PaintFeedbackArgs(DiagramClientView diagramClientView) { DiagramClientView = diagramClientView; }
		public DiagramClientView DiagramClientView { get; private set; }
	}

	public abstract class ConnectionType
	{
		protected ConnectionType() { }

		public virtual bool CanCreateConnection(ShapeElement sourceShapeElement, ShapeElement targetShapeElement, ref string connectionWarning) { return false; }
		public virtual bool IsValidSourceAndTarget(ShapeElement sourceShapeElement, ShapeElement targetShapeElement) { return true; }
		public virtual void CreateConnection(ShapeElement sourceShapeElement, ShapeElement targetShapeElement, PaintFeedbackArgs paintFeedbackArgs) { }
	}

	public class ConnectAction : MouseAction
	{
		public ConnectAction(Diagram diagram, bool allowWithoutStore) : base(diagram) { }

		/// <summary>The source picked by the first click (null until then).</summary>
		public ShapeElement MouseDownHitShape { get; private set; }

		protected virtual ConnectionType[] GetConnectionTypes(ShapeElement sourceShapeElement, ShapeElement targetShapeElement) { return new ConnectionType[0]; }

		protected virtual Cursor GetCursorFromCursorType(ConnectActionCursor connectActionCursor)
		{
			return connectActionCursor == ConnectActionCursor.Invalid ? Cursors.No : Cursors.Cross;
		}

		public override Cursor GetCursor(Cursor currentCursor, DiagramClientView diagramClientView, PointD mousePosition)
		{
			return GetCursorFromCursorType(MouseDownHitShape == null ? ConnectActionCursor.Source : ConnectActionCursor.Target);
		}

		/// <summary>
		/// This stub handles only mouse-down, so a connection takes two clicks. The SDK's
		/// ConnectAction also lets the user press on the source and drag to the target.
		/// </summary>
		public override void OnMouseDown(DiagramPointEventArgs e)
		{
			DiagramHitTestInfo hitInfo = new DiagramHitTestInfo(e.DiagramClientView);
			Diagram.DoHitTest(e.MousePosition, hitInfo);
			ShapeElement hit = hitInfo.HitDiagramItem.Shape;
			string warning = string.Empty;
			if (MouseDownHitShape == null)
			{
				foreach (ConnectionType type in GetConnectionTypes(hit, null))
				{
					if (type.CanCreateConnection(hit, null, ref warning))
					{
						MouseDownHitShape = hit;
						break;
					}
				}
				return;
			}
			ShapeElement source = MouseDownHitShape;
			MouseDownHitShape = null;
			foreach (ConnectionType type in GetConnectionTypes(source, hit))
			{
				if (!type.CanCreateConnection(source, hit, ref warning) || !type.IsValidSourceAndTarget(source, hit)) continue;
				using (Transaction transaction = Diagram.Store.TransactionManager.BeginTransaction("Create connection"))
				{
					type.CreateConnection(source, hit, new PaintFeedbackArgs(e.DiagramClientView));
					transaction.Commit();
				}
				if (e.DiagramClientView != null) e.DiagramClientView.ActiveMouseAction = null;
				else Deactivate(null);
				return;
			}
		}
	}
}
