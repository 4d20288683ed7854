/*
 * Builds the table that maps each domain class id to the serializer type that reads and writes
 * that class as XML. AllSerializers fills a static list on its first read with 47 built-in pairs,
 * then appends whatever CustomSerializerTypes returns. From then on it hands out a read-only view
 * of that same list. CustomSerializerTypes is the extension point: it returns null here, so only
 * the built-in pairs are used unless a subclass overrides it. Because the list is static, it is
 * built once per process and shared by every instance of every subclass.
 */
namespace SelvoFen.UIProcessDesigner
{
	using System;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
    using System.Windows.Forms;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;

	#region SerializationBehavior
	public abstract class UIProcessDesignerSerializationBehaviorBase : DomainXmlSerializationBehavior
	{
		#region Constructor
		/// <summary>
		/// Protected, so only a subclass can create an instance. The constructor does no work; the
		/// serializer list is built later, on the first read of AllSerializers.
		/// </summary>
		protected UIProcessDesignerSerializationBehaviorBase() : base()
		{

		}
		#endregion


		#region Properties
		/// <summary>
		/// Entries returned here are appended after the built-in ones, and returning null or an
		/// empty collection adds nothing. The getter is called only while the static list is still
		/// unbuilt, so an override is read at most once per process.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected virtual ReadOnlyCollection<DomainXmlSerializerDirectoryEntry> CustomSerializerTypes
		{
			[DebuggerStepThrough]
			get
			{
				return null;
			}
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Cached directory, null until AllSerializers is first read. It is never reset afterwards,
		/// so later changes to CustomSerializerTypes, or an instance of a different subclass, do
		/// not change its contents.
		/// </summary>
		private static List<DomainXmlSerializerDirectoryEntry> serializerTypes;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public override ReadOnlyCollection<DomainXmlSerializerDirectoryEntry> AllSerializers
		{
			get
			{
				// Only the first read builds the list; every later read goes straight to the
				// return.
				if (UIProcessDesignerSerializationBehaviorBase.serializerTypes == null)
				{
					// Read once into a local so that the count and the AddRange below use the same
					// collection.
					ReadOnlyCollection<DomainXmlSerializerDirectoryEntry> customSerializers = this.CustomSerializerTypes;
					// A null result counts as zero custom entries; for example, three custom
					// entries give a count of 3.
					int customCount = (customSerializers == null ? 0 : customSerializers.Count);
					// Capacity covers the 47 built-in entries plus the custom ones, so with 3
					// custom entries the list starts at 50 slots and does not grow while being
					// filled.
					UIProcessDesignerSerializationBehaviorBase.serializerTypes = new List<DomainXmlSerializerDirectoryEntry>(47 + customCount);
					// Each entry pairs a domain class id with the serializer type for that class,
					// and entries appear in AllSerializers in the order they are added here.
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(UIProcessForm.DomainClassId, typeof(UIProcessFormSerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(FormResource.DomainClassId, typeof(FormResourceSerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(AddressEntry.DomainClassId, typeof(AddressEntrySerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(AddressEntryNA.DomainClassId, typeof(AddressEntryNASerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DateEntry.DomainClassId, typeof(DateEntrySerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DateEntryNA.DomainClassId, typeof(DateEntryNASerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DateTimeEntry.DomainClassId, typeof(DateTimeEntrySerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DateTimeEntryNA.DomainClassId, typeof(DateTimeEntryNASerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(GraphicDisplay.DomainClassId, typeof(GraphicDisplaySerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(GraphicAnnotation.DomainClassId, typeof(GraphicAnnotationSerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SelectEntry.DomainClassId, typeof(SelectEntrySerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SingleSelectEntry.DomainClassId, typeof(SingleSelectEntrySerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SingleSelectOtherEntry.DomainClassId, typeof(SingleSelectOtherEntrySerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(MultiSelectEntry.DomainClassId, typeof(MultiSelectEntrySerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(MultiSelectOtherEntry.DomainClassId, typeof(MultiSelectOtherEntrySerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(NameEntry.DomainClassId, typeof(NameEntrySerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(NoteEntry.DomainClassId, typeof(NoteEntrySerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(NumberEntry.DomainClassId, typeof(NumberEntrySerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(NumberEntryNA.DomainClassId, typeof(NumberEntryNASerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(PasswordEntry.DomainClassId, typeof(PasswordEntrySerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(PhoneEntry.DomainClassId, typeof(PhoneEntrySerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(PhoneEntryNA.DomainClassId, typeof(PhoneEntryNASerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(PostalCodeEntry.DomainClassId, typeof(PostalCodeEntrySerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(PostalCodeEntryNA.DomainClassId, typeof(PostalCodeEntryNASerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SignatureCaptureEntry.DomainClassId, typeof(SignatureCaptureEntrySerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(TextEntry.DomainClassId, typeof(TextEntrySerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(UserLoginEntry.DomainClassId, typeof(UserLoginEntrySerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(YesNoEntry.DomainClassId, typeof(YesNoEntrySerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(FormAction.DomainClassId, typeof(FormActionSerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DataField.DomainClassId, typeof(DataFieldSerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(Conditional.DomainClassId, typeof(ConditionalSerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(UIProcessFormHasFormResources.DomainClassId, typeof(UIProcessFormHasFormResourcesSerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(EntryTransition.DomainClassId, typeof(EntryTransitionSerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(UIProcessFormHasFormAction.DomainClassId, typeof(UIProcessFormHasFormActionSerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(FormResourceShape.DomainClassId, typeof(FormResourceShapeSerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(TextEntryShape.DomainClassId, typeof(TextEntryShapeSerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DateTimeEntryShape.DomainClassId, typeof(DateTimeEntryShapeSerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(GraphicEntryShape.DomainClassId, typeof(GraphicEntryShapeSerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SelectEntryShape.DomainClassId, typeof(SelectEntryShapeSerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(NumberEntryShape.DomainClassId, typeof(NumberEntryShapeSerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SignatureCaptureShape.DomainClassId, typeof(SignatureCaptureShapeSerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(PasswordEntryShape.DomainClassId, typeof(PasswordEntryShapeSerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(FormActionShape.DomainClassId, typeof(FormActionShapeSerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DataFieldShape.DomainClassId, typeof(DataFieldShapeSerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ConditionalShape.DomainClassId, typeof(ConditionalShapeSerializer)));
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(TransitionConnector.DomainClassId, typeof(TransitionConnectorSerializer)));
					// This is the last built-in entry, the 47th, which matches the fixed part of
					// the capacity above; adding or removing an entry in this list means changing
					// that 47 as well.
					UIProcessDesignerSerializationBehaviorBase.serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(UIProcessDesignerDiagram.DomainClassId, typeof(UIProcessDesignerDiagramSerializer)));
					// Skipping the call when the count is zero also avoids passing a null
					// collection to AddRange, which throws on null.
					if (customCount > 0)
					{
						// Custom entries always come after all the built-in ones.
						UIProcessDesignerSerializationBehaviorBase.serializerTypes.AddRange(customSerializers);
					}
				}
				// AsReadOnly wraps the cached list without copying it, so callers cannot add or
				// remove entries. Each call returns a new wrapper over the same static list.
				return UIProcessDesignerSerializationBehaviorBase.serializerTypes.AsReadOnly();
			}
		}
		#endregion
	}
	#endregion
}
