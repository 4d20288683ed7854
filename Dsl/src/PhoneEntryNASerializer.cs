namespace SelvoFen.UIProcessDesigner
{
	#region Imports

	using System;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Diagnostics;
	using System.Globalization;
	using System.Xml;

	using Microsoft.VisualStudio.Modeling;
	#endregion
	/// <summary>
	/// PhoneEntryNASerializer serializes instances of PhoneEntryNA
	/// </summary>
	[GeneratedCode("DslModeling", "7.0.0.0")]
	public class PhoneEntryNASerializer : PhoneEntrySerializer
	{
		#region Constructor

		/// <summary>
		/// PhoneEntryNASerializer Constructor
		/// </summary>
		public PhoneEntryNASerializer()
			: base()
		{
		}
		#endregion
		#region Public Override Properties
		/// <summary>
		/// Returns the XML tag name for elements of class PhoneEntryNA
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "phoneEntryNA";
			}
		}

		/// <summary>
		/// Returns the XML tag name for Monikers to elements of type PhoneEntryNA
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "phoneEntryNAMoniker";
			}
		}

		/// <summary>
		/// Returns the XML tag name for the Name attribute that specifies a moniker
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return "name";
			}
		}
		#endregion
		#region DomainClass Read methods for this class and its base classes

		/// <summary>
		/// Reads the XML representation for this element and its children
		/// Method is "virtual" so derived classes can extend the behavior.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="element">Model element to deserialize into</param>
		/// <param name="reader">XML Reader positioned on the beginning of the XML tag corresponding to element</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Check Inputs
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

			ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				SerializationUtilities.SkipToFirstChild(reader);
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					base.ReadElements(serializationContext, element, reader);
					// At the lowest level, if we have XML here that hasn't been processed, it's either invalid XML or the handlers
					// returned without skipping over the element.  Log a warning and skip over the element
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Sets a properties of model element, represented by passed in model element inst, based on XML Attributes found using reader
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="element">ModelElement of DomainClass PhoneEntryNA to be deserialized</param>
		/// <param name="reader">XML Reader</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			PhoneEntryNA modelElement = element as PhoneEntryNA;
			if (!serializationContext.Result.Failed)
			{
				string notApplicableStr = reader.GetAttribute("notApplicable");
				if (notApplicableStr != null)
				{
					bool notApplicableVal;
					if (SerializationUtilities.TryGetValue<bool>(SerializationUtilities.UnescapeXmlString(notApplicableStr), out notApplicableVal))
					{
						modelElement.NotApplicable = notApplicableVal;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "notApplicable", typeof(bool), notApplicableStr);
					}
				}
			}
		}
		#endregion
		#region Monikerization Support for this DomainClass and its DomainClass descendents

		private Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// Checks to see if the XmlTag is associated with this class or any of its subclasses
		/// Method is "virtual" so derived classes can extend the behavior.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XML Reader</param>
		/// <param name="partition">Partition to store element into</param>
		/// <returns></returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Check Inputs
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

			ModelElement createdElement = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				string elementXMLName = reader.LocalName;
				if (String.Compare(elementXMLName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					createdElement = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// We must consider the possibility that only a derived element type is registered
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo domainClass = null;
					if (derivedClasses.TryGetValue(elementXMLName, out domainClass) && (domainClass != null))
					{
						PhoneEntryNASerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as PhoneEntryNASerializer;
						createdElement = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return createdElement;
		}

		/// <summary>
		/// Factory method that creates an instance of an element based on the XML
		/// Method is "virtual" so derived classes can extend the behavior.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XML reader</param>
		/// <param name="partition">Partition to store element into</param>
		/// <returns>Created ModelElement</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return new PhoneEntryNA(partition, new PropertyAssignment[0]);
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseDomainClass = domainDataDirectory.GetDomainClass(PhoneEntryNA.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDescendants = baseDomainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo currentDomainClass in allDescendants)
				{
					Type implClass = currentDomainClass.ImplementationClass;
					if (implClass.IsAbstract)
					{
						continue;
					}
					DomainClassXmlSerializer currentDomainClassSerializer = serializationContext.Directory.GetSerializer(currentDomainClass.Id);
					if (currentDomainClassSerializer != null)
					{
						string xmlTagName = currentDomainClassSerializer.XmlTagName;
						if (!String.IsNullOrEmpty(xmlTagName))
						{
							// Note that some the registered XmlTagName for these descendants may be
							// the same as in the XmlTagName of the base class.
							derivedClasses.Add(xmlTagName, currentDomainClass);
						}
					}
				}
			}
		}
		#endregion
		#region Monikerization Support for Reference Relationships that this DomainClass points to using some Reference type

		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Tries to create a moniker to any element that matches the XmlReader.
		/// Method is "virtual" so derived classes can extend the behavior.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XML Reader</param>
		/// <param name="sourceRolePlayer">Model element containing properties</param>
		/// <param name="relDomainClassId">DomainClass for this DomainPath</param>
		/// <param name="partition">Partition to store element into</param>
		/// <returns>Created Moniker</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			#region Check Inputs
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

			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				string monikerXMLName = reader.LocalName;
				if (String.Compare(monikerXMLName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// We must consider the possibility that only a derived element type is registered
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo domainClass = null;
					if (derivedClassMonikers.TryGetValue(monikerXMLName, out domainClass) && (domainClass != null))
					{
						PhoneEntryNASerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as PhoneEntryNASerializer;
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return moniker;
		}

		/// <summary>
		/// Creates a Moniker with the specified moniker string, which should be parseable for Class and Name.
		/// Method is "virtual" so derived classes can extend the behavior.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XML Reader</param>
		/// <param name="sourceRolePlayer">Model element containing properties</param>
		/// <param name="relDomainClassId">DomainClass for this DomainPath</param>
		/// <param name="partition">Partition to store element into</param>
		/// <returns>Created Moniker</returns>
		/// <remarks>Could return null to indicate that the moniker could not be created</remarks>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string unescapedMonikerString = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			if (String.IsNullOrEmpty(unescapedMonikerString))
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}

			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			Moniker moniker = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, PhoneEntryNA.DomainClassId, unescapedMonikerString, partition.Store);
			moniker.Location = serializationContext.Location;
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (lineInfo != null)
			{
				moniker.Line = lineInfo.LineNumber;
				moniker.Column = lineInfo.LinePosition;
			}
			return moniker;
		}

		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseDomainClass = domainDataDirectory.GetDomainClass(PhoneEntryNA.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDescendants = baseDomainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo currentDomainClass in allDescendants)
				{
					DomainClassXmlSerializer currentDomainClassSerializer = serializationContext.Directory.GetSerializer(currentDomainClass.Id);
					if (currentDomainClassSerializer != null)
					{
						string monikerTagName = currentDomainClassSerializer.MonikerTagName;
						if (!String.IsNullOrEmpty(monikerTagName))
						{
							// Note that some the registered MonikerTagName for these descendants may be
							// the same as in the MonikerTagName of the base class.
							derivedClassMonikers.Add(monikerTagName, currentDomainClass);
						}
					}
				}
			}
		}
		#endregion
		#region DomainClass Write methods for this class and its base classes

		/// <summary>
		/// Write a moniker element
		/// Method is "virtual" so derived classes can extend the behavior.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="element">ModelElement</param>
		/// <param name="writer">XML Writer</param>
		/// <param name="sourceRolePlayer">ModelElement holding unresolved reference</param>
		/// <param name="relSerializer">Serializer for the Reference Relationship</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			#region Check Inputs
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
			string monikerString = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, monikerString);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write the XML representation for this element and its children
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="element">ModelElement</param>
		/// <param name="writer">XML Writer</param>
		/// <param name="rootElementSettings">RootElementSettings</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			#region Check Inputs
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
			if ((rootElementSettings != null) && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			if ((rootElementSettings != null) && (rootElementSettings.Version != null))
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			WritePropertiesAsAttributes(serializationContext, element, writer);

			if (!serializationContext.Result.Failed)
			{
				base.WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();
		}

		/// <summary>
		/// Write the non-ElementGroup properties of this element as attributes
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="element">Model element to write</param>
		/// <param name="writer">XML writer</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			PhoneEntryNA modelElement = element as PhoneEntryNA;
			if (!serializationContext.Result.Failed)
			{
				bool notApplicableVal = modelElement.NotApplicable;
				string serializedNotApplicableVal = SerializationUtilities.GetString(serializationContext, notApplicableVal);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("notApplicable",
						serializedNotApplicableVal);
				}
			}
		}
		#endregion

		#region Public Override Methods

		/// <summary>
		/// Calculates a unique string to use as a name in a moniker
		/// </summary>
		/// <param name="directory">The Deserialization Directory</param>
		/// <param name="element">ModelElement for which to calculate Moniker name</param>
		/// <returns>Unique string for use as name in a moniker</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check Inputs
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			#endregion
			PhoneEntryNA modelElement = element as PhoneEntryNA;
			string elementName = modelElement.Name;
			string monikerQualifier = null;
			
			ModelElement embeddedIn = modelElement.UIProcessForm;
			if (null != embeddedIn)
			{
				DomainClassXmlSerializer embeddingXmlSerializer = directory.GetSerializer(embeddedIn.GetDomainClass().Id);
				monikerQualifier = embeddingXmlSerializer.CalculateQualifiedName(directory, embeddedIn);
			}
			if (String.IsNullOrEmpty(monikerQualifier))
			{
				return String.Format(CultureInfo.CurrentCulture, "/{0}", elementName);
			}
			
			if(SimpleMonikerResolver.IsFullyQualified(monikerQualifier))
			{
				return String.Format(CultureInfo.CurrentCulture, "{0}/{1}", monikerQualifier, elementName);
			}
			
			return String.Format(CultureInfo.CurrentCulture, "/{0}/{1}", monikerQualifier, elementName);
		}
		
		/// <summary>
		/// Calculates a unique string to use as a name qualifier in a moniker
		/// </summary>
		/// <param name="directory">The Deserialization Directory</param>
		/// <param name="element">ModelElement for which to calculate Moniker name qualifier</param>
		/// <returns>Unique string for use as a name qualifier in a moniker</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check Inputs
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			#endregion
			PhoneEntryNA modelElement = element as PhoneEntryNA;
			ModelElement embeddedIn = modelElement.UIProcessForm;
			if (null != embeddedIn)
			{
				DomainClassXmlSerializer embeddingXmlSerializer = directory.GetSerializer(embeddedIn.GetDomainClass().Id);
				return embeddingXmlSerializer.GetMonikerQualifier(directory, embeddedIn);
			}
			return string.Empty;
		}
		#endregion
	}
}
