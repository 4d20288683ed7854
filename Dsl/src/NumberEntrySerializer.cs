using System;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.VisualStudio.Modeling;
namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// Serializer class for SelvoFen.UIProcessDesigner.NumberEntry.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Modeling.Sdk.GenerateSerializers", "11.0.0")]
	public class NumberEntrySerializer : global::SelvoFen.UIProcessDesigner.FormResourceSerializer
	{
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		///<summary>
		/// NumberEntrySerializer Constructor
		///</summary>
		public NumberEntrySerializer()
		{
		}
		/// <summary>
		/// The XML tag name of the class that this serializer handles.
		/// </summary>
		public override string XmlTagName { [DebuggerStepThrough()] get { return "numberEntry"; } }
		/// <summary>
		/// The XML tag name of the class' moniker.
		/// </summary>
		public override string MonikerTagName { [DebuggerStepThrough()] get { return "numberEntryMoniker"; } }
		/// <summary>
		/// The XML attribute name for the moniker.
		/// </summary>
		public override string MonikerAttributeName { [DebuggerStepThrough()] get { return "name"; } }
		/// <summary>
		/// Deserializes an extended model element.
		/// </summary>
		/// <param name="serializationContext" type="Microsoft.VisualStudio.Modeling.SerializationContext">Serialization context.</param>
		/// <param name="element" type="Microsoft.VisualStudio.Modeling.ModelElement">The model element that's being deserialized.</param>
		/// <param name="reader" type="System.Xml.XmlReader">XmlReader.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="serializationContext"/> is null.<para/>-or-<para/><paramref name="element"/> is null.<para/>-or-<para/><paramref name="reader"/> is null.</exception>
		/// <exception cref="Microsoft.VisualStudio.Modeling.SerializationException">A serialization error occurred while processing the operation.</exception>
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
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// An empty element such as <numberEntry numberValue="5"/> has no children, so child
			// parsing is skipped and only the attributes are used.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				SerializationUtilities.SkipToFirstChild(reader);
				// The loop stops on the first non-element node, which is the closing tag once all
				// known children are read.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					this.ReadElements(serializationContext, element,reader);
					// ReadElements consumes only the child elements it recognises; anything still
					// sitting on an element afterwards is unknown, so it is reported and skipped
					// so the loop moves forward instead of stopping on it.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
			// Moves the reader past this element's end, or past the whole empty element, so the
			// caller resumes at the next sibling.
			SerializationUtilities.Skip(reader);
		}
		/// <summary>
		/// Reads all properties from XML attributes and assigns them to the given element.
		/// </summary>
		/// <remarks>Use this only for properties that are serialized as XML attributes.</remarks>
		/// <param name="serializationContext" type="Microsoft.VisualStudio.Modeling.SerializationContext">Serialization Context.</param>
		/// <param name="element" type="Microsoft.VisualStudio.Modeling.ModelElement">The model element to which properties should be assigned.</param>
		/// <param name="reader" type="System.Xml.XmlReader">XmlReader.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Base-class attributes are read first; if they fail the context is marked failed and
			// numberValue is not read.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			NumberEntry instanceOfNumberEntry = element as NumberEntry;
			if (!serializationContext.Result.Failed)
			{
				string numberValueValue = reader.GetAttribute("numberValue");
				// An absent attribute leaves NumberValue unchanged, matching the writer, which
				// leaves out null or empty values.
				if (numberValueValue != null)
				{
					string numberValueValueParsed;
					// The value stays a string; unescaping and TryGetValue only turn the attribute
					// text into text, with no numeric parsing done here.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(numberValueValue), out numberValueValueParsed))
					{
						instanceOfNumberEntry.NumberValue = numberValueValueParsed;
					}
					else
					{
						// A value that cannot be converted is reported as a warning and the
						// property keeps its current value, so loading goes on.
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "numberValue", typeof(string), numberValueValue);
					}
				}
			}
		}
		/// <summary>
		/// Tries to create an instance of the class that this XML represents.
		/// </summary>
		/// <param name="serializationContext" type="Microsoft.VisualStudio.Modeling.SerializationContext">Serialization context.</param>
		/// <param name="reader" type="System.Xml.XmlReader">XmlReader.</param>
		/// <param name="partition" type="Microsoft.VisualStudio.Modeling.Partition">The partition within which these element(s) are to be created.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="serializationContext"/> is null.<para/>-or-<para/><paramref name="reader"/> is null.<para/>-or-<para/><paramref name="partition"/> is null.</exception>
		/// <returns type="Microsoft.VisualStudio.Modeling.ModelElement">A ModelElement, or null.</returns>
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
			ModelElement createdElement = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				if (0 == String.Compare(elementName, XmlTagName, StringComparison.CurrentCulture))
				{
					createdElement = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The lookup table is built once, on the first tag that is not this class's
					// own, and kept for the life of this serializer instance.
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo candidate = null;
					// Tags that match neither this class nor a concrete descendant leave the
					// result null, and the caller then treats the element as not belonging to this
					// serializer.
					if (derivedClasses.TryGetValue(elementName, out candidate) && candidate != null)
					{
						// We reach here iff there's a mismatch between the local-name of the element
						// and the XMLTagName of the actual element to be created. So, for the 
						// created element we should use the serializer of the candidate element to
						// create an instance.
						NumberEntrySerializer serializer = serializationContext.Directory.GetSerializer(candidate.Id) as NumberEntrySerializer;
						createdElement = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return createdElement;
		}
		/// <summary>
		/// Creates a model element instance.
		/// </summary>
		/// <param name="serializationContext" type="Microsoft.VisualStudio.Modeling.SerializationContext">Serialization context.</param>
		/// <param name="reader" type="System.Xml.XmlReader">XmlReader.</param>
		/// <param name="partition" type="Microsoft.VisualStudio.Modeling.Partition">The partition within which these element(s) are to be created.</param>
		/// <returns type="Microsoft.VisualStudio.Modeling.ModelElement">The created model element instance.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return new NumberEntry(partition);
		}
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Keys are XML tag names compared under the current culture, the same comparison used
			// against XmlTagName above, so a tag found here is never also matched by the direct
			// check.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(NumberEntry.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDerivedClasses = classInfo.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo candidate in allDerivedClasses)
				{
					// Add only child classes that can be instantiated
					Type t = candidate.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be
					// created; descendants whose serializer reports no tag name are left out as
					// well.
					if (!t.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(candidate.Id);
						if (serializer != null)
						{
							string tagName = serializer.XmlTagName;
							if (!String.IsNullOrEmpty(tagName))
							{
								// Dictionary.Add throws if two descendants report the same tag
								// name, so every concrete descendant's tag must be unique.
								derivedClasses.Add(tagName, candidate);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Tries to create an instance of the moniker element that this XML represents.
		/// </summary>
		/// <param name="serializationContext" type="Microsoft.VisualStudio.Modeling.SerializationContext">Serialization context.</param>
		/// <param name="reader" type="System.Xml.XmlReader">XmlReader.</param>
		/// <param name="sourceRolePlayer" type="Microsoft.VisualStudio.Modeling.ModelElement">The source role player to which this moniker is to be connected.</param>
		/// <param name="relDomainClassId" type="System.Guid">Domain class Id of the embedding relationship.</param>
		/// <param name="partition" type="Microsoft.VisualStudio.Modeling.Partition">The partition within which these element(s) are to be created.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="serializationContext"/> is null.<para/>-or-<para/><paramref name="reader"/> is null.<para/>-or-<para/><paramref name="sourceRolePlayer"/> is null.<para/>-or-<para/><paramref name="partition"/> is null.</exception>
		/// <returns type="Microsoft.VisualStudio.Modeling.Moniker">An ExtendedModelElementMoniker, or null.</returns>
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
			Moniker newMoniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				if (0 == String.Compare(elementName, MonikerTagName, StringComparison.CurrentCulture))
				{
					newMoniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo candidate = null;
					if (derivedClassMonikers.TryGetValue(elementName, out candidate) && candidate != null)
					{
						// We reach here iff there's a mismatch between the local-name of the element
						// and the XMLTagName of the actual element to be created. So, for the 
						// created element we should use the serializer of the candidate element to
						// create an instance.
						NumberEntrySerializer serializer = serializationContext.Directory.GetSerializer(candidate.Id) as NumberEntrySerializer;
						newMoniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return newMoniker;
		}
		/// <summary>
		/// Returns the moniker instance, given the source role player and the name of the moniker element.
		/// </summary>
		/// <remarks>Importantly, this method does not create a moniker element, but looks up an existing instance of one, and returns that.</remarks>
		/// <param name="serializationContext" type="Microsoft.VisualStudio.Modeling.SerializationContext">Serialization context.</param>
		/// <param name="reader" type="System.Xml.XmlReader">XmlReader.</param>
		/// <param name="sourceRolePlayer" type="Microsoft.VisualStudio.Modeling.ModelElement">The source role player to which this moniker is to be connected.</param>
		/// <param name="relDomainClassId" type="System.Guid">Domain class Id of the embedding relationship.</param>
		/// <param name="partition" type="Microsoft.VisualStudio.Modeling.Partition"> The partition within which these element(s) are to be created.</param>
		/// <returns type="Microsoft.VisualStudio.Modeling.Moniker">A moniker that matches the given properties.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string referenceId = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			// A reference without a name attribute cannot be resolved; it is reported and null is
			// returned so the caller can go on.
			if (String.IsNullOrEmpty(referenceId))
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			DomainRelationshipXmlSerializer relationshipSerializer = (serializationContext.Directory.GetSerializer(relDomainClassId)) as DomainRelationshipXmlSerializer;
			// The relationship serializer turns the name into a moniker that is resolved later
			// against the store, so the target may appear further on in the file.
			Moniker newMoniker = relationshipSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, NumberEntry.DomainClassId, referenceId, partition.Store);
			// File, line and column are stored so that an unresolved reference can be reported at
			// its place in the source file.
			newMoniker.Location = serializationContext.Location;
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (lineInfo != null)
			{
				newMoniker.Line = lineInfo.LineNumber;
				newMoniker.Column = lineInfo.LinePosition;
			}
			return newMoniker;
		}
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Unlike the element table, abstract descendants are kept here, since a moniker only
			// refers to an existing element and never creates one.
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(NumberEntry.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDerivedClasses = classInfo.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo candidate in allDerivedClasses)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(candidate.Id);
					if (serializer != null)
					{
						string monikerTagName = serializer.MonikerTagName;
						if (!String.IsNullOrEmpty(monikerTagName))
						{
							// Add throws on a duplicate moniker tag name, so each descendant's
							// moniker tag must be unique.
							derivedClassMonikers.Add(monikerTagName, candidate);
						}
					}
				}
			}
		}
		/// <summary>
		/// Writes an element, that can serve as a root element in the document, to the given XmlWriter.
		/// </summary>
		/// <param name="serializationContext" type="Microsoft.VisualStudio.Modeling.SerializationContext">Serialization Context.</param>
		/// <param name="element" type="Microsoft.VisualStudio.Modeling.ModelElement">The ExtendedModelElement to be serialized.</param>
		/// <param name="sourceRolePlayer" type="Microsoft.VisualStudio.Modeling.ModelElement">The source role player of this moniker.</param>
		/// <param name="writer" type="System.Xml.XmlWriter">XmlWriter.</param>
		/// <param name="relSerializer" type="Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer">The relationship serializer.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="serializationContext"/> is null.<para/>-or-<para/><paramref name="element"/> is null.<para/>-or-<para/><paramref name="writer"/> is null.<para/>-or-<para/><paramref name="sourceRolePlayer"/> is null.<para/>-or-<para/><paramref name="relSerializer"/> is null.</exception>
		/// <exception cref="Microsoft.VisualStudio.Modeling.SerializationException">A serialization error occurred while processing the operation.</exception>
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
			// The relationship serializer decides the reference text, which is the counterpart of
			// MonikerizeReference used when reading.
			string referenceId = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, referenceId);
			writer.WriteEndElement();
		}
		/// <summary>
		/// Serializes the given model element and writes it to the given XmlWriter.
		/// </summary>
		/// <param name="serializationContext" type="Microsoft.VisualStudio.Modeling.SerializationContext">Serialization Context.</param>
		/// <param name="element" type="Microsoft.VisualStudio.Modeling.ModelElement">The ExtendedModelElement that's to be serialized.</param>
		/// <param name="writer" type="System.Xml.XmlWriter">XmlWriter.</param>
		/// <param name="rootElementSettings" type="Microsoft.VisualStudio.Modeling.RootElementSettings">The settings of the root element to be written, or null.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="serializationContext"/> is null.<para/>-or-<para/><paramref name="element"/> is null.<para/>-or-<para/><paramref name="writer"/> is null.</exception>
		/// <exception cref="Microsoft.VisualStudio.Modeling.SerializationException">A serialization error occurred while processing the operation.</exception>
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
			// The namespace is added only when one is configured, which only happens when this
			// element is written as the document root.
			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			if (rootElementSettings != null)
			{
				if (rootElementSettings.Version != null)
				{
					writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
				}
			}
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			// Child elements are skipped after a failure in the attributes, but the end tag is
			// still written so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		/// <summary>
		/// Writes all model element properties that are to be serialized as XML attributes.
		/// </summary>
		/// <param name="serializationContext" type="Microsoft.VisualStudio.Modeling.SerializationContext">Serialization Context.</param>
		/// <param name="element" type="Microsoft.VisualStudio.Modeling.ModelElement">The model element to be serialized.</param>
		/// <param name="writer" type="System.Xml.XmlWriter">XmlWriter.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			NumberEntry targetElement = element as NumberEntry;
			if (!serializationContext.Result.Failed)
			{
				string numberValuePropertyValue = targetElement.NumberValue;
				// Null or empty values are not written at all, so after a round trip they come
				// back as an absent attribute.
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(numberValuePropertyValue))
				{
					writer.WriteAttributeString("numberValue", numberValuePropertyValue);
				}
			}
		}
		/// <summary>
		/// Calculates the qualified name for the model element.
		/// </summary>
		/// <param name="directory" type="Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory">Serializer directory.</param>
		/// <param name="element" type="Microsoft.VisualStudio.Modeling.ModelElement">The model element to calculate qualified name for.</param>
		/// <returns type="System.String">The qualified name for the model element.</returns>
		/// <exception cref="System.ArgumentNullException"><paramref name="element"/> is null.</exception>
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
			NumberEntry targetElement = element as NumberEntry;
			string name = targetElement.Name;
			string qualifier = null;
			// The form that holds this entry supplies the qualifier; an entry with no form gets a
			// root path of just "/" plus its own name, e.g. "/Amount".
			ModelElement container = targetElement.UIProcessForm;
			if (container != null)
			{
				DomainClassXmlSerializer containerSerializer = directory.GetSerializer(container.GetDomainClass().Id);
				// Recursion up the containment chain: each container builds its own qualified name
				// from its container, so the final path lists every enclosing name from the root
				// down.
				qualifier = containerSerializer.CalculateQualifiedName(directory, container);
			}
			// Three shapes of result: no qualifier gives "/Amount"; a fully qualified container
			// path "/Flow/Form1" gives "/Flow/Form1/Amount"; a bare qualifier "Form1" gets a
			// leading slash, giving "/Form1/Amount". The leading slash is what makes the result
			// count as fully qualified in turn for anything nested below this entry.
			if (String.IsNullOrEmpty(qualifier))
			{
				return String.Format(CultureInfo.CurrentCulture, "/{0}", name);
			}
			else if (SimpleMonikerResolver.IsFullyQualified(qualifier))
			{
				return String.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualifier, name);
			}
			else
			{
				return String.Format(CultureInfo.CurrentCulture, "/{0}/{1}", qualifier, name);
			}
		}
		/// <summary>
		/// Returns the name of the moniker qualifier, which is used to qualify the name of the element to create a unique name within the qualifier context.
		/// </summary>
		/// <param name="directory" type="Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory">Serializer directory.</param>
		/// <param name="element" type="Microsoft.VisualStudio.Modeling.ModelElement">The model element.</param>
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
			NumberEntry targetElement = element as NumberEntry;
			// The qualifier is delegated to the containing form's serializer, so every entry
			// inside one form shares that form's qualifier; with no container the qualifier is the
			// empty string.
			ModelElement container = targetElement.UIProcessForm;
			if (container != null)
			{
				DomainClassXmlSerializer containerSerializer = directory.GetSerializer(container.GetDomainClass().Id);
				return containerSerializer.GetMonikerQualifier(directory, container);
			}
			return string.Empty;
		}
	}
}
