namespace SelvoFen.UIProcessDesigner
{
	#region Namespaces.

	using System;
	using System.Xml;
	using System.Resources;
	using System.Globalization;
	using System.Diagnostics;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel.Design.Serialization;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	#endregion
	public class PasswordEntrySerializer : FormResourceSerializer
	{
		#region Extendable support.
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#region DomainClass XML serialization constructor.
		/// <summary>
		/// DomainClassXmlSerializer Constructor.
		/// </summary>
		public PasswordEntrySerializer( )
		{
		}
		#endregion
		#region DomainClass XML serialization Read implementation.
		/// <summary>
		/// XmlTagName for PasswordEntry: passwordEntry.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "passwordEntry";
			}
		}
		/// <summary>
		/// Element specific moniker serialization tag.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "passwordEntryMoniker";
			}
		}
		/// <summary>
		/// Element specific moniker attribute name.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return "name";
			}
		}

		/// <summary>
		/// Read this model element from its serialized XML form.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The model element to restore.</param>
		/// <param name="reader"><see cref="XmlReader"/> to restore the model element from.</param>
		/// <exception cref="ArgumentNullException">If <paramref name="serializationContext"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException">If <paramref name="element"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException">If <paramref name="reader"/> is <see langword="null"/>.</exception>
		public override void Read( SerializationContext serializationContext, ModelElement element, XmlReader reader )
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (element == null)
				throw new ArgumentNullException("element");
			if (reader == null)
				throw new ArgumentNullException("reader");

			// Attributes are read first because an XmlReader can only reach them while it is still
			// on the start tag.
			ReadPropertiesFromAttributes( serializationContext, element, reader );

			if ( !serializationContext.Result.Failed && !reader.IsEmptyElement )
			{
				// This moves onto the first child so the loop starts on a child node rather than
				// on the passwordEntry tag itself.
				SerializationUtilities.SkipToFirstChild( reader );
				// The loop stops on the first non-element node (such as the parent's end tag), on
				// end of input, or once the context records a failure. An empty element never
				// reaches this loop.
				while ( !serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element )
				{
					ReadElements( serializationContext, element, reader );
					// If ReadElements returns still positioned on an element, that child was not
					// recognised; it is reported and skipped so the loop keeps going instead of
					// stalling on the same node.
					if ( !serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element )
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement( serializationContext, reader );
						SerializationUtilities.Skip( reader );
					}
				}
			}
			// Whether or not children were read, this always moves the reader past the closing tag
			// so the caller resumes at the next sibling; an empty element is skipped here as well.
			SerializationUtilities.Skip( reader );
		}
		#endregion

		#region DomainClass XML serialization Read support.
		/// <summary>
		/// Read the attributes (i.e. properties) of PasswordEntry (in ModelElement form).
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The model element to restore.</param>
		/// <param name="reader"><see cref="XmlReader"/> to restore the model element from.</param>
		protected override void ReadPropertiesFromAttributes( SerializationContext serializationContext, ModelElement element, XmlReader reader )
		{
			base.ReadPropertiesFromAttributes( serializationContext, element, reader );
			PasswordEntry instanceOfPasswordEntry = element as PasswordEntry;
			// The base reader may have recorded a failure, in which case the password attribute is
			// left unread.
			if ( serializationContext.Result.Failed )
				return;

			string valueString;

			#region Password property
			// A missing attribute yields null and leaves Password as it already is; an attribute
			// with an empty value still reaches the assignment below.
			valueString = reader.GetAttribute( "password" );
			if ( valueString != null )
			{
				string propertyValue;
				// The stored text is XML-unescaped before conversion. A value that fails
				// conversion is reported as ignored, and the load carries on.
				if ( SerializationUtilities.TryGetValue<string>( SerializationUtilities.UnescapeXmlString( valueString ), out propertyValue ) )
				{
					instanceOfPasswordEntry.Password = propertyValue;
				}
				else
				{
					UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue( serializationContext, reader, "password", typeof( string ), valueString );
				}
			}
			#endregion
		}
		#endregion
		#region DomainClass XML serialization CreateInstance and derived instance support.
		/// <summary>
		/// Create an instance of this model element from its serialized XML form.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader"><see cref="XmlReader"/> to restore the model element from.</param>
		/// <param name="partition">The partition to create a model element instance on i.e. store.</param>
		/// <returns>The model element representing the XML form.</returns>
		/// <exception cref="ArgumentNullException">If <paramref name="serializationContext"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException">If <paramref name="reader"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException">If <paramref name="partition"/> is <see langword="null"/>.</exception>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (reader == null)
				throw new ArgumentNullException("reader");
			if (partition == null)
				throw new ArgumentNullException("partition");

			ModelElement element = null;
			if ( !serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element )
			{
				string xmlElementName = reader.LocalName;
				// Tag names are compared with the current culture, the same comparer the
				// derived-class table uses, so both checks agree on what counts as a match.
				if ( string.Compare( xmlElementName, this.XmlTagName, StringComparison.CurrentCulture ) == 0 )
				{
					element = this.CreateInstance( serializationContext, reader, partition );
				}
				else
				{
					// Derived class.
					if ( derivedClasses == null )
						ConstructDerivedClassesLookupTable( serializationContext, partition.DomainDataDirectory );

					DomainClassInfo domainClass = null;
					if ( this.derivedClasses.TryGetValue(xmlElementName, out domainClass) && domainClass != null )
					{
						// The table only holds classes that are PasswordEntry or derive from it,
						// so their serializers are taken to be PasswordEntrySerializer as well.
						PasswordEntrySerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as PasswordEntrySerializer;
						element = serializer.CreateInstance( serializationContext, reader, partition );
					}
				}
			}

			return element;
		}

		/// <summary>
		/// Create an empty model element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader"><see cref="XmlReader"/> to restore the required property value from.</param>
		/// <param name="partition">The partition to create a model element instance on i.e. store.</param>
		/// <returns>The model element representing the XML form.</returns>
		protected override ModelElement CreateInstance( SerializationContext serializationContext, XmlReader reader, Partition partition )
		{
			return new PasswordEntry( partition );
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// If two derived classes share a tag, Add throws the first time this table is built.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>( StringComparer.CurrentCulture );

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(PasswordEntry.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> serializableDerivedClasses = domainClass.AllDescendants;
			if (serializableDerivedClasses != null)
			{
				foreach (DomainClassInfo derivedClass in serializableDerivedClasses)
				{
					Type domainClassType = derivedClass.ImplementationClass;
					// Abstract classes are left out because no instance of them can be created.
					// The moniker table further down keeps them, since a reference can still point
					// at such a type.
					if (domainClassType.IsAbstract)	// Only list 'concrete' derived classes.
						continue;

					DomainClassXmlSerializer optionalDerivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (optionalDerivedSerializer != null)
					{
						string derivedClassXmlTag = optionalDerivedSerializer.XmlTagName;
						if (! string.IsNullOrEmpty(derivedClassXmlTag) )
							this.derivedClasses.Add( derivedClassXmlTag, derivedClass );
					}
				}
			}
		}
		#endregion
		#region DomainClass XML serialization monikerization support.
		/// <summary>
		/// Create an instance of the specified moniker form in this model element from its serialized XML form.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader"><see cref="XmlReader"/> to restore the model element from.</param>
		/// <param name="sourceRolePlayer">The source of the relationship to look for the role player in.</param>
		/// <param name="relDomainClassId">The relationship domain class Id containing the role player i.e. <paramref name="sourceRolePlayer"/>.</param>
		/// <param name="partition">The partition to create a model element instance on i.e. store.</param>
		/// <returns>The moniker representing the XML form.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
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
			if ( !serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element )
			{
				string xmlElementName = reader.LocalName;
				if ( string.Compare( xmlElementName, this.MonikerTagName, StringComparison.CurrentCulture ) == 0 )
				{
					moniker = this.CreateMonikerInstance( serializationContext, reader, sourceRolePlayer, relDomainClassId, partition );
				}
				else
				{
					// Derived class.
					if ( derivedClassMonikers == null )
						ConstructDerivedClassMonikersLookupTable( serializationContext, partition.DomainDataDirectory );

					DomainClassInfo domainClass = null;
					if ( this.derivedClassMonikers.TryGetValue(xmlElementName, out domainClass) && domainClass != null )
					{
						PasswordEntrySerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as PasswordEntrySerializer;
						moniker = serializer.CreateMonikerInstance( serializationContext, reader, sourceRolePlayer, relDomainClassId, partition );
					}
				}
			}

			return moniker;
		}

		/// <summary>
		/// Gets the moniker specific for PasswordEntry.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader"><see cref="XmlReader"/> to restore the model element from.</param>
		/// <param name="sourceRolePlayer">The source of the relationship to look for the role player in.</param>
		/// <param name="relDomainClassId">The relationship domain class Id containing the role player i.e. <paramref name="sourceRolePlayer"/>.</param>
		/// <param name="partition">The partition to create a model element instance on i.e. store.</param>
		/// <returns>The moniker representing the XML form.</returns>
		protected override Moniker CreateMonikerInstance( SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition )
		{
			string monikerString = SerializationUtilities.UnescapeXmlString( reader.GetAttribute( this.MonikerAttributeName ) );
			// A missing or empty name attribute is reported and null is returned, so the reference
			// is dropped rather than resolved against an empty name.
			if( string.IsNullOrEmpty(monikerString) )
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer( relDomainClassId ) as DomainRelationshipXmlSerializer;
			// The relationship serializer turns the name into a moniker that is resolved later.
			// The file location and line are recorded so that a reference that cannot be resolved
			// is reported at its source.
			Moniker monikerInstance = relSerializer.MonikerizeReference( serializationContext, sourceRolePlayer, PasswordEntry.DomainClassId, monikerString, partition.Store );
			monikerInstance.Location = serializationContext.Location;
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (lineInfo != null)
			{
				monikerInstance.Line = lineInfo.LineNumber;
				monikerInstance.Column = lineInfo.LinePosition;
			}
			return monikerInstance;
		}

		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>( StringComparer.CurrentCulture );

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(PasswordEntry.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> serializableDerivedClasses = domainClass.AllDescendants;
			if (serializableDerivedClasses != null)
			{
				foreach (DomainClassInfo derivedClass in serializableDerivedClasses)
				{
					DomainClassXmlSerializer optionalDerivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (optionalDerivedSerializer != null)
					{
						string derivedClassMonikerTag = optionalDerivedSerializer.MonikerTagName;
						if (! string.IsNullOrEmpty(derivedClassMonikerTag) )
							this.derivedClassMonikers.Add( derivedClassMonikerTag, derivedClass );
					}
				}
			}
		}
		#endregion
		#region DomainClass XML serialization Write support.
		/// <summary>
		/// Write out this model element as a moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The model element to serialize.</param>
		/// <param name="writer"><see cref="XmlWriter"/> to serialize the model element to.</param>
		/// <param name="sourceRolePlayer">The source of the relationship to look for the role player in.</param>
		/// <param name="relSerializer">The relationship serializer containing the role player i.e. <paramref name="sourceRolePlayer"/>.</param>
		/// <exception cref="ArgumentNullException">If <paramref name="serializationContext"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException">If <paramref name="element"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException">If <paramref name="writer"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException">If <paramref name="sourceRolePlayer"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException">If <paramref name="relSerializer"/> is <see langword="null"/>.</exception>
		public override void WriteMoniker( SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer )
		{
			if ( serializationContext == null )
				throw new ArgumentNullException( "serializationContext" );
			if ( element == null )
				throw new ArgumentNullException( "element" );
			if ( writer == null )
				throw new ArgumentNullException( "writer" );
			if ( sourceRolePlayer == null )
				throw new ArgumentNullException( "sourceRolePlayer" );
			if ( relSerializer == null )
				throw new ArgumentNullException( "relSerializer" );

			// The stored moniker is whatever name the relationship serializer gives;
			// MonikerizeReference in CreateMonikerInstance must be able to turn that text back
			// into the same element.
			string moniker = relSerializer.SerializeReference( serializationContext, sourceRolePlayer, element );
			writer.WriteStartElement( this.MonikerTagName );
			writer.WriteAttributeString( this.MonikerAttributeName, moniker );
			writer.WriteEndElement( );
		}

		/// <summary>
		/// Write out this model element as fully qualified XML.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The model element to serialize.</param>
		/// <param name="writer"><see cref="XmlWriter"/> to serialize the model element to.</param>
		/// <param name="rootElementSettings">Optional root element serialization settings like Namespace, version etc.  Can be <see langword="null"/>.</param>
		/// <exception cref="ArgumentNullException">If <paramref name="serializationContext"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException">If <paramref name="element"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException">If <paramref name="writer"/> is <see langword="null"/>.</exception>
		public override void Write( SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings )
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (element == null)
				throw new ArgumentNullException("element");
			if (writer == null)
				throw new ArgumentNullException("writer");

			if ( rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace) )
				writer.WriteStartElement( this.XmlTagName, rootElementSettings.SchemaTargetNamespace );
			else
				writer.WriteStartElement( this.XmlTagName );

			// Version is set only with root elements.
			if ( rootElementSettings != null && rootElementSettings.Version != null )
				writer.WriteAttributeString( "dslVersion", rootElementSettings.Version.ToString(4) );

			this.WritePropertiesAsAttributes( serializationContext, element, writer );
			// Child elements are skipped once the attributes have failed, but the end tag is still
			// written so the output stays well formed.
			if ( !serializationContext.Result.Failed )
				this.WriteElements( serializationContext, element, writer ); 

			writer.WriteEndElement( );
		}
		#endregion

		#region DomainClass XML serialization Write support.
		/// <summary>
		/// Write out the attributes (i.e. properties) of PasswordEntry (in ModelElement form).
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The model element to serialize.</param>
		/// <param name="writer"><see cref="XmlWriter"/> to serialize the model element to.</param>
		protected override void WritePropertiesAsAttributes( SerializationContext serializationContext, ModelElement element, XmlWriter writer )
		{
			base.WritePropertiesAsAttributes( serializationContext, element, writer);
			PasswordEntry instanceOfPasswordEntry = element as PasswordEntry;

			if ( serializationContext.Result.Failed )
				return;

			#region Password property
			string password = instanceOfPasswordEntry.Password;
			// An empty or null password writes no attribute at all, so on reload Password keeps
			// whatever value the new element had when it was created.
			if ( !serializationContext.Result.Failed && !string.IsNullOrEmpty(password) )
				writer.WriteAttributeString( "password", password);
			#endregion
		}
		#endregion
		#region DomainClass XML serialization monikerization Name and Qualifier support.
		/// <summary>
		/// Calculates the fully qualified (but not including the root) name of this PasswordEntry.
		/// The name is prefixed by the qualified name of the containing form, if any.
		/// </summary>
		/// <param name="directory">The serialization directory.</param>
		/// <param name="element">The model element to serialize.</param>
		/// <returns>The fully qualified but unmonikerized name.</returns>
		public override string CalculateQualifiedName( DomainXmlSerializerDirectory directory, ModelElement element )
		{
			if (directory == null)
				throw new ArgumentNullException("directory");
			if (element == null)
				throw new ArgumentNullException("element");
			PasswordEntry instanceOfPasswordEntry = element as PasswordEntry;

			// Examples: with no form, "/pw"; with form path "/Login", "/Login/pw"; with a form
			// path not counted as fully qualified, such as "Login", a slash is added in front to
			// give "/Login/pw".
			string myName = instanceOfPasswordEntry.Name;
			string containerPath = null;
			// Only the containing form goes into the path, and its own serializer computes that
			// form's part, so the form's naming rules decide the prefix.
			ModelElement semanticParent = instanceOfPasswordEntry.UIProcessForm;
			if ( semanticParent != null )
			{
				DomainClassXmlSerializer parentSerializer = directory.GetSerializer(semanticParent.GetDomainClass().Id);
				containerPath = parentSerializer.CalculateQualifiedName(directory, semanticParent);
			}
			if ( string.IsNullOrEmpty(containerPath) )
				return string.Format( CultureInfo.CurrentCulture, "/{0}", myName );
			else if ( SimpleMonikerResolver.IsFullyQualified(containerPath) )
				return string.Format( CultureInfo.CurrentCulture, "{0}/{1}", containerPath, myName );
			else
				return string.Format( CultureInfo.CurrentCulture, "/{0}/{1}", containerPath, myName );
		}

		/// <summary>
		/// Gets the moniker qualifier of this PasswordEntry, taken from its containing form.
		/// </summary>
		/// <param name="directory">The serialization directory.</param>
		/// <param name="element">The model element to serialize.</param>
		/// <returns>The containing form's qualifier, or string.Empty if there is no containing form.</returns>
		public override string GetMonikerQualifier( DomainXmlSerializerDirectory directory, ModelElement element )
		{
			if (directory == null)
				throw new ArgumentNullException("directory");
			if (element == null)
				throw new ArgumentNullException("element");
			PasswordEntry instanceOfPasswordEntry = element as PasswordEntry;

			// The qualifier comes from the containing form, so every element in the same form gets
			// the same qualifier. An element with no form gets an empty qualifier.
			ModelElement semanticParent = instanceOfPasswordEntry.UIProcessForm;
			if ( semanticParent != null )
			{
				DomainClassXmlSerializer parentSerializer = directory.GetSerializer(semanticParent.GetDomainClass().Id);
				return parentSerializer.GetMonikerQualifier(directory, semanticParent);
			}

			return string.Empty;
		}
		#endregion
		#endregion
	}
}
