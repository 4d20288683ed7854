#pragma warning disable 1591

namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// Serializer for GraphicEntryShape
	/// </summary>
	public class GraphicEntryShapeSerializer : global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShapeSerializer
	{
		/// <summary>
		/// Cache mapping XML element names of concrete derived shapes to their domain classes. It
		/// is built on first use by TryCreateInstance and then reused by this serializer instance.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		/// <summary>
		/// Cache mapping moniker tag names of derived shapes to their domain classes. It is built
		/// on first use by TryCreateMonikerInstance.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="GraphicEntryShapeSerializer "/> class.
		/// </summary>
		public GraphicEntryShapeSerializer()
		{
		}
		
		#region Class properties and methods
		/// <summary>
		/// Gets the XML element name for <see cref="GraphicEntryShapeSerializer "/>.
		/// </summary>
		public override string XmlTagName { [global::System.Diagnostics.DebuggerStepThrough] get { return @"graphicEntryShape"; } }
		/// <summary>
		/// Gets the XML element name for <see cref="GraphicEntryShapeSerializer"/>.
		/// </summary>
		public override string MonikerTagName { [global::System.Diagnostics.DebuggerStepThrough] get { return @"graphicEntryShapeMoniker"; } }
		/// <summary>
		/// Gets the XML attribute name for <see cref="GraphicEntryShapeSerializer"/>.
		/// </summary>
		public override string MonikerAttributeName { [global::System.Diagnostics.DebuggerStepThrough] get { return @"Id"; } }
		
		/// <summary>
		/// Initially reads the class instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element to be read.</param>
		/// <param name="reader">XmlReader.</param>
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			
			// Attributes are read before child elements. If reading them fails, the children are
			// not read, but the final Skip below still runs.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
				// An empty element has no children, so SkipToFirstChild is only called for
				// non-empty elements.
				if (!reader.IsEmptyElement)
				{
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
					// The loop stops on a failed result, at end of input, or when the reader
					// reaches a node that is not an element, such as the closing tag.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						this.ReadElements(serializationContext, element, reader);
						// ReadElements returns with the reader still on any child element it did
						// not consume. That child is reported and skipped so the loop always moves
						// forward instead of revisiting the same node.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
						{
							global::SelvoFen.UIProcessDesigner.UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			// This runs on every path, even after a failure, so the caller's reader ends up past
			// this element's end tag and on the next sibling.
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// In the passed in Xml reader, attempts to read/resolve/identify this class hierarchy element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader.  The reader is expected to be positioned at the element where the  read attempt should occur.</param>
		/// <param name="partition">The partition where the element should be created.</param>
		/// <returns>The created element, or null if none could be created.</returns>
		public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			if (partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}
			
			global::Microsoft.VisualStudio.Modeling.ModelElement element = null;
			// If the result has already failed, or the reader is not on an element, nothing is
			// created and null is returned.
			if ((!serializationContext.Result.Failed && !reader.EOF) && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				
				// Match known/base class:
				if (string.Compare(elementName, this.XmlTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					// An exact match of the tag name creates a GraphicEntryShape itself. The
					// comparison uses the current culture.
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					
					// The derived-class table is built lazily, only the first time an unrecognised
					// tag name is seen.
					if (this.derivedClasses == null)
					{
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo classInfo = null;
						// An unknown tag name leaves the result null, so the caller can try other
						// serializers or report the element.
						if (this.derivedClasses.TryGetValue(elementName, out classInfo) && classInfo != null)
						{
							// The derived class's own serializer creates the instance, so the
							// element gets the derived type rather than the base shape.
							global::SelvoFen.UIProcessDesigner.GraphicEntryShapeSerializer childSerializer = serializationContext.Directory.GetSerializer(classInfo.Id) as global::SelvoFen.UIProcessDesigner.GraphicEntryShapeSerializer;
							element = childSerializer.CreateInstance(serializationContext, reader, partition);
						}
				}
			}
			return element;
		}
		
		/// <summary>
		/// Creates an instance of the element.  Expects the reader to be positioned at the element.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">Xml reader which is positioned at the open tag of the element  (i.e reader.LocalName == this.XmlTagName)</param>
		/// <param name="partition">The partition where the element should be created</param>
		/// <returns>Instance of the created element.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// A missing Id attribute is handled below by generating a new identifier, not by
			// failing.
			string elementId = reader.GetAttribute(@"Id");
			try
			{
				global::System.Guid generatedId;
				// An absent or empty Id still produces a shape with a fresh random Guid so that
				// loading can continue. The missing Id is recorded through MissingId.
				if (string.IsNullOrEmpty(elementId))
				{
					// Generate a random id for this element, and remember that it's an error.
					generatedId = global::System.Guid.NewGuid();
					global::SelvoFen.UIProcessDesigner.UIProcessDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, generatedId);
				}
				else
				{
					// A text that cannot be parsed as a Guid raises FormatException or
					// OverflowException. It is then reported as an invalid Id value, and no shape
					// is created.
					generatedId = new global::System.Guid(elementId);
				}
				return new global::SelvoFen.UIProcessDesigner.GraphicEntryShape(partition,
					new global::Microsoft.VisualStudio.Modeling.PropertyAssignment(global::Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, generatedId));
			}
			catch (global::System.ArgumentNullException)
			{
				global::SelvoFen.UIProcessDesigner.UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, @"Id", typeof(global::System.Guid), elementId);
			}
			catch (global::System.FormatException)
			{
				global::SelvoFen.UIProcessDesigner.UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, @"Id", typeof(global::System.Guid), elementId);
			}
			catch (global::System.OverflowException)
			{
				global::SelvoFen.UIProcessDesigner.UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, @"Id", typeof(global::System.Guid), elementId);
			}
			// Null is returned only when the Id text was present but could not be turned into a
			// Guid.
			return null;
		}
		
		/// <summary>
		/// Construct a dictionary of element names to DomainClassInfo that may appear in place of the current element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory for the model.</param>
		private void ConstructDerivedClassesLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Keys use current-culture comparison, matching the comparison in TryCreateInstance.
			this.derivedClasses = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(global::SelvoFen.UIProcessDesigner.GraphicEntryShape.DomainClassId);
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> allDescendants = domainClassInfo.AllDescendants;
			if (allDescendants != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo descendantDomainClass in allDescendants)
				{
					global::System.Type implementationClass = descendantDomainClass.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be created
					// from XML.
					if (!implementationClass.IsAbstract)
					{
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(descendantDomainClass.Id);
						if (derivedSerializer != null)
						{
							string derivedXmlTagName = derivedSerializer.XmlTagName;
							// Descendants whose serializer has no tag name cannot appear as
							// elements, so they are not added.
							if (!string.IsNullOrEmpty(derivedXmlTagName))
							{
								// Dictionary.Add throws if two descendants report the same tag
								// name, so tag names must be unique within the hierarchy.
								this.derivedClasses.Add(derivedXmlTagName, descendantDomainClass);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// In the passed in Xml reader, attempts to read/resolve/identify this class hierarchy moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader.  The reader is expected to be at the moniker element.</param>
		/// <param name="sourceRolePlayer">One end of the relationship for which to get the moniker</param>
		/// <param name="relDomainClassId">Relationship instance Xml identifier</param>
		/// <param name="partition">The partition where the element should be created.</param>
		/// <returns>The created moniker, or null if none could be created.</returns>
		public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			if (sourceRolePlayer == null)
			{
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			}
			if (partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}
			
			global::Microsoft.VisualStudio.Modeling.Moniker moniker = null;
			// As with elements, a failed result or a non-element node gives a null moniker.
			if ((!serializationContext.Result.Failed && !reader.EOF) && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				// Match known/base class:
				if (string.Compare(elementName, this.MonikerTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					
					
					if (this.derivedClassMonikers == null)
					{
						// Built lazily, on the first moniker tag that is not this class's own.
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo classInfo = null;
						// An unknown moniker tag leaves the result null.
						if (this.derivedClassMonikers.TryGetValue(elementName, out classInfo) && classInfo != null)
						{
							global::SelvoFen.UIProcessDesigner.GraphicEntryShapeSerializer childSerializer = serializationContext.Directory.GetSerializer(classInfo.Id) as global::SelvoFen.UIProcessDesigner.GraphicEntryShapeSerializer;
							moniker = childSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}
				}
			}
			return moniker;
		}
		/// <summary>
		/// Creates an instance of the element.  Expects the reader to be positioned at the element.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">Xml reader which is positioned at the open tag of the element  (i.e reader.LocalName == this.MonikerTagName)</param>
		/// <param name="sourceRolePlayer">One end of the relationship for which to get the moniker.</param>
		/// <param name="relDomainClassId">Relationship instance Xml identifier.</param>
		/// <param name="partition">The partition where the element should be created</param>
		/// <returns>Moniker for the given GraphicEntryShape.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// The attribute value is unescaped before being parsed as a Guid.
			string qualifiedName = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			// A missing or empty Id on a moniker is reported as a missing moniker. No identifier
			// is generated for it, unlike the element case.
			if (string.IsNullOrEmpty(qualifiedName))
			{
				global::SelvoFen.UIProcessDesigner.UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			try
			{
				global::System.Guid key = new global::System.Guid(qualifiedName);
				// The parsed Guid is rewritten in "D" form, which is 32 hex digits in groups of
				// 8-4-4-4-12 with hyphens and no braces. This lets a reference written with braces
				// or without hyphens produce the same key as the "D"-form Id written by Write and
				// WriteMoniker.
				qualifiedName = key.ToString(@"D", global::System.Globalization.CultureInfo.CurrentCulture);
				// The key combines the target identifier, the relationship class and the
				// GraphicEntryShape class. This makes the moniker resolve only against shapes of
				// this hierarchy in the given store.
				global::Microsoft.VisualStudio.Modeling.Moniker moniker = new global::Microsoft.VisualStudio.Modeling.Moniker(new global::Microsoft.VisualStudio.Modeling.MonikerKey(qualifiedName, relDomainClassId, global::SelvoFen.UIProcessDesigner.GraphicEntryShape.DomainClassId, partition.Store), partition.Store);
				// The source location, line and column are stored so that a reference that later
				// fails to resolve can be reported at its place in the file.
				moniker.Location = serializationContext.Location;
				global::System.Xml.IXmlLineInfo lineInfo = reader as global::System.Xml.IXmlLineInfo;
				// Line information exists only when the reader implements IXmlLineInfo. Otherwise
				// the line and column are left unset.
				if (lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				return moniker;
			}
			catch (global::System.FormatException)
			{
				// An unparsable moniker Id is reported with the unescaped text, and null is
				// returned.
				global::SelvoFen.UIProcessDesigner.UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(global::System.Guid), qualifiedName);
				return null;
			}
			catch (global::System.OverflowException)
			{
				global::SelvoFen.UIProcessDesigner.UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(global::System.Guid), qualifiedName);
				return null;
			}
		}
		/// <summary>
		/// Constructs a dictionary of element names to DomainClassInfo that may appear in place of the current element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory for the model.</param>
		private void ConstructDerivedClassMonikersLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Unlike the element table, abstract descendants are not filtered out here, so a
			// moniker tag of any descendant with a serializer is accepted.
			this.derivedClassMonikers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(global::SelvoFen.UIProcessDesigner.GraphicEntryShape.DomainClassId);
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> allDescendants = domainClassInfo.AllDescendants;
			if (allDescendants != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo descendantDomainClass in allDescendants)
				{
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(descendantDomainClass.Id);
					if (derivedSerializer != null)
					{
						string derivedMonikerTagName = derivedSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedMonikerTagName))
						{
							// Duplicate moniker tag names among descendants make Add throw.
							this.derivedClassMonikers.Add(derivedMonikerTagName, descendantDomainClass);
						}
					}
				}
			}
		}
		#endregion
		
		#region Extension methods
		/// <summary>
		/// Writes the moniker for a given element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element for which to retrieve the moniker.</param>
		/// <param name="writer">XmlWriter.</param>
		/// <param name="sourceRolePlayer">One end of the relationship for which to get the moniker</param>
		/// <param name="relSerializer">Serializer for the relationship type, which is required to generate the moniker.</param>
		public override void WriteMoniker(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new global::System.ArgumentNullException("writer");
			}
			if (sourceRolePlayer == null)
			{
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			}
			if (relSerializer == null)
			{
				throw new global::System.ArgumentNullException("relSerializer");
			}
			
			// The qualified name is the element's Guid in "D" form, which is the same form
			// CreateMonikerInstance normalises to when reading.
			string qualifiedName = this.CalculateQualifiedName(serializationContext.Directory,element);
			// A moniker is written as an empty element carrying only the Id attribute.
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName,qualifiedName);
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Writes an element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element to be serialized.</param>
		/// <param name="writer">XmlWriter.</param>
		/// <param name="rootElementSettings">Settings that may only be specified at the root of the document.</param>
		public override void Write(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new global::System.ArgumentNullException("writer");
			}
			// The schema namespace is written only when root settings supply a non-empty one.
			// Otherwise the element has no explicit namespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			
			// The version attribute is written only when root settings carry a version.
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				// ToString(4) always writes all four version components, for example 1.0.0.0.
				writer.WriteAttributeString(@"dslVersion", rootElementSettings.Version.ToString(4));
			}
			// The Id is written in "D" form so that it matches the moniker text produced by
			// CalculateQualifiedName.
			writer.WriteAttributeString(@"Id", element.Id.ToString(@"D", global::System.Globalization.CultureInfo.CurrentCulture));
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			// Child elements are skipped if writing the attributes failed. The end element is
			// still written, so the open tag is always closed.
			if (!serializationContext.Result.Failed)
			{
				
				this.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Calculates the qualified name for the given element.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory containing serializer info.</param>
		/// <param name="element">Model element for which to retrieve the qualified name.</param>
		/// <returns>Qualified name for this instance of <see cref="T:GraphicEntryShape "/>.</returns>
		public override string CalculateQualifiedName(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			global::SelvoFen.UIProcessDesigner.GraphicEntryShape myElement = (element as global::SelvoFen.UIProcessDesigner.GraphicEntryShape);
			// The Id is formatted in "D" form so that the written moniker and the parsed,
			// normalised moniker compare equal.
			return myElement.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
		}
		
		/// <summary>
		/// Returns a string representing how to uniquely qualify a moniker from the root model. Used to generate a file location to serialize the moniker into.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory containing serializer info.</param>
		/// <param name="element">Model element for which to retrieve the moniker qualifier.</param>
		/// <returns>Moniker qualifier for GraphicEntryShapeMoniker. Default returned when unspecified is String.Empty.</returns>
		public override string GetMonikerQualifier(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			
			// Shapes of this kind are given no qualifier, so the result is always empty.
			return string.Empty;
		}
		#endregion
	}
	
}
#pragma warning restore 1591
