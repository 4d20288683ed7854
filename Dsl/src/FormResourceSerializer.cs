/*
 * Reads and writes a FormResource as a "formResource" XML element: its name, title, prompt,
 * completed and required properties are attributes, and its outgoing EntryTransition goes in a
 * "next" child element. On reading, Read handles the attributes first and then the children, and
 * the model may be left partly filled. Every step checks serializationContext.Result.Failed, so
 * once a step records a failure the later steps do nothing. A link of exactly type EntryTransition
 * is written in short form, as a moniker naming the next element, and the reader turns that
 * moniker back into a link. A link of a derived type is written in full by its own serializer.
 * TryCreateInstance and TryCreateMonikerInstance also accept the tag names of non-inheriting
 * descendant classes, looked up in tables built on first use.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using StringComparer = System.StringComparer;

namespace SelvoFen.UIProcessDesigner
{
	#region FormResourceSerializer

	public class FormResourceSerializer : DomainClassXmlSerializer
	{
		/// <summary>
		/// Maps the XML tag name of each non-abstract descendant of FormResource to its class. It
		/// stays null until TryCreateInstance first meets a tag other than "formResource", and is
		/// then kept for the life of this serializer.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps the moniker tag name of each descendant to its class, built on first use by
		/// TryCreateMonikerInstance. Unlike derivedClasses, this table does not leave out abstract
		/// descendants.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		public FormResourceSerializer()
		{
		}

		#region Xml-Based Instance Serialization

		/// <summary>
		/// TryCreateInstance compares incoming element names against this value, and Write uses it
		/// as the element name.
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "formResource";
			}
		}

		/// <summary>
		/// A reference to a FormResource is written as an empty element with this tag, and
		/// TryCreateMonikerInstance recognises references by it.
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "formResourceMoniker";
			}
		}

		/// <summary>
		/// The same attribute name carries the Name property on the full element, so a moniker
		/// refers to a form resource by its name.
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "name";
			}
		}

		/// <summary>
		/// Expects the reader to be on the start tag. Whether the element is empty or has children,
		/// the final Skip leaves the reader past it, so the caller can go on with the next sibling.
		/// </summary>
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

			// Attributes must be read before the reader moves into the children, because
			// GetAttribute reads only the element the reader is currently on.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// Moves onto the first child, so the loop below sees child elements rather than
				// the "formResource" tag itself.
				SerializationUtilities.SkipToFirstChild(reader);
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					this.ReadElements(serializationContext, element, reader);
					// ReadElements consumes only a "next" element. Any other element still under
					// the reader is reported as unexpected and skipped, so the loop always moves
					// forward instead of stopping on an unknown tag.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
			// Moves past the end of this element, so the caller's reader is positioned after it.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Each attribute is optional. A missing attribute leaves the property unchanged. A value
		/// that fails to convert is reported through IgnoredPropertyValue, and the property stays
		/// as it was. element must be a FormResource, because typedElement is dereferenced without
		/// a null check.
		/// </summary>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Deserialization of properties for the class
			FormResource typedElement = element as FormResource;
			// The Failed flag is checked before each attribute, so after one recorded failure the
			// remaining attributes are not applied.
			if (!serializationContext.Result.Failed)
			{
				String valueForProperty;
				String decodedValueForProperty;
				valueForProperty = reader.GetAttribute("name");
				if (null != valueForProperty)
				{
					decodedValueForProperty = SerializationUtilities.UnescapeXmlString(valueForProperty);
					String parsedValue;
					if (SerializationUtilities.TryGetValue<String>(decodedValueForProperty, out parsedValue))
					{
						typedElement.Name = parsedValue;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "name", typeof(String), valueForProperty);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				String valueForProperty;
				String decodedValueForProperty;
				valueForProperty = reader.GetAttribute("title");
				if (null != valueForProperty)
				{
					decodedValueForProperty = SerializationUtilities.UnescapeXmlString(valueForProperty);
					String parsedValue;
					if (SerializationUtilities.TryGetValue<String>(decodedValueForProperty, out parsedValue))
					{
						typedElement.Title = parsedValue;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "title", typeof(String), valueForProperty);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				String valueForProperty;
				String decodedValueForProperty;
				valueForProperty = reader.GetAttribute("prompt");
				if (null != valueForProperty)
				{
					decodedValueForProperty = SerializationUtilities.UnescapeXmlString(valueForProperty);
					String parsedValue;
					if (SerializationUtilities.TryGetValue<String>(decodedValueForProperty, out parsedValue))
					{
						typedElement.Prompt = parsedValue;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "prompt", typeof(String), valueForProperty);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				String valueForProperty;
				String decodedValueForProperty;
				// Completed and Required go through TryGetValue<bool>, which is where an
				// unconvertible text value is caught, unlike the string attributes, which are
				// taken after unescaping.
				valueForProperty = reader.GetAttribute("completed");
				if (null != valueForProperty)
				{
					decodedValueForProperty = SerializationUtilities.UnescapeXmlString(valueForProperty);
					bool parsedValue;
					if (SerializationUtilities.TryGetValue<bool>(decodedValueForProperty, out parsedValue))
					{
						typedElement.Completed = parsedValue;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "completed", typeof(bool), valueForProperty);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				String valueForProperty;
				String decodedValueForProperty;
				valueForProperty = reader.GetAttribute("required");
				if (null != valueForProperty)
				{
					decodedValueForProperty = SerializationUtilities.UnescapeXmlString(valueForProperty);
					bool parsedValue;
					if (SerializationUtilities.TryGetValue<bool>(decodedValueForProperty, out parsedValue))
					{
						typedElement.Required = parsedValue;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "required", typeof(bool), valueForProperty);
					}
				}
			}
		}

		/// <summary>
		/// Gives the element one chance per call to read a recognised child. Read's loop handles
		/// whatever is left over.
		/// </summary>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Deserialization of the child elements for the class
			FormResource typedElement = element as FormResource;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				ReadChildElements(serializationContext, typedElement, reader);
			}
		}

		private static void ReadChildElements(SerializationContext serializationContext, FormResource element, XmlReader reader)
		{
			// Only a child named "next" is treated as the EntryTransition container. The match is
			// culture-sensitive and case-sensitive, so a tag such as "Next" falls through and is
			// reported by Read as unexpected.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element && string.Compare(reader.LocalName, "next", StringComparison.CurrentCulture) == 0)
			{
				// Reading EntryTransition
				if (reader.IsEmptyElement)
				{
					// An empty "next" element means there is no outgoing transition. It is skipped
					// and no link is created.
					SerializationUtilities.Skip(reader);
					return;
				}

				// Child element, move one level down the tree
				SerializationUtilities.SkipToFirstChild(reader);
				// The reader is now on the single element inside "next", which is either a moniker
				// or a full relationship element.
				FormResourceSerializer.ReadEntryTransitionInstance(serializationContext, element, reader);

				// Moving back up
				SerializationUtilities.Skip(reader);
			}
		}

		/// <summary>
		/// Creates at most one outgoing EntryTransition for element. It first tries the short form
		/// (a moniker naming the next form resource) and then the full relationship form. It skips
		/// unrecognised elements until one form succeeds or no elements remain.
		/// </summary>
		private static void ReadEntryTransitionInstance(SerializationContext serializationContext, FormResource element, XmlReader reader)
		{
			// Read child element
			if (DomainRoleInfo.GetElementLinks<EntryTransition>(element, EntryTransition.PreviousDomainRoleId).Count > 0)
			{
				// Here we handle the situation where an element already exists
				// for the child role. The role is an optional single value role 
				// and may be handled if the model file is incorrect. 
				SerializationUtilities.Skip(reader);
				// element already has a link in the Previous role, so the content is skipped and
				// the first link read is the one kept.
				return;
			}

			// Each pass either creates a link and returns, or skips one unrecognised element. The
			// loop therefore ends at the close of "next", at end of file, or when a failure is
			// recorded.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// First try to create a moniker instance by moniker.
				DomainClassXmlSerializer fromSerializer = serializationContext.Directory.GetSerializer(FormResource.DomainClassId);
				// The FormResource serializer is asked for the moniker, so a short-form target is
				// resolved as a FormResource or a descendant, using the "formResourceMoniker" tag
				// or a descendant's moniker tag.
				Moniker childMoniker = fromSerializer.TryCreateMonikerInstance(serializationContext, reader, element, EntryTransition.DomainClassId, element.Partition);
				if (childMoniker != null)
				{
					// Short form: the link is created with the Next role given as a moniker, which
					// is resolved against the store later, so the target may appear further on in
					// the file.
					new EntryTransition(element.Partition, new RoleAssignment(EntryTransition.PreviousDomainRoleId, element), new RoleAssignment(EntryTransition.NextDomainRoleId, childMoniker));
					// Child element is already created, just return.
					SerializationUtilities.Skip(reader);
					return;
				}

				// Constants
				Type relType = typeof(EntryTransition);

				DomainRelationshipXmlSerializer serializer = serializationContext.Directory.GetSerializer(EntryTransition.DomainClassId) as DomainRelationshipXmlSerializer;
				// Full form: the relationship serializer decides from the tag whether this element
				// is an EntryTransition, possibly of a derived type.
				EntryTransition child = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as EntryTransition;
				if (child != null)
				{
					// An exact EntryTransition written in full is still accepted, but a message is
					// recorded because WriteChildElements writes this type in short form.
					if (child.GetType() == relType)
					{
						// Note: unless we use short-form for this relationship then reading is less efficient 
						//       and this message may be included in a separate user output message.
						UIProcessDesignerSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, typeof(EntryTransition));
					}

					// A relationship class was created.
					DomainRoleInfo.SetRolePlayer(child, EntryTransition.PreviousDomainRoleId, element);

					// Found relationship, deserialize subelements
					DomainClassXmlSerializer relChildXmlSerializer = serializationContext.Directory.GetSerializer(child.GetDomainClass().Id);
					// The Previous role is already set, so the link's own serializer reads the
					// remaining attributes and children, including its other role.
					relChildXmlSerializer.Read(serializationContext, child, reader);
					return;
				}
				else
				{
					// The element is neither a moniker nor a relationship, so it is skipped and
					// the loop tries the next sibling.
					SerializationUtilities.Skip(reader);
				}
			}
		}
		#endregion

		#region Custom Extensions

		/// <summary>
		/// Derived classes may override this method to
		/// return custom instances of the necessary
		/// types. 
		/// </summary>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Returns null, not an exception, when the tag is not recognised or a failure is
			// already recorded, so callers can try other serializers.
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
			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				String localName = reader.LocalName;
				// Exact, culture-sensitive match on "formResource" creates the base class
				// directly, without building the lookup table.
				if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Look up derived type names
					if (derivedClasses == null)
					{
						// Built lazily, from the DomainDataDirectory of the partition given on the
						// first call that needs it.
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo derivedClass = null;
					// A hit hands creation to the descendant's own serializer, so the descendant's
					// CreateInstance override decides the concrete type. A tag found in neither
					// place leaves element null.
					if (derivedClasses.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						// Resolve derived type name
						FormResourceSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as FormResourceSerializer;
						element = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}

		/// <summary>
		/// Overridden to supply a version-specific constructor
		/// for the current class
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Creates a plain FormResource in the given partition. Reading attributes and children
			// is left to Read.
			return new FormResource(partition);
		}

		/// <summary>
		/// Fills derivedClasses with one entry per non-abstract descendant that has a serializer
		/// and a non-empty XmlTagName. Dictionary.Add throws if two such descendants report the
		/// same tag.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// The local variable derivedClasses below holds the descendant list.
			// This.derivedClasses is the field being filled.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(FormResource.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedClasses = domainClass.AllDescendants;
			if (derivedClasses != null)
			{
				foreach (DomainClassInfo derivedClass in derivedClasses)
				{
					// Abstract descendants are left out, so a tag can only ever map to a class
					// that CreateInstance can construct.
					Type implClass = derivedClass.ImplementationClass;
					// Ignore this class if it's not instantiatable
					if (implClass.IsAbstract)
						continue;

					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null)
					{
						String resolvedTagName = serializer.XmlTagName;
						if (!string.IsNullOrEmpty(resolvedTagName))
						{
							this.derivedClasses.Add(resolvedTagName, derivedClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Derived classes may override this method to
		/// return custom instances of the necessary
		/// types. 
		/// </summary>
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
			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				String localName = reader.LocalName;
				// Matching "formResourceMoniker" resolves the reference as a FormResource. Other
				// tags go to the descendant table, and a tag found in neither gives null.
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Look up derived type names
					if (derivedClassMonikers == null)
					{
						// Built once per serializer instance and reused by later calls.
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo derivedClass = null;
					if (derivedClassMonikers.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						// Resolve derived type name
						FormResourceSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as FormResourceSerializer;
						moniker = derivedClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Overridden to set location information after creating the moniker.
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// get the moniker which should be serialized as an attribute on this tag
			string moniker = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			// A missing or empty name attribute cannot identify a target. It is reported, and null
			// is returned so the caller falls back to the full relationship form.
			if (string.IsNullOrEmpty(moniker))
			{
				// Missing moniker
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}

			DomainRelationshipXmlSerializer serializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			Moniker relMoniker;
			// MonikerizeReference overload which accepts partition is a smarter for file loading.
			relMoniker = serializer.MonikerizeReference(serializationContext, sourceRolePlayer, FormResource.DomainClassId, moniker, partition.Store);
			// Records the file and, when the reader provides line info, the line and column, so
			// the moniker carries the position it was read from.
			relMoniker.Location = serializationContext.Location;
			IXmlLineInfo li = reader as IXmlLineInfo;
			if (li != null)
			{
				relMoniker.Line = li.LineNumber;
				relMoniker.Column = li.LinePosition;
			}

			return relMoniker;
		}

		/// <summary>
		/// Same lookup-table construction as ConstructDerivedClassesLookupTable, but keyed by
		/// MonikerTagName and without skipping abstract descendants. Duplicate tag names make
		/// Dictionary.Add throw.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(FormResource.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedClasses = domainClass.AllDescendants;
			if (derivedClasses != null)
			{
				foreach (DomainClassInfo derivedClass in derivedClasses)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null)
					{
						String resolvedTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(resolvedTagName))
						{
							this.derivedClassMonikers.Add(resolvedTagName, derivedClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes a short-form reference as a single empty element, for example a
		/// "formResourceMoniker" element whose name attribute holds the reference text.
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new ArgumentNullException("writer");
			}
			if (sourceRolePlayer == null)
			{
				throw new ArgumentNullException("sourceRolePlayer");
			}
			if (relSerializer == null)
			{
				throw new ArgumentNullException("relSerializer");
			}

			// The relationship serializer chooses how the reference is spelled relative to
			// sourceRolePlayer. CreateMonikerInstance reverses this with MonikerizeReference.
			string moniker = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			writer.WriteStartElement(this.MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, moniker);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the start tag, then the attributes, then the children, then the end tag.
		/// Attributes must come before any child element is started, so this order cannot change.
		/// </summary>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new ArgumentNullException("writer");
			}

			// A schema namespace is written only when root settings supply a non-empty one.
			// Otherwise the element has no namespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}

			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				// The version is written only when root settings carry one. ToString(4) needs all
				// four version components to be set.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes name always and completed always. Title and prompt are skipped when null or
		/// empty. Required is written only when it is not "false" or when
		/// WriteOptionalPropertiesWithDefaultValue is set.
		/// </summary>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Serialize properties for this class.
			FormResource typedElement = element as FormResource;
			if (!serializationContext.Result.Failed)
			{
				String propertyValue;
				propertyValue = typedElement.Name;
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("name", propertyValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				String propertyValue;
				propertyValue = typedElement.Title;
				// Leaving out an empty title keeps the file smaller. On reading, a missing
				// attribute simply leaves the property untouched.
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("title", propertyValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				String propertyValue;
				propertyValue = typedElement.Prompt;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("prompt", propertyValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				bool propertyValue;
				propertyValue = typedElement.Completed;
				String propertyString;
				propertyString = SerializationUtilities.GetString(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("completed", propertyString);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				bool propertyValue;
				propertyValue = typedElement.Required;
				String propertyString;
				propertyString = SerializationUtilities.GetString(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					// Compared as text: for example, with Required false and default-value writing
					// off, GetString gives "false" and no attribute is written.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(propertyString, "false") != 0)
					{
						writer.WriteAttributeString("required", propertyString);
					}
				}
			}
		}

		/// <summary>
		/// Child-element counterpart of ReadElements. It runs only if writing the attributes
		/// recorded no failure.
		/// </summary>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Serialize the child elements for this class
			FormResource typedElement = element as FormResource;
			if (!serializationContext.Result.Failed)
			{
				WriteChildElements(serializationContext, typedElement, writer);
			}
		}

		/// <summary>
		/// Writes the "next" container only when a link to a next element exists, so a form
		/// resource with no transition gets no "next" child at all.
		/// </summary>
		private static void WriteChildElements(SerializationContext serializationContext, FormResource element, XmlWriter writer)
		{
			EntryTransition linkedElement = EntryTransition.GetLinkToNext(element);
			if (!serializationContext.Result.Failed && linkedElement != null)
			{
				DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(EntryTransition.DomainClassId) as DomainRelationshipXmlSerializer;
				writer.WriteStartElement("next");

				// Serialize the child relationship instance. Note: the child relationship serializer is invoked even if the 
				//       relationship instance is being serialized as a short-form because it may choose to serialize with a
				//       stable id if duplicated. 
				Type relType = typeof(EntryTransition);
				// Derived link types are written in full by their own serializer, which
				// ReadEntryTransitionInstance reads back through the relationship path.
				if (!(linkedElement.GetType() == relType))
				{
					DomainClassXmlSerializer linkSerializer = serializationContext.Directory.GetSerializer(linkedElement.GetDomainClass().Id);
					linkSerializer.Write(serializationContext, linkedElement, writer);
				}
				else
				{
					// An exact EntryTransition is written in short form: the Next element's
					// serializer writes a moniker for it, using the relationship serializer to
					// spell the reference.
					ModelElement nextElement = linkedElement.Next;

					DomainClassXmlSerializer nextSerializer = serializationContext.Directory.GetSerializer(nextElement.GetDomainClass().Id);
					nextSerializer.WriteMoniker(serializationContext, nextElement, writer, element, relSerializer);
				}
				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Calculates the qualified name for a model element instance
		/// </summary>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			// Builds "/name" when there is no parent form or its part is empty. It builds
			// "parent/name" when the parent's name is fully qualified, and "/parent/name"
			// otherwise. For example, Name "Login" under a parent part "Main" that is not fully
			// qualified gives "/Main/Login".
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			FormResource localElement = element as FormResource;
			string namePart = localElement.Name;
			string modelPart = null;
			// The qualified name of the owning UIProcessForm is worked out by that element's own
			// serializer, so qualification can chain up through the owning forms.
			ModelElement modelElement = localElement.UIProcessForm;
			if (modelElement != null)
			{
				DomainClassXmlSerializer modelSerializer = directory.GetSerializer(modelElement.GetDomainClass().Id);
				modelPart = modelSerializer.CalculateQualifiedName(directory, modelElement);
			}

			if (string.IsNullOrEmpty(modelPart))
			{
				return string.Format(CultureInfo.CurrentCulture, "/{0}", namePart);
			}
			if (SimpleMonikerResolver.IsFullyQualified(modelPart))
			{
				return string.Format(CultureInfo.CurrentCulture, "{0}/{1}", modelPart, namePart);
			}
			return string.Format(CultureInfo.CurrentCulture, "/{0}/{1}", modelPart, namePart);
		}

		/// <summary>
		/// Returns the part of a moniker that identifies the model containing a model element.
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			// Qualifier comes from the owning UIProcessForm's serializer, so every form resource
			// under the same form shares that form's qualifier.
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			FormResource localElement = element as FormResource;
			ModelElement modelElement = localElement.UIProcessForm;
			if (modelElement != null)
			{
				DomainClassXmlSerializer modelSerializer = directory.GetSerializer(modelElement.GetDomainClass().Id);
				return modelSerializer.GetMonikerQualifier(directory, modelElement);
			}
			// A form resource with no owning form has an empty qualifier.
			return string.Empty;
		}

		#endregion
	}
	#endregion
}
