using System;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;

// Disable "Missing XML comment for publicly visible type or member" and
// "Namespace Element" warnings.
#pragma warning disable 1591

namespace SelvoFen.UIProcessDesigner
{
	#region EntryTransitionConnectAction

	/// <summary>
	/// A ConnectAction that creates an EntryTransition
	/// </summary>
	internal class EntryTransitionConnectAction : ConnectAction
	{
		private ConnectionType[] connectionTypes;
		private Cursor sourceCursor;
		private Cursor targetCursor;

		#region Constructor, domain properties
		/// <summary>
		/// EntryTransitionConnectAction Constructor
		/// </summary>
		/// <param name="diagram">Owning Diagram for this Action.</param>
		public EntryTransitionConnectAction(Diagram diagram)
			: base(diagram, /* allowWithoutStore*/ true)
		{
			// Load the cursors

			global::System.Resources.ResourceManager resourceManager = global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel.SingletonResourceManager;
			// The current UI culture picks any localized variant of the cursor resources.
			global::System.Globalization.CultureInfo culture = global::System.Globalization.CultureInfo.CurrentUICulture;

			// Source cursor
			byte[] cursorBits = (byte[])resourceManager.GetObject("EntryTransitionSourceCursor", culture);
			// The cursor is built from the resource bytes while the stream is open; the stream is
			// released right after.
			using (global::System.IO.MemoryStream memStream = new global::System.IO.MemoryStream(cursorBits))
			{
				this.sourceCursor = new global::System.Windows.Forms.Cursor(memStream);
			}

			// Target cursor
			cursorBits = (byte[])resourceManager.GetObject("EntryTransitionTargetCursor", culture);
			using (global::System.IO.MemoryStream memStream = new global::System.IO.MemoryStream(cursorBits))
			{
				this.targetCursor = new global::System.Windows.Forms.Cursor(memStream);
			}
		}

		/// <summary>
		/// Called by MouseHandler when the cursor may change.
		/// </summary>
		/// <param name="currentCursor">The cursor being used.</param>
		/// <param name="diagramClientView">DiagramClientView where the mouse is positioned.</param>
		/// <param name="mousePosition">Current mouse position.</param>
		/// <returns>Cursor to use.</returns>
		public override Cursor GetCursor(Cursor currentCursor, DiagramClientView diagramClientView, PointD mousePosition)
		{
			// If the cursor has not been set to No yet, and the engine is not
			// in the middle of a drag, calculate a new cursor.
			if (this.MouseDownHitShape == null && currentCursor != Cursors.No)
			{
				// We may not be over an element that we can connect to, so
				// explicitly determine the shape we are over.
				DiagramHitTestInfo hitInfo = new DiagramHitTestInfo(diagramClientView);
				this.Diagram.DoHitTest(mousePosition, hitInfo);

				// DoHitTest has just filled hitInfo for the position under the mouse; the shape
				// found here is what the source test is run against, even when it is not a
				// connectable element.
				ShapeElement sourceShapeElement = hitInfo.HitDiagramItem.Shape;
				// Index 0 is always the only entry: GetConnectionTypes returns a single-element
				// array whatever shapes are passed, so the target argument is irrelevant here.
				ConnectionType connectionType = this.GetConnectionTypes(sourceShapeElement, /* targetShapeElement*/ null)[0];

				string connectionWarning = string.Empty;
				// Passing a null target makes CanCreateConnection check the source alone through
				// EntryTransitionBuilder.CanAcceptSource, so the "No" cursor appears before the
				// user commits to a drag from an element that cannot start an entry link.
				if (!connectionType.CanCreateConnection(
					sourceShapeElement,
					null,
					ref connectionWarning))
				{
					// We can't create the connection, so show a "No" sign
					return Cursors.No;
				}
			}

			// Reached both when a valid source is under the mouse and during a drag, so the base
			// class can pick the source or target cursor through GetCursorFromCursorType.
			return base.GetCursor(currentCursor, diagramClientView, mousePosition);
		} // GetCursor override

		/// <summary>
		/// Returns the source or target cursor loaded from the resources for the
		/// given cursor type, otherwise the base class cursor.
		/// </summary>
		protected override Cursor GetCursorFromCursorType(ConnectActionCursor connectActionCursor)
		{
			// Only Source and Target use the custom cursors; every other cursor type falls through
			// to the base class.
			if (connectActionCursor == ConnectActionCursor.Source)
			{
				return this.sourceCursor;
			}
			else if (connectActionCursor == ConnectActionCursor.Target)
			{
				return this.targetCursor;
			}

			return base.GetCursorFromCursorType(connectActionCursor);
		}
		#endregion

		/// <summary>
		///  Dispose override
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The finally block makes sure base.Dispose runs even if releasing a cursor throws.
			try
			{
				if (disposing)
				{
					// Each cursor is nulled after disposal so a second Dispose call does not
					// dispose it again.
					if (this.sourceCursor != null)
					{
						(this.sourceCursor as IDisposable).Dispose();
						this.sourceCursor = null;
					}

					if (this.targetCursor != null)
					{
						(this.targetCursor as IDisposable).Dispose();
						this.targetCursor = null;
					}
				}
			}
			finally
			{
				// Always call the base class
				base.Dispose(disposing);
			}
		}

		#region ConnectAction override: returns type(s) to create
		/// <summary>
		/// Returns an array of EntryTransitionConnectionType. Because only one
		/// connection type exists, it is safe to just store the connectionTypes locally.
		/// </summary>
		protected override ConnectionType[] GetConnectionTypes(ShapeElement sourceShapeElement, ShapeElement targetShapeElement)
		{
			// Built once and reused on every call; this holds only while a single connection type
			// exists and it keeps no per-connection state.
			if (this.connectionTypes == null)
			{
				this.connectionTypes = new ConnectionType[] { new EntryTransitionConnectionType() };
			}

			return this.connectionTypes;
		}
		#endregion

		#region EntryTransitionConnectionType and EntryTransitionConnectionTypeBase
		private class EntryTransitionConnectionTypeBase : ConnectionType
		{
			/// <summary>
			/// Protects the type from being directly instantiated.
			/// </summary>
			protected EntryTransitionConnectionTypeBase() { }

			#region ConnectionType virtual functions: return everything allowed
			/// <summary>
			/// Replaces a pass through shape (a compartment, or a swimlane that forwards
			/// drag and drop to its parent) with its parent shape. This must be done
			/// before all of the other logic.
			/// </summary>
			private static ShapeElement RemovePassThroughShapes(ShapeElement shape)
			{
				// A Compartment is always replaced by its ParentShape, so a drop on a list inside
				// a shape counts as a drop on the shape.
				if (shape is Compartment)
				{
					return shape.ParentShape;
				}
				SwimlaneShape swimlane = shape as SwimlaneShape;
				// A swimlane is replaced only when ForwardDragDropToParent is set; other swimlanes
				// stay valid link ends in their own right.
				if (swimlane != null && swimlane.ForwardDragDropToParent)
				{
					return shape.ParentShape;
				}

				return shape; // else nothing to do
			}

			/// <summary>
			/// Determines the source (and target) model elements, falling back to the
			/// shapes themselves when their ModelElement property is null. Without a target
			/// it calls EntryTransitionBuilder.CanAcceptSource(ModelElement), otherwise
			/// EntryTransitionBuilder.CanAcceptSourceAndTarget(ModelElement, ModelElement).
			/// </summary>
			/// <param name="sourceShapeElement">ShapeElement from which the source
			/// ModelElement was derived.</param>
			/// <param name="targetShapeElement">ShapeElement from which the target
			/// ModelElement was derived.</param>
			public override bool CanCreateConnection(ShapeElement sourceShapeElement, ShapeElement targetShapeElement, ref string connectionWarning)
			{
				if (sourceShapeElement == null)
					throw new ArgumentNullException("sourceShapeElement");

				// Remove pass through shapes pre layout
				sourceShapeElement = RemovePassThroughShapes( sourceShapeElement );

				ModelElement source = sourceShapeElement.ModelElement;
				// A shape without a ModelElement is itself a ModelElement, so the shape is passed
				// to the builder in its place.
				if (source == null)
					source = sourceShapeElement;

				if (targetShapeElement == null)
				{
					return EntryTransitionBuilder.CanAcceptSource(source);
				}

				// Remove pass through shapes pre layout
				targetShapeElement = RemovePassThroughShapes( targetShapeElement );

				ModelElement target = targetShapeElement.ModelElement;
				if (target == null)
					target = targetShapeElement;

				return EntryTransitionBuilder.CanAcceptSourceAndTarget(source, target);
			}

			/// <summary>
			/// Returns true
			/// </summary>
			/// <param name="sourceShapeElement"> The source shape.</param>
			/// <param name="targetShapeElement">The target shape</param>
			/// <returns>true</returns>
			/// <remarks>
			/// All possible logic is handled in the CanAcceptSourceAndTarget functions.
			/// </remarks>
			public override bool IsValidSourceAndTarget(ShapeElement sourceShapeElement, ShapeElement targetShapeElement)
			{
				// All possible logic is handled in the CanAcceptSourceAndTarget functions.
				return true;
			}
			#endregion

			#region ConnectionType override: Executed the commands to create the model elements
			/// <summary>
			/// Executes the logic to create the EntryTransition model element for the appropriate
			/// ModelElement or ShapeElement pair. If the ModelElement properties are null,
			/// the shapes themselves are passed to EntryTransitionBuilder.Connect.
			/// Model element creation may cause diagramming elements to be created. Be sure
			/// that references are available to all of the shapes that will need updated
			/// visual elements.
			/// </summary>
			/// <param name="sourceShapeElement">Source ShapeElement</param>
			/// <param name="targetShapeElement">Target ShapeElement</param>
			/// <param name="paintFeedbackArgs">Hit test information from the location where the mouse was released.</param>
			public override void CreateConnection(ShapeElement sourceShapeElement, ShapeElement targetShapeElement, PaintFeedbackArgs paintFeedbackArgs)
			{
				if (sourceShapeElement == null)
					throw new ArgumentNullException("sourceShapeElement");
				// Unlike CanCreateConnection, creation needs both ends, so a null target is
				// rejected here rather than treated as a source-only check.
				if (targetShapeElement == null)
					throw new ArgumentNullException("targetShapeElement");

				// Remove pass through shapes pre layout
				sourceShapeElement = RemovePassThroughShapes(sourceShapeElement);
				// Both ends are unwrapped the same way as in CanCreateConnection, so the pair
				// connected is the pair that was validated.
				targetShapeElement = RemovePassThroughShapes(targetShapeElement);

				// Fall back to ShapeElement if ModelElement is null.
				ModelElement source = sourceShapeElement.ModelElement;
				if (source == null)
					source = sourceShapeElement;

				ModelElement target = targetShapeElement.ModelElement;
				if (target == null)
					target = targetShapeElement;

				EntryTransitionBuilder.Connect(source, target);
			}
			#endregion
		}

		/// <summary>
		/// The EntryTransition connection type.
		/// </summary>
		private class EntryTransitionConnectionType : EntryTransitionConnectionTypeBase
		{
			/// Constructor
			public EntryTransitionConnectionType()
				: base()
			{
			}
		}
		#endregion
	}
	#endregion
}
#pragma warning restore 1591
