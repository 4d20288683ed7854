using System;
using System.Xml;
using System.IO;
using System.Text;
using System.Xml.XPath;
using System.Globalization;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
using System.Collections.Generic;

#pragma warning disable 436

namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// Serializer GraphicDisplaySerializer for class GraphicDisplay
	/// </summary>
	public class GraphicDisplaySerializer : FormResourceSerializer
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public GraphicDisplaySerializer() : base()
		{
		}

		/// <summary>
		/// Returns the name of the class to be serialized as an XML Element
		/// </summary>
		public override string XmlTagName
		{
			// DebuggerStepThrough makes the debugger step over this constant getter.
			[DebuggerStepThrough]
			get { return "graphicDisplay"; }
		}

		/// <summary>
		/// The name of the class to be serialized as an XML Element if the Class is being serialized as a Moniker.
		/// </summary>
		public override string MonikerTagName
		{
			// This tag marks a reference to a GraphicDisplay, as opposed to a full element, in the
			// XML.
			[DebuggerStepThrough]
			get { return "graphicDisplayMoniker"; }
		}

		/// <summary>
		/// The name of the XML property recording the Moniker for the current element if the Class is being serialized as a Moniker.
		/// </summary>
		public override string MonikerAttributeName
		{
			// "name" is the attribute both written by WriteMoniker and read by
			// CreateMonikerInstance. Changing it breaks existing files.
			[DebuggerStepThrough]
			get { return "name"; }
		}

		/// <summary>
		/// Reads the XmlElement. 
		/// </summary>
		/// <remarks>
		/// Implements DomainClassXmlSerializer.Read
		/// </remarks> 
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Check for bad input
			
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
			
			#endregion
			
			// Get property values from the attributes of the Xml tag
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			#region Process child XmlElements
			
			// Exit if the XML element was empty.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// Skip everything until the first child XML element.
				SerializationUtilities.SkipToFirstChild(reader);
				
				// Now loop through the remaining children, find any that match the rolenames for out-references from this element.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					// See if we recognize the element name
					ReadElements(serializationContext, element, reader);

					// ReadElements leaves the reader on an element it did not recognise. Logging
					// it and skipping its whole subtree moves the reader forward, so the loop
					// cannot keep seeing the same unknown child.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						// Log the message
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
			
			// Be sure that we exit at the end of the current node.
			SerializationUtilities.Skip(reader);
			#endregion
		}
		
		/// <summary>
		/// Reads properties recorded as XmlAttributes from the current XmlReader positioned on the Xml node for the ModelElement that is being deserialized.
		/// </summary>
		/// <remarks>
		/// Implements DomainClassXmlSerializer.ReadPropertiesFromAttributes
		/// </remarks>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// The base class reads the inherited attributes first, so this element's own
			// attributes are applied to an element that already holds the shared properties.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			GraphicDisplay instanceOfGraphicDisplay = element as GraphicDisplay; 
			// Handle XmlAttribute imageBytes for property ImageBytes
			if (!serializationContext.Result.Failed)
			{
				String attValueimageBytes = reader.GetAttribute("imageBytes");
				// A missing attribute leaves the property at the value it was given when the
				// element was created. It is not treated as an error.
				if (attValueimageBytes != null)
				{
					string propertyValue;
					// The text is unescaped before conversion. If conversion fails, a message is
					// logged and the property keeps its current value, and reading carries on with
					// the next attribute.
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(attValueimageBytes), out propertyValue))
					{
						instanceOfGraphicDisplay.ImageBytes = propertyValue;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "imageBytes", typeof(string), attValueimageBytes);
					}
				}
			}
			
			// Handle XmlAttribute fullScreen for property FullScreen
			if (!serializationContext.Result.Failed)
			{
				String attValuefullScreen = reader.GetAttribute("fullScreen");
				if (attValuefullScreen != null)
				{
					bool propertyValue;
					// The text must convert to a bool. Anything else is logged as ignored and
					// FullScreen keeps its current value.
					if (SerializationUtilities.TryGetValue<bool>(SerializationUtilities.UnescapeXmlString(attValuefullScreen), out propertyValue))
					{
						instanceOfGraphicDisplay.FullScreen = propertyValue;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "fullScreen", typeof(bool), attValuefullScreen);
					}
				}
			}
			
			// Handle XmlAttribute displayMode for property DisplayMode
			if (!serializationContext.Result.Failed)
			{
				String attValuedisplayMode = reader.GetAttribute("displayMode");
				if (attValuedisplayMode != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(attValuedisplayMode), out propertyValue))
					{
						instanceOfGraphicDisplay.DisplayMode = propertyValue;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "displayMode", typeof(string), attValuedisplayMode);
					}
				}
			}
		}
		
		/// <summary>
		/// Deserializes a ModelElement of the current class or any of its inheritors that are supported by Custom Serializer Selection 
		/// </summary>
		/// <returns>
		/// The deserialized ModelElement or null, if none of the derived classes could be deserialized.
		/// </returns>
		/// <remarks>
		/// Implements DomainClassXmlSerializer.TryCreateInstance
		/// </remarks>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Check for bad input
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
			#endregion

			ModelElement newModelElement = null;


			if ( !serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{	    
				string xmlName  = reader.LocalName;

				// An exact match on this class's own tag creates a GraphicDisplay directly. Any
				// other tag is looked up among the descendant classes.
				if (string.Compare(xmlName, XmlTagName, StringComparison.CurrentCulture) == 0 )
				{
					newModelElement =  this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The descendant table is built once, on the first tag that does not match,
					// from the partition passed at that time. Later calls reuse it.
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
			        DomainClassInfo classInfo;

					// A tag that matches neither this class nor a descendant returns null, which
					// tells the caller this serializer did not handle the element.
					if (derivedClasses.TryGetValue(xmlName, out classInfo) && classInfo != null)
					{
					    GraphicDisplaySerializer  classSerializer = serializationContext.Directory.GetSerializer(classInfo.Id) as GraphicDisplaySerializer;
			
						newModelElement = classSerializer.CreateInstance(serializationContext, reader, partition);

					}
				}
			}
			return newModelElement;
		}

		/// <summary>
		/// Creates an instance of GraphicDisplay or any of its descendant that are supported by Custom Serializer Selection 
		/// </summary>
		/// <returns>
		/// Newly created element.
		/// </returns>
		/// <remarks>
		/// Should only called by GraphicDisplaySerializer.TryCreateInstance in this class or its descendantSerializers
		/// </remarks>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// The element starts with no property assignments. Read then fills in values from the
			// XML attributes.
			return new GraphicDisplay(partition, new PropertyAssignment[0]);

		}
		private Dictionary<string, DomainClassInfo> derivedClasses = null; 

		
		/// <summary>
		/// Constructs a lookup table from all nonabstract subclasses that are supported by Custom Serializer Selection
		/// </summary>
		private void ConstructDerivedClassesLookupTable( SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// The table uses the current-culture comparer, so lookups follow the same rule as the
			// string.Compare call in TryCreateInstance.
			derivedClasses = new  Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo superClassInfo = domainDataDirectory.GetDomainClass(GraphicDisplay.DomainClassId);

			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo>  derivedClassInfos = superClassInfo.AllDescendants;

			if (derivedClassInfos != null)
			{
				foreach(DomainClassInfo descendant in derivedClassInfos)
				{
					Type implementation = descendant.ImplementationClass;
			     
					// Skip abstract classes.
					if (!implementation.IsAbstract)
					{
                    	DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
			         
						// Skip all classes for which no serializer exists
						if (serializer != null)
						{
                        	string xmlName  = serializer.XmlTagName;
			         
							// Skip all classes with no Xml tag name specified.
							if (!string.IsNullOrEmpty(xmlName))
							{
								// Dictionary.Add throws if two descendants report the same XML tag
								// name, so tag names must be unique across the hierarchy.
								derivedClasses.Add(xmlName, descendant);
							}
						}
					}
				}
			}
		}
		#region Serializer support for monikers
		private Dictionary<string, DomainClassInfo> derivedClassMonikers  = null;
		
		/// <summary>
		/// Deserializes a ModelElement of the current class or any of it's inheritors that are supported by Custom Serializer Selection, 
		/// where the current class represents a moniker reference.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		
		/// <param name="reader">The source reader from which the element information is read.</param>
		/// <param name="sourceRolePlayer">The role player.</param>
		/// <param name="relDomainClassId">The role.</param>
		/// <param name="partition">The target partition into which the new element will be added.</param>
		/// <returns>The newly created ModelElement instance.</returns>
		/// <remarks>
		/// Implements DomainClassXmlSerializer.TryCreateMonikerInstance
		/// </remarks>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			#region Check for bad input
			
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
			
			#endregion

			Moniker newMoniker = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
	    	   	string xmlName  = reader.LocalName;

				// A reference is recognised by the moniker tag, not by the element tag. Both tags
				// are matched with the current culture.
				if (string.Compare(xmlName, MonikerTagName, StringComparison.CurrentCulture) == 0 ) 
				{
					// Ok, the current class should be serialized as a moniker,
					newMoniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{				
					// The moniker table is built on first use in the same way as the element
					// table, but it is keyed by MonikerTagName.
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
			        DomainClassInfo classInfo;
					if (derivedClassMonikers.TryGetValue(xmlName, out classInfo) && classInfo != null)
					{
						// Ok, one of the descendant classes should be serialized as a moniker,
					    GraphicDisplaySerializer classSerializer = serializationContext.Directory.GetSerializer(classInfo.Id) as GraphicDisplaySerializer;
						newMoniker = classSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return newMoniker;
		}

		/// <summary>
		/// Creates an instance of GraphicDisplay or any of its descendant that are supported by Custom Serializer Selection when serializing the class as a moniker 
		/// </summary>
		/// <returns>
		/// Newly created ModelElement.
		/// </returns>
		/// <remarks>
		/// Should only called by GraphicDisplaySerializer.TryCreateInstance in this class or its descendantSerializers if deserializing a class as a moniker
		/// </remarks>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// GetAttribute returns null when the "name" attribute is absent. Null and empty text
			// are handled the same way: a MissingMoniker message is logged and no moniker is
			// created.
			string monikerName = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));

			if (string.IsNullOrEmpty(monikerName))
			{
				// The moniker tag missing an attribute.
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName); 
				return null;
			}

			DomainRelationshipXmlSerializer relSerializer= serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;

			// The relationship serializer turns the name into a Moniker for this reference. The
			// target is looked up as a GraphicDisplay in the given store.
			Moniker moniker = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, GraphicDisplay.DomainClassId, monikerName,  partition.Store);
			// The file location, plus the line and column when the reader can supply them, is
			// stored on the moniker so that a later message about this reference can point to the
			// source position.
			moniker.Location = serializationContext.Location;
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (lineInfo != null)
			{
				moniker.Line = lineInfo.LineNumber;
				moniker.Column = lineInfo.LinePosition;
			}

			return moniker;
		}
		
		/// <summary>
		/// Constructs a lookup table from all nonabstract subclasses that are supported by Custom Serializer Selection
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable( SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new  Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

		    DomainClassInfo superClassInfo = domainDataDirectory.GetDomainClass(GraphicDisplay.DomainClassId);

			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo>   derivedClassInfos = superClassInfo.AllDescendants;

			if (derivedClassInfos != null)
			{
				foreach(DomainClassInfo descendant in derivedClassInfos)
				{
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
			         
					// Skip all classes for which no serializer exists
					if (serializer != null)
					{
                       	string xmlName  = serializer.MonikerTagName;
			        	         
						// Skip all classes with no Xml tag name specified.
						if (!string.IsNullOrEmpty(xmlName))
						{
							derivedClassMonikers.Add(xmlName, descendant);
						}
					}
				}
			}
		}
		#endregion		
		#region Serializer support for the element, if the instance is serialized as a moniker.
		/// <summary>
		/// Serializes the inbound GraphicDisplay element as a moniker, recording its moniker value in the output XML stream using
		/// the specified XmlWriter.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element being serialized.</param>
		/// <param name="writer">The sink in which the serialized output will be written.</param>
		/// <param name="sourceRolePlayer">The role player.</param>
		/// <param name="relSerializer">The serializer for the current class' role</param>
		/// <remarks>
		/// Implements DomainClassXmlSerializer.WriteMoniker
		/// </remarks>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer,  ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			#region Check for bad input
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
			#endregion
			
			// The relationship serializer produces the reference text, so its form, qualified or
			// not, depends on that relationship. It is written under the same "name" attribute
			// that CreateMonikerInstance reads back.
			string moniker = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);

			// write out the start tag
			writer.WriteStartElement(this.MonikerTagName);

			// write out the moniker name
			writer.WriteAttributeString(MonikerAttributeName, moniker);

    		// write out the end tag
			writer.WriteEndElement();
		}
		#endregion

		#region Serializer support for the element. Writes the element out in XML format.
		/// <summary>
		/// Serializes the inbound GraphicDisplay element, recording its property values in the output XML stream using
		/// the specified XmlWriter.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element being serialized.</param>
		/// <param name="writer">The sink in which the serialized output will be written.</param>
		/// <param name="rootElementSettings">Serialization settings for root model element.</param>
		/// <remarks>
		/// Implements DomainClassXmlSerializer.Write
		/// </remarks>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			#region Check for bad input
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
			#endregion

			// Write out the DomainXmlSerialization namespace if writing root element.
            if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
            {
			    // The target namespace is written only when root settings supply one. Nested
			    // elements are written without a namespace.
			    writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
            }
            else 
            {
                writer.WriteStartElement(XmlTagName);
            }
            if(rootElementSettings != null && rootElementSettings.Version != null)
            {
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
            }

			WritePropertiesAsAttributes(serializationContext, element, writer);
       
			// Child elements are skipped once attribute writing has failed. The end tag below is
			// still written, so the writer's element nesting stays balanced.
			if (!serializationContext.Result.Failed)
			{
			    WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Writes properties as XmlAttributes to the inbound ModelElement element currently positioned on the the current XmlWriter.
		/// </summary>
		/// <remarks>
		/// Implements DomainClassXmlSerializer.WritePropertiesAsAttributes
		/// </remarks>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes (serializationContext, element, writer);
			GraphicDisplay instanceOfGraphicDisplay = element as GraphicDisplay; 
			#region Handle XmlAttribute imageBytes for property ImageBytes.
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfGraphicDisplay.ImageBytes;

				// Null or empty image data writes no attribute. On reading, the absent attribute
				// leaves ImageBytes at its default, so an empty value does not round-trip as an
				// explicit empty string.
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("imageBytes", propertyValue);
				}
			}
			#endregion
			
			#region Handle XmlAttribute fullScreen for property FullScreen.
			if (!serializationContext.Result.Failed)
			{
				bool propertyValue = instanceOfGraphicDisplay.FullScreen;
				// FullScreen is always written, including false, so the stored file states the
				// flag explicitly.
				string serializedPropertyValue = SerializationUtilities.GetString<bool>(serializationContext,  propertyValue);

				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("fullScreen", serializedPropertyValue);
				}
			}
			#endregion
			
			#region Handle XmlAttribute displayMode for property DisplayMode.
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfGraphicDisplay.DisplayMode;

				// DisplayMode follows the same rule as ImageBytes: null or empty is omitted from
				// the output.
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("displayMode", propertyValue);
				}
			}
			#endregion
		}
		#endregion
		
		#region Support for calculating the moniker value when this serializer's instances are serialized as monikers from another custom model element serializer.

		/// <summary>
		/// Calculates the qualified name of the instance of the GraphicDisplay.
		/// </summary>
		/// <param name="directory">The serializer directory.</param>
		/// <param name="element">The element the needs to be serialized as a moniker and therefore needs to calculate a moniker at the request of another element serializer.</param>
		/// <returns>The calculated moniker.</returns>
		/// <remarks><para>The return value can contain more than one qualifier, each more than one level down the model hierarchy, if needed by the custom model element serializer. The return value is a composite string, where each of the qualifiers are separated by a '/'.</para>
		///<para>A fully qualified moniker, when returned, is separated by a '/' at the begining - for example, <b>/SuperParent/Parent/GraphicDisplay</b>. 
		///Partially qualified monikers should not contain a '/' as the first character of the string.</para>
		///<para>The directory that is passed in is the same directory that is used by the <see cref="T:Microsoft.VisualStudio.Modeling.ModelTreeNavigator" /> service.</para>
		/// 
		/// This method should be overridden to calculate the name of the element - if that element class also supports Moniker namescoping. 
		///  
		/// </remarks>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check for bad input
			if (directory == null)
			{
				throw new ArgumentNullException("directory");	 
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");	 
			}
			#endregion
			GraphicDisplay instance = element as GraphicDisplay;

			// The element's Name is the last segment of the qualified name.
			string qualifierFromCurrentInstance =  instance.Name;


			string qualifierFromParents = null; 

			ModelElement parent;
			
			// The owning form is the only parent used for scoping. Elements with the same name
			// under different forms get different qualified names.
			parent = instance.UIProcessForm;
			
			if (parent != null)
			{
				
				DomainClassXmlSerializer serializer = directory.GetSerializer(parent.GetDomainClass().Id);
				qualifierFromParents = serializer.CalculateQualifiedName(directory, parent);
			}


			// With no form, or a form that yields an empty qualifier, the result is "/Name"; for
			// example, "/Pic1".
			if (string.IsNullOrEmpty(qualifierFromParents))
			{
				return string.Format(CultureInfo.CurrentCulture, @"/{0}", qualifierFromCurrentInstance);
			}
			else
			{
				// A parent qualifier that is not fully qualified gets a leading '/'; for example,
				// "Form1" and "Pic1" give "/Form1/Pic1". A fully qualified parent is used as it
				// is, so "/Flow/Form1" gives "/Flow/Form1/Pic1".
				if (!SimpleMonikerResolver.IsFullyQualified(qualifierFromParents))
				{
					return string.Format(CultureInfo.CurrentCulture, @"/{0}/{1}", qualifierFromParents, qualifierFromCurrentInstance);
				}
				else
				{
					return string.Format(CultureInfo.CurrentCulture, @"{0}/{1}", qualifierFromParents, qualifierFromCurrentInstance);
				}
			}

		}

		/// <summary>
		/// Returns the partial moniker qualifier value for this serializer class' instances. 
		/// </summary>
		/// <param name="directory">The serializer directory.</param>
		/// <param name="element">The element that needs to be serialized as a moniker, a className.monikerAttribute pair will be requested by the relationships serializer to represent this element.</param>
		/// <returns>The qualifier, which is an empty string if no namscoping is supported or the first partial name of the qualifier, if namescoping is supported.</returns>
		/// <remarks>
		/// Should be overridden to return the partial class name if this domain class supports moniker name scoping, for example, if there are two instances with the same name at the same level in the model.xml file.
		/// </remarks>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check for bad input
			if (directory == null)
			{
				throw new ArgumentNullException("directory");	 
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");	 
			}
			#endregion
			GraphicDisplay instance = element as GraphicDisplay;

			ModelElement parent;
			
			// The qualifier comes entirely from the owning form's serializer. This class adds
			// nothing of its own.
			parent = instance.UIProcessForm;
			
			if (parent != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(parent.GetDomainClass().Id);
				return serializer.GetMonikerQualifier(directory, parent); 
			}
			// Without an owning form there is no scope, and the qualifier is empty.
			return string.Empty;
		}
		#endregion
    }
}
#pragma warning restore 436
