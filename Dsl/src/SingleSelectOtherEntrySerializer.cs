namespace SelvoFen.UIProcessDesigner {
	#region Imports

	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Globalization;
	using System.Xml;

	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	#endregion

	#region SingleSelectOtherEntrySerializer class

	/// <summary>
	/// Serializer SingleSelectOtherEntrySerializer for domain class SingleSelectOtherEntry.
	/// </summary>
	public class SingleSelectOtherEntrySerializer : SingleSelectEntrySerializer {
		/// <summary>
		/// SingleSelectOtherEntrySerializer ctor.
		/// </summary>
		public SingleSelectOtherEntrySerializer()
			: base() {
		}

		#region Schema source code

		/// <summary>
		/// Gets the XmlTagName for this type of model element.
		/// If this is set to null, the element will not be saved.
		/// </summary>
		public override string XmlTagName {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				return @"singleSelectOtherEntry";
			}
		}

		/// <summary>
		/// Gets the XmlTagName for monikers of this type of model element.
		/// If this is set to null, no one would be able to reference this model element by a Moniker.
		/// </summary>
		public override string MonikerTagName {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				return @"singleSelectOtherEntryMoniker";
			}
		}

		/// <summary>
		/// Gets the AttributeName for moniker of a particular type of model element.
		/// </summary>
		public override string MonikerAttributeName {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				return @"name";
			}
		}

		#endregion

		#region Reader source code

		/// <summary>
		/// SingleSelectOtherEntrySerializer reader.
		/// </summary>
		public override void Read(
			SerializationContext serializationContext,
			ModelElement element,
			XmlReader reader) {
			#region Parameter checks
			if (serializationContext == null) {
				throw new ArgumentNullException("serializationContext"); // Do not localize
			}
			if (element == null) {
				throw new ArgumentNullException("element"); // Do not localize
			}
			if (reader == null) {
				throw new ArgumentNullException("reader"); // Do not localize
			}
			#endregion

			// Attributes are read first because the reader can still see them only while it is
			// positioned on the start tag.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			if (!serializationContext.Result.Failed) {
				if (!reader.IsEmptyElement) {
					// Moves the reader onto the first child node; an element written as
					// <singleSelectOtherEntry/> has no children and so no end tag to reach.
					SerializationUtilities.SkipToFirstChild(reader);
					while (!serializationContext.Result.Failed) {
						if (!reader.EOF && reader.NodeType == XmlNodeType.Element) {
							this.ReadElements(serializationContext, element, reader);
							if (!serializationContext.Result.Failed) {
								// ReadElements returns while still on an element only when it met
								// a child it does not recognise; that child is reported and
								// skipped so the loop can carry on with the rest.
								if (!reader.EOF && reader.NodeType == XmlNodeType.Element) {
									UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(
										serializationContext, reader);
									SerializationUtilities.Skip(reader);
								}
							}
						} else {
							// Stops at the first non-element node, normally the parent's end tag,
							// leaving it for the final Skip below.
							break;
						}
					}
				}
			}

			// Consumes the element's end tag, or the whole element when it is empty, so the
			// caller's reader sits on the next sibling whether or not reading failed partway.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads all properties.
		/// </summary>
		protected override void ReadPropertiesFromAttributes(
			SerializationContext serializationContext,
			ModelElement element,
			XmlReader reader) {
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// Property reads below go through this cast without a null check, so the element
			// passed in must be a SingleSelectOtherEntry or a class derived from it.
			SingleSelectOtherEntry instance = element as SingleSelectOtherEntry;

			#region Read Property 'OtherSelected' (xml name 'otherSelected')
			if (!serializationContext.Result.Failed) {
				string attrValue = reader.GetAttribute("otherSelected"); // Do not localize
				// A missing attribute leaves the property at its current value.
				if (attrValue != null) {
					bool otherSelectedValue;
					// An attribute that cannot be parsed as a bool is reported as ignored and the
					// current OtherSelected value is left in place; the load goes on without
					// failing.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attrValue), out otherSelectedValue)) {
						instance.OtherSelected = otherSelectedValue;
					}
					else {
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(
							serializationContext,
							reader,
							@"otherSelected", // Do not localize
							typeof(bool),
							attrValue);
					}
				}
			}
			#endregion

			#region Read Property 'OtherValue' (xml name 'otherValue')
			if (!serializationContext.Result.Failed) {
				string attrValue = reader.GetAttribute("otherValue"); // Do not localize
				if (attrValue != null) {
					string otherValueValue;
					// The value is unescaped before it is converted, so text written with escaped
					// XML characters comes back as it was saved.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attrValue), out otherValueValue)) {
						instance.OtherValue = otherValueValue;
					}
					else {
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(
							serializationContext,
							reader,
							@"otherValue", // Do not localize
							typeof(string),
							attrValue);
					}
				}
			}
			#endregion

		}

		/// <summary>
		/// Try creating an element instance only from the current content of reader.
		/// </summary>
		public override ModelElement TryCreateInstance(
			SerializationContext serializationContext,
			System.Xml.XmlReader reader,
			Partition partition) {
			#region Parameter checks
			if (serializationContext == null) {
				throw new ArgumentNullException("serializationContext"); // Do not localize
			}
			if (reader == null) {
				throw new ArgumentNullException("reader"); // Do not localize
			}
			if (partition == null) {
				throw new ArgumentNullException("partition"); // Do not localize
			}
			#endregion

			ModelElement instance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
				string xmlTagName = reader.LocalName;
				// The tag of this class itself creates the element directly; any other tag is
				// looked up among the descendant classes, and an unknown tag gives back null.
				if (string.Compare(xmlTagName, this.XmlTagName, StringComparison.CurrentCulture) == 0) {
					instance = this.CreateInstance(serializationContext, reader, partition);
				}
				else {
					// The table is built once, on the first tag that does not match, and is then
					// reused for every later lookup done by this serializer.
					if (derivedClasses == null) {
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					// Lookup a child domain class instance with the given tag name.
					DomainClassInfo domainClassInfo = null;
					if (derivedClasses.TryGetValue(xmlTagName, out domainClassInfo)) {
						if (domainClassInfo != null) {
							// The cast result is not checked, so every serializer registered for a
							// descendant class has to derive from this serializer.
							SingleSelectOtherEntrySerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id)
								as SingleSelectOtherEntrySerializer;

							instance = serializer.CreateInstance(serializationContext, reader, partition);
						}
					}
				}
			}
			return instance;
		}

		/// <summary>
		/// Create a new element on the given partition.
		/// </summary>
		protected override ModelElement CreateInstance(
			SerializationContext serializationContext,
			XmlReader reader,
			Partition partition) {
			return new SingleSelectOtherEntry(partition);
		}

		#region Derived XmlTagName <-> Instance creation infrastructure

		/// <summary>
		/// Construct table that maps XmlTagNames to DomainClassInfos, 
		/// since Attribute on class corresponding to immediate Domain Base Class, has to be checked
		/// </summary>
		/// <param name="serializationContext">The Serialization Context. Serializers which fail will add messages here.</param>
		/// <param name="domainDataDirectory">The DomainDataDirectory instance.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory) {
			// Keys are compared with the current culture, to match the string.Compare used when
			// the tag is checked.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo thisDomainClass = domainDataDirectory.GetDomainClass(SingleSelectOtherEntry.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> descendants = thisDomainClass.AllDescendants;
			if (descendants != null) {
				foreach (DomainClassInfo derivedClass in descendants) {
					//skip abstract derived DomainClasses
					System.Type derivedClassType = derivedClass.ImplementationClass;
					// Abstract classes are left out because no instance of them can be created
					// from a tag.
					if (!derivedClassType.IsAbstract) {
						DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (derivedClassSerializer != null) {
							string xmlTag = derivedClassSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTag)) {
								// Dictionary.Add throws if two descendants declare the same
								// XmlTagName, so tag names have to be unique within this
								// hierarchy.
								derivedClasses.Add(xmlTag, derivedClass);
							}
						}
					}
				}
			}
		}

		#endregion

		#endregion

		#region Moniker reader source code

		/// <summary>
		/// Implements <see cref="DomainClassXmlSerializer"/>.TryCreateMonikerInstance method. 
		/// </summary>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition) {
			#region Parameter checks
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
			#endregion

			Moniker result = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
				string xmlTagName = reader.LocalName;
				if (string.Compare(xmlTagName, this.MonikerTagName, StringComparison.CurrentCulture) == 0) {

					result = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else {
					if (derivedClassMonikers == null) {
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					// Lookup a child domain class instance with the given tag name.
					DomainClassInfo domainClassInfo = null;
					if (derivedClassMonikers.TryGetValue(xmlTagName, out domainClassInfo)) {
						if (domainClassInfo != null) {
							SingleSelectOtherEntrySerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id)
								as SingleSelectOtherEntrySerializer;

							result = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Try creating a moniker instance only from the current content of reader.
		/// </summary>
		protected override Moniker CreateMonikerInstance(
			SerializationContext serializationContext,
			XmlReader reader,
			ModelElement sourceRolePlayer,
			Guid relDomainClassId,
			Partition partition) {
			string monikerString = 
				SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));

			// A reference with no name cannot be resolved, so it is reported as a missing moniker
			// and null is returned; the caller then has no moniker for this reference.
			if (string.IsNullOrEmpty(monikerString)) {
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(
					serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			// Create the Moniker from the monikerString.
			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId)
				as DomainRelationshipXmlSerializer;

			// The relationship serializer turns the name into a moniker that is resolved later, so
			// the referenced element does not have to be loaded yet.
			Moniker moniker = relSerializer.MonikerizeReference(serializationContext, 
				sourceRolePlayer, 
				SingleSelectOtherEntry.DomainClassId, 
				monikerString,
				partition.Store);

			// The file location and, when the reader supports it, the line and column are recorded
			// so that a reference that cannot be resolved can be reported at its place in the
			// file.
			moniker.Location = serializationContext.Location;

			IXmlLineInfo xmlLineInfo = reader as IXmlLineInfo;
			if (xmlLineInfo != null) {
				moniker.Line = xmlLineInfo.LineNumber;
				moniker.Column = xmlLineInfo.LinePosition;
			}
			return moniker;
		}

		#region Derived XmlTagName <-> Instance creation infrastructure

		/// <summary>
		/// Construct table that maps XmlTagNames to DomainClassInfos, 
		/// since Attribute on class corresponding to immediate Domain Base Class, has to be checked
		/// </summary>
		/// <param name="serializationContext">The Serialization Context. Serializers which fail will add messages here.</param>
		/// <param name="domainDataDirectory">The DomainDataDirectory instance.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory) {
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo thisDomainClass = domainDataDirectory.GetDomainClass(SingleSelectOtherEntry.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> descendants = thisDomainClass.AllDescendants;
			if (descendants != null) {
				foreach (DomainClassInfo derivedClass in descendants) {
					// Unlike the element table, abstract classes are kept here, because a
					// reference can name an element through an abstract type.
					DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (derivedClassSerializer != null) {
						string xmlTag = derivedClassSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(xmlTag)) {
							derivedClassMonikers.Add(xmlTag, derivedClass);
						}
					}
				}
			}
		}

		#endregion

		#region Private variables

		// Dictionary that maintains lookups to derivedClasses based on the derived class's XmlTagName. Null until ConstructDerivedClassesLookupTable is called.
		private Dictionary<string, DomainClassInfo> derivedClasses;

		// Dictionary that maintains lookups to derivedClassMonikers based on the derived class's MonikerTagName. Null until ConstructDerivedClassMonikersLookupTable is called.
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#endregion

		#endregion

		#region Writer source code

		/// <summary>
		/// Writes the moniker portion of the current model element.
		/// </summary>
		public override void WriteMoniker(
			SerializationContext serializationContext,
			ModelElement element,
			XmlWriter writer,
			ModelElement sourceRolePlayer,
			DomainRelationshipXmlSerializer relSerializer) {
			#region Parameter checks
			if (serializationContext == null) {
				throw new ArgumentNullException("serializationContext"); // Do not localize
			}
			if (element == null) {
				throw new ArgumentNullException("element"); // Do not localize
			}
			if (writer == null) {
				throw new ArgumentNullException("writer"); // Do not localize
			}
			if (sourceRolePlayer == null) {
				throw new ArgumentNullException("sourceRolePlayer"); // Do not localize
			}
			if (relSerializer == null) {
				throw new ArgumentNullException("relSerializer"); // Do not localize
			}
			#endregion

			string monikerString = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);

			// Write out the moniker.
			writer.WriteStartElement(this.MonikerTagName);
			// The moniker string comes from the relationship serializer and is the value that
			// CreateMonikerInstance reads back from the same attribute.
			writer.WriteAttributeString(this.MonikerAttributeName, monikerString);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write this object to the file.
		/// </summary>
		public override void Write(
			SerializationContext serializationContext,
			ModelElement element,
			XmlWriter writer,
			RootElementSettings rootElementSettings) {
			#region Parameter checks
			if (serializationContext == null) {
				throw new ArgumentNullException("serializationContext"); // Do not localize
			}
			if (element == null) {
				throw new ArgumentNullException("element"); // Do not localize
			}
			if (writer == null) {
				throw new ArgumentNullException("writer"); // Do not localize
			}
			#endregion

			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace)) {
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else {
				writer.WriteStartElement(this.XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null) {
				writer.WriteAttributeString(
					"dslVersion", // Do not localize 
					rootElementSettings.Version.ToString(4));
			}
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			// Child elements are written only if writing the attributes did not fail, but the end
			// tag is always written so the XML stays well formed.
			if (!serializationContext.Result.Failed) {
				this.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write all attribute properties.
		/// </summary>
		protected override void WritePropertiesAsAttributes(
		SerializationContext serializationContext,
		ModelElement element,
		XmlWriter writer) {
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			SingleSelectOtherEntry instance = element as SingleSelectOtherEntry;

			#region Write Property 'OtherSelected' (xml name 'otherSelected')
			if (!serializationContext.Result.Failed) {
				bool value = instance.OtherSelected;
				// The string conversion can itself record a failure, which is why the result is
				// checked again before the attribute is written.
				string valueString = SerializationUtilities.GetString(serializationContext, value);
				if (!serializationContext.Result.Failed) {
					writer.WriteAttributeString(
						"otherSelected", // Do not localize
						valueString);
				}
			}
			#endregion

			#region Write Property 'OtherValue' (xml name 'otherValue')
			if (!serializationContext.Result.Failed) {
				string value = instance.OtherValue;
				// A null or empty OtherValue writes no attribute; on reading, a missing attribute
				// leaves the property at its default.
				while (!serializationContext.Result.Failed && !string.IsNullOrEmpty(value)) {
					// Only write out the attribute if it has a non default value.
					writer.WriteAttributeString(
						"otherValue", // Do not localize
						value);
					break; // Not a loop. Provides a block for "break" statement and single path for code execution.
				}
			}
			#endregion

		}

		#endregion // Writer source code

		#region Additional code

		/// <summary>
		/// If a <see cref="DomainClassXmlSerializer"/> for this type of model element 
		/// produces moniker that can be addressed in any context then it is considered to be 'public'
		/// and is qualified with just the package name as:
		/// /packageName1/packageName2/...../elementName
		/// 
		/// In the opposite case, if this type of model element does not allow monikers to be addressable in any context,
		/// monikers for such elements have to be fully qualified (namespace invisible):
		/// /packageName1/packageName2/.../parentElementName1/parentElementName2/.../elementName
		/// </summary>
		public override string CalculateQualifiedName(
			DomainXmlSerializerDirectory directory,
			ModelElement element) {
			#region Parameter checks
			if (directory == null) {
				throw new ArgumentNullException("directory");  // Do not localize
			}
			if (element == null) {
				throw new ArgumentNullException("element");  // Do not localize
			}
			#endregion

			SingleSelectOtherEntry instance = element as SingleSelectOtherEntry;
			string elementName = instance.Name;
			string parentQualifier = null;

			// Get context from ReferenceRelationshipParent.
			ModelElement parent = instance.UIProcessForm;
			// The owning form is the parent's context for the name; an entry with no form is named
			// without a qualifier.
			if (parent != null) {
				DomainClassXmlSerializer parentSerializer = directory.GetSerializer(parent.GetDomainClass().Id);
				parentQualifier = parentSerializer.CalculateQualifiedName(directory, parent);
			}

			// With no parent, or a parent whose qualifier is empty, the name is rooted directly;
			// for example an element named Colour gives "/Colour".
			if (string.IsNullOrEmpty(parentQualifier)) {
				return string.Format(CultureInfo.CurrentCulture, "/{0}", elementName);  // Do not localize
			}
			else if (SimpleMonikerResolver.IsFullyQualified(parentQualifier)) {
				return string.Format(
					CultureInfo.CurrentCulture,
					"{0}/{1}",     // Do not localize
					parentQualifier,
					elementName);
			}
			else {
				// Any other parent qualifier gets a leading separator; for example "Form1" and
				// Colour give "/Form1/Colour".
				return string.Format(
					CultureInfo.CurrentCulture,
					"/{0}/{1}",  // Do not localize
					parentQualifier,
					elementName);
			}
		}

		/// <summary>
		/// Produces qualifier that should be used
		///   1) for prefixing element's monikers when looked up 
		///   2) for calculating element's qualified name (that is included in element's moniker):
		///      qualifiedName = qualifier + '/' + N, where N is element's name.
		/// </summary>
		public override string GetMonikerQualifier(
			DomainXmlSerializerDirectory directory,
			ModelElement element) {
			#region Parameter checks
			if (directory == null) {
				throw new ArgumentNullException("directory");  // Do not localize
			}
			if (element == null) {
				throw new ArgumentNullException("element");  // Do not localize
			}
			#endregion

			SingleSelectOtherEntry instance = element as SingleSelectOtherEntry;
			ModelElement parent = instance.UIProcessForm;
			// The qualifier is taken entirely from the owning form, so entries in the same form
			// share one prefix; an entry with no form gets the empty qualifier.
			if (parent != null) {
				DomainClassXmlSerializer parentSerializer = directory.GetSerializer(parent.GetDomainClass().Id);

				return parentSerializer.GetMonikerQualifier(directory, parent);
			}
			return string.Empty;
		}
		#endregion // Additional code
	}
	#endregion // SingleSelectOtherEntrySerializer class
}
