namespace SelvoFen.UIProcessDesigner
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Collections.Generic;
	using System.Diagnostics;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;

	/// <summary>
	/// Diagram type derived from <see cref="Microsoft.VisualStudio.Modeling.Diagrams.Diagram"/>. See the Diagrams topic in the Domain-Specific Language Tools documentation.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("be1d2d75-3900-4296-94b7-09c35089a113")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.UIProcessDesignerDiagram.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.UIProcessDesignerDiagram.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[System.CLSCompliant(true)]
	public class UIProcessDesignerDiagram : Diagram
	{
		#region Constructors and domain-specific code

        /// <summary>
        /// Domain class id for UIProcessDesignerDiagram.
        /// </summary>
        public static readonly Guid DomainClassId = new Guid("be1d2d75-3900-4296-94b7-09c35089a113");

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="store">Store where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public UIProcessDesignerDiagram(Store store, params PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartition : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public UIProcessDesignerDiagram(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion

		#region Shape styles and fields
		/// <summary>
		/// Both caches are static, so every diagram of this class shares one style set and one
		/// field list. Each is built on first access and reused after that.
		/// </summary>
		private static StyleSet classStyleSet;
		private static IList<ShapeField> shapeFields;

		/// <summary>
		/// Per-class style set for this shape.
		/// </summary>
		protected override StyleSet ClassStyleSet
		{
			get
			{
				if (classStyleSet == null)
				{
					// Created only when the cache is still null. Later instances reuse the first
					// result instead of building their own.
					classStyleSet = this.CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}

		/// <summary>
		/// Per-class ShapeFields for this shape.
		/// </summary>
		public override IList<ShapeField> ShapeFields
		{
			get
			{
				if (shapeFields == null)
				{
					// Uses base.CreateShapeFields, so the cached list is the one the diagram
					// machinery builds. That includes whatever InitializeShapeFields adds.
					shapeFields = base.CreateShapeFields();
				}
				return shapeFields;
			}
		}
		#endregion

		#region UIProcessDesignerDiagram specific
		/// <summary>
		/// Each diagram instance has one connect action. It is created the first time an
		/// EntryTransition tool is active over the view and kept until Dispose.
		/// </summary>
		private global::SelvoFen.UIProcessDesigner.EntryTransitionConnectAction entryTransitionConnectAction;

        #region ActivateConnectAction_OnMouseEnter
        /// <summary>
		/// Set the active action
		/// </summary>
		/// <param name="pointArgs"></param>
		public override void OnViewMouseEnter(DiagramPointEventArgs pointArgs)
		{

			// The client view is read from pointArgs further down, so null is rejected here.
			if (pointArgs == null)
				throw new ArgumentNullException("pointArgs");
			DiagramView view = this.ActiveDiagramView;
			// Without an active view there is no toolbox to inspect, and the active action stays
			// as it was.
			if (view != null)
			{
				MouseAction action = null;
				// Only a toolbox item carrying the "EntryTransition.1.0" filter string turns on
				// the connect action. Any other tool leaves action as null.
				if (view.SelectedToolboxItemSupportsFilterString(@"EntryTransition.1.0"))
				{
					if (this.entryTransitionConnectAction == null)
					{
						this.entryTransitionConnectAction = new global::SelvoFen.UIProcessDesigner.EntryTransitionConnectAction(this);
						// Subscribed once, because the action is created only once per diagram.
						// Subscribing on every mouse enter would add the handler again each time.
						this.entryTransitionConnectAction.MouseActionDeactivated += new MouseAction.MouseActionDeactivatedEventHandler(this.OnConnectActionDeactivated);
						
					}
					action = this.entryTransitionConnectAction;
				}
				else
				{
					// A null action hands mouse handling back to the view's default behaviour.
					// This stops a transition tool that was used earlier from staying active.
					action = null;
				}

				// The action is assigned only when it differs from the current one, so an action
				// already in progress is not reset each time the pointer re-enters the view.
				if (pointArgs.DiagramClientView.ActiveMouseAction != action)
					pointArgs.DiagramClientView.ActiveMouseAction = action;
			}

		}
		#endregion End ActivateConnectAction_OnMouseEnter

		#region ActivateConnectAction_ConnectActionDeactivated
		/// <summary>
		/// Step to the next tool in the toolbox
		/// </summary>
		private void OnConnectActionDeactivated(object sender, DiagramEventArgs e)
		{
			DiagramView view = this.ActiveDiagramView;
			// Both the view and its toolbox may be absent, for example while the diagram is
			// closing. In that case nothing happens.
			if (view != null && view.Toolbox != null)
			{
				// Runs after the connect action ends. It tells the toolbox the selected item was
				// used, which moves the toolbox on from the transition tool.
				view.Toolbox.SelectedToolboxItemUsed();
			}
		}
		#endregion End ActivateConnectAction_ConnectActionDeactivated

		#region ActivateConnectAction_OnDispose
        /// <summary>
        /// Dispose the connectAction
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
			// The finally block makes sure base.Dispose runs even if disposing the connect action
			// throws.
			try
			{
				if (disposing && this.entryTransitionConnectAction != null)
				{
					this.entryTransitionConnectAction.Dispose();
					// Clearing the field means a second Dispose(true) call does not dispose the
					// action again.
					this.entryTransitionConnectAction = null;
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		#endregion End ActivateConnectAction_OnDispose
		
		#region Show/Hide Connection on IsToolAllowed
		/// <summary>
		/// A Require filter means only toolbox items carrying the "UIProcessDesigner.1.0" filter
		/// are offered for this diagram.
		/// </summary>
		private static ToolboxItemFilterAttribute[] toolboxFilters = new ToolboxItemFilterAttribute[]
		{
			new ToolboxItemFilterAttribute("UIProcessDesigner.1.0", ToolboxItemFilterType.Require),
		};
		public override global::System.Collections.ICollection TargetToolboxItemFilterAttributes
		{
			get 
			{
				// Returns the shared static array, so every diagram instance reports the same
				// filters.
				return UIProcessDesignerDiagram.toolboxFilters;
			}
		}
		#endregion End Hide/Show Connection on IsToolAllowed
	
		#region AddElementWithNoShape_ShouldAddShapeForElement

		/// <summary>
		/// Returns true if a shape should be added to this diagram for the given element, false otherwise.
		/// By default we add a shape for each element. 
		/// </summary>
		/// <param name="element">The element to check whether a shape should be added for it.</param>
		/// <returns>True if a shape should be added to this diagram for the given element, false otherwise</returns>
		protected override bool ShouldAddShapeForElement(ModelElement element)
        {
			// Every element handed to this diagram gets a shape, with no filtering by type.
			return true; 
		}
		#endregion End AddElementWithNoShape_ShouldAddShapeForElement

		#region AutoPlaceChildShapes

        /// <summary>
        /// Gets a value indicating whether shapes should be automatically placed on the diagram.
        /// </summary>
        public override bool ShouldAutoPlaceChildShapes
        {
		    get
		    {
			    // New child shapes are always placed automatically, not left where they were
			    // created.
			    return true;
		    }
        }

		#endregion End AutoPlaceChildShapes
		
		#region Overridden OnChildConfiguring to handle connectors
		/// <summary>
		/// Called when a BinaryLinkShape has been created for the link. Use to connect the shape to the from/to shapes.
		/// </summary>
		/// <param name="child">The connector that has just been created</param>
		/// <param name="createdDuringViewFixup">True if the connector was created during view fixup; false if it was created during change propogation or by the user</param>
		protected override void OnChildConfiguring(ShapeElement child, bool createdDuringViewFixup)
		{
			// Only binary link shapes need their ends attached. Every other child goes through the
			// base handling unchanged.
			BinaryLinkShape connector = child as BinaryLinkShape;
			if (connector == null)
			{
				base.OnChildConfiguring(child, createdDuringViewFixup);
				return;
			}

			// Find the start and end of the connector, and make the link
			NodeShape sourceShape;
			NodeShape targetShape;
			GetSourceAndTargetForConnector(connector, out sourceShape, out targetShape);
			// Either end may be null when no node shape for that end is on this diagram. The
			// connector is passed through as found.
			connector.Connect(sourceShape, targetShape);
		}

        /// <summary>
        /// Used to determine the source and target node shapes for a binary link shape connecting them
        /// </summary>
        /// <param name="connector">The connector to determine the source and target for</param>
        /// <param name="sourceShape">The shape representing the source of the connector</param>
        /// <param name="targetShape">The shape representing the target of the connector</param>
		internal void GetSourceAndTargetForConnector(BinaryLinkShape connector, out NodeShape sourceShape, out NodeShape targetShape)
		{
			// Both outputs start as null, so the check below always holds and both ends come from
			// GetEndShapesForConnector.
			sourceShape = null;
			targetShape = null;
            if (sourceShape == null || targetShape == null)
			{
				NodeShape[] endNodeShapes = this.GetEndShapesForConnector(connector);
				if (sourceShape == null)
				{
					// Index 0 is the source end and index 1 is the target end, matching the order
					// of the link's LinkedElements.
					sourceShape = endNodeShapes[0];
				}
				if (targetShape == null)
				{
					targetShape = endNodeShapes[1];
				}
			}
		}

		#region Helper functions

        /// <summary>
        /// Get a list of the node shapes connected to a given connector
        /// </summary>
        /// <param name="connector">The connector to check</param>
		private NodeShape[] GetEndShapesForConnector(BinaryLinkShape connector)
		{
			// If the connector's model element is not an ElementLink, both ends stay null.
			ElementLink elementLink = connector.ModelElement as ElementLink;
			NodeShape source = null;
			NodeShape target = null;
			if (elementLink != null)
			{
				System.Collections.ObjectModel.ReadOnlyCollection<ModelElement> linkedElements = elementLink.LinkedElements;
				// Only links with exactly two linked elements are resolved. Any other count gives
				// two null ends.
				if (linkedElements.Count == 2) // It should have 2 end roles 
				{
					Diagram modelDiagram = this.Diagram;
					ModelElement link = linkedElements[0]; // Might be a relationship or a shape depending on what we are connecting
					// Iterates over a copied list of the element's presentations. Only the first
					// NodeShape on this same diagram is taken, so shapes of the element on other
					// diagrams are ignored.
					foreach (PresentationElement p in System.Linq.Enumerable.ToList<Microsoft.VisualStudio.Modeling.Diagrams.PresentationElement>(Microsoft.VisualStudio.Modeling.Diagrams.PresentationViewsSubject.GetPresentation(link)))
					{
						NodeShape shape = p as NodeShape;
						if (shape != null && shape.Diagram == modelDiagram)
						{
							source = shape;
							break;
						}
					}

					// Same search for the second linked element, which becomes the target.
					link = linkedElements[1];
                    foreach (PresentationElement p in System.Linq.Enumerable.ToList<Microsoft.VisualStudio.Modeling.Diagrams.PresentationElement>(Microsoft.VisualStudio.Modeling.Diagrams.PresentationViewsSubject.GetPresentation(link)))
					{
						NodeShape shape = p as NodeShape;
						if (shape != null && shape.Diagram == modelDiagram)
						{
							target = shape;
							break;
						}
					}
				}
			}

			// Always returns two entries in the order source, target. Either one may be null.
			return new NodeShape[] { source, target };
		}
		#endregion End Helper functions

		#endregion End AutoPlaceChildShapes - overridden OnChildConfiguring to handle connectors
	
		#region CreateChildShape
		/// <summary>
        /// Overridden to create the shape mapped to the given model element.
		/// </summary>
		protected override ShapeElement CreateChildShape(ModelElement element)
		{
			#region UIProcessDesignerDiagram

			// If the element is targeting the DateTimeEntryNA domain class,
			// and is not an element link, create a DateTimeEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.DateTimeEntryNA)
			{
				// Tests run in order and the first match wins, so if one domain class derives from
				// another, the more specific test has to come before the more general one.
				global::SelvoFen.UIProcessDesigner.DateTimeEntryShape shape__DateTimeEntryNA = new global::SelvoFen.UIProcessDesigner.DateTimeEntryShape(this.Partition);
				if (shape__DateTimeEntryNA != null)
				{
					// New shapes start at the DefaultSize of their shape class. Several domain
					// classes share one shape class, so they all get the same size.
					shape__DateTimeEntryNA.Size = shape__DateTimeEntryNA.DefaultSize;
				}
				return shape__DateTimeEntryNA;
			}
			// If the element is targeting the SingleSelectOtherEntry domain class,
			// and is not an element link, create a SelectEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.SingleSelectOtherEntry)
			{
				global::SelvoFen.UIProcessDesigner.SelectEntryShape shape__SingleSelectOtherEntry = new global::SelvoFen.UIProcessDesigner.SelectEntryShape(this.Partition);
				if (shape__SingleSelectOtherEntry != null)
				{
					shape__SingleSelectOtherEntry.Size = shape__SingleSelectOtherEntry.DefaultSize;
				}
				return shape__SingleSelectOtherEntry;
			}
			// If the element is targeting the MultiSelectOtherEntry domain class,
			// and is not an element link, create a SelectEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.MultiSelectOtherEntry)
			{
				global::SelvoFen.UIProcessDesigner.SelectEntryShape shape__MultiSelectOtherEntry = new global::SelvoFen.UIProcessDesigner.SelectEntryShape(this.Partition);
				if (shape__MultiSelectOtherEntry != null)
				{
					shape__MultiSelectOtherEntry.Size = shape__MultiSelectOtherEntry.DefaultSize;
				}
				return shape__MultiSelectOtherEntry;
			}
			// If the element is targeting the AddressEntryNA domain class,
			// and is not an element link, create a TextEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.AddressEntryNA)
			{
				global::SelvoFen.UIProcessDesigner.TextEntryShape shape__AddressEntryNA = new global::SelvoFen.UIProcessDesigner.TextEntryShape(this.Partition);
				if (shape__AddressEntryNA != null)
				{
					shape__AddressEntryNA.Size = shape__AddressEntryNA.DefaultSize;
				}
				return shape__AddressEntryNA;
			}
			// If the element is targeting the DateEntryNA domain class,
			// and is not an element link, create a DateTimeEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.DateEntryNA)
			{
				global::SelvoFen.UIProcessDesigner.DateTimeEntryShape shape__DateEntryNA = new global::SelvoFen.UIProcessDesigner.DateTimeEntryShape(this.Partition);
				if (shape__DateEntryNA != null)
				{
					shape__DateEntryNA.Size = shape__DateEntryNA.DefaultSize;
				}
				return shape__DateEntryNA;
			}
			// If the element is targeting the NumberEntryNA domain class,
			// and is not an element link, create a NumberEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.NumberEntryNA)
			{
				global::SelvoFen.UIProcessDesigner.NumberEntryShape shape__NumberEntryNA = new global::SelvoFen.UIProcessDesigner.NumberEntryShape(this.Partition);
				if (shape__NumberEntryNA != null)
				{
					shape__NumberEntryNA.Size = shape__NumberEntryNA.DefaultSize;
				}
				return shape__NumberEntryNA;
			}
			// If the element is targeting the DateTimeEntry domain class,
			// and is not an element link, create a DateTimeEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.DateTimeEntry)
			{
				global::SelvoFen.UIProcessDesigner.DateTimeEntryShape shape__DateTimeEntry = new global::SelvoFen.UIProcessDesigner.DateTimeEntryShape(this.Partition);
				if (shape__DateTimeEntry != null)
				{
					shape__DateTimeEntry.Size = shape__DateTimeEntry.DefaultSize;
				}
				return shape__DateTimeEntry;
			}
			// If the element is targeting the GraphicAnnotation domain class,
			// and is not an element link, create a GraphicEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.GraphicAnnotation)
			{
				global::SelvoFen.UIProcessDesigner.GraphicEntryShape shape__GraphicAnnotation = new global::SelvoFen.UIProcessDesigner.GraphicEntryShape(this.Partition);
				if (shape__GraphicAnnotation != null)
				{
					shape__GraphicAnnotation.Size = shape__GraphicAnnotation.DefaultSize;
				}
				return shape__GraphicAnnotation;
			}
			// If the element is targeting the PhoneEntryNA domain class,
			// and is not an element link, create a TextEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.PhoneEntryNA)
			{
				global::SelvoFen.UIProcessDesigner.TextEntryShape shape__PhoneEntryNA = new global::SelvoFen.UIProcessDesigner.TextEntryShape(this.Partition);
				if (shape__PhoneEntryNA != null)
				{
					shape__PhoneEntryNA.Size = shape__PhoneEntryNA.DefaultSize;
				}
				return shape__PhoneEntryNA;
			}
			// If the element is targeting the SingleSelectEntry domain class,
			// and is not an element link, create a SelectEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.SingleSelectEntry)
			{
				global::SelvoFen.UIProcessDesigner.SelectEntryShape shape__SingleSelectEntry = new global::SelvoFen.UIProcessDesigner.SelectEntryShape(this.Partition);
				if (shape__SingleSelectEntry != null)
				{
					shape__SingleSelectEntry.Size = shape__SingleSelectEntry.DefaultSize;
				}
				return shape__SingleSelectEntry;
			}
			// If the element is targeting the MultiSelectEntry domain class,
			// and is not an element link, create a SelectEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.MultiSelectEntry)
			{
				global::SelvoFen.UIProcessDesigner.SelectEntryShape shape__MultiSelectEntry = new global::SelvoFen.UIProcessDesigner.SelectEntryShape(this.Partition);
				if (shape__MultiSelectEntry != null)
				{
					shape__MultiSelectEntry.Size = shape__MultiSelectEntry.DefaultSize;
				}
				return shape__MultiSelectEntry;
			}
			// If the element is targeting the PostalCodeEntryNA domain class,
			// and is not an element link, create a NumberEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.PostalCodeEntryNA)
			{
				global::SelvoFen.UIProcessDesigner.NumberEntryShape shape__PostalCodeEntryNA = new global::SelvoFen.UIProcessDesigner.NumberEntryShape(this.Partition);
				if (shape__PostalCodeEntryNA != null)
				{
					shape__PostalCodeEntryNA.Size = shape__PostalCodeEntryNA.DefaultSize;
				}
				return shape__PostalCodeEntryNA;
			}
			// If the element is targeting the AddressEntry domain class,
			// and is not an element link, create a TextEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.AddressEntry)
			{
				global::SelvoFen.UIProcessDesigner.TextEntryShape shape__AddressEntry = new global::SelvoFen.UIProcessDesigner.TextEntryShape(this.Partition);
				if (shape__AddressEntry != null)
				{
					shape__AddressEntry.Size = shape__AddressEntry.DefaultSize;
				}
				return shape__AddressEntry;
			}
			// If the element is targeting the DateEntry domain class,
			// and is not an element link, create a DateTimeEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.DateEntry)
			{
				global::SelvoFen.UIProcessDesigner.DateTimeEntryShape shape__DateEntry = new global::SelvoFen.UIProcessDesigner.DateTimeEntryShape(this.Partition);
				if (shape__DateEntry != null)
				{
					shape__DateEntry.Size = shape__DateEntry.DefaultSize;
				}
				return shape__DateEntry;
			}
			// If the element is targeting the NameEntry domain class,
			// and is not an element link, create a TextEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.NameEntry)
			{
				global::SelvoFen.UIProcessDesigner.TextEntryShape shape__NameEntry = new global::SelvoFen.UIProcessDesigner.TextEntryShape(this.Partition);
				if (shape__NameEntry != null)
				{
					shape__NameEntry.Size = shape__NameEntry.DefaultSize;
				}
				return shape__NameEntry;
			}
			// If the element is targeting the GraphicDisplay domain class,
			// and is not an element link, create a GraphicEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.GraphicDisplay)
			{
				global::SelvoFen.UIProcessDesigner.GraphicEntryShape shape__GraphicDisplay = new global::SelvoFen.UIProcessDesigner.GraphicEntryShape(this.Partition);
				if (shape__GraphicDisplay != null)
				{
					shape__GraphicDisplay.Size = shape__GraphicDisplay.DefaultSize;
				}
				return shape__GraphicDisplay;
			}
			// If the element is targeting the NumberEntry domain class,
			// and is not an element link, create a NumberEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.NumberEntry)
			{
				global::SelvoFen.UIProcessDesigner.NumberEntryShape shape__NumberEntry = new global::SelvoFen.UIProcessDesigner.NumberEntryShape(this.Partition);
				if (shape__NumberEntry != null)
				{
					shape__NumberEntry.Size = shape__NumberEntry.DefaultSize;
				}
				return shape__NumberEntry;
			}
			// If the element is targeting the NoteEntry domain class,
			// and is not an element link, create a TextEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.NoteEntry)
			{
				global::SelvoFen.UIProcessDesigner.TextEntryShape shape__NoteEntry = new global::SelvoFen.UIProcessDesigner.TextEntryShape(this.Partition);
				if (shape__NoteEntry != null)
				{
					shape__NoteEntry.Size = shape__NoteEntry.DefaultSize;
				}
				return shape__NoteEntry;
			}
			// If the element is targeting the PasswordEntry domain class,
			// and is not an element link, create a PasswordEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.PasswordEntry)
			{
				global::SelvoFen.UIProcessDesigner.PasswordEntryShape shape__PasswordEntry = new global::SelvoFen.UIProcessDesigner.PasswordEntryShape(this.Partition);
				if (shape__PasswordEntry != null)
				{
					shape__PasswordEntry.Size = shape__PasswordEntry.DefaultSize;
				}
				return shape__PasswordEntry;
			}
			// If the element is targeting the PhoneEntry domain class,
			// and is not an element link, create a TextEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.PhoneEntry)
			{
				global::SelvoFen.UIProcessDesigner.TextEntryShape shape__PhoneEntry = new global::SelvoFen.UIProcessDesigner.TextEntryShape(this.Partition);
				if (shape__PhoneEntry != null)
				{
					shape__PhoneEntry.Size = shape__PhoneEntry.DefaultSize;
				}
				return shape__PhoneEntry;
			}
			// If the element is targeting the YesNoEntry domain class,
			// and is not an element link, create a TextEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.YesNoEntry)
			{
				global::SelvoFen.UIProcessDesigner.TextEntryShape shape__YesNoEntry = new global::SelvoFen.UIProcessDesigner.TextEntryShape(this.Partition);
				if (shape__YesNoEntry != null)
				{
					shape__YesNoEntry.Size = shape__YesNoEntry.DefaultSize;
				}
				return shape__YesNoEntry;
			}
			// If the element is targeting the SignatureCaptureEntry domain class,
			// and is not an element link, create a SignatureCaptureShape.
			if (element is global::SelvoFen.UIProcessDesigner.SignatureCaptureEntry)
			{
				global::SelvoFen.UIProcessDesigner.SignatureCaptureShape shape__SignatureCaptureEntry = new global::SelvoFen.UIProcessDesigner.SignatureCaptureShape(this.Partition);
				if (shape__SignatureCaptureEntry != null)
				{
					shape__SignatureCaptureEntry.Size = shape__SignatureCaptureEntry.DefaultSize;
				}
				return shape__SignatureCaptureEntry;
			}
			// If the element is targeting the DataField domain class,
			// and is not an element link, create a DataFieldShape.
			if (element is global::SelvoFen.UIProcessDesigner.DataField)
			{
				global::SelvoFen.UIProcessDesigner.DataFieldShape shape__DataField = new global::SelvoFen.UIProcessDesigner.DataFieldShape(this.Partition);
				if (shape__DataField != null)
				{
					shape__DataField.Size = shape__DataField.DefaultSize;
				}
				return shape__DataField;
			}
			// If the element is targeting the PostalCodeEntry domain class,
			// and is not an element link, create a NumberEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.PostalCodeEntry)
			{
				global::SelvoFen.UIProcessDesigner.NumberEntryShape shape__PostalCodeEntry = new global::SelvoFen.UIProcessDesigner.NumberEntryShape(this.Partition);
				if (shape__PostalCodeEntry != null)
				{
					shape__PostalCodeEntry.Size = shape__PostalCodeEntry.DefaultSize;
				}
				return shape__PostalCodeEntry;
			}
			// If the element is targeting the TextEntry domain class,
			// and is not an element link, create a TextEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.TextEntry)
			{
				global::SelvoFen.UIProcessDesigner.TextEntryShape shape__TextEntry = new global::SelvoFen.UIProcessDesigner.TextEntryShape(this.Partition);
				if (shape__TextEntry != null)
				{
					shape__TextEntry.Size = shape__TextEntry.DefaultSize;
				}
				return shape__TextEntry;
			}
			// If the element is targeting the SelectEntry domain class,
			// and is not an element link, create a SelectEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.SelectEntry)
			{
				global::SelvoFen.UIProcessDesigner.SelectEntryShape shape__SelectEntry = new global::SelvoFen.UIProcessDesigner.SelectEntryShape(this.Partition);
				if (shape__SelectEntry != null)
				{
					shape__SelectEntry.Size = shape__SelectEntry.DefaultSize;
				}
				return shape__SelectEntry;
			}
			// If the element is targeting the Conditional domain class,
			// and is not an element link, create a ConditionalShape.
			if (element is global::SelvoFen.UIProcessDesigner.Conditional)
			{
				global::SelvoFen.UIProcessDesigner.ConditionalShape shape__Conditional = new global::SelvoFen.UIProcessDesigner.ConditionalShape(this.Partition);
				if (shape__Conditional != null)
				{
					shape__Conditional.Size = shape__Conditional.DefaultSize;
				}
				return shape__Conditional;
			}
			// If the element is targeting the UserLoginEntry domain class,
			// and is not an element link, create a PasswordEntryShape.
			if (element is global::SelvoFen.UIProcessDesigner.UserLoginEntry)
			{
				global::SelvoFen.UIProcessDesigner.PasswordEntryShape shape__UserLoginEntry = new global::SelvoFen.UIProcessDesigner.PasswordEntryShape(this.Partition);
				if (shape__UserLoginEntry != null)
				{
					shape__UserLoginEntry.Size = shape__UserLoginEntry.DefaultSize;
				}
				return shape__UserLoginEntry;
			}
			// If the element is targeting the FormAction domain class,
			// and is not an element link, create a FormActionShape.
			if (element is global::SelvoFen.UIProcessDesigner.FormAction)
			{
				global::SelvoFen.UIProcessDesigner.FormActionShape shape__FormAction = new global::SelvoFen.UIProcessDesigner.FormActionShape(this.Partition);
				if (shape__FormAction != null)
				{
					shape__FormAction.Size = shape__FormAction.DefaultSize;
				}
				return shape__FormAction;
			}
			// If the element is targeting the FormResource domain class,
			// and is not an element link, create a FormResourceShape.
			if (element is global::SelvoFen.UIProcessDesigner.FormResource)
			{
				global::SelvoFen.UIProcessDesigner.FormResourceShape shape__FormResource = new global::SelvoFen.UIProcessDesigner.FormResourceShape(this.Partition);
				if (shape__FormResource != null)
				{
					shape__FormResource.Size = shape__FormResource.DefaultSize;
				}
				return shape__FormResource;
			}
			// If the element is targeting the EntryTransition domain class,
			// create a TransitionConnector.
			if (element is global::SelvoFen.UIProcessDesigner.EntryTransition)
			{
				// No Size is set for a connector. Its geometry comes from the two node shapes it
				// is joined to in OnChildConfiguring.
				global::SelvoFen.UIProcessDesigner.TransitionConnector shape__EntryTransition = new global::SelvoFen.UIProcessDesigner.TransitionConnector(this.Partition);
				return shape__EntryTransition;
			}
			#endregion // UIProcessDesignerDiagram

			// If we've reached this point we haven't been able to create a shape for the specified
			// model element. Let the base implementation try.
			return base.CreateChildShape(element);
		}
		#endregion End Override to CreateChildShape

		#region Decorator mapping for the diagram
        /// <summary>
        /// Initializes shape fields so that decorators with text can retrieve that text from
        /// the appropriate properties.
        /// </summary>
        /// <param name="shapeFields"></param>
        protected override void InitializeShapeFields(IList<ShapeField> shapeFields)
        {
			// The base fields are set up first. The lines below only subscribe decorator handlers.
			base.InitializeShapeFields (shapeFields);

			#region UIProcessDesignerDiagram specialization
			// DecoratorsInitialized is a static event on each shape class, so these handlers apply
			// to every shape of that class in the process. They are added again each time this
			// method runs.
			FormResourceShape.DecoratorsInitialized += new EventHandler(UIProcessDesignerDiagram.FormResourceShapeDecoratorMap.OnDecoratorsInitialized);
			TextEntryShape.DecoratorsInitialized += new EventHandler(UIProcessDesignerDiagram.TextEntryShapeDecoratorMap.OnDecoratorsInitialized);
			DateTimeEntryShape.DecoratorsInitialized += new EventHandler(UIProcessDesignerDiagram.DateTimeEntryShapeDecoratorMap.OnDecoratorsInitialized);
			GraphicEntryShape.DecoratorsInitialized += new EventHandler(UIProcessDesignerDiagram.GraphicEntryShapeDecoratorMap.OnDecoratorsInitialized);
			SelectEntryShape.DecoratorsInitialized += new EventHandler(UIProcessDesignerDiagram.SelectEntryShapeDecoratorMap.OnDecoratorsInitialized);
			NumberEntryShape.DecoratorsInitialized += new EventHandler(UIProcessDesignerDiagram.NumberEntryShapeDecoratorMap.OnDecoratorsInitialized);
			PasswordEntryShape.DecoratorsInitialized += new EventHandler(UIProcessDesignerDiagram.PasswordEntryShapeDecoratorMap.OnDecoratorsInitialized);
			SignatureCaptureShape.DecoratorsInitialized += new EventHandler(UIProcessDesignerDiagram.SignatureCaptureShapeDecoratorMap.OnDecoratorsInitialized);
			FormActionShape.DecoratorsInitialized += new EventHandler(UIProcessDesignerDiagram.FormActionShapeDecoratorMap.OnDecoratorsInitialized);
			DataFieldShape.DecoratorsInitialized += new EventHandler(UIProcessDesignerDiagram.DataFieldShapeDecoratorMap.OnDecoratorsInitialized);
			ConditionalShape.DecoratorsInitialized += new EventHandler(UIProcessDesignerDiagram.ConditionalShapeDecoratorMap.OnDecoratorsInitialized);
			#endregion // UIProcessDesignerDiagram
			
		}
		#region FormResourceShape
		// Initalization of decorator mapping for shape FormResourceShape
		internal static class FormResourceShapeDecoratorMap
		{
			
			public static void OnDecoratorsInitialized(object sender, System.EventArgs e)
			{
				// The sender has to be a ShapeElement, or this cast throws InvalidCastException.
				ShapeElement shape = (ShapeElement)sender;
				// Set NameDecorator text to the FormResource.NameDomainPropertyId display value
				AssociatedPropertyInfo propertyInfo = new AssociatedPropertyInfo(global::SelvoFen.UIProcessDesigner.FormResource.NameDomainPropertyId);
				
				// Needs a decorator named "NameDecorator" on the shape. The name is matched as a
				// string, so renaming the decorator in the shape definition breaks this lookup.
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, propertyInfo);
			}
		}
		#endregion // FormResourceShape
		#region TextEntryShape
		// Initalization of decorator mapping for shape TextEntryShape
		internal static class TextEntryShapeDecoratorMap
		{
			
			public static void OnDecoratorsInitialized(object sender, System.EventArgs e)
			{
				ShapeElement shape = (ShapeElement)sender;
				// Set NameDecorator text to the FormResource.NameDomainPropertyId display value
				AssociatedPropertyInfo propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				// This association has no domain class id, so it applies whatever the element's
				// class is.
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, propertyInfo);
				#region TextEntryShape
				#region Decorator NameDecorator mapping for TextEntry.NameDomainPropertyId
				// Set NameDecorator text to the TextEntry.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, propertyInfo);
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for NameEntry.NameDomainPropertyId
				// Set NameDecorator text to the NameEntry.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				// Passing NameEntry.DomainClassId limits this association to shapes whose element
				// is of that class. Like every mapping here, it reads
				// FormResource.NameDomainPropertyId.
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, NameEntry.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for NoteEntry.NameDomainPropertyId
				// Set NameDecorator text to the NoteEntry.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, NoteEntry.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for PhoneEntry.NameDomainPropertyId
				// Set NameDecorator text to the PhoneEntry.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, PhoneEntry.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for PhoneEntryNA.NameDomainPropertyId
				// Set NameDecorator text to the PhoneEntryNA.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, PhoneEntryNA.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for TextEntry.NameDomainPropertyId
				// Set NameDecorator text to the TextEntry.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, TextEntry.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for YesNoEntry.NameDomainPropertyId
				// Set NameDecorator text to the YesNoEntry.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, YesNoEntry.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for AddressEntryNA.NameDomainPropertyId
				// Set NameDecorator text to the AddressEntryNA.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, AddressEntryNA.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#endregion // TextEntryShape
			}
		}
		#endregion // TextEntryShape
		#region DateTimeEntryShape
		// Initalization of decorator mapping for shape DateTimeEntryShape
		internal static class DateTimeEntryShapeDecoratorMap
		{
			
			public static void OnDecoratorsInitialized(object sender, System.EventArgs e)
			{
				ShapeElement shape = (ShapeElement)sender;
				// Set NameDecorator text to the FormResource.NameDomainPropertyId display value
				AssociatedPropertyInfo propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, propertyInfo);
				#region DateTimeEntryShape
				#region Decorator NameDecorator mapping for DateEntryNA.NameDomainPropertyId
				// Set NameDecorator text to the DateEntryNA.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, DateEntryNA.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for DateTimeEntry.NameDomainPropertyId
				// Set NameDecorator text to the DateTimeEntry.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, DateTimeEntry.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for DateTimeEntryNA.NameDomainPropertyId
				// Set NameDecorator text to the DateTimeEntryNA.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, DateTimeEntryNA.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for FormResource.NameDomainPropertyId
				// Set NameDecorator text to the FormResource.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, propertyInfo);
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for DateEntryNA.NameDomainPropertyId
				// Set NameDecorator text to the DateEntryNA.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, DateEntryNA.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for DateTimeEntry.NameDomainPropertyId
				// Set NameDecorator text to the DateTimeEntry.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, DateTimeEntry.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for DateTimeEntryNA.NameDomainPropertyId
				// Set NameDecorator text to the DateTimeEntryNA.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, DateTimeEntryNA.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#endregion // DateTimeEntryShape
			}
		}
		#endregion // DateTimeEntryShape
		#region GraphicEntryShape
		// Initalization of decorator mapping for shape GraphicEntryShape
		internal static class GraphicEntryShapeDecoratorMap
		{
			
			public static void OnDecoratorsInitialized(object sender, System.EventArgs e)
			{
				ShapeElement shape = (ShapeElement)sender;
				// Set NameDecorator text to the FormResource.NameDomainPropertyId display value
				AssociatedPropertyInfo propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, propertyInfo);
				#region GraphicEntryShape
				#region Decorator NameDecorator mapping for GraphicAnnotation.NameDomainPropertyId
				// Set NameDecorator text to the GraphicAnnotation.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, GraphicAnnotation.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for FormResource.NameDomainPropertyId
				// Set NameDecorator text to the FormResource.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, propertyInfo);
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for GraphicAnnotation.NameDomainPropertyId
				// Set NameDecorator text to the GraphicAnnotation.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, GraphicAnnotation.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#endregion // GraphicEntryShape
			}
		}
		#endregion // GraphicEntryShape
		#region SelectEntryShape
		// Initalization of decorator mapping for shape SelectEntryShape
		internal static class SelectEntryShapeDecoratorMap
		{
			
			public static void OnDecoratorsInitialized(object sender, System.EventArgs e)
			{
				ShapeElement shape = (ShapeElement)sender;
				// Set NameDecorator text to the FormResource.NameDomainPropertyId display value
				AssociatedPropertyInfo propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, propertyInfo);
				#region SelectEntryShape
				#region Decorator NameDecorator mapping for SingleSelectEntry.NameDomainPropertyId
				// Set NameDecorator text to the SingleSelectEntry.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, SingleSelectEntry.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for SingleSelectOtherEntry.NameDomainPropertyId
				// Set NameDecorator text to the SingleSelectOtherEntry.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, SingleSelectOtherEntry.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for MultiSelectEntry.NameDomainPropertyId
				// Set NameDecorator text to the MultiSelectEntry.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, MultiSelectEntry.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for MultiSelectOtherEntry.NameDomainPropertyId
				// Set NameDecorator text to the MultiSelectOtherEntry.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, MultiSelectOtherEntry.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for FormResource.NameDomainPropertyId
				// Set NameDecorator text to the FormResource.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, propertyInfo);
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for SingleSelectEntry.NameDomainPropertyId
				// Set NameDecorator text to the SingleSelectEntry.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, SingleSelectEntry.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for SingleSelectOtherEntry.NameDomainPropertyId
				// Set NameDecorator text to the SingleSelectOtherEntry.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, SingleSelectOtherEntry.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for MultiSelectEntry.NameDomainPropertyId
				// Set NameDecorator text to the MultiSelectEntry.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, MultiSelectEntry.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for MultiSelectOtherEntry.NameDomainPropertyId
				// Set NameDecorator text to the MultiSelectOtherEntry.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, MultiSelectOtherEntry.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#endregion // SelectEntryShape
			}
		}
		#endregion // SelectEntryShape
		#region NumberEntryShape
		// Initalization of decorator mapping for shape NumberEntryShape
		internal static class NumberEntryShapeDecoratorMap
		{
			
			public static void OnDecoratorsInitialized(object sender, System.EventArgs e)
			{
				ShapeElement shape = (ShapeElement)sender;
				// Set NameDecorator text to the FormResource.NameDomainPropertyId display value
				AssociatedPropertyInfo propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, propertyInfo);
				#region NumberEntryShape
				#region Decorator NameDecorator mapping for NumberEntry.NameDomainPropertyId
				// Set NameDecorator text to the NumberEntry.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, NumberEntry.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for PostalCodeEntry.NameDomainPropertyId
				// Set NameDecorator text to the PostalCodeEntry.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, PostalCodeEntry.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for PostalCodeEntryNA.NameDomainPropertyId
				// Set NameDecorator text to the PostalCodeEntryNA.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, PostalCodeEntryNA.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for FormResource.NameDomainPropertyId
				// Set NameDecorator text to the FormResource.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, propertyInfo);
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for NumberEntry.NameDomainPropertyId
				// Set NameDecorator text to the NumberEntry.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, NumberEntry.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for PostalCodeEntry.NameDomainPropertyId
				// Set NameDecorator text to the PostalCodeEntry.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, PostalCodeEntry.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for PostalCodeEntryNA.NameDomainPropertyId
				// Set NameDecorator text to the PostalCodeEntryNA.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, PostalCodeEntryNA.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#endregion // NumberEntryShape
			}
		}
		#endregion // NumberEntryShape
		#region PasswordEntryShape
		// Initalization of decorator mapping for shape PasswordEntryShape
		internal static class PasswordEntryShapeDecoratorMap
		{
			
			public static void OnDecoratorsInitialized(object sender, System.EventArgs e)
			{
				ShapeElement shape = (ShapeElement)sender;
				// Set NameDecorator text to the FormResource.NameDomainPropertyId display value
				AssociatedPropertyInfo propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, propertyInfo);
				#region PasswordEntryShape
				#region Decorator NameDecorator mapping for UserLoginEntry.NameDomainPropertyId
				// Set NameDecorator text to the UserLoginEntry.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, UserLoginEntry.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for FormResource.NameDomainPropertyId
				// Set NameDecorator text to the FormResource.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, propertyInfo);
				#endregion // Decorator NameDecorator mapping
				#region Decorator NameDecorator mapping for UserLoginEntry.NameDomainPropertyId
				// Set NameDecorator text to the UserLoginEntry.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, UserLoginEntry.DomainClassId, propertyInfo );
				#endregion // Decorator NameDecorator mapping
				#endregion // PasswordEntryShape
			}
		}
		#endregion // PasswordEntryShape
		#region SignatureCaptureShape
		// Initalization of decorator mapping for shape SignatureCaptureShape
		internal static class SignatureCaptureShapeDecoratorMap
		{
			
			public static void OnDecoratorsInitialized(object sender, System.EventArgs e)
			{
				ShapeElement shape = (ShapeElement)sender;
				// Set NameDecorator text to the FormResource.NameDomainPropertyId display value
				AssociatedPropertyInfo propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, propertyInfo);
				#region SignatureCaptureShape
				#region Decorator NameDecorator mapping for FormResource.NameDomainPropertyId
				// Set NameDecorator text to the FormResource.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, propertyInfo);
				#endregion // Decorator NameDecorator mapping
				#endregion // SignatureCaptureShape
			}
		}
		#endregion // SignatureCaptureShape
		#region FormActionShape
		// Initalization of decorator mapping for shape FormActionShape
		internal static class FormActionShapeDecoratorMap
		{
			
			public static void OnDecoratorsInitialized(object sender, System.EventArgs e)
			{
				ShapeElement shape = (ShapeElement)sender;
				// Set NameDecorator text to the FormAction.NameDomainPropertyId display value
				AssociatedPropertyInfo propertyInfo = new AssociatedPropertyInfo(FormAction.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, propertyInfo);
				#region FormActionShape
				#region Decorator NameDecorator mapping for FormAction.NameDomainPropertyId
				// Set NameDecorator text to the FormAction.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormAction.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, propertyInfo);
				#endregion // Decorator NameDecorator mapping
				#endregion // FormActionShape
			}
		}
		#endregion // FormActionShape
		#region DataFieldShape
		// Initalization of decorator mapping for shape DataFieldShape
		internal static class DataFieldShapeDecoratorMap
		{
			
			public static void OnDecoratorsInitialized(object sender, System.EventArgs e)
			{
				ShapeElement shape = (ShapeElement)sender;
				// Set NameDecorator text to the FormResource.NameDomainPropertyId display value
				AssociatedPropertyInfo propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, propertyInfo);
				#region DataFieldShape
				#region Decorator NameDecorator mapping for FormResource.NameDomainPropertyId
				// Set NameDecorator text to the FormResource.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, propertyInfo);
				#endregion // Decorator NameDecorator mapping
				#endregion // DataFieldShape
			}
		}
		#endregion // DataFieldShape
		#region ConditionalShape
		// Initalization of decorator mapping for shape ConditionalShape
		internal static class ConditionalShapeDecoratorMap
		{
			
			public static void OnDecoratorsInitialized(object sender, System.EventArgs e)
			{
				ShapeElement shape = (ShapeElement)sender;
				// Set NameDecorator text to the FormResource.NameDomainPropertyId display value
				AssociatedPropertyInfo propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, propertyInfo);
				#region ConditionalShape
				#region Decorator NameDecorator mapping for FormResource.NameDomainPropertyId
				// Set NameDecorator text to the FormResource.NameDomainPropertyId display value
				propertyInfo = new AssociatedPropertyInfo(FormResource.NameDomainPropertyId);
				
				ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, propertyInfo);
				#endregion // Decorator NameDecorator mapping
				#endregion // ConditionalShape
			}
		}
		#endregion // ConditionalShape
		#endregion // Decorator mapping for the diagram

		#endregion
	}
}
