#pragma warning disable 1591

using global::System;
using global::System.Collections.Generic;

namespace SelvoFen.UIProcessDesigner
{
	#region SelectEntryShapeSerializer

	/// <summary>
	/// Serializer for SelectEntryShape.
	/// </summary>
	public class SelectEntryShapeSerializer : Microsoft.VisualStudio.Modeling.Diagrams.NodeShapeSerializer
	{
		#region Fields
		/// <summary>
		/// Maps the XML tag names of concrete descendant classes to their class info. It starts as
		/// null and is built on first demand by ConstructDerivedClassesLookupTable.
		/// </summary>
		private Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps moniker tag names of descendant classes to their class info. It is built on first
		/// demand, in the same way as derivedClasses.
		/// </summary>
		private Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		#endregion
		#region Constructor
		/// <summary>
		/// Serializer for SelectEntryShape.
		/// </summary>
		public SelectEntryShapeSerializer()
		{
		}
		#endregion
		#region Properties
		/// <summary>
		/// Returns the xml tag name for this domain type.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "selectEntryShape"; }
		}

		/// <summary>
		/// Gets the Xml tag name for monikers of the domain type.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "selectEntryShapeMoniker"; }
		}

		/// <summary>
		/// Gets the Xml tag name for monikers of the domain type. Leave this value null if you would like to use specify this value by writing out
		/// the moniker explicitly
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "Id"; }
		}

		#endregion
		#region Serialization implementation
		/// <summary>
		/// Initializes an instance of the underlying domain type from content in the XmlReader.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Instance to populate</param>
		/// <param name="reader">XmlReader providing access to Xml backing the instance</param>
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			#region Param checking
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
			#endregion

			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// If we have any failures & the current element is empty, then there is nothing for the base class
			// to do more than we've already done, so do the following only if there are no failures.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);

				// Read all nested elements
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
				{
					// Base handles known roles & ElementHandlers
					base.ReadElements(serializationContext, element, reader);

					// Base.ReadElements stops at any element it does not recognise. That element
					// is reported and skipped, so the loop moves on and does not stop at the first
					// unknown child.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}

			// Always runs, on success, failure or an empty element, so the reader leaves this
			// shape's element behind and the caller resumes at the next sibling. Removing it would
			// make the caller read this element's children as its own.
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Root element serializer override.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="partition">Partition to create element in. May be ignored in certain contexts (e.g. if custom serializer
		/// decides to put an element somewhere else based on content in the XmlReader).</param>
		/// <returns>ModelElement of the type handled by the serializer, or a derived type.</returns>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region Param checking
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
			#endregion
			Microsoft.VisualStudio.Modeling.ModelElement retVal = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string elementLocalName = reader.LocalName;
				// Does the current Xml element match the proper name for this class's tag?
				if (String.Compare(elementLocalName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					retVal = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Not the proper element, but maybe a derived class. Check our derived class listing.
					// If we don't have a cached lookup, build it
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Microsoft.VisualStudio.Modeling.DomainClassInfo classInfo = null;
					// An unknown tag gives null, and the caller has to treat that as "not mine".
					// The null check on classInfo covers a table entry that maps to no class.
					if (derivedClasses.TryGetValue(elementLocalName, out classInfo) && classInfo != null)
					{
						// Found a derived class, use the serializer for it.
						SelectEntryShapeSerializer derivedClassXmlSerializer = serializationContext.Directory.GetSerializer(classInfo.Id) as SelectEntryShapeSerializer;
						// The cast uses "as", so this call depends on every concrete descendant's
						// serializer deriving from SelectEntryShapeSerializer.
						retVal = derivedClassXmlSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return retVal;
		}
		/// <summary>
		/// Creates instance of the underlying type for this serializer. Use element.Id property for creation whenever possible to ensure that
		/// other parts of serialization framework get a chance to update element ids. Element ids are stored in different attributes within the same
		/// element across different versions of the DSL schema and new elements may be added in the new version of the schema.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader representing the current element</param>
		/// <param name="partition">Partition to create element in</param>
		/// <returns>ModelElement</returns>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			string idAsString = reader.GetAttribute("Id");
			global::System.Guid id;
			Microsoft.VisualStudio.Modeling.ModelElement newElement;
			try
			{
				if (String.IsNullOrEmpty(idAsString))
				{
					// A missing or empty Id is not a failure: a fresh GUID is generated and
					// reported, and the shape is still created. References to the old shape in the
					// file cannot resolve to this new id.
					id = global::System.Guid.NewGuid();
					UIProcessDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// A non-empty value that is not a valid GUID throws FormatException or
					// OverflowException here; the handlers below report it and return null, so no
					// shape is created for that element.
					id = new global::System.Guid(idAsString);
				}
				newElement = new SelectEntryShape(
					partition,
					new Microsoft.VisualStudio.Modeling.PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, id));
			}
			catch (global::System.ArgumentNullException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idAsString);
				return null;
			}
			catch (global::System.FormatException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idAsString);
				return null;
			}
			catch (global::System.OverflowException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idAsString);
				return null;
			}
			return newElement;
		}

		/// <summary>
		/// Build a lookup table of Xml tag name to domain class info. Avoids having to walk down
		/// the derived class table for every element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="domainDataDirectory">DomainDataDirectory</param>
		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			derivedClasses = new Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(SelectEntryShape.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDerivedClasses = domainClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo childInfo in allDerivedClasses)
				{
					Type childClass = childInfo.ImplementationClass;
					// Grab only concrete types. Abstract types cannot be used in an Xml file.
					if (!childClass.IsAbstract)
					{
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(childInfo.Id);
						if (serializer != null)
						{
							string xmlTagName = serializer.XmlTagName;
							if (!String.IsNullOrEmpty(xmlTagName))
							{
								// Add throws on a duplicate key, so two concrete descendants whose
								// serializers share an XmlTagName stop the table from being built.
								derivedClasses.Add(xmlTagName, childInfo);
							}
						}
					}
				}
			}
		}
		#endregion
		#region Serialization Behavior Overrides
		/// <summary>
		/// This is used to create a Moniker instance from the XmlReader state. 
		/// The caller will verify that this is the proper element and will update the
		/// reader to first free element position. The reader is not expected to be in a position
		/// to read any subelements of this element.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader representing the current element</param>
		/// <param name="sourceRolePlayer">Parent of the relationship domain class.</param>
		/// <param name="relDomainClassId">GUID for the caller's relationship domain class</param>
		/// <param name="partition">Partition</param>
		/// <returns>Moniker</returns>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region Param checking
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
			#endregion
			Microsoft.VisualStudio.Modeling.Moniker retVal = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string elementLocalName = reader.LocalName;
				if (String.Compare(elementLocalName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					retVal = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Not the proper element, but maybe a derived class. Check our derived class listing.
					// If we don't have a cached lookup, build it
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Microsoft.VisualStudio.Modeling.DomainClassInfo classInfo = null;
					if (derivedClassMonikers.TryGetValue(elementLocalName, out classInfo) && classInfo != null)
					{
						// Found a derived class, use the serializer for it.
						SelectEntryShapeSerializer derivedClassXmlSerializer = serializationContext.Directory.GetSerializer(classInfo.Id) as SelectEntryShapeSerializer;
						// As with elements, this relies on the descendant's moniker serializer
						// deriving from SelectEntryShapeSerializer.
						retVal = derivedClassXmlSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return retVal;
		}
		/// <summary>
		/// Called to create an instance of a moniker at the current reader position. 
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XmlReader representing the current element</param>
		/// <param name="sourceRolePlayer">Parent of the relationship domain class.</param>
		/// <param name="relDomainClassId">GUID for the caller's relationship domain class</param>
		/// <param name="partition">Partition</param>
		/// <returns>New Moniker</returns>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// The attribute text is unescaped before it is parsed; a missing attribute and an
			// empty one are both reported as a missing moniker and give null.
			string idString = Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			if (String.IsNullOrEmpty(idString))
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			try
			{
				global::System.Guid id = new global::System.Guid(idString);
				// Re-formatting in "D" form puts the reference in the same text form that
				// CalculateQualifiedName produces, so monikers written as "{...}" or without
				// hyphens still match their target. For example,
				// "{0F8FAD5B-D9CB-469F-A165-70867728950E}" becomes
				// "0f8fad5b-d9cb-469f-a165-70867728950e".
				idString = id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
				Microsoft.VisualStudio.Modeling.Moniker newMoniker = new Microsoft.VisualStudio.Modeling.Moniker(
					new Microsoft.VisualStudio.Modeling.MonikerKey(
						idString,
						relDomainClassId,
						SelectEntryShape.DomainClassId,
						partition.Store),
					partition.Store);

				// Copy the element reader's location info into the moniker so that
				// we have more information if the element cannot be resolved.
				newMoniker.Location = serializationContext.Location;
				// Not every XmlReader supplies line information; when it does not, the moniker
				// keeps only the file location.
				if (reader is global::System.Xml.IXmlLineInfo)
				{
					global::System.Xml.IXmlLineInfo lineInfo = (global::System.Xml.IXmlLineInfo)reader;
					newMoniker.Line = lineInfo.LineNumber;
					newMoniker.Column = lineInfo.LinePosition;
				}
				return newMoniker;
			}
			catch (global::System.FormatException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(global::System.Guid), idString);
				return null;
			}
			catch (global::System.OverflowException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(global::System.Guid), idString);
				return null;
			}
		}

		/// <summary>
		/// Build a lookup table of Xml tag name to domain class info. Avoids having to walk down
		/// the derived class table for every element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="domainDataDirectory">DomainDataDirectory</param>
		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(StringComparer.CurrentCulture);
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(SelectEntryShape.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> allDerivedClasses = domainClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo childInfo in allDerivedClasses)
				{
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(childInfo.Id);
					if (monikerSerializer != null)
					{
						string xmlTagName = monikerSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(xmlTagName))
						{
							// Unlike the element table, abstract descendants are included here,
							// since a moniker only names an existing element. Duplicate moniker
							// tag names make Add throw.
							derivedClassMonikers.Add(xmlTagName, childInfo);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes an element moniker to the XmlWriter positioned at the end of the current element.
		/// Used to serialize a reference to an element somewhere else in the file.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element associated with this serializer</param>
		/// <param name="writer">XmlWriter. Caller has already written the start element tag and will write the end element tag.</param>
		/// <param name="sourceRolePlayer">Relationship source role player. 
		/// This is the current element and may be necessary to correctly locate an embedded child.</param>
		/// <param name="relSerializer">Relationship serializer. This is the caller.</param>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			#region Param checking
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
			#endregion
			// The reference written here is the same Id text as the shape's own Id attribute, so
			// the moniker resolves against that attribute on load.
			string id = CalculateQualifiedName(serializationContext.Directory, element);
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, id);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes an element under the specific node.  This method also write ALL properties marked forserialization
		/// and elements marked as embedding relationships to same file.  Elements pointed to by embeddedserializer elements
		/// and referenced elements are not written.  Advanced - override this method with caution.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element to write Xml for</param>
		/// <param name="writer">XmlWriter</param>
		/// <param name="rootElementSettings">An instance of RootElementSettings, or null if this is not a root element.</param>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			#region Param checking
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
			#endregion
			// Use the schema target namespace when one is set for this element as the root.
			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				// Write the DSL version to the Xml tag.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			// The Id is written as a lowercase hyphenated GUID ("D" form), which is the form
			// CreateInstance parses when the file is loaded again.
			writer.WriteAttributeString("Id", element.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture));

			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Child elements are written only while no failure has been recorded, but the end tag
			// below is always written so that the output stays well formed.
			if (!serializationContext.Result.Failed)
			{
				base.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Returns a unique identifier for the element. The returned identifier must be unique within the context of the
		/// Xml document in which the element is being serialized. For instance, using element.Id (the default if this method
		/// is not overridden), will lead to a unique calculation - Ids are unique within the context of the serialized document.
		/// If an attribute is chosen for this purpose, it must also be unique for all instances across the XmlDocument
		/// or the document will not reload.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory</param>
		/// <param name="element">ModelElement</param>
		/// <returns>String</returns>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			#region Param checking
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}

			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			#endregion
			SelectEntryShape instance = element as SelectEntryShape;
			// The "as" cast gives null for any element that is not a SelectEntryShape, so this
			// method must only be called with shapes of this type.
			return instance.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Returns an arbitrary string used to qualify a moniker against all monikers generated for elements with this
		/// serializer. The element for this serializer will have a qualified name calculated via the
		/// CalculateQualifiedName method. This method provides additional information that can be written with the qualified name
		/// and can be used to quickly scan for potential element candidates before checking the qualified name.
		/// </summary>
		/// <param name="directory">The Xml serialization directory</param>
		/// <param name="element">The element to build a qualifier for</param>
		/// <returns>A string qualifier, or null/String.Empty if no qualifier is necessary</returns>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			#region Param checking
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}

			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			#endregion
			// No qualifier is needed: the GUID alone identifies the shape within the document.
			return string.Empty;
		}
		#endregion
	}
	#endregion
}
#pragma warning restore 1591
