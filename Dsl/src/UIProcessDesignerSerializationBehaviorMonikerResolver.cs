namespace SelvoFen.UIProcessDesigner
{
	using System;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;

	#region Extensions
	/// <summary>
	/// Resolves monikers, the cross-references by qualified name, using the serializer directory
	/// and reports failures as serialization messages.
	/// </summary>
	public class UIProcessDesignerSerializationBehaviorMonikerResolver : SimpleMonikerResolver
	{
		#region Fields
		private DomainXmlSerializerDirectory directory;
		#endregion

		#region Constructors
		public UIProcessDesignerSerializationBehaviorMonikerResolver(Store store, DomainXmlSerializerDirectory directory)
			: base(store)
		{
			// The directory is required because every override below looks up serializers through
			// it.
			if (directory == null)
			{ throw new ArgumentNullException("directory"); }

			this.directory = directory;
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Override that only creates monikers for elements that supply a serialization moniker.
		/// </summary>
		/// <param name="domainClassInfo">The domain class to verify the capability for.</param>
		/// <returns>True if domain class supports monikers.</returns>
		protected override bool CanBeMonikerized(DomainClassInfo domainClassInfo)
		{
			// A class can take a moniker only if it has a serializer with a non-empty moniker tag
			// name; classes without one are referenced some other way.
			if (this.IsDisposed || directory == null || domainClassInfo == null)
			{ return false; }

			DomainClassXmlSerializer serializer = directory.GetSerializer(domainClassInfo.Id);
			return serializer != null && !string.IsNullOrEmpty(serializer.MonikerTagName);
		}

		/// <summary>
		/// Calculates the qualified name through the serializer of the element's domain class.
		/// </summary>
		/// <param name="mel">Element to calculate qualified name for.</param>
		/// <returns>Qualified name or String.Empty if no name can be determined.</returns>
		protected override string CalculateQualifiedName(ModelElement mel)
		{
			// Returns an empty name instead of throwing when disposed or given null, so a caller
			// sees no name rather than an exception.
			if (this.IsDisposed || directory == null || mel == null)
			{ return string.Empty; }

			string monikerName = string.Empty;
			// The lookup uses the element's exact domain class id, so an element whose class has
			// no registered serializer gets an empty name.
			DomainClassXmlSerializer serializer = directory.GetSerializer(mel.GetDomainClass().Id);
			if (serializer != null)
			{ monikerName = serializer.CalculateQualifiedName(directory, mel); }

			return monikerName;
		}

		/// <summary>
		/// Reports the unresolved moniker through the serialization messages.
		/// </summary>
		/// <param name="serializationResult">Result that receives the unresolved moniker message.</param>
		/// <param name="moniker">The moniker we tried to resolve.</param>
		protected override void OnUnresolvedMoniker(SerializationResult serializationResult, Moniker moniker)
		{
			// Messages are recorded only when a result is given; nothing else happens here, so an
			// unresolved moniker does not throw from this method.
			if (serializationResult != null)
			{ UIProcessDesignerSerializationBehaviorSerializationMessages.UnresolvedMoniker(serializationResult, moniker); }
		}

		/// <summary>
		/// Reports the moniker resolved to a duplicate link through the serialization messages.
		/// </summary>
		/// <param name="serializationResult">Result that receives the duplicate link message.</param>
		/// <param name="moniker">The moniker we tried to resolve.</param>
		protected override void OnMonikerResolvedToDuplicateLink(SerializationResult serializationResult, Moniker moniker)
		{
			if (serializationResult != null)
			{ UIProcessDesignerSerializationBehaviorSerializationMessages.MonikerResolvedToDuplicateLink(serializationResult, moniker); }

			// The base handling still runs after the message is recorded.
			base.OnMonikerResolvedToDuplicateLink(serializationResult, moniker);
		}

		/// <summary>
		/// Reports the ambiguous moniker through the serialization messages.
		/// </summary>
		/// <param name="context">Context of the deserialization.</param>
		/// <param name="moniker">Moniker of the first element.</param>
		/// <param name="element1">First element that is resolved to the same moniker.</param>
		/// <param name="element2">Second element that is resolved to the same moniker.</param>
		protected override void OnAmbiguousMoniker(SerializationContext context, string moniker, ModelElement element1, ModelElement element2)
		{
			// Messages need a context; the base handling runs whether or not one is given.
			if (context != null)
			{ UIProcessDesignerSerializationBehaviorSerializationMessages.AmbiguousMoniker(context, moniker, element1, element2); }

			base.OnAmbiguousMoniker(context, moniker, element1, element2);
		}
		#endregion

		#region Properties
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override string UnresolvedMonikerExceptionMessage
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The text comes from the "CannotOpenDocument" resource and is read on each
				// access.
				return UIProcessDesignerSerializationBehaviorSerializationMessages.ResourceManager.GetString("CannotOpenDocument");
			}
		}
		#endregion
	}
	#endregion
}
