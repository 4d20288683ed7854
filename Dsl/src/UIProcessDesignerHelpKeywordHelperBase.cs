#region Using Directives

using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.Modeling;

#endregion

namespace SelvoFen.UIProcessDesigner
{
	#region UIProcessDesignerHelpKeywordHelperBase
	/// <summary>
	/// Help Keyword management class
	/// </summary>
	public abstract class UIProcessDesignerHelpKeywordHelperBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the UIProcessDesignerHelpKeywordHelperBaseclass.
		/// </summary>
		protected UIProcessDesignerHelpKeywordHelperBase()
		{
		}

		#endregion

		#region Private fields

		/// <summary>
		/// Stays null until Initialize runs. Each lookup method calls Initialize the first time it
		/// finds this null.
		/// </summary>
		private Dictionary<string, string> helpKeywords;

		#endregion

		#region UIProcessDesignerHelpKeywordHelperBase methods

		/// <summary>
		/// Initializes help keyword collection with help keywords for all types in the Domain model.
		/// </summary>
		protected virtual void Initialize()
		{
			// This replaces any existing dictionary. An override should call base.Initialize()
			// first and then add its entries through HelpKeywords; calling it afterwards would
			// discard those entries. A capacity of 33 matches the entries below.
			this.helpKeywords = new Dictionary<string, string>(33);

#region Auto-Generated Help keyword initialization
			// Keys are type full names as returned by GetType().FullName. Add throws on a
			// duplicate key, so each type may appear only once.
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.UIProcessForm", "SelvoFen.UIProcessDesigner.UIProcessForm");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.FormResource", "SelvoFen.UIProcessDesigner.FormResource");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.AddressEntry", "SelvoFen.UIProcessDesigner.AddressEntry");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.AddressEntryNA", "SelvoFen.UIProcessDesigner.AddressEntryNA");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.DateEntry", "SelvoFen.UIProcessDesigner.DateEntry");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.DateEntryNA", "SelvoFen.UIProcessDesigner.DateEntryNA");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.DateTimeEntry", "SelvoFen.UIProcessDesigner.DateTimeEntry");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.DateTimeEntryNA", "SelvoFen.UIProcessDesigner.DateTimeEntryNA");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.GraphicDisplay", "SelvoFen.UIProcessDesigner.GraphicDisplay");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.GraphicAnnotation", "SelvoFen.UIProcessDesigner.GraphicAnnotation");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.SelectEntry", "SelvoFen.UIProcessDesigner.SelectEntry");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.SingleSelectEntry", "SelvoFen.UIProcessDesigner.SingleSelectEntry");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.SingleSelectOtherEntry", "SelvoFen.UIProcessDesigner.SingleSelectOtherEntry");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.MultiSelectEntry", "SelvoFen.UIProcessDesigner.MultiSelectEntry");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.MultiSelectOtherEntry", "SelvoFen.UIProcessDesigner.MultiSelectOtherEntry");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.NameEntry", "SelvoFen.UIProcessDesigner.NameEntry");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.NoteEntry", "SelvoFen.UIProcessDesigner.NoteEntry");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.NumberEntry", "SelvoFen.UIProcessDesigner.NumberEntry");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.NumberEntryNA", "SelvoFen.UIProcessDesigner.NumberEntryNA");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.PasswordEntry", "SelvoFen.UIProcessDesigner.PasswordEntry");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.PhoneEntry", "SelvoFen.UIProcessDesigner.PhoneEntry");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.PhoneEntryNA", "SelvoFen.UIProcessDesigner.PhoneEntryNA");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.PostalCodeEntry", "SelvoFen.UIProcessDesigner.PostalCodeEntry");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.PostalCodeEntryNA", "SelvoFen.UIProcessDesigner.PostalCodeEntryNA");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.SignatureCaptureEntry", "SelvoFen.UIProcessDesigner.SignatureCaptureEntry");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.TextEntry", "SelvoFen.UIProcessDesigner.TextEntry");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.UserLoginEntry", "SelvoFen.UIProcessDesigner.UserLoginEntry");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.YesNoEntry", "SelvoFen.UIProcessDesigner.YesNoEntry");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.FormAction", "SelvoFen.UIProcessDesigner.FormAction");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.DataField", "SelvoFen.UIProcessDesigner.DataField");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.Conditional", "SelvoFen.UIProcessDesigner.Conditional");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources", "SelvoFen.UIProcessDesigner.FormHasFormResources");
			this.helpKeywords.Add("SelvoFen.UIProcessDesigner.EntryTransition", "SelvoFen.UIProcessDesigner.EntryTransition");
#endregion
		}

		/// <summary>
		/// Gets the collection of help keywords.
		/// </summary>
		protected IDictionary<string, string> HelpKeywords
		{
			get
			{
				// Reading this before any lookup leaves a non-null dictionary, so later lookups
				// will not call Initialize and its entries are never added.
				if (this.helpKeywords == null)
				{
					this.helpKeywords = new Dictionary<string, string>(10);
				}
				return this.helpKeywords;
			}
		}

		/// <summary>
		/// Gets help keyword for a specified model element type.
		/// </summary>
		/// <param name="modelElement">The model element.</param>
		/// <returns>Help keyword for the specified model element type or empty string if there is not one.</returns>
		public virtual string GetHelpKeyword(ModelElement modelElement)
		{
			if (modelElement == null)
			{
				throw new ArgumentNullException("modelElement");
			}
			if (this.helpKeywords == null)
			{
				this.Initialize();
			}

			string helpKeyword;
			// The key is the runtime type, not a base type. A subclass that has no entry of its
			// own gets an empty string even if its base class is listed.
			if (this.helpKeywords.TryGetValue(modelElement.GetType().FullName, out helpKeyword))
			{
				return helpKeyword;
			}
			else
			{
				// Unknown types give an empty string, never null.
				return String.Empty;
			}
		}

		/// <summary>
		/// Gets help keyword for a specified domain role type.
		/// </summary>
		/// <param name="domainRole">The domain role.</param>
		/// <returns>Help keyword for the specified domain role type or empty string if there is not one.</returns>
		public virtual string GetDomainRoleHelpKeyword(DomainRoleInfo domainRole)
		{
			if (domainRole == null)
			{
				throw new ArgumentNullException("domainRole");
			}
			if (this.helpKeywords == null)
			{
				this.Initialize();
			}
			string helpKeyword;
			// The key has the form "RelationshipFullName/RoleName". None of the entries added in
			// Initialize contain a slash, so this returns empty unless entries are added
			// elsewhere.
			if (this.helpKeywords.TryGetValue(domainRole.DomainRelationship.ImplementationClass.FullName + "/" + domainRole.Name, out helpKeyword))
			{
				return helpKeyword;
			}
			else
			{
				return String.Empty;
			}
		}

		/// <summary>
		/// Gets help keyword for a specified domain property type.
		/// </summary>
		/// <param name="domainProperty">The domain property.</param>
		/// <returns>Help keyword for the specified domain property type or empty string if there is not one.</returns>
		public virtual string GetDomainPropertyHelpKeyword(DomainPropertyInfo domainProperty)
		{
			if (domainProperty == null)
			{
				throw new ArgumentNullException("domainProperty");
			}
			if (this.helpKeywords == null)
			{
				this.Initialize();
			}

			string helpKeyword;
			// The key has the form "DeclaringClassFullName/PropertyName", for example
			// "SelvoFen.UIProcessDesigner.DataField/FieldValue", which has no entry in Initialize.
			if (this.helpKeywords.TryGetValue(domainProperty.DomainClass.ImplementationClass.FullName + "/" + domainProperty.Name, out helpKeyword))
			{
				return helpKeyword;
			}
			else
			{
				return String.Empty;
			}
		}

		#endregion
	}
	#endregion // UIProcessDesignerHelpKeywordHelperBase
}
