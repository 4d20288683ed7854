using System;
using System.IO;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Validation;
using Microsoft.VisualStudio.Modeling.Shell;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.TextTemplating;



namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// The XML serializer for DataFieldShape.
	/// </summary>
	public partial class DataFieldShapeSerializer : NodeShapeSerializer
	{
		#region Member Variables
		/// <summary>
		/// Lookup table mapping tag name to class info
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		
		/// <summary>
		/// Lookup table mapping tag name to class info for monikers
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion

		#region Constructors
		/// <summary>
		/// DataFieldShape serializer default constructor
		/// </summary>
		public DataFieldShapeSerializer()
			: base() 
		{
		}
		#endregion
		#region Properties

		/// <summary>
		/// Gets the Xml tag name for DataFieldShape element.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "dataFieldShape";
			}
		}
		
		/// <summary>
		/// Gets the Xml tag name for DataFieldShape element as a moniker.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "dataFieldShapeMoniker";
			}
		}
		
		/// <summary>
		/// Gets the Xml attribute name for moniker.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return "Id";
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Reads element content of the element.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">Element instance that is having its properties read in.</param>
		/// <param name="reader">The reader to read data from.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Parameter Validation
			// All arguments are checked before anything is read, so a null argument never leaves
			// the reader partly advanced.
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

			// Read in the properties of this class when stored as attributes of the current element
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Are there elements to read?
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// Position at the first child
				SerializationUtilities.SkipToFirstChild(reader);

				// While there are no errors and we haven't reached EOF and the node being read is an element
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					// Read the current element - both properties persisted as Xml Elements and embedded child elements 
					// are read as Xml Elements.
					ReadElements(serializationContext, element, reader);

					// Report any unrecognized element and skip past it.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						// An element that ReadElements did not consume is reported and skipped
						// rather than failing the load, so unknown content is tolerated.
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						// Skipping moves past the whole unknown subtree, which keeps the loop
						// positioned on the next sibling.
						SerializationUtilities.Skip(reader);
					}
				}
			}

			// Position to the reader past the DataFieldShape end tag.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Try to create an instance of a new element and return it. Do not set any properties from
		/// the xml stream, do not add to a partition.
		/// This function must do as little work as possible because it may be called more than once
		/// with different reader objects to figure out what type of serializer to dispatch the call to.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The reader to read data from.r</param>
		/// <param name="partition">Model partition of the Model being loaded.</param>
		/// <returns>Created ModelElement</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Parameter Validation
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

			ModelElement newElement = null;

			// Check:
			// 1. There are no errors
			// 2. We haven't reached the end of the stream
			// 3. The node being read is an element
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Read in the node name to check if it represents the current 
				// element being parsed with this serializer or a derived element. 
				string xmlTag = reader.LocalName;

				// Tag matching uses the current culture, so the derived-class tables below use the
				// same comparer to stay consistent with it.
				if (String.Compare(xmlTag, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					// Create the instance of DataFieldShape
					newElement = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Get the derived classes array
					if (derivedClasses == null)
					{
						// The table is built lazily on the first tag that is not this class's own
						// and then kept for the serializer's lifetime, so it reflects the
						// descendants known at that moment.
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					// Look if the xml tag represents one of the derived classes.
					DomainClassInfo derivedClass = null;
					// A tag that matches neither this class nor a registered descendant leaves
					// newElement null, which tells the caller that another serializer should
					// handle the element.
					if (derivedClasses.TryGetValue(xmlTag, out derivedClass) && derivedClass != null)
					{
						DataFieldShapeSerializer derivedSerializer =
						serializationContext.Directory.GetSerializer(derivedClass.Id) as DataFieldShapeSerializer;
						// The cast assumes every concrete descendant's serializer derives from
						// DataFieldShapeSerializer, because CreateInstance is protected and can
						// only be called through this type.
						newElement = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newElement;
		}

		/// <summary>
		/// Create an instance of a new element and return it. Do not set any properties from
		/// the xml stream, do not add to a partition.
		/// This function must do as little work as possible because it may be called more than once
		/// with different reader objects to figure out what type of serializer to dispatch the call to.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The reader to read data from.r</param>
		/// <param name="partition">Model partition of the Model being loaded.</param>
		/// <returns>Created ModelElement</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// A missing or empty Id is not an error that stops loading: a fresh Guid is generated
			// and a MissingId message is reported, so the shape still loads but its identity
			// changes on every load of that file.
			string idAttribute = reader.GetAttribute("Id");
			Guid id;
			try
			{
				if (string.IsNullOrEmpty(idAttribute))
				{
					id = Guid.NewGuid();
					UIProcessDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// A malformed Id throws here and is caught below, where it is reported as an
					// invalid property value and null is returned instead of a shape.
					id = new Guid(idAttribute);
				}

				// Generate a new DataFieldShape instance and return it.
				return new DataFieldShape(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, id));
			}
			catch (ArgumentNullException)
			{
				// The Id attribute is checked before it is passed to new Guid(), so under normal
				// circumstances this exception should never be thrown.
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idAttribute);
			}
			catch (FormatException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idAttribute);
			}
			catch (OverflowException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idAttribute);
			}

			// Reached only after one of the catch blocks has reported the bad Id; callers must
			// treat null as "no element created".
			return null;
		}

		/// <summary>
		/// Generates lookup table for Xml tag to classinfo mapping
		/// </summary>
		void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Use a culture-sensitive comparer
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// Get the allDescendants collection for current class
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(DataFieldShape.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedClassesCollection = domainClassInfo.AllDescendants;

			// Iterate through all descendant classes and store the information.
			if (derivedClassesCollection != null)
			{
				foreach (DomainClassInfo derivedClass in derivedClassesCollection)
				{
					// Abstract descendants are skipped because no element of their type can be
					// created from a tag.
					if (!derivedClass.ImplementationClass.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (serializer != null)
						{
							string xmlTag = serializer.XmlTagName;
							if (!String.IsNullOrEmpty(xmlTag))
							{
								// Add throws on a duplicate key, so two descendants whose
								// serializers report the same tag name stop the table from being
								// built.
								derivedClasses.Add(xmlTag, derivedClass);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Try to create an instance of a new moniker and return it. Do not set any properties from
		/// the xml stream, do not add to a partition.
		/// This function must do as little work as possible because it may be called more than once
		/// with different reader objects to figure out what type of serializer to dispatch the call to.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The reader to read data from.</param>
		/// <param name="sourceRolePlayer">Source RolePlayer modelElement.</param>
		/// <param name="relDomainClassId">Guid of the relationship DomainClass as a qualifier to the moniker.</param>
		/// <param name="partition">Model partition of the Model being loaded.</param>
		/// <returns>Created Moniker</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			#region Parameter Validation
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

			// Check:
			// 1. There are no errors
			// 2. We haven't reached the end of the stream
			// 3. The node being read is an element
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Read in the node name to check if it represents the current 
				// element being parsed with this serializer or a derived element. 
				string xmlTag = reader.LocalName;

				// Moniker tags are matched separately from element tags because a reference uses
				// MonikerTagName, not XmlTagName.
				if (String.Compare(xmlTag, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					// Create the moniker instance of this element ( DataFieldShape )
					newMoniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Get the derived class monikers array.
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					// Look if the xml tag represents one of the derived classes.
					DomainClassInfo derivedClass = null;
					// An unknown moniker tag returns null so the caller can try other serializers.
					if (derivedClassMonikers.TryGetValue(xmlTag, out derivedClass) && derivedClass != null)
					{
						DataFieldShapeSerializer derivedSerializer =
						serializationContext.Directory.GetSerializer(derivedClass.Id) as DataFieldShapeSerializer;

						// Call the serializer of the derived class to create the derived moniker.
						newMoniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return newMoniker;
		}

		/// <summary>
		/// Create an instance of a new moniker and return it. Do not set any properties from
		/// the xml stream, do not add to a partition.
		/// This function must do as little work as possible because it may be called more than once
		/// with different reader objects to figure out what type of serializer to dispatch the call to.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The reader to read data from.</param>
		/// <param name="sourceRolePlayer">Source RolePlayer modelElement.</param>
		/// <param name="relDomainClassId">Guid of the relationship DomainClass as a qualifier to the moniker.</param>
		/// <param name="partition">Model partition of the Model being loaded.</param>
		/// <returns>Created Moniker</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// The moniker value is unescaped before parsing, so it must be escaped the same way
			// when written for a round trip to give back the same Guid.
			string xmlId = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));

			// An absent or empty moniker Id cannot be replaced by a new Guid the way an element Id
			// can, because a reference must point at an existing shape; it is reported and null is
			// returned.
			if (String.IsNullOrEmpty(xmlId))
			{
				#region Invalid moniker attribute value
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
				#endregion
			}

			#region Create the moniker instance.
			// parse the Id given in tag and reformat it to ensure validity and to remove any styling variations.
			try
			{
				// Parsing and reformatting to the "D" form (for example
				// "{0F8FAD5B-D9CB-469F-A165-70867728950E}" becomes
				// "0f8fad5b-d9cb-469f-a165-70867728950e") makes differently styled spellings of
				// one Guid produce the same moniker key.
				Guid convertedId = new Guid(xmlId);
				xmlId = convertedId.ToString("D", CultureInfo.CurrentCulture);

				// The key combines the normalized Id, the relationship class and the
				// DataFieldShape class, so the same Id used under two relationships gives two
				// distinct keys.
				MonikerKey key = new MonikerKey(xmlId, relDomainClassId, DataFieldShape.DomainClassId, partition.Store);

				// set up location of file.
				Moniker moniker = new Moniker(key, partition.Store);
				moniker.Location = serializationContext.Location;

				// Line and column are recorded only when the reader tracks positions, so later
				// reports about an unresolved moniker can point into the file.
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if (lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}

				return moniker;
			}
			catch (FormatException)
			{
				// xmlId still holds the unescaped text from the file here, because the
				// reassignment above runs only after a successful parse.
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), xmlId);
				return null;
			}
			catch (OverflowException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), xmlId);
				return null;
			}
			#endregion
		}

		/// <summary>
		/// Generates lookup table for Xml tag to classinfo mapping for monikers.
		/// </summary>
		void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// Get the AllDescendants collection for current class
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(DataFieldShape.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedClassesCollection = domainClassInfo.AllDescendants;

			// Iterate through all descendant classes and store the information about moniker tag.
			if (derivedClassesCollection != null)
			{
				foreach (DomainClassInfo derivedClass in derivedClassesCollection)
				{
					// Unlike the element table, abstract descendants are kept here, since a
					// reference may name a shape by an abstract type's moniker tag.
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null)
					{
						string xmlTag = serializer.MonikerTagName;
						if (!String.IsNullOrEmpty(xmlTag))
						{
							// Duplicate moniker tag names among descendants make Add throw, as in
							// the element table.
							derivedClassMonikers.Add(xmlTag, derivedClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes a moniker element instance.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">Element instance that is to be written as a moniker.</param>
		/// <param name="writer">The writer to write data to.</param>
		/// <param name="sourceRolePlayer">Source RolePlayer modelElement.</param>
		/// <param name="relSerializer">The relationship's serializer that is requesting this moniker serializer element.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			#region Parameter Validation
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

			// get the qualified name for the DataFieldShape instance.
			string qualifiedName = CalculateQualifiedName(serializationContext.Directory, element);

			// open up moniker tag
			writer.WriteStartElement(MonikerTagName);

			// write out moniker attribute
			writer.WriteAttributeString(MonikerAttributeName, qualifiedName);

			// close up moniker tag
			writer.WriteEndElement();
		}
		/// <summary>
		/// Writes a DataFieldShape element.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">Element instance that is to be written.</param>
		/// <param name="writer">The writer to write data to.</param>
		/// <param name="rootElementSettings">If element is being written as a root element, this object describes the
		///     additional XML schema that might have to be inserted in the stream.  If null, element is being serialized
		///     part of it's parent element schema.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			#region Parameter validation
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

			// Start of the element.
			// Write the default namespace if one has not already been defined.
			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}

			// Write dslVersion as the first attribute on the root element.
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			#region Write Guid Id as attribute
			// The Id is always written in the "D" form, the same form CreateMonikerInstance
			// normalizes to, so monikers written by WriteMoniker match element Ids on reload.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			#endregion

			// Write the properties that should be persisted as the attributes of the element.
			WritePropertiesAsAttributes(serializationContext, element, writer);

			// Write the elements that should be persisted as the child xml elements
			if (!serializationContext.Result.Failed)
			{
				// Child elements are skipped once writing attributes has failed, but the end tag
				// below is still written so the XML stays well formed.
				WriteElements(serializationContext, element, writer);
			}
			
			// Write the end tag of the element.
			writer.WriteEndElement();
		}

		/// <summary>
		/// Called to calculate the value of the "Id" attribute that this object should be written out with.
		/// </summary>
		/// <param name="directory">Directory with all of the serializers that can be called to perform the serialization.</param>
		/// <param name="element">ModelElement instance.</param>
		/// <returns>Value to be stored for serialization.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Parameter Validation
			// Validate the parameters.
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			#endregion
			// The element must be a DataFieldShape; any other type makes instance null and the
			// next line throw.
			DataFieldShape instance = element as DataFieldShape;
			return instance.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		/// <summary>
		/// Return the qualifier to the moniker value for a ModelElement instance
		/// </summary>
		/// <param name="directory">Serializer directory.</param>
		/// <param name="element">Element instance.</param>
		/// <returns>Qualifier to moniker</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Parameter Validation
			// Validate the parameters.
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}

			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			#endregion

			// The moniker for this class has no context and hence no qualifier.        
			return string.Empty;
		}
		#endregion
	}
}
