using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Resources;
using System.Xml;
using System.Xml.Schema;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using DslDiagrams = Microsoft.VisualStudio.Modeling.Diagrams;

namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// Serializer UIProcessDesignerDiagramSerializer for DomainClass UIProcessDesignerDiagram.
	/// </summary>
	public class UIProcessDesignerDiagramSerializer : DiagramSerializer
	{
		#region Constructor, State

		#region Constructor
		/// <summary>
		/// UIProcessDesignerDiagramSerializer Constructor
		/// </summary>
		public UIProcessDesignerDiagramSerializer()
		{
		}
		#endregion
		#region XmlNames
		/// <summary>
		/// Gets DomainClass XmlTagName for UIProcessDesignerDiagram.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				// Used both as the start tag written by Write and as the tag matched in
				// TryCreateInstance, where the comparison is culture-sensitive and case-sensitive.
				return "minimalLanguageDiagram";
			}
		}

		/// <summary>
		/// Gets DomainClass XmlTagName for UIProcessDesignerDiagramMoniker.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				// An empty moniker tag is never added to a moniker lookup table, because
				// ConstructDerivedClassMonikersLookupTable skips serializers whose tag is empty.
				return String.Empty;
			}
		}

		/// <summary>
		/// Gets DomainClass XmlAttributeName for the "moniker" attribute
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				// Empty like MonikerTagName, since WriteMoniker writes no moniker for this class.
				return String.Empty;
			}
		}
		#endregion
		#endregion

		#region Read

		/// <summary>
		/// Read the properties, roles and elements of a UIProcessDesignerDiagram.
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

			// The reader must sit on this element's start tag, because attributes are read before
			// the reader moves into the children.
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			// An empty element such as <tag/> has no children, so the child loop is skipped
			// entirely.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				SerializationUtilities.SkipToFirstChild(reader);
				// Each pass lets ReadElements consume the child elements it recognizes; the loop
				// ends at the parent's end tag, at EOF, or on failure.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					ReadElements(serializationContext, element, reader);

					// If ReadElements returns while the reader is still on an element, that
					// element was not recognized. It is reported and skipped, and without the skip
					// the loop would revisit the same element forever.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
			// Runs even after a failure, so the caller's reader always moves past this element.
			SerializationUtilities.Skip(reader);
		}
		/// <summary>
		/// Create an instance of UIProcessDesignerDiagram from the specified Type and Id.
		/// If this type of instance is not found, try to create an instance of a
		/// type derived from UIProcessDesignerDiagram, or return null if none is found.
		/// </summary>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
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

			// Stays null when the context has failed, at EOF, when the reader is not on an
			// element, or when the tag matches neither this class nor a registered descendant.
			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tag = reader.LocalName;

				// An exact tag match creates this class directly; any other tag may belong to a
				// descendant class.
				if (String.Compare(tag, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built once per serializer instance, on the first unmatched tag,
					// and reused for later lookups.
					if (this.derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo derivedClass = null;
					// A tag maps to a descendant only if that descendant's serializer registered
					// it with a nonempty XmlTagName; otherwise element remains null.
					if (this.derivedClasses.TryGetValue(tag, out derivedClass) && derivedClass != null)
					{
						UIProcessDesignerDiagramSerializer serializerForDerivedClass = serializationContext.Directory.GetSerializer(derivedClass.Id) as UIProcessDesignerDiagramSerializer;
						element = serializerForDerivedClass.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}
		/// <summary>
		/// Creates an instance of UIProcessDesignerDiagram using this as XmlSerializer.
		/// </summary>
		/// <returns>Returns the created instance or null if there has been an exception during the creation process.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Creates an empty diagram in the partition without reading the reader; Read fills in
			// its properties afterwards.
			return new UIProcessDesignerDiagram(partition);
		}

		/// <summary>
		/// Maps XML tag names to non-abstract descendant domain classes; null until
		/// TryCreateInstance first meets an unmatched tag.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Uses the same culture-sensitive, case-sensitive comparison as the String.Compare in
			// TryCreateInstance.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo baseDomainClassInfo = domainDataDirectory.GetDomainClass(UIProcessDesignerDiagram.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = baseDomainClassInfo.AllDescendants;
			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo derivedDomainClassInfo in derivedDomainClasses)
				{
					Type implementationClass = derivedDomainClassInfo.ImplementationClass;
					// Abstract descendants cannot be instantiated, so their tags are never
					// registered.
					if (!implementationClass.IsAbstract)
					{
						DomainClassXmlSerializer serializerForDerivedClass = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id);
						if (serializerForDerivedClass != null)
						{
							string derivedTag = serializerForDerivedClass.XmlTagName;
							if (!String.IsNullOrEmpty(derivedTag))
							{
								// Dictionary.Add throws ArgumentException if two descendants
								// report the same tag.
								this.derivedClasses.Add(derivedTag, derivedDomainClassInfo);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Note: This method is not supported, and exists only to maintain backwards compatibility for user extensions.
		/// </summary>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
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
			// Mirrors TryCreateInstance but matches moniker tags, returning null when nothing
			// matches.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tag = reader.LocalName;

				if (String.Compare(tag, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					// Reaching this line ends in NotSupportedException unless the serializer in
					// use overrides CreateMonikerInstance.
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (this.derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo derivedClassMoniker = null;
					if (this.derivedClassMonikers.TryGetValue(tag, out derivedClassMoniker) && derivedClassMoniker != null)
					{
						UIProcessDesignerDiagramSerializer serializerForDerivedClassMoniker = serializationContext.Directory.GetSerializer(derivedClassMoniker.Id) as UIProcessDesignerDiagramSerializer;
						moniker = serializerForDerivedClassMoniker.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}
		/// <summary>
		/// Note: This method is not supported.
		/// </summary>
		/// <returns>Returns the created instance or null if there has been an exception during the creation process.</returns>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Always throws for this class.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Maps moniker tag names to descendant classes. Unlike derivedClasses, abstract
		/// descendants are included because there is no IsAbstract check.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo baseDomainClassInfo = domainDataDirectory.GetDomainClass(UIProcessDesignerDiagram.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = baseDomainClassInfo.AllDescendants;
			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo derivedDomainClassInfo in derivedDomainClasses)
				{
					DomainClassXmlSerializer serializerForDerivedClass = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id);
					if (serializerForDerivedClass != null)
					{
						string derivedMonikerTag = serializerForDerivedClass.MonikerTagName;
						if (!String.IsNullOrEmpty(derivedMonikerTag))
						{
							this.derivedClassMonikers.Add(derivedMonikerTag, derivedDomainClassInfo);
						}
					}
				}
			}
		}

		#endregion

		#region CheckVersion
		private static void CheckVersion(SerializationContext serializationContext, XmlReader reader)
		{
			Version expectedVersion = new Version(1, 0, 0, 0);
			string versionString = reader.GetAttribute("dslVersion");
			// A missing dslVersion attribute is accepted without any message.
			if (versionString != null)
			{
				try
				{
					// The Version constructor throws ArgumentException for a wrong number of
					// components, FormatException for non-numeric parts, and OverflowException for
					// oversized parts. Each of these is turned into an invalid-property message
					// instead of propagating.
					Version actualVersion = new Version(versionString);
					if (actualVersion != expectedVersion)
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.VersionMismatch(serializationContext, reader, expectedVersion, actualVersion);
					}
				}
				catch (ArgumentException)
				{
					UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "dslVersion", typeof(Version), versionString);
				}
				catch (FormatException)
				{
					UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "dslVersion", typeof(Version), versionString);
				}
				catch (OverflowException)
				{
					UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "dslVersion", typeof(Version), versionString);
				}
			}
		}
		#endregion

		#region ReadRootElement
		/// <summary>
		/// Read the properties, roles and elements of a RootUIProcessDesignerDiagram element.
		/// </summary>
		public override void ReadRootElement(SerializationContext serializationContext, ModelElement element, XmlReader reader, ISchemaResolver schemaResolver)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			CheckVersion(serializationContext, reader);

			// Reading goes ahead only if the context has not failed, including through anything
			// CheckVersion reported.
			if (!serializationContext.Result.Failed)
			{
				if (schemaResolver != null)
				{
					string ns = reader.NamespaceURI;
					// Validation is tried only for a root element in a namespace; an element with
					// no namespace is read directly.
					if (!String.IsNullOrEmpty(ns))
					{
						IList<string> schemaLocations = schemaResolver.ResolveSchema(ns);
						if (schemaLocations != null && schemaLocations.Count > 0)
						{
							// When several schema locations resolve, an ambiguity message is
							// reported and the first location is used.
							if (schemaLocations.Count > 1)
							{
								UIProcessDesignerSerializationBehaviorSerializationMessages.AmbiguousSchema(serializationContext, reader, ns, schemaLocations[0]);
							}

							// Shares the outer reader's name table so the validating reader
							// resolves names against the same atomized strings.
							XmlSchemaSet sSet = new XmlSchemaSet(reader.NameTable);
							sSet.Add(ns, schemaLocations[0]);
							
							XmlReaderSettings xrSettings = new XmlReaderSettings();
							// Auto conformance lets the wrapping reader start from the outer
							// reader's current position, rather than requiring a whole document.
							xrSettings.ConformanceLevel = ConformanceLevel.Auto;
							xrSettings.ValidationType = ValidationType.Schema;
							xrSettings.Schemas = sSet;
							UIProcessDesignerSerializationBehaviorSchemaValidationCallback validationCallback = new UIProcessDesignerSerializationBehaviorSchemaValidationCallback(serializationContext);
							// With a handler attached, validation problems arrive as events routed
							// into serialization messages instead of being thrown as exceptions.
							xrSettings.ValidationEventHandler += validationCallback.Handler;

							using (XmlReader inner = XmlReader.Create(reader, xrSettings))
							{
								// Set after creation so each reported error carries the position
								// of the validating reader.
								validationCallback.Reader = inner;
								Read(serializationContext, element, inner);
							}
							// Returning here prevents a second, unvalidated Read of the same
							// element further down.
							return;
						}
						else
						{
							// Having a namespace but no schema is reported, and the element is
							// then read without validation.
							UIProcessDesignerSerializationBehaviorSerializationMessages.NoSchema(serializationContext, reader, ns);
						}
					}
				}
				Read(serializationContext, element, reader);
			}
		}
		#region UIProcessDesignerSerializationBehaviorSchemaValidationCallback
		/// <summary>
		/// Holds the serialization context and the reader so schema validation events can be
		/// reported with their position.
		/// </summary>
		private sealed class UIProcessDesignerSerializationBehaviorSchemaValidationCallback
		{
			private SerializationContext serializationContext;
			private XmlReader reader;
			internal UIProcessDesignerSerializationBehaviorSchemaValidationCallback(SerializationContext serializationContext)
			{
				this.serializationContext = serializationContext;
			}
			internal XmlReader Reader
			{
				[DebuggerStepThrough]
				set
				{
					this.reader = value;
				}
			}
			internal void Handler(object sender, ValidationEventArgs e)
			{
				// A null context drops the validation event silently instead of reporting it.
				if (serializationContext != null)
				{
					UIProcessDesignerSerializationBehaviorSerializationMessages.SchemaValidationError(serializationContext, this.reader, e.Message);
				}
			}
		}
		#endregion
		#endregion

		#region WriteRootElement
		/// <summary>
		/// Writes the opening root element tag and attributes for the root element. Also writes the element.
		/// </summary>
		public override void WriteRootElement(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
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
			RootElementSettings settings = new RootElementSettings();
			// Matches the expected version in CheckVersion, so a file saved here loads without a
			// version mismatch.
			settings.Version = new Version("1.0.0.0");
			Write(serializationContext, element, writer, settings);
		}
		#endregion

		#region Write
		/// <summary>
		/// Write out the attribute, element and role info for an instance of UIProcessDesignerDiagram.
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

			// The root gets a namespace only when the settings supply one. On load, schema
			// validation applies only to a root element that has a namespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			// Write version attribute on the root element
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			WritePropertiesAsAttributes(serializationContext, element, writer);

			// Child elements are skipped once writing attributes has failed, but the end tag is
			// still written so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();
		}
		/// <summary>
		/// Note: This method is not supported.
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Nothing is written; an error message is recorded in the context instead.
			UIProcessDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "UIProcessDesignerDiagram");
		}
		/// <summary>
		/// Calculates the qualified name of the specified element.
		/// </summary>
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
			UIProcessDesignerDiagram myElement = element as UIProcessDesignerDiagram;
			
			// The name is resolved by walking up the embedding chain, asking each parent's
			// serializer in turn. An element with no embedding parent yields an empty string.
			ModelElement parent = DomainClassInfo.FindEmbeddingElement(myElement);
			if (parent != null)
			{
				DomainClassXmlSerializer parentSerializer = directory.GetSerializer(parent.GetDomainClass().Id);
				return parentSerializer.CalculateQualifiedName(directory, parent);
			}
			return String.Empty;
		}
		/// <summary>
		/// Returns the qualifier of a fully qualified moniker name.
		/// </summary>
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
			UIProcessDesignerDiagram myElement = element as UIProcessDesignerDiagram;

			// The qualifier is resolved the same way as CalculateQualifiedName, by delegating up
			// the embedding chain and returning empty at the top.
			ModelElement parent = DomainClassInfo.FindEmbeddingElement(myElement);
			if (parent != null)
			{
				DomainClassXmlSerializer parentSerializer = directory.GetSerializer(parent.GetDomainClass().Id);
				return parentSerializer.GetMonikerQualifier(directory, parent);
			}
			return String.Empty;
		}
		#endregion
	}
}
