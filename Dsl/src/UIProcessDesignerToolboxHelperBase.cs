/*
 * Builds the Visual Studio toolbox items for a modeling designer: one tab of 25 form-element tools
 * and a second tab of three mobile-client tools. CreateToolboxItems creates a temporary modeling
 * Store from the service provider given to the constructor, loads the core diagram domain model
 * and this designer's domain model into it, and opens a transaction. Inside that transaction, each
 * item reads its display name, bitmap, tab name and tooltip from the domain model's resource
 * manager in the current UI culture. CreateElementToolPrototype turns each domain class id into
 * the element prototype that tool will place. The transaction is rolled back and the store
 * disposed before the list is returned, so only the built items leave the method.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System.ComponentModel;
using Microsoft.VisualStudio.Modeling.Design;

namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// Abstract, so it is used through a derived class that supplies the service provider;
	/// CreateToolboxItems and CreateElementToolPrototype are both virtual and can be replaced
	/// there.
	/// </summary>
	public abstract class UIProcessDesignerToolboxHelperBase
	{
        /// <summary>
        /// Every item below carries this filter with ToolboxItemFilterType.Require, so each tool is
        /// offered only to a designer that exposes a matching filter.
        /// </summary>
        public const string ToolboxFilterString = "UIProcessDesigner.1.0";
        /// <summary>
        /// The concatenation is folded at compile time into "EntryTransition.1.0", so this stays a
        /// const; only the entry-transition item is tagged with it.
        /// </summary>
        public const string EntryTransitionFilterString = "EntryTransition" + ".1.0";

		/// <summary>
		/// Assigned once by the constructor and never reassigned, so it is non-null for the
		/// object's lifetime; the temporary Store in CreateToolboxItems is built from it.
		/// </summary>
		private IServiceProvider sp;

		/// <summary>
		/// Protected, so only derived classes construct it; the null check means CreateToolboxItems
		/// never has to test the provider before handing it to the Store constructor.
		/// </summary>
		protected UIProcessDesignerToolboxHelperBase(IServiceProvider serviceProvider)
		{
			if (serviceProvider == null)
			{
				throw new ArgumentNullException("serviceProvider");
			}
			this.sp = serviceProvider;
		}

		/// <summary>
		/// The IServiceProvider that is passed in through the constructor
		/// </summary>
		/// <value>IServiceProvider instance passed into constructor</value>
		protected IServiceProvider ServiceProvider
		{
			get
			{
				return this.sp;
			}
		}

		/// <summary>
		/// The display name of the default toolbox tab
		/// </summary>
		public static string DefaultToolboxTabName
		{
			get
			{
				// Reads the same resource key that CreateToolboxItems uses as the tab id for its
				// first 25 items, so this is the localized caption of that tab in the current UI
				// culture; ResourceManager.GetString yields null if the key is absent.
				return UIProcessDesignerDomainModel.SingletonResourceManager.GetString("UI Process Designer ElementsToolboxTab", System.Globalization.CultureInfo.CurrentUICulture);
			}
		}

		/// <summary>
		/// The count of toolbox items on the default toolbox tab
		/// </summary>
		public static int DefaultToolboxTabToolboxItemsCount
		{
			get
			{
				// Equals the number of items CreateToolboxItems puts on the "UI Process Designer
				// ElementsToolboxTab" tab, positions 1 through 25; the three mobile-tab items are
				// not counted. Keep the two in step when tools are added or removed there.
				return 25;
			}
		}

		#region Toolbox Item Creation

		/// <summary>
		/// Creates a list of toolbox items for the domain model.
		/// </summary>
		/// <returns>
		/// A list of <see cref="ModelingToolboxItem"/> objects.
		/// </returns>
		/// <remarks>Every toolbox item is created for each invocation of this method.
		/// </remarks>
		public virtual IList<ModelingToolboxItem> CreateToolboxItems()
		{
			// The list is new on every call and outlives the store below, so callers get fresh
			// ModelingToolboxItem objects each time.
			List<ModelingToolboxItem> toolboxItems = new List<ModelingToolboxItem>();

			// This throwaway Store exists only so prototypes can be made; the using block disposes
			// it once the items are built, even if a resource or bitmap lookup throws part way
			// through.
			using (Store store = new Microsoft.VisualStudio.Modeling.Store(ServiceProvider))
			{
				// Both domain models must be loaded before any element is created, or the element
				// factory would not know the domain class ids passed to
				// CreateElementToolPrototype.
				store.LoadDomainModels(typeof(global::Microsoft.VisualStudio.Modeling.Diagrams.CoreDesignSurfaceDomainModel), typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel));
				// Cached in locals because every item needs four lookups against the same manager
				// and culture.
				System.Resources.ResourceManager resourceManager = UIProcessDesignerDomainModel.SingletonResourceManager;
				System.Globalization.CultureInfo cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;
				// Creating model elements in a Store needs an open transaction; this one spans
				// every CreateElementToolPrototype call below.
				using (Transaction tran = store.TransactionManager.BeginTransaction("CreateToolboxItems"))
				{
					// Each item's arguments are, in order: the id, its position within its tab,
					// the localized display name, the bitmap, the tab id, the localized tab name,
					// the F1 keyword, the localized tooltip, the prototype, and then the filters.
					// This first one has an empty F1 keyword, and its prototype is built from
					// FormResource.DomainClassId. The cast throws InvalidCastException if
					// ImageHelper.GetImage returns a non-Bitmap image.
					toolboxItems.Add(new ModelingToolboxItem(
										"TextPromptToolboxItem",
										1,
										resourceManager.GetString("TextPromptToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("TextPromptToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"",
										resourceManager.GetString("TextPromptToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, FormResource.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					// The only item with a null prototype, so using it places no element. Besides
					// the required designer filter, it carries a second filter built from
					// EntryTransitionFilterString with the one-argument constructor, whose filter
					// type defaults to Allow.
					toolboxItems.Add(new ModelingToolboxItem(
										"EntryTransitionToolboxItem",
										2,
										resourceManager.GetString("EntryTransitionToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("EntryTransitionToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"",
										resourceManager.GetString("EntryTransitionToolboxTooltip", cultureInfo),
										null,
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require),
										new ToolboxItemFilterAttribute(EntryTransitionFilterString)));
					// From here on, each default-tab item follows one pattern. Its resource keys
					// swap the id's suffix for ToolboxBitmap or ToolboxTooltip:
					// "AddressEntryToolboxItem", for example, reads "AddressEntryToolboxBitmap"
					// and "AddressEntryToolboxTooltip". The F1 keyword is the domain class name,
					// and the prototype comes from that class's DomainClassId.
					toolboxItems.Add(new ModelingToolboxItem(
										"AddressEntryToolboxItem",
										3,
										resourceManager.GetString("AddressEntryToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("AddressEntryToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"AddressEntry",
										resourceManager.GetString("AddressEntryToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, AddressEntry.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					// The NA variants are separate domain classes with their own tools; each one
					// takes the position right after its base entry, so here AddressEntry is 3 and
					// AddressEntryNA is 4, as with Date 5/6 and DateTime 7/8.
					toolboxItems.Add(new ModelingToolboxItem(
										"AddressEntryNAToolboxItem",
										4,
										resourceManager.GetString("AddressEntryNAToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("AddressEntryNAToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"AddressEntryNA",
										resourceManager.GetString("AddressEntryNAToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, AddressEntryNA.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					toolboxItems.Add(new ModelingToolboxItem(
										"DateEntryToolboxItem",
										5,
										resourceManager.GetString("DateEntryToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("DateEntryToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"DateEntry",
										resourceManager.GetString("DateEntryToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, DateEntry.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					toolboxItems.Add(new ModelingToolboxItem(
										"DateEntryNAToolboxItem",
										6,
										resourceManager.GetString("DateEntryNAToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("DateEntryNAToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"DateEntryNA",
										resourceManager.GetString("DateEntryNAToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, DateEntryNA.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					toolboxItems.Add(new ModelingToolboxItem(
										"DateTimeEntryToolboxItem",
										7,
										resourceManager.GetString("DateTimeEntryToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("DateTimeEntryToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"DateTimeEntry",
										resourceManager.GetString("DateTimeEntryToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, DateTimeEntry.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					toolboxItems.Add(new ModelingToolboxItem(
										"DateTimeEntryNAToolboxItem",
										8,
										resourceManager.GetString("DateTimeEntryNAToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("DateTimeEntryNAToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"DateTimeEntryNA",
										resourceManager.GetString("DateTimeEntryNAToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, DateTimeEntryNA.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					toolboxItems.Add(new ModelingToolboxItem(
										"SingleSelectEntryToolboxItem",
										9,
										resourceManager.GetString("SingleSelectEntryToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("SingleSelectEntryToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"SingleSelectEntry",
										resourceManager.GetString("SingleSelectEntryToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, SingleSelectEntry.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					toolboxItems.Add(new ModelingToolboxItem(
										"MultiSelectEntryToolboxItem",
										10,
										resourceManager.GetString("MultiSelectEntryToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("MultiSelectEntryToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"MultiSelectEntry",
										resourceManager.GetString("MultiSelectEntryToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, MultiSelectEntry.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					toolboxItems.Add(new ModelingToolboxItem(
										"NameEntryToolboxItem",
										11,
										resourceManager.GetString("NameEntryToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("NameEntryToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"NameEntry",
										resourceManager.GetString("NameEntryToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, NameEntry.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					toolboxItems.Add(new ModelingToolboxItem(
										"NoteEntryToolboxItem",
										12,
										resourceManager.GetString("NoteEntryToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("NoteEntryToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"NoteEntry",
										resourceManager.GetString("NoteEntryToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, NoteEntry.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					toolboxItems.Add(new ModelingToolboxItem(
										"NumberEntryToolboxItem",
										13,
										resourceManager.GetString("NumberEntryToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("NumberEntryToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"NumberEntry",
										resourceManager.GetString("NumberEntryToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, NumberEntry.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					toolboxItems.Add(new ModelingToolboxItem(
										"NumberEntryNAToolboxItem",
										14,
										resourceManager.GetString("NumberEntryNAToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("NumberEntryNAToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"NumberEntryNA",
										resourceManager.GetString("NumberEntryNAToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, NumberEntryNA.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					// Positions on this tab run consecutively from 1 to 25; inserting a tool in
					// the middle means shifting the numbers of the tools after it to keep that
					// order.
					toolboxItems.Add(new ModelingToolboxItem(
										"PasswordEntryToolboxItem",
										15,
										resourceManager.GetString("PasswordEntryToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("PasswordEntryToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"PasswordEntry",
										resourceManager.GetString("PasswordEntryToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, PasswordEntry.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					toolboxItems.Add(new ModelingToolboxItem(
										"PhoneEntryToolboxItem",
										16,
										resourceManager.GetString("PhoneEntryToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("PhoneEntryToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"PhoneEntry",
										resourceManager.GetString("PhoneEntryToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, PhoneEntry.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					toolboxItems.Add(new ModelingToolboxItem(
										"PhoneEntryNAToolboxItem",
										17,
										resourceManager.GetString("PhoneEntryNAToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("PhoneEntryNAToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"PhoneEntryNA",
										resourceManager.GetString("PhoneEntryNAToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, PhoneEntryNA.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					toolboxItems.Add(new ModelingToolboxItem(
										"PostalCodeEntryToolboxItem",
										18,
										resourceManager.GetString("PostalCodeEntryToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("PostalCodeEntryToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"PostalCodeEntry",
										resourceManager.GetString("PostalCodeEntryToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, PostalCodeEntry.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					toolboxItems.Add(new ModelingToolboxItem(
										"PostalCodeEntryNAToolboxItem",
										19,
										resourceManager.GetString("PostalCodeEntryNAToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("PostalCodeEntryNAToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"PostalCodeEntryNA",
										resourceManager.GetString("PostalCodeEntryNAToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, PostalCodeEntryNA.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					toolboxItems.Add(new ModelingToolboxItem(
										"TextEntryToolboxItem",
										20,
										resourceManager.GetString("TextEntryToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("TextEntryToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"TextEntry",
										resourceManager.GetString("TextEntryToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, TextEntry.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					toolboxItems.Add(new ModelingToolboxItem(
										"UserLoginEntryToolboxItem",
										21,
										resourceManager.GetString("UserLoginEntryToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("UserLoginEntryToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"UserLoginEntry",
										resourceManager.GetString("UserLoginEntryToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, UserLoginEntry.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					toolboxItems.Add(new ModelingToolboxItem(
										"YesNoEntryToolboxItem",
										22,
										resourceManager.GetString("YesNoEntryToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("YesNoEntryToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"YesNoEntry",
										resourceManager.GetString("YesNoEntryToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, YesNoEntry.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					// FormAction, DataField and Conditional take positions 23 to 25, the last
					// three of the 25 that DefaultToolboxTabToolboxItemsCount reports.
					toolboxItems.Add(new ModelingToolboxItem(
										"FormActionToolboxItem",
										23,
										resourceManager.GetString("FormActionToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("FormActionToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"FormAction",
										resourceManager.GetString("FormActionToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, FormAction.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					toolboxItems.Add(new ModelingToolboxItem(
										"DataFieldToolboxItem",
										24,
										resourceManager.GetString("DataFieldToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("DataFieldToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"DataField",
										resourceManager.GetString("DataFieldToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, DataField.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					// Position 25 is the highest on the default tab; a further default-tab tool
					// would take 26, and DefaultToolboxTabToolboxItemsCount would then have to
					// return 26.
					toolboxItems.Add(new ModelingToolboxItem(
										"ConditionalToolboxItem",
										25,
										resourceManager.GetString("ConditionalToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("ConditionalToolboxBitmap", cultureInfo)),
										"UI Process Designer ElementsToolboxTab",
										resourceManager.GetString("UI Process Designer ElementsToolboxTab", cultureInfo),
										"Conditional",
										resourceManager.GetString("ConditionalToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, Conditional.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					// Numbering restarts at 1 because positions count within each tab. This item
					// and the next two go to the "Mobile Client SpecificToolboxTab" tab, whose
					// caption is read under the same key as its id. They still require
					// ToolboxFilterString, so they are offered to the same designers as the other
					// tools.
					toolboxItems.Add(new ModelingToolboxItem(
										"GraphicAnnotationToolboxItem",
										1,
										resourceManager.GetString("GraphicAnnotationToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("GraphicAnnotationToolboxBitmap", cultureInfo)),
										"Mobile Client SpecificToolboxTab",
										resourceManager.GetString("Mobile Client SpecificToolboxTab", cultureInfo),
										"GraphicAnnotation",
										resourceManager.GetString("GraphicAnnotationToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, GraphicAnnotation.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					toolboxItems.Add(new ModelingToolboxItem(
										"GraphicDisplayToolboxItem",
										2,
										resourceManager.GetString("GraphicDisplayToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("GraphicDisplayToolboxBitmap", cultureInfo)),
										"Mobile Client SpecificToolboxTab",
										resourceManager.GetString("Mobile Client SpecificToolboxTab", cultureInfo),
										"GraphicDisplay",
										resourceManager.GetString("GraphicDisplayToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, GraphicDisplay.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					// The last item, position 3 on the mobile tab, brings the list to 28 items in
					// all: 25 on the default tab and 3 here.
					toolboxItems.Add(new ModelingToolboxItem(
										"SignatureCaptureEntryToolboxItem",
										3,
										resourceManager.GetString("SignatureCaptureEntryToolboxItem", cultureInfo),
										(Bitmap)ImageHelper.GetImage(resourceManager.GetObject("SignatureCaptureEntryToolboxBitmap", cultureInfo)),
										"Mobile Client SpecificToolboxTab",
										resourceManager.GetString("Mobile Client SpecificToolboxTab", cultureInfo),
										"SignatureCaptureEntry",
										resourceManager.GetString("SignatureCaptureEntryToolboxTooltip", cultureInfo),
										CreateElementToolPrototype(store, SignatureCaptureEntry.DomainClassId),
										new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require)));
					// Rolling back discards every element the factory created in the temporary
					// store; the items keep only the prototypes taken from those elements by
					// CreatePrototype.
					tran.Rollback();
				}
			}
			// Returned after both using blocks have closed, so the store and its transaction are
			// already disposed by this point.
			return toolboxItems;
		}

		/// <summary>
		/// Must be called while a transaction is open on the store, which CreateToolboxItems
		/// supplies. The id must belong to a class in the domain models loaded into that store.
		/// </summary>
		protected virtual ElementGroupPrototype CreateElementToolPrototype(Store store, Guid domainClassId)
		{
			// Creates one fresh element of the requested class in the temporary store; it exists
			// only long enough to be captured in the prototype.
			ModelElement element = store.ElementFactory.CreateElement(domainClassId);
			// The group is tied to the store's default partition, the same store the new element
			// was created in, so AddGraph can gather it.
			global::Microsoft.VisualStudio.Modeling.ElementGroup group = new global::Microsoft.VisualStudio.Modeling.ElementGroup(store.DefaultPartition);
			// Adds the new element as the root of the group's contents, passing true as the flag
			// argument.
			group.AddGraph(element, true);
			// The returned ElementGroupPrototype is what each ModelingToolboxItem receives as its
			// prototype argument in CreateToolboxItems.
			return group.CreatePrototype();
		}
		#endregion Toolbox Item Creation
	}
}
