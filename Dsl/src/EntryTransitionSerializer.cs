namespace SelvoFen.UIProcessDesigner
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Diagnostics;
	using System.Globalization;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;

	#region EntryTransitionSerializer
	/// <summary>
	/// Serializer class to serialize relationship EntryTransition
	/// </summary>
	public class EntryTransitionSerializer : DomainRelationshipXmlSerializer
	{
		#region Fields
		/*Dictionary for all descendant DomainClasses indexed based on the XML elements representing them*/
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/*Dictionary for all descendant DomainClasses indexed based on the Moniker elements representing them*/
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion Fields

		#region Constructor
		/// <summary>
		/// Serializer Constructor
		/// </summary>
		public EntryTransitionSerializer()
		{
		}
		#endregion Constructor

		#region Read methods

		#region XmlTagName
		/// <summary>
		/// XML Tag which represents the serialized element (relationship)
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "entryTransition";
			}
		}
		#endregion

		#region MonikerTagName
		/// <summary>
		/// Moniker Tag which represents the serialized reference
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				// Empty because this link cannot be referenced by moniker. Empty names are also
				// never added to the derived moniker table.
				return string.Empty;
			}
		}
		#endregion

		#region MonikerAttributeName
		/// <summary>
		/// Name of the attribute in Moniker XML representing Moniker value
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				// Empty for the same reason as MonikerTagName: there is no moniker attribute to
				// read.
				return string.Empty;
			}
		}
		#endregion

		#region Read method
		/// <summary>
		/// Deserializes relationship EntryTransition from the XmlReader input
		/// </summary>
		/// <param name = "serializationContext">Serialization context containing
		/// information about the output of the serialization and any serialization
		/// errors. Use the Result member to report errors or to defer serialization.
		/// </param>
		/// <param name = "element">ModelElement being deserialized</param>
		/// <param name = "reader">XmlReader parsing the input</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Check For Null Parameters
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
			#region Read properties serialized as XML attributes
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			#endregion
			#region Read members serialized as child XML elements
			// If reading the attributes failed, the children are not read at all. The reader is
			// still skipped past the element at the end.
			if (!serializationContext.Result.Failed)
			{
				// An empty element cannot hold the target reference, so it is reported as a
				// dangling link instead.
				if (!reader.IsEmptyElement)
				{
					#region Skip to first child node
					SerializationUtilities.SkipToFirstChild(reader);
					#endregion
					// First child has to be the element pointing to the target role player
					ReadTargetRolePlayer(serializationContext, element, reader);
					// The loop ends at the first non-element node, normally the end tag, or as
					// soon as the result fails.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);

						#region Unexpected Xml element
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// Skipping the unrecognised element guarantees that the reader moves
							// forward, so the loop cannot spin on the same node.
							SerializationUtilities.Skip(reader);
						}
						#endregion
					}
				}
				else
				{
					// This means the reference is dangling and cannot be deserialized
					// Write out a warning message
					UIProcessDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "EntryTransition");
				}
			}
			#endregion
			#region Skip element to required position
			// Always runs, even after a failure or an empty element, so the reader ends up past
			// this whole element. The caller's loop then continues with the next sibling and does
			// not reread this one.
			SerializationUtilities.Skip(reader);
			#endregion
		}

		#endregion

		#region ReadTargetRolePlayer
		/// <summary>Helper method for reading the right role player from the Xml input.</summary>
		/// <param name="serializationContext">Serialization context containing
		/// information about the output of the serialization and any serialization
		/// errors. Use the Result member to report errors or to defer serialization.
		/// </param>
		/// <param name="element">ModelElement being deserialized</param>
		/// <param name="reader">XmlReader that points to the Xml input data</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Check For Null Parameters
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
			Moniker targetMoniker = null;
			DomainClassXmlSerializer targetElementSerializer = serializationContext.Directory.GetSerializer(FormResource.DomainClassId);
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// The moniker is built relative to the Previous role player, so that end of the
				// link must already be set when Read is called. The cast throws if the element is
				// not an EntryTransition.
				targetMoniker = targetElementSerializer.TryCreateMonikerInstance(serializationContext, reader, ((EntryTransition)element).Previous, EntryTransition.DomainClassId, element.Partition);
				if (targetMoniker != null)
				{
					#region Link Instantiation
					// Only the moniker is stored for the Next role. The actual form resource is
					// resolved later by the serialization engine, so a missing target shows up at
					// that point, not here.
					DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink, EntryTransition.NextDomainRoleId, targetMoniker);
					#region Advance to next element
					SerializationUtilities.Skip(reader);
					#endregion
					// Stops at the first child that yields a moniker. Any children after it are
					// left for the member loop in Read.
					break;
					#endregion
				}
				else
				{
					#region Invalid element found
					UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					#endregion
					#region Advance to next element
					// A child that is not a recognised form resource reference is reported and
					// skipped, and the search goes on with the next sibling. A leading stray
					// element therefore does not hide a valid target behind it.
					SerializationUtilities.Skip(reader);
					#endregion
				}
			}
			#region Dangling Reference
			// Reached when the loop ran out of sibling elements, or the result had already failed,
			// before any moniker was created. The link is then left without a Next role player.
			if (targetMoniker == null)
			{
				// This means the reference is dangling and cannot be deserialized
				// Write out a warning message
				UIProcessDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "EntryTransition");
			}
			#endregion
		}
		#endregion

		#region ReadPropertiesFromAttributes method
		/// <summary>Helper method for reading properties from the Xml attributes.</summary>
		/// <param name="serializationContext">Serialization context containing
		/// information about the output of the serialization and any serialization
		/// errors. Use the Result member to report errors or to defer serialization.
		/// </param>
		/// <param name="element">ModelElement being deserialized</param>
		/// <param name="reader">XmlReader that points to the Xml input data</param>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}
		#endregion

		#region ReadElements method
		/// <summary>Helper method for reading properties from the child XML elements.</summary>
		/// <param name="serializationContext">Serialization context containing
		/// information about the output of the serialization and any serialization
		/// errors. Use the Result member to report errors or to defer serialization.
		/// </param>
		/// <param name="element">ModelElement being deserialized</param>
		/// <param name="reader">XmlReader that points to the Xml input data</param>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}
		#endregion

		#region TryCreateInstance
		/// <summary>
		/// Tries to create an instance of EntryTransition using Xml input from XmlReader.
		/// Could be used to create instances of this class or any derived ones.
		/// </summary>
		/// <param name = "serializationContext">Serialization context containing
		/// information about the output of the serialization and any serialization
		/// errors. Use the Result member to report errors or to defer serialization.
		/// </param>
		/// <param name = "reader">XmlReader through which the input is parsed</param>
		/// <param name = "partition">Partition into which the ModelElement should go.</param>
		/// <returns>A ModelElement instance (of the specific subclass) for all valid input. 
		/// Returns null for invalid input.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Check For Null Parameters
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

			// Only create instance of this class or any of its valid descendant classes
			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}
		#endregion

		#region TryCreateDerivedInstance
		/// <summary>
		/// Tries to create an instance of EntryTransition using Xml input from XmlReader.
		/// Will only try to create an instance of a class derived from this serializer's
		/// associated DomainClass.
		/// </summary>
		/// <param name = "serializationContext">Serialization context containing
		/// information about the output of the serialization and any serialization
		/// errors. Use the Result member to report errors or to defer serialization.
		/// </param>
		/// <param name = "reader">XmlReader through which the input is parsed</param>
		/// <param name = "partition">Partition into which the ModelElement should go.</param>
		/// <returns>A ModelElement instance (of the specific subclass) for all valid input.
		/// Returns null for invalid input.</returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Check For Null Parameters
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

			// Only create instance of any of the valid descendant classes
			// Do not create instance of this class itself
			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}
		#endregion

		#region InternalTryCreateInstance
		/*Internal helper method to construct instances of specific element*/
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement instance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// Check if it is the correct Xml element containing the data for this particular element
				if (!derivedTypesOnly && string.Compare(localName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					instance = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built lazily, once per serializer instance, from the first
					// context and directory that need it. It is not rebuilt on later calls.
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo derivedDomainClass = null;
					// An unknown tag leaves instance as null, which callers read as "not this
					// relationship".
					if (derivedClasses.TryGetValue(localName, out derivedDomainClass))
					{
						if (derivedDomainClass != null)
						{
							#region CreateInstance using derived class's serializer
							EntryTransitionSerializer serializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id) as EntryTransitionSerializer;
							instance = serializer.CreateInstance(serializationContext, reader, partition);
							#endregion
						}
					}
				}
			}
			return instance;
		}
		#endregion

		#region CreateInstance
		/// <summary>
		/// Creates an instance of EntryTransition using Xml input from XmlReader.
		/// </summary>
		/// <param name = "serializationContext">Serialization context containing
		/// information about the output of the serialization and any serialization
		/// errors. Use the Result member to report errors or to defer serialization.
		/// </param>
		/// <param name = "reader">XmlReader through which the input is parsed</param>
		/// <param name = "partition">Partition into which the ModelElement should go.</param>
		/// <returns>ModelElement instance</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Both ends start as placeholders. Previous is filled in by whoever owns the reading,
			// and Next is set from the moniker in ReadTargetRolePlayer.
			RoleAssignment[] linkRoleAssignments = new RoleAssignment[]{RoleAssignment.CreatePlaceholderRoleAssignment(EntryTransition.PreviousDomainRoleId),RoleAssignment.CreatePlaceholderRoleAssignment(EntryTransition.NextDomainRoleId)};
			
			return new EntryTransition( partition, linkRoleAssignments );
			
		}
		#endregion

		/*Helper methods for the derived classes table*/
		#region ConstructDerivedClassesLookupTable
		/*Contructs a table of all descendant serializers indexed by the XML tag of their elements*/
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Tags are matched with a current-culture, case-sensitive comparer, the same
			// comparison used for XmlTagName above.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(EntryTransition.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				Type instanceType;
				DomainClassXmlSerializer instanceSerializer;
				string derivedClassName;
				foreach (DomainClassInfo currentDomainClass in allDescendants)
				{
					instanceType = currentDomainClass.ImplementationClass;
					// Skip abstract classes
					if (!instanceType.IsAbstract)
					{
						// Try to get associated serializer
						instanceSerializer = serializationContext.Directory.GetSerializer(currentDomainClass.Id);
						if (instanceSerializer != null)
						{
							// Map from Xml element name to the associated domain class
							derivedClassName = instanceSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(derivedClassName))
							{
								// Add throws if two concrete descendants share the same XML tag.
								// Descendants whose tag is null or empty are left out.
								derivedClasses.Add(derivedClassName, currentDomainClass);
							}
						}
					}
				}
			}
		}
		#endregion
		#endregion Read methods

		#region Moniker methods

		#region TryCreateMonikerInstance
		/// <summary>
		/// Tries to create a Moniker instance using input from the given XmlReader.
		/// </summary>
		/// <param name="serializationContext">SerializationContext containing errors from serialization.</param>
		/// <param name="reader">XmlReader containing input from which to create Monikers.</param>
		/// <param name="sourceRolePlayer">Source element.</param>
		/// <param name="relDomainClassId">Relationship to be serialized.</param>
		/// <param name="partition">Partition to which this moniker belongs.</param>
		/// <returns>Moniker instance</returns>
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
			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// An element's local name is never empty, so with an empty MonikerTagName matches
				// in practice go through the derived-class table.
				if (string.Compare(localName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo derivedDomainClass = null;
					if (derivedClassMonikers.TryGetValue(localName, out derivedDomainClass))
					{
						if (derivedDomainClass != null)
						{
							#region CreateMonikerInstance using derived class's serializer
							EntryTransitionSerializer serializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id) as EntryTransitionSerializer;
							moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
							#endregion
						}
					}
				}
			}
			return moniker;
		}
		#endregion

		#region CreateMonikerInstance
		/// <summary>
		/// Creates a Moniker instance using input from specified XmlReader
		/// </summary>
		/// <param name="serializationContext">SerializationContext for errors</param>
		/// <param name="reader">Xml input data</param>
		/// <param name="sourceRolePlayer">targetRolePlayer</param>
		/// <param name="relDomainClassId">The relationship being serialized</param>
		/// <param name="partition">Partition</param>
		/// <returns>Moniker instance.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Creating a moniker for this link is not supported. TryCreateMonikerInstance only
			// gets here when an element's tag matches an empty MonikerTagName.
			throw new NotSupportedException();
		}
		#endregion

		#region ConstructDerivedClassMonikersLookupTable
		/*Contructs a table of all descendant serializers indexed by the XML tag of their Monikers*/
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(EntryTransition.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				DomainClassXmlSerializer instanceSerializer;
				string derivedClassMonikerName;
				foreach (DomainClassInfo currentDomainClass in allDescendants)
				{
					// Try to get associated serializer
					instanceSerializer = serializationContext.Directory.GetSerializer(currentDomainClass.Id);
					if (instanceSerializer != null)
					{
						// Map from Xml moniker name to the associated domain class
						derivedClassMonikerName = instanceSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedClassMonikerName))
						{
							// As with the instance table, a moniker tag shared by two descendants
							// makes Add throw.
							derivedClassMonikers.Add(derivedClassMonikerName, currentDomainClass);
						}
					}
				}
			}
		}
		#endregion
		#endregion Moniker methods

		#region Write methods

		#region WriteMoniker method
		/// <summary>
		/// Writes the moniker for a particular EntryTransition instance to the output
		/// XmlWriter extracted from the SerializationContext.
		/// </summary>
		/// <param name="serializationContext">Serialization context containing
		/// information about the output of the serialization and any serialization
		/// errors. Use the Result member to report errors or to defer serialization.
		/// </param>
		/// <param name="element">ModelElement to be serialized.</param>
		/// <param name="writer">Xml writer to which to write output.</param>
		/// <param name="sourceRolePlayer">Source role player.</param>
		/// <param name="relSerializer">Relationship serializer.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// This link has no moniker form, so a request to write one only adds a message to the
			// context and writes nothing.
			UIProcessDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "EntryTransition");
		}
		#endregion

		#region Write method
		/// <summary>
		/// Serializes the element to the provided XmlWriter
		/// </summary>
		/// <param name = "serializationContext">Serialization context containing
		/// information about the output of the serialization and any serialization
		/// errors. Use the Result member to report errors or to defer serialization.
		/// </param>
		/// <param name = "element">ModelElement being serialized</param>
		/// <param name = "writer">Xml writer being written to</param>
		/// <param name="rootElementSettings">Settings regarding additional root-level elements to be written.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// This link is never written as a standalone element, so this entry point is not
			// supported.
			throw new NotSupportedException();
		}
		#endregion

		#region WritePropertiesAsAttributes method
		/// <summary>Helper method for serializing properties as Xml attributes.</summary>
		/// <param name="serializationContext">Serialization context containing
		/// information about the output of the serialization and any serialization
		/// errors. Use the Result member to report errors or to defer serialization.
		/// </param>
		/// <param name="element">ModelElement being serialized</param>
		/// <param name="writer">XmlWriter where output is written</param>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}
		#endregion

		#region WriteElements method
		/// <summary>Helper method for serializing properties as child Xml elements.</summary>
		/// <param name="serializationContext">Serialization context containing
		/// information about the output of the serialization and any serialization
		/// errors. Use the Result member to report errors or to defer serialization.
		/// </param>
		/// <param name="element">ModelElement being serialized</param>
		/// <param name="writer">XmlWriter where output is written</param>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}
		#endregion
		#endregion Write methods

		#region CalculateQualifiedName method
		/// <summary>
		/// Calculate the qualified name by interrogating the ModelElement.
		/// </summary>
		/// <param name = "directory">Serializer directory to be used.</param>
		/// <param name = "element">ModelElement being serialized.</param>
		/// <returns>qualified name from the link</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check For Null Parameters
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			#endregion

			// Get source ModelElement
			EntryTransition entryTransition = element as EntryTransition;
			ModelElement sourceElement = entryTransition.Previous;

			// Calculate the moniker using the serializer for the source element
			if (sourceElement != null)
			{
				// The link's name comes from its source, so two links from the same source get the
				// same qualified name.
				DomainClassXmlSerializer sourceSerializer = directory.GetSerializer(sourceElement.GetDomainClass().Id);
				return sourceSerializer.CalculateQualifiedName(directory, sourceElement);
			}
			// A link without a source has no qualified name, and an empty string is returned.
			return string.Empty;
		}
		#endregion

		#region GetMonikerQualifier method
		/// <summary>
		/// Returns qualifier for moniker.
		/// </summary>
		/// <param name = "directory">Serializer Directory to be used.</param>
		/// <param name = "element">ModelElement whose moniker is to be created.</param>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check for null parameters
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			#endregion

			// Get source ModelElement
			EntryTransition entryTransition = element as EntryTransition;
			ModelElement sourceElement = entryTransition.Previous;

			// Calculate the moniker using the serializer for the source element
			if (sourceElement != null)
			{
				DomainClassXmlSerializer sourceSerializer = directory.GetSerializer(sourceElement.GetDomainClass().Id);
				return sourceSerializer.GetMonikerQualifier(directory, sourceElement);
			}
			// As in CalculateQualifiedName, a link without a source yields an empty qualifier.
			return string.Empty;
		}
		#endregion

		#region MonikerizeReference method
		/// <summary>
		/// Parses Moniker (XML), which is text, to extract the moniker,
		/// which could be fully qualified or non-qualified, and constructs
		/// a MonikerKey.
		/// The Moniker is obtained from Monikerized Xml Input during deserialization
		/// when processing references.
		/// </summary>
		/// <param name = "serializationContext">Serialization context containing
		/// information about the output of the serialization and any serialization
		/// errors. Use the Result member to report errors or to defer serialization.
		/// </param>
		/// <param name = "sourceElement">Source reference of the relationship being serialized/deserialized.</param>
		/// <param name = "domainClassId">Class Id of the target DomainRole being serialized/deserialized.</param>
		/// <param name = "monikerString">The moniker which will be parsed to a MonikerKey</param>
		///<param name = "store">Store in which the deserialization process is happening.</param>
		/// <returns>A new Moniker so that the calling component,
		/// like the serialization engine can resolve it.</returns>
		public override Microsoft.VisualStudio.Modeling.Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, Guid domainClassId, string monikerString, Store store)
		{
			#region Check For Null Parameters
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (sourceElement == null)
			{
				throw new ArgumentNullException("sourceElement");
			}
			if (string.IsNullOrEmpty(monikerString))
			{
				// An empty moniker string is rejected the same way as null, with
				// ArgumentNullException.
				throw new ArgumentNullException("monikerString");
			}
			if (store == null)
			{
				throw new ArgumentNullException("store");
			}
			#endregion

			MonikerKey monikerKey = null;
			// CASE 1. No need to qualify moniker
			if (SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				monikerKey = new MonikerKey(monikerString, EntryTransition.DomainClassId, domainClassId, store);
			}
			// CASE 2. Need to qualify moniker
			else
			{
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string sourceQualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// A relative moniker is prefixed with the source's qualifier. For example,
				// qualifier "Proc1" and moniker "Form1" give the key "Proc1/Form1".
				monikerKey = new MonikerKey(string.Format(CultureInfo.CurrentCulture, "{0}/{1}",
					sourceQualifier, monikerString),
					EntryTransition.DomainClassId, domainClassId, store);
			}
			return new Moniker(monikerKey, store);
		}
		#endregion

		#region SerializeReference method
		/// <summary>
		/// Converts fully qualified reference <see cref = "ModelElement" /> to nonqualified string representation for serialization.
		/// </summary>
		/// <param name = "serializationContext">Serialization context containing
		/// information about the output of the serialization and any serialization
		/// errors. Use the Result member to report errors or to defer serialization.
		/// </param>
		/// <param name = "sourceElement">Source reference of the relationship for which non-qualified string representation is to be obtained.</param>
		/// <param name = "targetElement">Target reference of the relationship for which non-qualified string representation is to be obtained.</param>
		/// <returns>Nonqualified string representation of the reference</returns>
		public override string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement)
		{
			#region Check For Null Parameters
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (sourceElement == null)
			{
				throw new ArgumentNullException("sourceElement");
			}
			if (targetElement == null)
			{
				throw new ArgumentNullException("targetElement");
			}
			#endregion

			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			string targetFullQualifier = targetSerializer.CalculateQualifiedName(serializationContext.Directory, targetElement);

			// CASE 1. Check if moniker can be non-qualified.
			string targetMonikerQualifier = targetSerializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			// The target can only be shortened when it has a qualifier that matches the source's
			// qualifier exactly.
			if (!string.IsNullOrEmpty(targetMonikerQualifier))
			{
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string sourceMonikerQualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				if (string.Compare(targetMonikerQualifier, sourceMonikerQualifier, StringComparison.CurrentCulture) == 0)
				{
					// Drops the qualifier and the "/" after it. For example, the full name
					// "Proc1/Form1" with qualifier "Proc1" gives the substring from index 6, which
					// is "Form1".
					string nonQualifiedMoniker = targetFullQualifier.Substring(targetMonikerQualifier.Length + 1);
					// The shortened form is kept only if it cannot itself be mistaken for a fully
					// qualified moniker. Otherwise the full name is written.
					if (!SimpleMonikerResolver.IsFullyQualified(nonQualifiedMoniker))
					{
						targetFullQualifier = nonQualifiedMoniker;
					}
				}
			}
			return targetFullQualifier;
		}
		#endregion

		#region SerializesId property
		/// <summary>
		/// Property to check if this entity has unecessary ID inside XML
		/// </summary>
		public override bool SerializesId
		{
			get
			{
				// No Id attribute is written for this link.
				return false;
			}
		}
		#endregion

		#region UsesFullForm property
		/// <summary>
		/// Property to check if this entity has unecessary full namespace inside XML
		/// </summary>
		public override bool UsesFullForm
		{
			get
			{
				// The short form of the element is used, without the full namespace.
				return false;
			}
		}
		#endregion
	}
	#endregion EntryTransitionSerializer
}
