using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;
using SelvoFen.UIProcessDesigner;

namespace SelvoFen.UIProcessDesigner
{
	#region TransitionConnector

	/// <summary>
	/// Connector shape for a transition. Its style set, fields and decorators are static, so every
	/// TransitionConnector on every diagram shares them.
	/// </summary>
	[DisplayNameResource("SelvoFen.UIProcessDesigner.TransitionConnector.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[DomainObjectId("9f2bc014-1b00-492b-9da4-b909529b35d7")]
	[DescriptionResource("SelvoFen.UIProcessDesigner.TransitionConnector.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public class TransitionConnector : global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of TransitionConnector
		/// </summary>
		/// <param name="store">Store in which element is created.</param>
		/// <param name="propertyAssignments">List of domain properties and values to be assigned to the element as part of element creation. This could be empty.</param>
		public TransitionConnector(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null) ? store.DefaultPartition : null, propertyAssignments)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of <see cref="TransitionConnector"/> for deserialization.
		/// </summary>
		/// <param name ="partition">Partition where the element is to be created.</param>
		/// <param name ="propertyAssignments">List of domain properties and values to be assigned to the element as part of element creation. This could be empty.</param>
		public TransitionConnector(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		
		/// <summary>
		/// TransitionConnector DomainClass id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x9f2bc014, 0x1b00, 0x492b, 0x9d, 0xa4, 0xb9, 0x09, 0x52, 0x9b, 0x35, 0xd7);
		
		#region Presentation Element class
		
		#region Fields
		/// <summary>
		/// Shared by all instances and built on first access. It is not reset afterwards, so style
		/// changes made in InitializeResources apply to the whole class.
		/// </summary>
		private static global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;
		#endregion

		#region Accessibility Properties
		
		/// <summary>
		/// Returns the class style set for TransitionConnector
		/// </summary>
		protected override global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
		{
			get
			{
				// Lazy creation with no lock. Two threads arriving together could each create a
				// style set, and the last assignment wins.
				if (classStyleSet == null)
				{
					classStyleSet = this.CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}


		/// <summary>
		/// Returns the list of ShapeField definitions for this shape.
		/// </summary>
		public override IList<ShapeField> ShapeFields
		{
			get
			{
				// Lazy creation with no lock; the same race as the style set applies.
				if (shapeFields == null)
				{
					shapeFields = this.CreateShapeFields();
				}
				return shapeFields;
			}
		}
		
		#region Event Subrscription
		
		/// <summary>
		/// Raised once the shared decorators have been created.
		/// </summary>
		private static event global::System.EventHandler decoratorsInitializedEventHandler;
		/// <summary>
		/// The add and remove accessors are synchronized, so subscribers can be added from several
		/// threads. The event fires only once, when the decorators are first built.
		/// </summary>
		public static event global::System.EventHandler DecoratorsInitialized
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				decoratorsInitializedEventHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				decoratorsInitializedEventHandler -= value;
			}
		}
		#endregion

		/// <summary>
		/// Returns the list of Decorators for this shape.
		/// </summary>
		public override IList<Decorator> Decorators
		{
			get
			{
				// Handlers fire only on first creation. A handler subscribed after that point is
				// never called.
				if (decorators == null)
				{
					decorators = this.CreateDecorators();

					// Copies the delegate before testing it, so an unsubscribe between the null
					// check and the call cannot lead to a call on null.
					EventHandler handler = decoratorsInitializedEventHandler;
					if (handler != null)
					{
						// After decorators have been initialized, the shape is ready to use.
						handler(this, EventArgs.Empty);
					}
				}
				return decorators;
			}
		}
		#endregion

		/// <summary>
		/// Finds a decorator of TransitionConnector by name.
		/// </summary>
		/// <param name="decoratorName">Name of the decorator that should be found. </param>
		/// <returns>decorator that is found, or null if not found.</returns>
		public static global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindTransitionConnectorDecorator(string decoratorName)
		{
			// Returns null until some instance has read Decorators, because that read is what
			// builds the list.
			if (decorators == null)
			{
				return null;
			}
			return ShapeElement.FindDecorator(decorators, decoratorName);
		}

		#endregion

		#region Customize appearance
		/// <summary>
		/// Draws the connection line dashed.
		/// </summary>
		protected override void InitializeResources(StyleSet classStyleSet)
		{
			// The base class runs first so that the dashed pen overrides its ConnectionLine pen
			// instead of being replaced by it.
			base.InitializeResources(classStyleSet);

			PenSettings penSettings = new PenSettings();
			penSettings.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			// Only the dash style is overridden. Colour and width keep the base settings.
			classStyleSet.OverridePen(DiagramPens.ConnectionLine, penSettings);
		}

		/// <summary>
		/// Shows an empty arrow at the target end of the connector.
		/// </summary>
		protected override void InitializeInstanceResources()
		{
			base.InitializeInstanceResources();
			// Puts the empty arrow only at the target end. The source end gets none.
			this.SetDecorators(null, LinkDecorator.DecoratorEmptyArrow, false);

		}

		#endregion

	}

	#endregion
}
