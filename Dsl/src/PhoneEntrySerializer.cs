using System;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.VisualStudio.Modeling;
using SelvoFen.UIProcessDesigner;

namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// Serializer PhoneEntrySerializer for DomainClass PhoneEntry.
	/// </summary>
	public class PhoneEntrySerializer : FormResourceSerializer
	{
		#region Private fields
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		public PhoneEntrySerializer()
			: base()
		{
		}
		#endregion

		#region Overridden Methods
		/// <summary>
		/// Gets Xml Tag name for serializing instances of PhoneEntry.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "phoneEntry";
			}
		}

		/// <summary>
		/// Gets Moniker Tag name for monikerizing instances of PhoneEntry.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "phoneEntryMoniker";
			}
		}

		/// <summary>
		/// Gets Name of the Moniker identifier attribute.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "name";
			}
		}

		/// <summary>
		/// Reads a PhoneEntry instance from the given XmlReader.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement that this call is reading data into.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		public override void Read( SerializationContext serializationContext, ModelElement element, XmlReader reader )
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
			// Read Properties from Attributes.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// A self-closing element has no children, and calling SkipToFirstChild on it would
			// move past the element into its siblings.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// Read Child elements.
				SerializationUtilities.SkipToFirstChild(reader);
				// The loop ends at the first node that is not an element, which is normally the
				// closing tag of this entry.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					base.ReadElements(serializationContext, element, reader);

					// If base.ReadElements leaves the reader on an element it did not consume,
					// that element is reported and skipped; without this step the loop would never
					// advance.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
			// This step moves the reader past the end of this entry even when reading failed
			// partway, so the caller continues at the next sibling.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads properties serialized as attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement that this call is reading data into.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		protected override void ReadPropertiesFromAttributes( SerializationContext serializationContext, ModelElement element, XmlReader reader )
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// The cast result is not checked, so a non-PhoneEntry element with any of these
			// attributes throws NullReferenceException.
			PhoneEntry targetElement = element as PhoneEntry;
			// Read CountryCode from attribute.
			if (!serializationContext.Result.Failed)
			{
				string attributeValue = reader.GetAttribute("countryCode");
				// A missing attribute leaves the property at its current value, and an empty
				// attribute is still passed through TryGetValue.
				if (attributeValue != null)
				{
					string valueToBeSet; // The value that would be set to element's CountryCode.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attributeValue), out valueToBeSet))
					{
						targetElement.CountryCode = valueToBeSet;
					}
					else
					{
						// A value that cannot be converted is reported but does not fail the read,
						// so the next attributes are still read.
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "countryCode", typeof(string), attributeValue);
					}
				}
			}
			// Read NationalCode from attribute.
			if (!serializationContext.Result.Failed)
			{
				string attributeValue = reader.GetAttribute("nationalCode");
				if (attributeValue != null)
				{
					string valueToBeSet; // The value that would be set to element's NationalCode.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attributeValue), out valueToBeSet))
					{
						targetElement.NationalCode = valueToBeSet;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "nationalCode", typeof(string), attributeValue);
					}
				}
			}
			// Read AreaCode from attribute.
			if (!serializationContext.Result.Failed)
			{
				string attributeValue = reader.GetAttribute("areaCode");
				if (attributeValue != null)
				{
					string valueToBeSet; // The value that would be set to element's AreaCode.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attributeValue), out valueToBeSet))
					{
						targetElement.AreaCode = valueToBeSet;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "areaCode", typeof(string), attributeValue);
					}
				}
			}
			// Read Number from attribute.
			if (!serializationContext.Result.Failed)
			{
				string attributeValue = reader.GetAttribute("number");
				if (attributeValue != null)
				{
					string valueToBeSet; // The value that would be set to element's Number.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attributeValue), out valueToBeSet))
					{
						targetElement.Number = valueToBeSet;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "number", typeof(string), attributeValue);
					}
				}
			}
			// Read Extension from attribute.
			if (!serializationContext.Result.Failed)
			{
				string attributeValue = reader.GetAttribute("extension");
				if (attributeValue != null)
				{
					string valueToBeSet; // The value that would be set to element's Extension.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attributeValue), out valueToBeSet))
					{
						targetElement.Extension = valueToBeSet;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "extension", typeof(string), attributeValue);
					}
				}
			}
			// Read Pin from attribute.
			if (!serializationContext.Result.Failed)
			{
				string attributeValue = reader.GetAttribute("pin");
				if (attributeValue != null)
				{
					string valueToBeSet; // The value that would be set to element's Pin.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attributeValue), out valueToBeSet))
					{
						targetElement.Pin = valueToBeSet;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "pin", typeof(string), attributeValue);
					}
				}
			}
		}

		/// <summary>
		/// Returns a PhoneEntry instance that can be used to deserialize the current XML element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		/// <param name="partition">Partition where the Model element should be created.</param>
		/// <returns>Model element that matches the element relationship being deserialized.</returns>
		public override ModelElement TryCreateInstance( SerializationContext serializationContext, XmlReader reader, Partition partition )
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
			ModelElement createdElement = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				// The tag is compared with the current culture, and the lookup table uses the same
				// comparer, so both paths match names the same way.
				if (String.Compare(elementName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					createdElement = CreateInstance( serializationContext, reader, partition );
				}
				else
				{
					// The derived-class table is built once, on the first tag that is not
					// "phoneEntry", and then reused for the life of this serializer.
					if (this.derivedClasses == null)
					{
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo classInfo = null;
					// An element name that is neither this tag nor a derived tag gives a null
					// result, and the caller decides what to do with the unrecognised element.
					if (derivedClasses.TryGetValue(elementName, out classInfo) && classInfo != null)
					{
						// The serializer found for a derived class is used as a
						// PhoneEntrySerializer; a serializer of another type would give null here
						// and throw on the next line.
						PhoneEntrySerializer serializer = serializationContext.Directory.GetSerializer(classInfo.Id) as PhoneEntrySerializer;
						createdElement = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return createdElement;
		}

		/// <summary>
		/// Creates a PhoneEntry  instance which can be added to the store.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		/// <param name="partition">Partition where the Model element should be created.</param>
		/// <returns>ModelElement that was created.</returns>
		protected override ModelElement CreateInstance( SerializationContext serializationContext, XmlReader reader, Partition partition )
		{
			// Create and Initialize the element.
			return new PhoneEntry(partition);
		}

		/// <summary>
		/// Constructs a lookup table of direct and indirect XML element names for derived classes of PhoneEntry, to be used in TryCreateInstance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory of the Store containing the relevant domain data.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// The table holds only concrete descendants whose serializer has a non-empty tag name.
			// Two descendants with the same tag name make Add throw ArgumentException.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(PhoneEntry.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = domainClassInfo.AllDescendants;
			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo derivedClassInfo in derivedDomainClasses)
				{
					Type classType = derivedClassInfo.ImplementationClass;
					// Ignore abstract classes as they cannot be instantiated in the XmlReader.
					if (!classType.IsAbstract)
					{
						DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
						if (derivedClassSerializer != null)
						{
							string derivedElementName = derivedClassSerializer.XmlTagName;
							if (!String.IsNullOrEmpty(derivedElementName))
							{
								this.derivedClasses.Add(derivedElementName, derivedClassInfo);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns a Moniker instance that can be used to deserialize a reference to an instance of the current XML element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read the serialized Moniker data from.</param>
		/// <param name="sourceRolePlayer">Role player that should be on the target end of the relationship represented by the Moniker.</param>
		/// <param name="relDomainClassId">Relationship domain class that contains the target elements of the relationship represented by the Moniker.</param>
		/// <param name="partition">Partition of the Moniker being deserialized.</param>
		/// <returns>Moniker that matches the element relationship being deserialized.</returns>
		public override Moniker TryCreateMonikerInstance( SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition )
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
			Moniker createdMoniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string monikerElementName = reader.LocalName;
				if (String.Compare(monikerElementName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					createdMoniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// The moniker table is built lazily, separately from the element table, and
					// only when a tag other than "phoneEntryMoniker" is read.
					if (this.derivedClassMonikers == null)
					{
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo classInfo = null;
					if (this.derivedClassMonikers.TryGetValue(monikerElementName, out classInfo) && classInfo != null)
					{
						PhoneEntrySerializer serializer = serializationContext.Directory.GetSerializer(classInfo.Id) as PhoneEntrySerializer;
						createdMoniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return createdMoniker;
		}

		/// <summary>
		/// Creates a Moniker instance that can be used to deserialize a reference to an instance of the current XML element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read the serialized Moniker data from.</param>
		/// <param name="sourceRolePlayer">Role player that should be on the target end of the relationship represented by the Moniker.</param>
		/// <param name="relDomainClassId">Relationship domain class that contains the target elements of the relationship represented by the Moniker.</param>
		/// <param name="partition">Partition of the Moniker being deserialized.</param>         
		/// <returns>Moniker that matches the element relationship being deserialized.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Read Moniker from attribute.
			string monikerAttrib = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			// A reference without a "name" attribute is reported and yields no moniker, so that
			// link is not restored.
			if (String.IsNullOrEmpty(monikerAttrib))
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			// relSerializer is not checked, so an id without a DomainRelationshipXmlSerializer
			// throws NullReferenceException.
			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			// The moniker is resolved against PhoneEntry.DomainClassId even when it was reached
			// through a derived moniker tag.
			Moniker moniker = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, PhoneEntry.DomainClassId, monikerAttrib, partition.Store);
			// Set the location the moniker was deserialized from.
			moniker.Location = serializationContext.Location;
			// If we are able to access line info, set that to the moniker, this line info gets
			// used elsewhere to add an external error back on the correct line.
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (null != lineInfo)
			{
				moniker.Line = lineInfo.LineNumber;
				moniker.Column = lineInfo.LinePosition;
			}
			return moniker;
		}

		/// <summary>
		/// Constructs a lookup table of direct and indirect XML Moniker element names for derived classes of PhoneEntry, to be used in TryCreateMonikerInstance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory of the Store containing the relevant domain data.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(PhoneEntry.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = domainClassInfo.AllDescendants;
			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo derivedClassInfo in derivedDomainClasses)
				{
					DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (derivedClassSerializer != null)
					{
						string derivedElementName = derivedClassSerializer.MonikerTagName;
						if (!String.IsNullOrEmpty(derivedElementName))
						{
							this.derivedClassMonikers.Add(derivedElementName, derivedClassInfo);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes a moniker to the given element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Target element to which Moniker refers to.</param>
		/// <param name="writer">XmlWriter to write serialized data to.</param>
		/// <param name="sourceRolePlayer">Role player that is on the source end of the relationship being Monikerized.</param>
		/// <param name="relSerializer">Relationship serializer that is being used to serialize the Moniker.</param>
		public override void WriteMoniker( SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer )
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
			// The reference text comes from the relationship serializer, so it must match what
			// MonikerizeReference resolves when the file is read back.
			string moniker = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, moniker);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write a PhoneEntry  instance to the given XmlWriter.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement that is being serialized.</param>
		/// <param name="writer">XmlWriter to serialize to.</param>
		/// <param name="rootElementSettings">Settings of the root element.</param>
		public override void Write( SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings )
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
			// An empty target namespace is treated like no settings, and the element is written
			// without a namespace.
			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			// Now serialize properties as Attributes.
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			// Child elements are skipped once a failure is recorded, but the end tag is always
			// written so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				base.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write all properties that should be serialized as XmlAttributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement that is being serialized.</param>
		/// <param name="writer">XmlWriter to do the serializing with.</param>
		protected override void WritePropertiesAsAttributes( SerializationContext serializationContext, ModelElement element, XmlWriter writer )
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			PhoneEntry targetElement = element as PhoneEntry;
			// Write CountryCode as an XmlAttribute.
			if (!serializationContext.Result.Failed)
			{
				string valueToBeSerialized = targetElement.CountryCode;
				// Null and empty values are both left out, so on reading they come back as the
				// property's current value rather than as an empty string.
				if (!serializationContext.Result.Failed && !String.IsNullOrEmpty(valueToBeSerialized))
				{
					// The values are written without escaping, while Read unescapes them; a value
					// that looks like an escape sequence may read back differently.
					writer.WriteAttributeString("countryCode", valueToBeSerialized);
				}
			}
			// Write NationalCode as an XmlAttribute.
			if (!serializationContext.Result.Failed)
			{
				string valueToBeSerialized = targetElement.NationalCode;
				if (!serializationContext.Result.Failed && !String.IsNullOrEmpty(valueToBeSerialized))
				{
					writer.WriteAttributeString("nationalCode", valueToBeSerialized);
				}
			}
			// Write AreaCode as an XmlAttribute.
			if (!serializationContext.Result.Failed)
			{
				string valueToBeSerialized = targetElement.AreaCode;
				if (!serializationContext.Result.Failed && !String.IsNullOrEmpty(valueToBeSerialized))
				{
					writer.WriteAttributeString("areaCode", valueToBeSerialized);
				}
			}
			// Write Number as an XmlAttribute.
			if (!serializationContext.Result.Failed)
			{
				string valueToBeSerialized = targetElement.Number;
				if (!serializationContext.Result.Failed && !String.IsNullOrEmpty(valueToBeSerialized))
				{
					writer.WriteAttributeString("number", valueToBeSerialized);
				}
			}
			// Write Extension as an XmlAttribute.
			if (!serializationContext.Result.Failed)
			{
				string valueToBeSerialized = targetElement.Extension;
				if (!serializationContext.Result.Failed && !String.IsNullOrEmpty(valueToBeSerialized))
				{
					writer.WriteAttributeString("extension", valueToBeSerialized);
				}
			}
			// Write Pin as an XmlAttribute.
			if (!serializationContext.Result.Failed)
			{
				string valueToBeSerialized = targetElement.Pin;
				if (!serializationContext.Result.Failed && !String.IsNullOrEmpty(valueToBeSerialized))
				{
					writer.WriteAttributeString("pin", valueToBeSerialized);
				}
			}
		}
		#endregion

		#region read/write methods for each child element role.

		#endregion

		#region Methods to calculate qualified names and monikerizer names.

		/// <summary>
		/// Calculates the qualified name of the current element.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory containing the target element's serializer.</param>
		/// <param name="element">Element whose qualified name should be caclulated.</param>
		/// <returns>String.Empty if the element is a root.  Otherwise qualifier/Name.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			PhoneEntry phoneEntry = element as PhoneEntry;
			// A null Name is formatted as an empty segment, which gives a trailing slash such as
			// "/Form1/".
			string nameOfPhoneEntry = phoneEntry.Name;
			string qualifierForPhoneEntry = null;
			// The qualified name follows the UIProcessForm link only, so an entry that is moved to
			// another form gets a new qualified name and any stored monikers that use the old one
			// no longer match.
			ModelElement parentOfPhoneEntry = phoneEntry.UIProcessForm;
			if (parentOfPhoneEntry != null)
			{
				// Each parent computes its own qualified name through its own serializer, so the
				// path is built recursively up the chain of parent forms.
				DomainClassXmlSerializer qualifierSerializer = directory.GetSerializer(parentOfPhoneEntry.GetDomainClass().Id);
				qualifierForPhoneEntry = qualifierSerializer.CalculateQualifiedName(directory, parentOfPhoneEntry);
			}

			if (String.IsNullOrEmpty(qualifierForPhoneEntry))
			{
				// With no parent form, or a parent whose qualified name is null or empty, the
				// entry is rooted directly: a name of "Home" gives "/Home".
				return String.Format(CultureInfo.CurrentCulture, "/{0}", nameOfPhoneEntry);
			}
			else if (SimpleMonikerResolver.IsFullyQualified(qualifierForPhoneEntry))
			{
				// A parent qualifier that already counts as fully qualified is used as it stands,
				// so for a parent qualifier "/Form1" and a name "Home" the result is "/Form1/Home"
				// rather than "//Form1/Home".
				return String.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualifierForPhoneEntry, nameOfPhoneEntry);
			}
			else
			{
				// A parent qualifier that does not count as fully qualified gets a leading slash:
				// "Form1" and "Home" give "/Form1/Home".
				return String.Format(CultureInfo.CurrentCulture, "/{0}/{1}", qualifierForPhoneEntry, nameOfPhoneEntry);
			}
		}

		/// <summary>
		/// Gets the qualifier of the current element.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory containing the target element's serializer.</param>
		/// <param name="element">Element whose qualified name should be caclulated.</param>
		/// <returns>String.Empty if the element is a root.  Otherwise qualifier/Name.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			// The cast result is used without a null check, so an element that is not a PhoneEntry
			// throws NullReferenceException.
			PhoneEntry phoneEntry = element as PhoneEntry;
			ModelElement parentElement = phoneEntry.UIProcessForm;
			if (parentElement != null)
			{
				DomainClassXmlSerializer qualifierSerializer = directory.GetSerializer(parentElement.GetDomainClass().Id);
				// The qualifier is passed up from the parent form, so all entries on one form
				// share that form's qualifier.
				return qualifierSerializer.GetMonikerQualifier(directory, parentElement);
			}
			// An entry without a parent form has an empty qualifier, which makes it a root for
			// moniker resolution.
			return String.Empty;
		}

		#endregion
	}
}
