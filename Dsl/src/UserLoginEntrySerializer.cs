using System;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Runtime.Versioning;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Validation;
using Microsoft.VisualStudio.TextTemplating;
using Microsoft.Win32;

namespace SelvoFen.UIProcessDesigner
{
	#region UIProcessDesignerSerializer

	/// <summary>
	/// Serializer for class <see cref="UserLoginEntry"/>
	/// </summary>
	public class UserLoginEntrySerializer : FormResourceSerializer
	{
		#region Constructor, State
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Constructor.
		/// </summary>

		public UserLoginEntrySerializer()
		{
			
		}
		#endregion
		#region Following methods expose resources provided in SerializationDescriptor
		/// <summary>
		/// XML tag for this element
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "userLoginEntry";
			}
		}
		/// <summary>
		/// XML tag for the moniker element
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "userLoginEntryMoniker";
			}
		}
		/// <summary>
		/// XML attribute for the moniker value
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
		#region DoRead Methods
		/// <summary>
		///  Read the ModelElement from the reader.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to read into.</param>
		/// <param name="reader">The XmlReader to read status and data from.</param>
		/// <exception cref="System.ArgumentNullException">Thrown if <paramref name="serializationContext"/>,<paramref name="element"/>, or <paramref name="reader"/> is <see langword="null"/>.</exception>
						public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			if (element == null) throw new ArgumentNullException("element");
			if (reader == null) throw new ArgumentNullException("reader");

			ReadPropertiesFromAttributes(serializationContext, element, reader);

			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						base.ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			SerializationUtilities.Skip(reader);
		}

		#region ReadPropertiesFromAttributes
		/// <summary>
		/// Reads properties which are attribute in xml
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">ModelElement to read into</param>
		/// <param name="reader">The xmlreader to read from.</param>
					protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			UserLoginEntry instanceOfUserLoginEntry = (element as UserLoginEntry);



						if (!serializationContext.Result.Failed)
			{
				string attribUserName = reader.GetAttribute("userName");
				if (attribUserName != null)
				{
					string val;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(attribUserName), out val))
					{
						instanceOfUserLoginEntry.UserName = val;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "userName", typeof(string), attribUserName);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribPassword = reader.GetAttribute("password");
				if (attribPassword != null)
				{
					string val;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(attribPassword), out val))
					{
						instanceOfUserLoginEntry.Password = val;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "password", typeof(string), attribPassword);
					}
				}
			}

		}
		#endregion
		#endregion
		#region TryCreateInstance
		/// <summary>
		/// Called when creating from a rootelement tag. The reader should be positioned on the opening
		/// tag of the root element.
		/// </summary>
		/// <param name="partition">The partition to create this instance in</param>
		/// <param name="serializationContext">The context object to use.</param>
		/// <param name="reader">The xmlreader to read from.</param>
		/// <returns>The newly created instance if this is the right type to handle the tag.
		/// the base method will return null.</returns>
		/// <exception cref="System.ArgumentNullException">Thrown if <paramref name="serializationContext"/>,<paramref name="reader"/>, or <paramref name="partition"/> is <see langword="null"/>.</exception>
						public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			if (reader == null) throw new ArgumentNullException("reader");
			if (partition == null) throw new ArgumentNullException("partition");

			ModelElement createdInstance = null;

			if (!serializationContext.Result.Failed &&
				!reader.EOF &&
				reader.NodeType == XmlNodeType.Element)
			{
				// Note: we have to check the Xml tag name, rather than just
				// creating an instance, so we can support derivation.
				string elementName = reader.LocalName;
				if (string.Compare(elementName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					createdInstance = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// try a derived class...
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo derivedDomainClass = null;
					if ( derivedClasses.TryGetValue( elementName, out derivedDomainClass ) && derivedDomainClass != null )
					{
						UserLoginEntrySerializer serializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id) as UserLoginEntrySerializer;
						createdInstance = serializer.CreateInstance( serializationContext, reader, partition );
					}
				}
			}
			return createdInstance;
		}

		/// <summary>
		/// Create a new instance of <see cref="UserLoginEntry"/>
		/// </summary>
		/// <param name="partition">The partition to create this instance in</param>
		/// <param name="serializationContext">The context object to use.</param>
		/// <param name="reader">The xmlreader to read from.</param>
		/// <returns>the newly created instance.</returns>
						protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return new UserLoginEntry( partition, new PropertyAssignment[ 0 ] );
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// create the lookup table
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(UserLoginEntry.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDerived = domainClass.AllDescendants;
			if (allDerived != null)
			{
				foreach (DomainClassInfo dci in allDerived)
				{
					Type t = dci.ImplementationClass;
					if (!t.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(dci.Id);
						if (serializer != null)
						{
							string xmlTag = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTag))
							{
								derivedClasses.Add(xmlTag, dci);
							}
						}
					}
				}
			}
		}
		#endregion
		#region Moniker methods
		/// <summary>
		/// Try to create a moniker. The reader should be positioned on the xml element
		/// describing the moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization Context to use</param>
		/// <param name="reader">Reader to use</param>
		/// <param name="sourceRolePlayer">Source RolePlayer for the moniker</param>
		/// <param name="relDomainClassId">DomainClassId for the source role of the relationship containing monikers.</param>
		/// <param name="partition">The partition to use.</param>
		/// <returns>Null if this is not the serializer for the tag.</returns>
		/// <exception cref="System.ArgumentNullException">Thrown if <paramref name="serializationContext"/>,<paramref name="reader"/>, <paramref name="sourceRolePlayer"/>, or <paramref name="partition"/> is <see langword="null"/>.</exception>
						public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			if (reader == null) throw new ArgumentNullException("reader");
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			if (partition == null) throw new ArgumentNullException("partition");
			Moniker createdMoniker = null;

			if (!serializationContext.Result.Failed &&
				!reader.EOF &&
				reader.NodeType == XmlNodeType.Element)
			{
				// Note: we have to check the Xml tag name, rather than just
				// creating an instance, so we can support derivation.
				string elementName = reader.LocalName;
				if (string.Compare(elementName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					createdMoniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// try a derived class...
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo derivedDomainClass = null;
					if ( derivedClassMonikers.TryGetValue( elementName, out derivedDomainClass ) && derivedDomainClass != null )
					{
						UserLoginEntrySerializer serializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id) as UserLoginEntrySerializer;
						createdMoniker = serializer.CreateMonikerInstance( serializationContext, reader, sourceRolePlayer, relDomainClassId, partition );
					}
				}
			}
			return createdMoniker;

		}
		/// <summary>
		/// method to create a moniker instance from the specific tag.
		/// </summary>
		/// <param name="serializationContext">Serialization Context to use</param>
		/// <param name="reader">Reader to use</param>
		/// <param name="sourceRolePlayer">Source RolePlayer for the moniker</param>
		/// <param name="relDomainClassId">DomainClassId for the source role of the relationship containing monikers.</param>
		/// <param name="partition">The partition.</param>
		/// <returns><see cref="Moniker"/></returns>
						protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string name = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			if (string.IsNullOrEmpty(name))
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			DomainRelationshipXmlSerializer relSerializer = (serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer);
			Moniker moniker = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, UserLoginEntry.DomainClassId, name, partition.Store);
			moniker.Location = serializationContext.Location;
			IXmlLineInfo xmlLineInfo = reader as IXmlLineInfo;
			if (xmlLineInfo != null)
			{
				moniker.Line = xmlLineInfo.LineNumber;
				moniker.Column = xmlLineInfo.LinePosition;
			}
			return moniker;
		}
		/// <summary>
		/// constructs a table which is used to determine the correct subclass moniker for a given xml element
		/// this table has the element names.
		/// </summary>
		/// <param name="serializationContext">serialization context</param>
		/// <param name="domainDataDirectory">domain data directory</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(UserLoginEntry.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDerived = domainClass.AllDescendants;
			if (allDerived != null)
			{
				foreach (DomainClassInfo dci in allDerived)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(dci.Id);
					if (serializer != null)
					{
						string monikerTag = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTag))
						{
							derivedClassMonikers.Add(monikerTag, dci);
						}
					}
				}
			}
		}
		/// <summary>
		/// Writes a moniker element for a <see cref="UserLoginEntry"/>.
		/// </summary>
		/// <param name="serializationContext">Serialization Context to use</param>
		/// <param name="element">Element to work form.</param>
		/// <param name="writer">XmlWriter to use.</param>
		/// <param name="sourceRolePlayer">Source RolePlayer for moniker</param>
		/// <param name="relSerializer">Relationship serializer</param>
		/// <exception cref="System.ArgumentNullException">Thrown if <paramref name="serializationContext"/>,<paramref name="element"/>, <paramref name="writer"/>, <paramref name="sourceRolePlayer"/>, or <paramref name="relSerializer"/> is <see langword="null"/>.</exception>
						public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			if (element == null) throw new ArgumentNullException("element");
			if (writer == null) throw new ArgumentNullException("writer");
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			if (relSerializer == null) throw new ArgumentNullException("relSerializer");
			
									string monikerValue = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, monikerValue);
			writer.WriteEndElement();
		}
		#endregion
		#region DoWrite Methods
		/// <summary>
		///  Write the ModelElement to the writer.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to write.</param>
		/// <param name="writer">The XmlWriter to write to.</param>
		/// <param name="rootElementSettings">SchemaTargetNamespace information</param>
		/// <exception cref="System.ArgumentNullException">Thrown if <paramref name="serializationContext"/>,<paramref name="element"/>, or <paramref name="writer"/> is <see langword="null"/>.</exception>
						public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			if (element == null) throw new ArgumentNullException("element");
			if (writer == null) throw new ArgumentNullException("writer");
			
						if (rootElementSettings != null &&
				!string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			
			if (rootElementSettings != null &&
				rootElementSettings.Version != null)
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
		#region WriteProperties
		/// <summary>
		/// Writes properties which are attribute in xml
		/// </summary>
		/// <param name="serializationContext">the serialization context</param>
		/// <param name="element">ModelElement to be serialize.</param>
		/// <param name="writer">The xmlwriter to write properties to.</param>
					protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			UserLoginEntry instanceOfUserLoginEntry = (element as UserLoginEntry);




						if (!serializationContext.Result.Failed)
			{
				string userName = instanceOfUserLoginEntry.UserName;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(userName))
				{
					writer.WriteAttributeString("userName", userName);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string password = instanceOfUserLoginEntry.Password;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(password))
				{
					writer.WriteAttributeString("password", password);
				}
			}
		}
		#endregion
		#endregion
		#region QualifiedName
		/// <summary>
		/// Calculate the full qualified name for the given element, as it would be used in a moniker.
		/// The name is qualified by the path of the owning form, if any.
		/// </summary>
		/// <param name="directory">The serializer directory.</param>
		/// <param name="element">The element for which to compute the qualified name.</param>
		/// <returns>The qualified name of the element.</returns>
		/// <exception cref="System.ArgumentNullException">Thrown if <paramref name="directory"/> or <paramref name="element"/> is <see langword="null"/>.</exception>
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
						UserLoginEntry instanceOfUserLoginEntry = (element as UserLoginEntry);

			string name = instanceOfUserLoginEntry.Name;

			string UIProcessFormPath = null;
						ModelElement UIProcessForm = instanceOfUserLoginEntry.UIProcessForm;
			if( UIProcessForm != null )
			{
				DomainClassXmlSerializer linkElementSerializer = directory.GetSerializer( UIProcessForm.GetDomainClass().Id );
				UIProcessFormPath = linkElementSerializer.CalculateQualifiedName(directory, UIProcessForm);
			}
            if (string.IsNullOrEmpty(UIProcessFormPath))
			{
				return String.Format(CultureInfo.CurrentCulture, "/{0}", name);
			}
			else if (SimpleMonikerResolver.IsFullyQualified( UIProcessFormPath ) )
			{
				return String.Format(CultureInfo.CurrentCulture, "{0}/{1}", UIProcessFormPath, name);
			}
			else
			{
				return String.Format(CultureInfo.CurrentCulture, "/{0}/{1}", UIProcessFormPath, name);
			}
		}
		/// <summary>
		/// Gets the moniker qualifier for the given element, taken from the owning form if any.
		/// </summary>
		/// <param name="directory">The serializer directory.</param>
		/// <param name="element">The element for which to compute the moniker qualifier.</param>
		/// <returns>The moniker qualifier of the element.</returns>
		/// <exception cref="System.ArgumentNullException">Thrown if <paramref name="directory"/> or <paramref name="element"/> is <see langword="null"/>.</exception>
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
						UserLoginEntry instanceOfUserLoginEntry = (element as UserLoginEntry);

									ModelElement UIProcessForm = instanceOfUserLoginEntry.UIProcessForm;
				if (UIProcessForm != null)
				{
					DomainClassXmlSerializer serializer = directory.GetSerializer(UIProcessForm.GetDomainClass().Id);
					return serializer.GetMonikerQualifier(directory, UIProcessForm);
				}
			return String.Empty;
		}
		#endregion
	}
	#endregion
}
