namespace SelvoFen.UIProcessDesigner {
	using System;
	
	using System.IO;
	using System.Diagnostics;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
       
	using System.Xml;
	using System.Windows.Forms;
	using System.Globalization;
	
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;

	
	/// <summary>
	/// Serializer AddressEntrySerializer for the element/relationship class 'AddressEntry'.
	/// </summary>
	public class AddressEntrySerializer : FormResourceSerializer {
		#region Fields
		/// <summary>
		/// Maps the XmlTagName of each non-abstract descendant of AddressEntry to its class info.
		/// It is built on the first tag that is not this class's own and then reused for the life
		/// of this serializer, so descendants registered later are not picked up.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps the MonikerTagName of every descendant, abstract ones included, to its class info.
		/// It is filled lazily, the same way as derivedClasses.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="AddressEntrySerializer"/> class.
		/// </summary>
		public AddressEntrySerializer()
			: base() {
		}
		#endregion
		
		#region Methods
		/// <summary>
		/// Gets the string xmlTagName.
		/// </summary>
		/// <value>A string specifying the name of the element used to serialize instances of this class.</value>
		public override string XmlTagName {
			[DebuggerStepThrough()]
			get {
				return "addressEntry";
			}
		}
		
		/// <summary>
		/// Gets the string monikerTagName.
		/// </summary>
		/// <value>A string specifying the name of the element used to serialize a monkiker to an instance of this class.</value>
		public override string MonikerTagName {
			[DebuggerStepThrough()]
			get {
				return "addressEntryMoniker";
			}
		}
		
		/// <summary>
		/// Gets the string monikerAttributeName.
		/// </summary>
		/// <value>A string specifying the name of the attribute used to store the name of a monikker of an instance of this class.</value>
		public override string MonikerAttributeName {
			[DebuggerStepThrough()]
			get {
				return "name";
			}
		}
		
		/// <summary>
		/// Reads an element and the descendants of the element from an <see cref="XmlReader"/>.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to use when locating serializers while walking the XML tree.</param>
		/// <param name="element">Element being deserialized and filled in with data from the XmlReader.</param>
		/// <param name="reader">XmlReader to read the XML infoset from.</param>
		/// <exception cref="ArgumentNullException"><paramref name="serializationContext"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="element"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="reader"/> is <see langword="null"/>.</exception>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader) {
			if (serializationContext == null) {
				throw new ArgumentNullException("serializationContext");
			}
			if (element == null) {
				throw new ArgumentNullException("element");
			}
			if (reader == null) {
				throw new ArgumentNullException("reader");
			}

			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// An empty element has no children, and stepping to a first child would run into the
			// following sibling. Children are also skipped once an attribute has failed the load.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement) {
				SerializationUtilities.SkipToFirstChild(reader);
	
				// ReadElements consumes the child elements it recognises. Anything still
				// positioned on an element afterwards is unknown, so it is reported and skipped,
				// and the loop goes on so that later known children are still read.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
					this.ReadElements(serializationContext, element, reader);
	
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
			
			// Moves the reader past this element's end tag, or past the empty element, so the
			// caller resumes at the next sibling. Without it the caller would see this element's
			// remaining nodes again.
			SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Reads XML attributes from the <paramref name="reader"/> and sets the properties of the model element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to use when locating serializers while walking the XML tree.</param>
		/// <param name="element">Element being deserialized and filled in with data from the XmlReader.</param>
		/// <param name="reader">XmlReader to read the XML infoset from.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader) {
			// The base reads the inherited attributes first. If it marks the result as failed,
			// none of the address attributes below are read.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
	
			AddressEntry addressEntryInstance = element as AddressEntry;
	
			// handle the address1 attribute
			if (!serializationContext.Result.Failed) {
				string address1Attribute = reader.GetAttribute("address1");
				// When the attribute is absent the property keeps its current value. Because the
				// writer omits null and empty values, an empty field saved and loaded again comes
				// back with this default rather than an empty string.
				if (address1Attribute != null) {
					string address1AttributeConverted;
					// The raw text is unescaped before conversion. A value that cannot be
					// converted is reported as ignored, the property is left unchanged and loading
					// continues.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(address1Attribute), out address1AttributeConverted)) {
						addressEntryInstance.Address1 = address1AttributeConverted;
					}
					else {
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "address1", typeof(System.String), address1Attribute);
					}
				}
			}	
	
			// handle the address2 attribute
			if (!serializationContext.Result.Failed) {
				string address2Attribute = reader.GetAttribute("address2");
				if (address2Attribute != null) {
					string address2AttributeConverted;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(address2Attribute), out address2AttributeConverted)) {
						addressEntryInstance.Address2 = address2AttributeConverted;
					}
					else {
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "address2", typeof(System.String), address2Attribute);
					}
				}
			}	
	
			// handle the city attribute
			if (!serializationContext.Result.Failed) {
				string cityAttribute = reader.GetAttribute("city");
				if (cityAttribute != null) {
					string cityAttributeConverted;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(cityAttribute), out cityAttributeConverted)) {
						addressEntryInstance.City = cityAttributeConverted;
					}
					else {
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "city", typeof(System.String), cityAttribute);
					}
				}
			}	
	
			// handle the state attribute
			if (!serializationContext.Result.Failed) {
				string stateAttribute = reader.GetAttribute("state");
				if (stateAttribute != null) {
					string stateAttributeConverted;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(stateAttribute), out stateAttributeConverted)) {
						addressEntryInstance.State = stateAttributeConverted;
					}
					else {
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "state", typeof(System.String), stateAttribute);
					}
				}
			}	
	
			// handle the countryCode attribute
			if (!serializationContext.Result.Failed) {
				string countryCodeAttribute = reader.GetAttribute("countryCode");
				if (countryCodeAttribute != null) {
					string countryCodeAttributeConverted;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(countryCodeAttribute), out countryCodeAttributeConverted)) {
						addressEntryInstance.CountryCode = countryCodeAttributeConverted;
					}
					else {
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "countryCode", typeof(System.String), countryCodeAttribute);
					}
				}
			}	
	
			// handle the postalCode attribute
			if (!serializationContext.Result.Failed) {
				string postalCodeAttribute = reader.GetAttribute("postalCode");
				if (postalCodeAttribute != null) {
					string postalCodeAttributeConverted;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(postalCodeAttribute), out postalCodeAttributeConverted)) {
						addressEntryInstance.PostalCode = postalCodeAttributeConverted;
					}
					else {
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "postalCode", typeof(System.String), postalCodeAttribute);
					}
				}
			}	
		}
		
		/// <summary>
		/// Given an XML element as a starting point, determines the type of the element
		/// and creates an instance of it.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to use when locating serializers while walking the XML tree.</param>
		/// <param name="reader">XmlReader to read the XML infoset from.</param>
		/// <param name="partition">Partition into which the deserialized element will be placed.</param>
		/// <returns>The <see cref="ModelElement"/> that was created or <see langword="null"/> if no element could be created from the <paramref name="reader"/>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="serializationContext"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="reader"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="partition"/> is <see langword="null"/>.</exception>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) {
			if (serializationContext == null) {
				throw new ArgumentNullException("serializationContext");
			}
			if (reader == null) {
				throw new ArgumentNullException("reader");
			}
			if (partition == null) {
				throw new ArgumentNullException("partition");
			}

			// Stays null unless the reader is on an element whose tag this class or one of its
			// descendants owns.
			ModelElement modelElement = null;
			
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
				string localName = reader.LocalName;
				
				// The exact own tag creates a plain AddressEntry. The comparison is
				// culture-sensitive and case-sensitive, matching the lookup table's comparer.
				if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0) {
					modelElement = this.CreateInstance(serializationContext, reader, partition);
				}
				else {
					// The derived-tag table is built only when a tag other than this class's own
					// is met.
					if (this.derivedClasses == null) {
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo derivedClass = null;
					// A tag that belongs to no known descendant leaves the result null, so the
					// caller can offer the element to another serializer. A matching tag is handed
					// to that descendant's own serializer so it creates the derived type.
					if (derivedClasses.TryGetValue(localName, out derivedClass) && derivedClass != null) {
						AddressEntrySerializer tmpSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as AddressEntrySerializer;
						modelElement = tmpSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			
			return modelElement;
		}
		
		/// <summary>
		/// Instantiates a model element using data from XmlReader.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to use when locating serializers while walking the XML tree.</param>
		/// <param name="reader">XmlReader to read the XML infoset from.</param>
		/// <param name="partition">Partition into which the deserialized element will be placed.</param>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) {
			return new AddressEntry(partition);
		}
		
		/// <summary>
		/// Builds the cache of XML element names to derived class ids using implementation classes instead of 
		/// element names as the key.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to use when locating serializers while walking the XML tree.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory that contains the domain class information.</param>
		/// <seealso cref="TryCreateInstance"/>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory) {
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(AddressEntry.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> descendants = domainClassInfo.AllDescendants;

			if (descendants != null) {
				foreach (DomainClassInfo descendant in descendants) {
					Type implementationClass = descendant.ImplementationClass;

					// Abstract classes cannot be instantiated, so their tags are never entered.
					// The moniker table below keeps them, because a moniker only refers to an
					// element that already exists.
					if (implementationClass.IsAbstract) {
						continue;
					}

					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if (serializer != null) { 
						string tagName = serializer.XmlTagName;
						if (!string.IsNullOrEmpty(tagName)) {
							// Add throws if two concrete descendants declare the same tag name.
							// Descendants with no serializer or an empty tag are left out.
							derivedClasses.Add(tagName, descendant);
						}
					}
				}
			}
		}

		/// <summary>
		/// Given an XML element as a starting point, and the type of the object
		/// whose moniker is being read, figure out the specific type of element
		/// and call the appropriate serializer to read a fully formed Moniker
		/// for the element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to use when locating serializers while walking the XML tree.</param>
		/// <param name="reader">XmlReader to read the XML infoset from.</param>
		/// <param name="sourceRolePlayer">
		///		<para>The source <see cref="ModelElement"/> of the relationship whose moniker is being deserialized.</para>
		/// </param>
		/// <param name="relDomainClassId">
		///		<para>The <see cref="Guid"/> of the relationship whose moniker is being deserialized.</para>
		/// </param>
		/// <param name="partition">Partition into which the contents of the Moniker will be deserialized.</param>
		/// <returns>A <see cref="Moniker"/>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="serializationContext"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="reader"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="sourceRolePlayer"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="partition"/> is <see langword="null"/>.</exception>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition) {
			if (serializationContext == null) {
				throw new ArgumentNullException("serializationContext");
			}
			if (reader == null) {
				throw new ArgumentNullException("reader");
			}
			if (sourceRolePlayer == null) {
				throw new ArgumentNullException("sourceRolePlayer");
			}
			if (partition == null) {
				throw new ArgumentNullException("partition");
			}

			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
				string localName = reader.LocalName;

				// The own moniker tag is read here; a descendant's moniker tag is routed to that
				// descendant's serializer, and an unknown tag yields null.
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0) {
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else {
					if (this.derivedClassMonikers == null) {
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo derivedClass = null;
					if (derivedClassMonikers.TryGetValue(localName, out derivedClass) && derivedClass != null) {
						AddressEntrySerializer tmpSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as AddressEntrySerializer;
						moniker = tmpSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			
			return moniker;
		}
		
		/// <summary>
		/// Creates a new monikker instance using the XmlReader and the source role player.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to use when locating serializers while walking the XML tree.</param>
		/// <param name="reader">XmlReader to read the XML infoset from.</param>
		/// <param name="sourceRolePlayer">
		///		<para>The source <see cref="ModelElement"/> of the relationship whose moniker is being deserialized.</para>
		/// </param>
		/// <param name="relDomainClassId">
		///		<para>The <see cref="Guid"/> of the relationship whose moniker is being deserialized.</para>
		/// </param>
		/// <param name="partition">Partition to use when executing code.</param>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition) {
			// GetAttribute returns null when the attribute is missing, so a missing name and an
			// empty name are handled the same way.
			string refString = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			
			if (string.IsNullOrEmpty(refString)) {
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				// The missing moniker is reported and no moniker is returned; the caller decides
				// whether loading can continue.
				return null;
			}
			
			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
		
			// The reference is not resolved here. The relationship's serializer turns the text
			// into a moniker that is resolved after the whole file has been read.
			Moniker moniker = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, AddressEntry.DomainClassId, refString, partition.Store);
			// The file location, line and column are stored so that a reference that fails to
			// resolve later can be reported at its place in the source. Line and column are set
			// only when the reader supplies line information.
			moniker.Location = serializationContext.Location;
						
			IXmlLineInfo xmlInfo = reader as IXmlLineInfo;
			if (xmlInfo != null) {
				moniker.Line = xmlInfo.LineNumber;
				moniker.Column = xmlInfo.LinePosition;
			}
		
			return moniker;
		}
		
		/// <summary>
		/// Builds the cache of XML element names to derived class ids using moniker implementation classes instead of 
		/// element names as the key.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to use when locating serializers while walking the XML tree.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory that contains the domain class information.</param>
		/// <seealso cref="TryCreateMonikerInstance"/>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory) {
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(AddressEntry.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> descendants = domainClassInfo.AllDescendants;

			if (descendants != null) {
				foreach (DomainClassInfo descendant in descendants) {
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if (serializer != null) { 
						string tagName = serializer.MonikerTagName;

						if (!string.IsNullOrEmpty(tagName)) {
							// Add throws if two descendants declare the same moniker tag name.
							derivedClassMonikers.Add(tagName, descendant);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Write the Moniker for the Element to the Xml writer.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to use when locating serializers while walking the XML tree.</param>
		/// <param name="element">Element being serialized into the XmlWriter.</param>
		/// <param name="writer">XmlWriter to put Moniker into.</param>
		/// <param name="sourceRolePlayer">The source object of the relationship to which this element is related.</param>
		/// <param name="relSerializer">The serializer for the relationship of the element being written to the moniker.</param>
		/// <exception cref="ArgumentNullException"><paramref name="serializationContext"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="element"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="writer"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="sourceRolePlayer"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="relSerializer"/> is <see langword="null"/>.</exception>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer) {
			if (serializationContext == null) {
				throw new ArgumentNullException("serializationContext");
			}
			if (element == null) {
				throw new ArgumentNullException("element");
			}
			if (writer == null) {
				throw new ArgumentNullException("writer");
			}
			if (sourceRolePlayer == null) {
				throw new ArgumentNullException("sourceRolePlayer");
			}
			if (relSerializer == null) {
				throw new ArgumentNullException("relSerializer");
			}

			// The reference text comes from the same relationship serializer that turns it back
			// into a moniker on load, so both directions use one format.
			string monikerReference = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);

			// The output is a single empty element carrying only the name attribute, for example
			// an addressEntryMoniker element whose name attribute holds the reference text.
			writer.WriteStartElement(this.MonikerTagName);
			writer.WriteAttributeString(this.MonikerAttributeName, monikerReference);
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Writes an XML infoset to the <paramref name="writer"/> describing the <paramref name="element"/>.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to use when locating serializers while walking the XML tree.</param>
		/// <param name="element">Element being serialized into the XmlWriter.</param>
		/// <param name="writer">XmlWriter to put Element into.</param>
		/// <param name="rootElementSettings">RootElementSettings containing version and namespace information.</param>
		/// <exception cref="ArgumentNullException"><paramref name="serializationContext"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="element"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="writer"/> is <see langword="null"/>.</exception>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings) {
			if (serializationContext == null) {
				throw new ArgumentNullException("serializationContext");
			}
			if (element == null) {
				throw new ArgumentNullException("element");
			}
			if (writer == null) throw new ArgumentNullException("writer");

			// The element is placed in the schema namespace only when one is given. Otherwise it
			// is written without a namespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace)) {
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else { 
				writer.WriteStartElement(this.XmlTagName);
			}
			
			if (rootElementSettings != null && rootElementSettings.Version != null) {
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			
			// Child elements are skipped once attribute writing has failed, but the end element is
			// still written so the XML stays well formed.
			if (!serializationContext.Result.Failed) {
				this.WriteElements(serializationContext, element, writer);
			}
			
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Writes XML attributes to <paramref name="writer"/> for the model element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to use when locating serializers while walking the XML tree.</param>
		/// <param name="element">Element being serialized into the XmlWriter.</param>
		/// <param name="writer">XmlWriter to put Element into.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer) {
			// The base writes the inherited attributes first, keeping the same order the reader
			// uses.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			AddressEntry addressEntryInstance = element as AddressEntry;
			

			// handle the address1 attribute
			if (!serializationContext.Result.Failed) {
				string address1Value = addressEntryInstance.Address1;
				// Null and empty values are not written at all. This keeps the file small and
				// relies on the reader leaving absent attributes at their default.
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(address1Value)) {
					writer.WriteAttributeString("address1", address1Value);
				}
			}
			// handle the address2 attribute
			if (!serializationContext.Result.Failed) {
				string address2Value = addressEntryInstance.Address2;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(address2Value)) {
					writer.WriteAttributeString("address2", address2Value);
				}
			}
			// handle the city attribute
			if (!serializationContext.Result.Failed) {
				string cityValue = addressEntryInstance.City;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(cityValue)) {
					writer.WriteAttributeString("city", cityValue);
				}
			}
			// handle the state attribute
			if (!serializationContext.Result.Failed) {
				string stateValue = addressEntryInstance.State;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(stateValue)) {
					writer.WriteAttributeString("state", stateValue);
				}
			}
			// handle the countryCode attribute
			if (!serializationContext.Result.Failed) {
				string countryCodeValue = addressEntryInstance.CountryCode;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(countryCodeValue)) {
					writer.WriteAttributeString("countryCode", countryCodeValue);
				}
			}
			// handle the postalCode attribute
			if (!serializationContext.Result.Failed) {
				string postalCodeValue = addressEntryInstance.PostalCode;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(postalCodeValue)) {
					writer.WriteAttributeString("postalCode", postalCodeValue);
				}
			}
		}
		#endregion
		
		#region Serializer-specific methods
		/// <summary>
		/// Determines the fully qualified name for the serializer.  
		/// The name is of the format: {container qualified name}/name
		/// </summary>
		/// <param name="directory">The directory that provides serializers for domain elements.</param>
		/// <param name="element">The element being serialized.</param>
		/// <returns>The fully qualified name for the serializer.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element) {
			if (directory == null) {
				throw new ArgumentNullException("directory");
			}
			if (element == null) {
				throw new ArgumentNullException("element");
			}
			AddressEntry addressEntry = element as AddressEntry;
			// The entry's Name is the last segment of its qualified name.
			string name = addressEntry.Name;
			string qualifier = null;
			// Without a containing form the name stands alone under the root.
			ModelElement container = addressEntry.UIProcessForm;
			if (container != null) {
				DomainClassXmlSerializer containerSerializer = directory.GetSerializer(container.GetDomainClass().Id);
				qualifier = containerSerializer.CalculateQualifiedName(directory, container);
			}
			// With no container, or an empty container name, Name Home gives "/Home".
			if (string.IsNullOrEmpty(qualifier)) {
				qualifier = string.Format(CultureInfo.CurrentCulture, "/{0}", name);
			}
			else {
				// A container name already reported as fully qualified is joined as is:
				// "/Proc/Form1" and Home give "/Proc/Form1/Home". Otherwise a leading slash is
				// added: "Form1" and Home give "/Form1/Home".
				if (SimpleMonikerResolver.IsFullyQualified(qualifier)) {
					qualifier = string.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualifier, name);
				}
				else {
					qualifier = string.Format(CultureInfo.CurrentCulture, "/{0}/{1}", qualifier, name);
				}
			}
			return qualifier;
		}
		
		/// <summary>
		/// Determines the qualifier to use for the Moniker (without the Name), taken from the containing form.
		/// </summary>
		/// <param name="directory">The directory that provides serializers for domain elements.</param>
		/// <param name="element">The element being serialized.</param>
		/// <returns>The moniker qualifier.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element) {
			if (directory == null) {
				throw new ArgumentNullException("directory");
			}
			if (element == null) {
				throw new ArgumentNullException("element");
			}
			AddressEntry addressEntry = element as AddressEntry;
			// The qualifier is taken entirely from the containing form, so entries in the same
			// form share it and are told apart only by name.
			ModelElement container = addressEntry.UIProcessForm;
			if (container != null) {
				DomainClassXmlSerializer containerSerializer = directory.GetSerializer(container.GetDomainClass().Id);
				return containerSerializer.GetMonikerQualifier(directory, container);
			}
			// An entry with no containing form has an empty qualifier.
			return string.Empty;
		}
		#endregion
	}
}
