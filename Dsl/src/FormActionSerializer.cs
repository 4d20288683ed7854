using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Security.Permissions;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using DslDiagrams = Microsoft.VisualStudio.Modeling.Diagrams;

namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// Serializer class for FormAction
	/// </summary>
	public class FormActionSerializer : DomainClassXmlSerializer
	{
		#region Constructors
		/// <summary>
		/// FormActionSerializer Constructor
		/// </summary>
		public FormActionSerializer() :
			base()
		{
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Root element name.
		/// </summary>
		public override string XmlTagName 
		{
			[DebuggerStepThrough]
			get { return "formAction"; }
		}
		
		/// <summary>
		/// Root reference element name.
		/// </summary>
		public override string MonikerTagName 
		{
			[DebuggerStepThrough]
			get { return "formActionMoniker"; }
		}
		
		/// <summary>
		/// Id attribute name.
		/// </summary>
		public override string MonikerAttributeName 
		{
			[DebuggerStepThrough]
			get { return "Id"; }
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Calls the appropriate load methods to deserialize a FormAction element into an instance of FormAction.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The model element into which to load the element.</param>
		/// <param name="reader">The XmlReader from which to read the persisted element.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (element == null)
				throw new ArgumentNullException("element");
			if (reader == null)
				throw new ArgumentNullException("reader");
				
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// An empty element such as <formAction ... /> has no children, so only the attributes
			// are read before the final Skip.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				SerializationUtilities.SkipToFirstChild(reader);
				// The loop stops at the first non-element node, normally the end tag. ReadElements
				// has no body here, so any child element is reported as unexpected and skipped,
				// which keeps the loop moving instead of spinning on the same node.
				while (!(serializationContext.Result.Failed || reader.EOF) && reader.NodeType == XmlNodeType.Element)
				{
					ReadElements(serializationContext, element, reader);
					if(!(serializationContext.Result.Failed || reader.EOF) && reader.NodeType == XmlNodeType.Element)
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
			// Moves the reader past this element's end tag (or past the empty element), leaving it
			// positioned for the caller's next sibling.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Loads all persisted properties for the FormAction from xml attribute values.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The model element into which to load the element.</param>
		/// <param name="reader">The XmlReader from which to read the persisted element.</param>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// The as-cast gives null for any element that is not a FormAction, and the property
			// assignments below would then throw; callers must pass a FormAction.
			FormAction targetElement = element as FormAction;

			// Load Name
			if (!serializationContext.Result.Failed)
			{
				string valueString = reader.GetAttribute(@"name");
				if (null != valueString)
				{
					string readValue;
					// The value is unescaped before conversion; if conversion fails, only an
					// IgnoredPropertyValue message is reported and loading continues with the
					// property unchanged.
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(valueString), out readValue))
					{
						targetElement.Name = readValue;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"name", typeof(string), valueString);
					}
				}
			}
			// Load ActionType
			if (!serializationContext.Result.Failed)
			{
				string valueString = reader.GetAttribute(@"actionType");
				if (null != valueString)
				{
					string readValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(valueString), out readValue))
					{
						targetElement.ActionType = readValue;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"actionType", typeof(string), valueString);
					}
				}
			}
			// Load EndPoint
			if (!serializationContext.Result.Failed)
			{
				string valueString = reader.GetAttribute(@"endPoint");
				if (null != valueString)
				{
					string readValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(valueString), out readValue))
					{
						targetElement.EndPoint = readValue;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"endPoint", typeof(string), valueString);
					}
				}
			}
		}

		/// <summary>
		/// Loads all nested elements for the FormAction from the Xml.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The model element into which to load the element.</param>
		/// <param name="reader">The XmlReader from which to read the persisted element.</param>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}

		/// <summary>
		/// Tries to create an instance of a model element from the specified XmlReader if the name of the
		/// element type indicated by the reader is a valid type that can be deserialized by this serializer.
		/// </summary>
		/// <remarks>
		/// If this method returns an instance of CreationLoadedElement, the ModelElement returned from Element
		/// has been inserted into the partition. Callers must call MergeIn on the return value to Element
		/// and Relationship to deserialize the element.
		/// </remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">The XmlReader from which to read the persisted element.</param>
		/// <param name="partition">The Partition into which the element should be inserted.</param>		
		/// <returns>The newly created and initialized model element, or null if this serializer cannot
		/// create an instance of the element type indicated by the reader.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (reader == null)
				throw new ArgumentNullException("reader");
			if (partition == null)
				throw new ArgumentNullException("partition");

			ModelElement element = null;
			if (!(serializationContext.Result.Failed || reader.EOF) && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				// Tag names are compared culture-sensitively and case-sensitively; a tag that
				// differs only in case falls through to the derived-class lookup.
				if (String.Compare(elementName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The lookup table is built lazily on first use and then kept for the life of
					// this serializer instance, so derived classes registered after that first
					// call are not seen.
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
						
					DomainClassInfo domainClassInfo = null;
					if (derivedClasses.TryGetValue(elementName, out domainClassInfo))
					{
						if (domainClassInfo != null)
						{
							// The cast assumes every descendant of FormAction is written by a
							// FormActionSerializer or a subclass; if the directory held another
							// serializer type, serializer would be null and the next line would
							// throw NullReferenceException.
							FormActionSerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as FormActionSerializer;

							element = serializer.CreateInstance(serializationContext, reader, partition);
						}
					}
				}
			}

			return element;
		}

		/// <summary>
		/// Creates an instance of the ModelElement and sets it's Id based on the value specified in the XmlReader.
		/// </summary>
		/// <param name="serializationContext">Serialization context to which to report serialization messages.</param>
		/// <param name="reader">The XmlReader from which to read the persisted element.</param>
		/// <param name="partition">The Partition into which the element should be inserted.</param>		
		/// <returns>The newly created and initialized model element, or null if this serializer cannot
		/// create an instance of the element type indicated by the reader.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			string idString = reader.GetAttribute("Id");
			Guid elementId;
			try
			{
				// A missing or empty Id does not fail the load: a fresh Guid is made and only a
				// MissingId message is reported, so the element loads but any moniker in the file
				// that pointed to it cannot resolve to the new Id.
				if (string.IsNullOrEmpty(idString))
				{
					elementId = Guid.NewGuid();
					UIProcessDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, elementId);
				}
				else
				{
					// A malformed Id lands in the FormatException or OverflowException handlers
					// below, which report the value and return null instead of creating the
					// element.
					elementId = new Guid(idString);
				}
				return new FormAction(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, elementId));
			}
			catch (ArgumentNullException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idString);
			}
			catch (FormatException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idString);
			}
			catch (OverflowException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idString);
			}
			// Reached only after an exception was reported; callers treat null as "nothing
			// created".
			return null;
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// The comparer matches the culture-sensitive String.Compare used against XmlTagName in
			// TryCreateInstance, so the direct match and the table lookup agree on what counts as
			// equal.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(FormAction.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedClassesInfo = domainClass.AllDescendants;
			if (derivedClassesInfo != null)
			{
				foreach (DomainClassInfo derivedClass in derivedClassesInfo)
				{
					// Ignore abstract classes in this hash, as it is used to store the serializer to create derived classes
					if (!derivedClass.ImplementationClass.IsAbstract)
					{
						DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (derivedClassSerializer != null)
						{
							string tagName = derivedClassSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(tagName))
							{
								// Dictionary.Add throws ArgumentException if two derived classes
								// share a tag name, so tag names must be unique across all
								// non-abstract descendants.
								derivedClasses.Add(tagName, derivedClass);
							}
						}
					}
				}
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// A Hascode table to store a mapping between a derived element name and the DomainClassInfo
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		#endregion

		#region Moniker Serialization Methods
		/// <summary>
		/// A Hascode table to store a mapping between a derived element name and the DomainClassInfo
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Returns an instance of the relevant type of Moniker if this serializer can handle the element at the
		/// reader's current position. Returns null if the serializer cannot handle the element (in which case the
		/// serializationContext.Result is used to indicate whether this is an error or not).
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">The reader from which to read the persisted element.</param>
		/// <param name="sourceRolePlayer">The source role player for the element that will be deserialized by this call.</param>
		/// <param name="relDomainClassId">The DomainClassId of the relationship domain class that is embedding the given 
		/// object moniker. </param>
		/// <param name="partition">Target partition into which the relationship will be inserted. The serializer 
		/// should push new elements in to the specified partition because they may be required by future resolution 
		/// within the current deserialization context.</param>
		/// <returns>An instance of the relevant type of Moniker.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (reader == null)
				throw new ArgumentNullException("reader");
			if (sourceRolePlayer == null)
				throw new ArgumentNullException("sourceRolePlayer");
			if (partition == null)
				throw new ArgumentNullException("partition");

			Moniker moniker = null;
			if (!(serializationContext.Result.Failed || reader.EOF) && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				if (string.Compare(elementName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);

					DomainClassInfo domainClassInfo = null;
					if (derivedClassMonikers.TryGetValue(elementName, out domainClassInfo))
					{
						if (domainClassInfo != null)
						{
							// Same assumption as in TryCreateInstance: a descendant's serializer
							// must derive from FormActionSerializer, or the call below
							// dereferences null.
							FormActionSerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as FormActionSerializer;

							moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}
					}
				}
			}

			return moniker;
		}
		
		/// <summary>
		/// Creates an instance of the Moniker and sets it's Id based on the value specified in the XmlReader.
		/// </summary>
		/// <param name="serializationContext">Serialization context to which to report serialization messages.</param>
		/// <param name="reader">The XmlReader from which to read the persisted moniker.</param>
		/// <param name="sourceRolePlayer">The source role player for the element that will be deserialized by this call.</param>
		/// <param name="relDomainClassId">The DomainClassId of the relationship domain class that is embedding the given 
		/// object moniker. </param>
		/// <param name="partition">Target partition into which the relationship will be inserted. The serializer 
		/// should push new elements in to the specified partition because they may be required by future resolution 
		/// within the current deserialization context.</param>
		/// <returns>The newly created and initialized model element moniker, or null if this serializer cannot
		/// create an instance of the element type or cannot create an instance from the value indicated by the reader.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// An absent Id attribute reaches UnescapeXmlString as null; the IsNullOrEmpty check
			// below treats a missing and an empty Id alike, reporting MissingMoniker rather than
			// throwing.
			string idString = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			if (string.IsNullOrEmpty(idString))
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}

			try
			{
				// Parsing and then reformatting with "D" normalises any accepted Guid spelling
				// (braces, no hyphens, upper case) to one canonical form, so two monikers naming
				// the same element by different spellings build the same MonikerKey and resolve to
				// the same element.
				Guid elementId = new Guid(idString);
				idString = elementId.ToString("D", CultureInfo.CurrentCulture);
				Moniker moniker = new Moniker(new MonikerKey(idString, relDomainClassId, FormAction.DomainClassId, partition.Store), partition.Store);
				moniker.Location = serializationContext.Location;
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if (lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				return moniker;
			}
			catch (FormatException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), idString);
				return null;
			}
			catch (OverflowException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), idString);
				return null;
			}
		}
		
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(FormAction.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedClassesInfo = domainClass.AllDescendants;
			if (derivedClassesInfo != null)
			{
				foreach (DomainClassInfo derivedClass in derivedClassesInfo)
				{
					DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (derivedClassSerializer != null)
					{	
						string tagName = derivedClassSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tagName))
						{
							// Unlike the element table, abstract descendants are included here,
							// since a reference may name an element through an abstract type's
							// moniker tag; duplicate moniker tag names make Add throw.
							derivedClassMonikers.Add(tagName, derivedClass);
						}
					}
				}
			}
		}
		#endregion

		#region Global Moniker Region
		/// <summary>
		/// Calls the appropriate write methods to persist the given element as a Moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The model element that should be persisted.</param>
		/// <param name="writer">The Xml writer into which to persist the model element.</param>
		/// <param name="sourceRolePlayer">The source role player.</param>
		/// <param name="relSerializer">Relationship serializer reference.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (element == null)
				throw new ArgumentNullException("element");
			if (writer == null)
				throw new ArgumentNullException("writer");
			if (sourceRolePlayer == null)
				throw new ArgumentNullException("sourceRolePlayer");
			if (relSerializer == null)
				throw new ArgumentNullException("relSerializer");

			// The moniker carries the element's Id, which MonikerAttributeName names, so
			// CreateMonikerInstance can read it back with the same attribute name.
			string qualifiedName = CalculateQualifiedName(serializationContext.Directory, element);
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}
		#endregion

		#region WriteRoot
		/// <summary>
		/// Calls the appropriate write methods to persist the given element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The model element that should be persisted.</param>
		/// <param name="writer">The Xml writer into which to persist the model element.</param>
		/// <param name="rootElementSettings">Serialization settings.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (element == null)
				throw new ArgumentNullException("element");
			if (writer == null)
				throw new ArgumentNullException("writer");

			// The target namespace is emitted only when the settings supply a non-empty one;
			// otherwise the element is written with no namespace argument.
			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			
			if(rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));  // 4 = revision
			}
		  
			// The Id is written as a "D" format Guid, for example
			// 1b4e28ba-2fa1-11d2-883f-a9a2d4f1b6c2, the same form CalculateQualifiedName produces
			// for monikers, so references and definitions match textually.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			WritePropertiesAsAttributes(serializationContext, element, writer);
			// Child elements are skipped once a property write has marked the result failed, but
			// the end element is still written so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			
			writer.WriteEndElement();
		}
		#endregion

		#region Private methods for WritePropertyAsAttributes
		/// <summary>
		/// Writes all persisted properties of the FormAction as xml attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The model element that should be persisted.</param>
		/// <param name="writer">The Xml writer into which to persist the model element.</param>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			FormAction instanceOfFormAction = element as FormAction;
			// Save Name
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = instanceOfFormAction.Name;
				// Null or empty values are not written at all, so on reload the attribute is
				// absent and the property keeps its default rather than being set to an empty
				// string.
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(valueAsString))
				{
					writer.WriteAttributeString(@"name", valueAsString);
				}
			}
			// Save ActionType
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = instanceOfFormAction.ActionType;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(valueAsString))
				{
					writer.WriteAttributeString(@"actionType", valueAsString);
				}
			}
			// Save EndPoint
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = instanceOfFormAction.EndPoint;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(valueAsString))
				{
					writer.WriteAttributeString(@"endPoint", valueAsString);
				}
			}
		}
		#endregion

		#region Private methods for WriteElements
		/// <summary>
		/// Writes all embedded elements of the FormAction.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The model element that should be persisted.</param>
		/// <param name="writer">The Xml writer into which to persist the model element.</param>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}
		#endregion

		/// <summary>
		/// Calculates the unescaped string representation to be used for the given
		/// instance of the ModelElement type. Qualified names must uniquely identify
		/// a specific instance in the model and therefore must (at least) include any/all
		/// properties for this type that must uniquely identify an instance of this type.
		/// For example, a qualified name for a Class type might be: Namespace.ClassName.
		/// </summary>
		/// <param name="directory">Directory associated with the serialization operation.</param>
		/// <param name="element">The element for which a qualified name should be created.</param>
		/// <returns>The unescaped string representation of the qualified name.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
				throw new ArgumentNullException("directory");
			if (element == null)
				throw new ArgumentNullException("element");

			FormAction formAction = element as FormAction;
			// A non-FormAction element makes formAction null and this line throws
			// NullReferenceException.
			return formAction.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		
		/// <summary>
		/// Gets the qualifier to be used for a moniker element.
		/// </summary>
		/// <param name="directory">Directory associated with the serialization operation.</param>
		/// <param name="element">The element that should be persisted.</param>
		/// <returns>Root element name.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
				throw new ArgumentNullException("directory");
			if (element == null)
				throw new ArgumentNullException("element");

			return string.Empty;
		}
	}
}
