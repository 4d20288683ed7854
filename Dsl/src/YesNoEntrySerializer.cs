using System;
using System.Globalization;
using System.Xml;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// XmlSerializer class for YesNoEntry.
	/// </summary>
	public class YesNoEntrySerializer : FormResourceSerializer
	{
		  /// <summary>
		  /// Dictionary mapping element name to derived DomainClassInfo.
		  /// </summary>
		  private Dictionary<string, DomainClassInfo> derivedClasses;

		  /// <summary>
		  /// Dictionary mapping moniker element name to derived elements's DomainClassInfo.
		  /// </summary>
		  private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Returns the name of the XML tag to serialize. Should return an empty string
		/// for EmbeddingType.Root or EmbeddingType.ReferenceRelationship. Other embedding
		/// types must return a non-empty string.
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return "yesNoEntry";
			}
		}

		/// <summary>
		/// Returns the name of the moniker XML tag to serialize.
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return "yesNoEntryMoniker";
			}
		}

		/// <summary>
		/// Returns the name of the moniker attribute in the XML.
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return "name";
			}
		}

		/// <summary>
		/// Default serializer method. In a DSL it should read a model element
		/// from XML. It takes a pre-existing element which has already been created.
		/// </summary>
		/// <remarks>
		/// This method should read all properties and roles from attributes and
		/// nested elements under its own top-level element. It should also
		/// read all properties and roles from nested elements of any type, which
		/// should be ignored by derived element serializers. It is the responsibility
		/// of a derived element serializer to override this method and skip any
		/// elements which are not theirs so that the error can be reported in the
		/// immediate caller, where the derived class XML is attempting to specify one
		/// or more elements that are not expected.
		/// </remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Existing model element to read properties and roles into.</param>
		/// <param name="reader">Serialized form of the model.</param>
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

				// Re-read the domain properties that come from XML attributes

				ReadPropertiesFromAttributes(serializationContext, element, reader);



				// An empty element has no children, and SkipToFirstChild would step outside it. A
				// failed context stops all further reading.
				if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);

					// Each turn hands the current child to the base reader. Anything still sitting
					// on an element afterwards was not consumed, so it is reported and skipped.
					// Then the loop goes on with the next sibling, so one bad child does not end
					// the read.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						// Read the domain properties that come from XML elements
						base.ReadElements(serializationContext, element, reader);

						// If you've hit EOF, then you're out of here.

						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							// If we are here, then we hit an unexpected element

							UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// Skip the unexpected element, keep trying to read them all.
							SerializationUtilities.Skip(reader);
						}
					}
				}
			// Runs even when Read stopped early or failed, so the reader always ends past this
			// element's end tag and the caller's loop keeps its place.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Read properties from the xml element. The default implementation 
		/// reads any non-inherited properties.
		/// </summary>
		/// <remarks>XML serializers of this type are being used for persistence.
		///  Override stub is provided if you need to specify anything app specific.
		///  It is important to note that, if this is not overridden, all non-inherited properties will still
		///  serialized since the designer based implementation is being invoked.</remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement into which to read the XML values.</param>
		/// <param name="reader">XmlReader for the information.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Base attributes are read first. The response attribute is read only if the base left
			// the context unfailed.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			YesNoEntry dslYesNoEntry = element as YesNoEntry;
			
				if (!serializationContext.Result.Failed)
				{
					String value0 = reader.GetAttribute("response");
					// A missing attribute leaves Response at its current value; only a present one
					// is parsed.
					if (value0 != null)
					{
						string propertyValue0;
						// The raw text is unescaped before conversion. If conversion fails, the
						// raw value is reported and the property is not changed.
						if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(value0), out propertyValue0))
						{
							dslYesNoEntry.Response = propertyValue0;
						}
						else
						{
							UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "response", typeof(string), value0);
						}
					}
				}
		}


		/// <summary>
		/// Called when serializer finds an element it does not expect to occur.
		/// For example, perhaps we expect either tag <A> or <B> to occur at this
		/// location, if this the type of tag occurring is permitted, the method returns
		/// an appropriate created element for the <B> tag, for instance a XyzMap.
		/// </summary>
		/// <remarks>
		/// This method first checks if the XML tag has the same name as this
		/// serializer's XmlTagName and if so calls CreateInstance. Otherwise
		/// it looks through all derived serializers to find one that supports taking
		/// the tag that was found, and calls the derived serializer's CreateInstance
		/// method. The ModelElement created for a derived class is always cast to the
		/// the class being serialized (by design.) For example, a SimpleFigure could not
		/// be returned by a CircleSerializer for a CircleShape since CircleShape derives
		/// from SimpleShape, not Circle.
		/// </remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader positioned at the XML tag whose class needs to be determined.</param>
		/// <param name="partition">Partition to create the ModelElement in, in case creation is required.</param>
		/// <returns>Newly created ModelElement.</returns>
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

			ModelElement element = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				String name = reader.LocalName;

				// A tag equal to this serializer's own tag creates a plain YesNoEntry. Any other
				// tag may name a concrete derived type.
				if (0 == string.Compare(name, this.XmlTagName, StringComparison.CurrentCulture))
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The lookup table is built once, on first need, and kept for this serializer
					// instance.
					if (null == this.derivedClasses)
					{
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo derivedClassInfo = null;
					// An unknown tag leaves element null, so the caller can try other serializers.
					if (this.derivedClasses.TryGetValue(name, out derivedClassInfo) && null != derivedClassInfo)
					{
						// The cast assumes every serializer registered for a descendant class is a
						// YesNoEntrySerializer.
						YesNoEntrySerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as YesNoEntrySerializer;
						element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return element;
		}

		/// <summary>
		/// Forwards to the existing CreateInstance method. However, embedded serializers can
		/// throw in this default implementation to disallow being used as top-level serializers.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="partition">Partition to create the ModelElement in.</param>
		/// <returns>Newly created ModelElement.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Created with no property assignments. Response and other values come in later, from
			// Read.
			return new YesNoEntry(partition, new PropertyAssignment[0]);
		}

		/// <summary>
		/// Constructs the derived classes lookup table.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory instance to lookup domain classes.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Keys compare with the current culture, the same rule TryCreateInstance uses for its
			// own tag. So a derived tag is matched the same way.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(YesNoEntry.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedClassInfos = domainClassInfo.AllDescendants;
			if (null != derivedClassInfos)
			{
				foreach (DomainClassInfo derivedClassInfo in derivedClassInfos)
				{
					Type implementationClass = derivedClassInfo.ImplementationClass;
					// Abstract descendants cannot be created, so they never get an entry.
					if (!implementationClass.IsAbstract)
					{
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
						if (null != derivedSerializer)
						{
							string derivedElementName = derivedSerializer.XmlTagName;
							// Serializers with no tag name are left out. Two descendants with the
							// same tag would make Add throw.
							if (!string.IsNullOrEmpty(derivedElementName))
							{
								this.derivedClasses.Add(derivedElementName, derivedClassInfo);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Tries to create a moniker instance from the given reader.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader positioned at the moniker tag whose class needs to be determined.</param>
		/// <param name="sourceRolePlayer">Source role player of the relationship for this moniker</param>
		/// <param name="relDomainClassId">The domain class id of the relationship</param>
		/// <param name="partition">Partition to create the ModelElement in, in case creation is required.</param>
		/// <returns>Newly created Moniker.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, 
			Guid relDomainClassId, Partition partition)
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

			if (!serializationContext.Result.Failed && !reader.EOF &&  XmlNodeType.Element == reader.NodeType)
			{
				String name = reader.LocalName;

				// Works the same way as TryCreateInstance, but matches moniker tags and their own
				// lazily built table.
				if (0 == string.Compare(name, this.MonikerTagName, StringComparison.CurrentCulture))
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Built once per serializer instance, on first use.
					if (null == this.derivedClassMonikers)
					{
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo derivedClassInfo = null;
					if (this.derivedClassMonikers.TryGetValue(name, out derivedClassInfo) && null != derivedClassInfo)
					{
						YesNoEntrySerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as YesNoEntrySerializer;
						moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return moniker;
		}

		/// <summary>
		/// Creates a moniker instance from the given reader.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader positioned at the moniker tag whose class needs to be determined.</param>
		/// <param name="sourceRolePlayer">Source role player of the relationship for this moniker</param>
		/// <param name="relDomainClassId">The domain class id of the relationship</param>
		/// <param name="partition">Partition to create the ModelElement in, in case creation is required.</param>
		/// <returns>Newly created Moniker.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer,
			Guid relDomainClassId, Partition partition)
		{
			// Both a missing and an empty name attribute are reported as a missing moniker. The
			// method then returns null, so no reference is made.
			string monikerName = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			if (string.IsNullOrEmpty(monikerName))
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			// The relationship's serializer turns the name into a moniker. The moniker is resolved
			// later, against the elements loaded from the store.
			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			Moniker yesNoEntryMoniker = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, YesNoEntry.DomainClassId, monikerName, partition.Store);
			yesNoEntryMoniker.Location = serializationContext.Location;
			// The line and column are recorded only when the reader tracks positions. Errors found
			// later while resolving can then point at this tag.
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (lineInfo != null)
			{
				yesNoEntryMoniker.Line = lineInfo.LineNumber;
				yesNoEntryMoniker.Column = lineInfo.LinePosition;
			}

			return yesNoEntryMoniker;
		}

		/// <summary>
		/// Constructs the derived classes lookup table for Moniker elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory instance to lookup domain classes.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(YesNoEntry.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedClassInfos = domainClassInfo.AllDescendants;
			if (null != derivedClassInfos)
			{
				// Unlike the element table, abstract descendants are kept here. A reference can
				// point to any descendant, so each one with a moniker tag gets an entry.
				foreach (DomainClassInfo derivedClassInfo in derivedClassInfos)
				{
					DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (null != monikerSerializer)
					{
						string derivedMonikerElementName = monikerSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedMonikerElementName))
						{
							this.derivedClassMonikers.Add(derivedMonikerElementName, derivedClassInfo);
						}
					}
				}
			}
		}


		/// <summary>
		/// This is the method that serializes from within an element that
		/// references the current element more than once or is referenced by
		/// more than one other element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement to be serialized.</param>
		/// <param name="writer">XmlWriter to receive the serialized form of the element.</param>
		/// <param name="sourceRolePlayer">The source DomainClass or DomainRelationship that holds
		/// an internal DomainRole to this element or is an external link to this element.</param>
		/// <param name="relSerializer">DomainRelationshipXmlSerializer of the relationship.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, 
			DomainRelationshipXmlSerializer relSerializer)
		{
			if(serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if(element == null)
			{
				throw new ArgumentNullException("element");
			}
			if(writer == null)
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

			// The name comes from the relationship serializer, so it matches what
			// MonikerizeReference expects when the file is read back.
			string monikerName = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);

			writer.WriteStartElement(this.MonikerTagName);
			writer.WriteAttributeString(this.MonikerAttributeName, monikerName);
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Default unit test-level XML serializer method for Top-Level serializers. In a DSL it should write a model element
		/// into an XmlWriter stream. 
		/// </summary>
		/// <remarks>
		/// This method should write all properties and roles as attributes or nested
		/// elements under its own top-level element. 
		/// 
		/// Derived classes should only override this if they need to do something that's
		/// completely new. They may choose to combine the base call with a followup work.
		/// 
		/// This method should only be called by unit tests which will explicity want to
		/// serialize a given element, and wrap it with a known top-level element tag
		/// such that the deserializer can be invoked via a specific tag.
		/// </remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement to be serialized.</param>
		/// <param name="writer">XmlWriter to receive the serialized form of the element.</param>
		/// <param name="rootElementSettings">Root element output settings.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if(serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if(element == null)
			{
				throw new ArgumentNullException("element");
			}
			if(writer == null)
			{
				throw new ArgumentNullException("writer");
			}

			// The namespace is used only when one is set; otherwise the element is written with no
			// namespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			if (rootElementSettings != null && null != rootElementSettings.Version)
			{
				// ToString(4) writes all four parts of the version, for example 1.0.0.0.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			
				// Child elements are skipped if writing the attributes failed. The end tag is
				// still written, so the XML stays well-formed.
				if (!serializationContext.Result.Failed)
				{
					base.WriteElements(serializationContext, element, writer);
				}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes all non-inherited properties of the element as attributes on the
		/// serialized element. Does not write to the XmlWriter if property is not being serialized.
		/// </summary>
		/// <remarks>XML serializers of this type are being used for persistence.
		///  Override stub is provided if you need to specify anything app specific.
		///  It is important to note that, if this is not overridden, all non-inherited properties will still
		///  serialized since the designer based implementation is being invoked.</remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement being serialized.</param>
		/// <param name="writer">XmlWriter for writing xml information.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			YesNoEntry dslYesNoEntry = element as YesNoEntry;
			
				if (!serializationContext.Result.Failed)
				{
					string valueToWrite = dslYesNoEntry.Response;
					
						if (!serializationContext.Result.Failed)
						{
							// A null or empty response writes no attribute. On read, a missing
							// attribute leaves Response untouched, so both values load back as the
							// default.
							if (!string.IsNullOrEmpty(valueToWrite))
							{
								
								writer.WriteAttributeString("response", valueToWrite);
							}
						}
				}
		}
		#region Qualified Name / Moniker Methods

		/// <summary>
		/// Calculates the qualified name to be used when serializing monikers.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory to use.</param>
		/// <param name="element">Element to create the qualified name for.</param>
		/// <remarks>The semantics of qualified names in monikers are dependent on your DSL. You can overload this method
		/// if the default implementation is inappropriate.</remarks>
		/// <returns>String qualified name.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if(directory == null)
			{
				throw new ArgumentNullException("directory");
			}

			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			YesNoEntry dslYesNoEntry = element as YesNoEntry;

			// The name is joined under the owning form's qualified name. For example, a parent
			// "/Main" and the name "Ok" give "/Main/Ok".
			string name = dslYesNoEntry.Name;
			string parentMoniker = null;
			ModelElement parentForm = dslYesNoEntry.UIProcessForm;
			if(parentForm != null)
			{
				DomainClassXmlSerializer parentSerializer = directory.GetSerializer(parentForm.GetDomainClass().Id);
				parentMoniker = parentSerializer.CalculateQualifiedName(directory, parentForm);
			}

			// With no owning form, or when the form yields an empty name, the entry becomes a root
			// path such as "/Ok".
			if(string.IsNullOrEmpty(parentMoniker))
			{
				return string.Format(CultureInfo.CurrentCulture, "/{0}", name);
			}
			else if(SimpleMonikerResolver.IsFullyQualified(parentMoniker))
			{
				return string.Format(CultureInfo.CurrentCulture, "{0}/{1}", parentMoniker, name);
			}
			else
			{
				// A parent name that is not fully qualified gets a leading slash. For example,
				// "Main" and "Ok" give "/Main/Ok".
				return string.Format(CultureInfo.CurrentCulture, "/{0}/{1}", parentMoniker, name);
			}
		}


		/// <summary>
		/// Default implementation returns the qualifier for the moniker. The returned value
		/// determines from which serializer the moniker is being resolved relative to.
		/// </summary>
		/// <param name="directory">XmlSerializerDirectory to use.</param>
		/// <param name="element">Model element being serialized.</param>
		/// <returns>String containing the qualifier to be used.</returns>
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

			YesNoEntry dslYesNoEntry = element as YesNoEntry;
			// The qualifier is passed on from the owning form, so entries resolve in the same
			// scope as their form. An entry with no form has an empty qualifier.
			ModelElement parentForm = dslYesNoEntry.UIProcessForm;
			if(parentForm != null)
			{
				DomainClassXmlSerializer parentSerializer = directory.GetSerializer(parentForm.GetDomainClass().Id);
				return parentSerializer.GetMonikerQualifier(directory, parentForm);
			}
			else
			{
				return string.Empty;
			}
		}
		#endregion // Qualified Name / Moniker Methods
	}
}
