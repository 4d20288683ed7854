namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// Overrides the XML serialization for <see cref="UIProcessFormHasFormResources"/> elements in XML.
	/// </summary>
	public class UIProcessFormHasFormResourcesSerializer : Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer
	{
		/// <summary>
		///  Derived classes, keyed by qualified name.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		
		/// <summary>
		/// Derived class monikers, keyed by qualified name.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		
		/// <summary>
		/// Constructs a new Serializer for a model of type <see cref="UIProcessFormHasFormResources"/>.
		/// </summary>
		public UIProcessFormHasFormResourcesSerializer()
		{
		}

		/// <summary>
		/// Returns the default containing element tag name to use if this slot is
		/// serialized using an an element hosting pattern that contains the relationship.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return @"uIProcessFormHasFormResources"; }
		}

		/// <summary>
        /// Returns <see cref="string.Empty"/>.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return string.Empty; }
		}
		
		/// <summary>
		/// Returns <see cref="string.Empty"/>.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return string.Empty; }
		}
		
		/// <summary>
		/// Reads the XML for the <see cref="UIProcessFormHasFormResources"/> instance.
		/// </summary>
		/// <param name="serializationContext">The context to use for any serialization runtime information.</param>
		/// <param name="element">The <see cref="UIProcessFormHasFormResources"/> instance to be loaded.</param>
		/// <param name="reader">The Xml reader to use when reading the XML.
		/// This method assumes the reader is positioned on the element to be read.</param>
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			
			if (element == null)
				throw new System.ArgumentNullException("element");
	
			if (reader == null)
				throw new System.ArgumentNullException("reader");
	
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					// The first child element holds the target resource; it must be read before
					// any other child elements, since ReadElements expects the reader to be past
					// it.
					Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
					this.ReadTargetRolePlayer(serializationContext, element, reader);
					// Any child left after the target and after ReadElements is reported as
					// unexpected and skipped one at a time, so a single stray element does not
					// stop the rest of the link from loading.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						this.ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
						{
							SelvoFen.UIProcessDesigner.UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// An empty element cannot hold a target resource, so the link is reported as
					// dangling rather than loaded with only one end.
					SelvoFen.UIProcessDesigner.UIProcessDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "UIProcessFormHasFormResources");
				}
			}
			// The final Skip moves the reader past this whole element in every case, including
			// failure, so the caller always resumes at the next sibling.
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads the target of the relationship from XML.
		/// </summary>
		/// <param name="serializationContext">The context to use for any serialization runtime information.</param>
		/// <param name="element">The relationship being deserialized.</param>
		/// <param name="reader">The Xml reader to use when reading the XML.
		/// This method assumes the reader is positioned on the element to be read.</param>
		/// <exception cref="ArgumentNullException">serializationContext</exception>
		/// <exception cref="ArgumentNullException">element</exception>
		/// <exception cref="ArgumentNullException">reader</exception>
		protected virtual void ReadTargetRolePlayer(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			
			if (element == null)
				throw new System.ArgumentNullException("element");
	
			if (reader == null)
				throw new System.ArgumentNullException("reader");
	
			Microsoft.VisualStudio.Modeling.ModelElement roleElement = null;
			Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer childClassSerializer = serializationContext.Directory.GetSerializer(FormResource.DomainClassId);
			// Elements that do not create a resource are reported and skipped until one does; only
			// the first matching child becomes the target, and the loop stops there.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				roleElement = childClassSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
				
				if (roleElement != null)
				{
					// The resource is attached as the element end of the link before its own
					// content is read, so the link is complete even if reading the resource fails
					// part way.
					Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(element as Microsoft.VisualStudio.Modeling.ElementLink, UIProcessFormHasFormResources.ElementDomainRoleId, roleElement);
					// The serializer is looked up by the actual class of the created resource,
					// which may be a descendant, so its derived content is read in full.
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer roleSerializer = serializationContext.Directory.GetSerializer(roleElement.GetDomainClass().Id);
					roleSerializer.Read(serializationContext, roleElement, reader);
					break;
				}
				else
				{
					SelvoFen.UIProcessDesigner.UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
				}
			}
	
			// If no child produced a resource, including when the children ran out or an earlier
			// error ended the loop, the link is reported as dangling.
			if (roleElement == null)
			{
				SelvoFen.UIProcessDesigner.UIProcessDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "UIProcessFormHasFormResources");
			}
		}

		/// <summary>
		/// Reads the properties of <see cref="UIProcessFormHasFormResources"/> from the
		/// attributes in the XML element using the specified state object.
		/// </summary>
		/// <param name="serializationContext">The context to use for any
		/// serialization runtime information.</param>
		/// <param name="element">The instance of <see cref="UIProcessFormHasFormResources"/> being
		/// loaded.</param>
		/// <param name="reader">The Xml reader to use when reading.
		/// This method assumes the reader is positioned after all the attributes on the element have been read.</param>
		protected virtual void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
		}

		/// <summary>
		/// Reads properties of <see cref="UIProcessFormHasFormResources"/> required in the loaded state
		/// from child elements.
		/// </summary>
		/// <param name="serializationContext">The context to use for any serialization runtime information.</param>
		/// <param name="element">The instance of <see cref="UIProcessFormHasFormResources"/> to load to.</param>
		/// <param name="reader">The Xml reader to use when reading. This method assumes the reader is positioned on
		/// the first child element.</param>
		protected virtual void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
		}
		
		
		/// <summary>
		/// Reads the XML for the <see cref="UIProcessFormHasFormResources"/> instance if the XML element
		/// is for this serializer or a class derived from this serializer's domain class.
		/// </summary>
		/// <param name="serializationContext">The context to use for any serialization runtime information.</param>
		/// <param name="reader">The <see cref="System.Xml.XmlReader"/> to use when reading.
		/// This method assumes the reader is positioned on the element to be read.</param>
		/// <param name="partition">The partition containing the instance to load for.</param>
		/// <returns>The new instance, or <see langword="null"/> if the element type is incorrect.</returns>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
	
			if (reader == null)
				throw new System.ArgumentNullException("reader");

			if (partition == null)
				throw new System.ArgumentNullException("partition");

			return this.InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// Reads the XML for the <see cref="UIProcessFormHasFormResources"/>'s derived class instance
		/// if the XML element is for this serializer or a class derived from this serializer's domain class.
		/// </summary>
		/// <param name="serializationContext">The context to use for any serialization runtime information.</param>
		/// <param name="reader">The <see cref="System.Xml.XmlReader"/> to use when reading.
		/// This method assumes the reader is positioned on the element to be read.</param>
		/// <param name="partition">The partition containing the instance to load for.</param>
		/// <returns>The new instance, or <see langword="null"/> if the element type is incorrect.</returns>
		public override Microsoft.VisualStudio.Modeling.ElementLink TryCreateDerivedInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
	
			if (reader == null)
				throw new System.ArgumentNullException("reader");

			if (partition == null)
				throw new System.ArgumentNullException("partition");

			// With derived types only, an element whose tag equals this serializer's own tag is
			// not created here and falls through to the derived-class lookup instead.
			return this.InternalTryCreateInstance(serializationContext, reader, partition, true) as Microsoft.VisualStudio.Modeling.ElementLink;
		}
		
		/// <summary>
		/// Attempts to create a new instance of a domain class that is or is derived from
		/// the <see cref="UIProcessFormHasFormResources"/> domain class.
		/// </summary>
		/// <param name="serializationContext">The context to use for any serialization runtime information.</param>
		/// <param name="reader">The <see cref="System.Xml.XmlReader"/> to use when reading.
		/// This method expects the reader to be positioned on the element that is being read.</param>
		/// <param name="partition">The partition containing the instance to load for.</param>
		/// <param name="derivedTypesOnly">True to search only for derived instances of <see cref="UIProcessFormHasFormResources"/>/false to search for <see cref="UIProcessFormHasFormResources"/> and all derived instances.</param>
		/// <returns>A model element deserialized from the file or null if deserialization failed.</returns>
		private Microsoft.VisualStudio.Modeling.ModelElement InternalTryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition, bool derivedTypesOnly)
		{
			Microsoft.VisualStudio.Modeling.ModelElement instance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// Tag names are compared with the current culture's rules, ordinal case-sensitive
				// in effect only for cultures that treat the letters alike, and the derived-class
				// table uses the same comparer so both lookups agree on what counts as a match.
				string name = reader.LocalName;
				if (!derivedTypesOnly && string.Compare(name, this.XmlTagName, System.StringComparison.CurrentCulture) == 0)
				{
					instance = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The derived-class table is built once, on first use, from the partition's
					// domain data directory, and then reused for every later element this
					// serializer instance sees, even if a later call passes a different partition.
					if (this.derivedClasses == null)
					{
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Microsoft.VisualStudio.Modeling.DomainClassInfo childClassInfo = null;
					// A tag that matches no known descendant leaves the result null, and the
					// caller decides how to report it; the null check on the value guards against
					// a registered entry with no class info.
					if (this.derivedClasses.TryGetValue(name, out childClassInfo) && childClassInfo != null)
					{
						// The derived serializer is expected to derive from this serializer type
						// so that its own CreateInstance builds the matching derived link.
						SelvoFen.UIProcessDesigner.UIProcessFormHasFormResourcesSerializer childRelationshipSerializer = serializationContext.Directory.GetSerializer(childClassInfo.Id) as SelvoFen.UIProcessDesigner.UIProcessFormHasFormResourcesSerializer;
						instance = childRelationshipSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return instance;
		}
				
		/// <summary>
		/// Create an instance of <see cref="UIProcessFormHasFormResources"/>.
		/// </summary>
		/// <param name="serializationContext">The context to use for any serialization runtime information.</param>
		/// <param name="reader">The Xml reader to use when reading.
		/// This method assumes the reader is positioned on the element to be read.</param>
		/// <param name="partition">The partition containing the instance to load for.</param>
		/// <returns>The new instance.</returns>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Both ends of the new link start as placeholder role assignments; the element end is
			// filled in by ReadTargetRolePlayer once the target resource has been read from the
			// child XML.
			return new UIProcessFormHasFormResources(partition, Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(UIProcessFormHasFormResources.UIProcessFormDomainRoleId), Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(UIProcessFormHasFormResources.ElementDomainRoleId));
		}
		
		/// <summary>
		/// Constructs the derived classes lookup table with the expected XML qualified names and corresponding domain classes.
		/// </summary>
		/// <param name="serializationContext">The context to use for any serialization runtime information.</param>
		/// <param name="domainDataDirectory">The <see cref="Microsoft.VisualStudio.Modeling.DomainDataDirectory"/>.</param>
		/// <returns>Nothing.</returns>
		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// The table is keyed by each concrete descendant's XML tag name and never holds the
			// base class itself; the base class is matched earlier by comparing against
			// XmlTagName, so a base-class element never reaches this lookup.
			this.derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture); //It is ok to not fill the table with base class info. So far ReadRelationship is called only for derived classes.
			Microsoft.VisualStudio.Modeling.DomainClassInfo baseClassInfo = domainDataDirectory.GetDomainClass(UIProcessFormHasFormResources.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassInfos = baseClassInfo.AllDescendants;
			if (derivedClassInfos != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo in derivedClassInfos)
				{
					System.Type derivedImplementationClass = derivedClassInfo.ImplementationClass;
					// Abstract descendants are left out because no element of an abstract class
					// can be created from XML, so a tag for one would have nothing to build.
					if (!derivedImplementationClass.IsAbstract)
					{
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
						if (derivedSerializer != null)
						{
							string xmlTagName = derivedSerializer.XmlTagName;
							// Serializers with a null or empty tag name are not registered, so
							// they can never be picked by tag; two concrete descendants with the
							// same tag name would make Add throw while the table is being built.
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								this.derivedClasses.Add(xmlTagName, derivedClassInfo);
							}
						}
					}
				}			
			}
		}
		
		/// <summary>
		/// Reads the Xml for a <see cref="Microsoft.VisualStudio.Modeling.Moniker"/> from a file.
		/// </summary>
		/// <param name="serializationContext">The context to use for any serialization runtime information.</param>
		/// <param name="reader">The Xml reader to use when reading.
		/// This method assumes the reader is positioned on the element to be read.</param>
		/// <param name="sourceRolePlayer">The in-memory model element that is playing the source role of the relationship.</param>
		/// <param name="relDomainClassId">The GUID that identifies the relationship the moniker is used to resolve.</param>
		/// <param name="partition">The partition to use when creating new instances.</param>
		/// <exception cref="ArgumentNullException">serializationContext</exception>
		/// <exception cref="ArgumentNullException">reader</exception>
		/// <exception cref="ArgumentNullException">sourceRolePlayer</exception>
		/// <exception cref="ArgumentNullException">partition</exception>
		/// <returns>The constructed moniker on success; <see langword="null"/> on failure.</returns>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
	
			if (reader == null)
				throw new System.ArgumentNullException("reader");

			if (sourceRolePlayer == null)
				throw new System.ArgumentNullException("sourceRolePlayer");

			if (partition == null)
				throw new System.ArgumentNullException("partition");

			Microsoft.VisualStudio.Modeling.Moniker monikerInstance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string name = reader.LocalName;
				// MonikerTagName is empty here, so this branch matches only an element whose local
				// name is empty; normal elements go on to the derived-class moniker table.
				if (string.Compare(name, this.MonikerTagName, System.StringComparison.CurrentCulture) == 0)
				{
					monikerInstance = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Like the element table, the moniker table is built on first use and reused;
					// only descendants whose serializers give a non-empty moniker tag name are
					// entered.
					if (this.derivedClassMonikers == null)
					{
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo = null;
					if (this.derivedClassMonikers.TryGetValue(name, out derivedClassInfo) && derivedClassInfo != null)
					{
						SelvoFen.UIProcessDesigner.UIProcessFormHasFormResourcesSerializer derivedRelationshipSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as SelvoFen.UIProcessDesigner.UIProcessFormHasFormResourcesSerializer;
						// A match hands the moniker to the derived serializer; if that serializer
						// keeps this class's CreateMonikerInstance, the call throws
						// NotSupportedException.
						monikerInstance = derivedRelationshipSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return monikerInstance;
		}
		
		/// <summary>
		/// Throws <see cref="System.NotSupportedException"/>; this relationship is not referenced by monikers.
		/// </summary>
		/// <param name="serializationContext">The context to use for any serialization runtime information.</param>
		/// <param name="reader">The Xml reader to use when reading.
		/// This method assumes the reader is positioned on the element to be read.</param>
		/// <param name="sourceRolePlayer">The in-memory model element that is playing the source role of the relationship.</param>
		/// <param name="relDomainClassId">The GUID that identifies the relationship the moniker is used to resolve.</param>
		/// <param name="partition">The partition to use when creating new instances.</param>
		/// <exception cref="System.NotSupportedException">CreateMonikerInstance is not supported.</exception>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			throw new System.NotSupportedException();
		}
		
		/// <summary>
		/// Constructs the derived class monikers lookup table with the expected xml qualified names and corresponding domain classes.
		/// </summary>
		/// <param name="serializationContext">The context to use for any serialization runtime information.</param>
		/// <param name="domainDataDirectory">The <see cref="Microsoft.VisualStudio.Modeling.DomainDataDirectory"/>.</param>
		/// <returns>Nothing.</returns>
		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo baseClassInfo = domainDataDirectory.GetDomainClass(UIProcessFormHasFormResources.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassInfos = baseClassInfo.AllDescendants;
			if (derivedClassInfos != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo in derivedClassInfos)
				{
					// Abstract descendants are not filtered out here, unlike in the element table,
					// since a moniker tag only names a reference and creates no element of that
					// class.
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (derivedSerializer != null)
					{
						string monikerTag = derivedSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTag))
						{
							this.derivedClassMonikers.Add(monikerTag, derivedClassInfo);
						}
					}
				}			
			}
		}

		/// <summary>
		/// Reports that a <see cref="UIProcessFormHasFormResources"/> cannot be written as a moniker.
		/// When relationship elements are serialized, the containing element must be created with proper
		/// attributes on it so the relationship can be read back in when the model
		/// is loaded from disk.
		/// </summary>
		/// <param name="serializationContext">The context to use for any serialization runtime information.</param>
		/// <param name="element">The <see cref="UIProcessFormHasFormResources"/> instance to be serialized.</param>
		/// <param name="writer">The Xml writer to use to write the serialized form of the instance.
		/// Note that when writing out a moniker, this method should write its own element node - it cannot
		/// rely on the <see cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer"/>'s Write method to write the element node for it.
		/// </param>
		/// <param name="sourceRolePlayer">The in-memory model element that is playing the source role of the relationship.</param>
		/// <param name="relSerializer">The <see cref="Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer"/> for the specific
		/// relationship type being serialized.</param>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			// Writing a moniker only records an error on the context and writes nothing, so the
			// caller's output has no reference to this link.
			SelvoFen.UIProcessDesigner.UIProcessDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "UIProcessFormHasFormResources");
		}
		
		/// <summary>
		/// Throws <see cref="NotSupportedException"/>.  When relationship elements
		/// are serialized, the containing element must be created with proper
		/// attributes on it so the relationship can be read back in when the model
		/// is loaded from disk.
		/// </summary>
		/// <param name="serializationContext">The context to use for any serialization runtime information.</param>
		/// <param name="element">The model element instance to be serialized.</param>
		/// <param name="writer">The Xml writer to use when writing.
		/// This method should write the element node and all its attributes, but it should not write any
		/// of the element's child nodes.  Child nodes should be written/read by the
		/// serializers for the child nodes.
		/// Note that the Xml should be written in the annotated model format.
		/// </param>
		/// <param name="rootElementSettings">If this is a root level element the caller
		/// uses this to provide extra information about the location of the written
		/// xml element within the xml.  If this paramter is <see langword="null"/>,
		/// then this means that either all elements are in the same partition, or
		/// this element is being serialized as part of a serialization group.</param>
		/// <exception cref="NotSupportedException">Write is not supported.</exception>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			throw new System.NotSupportedException();
		}
	
		/// <summary>
		/// Writes the properties on the model element as Xml attributes.
		/// </summary>
		/// <param name="serializationContext">The context to use for any serialization runtime information.</param>
		/// <param name="element">The <see cref="UIProcessFormHasFormResources"/> instance to be serialized.</param>
		/// <param name="writer">The Xml writer to use when writing.</param>
		protected virtual void WritePropertiesAsAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
		}
		
		/// <summary>
		/// Writes the child element nodes.
		/// </summary>
		/// <param name="serializationContext">The context to use for any serialization runtime information.</param>
		/// <param name="element">The model element instance to be serialized.</param>
		/// <param name="writer">The Xml writer to use when writing.
		/// This method should write the element node and all its attributes, but it should not write any
		/// of the element's child nodes.  Child nodes should be written/read by the
		/// serializers for the child nodes.
		/// </param>
		protected virtual void WriteElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
		}

		/// <summary>
		/// Calculates the fully qualified name for this relationship.
		/// </summary>
		/// <param name="directory">The serializer directory to use for serialization.</param>
		/// <param name="element">The <see cref="UIProcessFormHasFormResources"/> instance to be serialized.</param>
		/// <exception cref="ArgumentNullException">directory</exception>
		/// <exception cref="ArgumentNullException">element</exception>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
				throw new System.ArgumentNullException("directory");
	
			if (element == null)
				throw new System.ArgumentNullException("element");
			
			// The element is expected to be this link type; any other type gives null here and the
			// next line throws NullReferenceException.
			UIProcessFormHasFormResources modelElement = element as UIProcessFormHasFormResources;
			Microsoft.VisualStudio.Modeling.ModelElement rolePlayer = modelElement.UIProcessForm;
			
			// The link's qualified name is borrowed from its form end; a link whose form end is
			// not set gets an empty name.
			if (rolePlayer != null)
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer rolePlayerSerializer = directory.GetSerializer(rolePlayer.GetDomainClass().Id);
				return rolePlayerSerializer.CalculateQualifiedName(directory, rolePlayer);
			}
			return string.Empty;
		}
		
		/// <summary>
		/// Retrieves the moniker qualifier to use for the serialized moniker.
		/// Should be the the same qualifier that was used in <see
		/// cref="CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory,Microsoft.VisualStudio.Modeling.ModelElement)" />.
		/// </summary>
		/// <param name="directory">The serializer directory to use for serialization.</param>
		/// <param name="element">The <see cref="UIProcessFormHasFormResources"/> instance for which the moniker is requested.</param>
		/// <exception cref="ArgumentNullException">directory</exception>
		/// <exception cref="ArgumentNullException">element</exception>
		/// <returns>The moniker qualifier to use, or <see langword="null"/> for no qualifier.</returns>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
				throw new System.ArgumentNullException("directory");
	
			if (element == null)
				throw new System.ArgumentNullException("element");
			
			// The qualifier comes from the form end in the same way as CalculateQualifiedName, so
			// the two stay consistent; with no form end it is empty, not null.
			UIProcessFormHasFormResources modelElement = element as UIProcessFormHasFormResources;
			Microsoft.VisualStudio.Modeling.ModelElement rolePlayer = modelElement.UIProcessForm;
			
			if (rolePlayer != null)
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer rolePlayerSerializer = directory.GetSerializer(rolePlayer.GetDomainClass().Id);
				return rolePlayerSerializer.GetMonikerQualifier(directory, rolePlayer);
			}
			return string.Empty;
		}

		/// <summary>
		/// Returns false.  Relationships don't have ids.
		/// </summary>
		public override bool SerializesId
		{
			get { return false; }
		}
		
		/// <summary>
		/// Returns false.  Relationships are never stored with a fully qualified type name.
		/// </summary>
		public override bool UsesFullForm
		{
			get { return false; }
		}
	}
}
