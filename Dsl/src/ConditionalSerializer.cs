namespace SelvoFen.UIProcessDesigner
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;

	/// <summary>
	/// Serializer class handling Conditional instances.
	/// </summary>
	public class ConditionalSerializer: global::SelvoFen.UIProcessDesigner.FormResourceSerializer
	{
		// Lookup tables of classes derived from Conditional, and corresponding tags and monikers.
		private Dictionary<string, DomainClassInfo> derivedClasses = null;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers = null;

		/// <summary>
		/// XML tag name associated with Conditional instances.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "conditional"; }
		}

		/// <summary>
		/// Moniker tag name associated with Conditional instances.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return "conditionalMoniker"; }
		}

		/// <summary>
		/// Moniker attribute name associated with Conditional instances.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return "name"; }
		}

		#region ElementEntryPoint

		#region Read

		/// <summary>
		/// Read an element from the reader
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element to read into</param>
		/// <param name="reader">Input</param>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Generated serializer.")]
		public override void Read(
			SerializationContext serializationContext,
			ModelElement element,
			XmlReader reader)

		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (element == null)
				throw new ArgumentNullException("element");
			if (reader == null)
				throw new ArgumentNullException("reader");

			#region Read properties as attributes.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			#endregion

			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				#region Read elements.
				// Only entered for a non-empty element, since SkipToFirstChild on an empty element
				// would move past the element into its siblings.
				SerializationUtilities.SkipToFirstChild(reader);
				while (!serializationContext.Result.Failed && !reader.EOF &&
					(reader.NodeType == XmlNodeType.Element))
				{
					// We call the base class serializer directly here; anything it leaves
					// unread is reported as an unexpected child node.
					base.ReadElements(serializationContext, element, reader);
					// If the base serializer stopped on an element it did not recognise, the loop
					// would spin on the same node forever; reporting and skipping it guarantees
					// progress.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						// report unexpected node
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
				#endregion
			}

			// Skip any whitespace at end of element.
			SerializationUtilities.Skip(reader);
		}

		#region Properties as XML attributes.
		/// <summary>
		/// Reads those properties of Conditional that are serialized as XML attributes.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Generated serializer.")]
		protected override void ReadPropertiesFromAttributes(
			SerializationContext serializationContext,
			ModelElement element,
			XmlReader reader)
		{
			// Base attributes are read first so a failure there stops the Conditional attributes
			// from being applied to a partly read element.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			global::SelvoFen.UIProcessDesigner.Conditional instance =
				element as global::SelvoFen.UIProcessDesigner.Conditional;
			if (!serializationContext.Result.Failed)
			{
				string strExpression = reader.GetAttribute("expression");
				// A missing attribute leaves the property at its current value; only a present but
				// unconvertible value is reported as ignored.
				if (strExpression != null)
				{
					string valueExpression;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(strExpression), out valueExpression))
					{
						instance.Expression = valueExpression;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext,
							reader, "expression", typeof(string), strExpression);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// Each attribute is guarded separately by the failure flag, so a failure while
				// reading expression stops jumpToFormResource from being read.
				string strJumpToFormResource = reader.GetAttribute("jumpToFormResource");
				if (strJumpToFormResource != null)
				{
					string valueJumpToFormResource;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(strJumpToFormResource), out valueJumpToFormResource))
					{
						instance.JumpToFormResource = valueJumpToFormResource;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext,
							reader, "jumpToFormResource", typeof(string), strJumpToFormResource);
					}
				}
			}
		}
		#endregion
		#endregion
		#endregion

		#region InstanceCreation

		#region Tag handling

		/// <summary>
		/// Create an instance of an element from the reader
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">Serialized data</param>
		/// <param name="partition">Partition where the element is to be created</param>
		/// <returns>Created element, or null if nothing could be created.</returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Generated serializer.")]
		public override ModelElement TryCreateInstance(
			SerializationContext serializationContext,
			XmlReader reader,
			Partition partition)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (reader == null)
				throw new ArgumentNullException("reader");
			if (partition == null)
				throw new ArgumentNullException("partition");

			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF &&
				(reader.NodeType == XmlNodeType.Element))
			{
				string localName = reader.LocalName;
				// An exact tag match creates a plain Conditional; any other tag is looked up among
				// derived classes, so this serializer can create subclasses too.
				if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Try to find a derived class that uses localName as the XML tag name.
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo domainClass = null;
					// The table is built once per serializer instance on first use, keyed by each
					// non-abstract descendant's XML tag; an unknown tag leaves element null so the
					// caller can report it rather than this method failing.
					if (derivedClasses.TryGetValue(localName, out domainClass) && domainClass != null)
					{
						// The derived class's serializer does the creation so the concrete subtype
						// is instantiated, not a base Conditional.
						ConditionalSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConditionalSerializer;
						element = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}

		/// <summary>
		/// Create an instance of a Conditional
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Input</param>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <returns></returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Generated serializer.")]
		protected override ModelElement CreateInstance(
			SerializationContext serializationContext,
			XmlReader reader,
			Partition partition)
		{
			return new global::SelvoFen.UIProcessDesigner.Conditional(partition);
		}


		/// <summary>Construct a lookup table associating XML tag names with DomainClassInfo objects for derived classes of Conditional.</summary>
		/// <param name="serializationContext">Serialization context, to get information about DomainClass extensions.</param>
		/// <param name="domainDataDirectory">Domain data directory, to navigate inheritance hierarchy.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(Conditional.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedClasses = domainClass.AllDescendants;
			if (derivedClasses != null)
			{
				foreach (DomainClassInfo derived in derivedClasses)
				{
					Type derivedType = derived.ImplementationClass;
					// Skip this class if it's abstract.
					if (derivedType.IsAbstract)
					{
						continue;
					}
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derived.Id);
					if (derivedSerializer != null)
					{
						string derivedTagName = derivedSerializer.XmlTagName;
						if (!string.IsNullOrEmpty(derivedTagName))
						{
							// Dictionary.Add throws if two descendants share a tag name, so
							// derived classes must use distinct XML tags.
							this.derivedClasses.Add(derivedTagName, derived);
						}
					}
				}
			}
		}

		#endregion

		#region MonikerHandling
		#region Qualified names

		/// <summary>
		/// Create a new moniker for the given element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="sourceRolePlayer">Source role player to create the moniker from.</param>
		/// <param name="reader">Reader of serialized moniker data.</param>
		/// <param name="relDomainClassId">Id of relationship from which this moniker traversal occurs.</param>
		/// <param name="partition">Partition where the moniker is to be created</param>
		/// <returns>Created moniker, or null if nothing could be created.</returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Generated serializer.")]
		public override Moniker TryCreateMonikerInstance(
			SerializationContext serializationContext,
			XmlReader reader,
			ModelElement sourceRolePlayer,
			Guid relDomainClassId,
			Partition partition)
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
			if (!serializationContext.Result.Failed && !reader.EOF &&
				(reader.NodeType == XmlNodeType.Element))
			{
				string localName = reader.LocalName;
				// Mirrors TryCreateInstance: the moniker tag selects this class, other tags are
				// resolved through the derived moniker table.
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo domainClass = null;
					if (derivedClassMonikers.TryGetValue(localName, out domainClass) && domainClass != null)
					{
						ConditionalSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConditionalSerializer;
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Create a new Conditional moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Reader of serialized moniker data.</param>
		/// <param name="sourceRolePlayer">Source role player to create the moniker from.</param>
		/// <param name="relDomainClassId">Id of relationship over which moniker traversal will occur.</param>
		/// <param name="partition">Partition where the moniker is to be created.</param>
		/// <returns>Conditional moniker, or null.</returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Generated serializer.")]
		protected override Moniker CreateMonikerInstance(
			SerializationContext serializationContext,
			XmlReader reader,
			ModelElement sourceRolePlayer,
			Guid relDomainClassId,
			Partition partition)
		{
			string monikerValue = SerializationUtilities.UnescapeXmlString(
				reader.GetAttribute(this.MonikerAttributeName));
			// A missing or empty name attribute is reported and yields null instead of an
			// unresolvable moniker.
			if (string.IsNullOrEmpty(monikerValue))
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(
					serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			// Use the serializer for the relationship to create the moniker
			DomainRelationshipXmlSerializer serializer = serializationContext.Directory.GetSerializer(relDomainClassId)
				as DomainRelationshipXmlSerializer;
			// The relationship serializer turns the name into a moniker, so resolution follows
			// that relationship's naming rules rather than this class's.
			Moniker moniker = serializer.MonikerizeReference(
				serializationContext, sourceRolePlayer,
				global::SelvoFen.UIProcessDesigner.Conditional.DomainClassId,
				monikerValue, partition.Store);
			// Location, line and column are recorded so an unresolved reference can be reported at
			// its place in the file; line data exists only when the reader implements
			// IXmlLineInfo.
			moniker.Location = serializationContext.Location;
			IXmlLineInfo line = reader as IXmlLineInfo;
			if (line != null)
			{
				moniker.Line = line.LineNumber;
				moniker.Column = line.LinePosition;
			}
			return moniker;
		}

		/// <summary>Construct a lookup table associating moniker tags with DomainClassInfo objects for derived classes of Conditional.</summary>
		/// <param name="serializationContext">Serialization context, to get information about DomainClass extensions.</param>
		/// <param name="domainDataDirectory">Domain data directory, to navigate inheritance hierarchy.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Unlike the element table, abstract descendants are kept here: a moniker may
			// reference an element whose concrete type is only known after resolution, so abstract
			// classes still need their moniker tag mapped.
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(Conditional.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedClasses = domainClass.AllDescendants;
			if (derivedClasses != null)
			{
				foreach (DomainClassInfo derived in derivedClasses)
				{
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derived.Id);
					if (derivedSerializer != null)
					{
						string derivedTagName = derivedSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedTagName))
						{
							// Add throws on a duplicate moniker tag, so each descendant needs its
							// own moniker tag name.
							this.derivedClassMonikers.Add(derivedTagName, derived);
						}
					}
				}
			}
		}

		#endregion
		#endregion

		#endregion

		#region Write

		/// <summary>
		/// Write a generated element moniker using the specified API.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element being written</param>
		/// <param name="writer">Output</param>
		/// <param name="sourceRolePlayer">Source element for generating a moniker.</param>
		/// <param name="relSerializer">Serializer for the relationship being serialized.</param>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Generated serializer.")]
		public override void WriteMoniker(
			SerializationContext serializationContext,
			ModelElement element,
			XmlWriter writer,
			ModelElement sourceRolePlayer,
			DomainRelationshipXmlSerializer relSerializer)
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

			// The relationship serializer produces the reference text so it matches what
			// MonikerizeReference expects when reading back.
			string monikerValue = relSerializer.SerializeReference(
				serializationContext, sourceRolePlayer, element);
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, monikerValue);
			writer.WriteEndElement();
		}
		#endregion

		#region ElementEntryPoint

		#region Write

		/// <summary>
		/// Save out an element to the writer
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element to save</param>
		/// <param name="writer">Output</param>
		/// <param name="rootElementSettings">Dsl version number and schema namespace of the root element.</param>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Generated serializer.")]
		public override void Write(
			SerializationContext serializationContext,
			ModelElement element,
			XmlWriter writer,
			RootElementSettings rootElementSettings)
		{
			#region Preconditions.
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (element == null)
				throw new ArgumentNullException("element");
			if (writer == null)
				throw new ArgumentNullException("writer");

			#endregion

			// Write start element tag, in the schema namespace of the root element
			// settings if one is given.
			// The namespace is used only when a non-empty one is given; otherwise the element is
			// written unqualified.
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

			// Attributes must be written before any child element, since XmlWriter cannot add
			// attributes once element content has started.
			WritePropertiesAsAttributes(serializationContext, element, writer);
			if (!serializationContext.Result.Failed)
			{
				// We call the base serializer directly here to write the child elements.
				base.WriteElements(serializationContext, element, writer);
			}
			// The end tag is written even after a failure so the output stays well formed.
			writer.WriteEndElement();
		}

		#region PropertiesAsXmlAttributes.

		/// <summary>
		/// Write those properties of Conditional that are serialized as XML attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element being written</param>
		/// <param name="writer">Output</param>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Generated serializer.")]
		protected override void WritePropertiesAsAttributes(
			SerializationContext serializationContext,
			ModelElement element,
			XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			global::SelvoFen.UIProcessDesigner.Conditional instance =
				element as global::SelvoFen.UIProcessDesigner.Conditional;
			if (!serializationContext.Result.Failed)
			{
				string valueExpression = instance.Expression;
				// Empty or null values are not written, so on reading the attribute is absent and
				// the property keeps its default rather than being set to an empty string.
				if (!serializationContext.Result.Failed &&
					!string.IsNullOrEmpty(valueExpression))
				{
					writer.WriteAttributeString("expression", valueExpression);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueJumpToFormResource = instance.JumpToFormResource;
				if (!serializationContext.Result.Failed &&
					!string.IsNullOrEmpty(valueJumpToFormResource))
				{
					writer.WriteAttributeString("jumpToFormResource", valueJumpToFormResource);
				}
			}
		}
		#endregion
		#endregion

		#endregion

		#region MonikerHandling
		#region Qualified names

		/// <summary>
		/// Calculate a qualified name for this element. Returns an empty string if
		/// the item cannot be identified.
		/// </summary>
		/// <param name="directory">Directory to get serializers for different DomainClass extensions.</param>
		/// <param name="element">Element</param>
		/// <returns>
		/// Qualified name, or empty string.
		/// </returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Generated serializer.")]
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check preconditions.
			if (directory == null)
				throw new ArgumentNullException("directory");
			if (element == null)
				throw new ArgumentNullException("element");
			#endregion
			global::SelvoFen.UIProcessDesigner.Conditional instance =
				element as global::SelvoFen.UIProcessDesigner.Conditional;
			string propertyValue = instance.Name;
			string parentQualifiedName = null;
			// The parent form scopes the name, so two conditionals with the same Name under
			// different forms get different qualified names.
			ModelElement parentInstance = instance.UIProcessForm;
			if (parentInstance != null)
			{
				DomainClassXmlSerializer parentSerializer = directory.GetSerializer(parentInstance.GetDomainClass().Id);
				parentQualifiedName = parentSerializer.CalculateQualifiedName(directory, parentInstance);
			}
			if (string.IsNullOrEmpty(parentQualifiedName))
			{
				// With no parent name the result is rooted directly, e.g. a Conditional named
				// "Check" gives "/Check".
				return string.Format(CultureInfo.CurrentCulture, "/{0}", propertyValue);
			}
			// A parent name that is already fully qualified is joined as is, so "/Main/Form1" plus
			// "Check" gives "/Main/Form1/Check"; otherwise a leading slash is added, giving
			// "/Form1/Check".
			if (SimpleMonikerResolver.IsFullyQualified(parentQualifiedName))
			{
				return string.Format(CultureInfo.CurrentCulture, "{0}/{1}", parentQualifiedName, propertyValue);
			}
			return string.Format(CultureInfo.CurrentCulture, "/{0}/{1}", parentQualifiedName, propertyValue);
		}

		/// <summary>
		/// Calculate the qualifier of a DomainClassMoniker representing this element.
		/// The qualifier is the root container and its root element.
		/// </summary>
		/// <param name="directory">Directory to get serializers for different DomainClass extensions.</param>
		/// <param name="element">Element.</param>
		/// <returns>
		/// Moniker qualified, or empty string.
		/// </returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Generated serializer.")]
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check preconditions.
			if (directory == null)
				throw new ArgumentNullException("directory");
			if (element == null)
				throw new ArgumentNullException("element");
			#endregion
			global::SelvoFen.UIProcessDesigner.Conditional instance =
				element as global::SelvoFen.UIProcessDesigner.Conditional;
			// The qualifier is taken from the parent form's chain; a Conditional with no form
			// yields an empty qualifier.
			ModelElement parentInstance = instance.UIProcessForm;
			if (parentInstance != null)
			{
				DomainClassXmlSerializer parentSerializer = directory.GetSerializer(parentInstance.GetDomainClass().Id);
				return parentSerializer.GetMonikerQualifier(directory, parentInstance);
			}
			return String.Empty;
		}
		#endregion
		#endregion
	}
}
