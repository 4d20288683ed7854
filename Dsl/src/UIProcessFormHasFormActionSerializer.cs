using System;
using System.Xml;
using System.Collections.Generic;
using System.ComponentModel;// For Description attribute
using Microsoft.VisualStudio.Modeling; // For Serialization base classes
using Microsoft.VisualStudio.Modeling.Diagrams; // For PointD

namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// Serializer UIProcessFormHasFormAction.
	/// </summary>
	public class UIProcessFormHasFormActionSerializer : Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer
	{
		#region Private data

		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#endregion // Private data

		#region Constructor

		/// <summary>
		/// UIProcessFormHasFormAction Serializer
		/// </summary>
		public UIProcessFormHasFormActionSerializer() : base()
		{
		}
		#endregion // Constructor

		#region Public methods

		/// <summary>
		/// Gets the tag use to identify XML element during serialization.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "uIProcessFormHasFormAction";
			}
		}

		/// <summary>
		/// Gets the tag use to identify XML element during serialization.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets the tag use to identify XML element during serialization.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Reads the element from the XmlReader.
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="element">ModelElement to read into</param>
		/// <param name="reader">XmlReader to read the element information from</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}

			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);
					// The target role player must come first among the children, before any
					// property elements; ReadElements only sees what is left once the first
					// recognized FormAction element has been read.
					ReadTargetRolePlayer(serializationContext, element, reader);
					// ReadElements is empty here, so any element still present after the role
					// player is reported as unexpected and skipped one at a time until the end
					// tag, EOF or a failed result stops the loop.
					while(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							// If we get here, we didn't recognize the element
							UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// Skipping here keeps the loop moving; without it the reader would
							// stay on the same unrecognized element and the loop would never end.
							SerializationUtilities.Skip(reader); // failsafe
						}
					}
				}
				else
				{
					// An empty element such as <uIProcessFormHasFormAction/> has no child to act
					// as the FormAction role player, so the link is reported as dangling instead
					// of being read.
					UIProcessDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "UIProcessFormHasFormAction");
				}
			}

			// Runs on every path, including a failed context and an empty element, so the reader
			// always moves past this link's element and the caller resumes at the next sibling.
			// Moving it inside the success branch would leave the reader on this element after a
			// failure.
			SerializationUtilities.Skip(reader); // consume end element
		}

		/// <summary>
		/// Read the target role player.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element.</param>
		/// <param name="reader">Xml reader.</param>
		protected virtual void ReadTargetRolePlayer (SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}

			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			ModelElement roleElement = null;
			DomainClassXmlSerializer roleSerializer = serializationContext.Directory.GetSerializer(FormAction.DomainClassId);
			// Elements that the FormAction serializer does not recognize are reported and skipped
			// until one matches, so one stray element before the role player does not lose the
			// link. The loop ends at the first match, at a non-element node, at EOF, or once the
			// result has failed.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				roleElement = roleSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
				if (roleElement != null)
				{
					// Since there's no role property on this relationship instance, set the
					// role player directly
					DomainRoleInfo.SetRolePlayer(element as ElementLink, UIProcessFormHasFormAction.FormActionDomainRoleId, roleElement);
					// Deserialize the contents of the role element
					DomainClassXmlSerializer elementSerializer = serializationContext.Directory.GetSerializer(roleElement.GetDomainClass().Id);
					elementSerializer.Read(serializationContext, roleElement, reader);
					// Only one role player is taken per link; any further element falls through to
					// the loop in Read.
					break;
				}
				UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
				SerializationUtilities.Skip(reader); // failsafe
			}
			// Also true when every candidate element was skipped or the loop stopped on EOF or
			// failure, so a link with no usable child is reported as dangling.
			if (roleElement == null)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "UIProcessFormHasFormAction");
			}
		}

		/// <summary>
		/// Responsible for deserialization of properties of domain relationship type 
		/// UIProcessFormHasFormAction from an XML representation. The method should preserve the method 
		/// signature for backward compatibility. Any new information added to provide more 
		/// information about the serialized domain class can be appended to the parameter list.
		/// An example of such additional information may be Xml Namespace information of the 
		/// XML document (if the domain is further bound to a XSD schema).  
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">An uninitialized link</param>
		/// <param name="reader">The XmlReader providing input</param>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}

		/// <summary>
		/// Responsible for deserialization of child elements for the domain class 
		/// UIProcessFormHasFormAction. This method is generated with empty implementation because no child elements were
		/// found.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">An uninitialized link</param>
		/// <param name="reader">The XmlReader providing input</param>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}

		/// <summary>
		/// Tries to create an instance of a domain class represented by the current element (the 
		/// one XmlReader is pointing at). If the domain class represented by the current element 
		/// is not a UIProcessFormHasFormAction (or not derived from UIProcessFormHasFormAction), the method 
		/// returns null. However, if the method is unable to tell whether the current element 
		/// is valid because of an error during serialization or inconsistency in the serializer,
		/// an exception is thrown. An example of when the method returns null is when different 
		/// hierarchies of domain classes share the XML tag.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">An instance of XmlReader</param>
		/// <param name="partition">The partition the element will belong to (or null, if the element is being directly added to a ModelRoot).</param>
		/// <returns>Instance of a domain class represented by the current element, or null if 
		/// the current element does not represent a domain class belonging to the 
		/// UIProcessFormHasFormAction hierarchy.
		/// </returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}

			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			if (partition == null)
			{
				throw new ArgumentNullException("partition");
			}

			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// Tries to create an instance of a domain class represented by the current element (the 
		/// one XmlReader is pointing at). If the domain class represented by the current element 
		/// is not a UIProcessFormHasFormAction (or not derived from UIProcessFormHasFormAction), the method 
		/// returns null. However, if the method is unable to tell whether the current element 
		/// is valid because of an error during serialization or inconsistency in the serializer,
		/// an exception is thrown.
		/// Note: Unlike the TryCreateInstance method, this method will not create an instance
		/// of the UIProcessFormHasFormAction exactly. The type returned from this method is guaranteed
		/// to be a derived type, never UIProcessFormHasFormAction.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">An instance of XmlReader</param>
		/// <param name="partition">The partition the element will belong to (or null, if the element is being directly added to a ModelRoot).</param>
		/// <returns>Instance of derived domain relationship class represented by the current element, or null if 
		/// the current element does not represent a domain class derived from 
		/// the UIProcessFormHasFormAction hierarchy.
		/// </returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}

			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			if (partition == null)
			{
				throw new ArgumentNullException("partition");
			}

			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}

		/// <summary>
		/// Determines whether the current element can be converted to a UIProcessFormHasFormAction. This will be
		/// the case if it corresponds to the UIProcessFormHasFormAction type or one of its subtypes.
		/// If it is a UIProcessFormHasFormAction, creates and returns
		/// an UIProcessFormHasFormAction instance. If it is a subtype
		/// it will deserialize into that type.
		/// </summary>
		/// <param name="serializationContext">serializationContext</param>
		/// <param name="reader">an XmlReader primed to the element itself</param>
		/// <param name="partition">The partition the element will belong to (or null, if the element is being directly added to a ModelRoot).</param>
		/// <param name="derivedTypesOnly">make sure we do not attemp to create an instance of the base class</param>
		/// <returns>ModelElement, or null if the current tag does not correspond to an UIProcessFormHasFormAction or
		/// one of its subtypes.</returns>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement retVal = null;
			if (!serializationContext.Result.Failed && !reader.EOF && XmlNodeType.Element == reader.NodeType)
			{
				string localName = reader.LocalName;
				// The tag match is exact and case-sensitive under the current culture;
				// "UIProcessFormHasFormAction" with a capital U would not match and would fall
				// through to the derived-class table. When derivedTypesOnly is true, the base tag
				// is never created even if it matches.
				if (!derivedTypesOnly && 0 == string.Compare(localName, XmlTagName, StringComparison.CurrentCulture))
				{
					retVal = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built once per serializer instance, on first use, and is then
					// reused; descendants registered after that call are not picked up.
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo derivedClass = null;
					// A tag missing from the table gives null, which tells the caller that this
					// element is not part of this relationship hierarchy.
					if (derivedClasses.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						// The cast assumes every derived class registered its own serializer
						// derived from this one. If that is not so, the cast gives null and the
						// next line throws.
						UIProcessFormHasFormActionSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as UIProcessFormHasFormActionSerializer;
						retVal = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Default implementation - creates an instance of UIProcessFormHasFormAction.
		/// This method will create an instance of the UIProcessFormHasFormAction class. If the UIProcessFormHasFormAction
		/// class is abstract, this method will throw. If the UIProcessFormHasFormAction class has some subtypes defined,
		/// this method will throw. It is strongly recommended that you override this method in the partial class 
		/// to provide more specific implementation. This method is overridden in all 
		/// leaf classes (classes that do not have any subtypes). Consider implementing a factory pattern to provide additional type information.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XmlReader to read data from</param>
		/// <param name="partition">The partition the element will belong to (or null, if the element is being directly added to a ModelRoot).</param>
		/// <returns>ModelElement instance created from the serialized content - or null, if the element cannot be created.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Both roles start as placeholders so the link can exist before its role players are
			// known; only the FormAction role is set later, in ReadTargetRolePlayer.
			RoleAssignment[] roleInfo = new RoleAssignment[] { RoleAssignment.CreatePlaceholderRoleAssignment(UIProcessFormHasFormAction.UIProcessFormDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(UIProcessFormHasFormAction.FormActionDomainRoleId) };
			// This performs a two-phase construction if there is a variable to
			// assign to; the relationship needs to be registered with the local variable
			// before the properties and roles are set.
			return new UIProcessFormHasFormAction(partition, roleInfo);
		}

		/// <summary>
		/// Constructs a table that contains derived classes
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="domainDataDirectory">DomainDataDirectory</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// The comparer must match the StringComparison.CurrentCulture used for the base tag,
			// so a tag looked up here is found the same way.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			// this is potentially a very expensive call
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(UIProcessFormHasFormAction.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> descendants = domainClass.AllDescendants;
			if (descendants != null)
			{
				foreach (DomainClassInfo info in descendants)
				{
					// We need to cache only those descendant classes that we can actually create instances of.
					// Derived abstract classes are supposed to have a serializer too, because we don't know
					// whether they have derived subclasses to distinguish.
					Type implType = info.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be created
					// from a tag.
					if (!implType.IsAbstract)
					{
						DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(info.Id);
						if (derivedClassSerializer != null)
						{
							string tag = derivedClassSerializer.XmlTagName;
							// Serializers with no element tag cannot be matched by name, so they
							// are not added.
							if (!string.IsNullOrEmpty(tag))
							{
								// Add throws ArgumentException if two non-abstract descendants
								// declare the same tag, so the tag of each derived relationship
								// must be unique.
								derivedClasses.Add(tag, info);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Tries to create an instance of a Moniker represented by the current element (the 
		/// one XmlReader is pointing at). If the Moniker represented by the current element 
		/// is not a UIProcessFormHasFormAction (or not derived from UIProcessFormHasFormAction), the method 
		/// returns null. However, if the method is unable to tell whether the current element 
		/// is valid because of an error during serialization or inconsistency in the serializer,
		/// an exception is thrown.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="sourceRolePlayer">The source role player for the relationship.</param>
		/// <param name="reader">XmlReader providing input to deserialization</param>
		/// <param name="relDomainClassId">The Id of the relationship's DomainClass.</param>
		/// <param name="partition">The partition the element will belong to (or null, if the element is being directly added to a ModelRoot).</param>
		/// <returns>Instance of a Moniker represented by the current element, or null if 
		/// the current element does not represent a Moniker class belonging to the 
		/// UIProcessFormHasFormAction hierarchy.
		/// </returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}

			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			if (sourceRolePlayer == null)
			{
				throw new ArgumentNullException("sourceRolePlayer");
			}

			if (partition == null)
			{
				throw new ArgumentNullException("partition");
			}

			Moniker retVal = null;
			if (!serializationContext.Result.Failed && !reader.EOF && XmlNodeType.Element == reader.NodeType)
			{
				string localName = reader.LocalName;
				// MonikerTagName is empty for this class, and an XML element always has a
				// non-empty local name, so this branch is never taken here; only derived monikers
				// can match.
				if (0 == string.Compare(localName, MonikerTagName, StringComparison.CurrentCulture))
				{
					retVal = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
					{
						// Unlike the element table, abstract descendants are kept here, because a
						// moniker refers to an existing element rather than creating one.
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo derivedClass = null;
					if (derivedClassMonikers.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						UIProcessFormHasFormActionSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as UIProcessFormHasFormActionSerializer;
						retVal = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Creates an instance of a Moniker.
		/// The default implementation is not supported; override this method with an actual
		/// implementation in the partial class.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="sourceRolePlayer">The source role player for the relationship.</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="relDomainClassId">The Id of the relationship's DomainClass.</param>
		/// <param name="partition">The partition the element will belong to (or null, if the element is being directly added to a ModelRoot).</param>
		/// <returns>Instance of Moniker resolved from serialized data</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// This relationship defines no moniker form, so any direct request for one fails here.
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Constructs a table that contains derived classes
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="domainDataDirectory">DomainDataDirectory</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			// this is potentially a very expensive call
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(UIProcessFormHasFormAction.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> descendants = domainClass.AllDescendants;
			if (descendants != null)
			{
				foreach (DomainClassInfo info in descendants)
				{
					DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(info.Id);
					if (derivedClassSerializer != null)
					{
						string tag = derivedClassSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tag))
						{
							// As above, Add throws if two descendants share a moniker tag.
							derivedClassMonikers.Add(tag, info);
						}
					}
				}
			}
		}

		/// <summary>
		/// Serializes a Moniker for this instance.  This will only be called when
		/// the DomainClass that this relationship derives from has IsCustomMonikerSerialized=true.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element to serialize</param>
		/// <param name="writer">XmlWriter where element needs to be serialized</param>
		/// <param name="sourceRolePlayer">The source role player for the relationship.</param>
		/// <param name="relSerializer">serializer used for the relationship that references this element as a moniker</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// A reference to this link cannot be written; the attempt is recorded as a
			// serialization message and nothing is written.
			UIProcessDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "UIProcessFormHasFormAction");
		}

		/// <summary>
		/// Serialize an instance of the element being represented by the current type.
		/// In other words, if a UIProcessFormHasFormAction relationship is being represented by this serializer, this method
		/// will serialize UIProcessFormHasFormAction.
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="element">Instance of UIProcessFormHasFormAction that needs to be serialized</param>
		/// <param name="writer">XmlWriter to serialize the content to</param>
		/// <param name="rootElementSettings">Settings given for providing information about this root element.</param>
		public override void Write(SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// Writing this relationship through this serializer is refused outright; only reading
			// is supported.
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Responsible for serialization of properties for domain type UIProcessFormHasFormAction
		/// </summary>        
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="element">UIProcessFormHasFormAction to serialize</param>
		/// <param name="writer">XmlWriter to write the serialization result to</param>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
		{
		}

		/// <summary>
		/// Writes out elements corresponding to domain properties.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to pass down the chain</param>
		/// <param name="element">UIProcessFormHasFormAction to serialize from</param>
		/// <param name="writer">XmlWriter to serialize into</param>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
		{
		}

		/// <summary>
		/// Calculates a qualified name.
		/// Overrided by subclasses.
		/// </summary>
		/// <param name="directory">Directory</param>
		/// <param name="element">ModelElement</param>
		/// <returns>name</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
			{
				throw new System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			// The as cast gives null for any element that is not a UIProcessFormHasFormAction, and
			// the next line would then throw NullReferenceException, so callers must pass this
			// relationship type.
			UIProcessFormHasFormAction link = element as UIProcessFormHasFormAction;
			ModelElement rolePlayer = link.UIProcessForm;
			// When no form is attached, an empty name is returned instead of throwing.
			if (rolePlayer != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(rolePlayer.GetDomainClass().Id);
				// The link has no name of its own, so it takes the qualified name of its owning
				// form.
				return serializer.CalculateQualifiedName(directory, rolePlayer);
			}
			return string.Empty;
		}

		/// <summary>
		/// Gets the element's qualifier that is used to classify names
		/// </summary>
		/// <param name="directory">Directory</param>
		/// <param name="element">ModelElement</param>
		/// <returns>qualifier</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
			{
				throw new System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			// The same precondition as in CalculateQualifiedName applies: the element must be this
			// relationship type.
			UIProcessFormHasFormAction link = element as UIProcessFormHasFormAction;
			ModelElement rolePlayer = link.UIProcessForm;
			if (rolePlayer != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(rolePlayer.GetDomainClass().Id);
				// The qualifier is taken from the owning form, so a link is classified along with
				// that form.
				return serializer.GetMonikerQualifier(directory, rolePlayer);
			}
			return string.Empty;
		}

		/// <summary>
		/// Gets a value indicating whether this serializer will serialize an id.
		/// </summary>
		public override bool SerializesId
		{
			get
			{
				// No id is written for the link, so nothing can refer to it by id.
				return false;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the xml representation of this
		/// element requires a full form or should be serialized as a moniker.
		/// If a relationship source/target is in another file and there are few properties
		/// outside the source/target, then the full form is never needed.
		/// </summary>
		public override bool UsesFullForm
		{
			get
			{
				// False matches the refusal in Write and WriteMoniker; the link is never written
				// in full form.
				return false;
			}
		}

		#endregion // Public methods
	}
}
