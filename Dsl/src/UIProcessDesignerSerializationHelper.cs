using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Validation;

namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// Provides helper methods for serialization/deserialization of the UIProcessForm/UIProcessDesignerDiagram Domain Model.
	/// </summary>
	public abstract class UIProcessDesignerSerializationHelperBase
	{
		private DomainXmlSerializerDirectory directory;
		
		/// <summary>
		/// This method loads a serialized model from the specified file path.
		/// </summary>
		/// <param name="store">The Store in which to load the Model.</param>
		/// <param name="fileName">The file to deserialize.</param>
		/// <param name="schemaResolver">An ISchemaResolver to be attached to the Serializationcontext created for this exercise. Can be null</param>
		/// <param name="validationController">A ValidationController to be used for validating the model. Can be null</param>
		/// <exception cref="ArgumentNullException">Generated Code.</exception>
		/// <returns>The Root Model class instance</returns>
		public virtual UIProcessForm LoadModel(Store store, string fileName, ISchemaResolver schemaResolver, ValidationController validationController)
		{
			if(store == null)
			{
				throw new ArgumentNullException("store");
			}
			return LoadModel(new SerializationResult(), store.DefaultPartition, fileName, schemaResolver, validationController);
		}
		/// <summary>
		/// This method loads a serialized model from the specified file path.
		/// </summary>
		/// <param name="serializationResult">Contains the result of the deserialization</param>
		/// <param name="store">The Store in which to load the Model.</param>
		/// <param name="fileName">The file to deserialize.</param>
		/// <param name="schemaResolver">An ISchemaResolver to be attached to the Serializationcontext created for this exercise. Can be null</param>
		/// <param name="validationController">A ValidationController to be used for validating the model. Can be null</param>
		/// <exception cref="ArgumentNullException">Generated Code.</exception>
		/// <returns>The Root Model class instance</returns>
		public virtual UIProcessForm LoadModel(SerializationResult serializationResult, Store store, string fileName, ISchemaResolver schemaResolver, ValidationController validationController)
		{
			if(store == null)
			{
				throw new ArgumentNullException("store");
			}
			return LoadModel(serializationResult, store.DefaultPartition, fileName, schemaResolver, validationController);
		}
		/// <summary>
		/// This method loads a serialized model from the specified file path.
		/// </summary>
		/// <param name="serializationResult">Contains the result of the deserialization</param>
		/// <param name="partition">The Partition in which to load the Model.</param>
		/// <param name="fileName">The file to deserialize.</param>
		/// <param name="schemaResolver">An ISchemaResolver to be attached to the Serializationcontext created for this exercise. Can be null</param>
		/// <param name="validationController">A ValidationController to be used for validating the model. Can be null</param>
		/// <exception cref="ArgumentNullException">Generated Code.</exception>
		/// <return>The Root Model class instance</return>
		public virtual UIProcessForm LoadModel(SerializationResult serializationResult, Partition partition, string fileName, ISchemaResolver schemaResolver, ValidationController validationController)
		{
			if(serializationResult == null)
			{
				throw new ArgumentNullException("serializationResult");
			}
			if(partition == null)
			{
				throw new ArgumentNullException("partition");
			}
			if(string.IsNullOrEmpty(fileName))
			{
				throw new ArgumentNullException("fileName");
			}
			// LoadModel nests its own load transaction inside the caller's, so an outer
			// transaction must already be open on the store.
			if(!partition.Store.TransactionActive)
			{
				throw new System.InvalidOperationException(SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel.SingletonResourceManager.GetString("MissingTransaction"));
			}
			// Get the modelRoot.
			UIProcessForm modelRoot = null;
			// Without a serializer for the root class the file is never opened and null is
			// returned.
			DomainClassXmlSerializer modelRootSerializer = Directory.GetSerializer(SelvoFen.UIProcessDesigner.UIProcessForm.DomainClassId);
			if (modelRootSerializer != null)
			{
				// Deserialize the modelRoot
				using (FileStream modelFileStream = File.OpenRead(fileName))
				{
					// The second argument marks this as a serialization transaction. It is
					// committed below only if it is still active.
					using (Transaction loadModelTxn = partition.Store.TransactionManager.BeginTransaction("Load Model from " + fileName, true))
					{
						SerializationContext serializationContext = new SerializationContext(Directory, modelFileStream.Name, serializationResult);
						SetupMonikerResolver(serializationContext, partition.Store);
						// Files of five bytes or fewer are not parsed at all. modelRoot stays null
						// and no error is recorded, so a fresh default root is created below: an
						// empty file loads as a new model rather than failing.
						if (modelFileStream.Length > 5)
						{
							XmlReaderSettings modelSettings = new XmlReaderSettings();
							try
							{
								using (XmlReader modelXmlReader = XmlReader.Create(modelFileStream, modelSettings))
								{
									modelXmlReader.MoveToContent();
									// Deserialize the model root
									modelRoot = modelRootSerializer.TryCreateInstance(serializationContext, modelXmlReader, partition) as UIProcessForm;
									// TryCreateInstance yields null when the root element does not
									// produce a UIProcessForm. The rest of the element is read
									// only when a root was made and no error has been recorded.
									if (modelRoot != null && !serializationResult.Failed)
									{
										DomainClassXmlSerializer rootModelElementSerializer = Directory.GetSerializer(modelRoot.GetDomainClass().Id);
										rootModelElementSerializer.ReadRootElement(serializationContext, modelRoot, modelXmlReader, schemaResolver);
									}
								}
							}
							catch (XmlException ex)
							{
								// A malformed document is recorded as an error in
								// serializationResult instead of propagating. Failed then blocks
								// both the default root and validation.
								SerializationUtilities.AddMessage(serializationContext, SerializationMessageKind.Error, ex);
							}
						}
						// A default root is made only when nothing was read and no error was
						// recorded. After an error the caller gets null, or the partly read root,
						// together with the messages, and never an empty model in place of the
						// failure.
						if (modelRoot == null && !serializationResult.Failed)
						{
							//if there is no input, create a new one.
							modelRoot = CreateModelHelper(partition);
						}
						// Top-level transaction switched to a rollback, so if the transaction is still
						// active then the serialization was successful.
						if (loadModelTxn.IsActive)
						{
							loadModelTxn.Commit();
						}
					}
					//Only do some validation if everything is ok (stil no error)
					if (!serializationResult.Failed && validationController != null)
					{
						// Validation runs only after the load transaction has ended, so rules see
						// the finished model. The observer copies validation messages into
						// serializationResult only for the length of this call and unregisters on
						// dispose, so later validation runs do not write into this result.
						using (new SerializationValidationObserver(serializationResult, validationController))
						{
							validationController.Validate(partition, ValidationCategories.Load);
						}
					}
				}
			}
			return modelRoot;
		}
		/// <summary>
		/// This method saves a serialized model to the specified file path.
		/// </summary>
		/// <param name="serializationResult">Contains the result of the serialization</param>
		/// <param name="modelRoot">The model to be serialized</param>
		/// <param name="fileName">The file to be created</param>
		public virtual void SaveModel(SerializationResult serializationResult, UIProcessForm modelRoot, string fileName)
		{
			SaveModel(serializationResult, modelRoot, fileName, Encoding.UTF8, false);
		}
		/// <summary>
		/// This method saves a serialized model to the specified file path.
		/// </summary>
		/// <param name="serializationResult">Contains the result of the serialization</param>
		/// <param name="modelRoot">The model to be serialized</param>
		/// <param name="fileName">The file to be created</param>
		/// <param name="writeOptionalPropertiesWithDefaultValue">True to write all optional properties, false to write optional properties only if they do not have their default values.</param>
		public virtual void SaveModel(SerializationResult serializationResult, UIProcessForm modelRoot, string fileName, bool writeOptionalPropertiesWithDefaultValue)
		{
			SaveModel(serializationResult, modelRoot, fileName, Encoding.UTF8, writeOptionalPropertiesWithDefaultValue);
		}
		/// <summary>
		/// This method saves a serialized model to the specified file path. If at least one error is added to
		/// <paramref name="serializationResult"/> the model is not serialized.
		/// </summary>
		/// <param name="serializationResult">Contains the result of the serialization</param>
		/// <param name="modelRoot">The model to be serialized</param>
		/// <param name="fileName">The file to be created</param>
		/// <param name="encoding">The encoding of the serialized file</param>
		/// <param name="writeOptionalPropertiesWithDefaultValue">True to write all optional properties, false to write optional properties only if they do not have their default values.</param>
		public virtual void SaveModel(SerializationResult serializationResult, UIProcessForm modelRoot, string fileName, Encoding encoding, bool writeOptionalPropertiesWithDefaultValue)
		{
			if(serializationResult == null)
			{
				throw new ArgumentNullException("serializationResult");
			}
			if(modelRoot == null)
			{
				throw new ArgumentNullException("modelRoot");
			}
			if(string.IsNullOrEmpty(fileName))
			{
				throw new ArgumentNullException("fileName");
			}
			if(serializationResult.Failed)
			{
				// if there has been at least one error do not serialize the file.
				return;
			}
			// Serializing into memory first keeps a serialization error from reaching the disk.
			// FileMode.Create truncates an existing file, so the file is opened only after the
			// whole model was written without error.
			using(MemoryStream memoryStream = InternalSaveModel(serializationResult, modelRoot, fileName, encoding, writeOptionalPropertiesWithDefaultValue))
			{
				if(!serializationResult.Failed && memoryStream != null)
				{
				using (FileStream fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None))
				{
					using(BinaryWriter writer = new BinaryWriter(fileStream, encoding))
					{
						// The bytes were already encoded by the StreamWriter in InternalSaveModel.
						// Write(byte[]) copies them as they are, and ToArray takes only the
						// written length, not the spare capacity.
						writer.Write(memoryStream.ToArray());
					}
				}
				}
			}
		}
		private MemoryStream InternalSaveModel(SerializationResult serializationResult, UIProcessForm modelRoot, string fileName, Encoding encoding, bool writeOptionalPropertiesWithDefaultValue)
		{
			MemoryStream memoryStream = new MemoryStream();
			DomainClassXmlSerializer rootModelElementSerializer = Directory.GetSerializer(modelRoot.GetDomainClass().Id);
			if (rootModelElementSerializer != null)
			{
				SerializationContext serializationContext = new SerializationContext(Directory, fileName, serializationResult);
	            serializationContext.WriteOptionalPropertiesWithDefaultValue = writeOptionalPropertiesWithDefaultValue;
		            XmlWriterSettings modelXmlWriterSettings = new XmlWriterSettings { Indent = true, Encoding = encoding };
			    	// Disposing the writers flushes all text into memoryStream and also closes it,
			    	// so callers only read the bytes back afterwards. When writing to a
			    	// TextWriter, the XmlWriter takes the declared encoding from the StreamWriter.
			    	// With Encoding.UTF8 that writer puts a byte order mark first.
			    	using (StreamWriter streamWriter = new StreamWriter(memoryStream, encoding))
			    	{
				        using (XmlWriter modelXmlWriter = XmlWriter.Create(streamWriter, modelXmlWriterSettings))
				        {
				        	rootModelElementSerializer.WriteRootElement(serializationContext, modelRoot, modelXmlWriter);
			        	}
			    	}
			}
			return memoryStream;
		}
		private MemoryStream InternalSaveDiagram(SerializationResult serializationResult, UIProcessDesignerDiagram diagram, string diagramFileName, Encoding encoding, bool writeOptionalPropertiesWithDefaultValue)
		{
			MemoryStream memoryStream = new MemoryStream();
			DomainClassXmlSerializer diagramSerializer = Directory.GetSerializer(diagram.GetDomainClass().Id);
			if (diagramSerializer != null)
			{
				SerializationContext serializationContext = new SerializationContext(Directory, diagramFileName, serializationResult);
	            serializationContext.WriteOptionalPropertiesWithDefaultValue = writeOptionalPropertiesWithDefaultValue;            XmlWriterSettings diagramXmlWriterSettings = new XmlWriterSettings { Indent = true, Encoding = encoding };

			    // Same pattern as InternalSaveModel: the writers close memoryStream on dispose,
			    // and the caller reads the encoded bytes back with ToArray.
			    using (StreamWriter streamWriter = new StreamWriter(memoryStream, encoding))
			    {
			        using (XmlWriter diagramXmlWriter = XmlWriter.Create(streamWriter, diagramXmlWriterSettings))
			        {
			        	diagramSerializer.WriteRootElement(serializationContext, diagram, diagramXmlWriter);
					}
				}
			}
			return memoryStream;
		}
		/// <summary>
		/// This method creates and initializes the model after it is loaded.
		/// </summary>
		protected internal virtual UIProcessForm CreateModelHelper(Partition modelPartition)
		{
			// Overridable hook for a new model. It creates an element in the partition, so it
			// needs the active load transaction.
			UIProcessForm modelRoot = new UIProcessForm(modelPartition);
			
			return modelRoot;
		}
		
		#region DiagramSerialization
		/// <summary>
		/// This method loads a serialized model and diagram from the specified file paths.
		/// This method will initialize the ModelStore if provided, otherwise, it will use the
		/// Store in the loadedDiagram.
		/// </summary>
		/// <param name="store">The Store in which to load the Model.</param>
		/// <param name="modelFileName">The file path to deserialize the Model from.</param>
		/// <param name="diagramFileName">The file path to deserialize the Diagram from. If the file associated to a diagram path does not exist or empty, a default diagram is created.</param>
		/// <param name="schemaResolver">An ISchemaResolver to be attached to the Serializationcontext created for this exercise. Can be null</param>
		/// <param name="validationController">A ValidationController to be used for validating the model. Can be null</param>
		/// <exception cref="ArgumentNullException">Generated Code.</exception>
		public virtual UIProcessForm LoadModelAndDiagram(Store store, string modelFileName, string diagramFileName, ISchemaResolver schemaResolver, ValidationController validationController)
		{
			return LoadModelAndDiagram(new SerializationResult(), store, modelFileName, diagramFileName, schemaResolver, validationController);
		}
		/// <summary>
		/// This method loads a serialized model and diagram from the specified file paths.
		/// </summary>
		/// <param name="serializationResult">Contains the result of the deserialization</param>
		/// <param name="store">The Store in which to load the Model.</param>
		/// <param name="modelFileName">The file path to deserialize the Model from.</param>
		/// <param name="diagramFileName">The file path to deserialize the Diagram from. If the file associated to a diagram path does not exist or empty, a default diagram is created.</param>
		/// <param name="schemaResolver">An ISchemaResolver to be attached to the Serializationcontext created for this exercise. Can be null</param>
		/// <param name="validationController">A ValidationController to be used for validating the model. Can be null</param>
		/// <exception cref="ArgumentNullException">Generated Code.</exception>
		public virtual UIProcessForm LoadModelAndDiagram(SerializationResult serializationResult, Store store, string modelFileName, string diagramFileName, ISchemaResolver schemaResolver, ValidationController validationController)
		{
			if (store == null)
			{
				throw new ArgumentNullException("store");
			}
			return LoadModelAndDiagram(serializationResult, store.DefaultPartition, modelFileName, store.DefaultPartition, diagramFileName, schemaResolver, validationController);
		}
		/// <summary>
		/// This method loads a serialized model and diagram from the specified file paths.
		/// </summary>
		/// <param name="serializationResult">Contains the result of the serialization</param>
		/// <param name="modelPartition">The partition in which to load the Model.</param>
		/// <param name="modelFileName">The file path to deserialize the Model from.</param>
		/// <param name="diagramPartition">The partition in which to load the Diagram.</param>
		/// <param name="diagramFileName">The file path to deserialize the Diagram from. If the file associated to a diagram path does not exist or empty, a default diagram is created.</param>
		/// <param name="schemaResolver">An ISchemaResolver to be attached to the Serializationcontext created for this exercise. Can be null</param>
		/// <param name="validationController">A ValidationController to be used for validating the model. Can be null</param>
		/// <exception cref="ArgumentNullException">Generated Code.</exception>
		public virtual UIProcessForm LoadModelAndDiagram(SerializationResult serializationResult, Partition modelPartition, string modelFileName, Partition diagramPartition, string diagramFileName, ISchemaResolver schemaResolver, ValidationController validationController)
		{
			if (serializationResult == null)
			{
				throw new ArgumentNullException("serializationResult");
			}
			if (modelPartition == null)
			{
				throw new ArgumentNullException("modelPartition");
			}
			if (diagramPartition == null)
			{
				throw new ArgumentNullException("diagramPartition");
			}
			// modelFileName is checked inside LoadModel.
			if (string.IsNullOrEmpty(diagramFileName))
			{
				throw new ArgumentNullException("diagramFileName");
			}
			// Checked on the diagram partition's store; LoadModel checks the model partition's
			// store.
			if (!diagramPartition.Store.TransactionActive)
			{
				throw new System.InvalidOperationException(SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel.SingletonResourceManager.GetString("MissingTransaction"));
			}
			// load the model.
			UIProcessForm modelRoot = LoadModel(serializationResult, modelPartition, modelFileName, schemaResolver, validationController);
			// On a model failure the diagram file is never opened, and the caller gets whatever
			// LoadModel returned, possibly null.
			if (serializationResult.Failed)
			{
				return modelRoot;
			}
			// Get the diagram.
			UIProcessDesignerDiagram diagram = null;
			DomainClassXmlSerializer diagramSerializer = Directory.GetSerializer(UIProcessDesignerDiagram.DomainClassId);
			if (diagramSerializer != null)
			{
				// A missing diagram file is not an error. A default diagram is created in the
				// caller's transaction, with no validation.
				if (!File.Exists(diagramFileName))
				{
					// Create a default diagram
					diagram = CreateDiagramHelper(diagramPartition, modelRoot);
				}
				else
				{
					// Deserialize the diagram
					using (FileStream diagramFileStream = File.OpenRead(diagramFileName))
					{
						SerializationContext serializationContext = new SerializationContext(Directory, diagramFileStream.Name, serializationResult);
						SetupMonikerResolver(serializationContext, diagramPartition.Store);
						using (Transaction loadDiagramTxn = diagramPartition.Store.TransactionManager.BeginTransaction("LoadDiagram", true))
						{
							if (diagramFileStream.Length > 5)
							{
								XmlReaderSettings diagramSettings = new XmlReaderSettings();
								try
								{
									using (XmlReader diagramXmlReader = XmlReader.Create(diagramFileStream, diagramSettings))
									{
										diagramXmlReader.MoveToContent();
										// Deserialize the diagram
										diagram = diagramSerializer.TryCreateInstance(serializationContext, diagramXmlReader, diagramPartition) as UIProcessDesignerDiagram;
										if (diagram != null)
										{
											DomainClassXmlSerializer diagramRootSerializer = Directory.GetSerializer(diagram.GetDomainClass().Id);
											diagramRootSerializer.ReadRootElement(serializationContext, diagram, diagramXmlReader, schemaResolver);
										}
									}
								}
								catch (XmlException ex)
								{
									SerializationUtilities.AddMessage(serializationContext, SerializationMessageKind.Error, ex);
								}
								// On any error the partly read diagram is dropped and its elements
								// are discarded by rolling back the load transaction. Failed stays
								// true, so no default diagram is made below. The rolled-back
								// transaction is no longer active, so it is not committed. Linking
								// is skipped because diagram is null.
								if (serializationResult.Failed)
								{
									//It might fail if we do not find for example a diagram, however with out it we don't want everything to crash
									diagram = null;
									loadDiagramTxn.Rollback();
								}
							}
							// Also reached when the file has five bytes or fewer, or when its root
							// element does not produce a UIProcessDesignerDiagram.
							if (diagram == null && !serializationResult.Failed)
							{
								//There is in principle an Error with the serializing of the ModelGraphics or the generator
								diagram = CreateDiagramHelper(diagramPartition, modelRoot);
							}

							// Top-level transaction switched to a rollback, so if the transaction is still
							// active then the serialization was successful.
							if (loadDiagramTxn.IsActive)
							{
								loadDiagramTxn.Commit();
							}
						}
						//Only do some validation if everything is ok (no error found)
						if(!serializationResult.Failed && validationController !=null)
						{
							// Do not clear serializationResult
							using (new SerializationValidationObserver(serializationResult, validationController))
							{
								// Only the diagram partition is validated here; the model
								// partition was validated in LoadModel. The store overloads pass
								// DefaultPartition for both, so that partition is validated twice.
								validationController.Validate(diagramPartition, ValidationCategories.Load);
							}
						}
					}
				}
				if (diagram != null)
				{
					// This can be false with a non-null diagram when validation of the diagram
					// partition reports an error after the diagram was read and committed. The
					// diagram is then not linked to the model.
					if (!serializationResult.Failed)
					{
						// Link to model and finish this part.
						diagram.ModelElement = modelRoot;
						diagram.PostDeserialization(true);
						// Check for orphaned shapes after deserializing the diagram.
						CheckForOrphanedShapes(diagram, serializationResult);
					}
					else
					{
						//Still do some checks.. Maybe in principle not necessary
						diagram.PostDeserialization(false);
					}
				}
			}
			return modelRoot;
		}
		/// <summary>
		/// This method creates and initializes the diagram after it is loaded.
		/// </summary>
		protected internal virtual UIProcessDesignerDiagram CreateDiagramHelper(Partition diagramPartition, ModelElement modelRoot)
		{
			// modelRoot is not used here; the caller links the diagram to the model.
			UIProcessDesignerDiagram diagram = new UIProcessDesignerDiagram(diagramPartition);
			
			return diagram;
		}
		/// <summary>
		/// This saves the Model and Diagram. If at least one error is returned into the <paramref name="serializationResult"/>
		/// then neither the model nor the diagram are saved.
		/// </summary>
		/// <param name="serializationResult"></param>
		/// <param name="modelRoot"></param>
		/// <param name="modelFileName"></param>
		/// <param name="diagram"></param>
		/// <param name="diagramFileName"></param>
		public virtual void SaveModelAndDiagram(SerializationResult serializationResult, UIProcessForm modelRoot, string modelFileName, UIProcessDesignerDiagram diagram, string diagramFileName)
		{
			SaveModelAndDiagram(serializationResult, modelRoot, modelFileName, diagram, diagramFileName, Encoding.UTF8, false);
		}
		/// <summary>
		/// This saves the Model and Diagram. If at least one error is returned into the <paramref name="serializationResult"/>
		/// then neither the model nor the diagram are saved.
		/// </summary>
		/// <param name="serializationResult"></param>
		/// <param name="modelRoot"></param>
		/// <param name="modelFileName"></param>
		/// <param name="diagram"></param>
		/// <param name="diagramFileName"></param>
		/// <param name="writeOptionalPropertiesWithDefaultValue">True to write all optional properties, false to write optional properties only if they do not have their default values.</param>
		public virtual void SaveModelAndDiagram(SerializationResult serializationResult, UIProcessForm modelRoot, string modelFileName, UIProcessDesignerDiagram diagram, string diagramFileName, bool writeOptionalPropertiesWithDefaultValue)
		{
			SaveModelAndDiagram(serializationResult, modelRoot, modelFileName, diagram, diagramFileName, Encoding.UTF8, writeOptionalPropertiesWithDefaultValue);
		}
		/// <summary>
		/// This saves the Model and Diagram. If at least one error is returned into the <paramref name="serializationResult"/>
		/// then neither the model nor the diagram are saved.
		/// </summary>
		/// <param name="serializationResult"></param>
		/// <param name="modelRoot"></param>
		/// <param name="modelFileName"></param>
		/// <param name="diagram"></param>
		/// <param name="diagramFileName"></param>
		/// <param name="encoding"></param>
		/// <param name="writeOptionalPropertiesWithDefaultValue">True to write all optional properties, false to write optional properties only if they do not have their default values.</param>
		public virtual void SaveModelAndDiagram(SerializationResult serializationResult, UIProcessForm modelRoot, string modelFileName, UIProcessDesignerDiagram diagram, string diagramFileName, Encoding encoding, bool writeOptionalPropertiesWithDefaultValue)
		{
			if (serializationResult == null)
			{
				throw new ArgumentNullException("serializationResult");
			}
			if (string.IsNullOrEmpty(modelFileName))
			{
				throw new ArgumentNullException("modelFileName");
			}
			if (diagram == null)
			{
				throw new ArgumentNullException("diagram");
			}
			if (string.IsNullOrEmpty(diagramFileName))
			{
				throw new ArgumentNullException("diagramFileName");
			}
			if (serializationResult.Failed)
			{
				// if there has been at least one error during validation do not serialize the files.
				return;
			}
			// Both documents are serialized into memory before either file is opened. An error in
			// either one leaves both existing files untouched.
			using (MemoryStream modelMemoryStream = InternalSaveModel(serializationResult, modelRoot, modelFileName, encoding, writeOptionalPropertiesWithDefaultValue))
			{
				// A model error returns before the diagram is serialized.
				if (serializationResult.Failed)
				{
					return;
				}
				using (MemoryStream diagramMemoryStream = InternalSaveDiagram(serializationResult, diagram, diagramFileName, encoding, writeOptionalPropertiesWithDefaultValue))
				{
						if (!serializationResult.Failed)
						{
							if (modelMemoryStream != null)
							{
								using (FileStream modelFileStream = new FileStream(modelFileName, FileMode.Create, FileAccess.Write, FileShare.None))
								{
									using(BinaryWriter modelFileWriter = new BinaryWriter(modelFileStream, encoding))
									{
										modelFileWriter.Write(modelMemoryStream.ToArray());
									}
								}
							}
							if (diagramMemoryStream != null)
							{
								using (FileStream diagramFileStream = new FileStream(diagramFileName, FileMode.Create, FileAccess.Write, FileShare.None))
								{
									using(BinaryWriter diagramFileWriter = new BinaryWriter(diagramFileStream, encoding))
									{
										diagramFileWriter.Write(diagramMemoryStream.ToArray());
									}
								}
							}
						}
				}
			}
		}
		/// <summary>
		/// This method saves a serialized diagram to the specified file path.
		/// </summary>
		/// <param name="serializationResult"></param>
		/// <param name="diagram"></param>
		/// <param name="diagramFileName"></param>
		/// <exception cref="System.ArgumentNullException"></exception>
		public virtual void SaveDiagram(SerializationResult serializationResult, UIProcessDesignerDiagram diagram, string diagramFileName)
		{
			SaveDiagram(serializationResult, diagram, diagramFileName, Encoding.UTF8, false);
		}
		/// <summary>
		/// This method saves a serialized diagram to the specified file path.
		/// </summary>
		/// <param name="serializationResult"></param>
		/// <param name="diagram"></param>
		/// <param name="diagramFileName"></param>
		/// <param name="writeOptionalPropertiesWithDefaultValue">True to write all optional properties, false to write optional properties only if they do not have their default values.</param>
		/// <exception cref="System.ArgumentNullException"></exception>
		public virtual void SaveDiagram(SerializationResult serializationResult, UIProcessDesignerDiagram diagram, string diagramFileName, bool writeOptionalPropertiesWithDefaultValue)
		{
			SaveDiagram(serializationResult, diagram, diagramFileName, Encoding.UTF8, writeOptionalPropertiesWithDefaultValue);
		}
		/// <summary>
		/// This method saves a serialized diagram to the specified file path.
		/// </summary>
		/// <param name="serializationResult"></param>
		/// <param name="diagram"></param>
		/// <param name="diagramFileName"></param>
		/// <param name="encoding"></param>
		/// <param name="writeOptionalPropertiesWithDefaultValue">True to write all optional properties, false to write optional properties only if they do not have their default values.</param>
		/// <exception cref="System.ArgumentNullException"></exception>
		public virtual void SaveDiagram(SerializationResult serializationResult, UIProcessDesignerDiagram diagram, string diagramFileName, Encoding encoding, bool writeOptionalPropertiesWithDefaultValue)
		{
			if (serializationResult == null)
			{
				throw new ArgumentNullException("serializationResult");
			}
			if (diagram == null)
			{
				throw new ArgumentNullException("diagram");
			}
			if (string.IsNullOrEmpty(diagramFileName))
			{
				throw new ArgumentNullException("diagramFileName");
			}
			if (serializationResult.Failed)
			{
				// if there has been at least one error during validation do not serialize the files.
				return;
			}

			using (MemoryStream memoryStream = InternalSaveDiagram(serializationResult, diagram, diagramFileName, encoding, writeOptionalPropertiesWithDefaultValue))
			{
				if (!serializationResult.Failed && memoryStream != null)
				{
				using (FileStream fileStream = new FileStream(diagramFileName, FileMode.Create, FileAccess.Write, FileShare.None))
				{
					using(BinaryWriter diagramFileWriter = new BinaryWriter(fileStream, encoding))
					{
						diagramFileWriter.Write(memoryStream.ToArray());
					}
				}
				}
			}
		}
		#endregion // Diagram Serialization

		#region GetSerializedModelString methods

		/// <summary>
		/// Returns the xml representation (provided in the specified encoding) as a string of the provided model hierarchy. 
		/// </summary>
		/// <param name="modelRoot">The model how to generate the xml string for.</param>
		/// <param name="encoding">The encoding which to encode the string in.</param>
		public virtual string GetSerializedModelString(UIProcessForm modelRoot, Encoding encoding)
		{
			string serializedModelString = string.Empty;
			
			// A null model gives an empty string rather than an exception.
			if (modelRoot == null)
				return serializedModelString;

			SerializationResult serializationResult = new SerializationResult();
			// The empty file name only names the context; nothing is written to disk.
			using (MemoryStream memoryStream = InternalSaveModel(serializationResult, modelRoot, string.Empty, encoding, false))
			{
				if (!serializationResult.Failed && memoryStream != null)
				{
					// GetBuffer returns the whole backing array, not just the bytes written, so
					// the decoded text ends in NUL characters from unused capacity. For example,
					// 300 bytes of UTF-8 in a 512-byte buffer decode with 212 trailing '\0', which
					// the TrimEnd below removes. A byte order mark from the StreamWriter decodes
					// to a leading character, which is why everything before the first '<' is cut
					// off. If there is no '<', IndexOf gives -1 and the string is kept whole.
					char[] charStream = encoding.GetChars(memoryStream.GetBuffer());
					serializedModelString = new string(charStream);
					
					int index = serializedModelString.IndexOf('<');
					
					//Remove invalid characters at the start of the xml string.
					if (index > 0)
						serializedModelString = serializedModelString.Substring(index);
					serializedModelString = serializedModelString.TrimEnd(new char[] { '\0' });
				}
			}
			return serializedModelString;
		}

		#endregion //GetSerializedModelString methods

		/// <summary>
		/// DomainXmlSerializerDirectory for this Domain Model. This Directory combines all
		/// serialization behavior required to load and save the Domain Model. This
		/// property can be overwritten to hook in serialization providers and load/save
		/// models in extended formats.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected virtual DomainXmlSerializerDirectory Directory
		{
			[DebuggerStepThrough]
			get
			{
				// Built on first use and cached for the life of this helper. An override of
				// Directory bypasses this cache.
				if (directory == null)
				{
					directory = new DomainXmlSerializerDirectory();
					// The core design surface behavior is added before the designer's own
					// behavior.
					directory.AddBehavior(CoreDesignSurfaceSerializationBehavior.Instance);
					directory.AddBehavior(SelvoFen.UIProcessDesigner.UIProcessDesignerSerializationBehavior.Instance);
				}
				return directory;
			}
		}
		
		/// <summary>
        /// Return the Id-MonikerResolver pairs for all DomainModels referenced in the Directory.
        /// This is used to preload the Stores MonikerResolvers
        /// </summary>
        /// <param name="store">Store needed for the MonikerResolver constructor.</param>
        /// <returns>Assembly qualified name to IMonikerResolver dictionary.</returns>
		protected internal virtual IDictionary<Guid, IMonikerResolver> GetMonikerResolvers(Store store)
		{
            if (store == null)
			{
				throw new ArgumentNullException("store");
			}
            Dictionary<Guid, IMonikerResolver> monikerResolvers = new Dictionary<Guid, IMonikerResolver>();
			// Dictionary.Add throws on a repeated key, so each domain model id may appear only
			// once.
			monikerResolvers.Add(CoreDesignSurfaceDomainModel.DomainModelId, new CoreDesignSurfaceSerializationBehaviorMonikerResolver(store, Directory));
			monikerResolvers.Add(UIProcessDesignerDomainModel.DomainModelId, new UIProcessDesignerSerializationBehaviorMonikerResolver(store, Directory));
			return monikerResolvers;
		}
		/// <summary>
		/// Setup the monikerResolver for the SerializationContext.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext.</param>
		/// <param name="store">The Store.</param>
		protected virtual void SetupMonikerResolver(SerializationContext serializationContext, Store store)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (store == null)
			{
				throw new ArgumentNullException("store");
			}
			IDictionary<Guid, IMonikerResolver> monikerResolvers = this.GetMonikerResolvers(store);
			foreach (KeyValuePair<Guid, IMonikerResolver> monikerResolverItem in monikerResolvers)
			{
				// Resolvers are registered on the store once and reused by later loads. Only their
				// serialization context is re-pointed each time, so resolution messages go into
				// the current load's result.
				IMonikerResolver monikerResolver = store.FindMonikerResolver(monikerResolverItem.Key);
				if (monikerResolver == null)
				{
					monikerResolver = monikerResolverItem.Value;
					store.AddMonikerResolver(monikerResolverItem.Key, monikerResolver);
				}
				// A resolver that is not a SimpleMonikerResolver, including one registered earlier
				// by other code, keeps whatever context it had.
				SimpleMonikerResolver simpleMonikerResolver = monikerResolver as SimpleMonikerResolver;
				if (simpleMonikerResolver!=null)
				{
					simpleMonikerResolver.SerializationContext = serializationContext;
				}
			}
		}
		/// <summary>
		/// Add any missing shapes to the Diagram. Logs a notification message about regenerating the
		/// missing shapes.
		/// </summary>
		protected virtual void CheckForOrphanedShapes(Diagram diagram, SerializationResult serializationResult)
		{
			List<ShapeElement> orphanedShapes = new List<ShapeElement>();

			// Orphans are collected first and handled after the walk, so any changes OnOrphaned
			// makes to the shapes happen only after IterateShapes has finished.
			diagram.IterateShapes(new OrphanedShapeIterator(orphanedShapes, diagram));

			// Store list of regenerated shapes, log collective message later.
			foreach (ShapeElement shape in orphanedShapes)
			{
				// Processing stops as soon as the result holds an error; the remaining orphans are
				// left as they are.
				if (serializationResult.Failed)
				{
					// Overflow
					break;
				}
				shape.OnOrphaned(serializationResult);
			}
		}
		#region Private helper classes
		/// <summary>
		/// Helper class to observe validation errors during serialization. It will turn them into
		/// serialization errors in the provided SerializationResult.
		/// </summary>
		private sealed class SerializationValidationObserver : ValidationMessageObserver, IDisposable
		{
			#region Constructor, Destructor
			/// <summary>
			/// Registers itself with the controller on construction, and only Dispose unregisters
			/// it, so it must be used in a using block.
			/// </summary>
			internal SerializationValidationObserver(SerializationResult serializationResult, ValidationController validationController)
			{
				this.serializationResult = serializationResult;
				this.validationController = validationController;
				this.validationController.AddObserver(this);
			}
			/// <summary>
			/// The finalizer only drops the result reference. Removing the observer from the
			/// controller happens only through Dispose(), which touches another managed object.
			/// </summary>
			~SerializationValidationObserver()
			{
				Dispose(false);
			}
			#endregion //Constructor, Destructor
			
			#region Overides
			protected override void OnValidationMessageAdded(ValidationMessage addedMessage)
			{
				// serializationResult is null after disposal, so later messages go only to the
				// base.
				if(addedMessage != null && serializationResult != null)
				{
					SerializationUtilities.AddValidationMessage(serializationResult, addedMessage);
				}
	
				// The base call keeps the controller's own handling of the message.
				base.OnValidationMessageAdded(addedMessage);
			}
			
			#endregion //Overides
			
            ///<summary>
		    /// The dispose method that implements IDisposable.
		    /// </summary>
		    public void Dispose()
		    {
		        Dispose(true);
		        // The managed cleanup is already done, so the finalizer has nothing left to do.
		        GC.SuppressFinalize(this);
		    }

		    private void Dispose(bool disposing)
		    {
		        if (disposing)
		        {
		            // dispose managed resources
		            if (validationController != null)
		            {
		            	validationController.RemoveObserver(this);
		            	validationController = null;
		            }
		        }

		        serializationResult = null;
		    }

			private SerializationResult serializationResult;
			private ValidationController validationController;
		}
		
		/// <summary>
		/// Helper class to detect shapes without a parent shape. The iterator is used to add the shape
		/// to the specified collection. The collection is checked later to create the missing parent shape.
		/// </summary>
		private class OrphanedShapeIterator : IShapeIterator
		{
			/// <summary>
			/// Only collects the shapes the diagram reports as orphaned. It changes nothing during
			/// the walk.
			/// </summary>
			private List<ShapeElement> orphanedShapes;
			private Diagram diagram;
			
			internal OrphanedShapeIterator(List<ShapeElement> orphanedShapes, Diagram diagram)
			{
				this.orphanedShapes = orphanedShapes;
				this.diagram = diagram;
			}

			#region IShapeIterator Members
			public void OnShape(ShapeElement shape)
			{
				if (diagram.IsOrphaned(shape))
				{
					orphanedShapes.Add(shape);
				}
			}
			#endregion //IShapeIterator Members
		}
		#endregion //Private helper classes
	}

	/// <summary>
	/// Represents a serialization helper implementation using a singleton instance.
	/// </summary>
	public sealed class UIProcessDesignerSerializationHelper : UIProcessDesignerSerializationHelperBase
	{
		private static UIProcessDesignerSerializationHelper instance;
		
		private UIProcessDesignerSerializationHelper()
		{
		}
		
		/// <summary>
		/// Gets the singleton instance of the UIProcessDesignerSerializationHelper type.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static UIProcessDesignerSerializationHelper Instance
		{
			[DebuggerStepThrough]
			get
			{
				if (instance == null)
				{
					// Created on first access. The private constructor means no other code can
					// create another instance.
					instance = new UIProcessDesignerSerializationHelper();
				}
				return instance;
			}
		}
	}
}
