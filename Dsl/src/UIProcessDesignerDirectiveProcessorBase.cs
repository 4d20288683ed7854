using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.TextTemplating;
using Microsoft.VisualStudio.Modeling.Shell;
using System.CodeDom.Compiler;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling;
using System.IO;
using System.Globalization;
using System.CodeDom;

namespace SelvoFen.UIProcessDesigner
{
    /// <summary>
    /// This class is a base class for customized directive processors. This class
    /// contains the custom logic to determine the transformation type to execute,
    /// and provides placeholders for implementing the transformation code.
    /// </summary>
    public class UIProcessDesignerDirectiveProcessorBase : RequiresProvidesDirectiveProcessor
    {
        /// <summary>
        /// Name of the directive processor class. This is used in the template.
        /// </summary>
        public const string UIProcessDesignerDirectiveProcessorName = "UIProcessDesignerDirectiveProcessor";
        /// <summary>
        /// Key looked up in the requires dictionary for the model file path; PostProcessArguments
        /// replaces its value with an absolute path before any code is generated from it.
        /// </summary>
        private const string requiresFileParameter = "FileName";
        /// <summary>
        /// Key for the optional validation argument; a null or empty value means no ValidateStore
        /// call is emitted.
        /// </summary>
        private const string requiresValidationParameter = "Validation";
        /// <summary>
        /// Key for the provides argument, whose value names the generated property and,
        /// lower-cased, the backing field and the load transaction local.
        /// </summary>
        private const string providesModelParameter = "UIProcessForm";
        /// <summary>
        /// The default name of the provides parameter
        /// </summary>
        private const string defaultProvidesModelParameter = "UIProcessForm";
        /// <summary>
        /// Directive name matched case-insensitively, so "uiprocessdesigner" and
        /// "UIProcessDesigner" are both accepted.
        /// </summary>
        private const string supportedDirectiveName = "UIProcessDesigner";
        /// <summary>
        /// Indicates whether the one-time member methods/fields (ConvertRelativePathToTemplateRelativePath) have been generated/
        /// </summary>
        private bool oneTimeCodeGenerated = false;

        /// <summary>
        /// Initializes a new instance of UIProcessDesignerDirectiveProcessorBase
        /// </summary>
        public UIProcessDesignerDirectiveProcessorBase()
        {
        }

        /// <summary>
        /// This friendly name of the directive processor that shows up in the
        /// error messages.
        /// </summary>
        /// <value>Name of the directive processor class.</value>
        protected override string FriendlyName
        {
            get
            {
                // Refers to the constant through the derived sealed class; it is the same string
                // declared on this base class.
                return UIProcessDesignerDirectiveProcessor.UIProcessDesignerDirectiveProcessorName;
            }
        }

        /// <summary>
        /// Check to see if the DirectiveProcess supports a particular directive.
        /// </summary>
        /// <param name="directiveName">Name of the directive to check support for.</param>
        /// <returns>True if the directive is supported, false if it is not.</returns>
        public override bool IsDirectiveSupported(string directiveName)
        {
            // Ordinal comparison ignoring case, so the match does not depend on the current
            // culture.
            return StringComparer.OrdinalIgnoreCase.Compare(directiveName, supportedDirectiveName) == 0;
        }

        /// <summary>
        /// Called before template processing begins. Any initialization code
        /// belongs here.
        /// </summary>
        /// <param name="languageProvider">CodeDomProvider object that generating the code.
        /// This object can be null.</param>
        /// <param name="templateContents">Optional arguments.</param>
        /// <param name="errors">CompilerErrorCollection object, for reporting errors and
        /// warnings.</param>
        public override void StartProcessingRun(CodeDomProvider languageProvider, string templateContents, CompilerErrorCollection errors)
        {
            // Reset for each run so that the first directive of every template emits the path
            // conversion method once; without it a reused processor would never emit it again.
            oneTimeCodeGenerated = false;
            base.StartProcessingRun(languageProvider, templateContents, errors);
        }

        /// <summary>
        /// Populates the dictionary with the requires parameters for the given directive name.
        /// </summary>
        /// <param name="directiveName">The directive name.</param>
        /// <param name="requiresDictionary">The dictionary with the list of supported parameters for the directive.
        /// Key is parameter name and the value being the default value of the parameter.</param>
        protected override void InitializeRequiresDictionary(string directiveName, IDictionary<string, string> requiresDictionary)
        {
            // Requires and provides dictionaries are filled only for this directive, so other
            // directive names get no parameters from here.
            if (StringComparer.OrdinalIgnoreCase.Compare(directiveName, supportedDirectiveName) == 0)
            {
                // The FileName requires parameter is required, and does not have a default value
                requiresDictionary[requiresFileParameter] = null;
                // The Validation requires parameter is optional, and has an empty string as the default value
                requiresDictionary[requiresValidationParameter] = String.Empty;
            }
        }

        /// <summary>
        /// Populates the dictionary with the provides parameters for the given directive name.
        /// </summary>
        /// <param name="directiveName">The directive name.</param>
        /// <param name="providesDictionary">The dictionary with the list of supported provides parameters for the directive.
        /// Key is parameter name and the value being the default value of the parameter.</param>
        protected override void InitializeProvidesDictionary(string directiveName, IDictionary<string, string> providesDictionary)
        {
            if (StringComparer.OrdinalIgnoreCase.Compare(directiveName, supportedDirectiveName) == 0)
            {
                // The default can be overridden in the template, for example
                // provides="UIProcessForm=Form" gives a property Form and a field formValue.
                providesDictionary[providesModelParameter] = defaultProvidesModelParameter;
            }
        }

        /// <summary>
        /// Generate code for accessors for the top-element in the designer
        /// that this processor was instantiated for
        /// </summary>
        /// <param name="directiveName">Name of the directive being processed.</param>
        /// <param name="codeBuffer">Buffer to store the code in.</param>
        /// <param name="languageProvider">CodeDomProvider object that generating the code.
        /// This object can be null.</param>
        /// <param name="requiresArguments">Dictionary with all the required parameters for
        /// the directive. The key is the parameter name and the value being the default value of the parameter.</param>
        /// <param name="providesArguments">Dictionary with all the provides parameters for
        /// the directive. The key is the parameter name and the value being the default value of the parameter.</param>
        /// <remarks>
        ///   <para>Generate code fragment for the following, in the language requested by the host.</para>
        ///   <code>
        ///     private UIProcessForm uiprocessformValue;
        ///
        ///     // Top-element accessor
        ///     private UIProcessForm UIProcessForm
        ///     {
        ///       get
        ///       {
        ///         return this.uiprocessformValue;
        ///       }
        ///     }
        ///
        ///     public string ConvertUIProcessFormRelativePathToTemplateRelativePath(string path)
        ///     {
        ///       string modelPath = "file1.uip";
        ///       string templatePath = "t2.tt";
        ///       return ConvertModelRelativePathToTemplateRelativePath(modelPath, templatePath, path);
        ///     }
        ///   </code>
        /// </remarks>
        protected override void GenerateTransformCode(string directiveName, System.Text.StringBuilder codeBuffer, System.CodeDom.Compiler.CodeDomProvider languageProvider, IDictionary<string, string> requiresArguments, IDictionary<string, string> providesArguments)
        {
            // With no language provider nothing is emitted, so a template without one gets neither
            // the field nor the accessor.
            if ((StringComparer.OrdinalIgnoreCase.Compare(directiveName, supportedDirectiveName) == 0) &&
                languageProvider != null)
            {
                // Generate the field that stores the top-element of the designer this processor was instantiated
                // for
                CodeMemberField topElementField = new CodeMemberField();
                // For the default provides value "UIProcessForm" the field becomes
                // "uiprocessformValue"; the post-initialization code builds the same name and must
                // stay in step with this one.
                topElementField.Name = String.Concat(providesArguments[providesModelParameter].ToLower(CultureInfo.InvariantCulture), "Value");
                topElementField.Type = new CodeTypeReference(typeof(UIProcessForm));
                topElementField.Attributes = MemberAttributes.Private;

                // Generate the accessor property for the top-element of the designer this processor was instantiated
                // for
                CodeMemberProperty topElementAccessorProperty = new CodeMemberProperty();
                // The property uses the provides value unchanged, so it must be a valid identifier
                // in the template language.
                topElementAccessorProperty.Name = providesArguments[providesModelParameter];
                topElementAccessorProperty.Type = new CodeTypeReference(typeof(UIProcessForm));
                topElementAccessorProperty.Attributes = MemberAttributes.Private;
                // This is a read-only property
                topElementAccessorProperty.HasSet = false;
                topElementAccessorProperty.HasGet = true;
                topElementAccessorProperty.GetStatements.Add(new CodeMethodReturnStatement(
                    new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), topElementField.Name)));

                // Generate the conversion method for path conversion once per run, if the template file exists
                CodeMemberMethod convertPathMethod = null;
                // The method is emitted only once per run because a second copy in the same
                // generated class would not compile; it is also skipped when the template is not a
                // file on disk.
                if (!oneTimeCodeGenerated && System.IO.File.Exists(this.Host.TemplateFile))
                {
                    // Generate the method
                    convertPathMethod = new CodeMemberMethod();
                    // Fixed name, so every directive in one template shares the single generated
                    // method, which carries the model path of the first directive.
                    convertPathMethod.Name = "ConvertUIProcessFormRelativePathToTemplateRelativePath";
                    convertPathMethod.ReturnType = new CodeTypeReference(typeof(string));
                    // Add parameter that will be used to do path conversion
                    convertPathMethod.Parameters.Add(new CodeParameterDeclarationExpression(typeof(string), "path"));
                    convertPathMethod.Attributes = MemberAttributes.Public;

                    // string modelPath = <path to the model file>
                    CodeVariableDeclarationStatement modelFilePathDeclaration = new CodeVariableDeclarationStatement(typeof(string),
                        "modelPath", new CodePrimitiveExpression(requiresArguments[requiresFileParameter]));
                    convertPathMethod.Statements.Add(modelFilePathDeclaration);

                    // string templatePath = <path to the template>
                    CodeVariableDeclarationStatement templatePathDeclaration = new CodeVariableDeclarationStatement(typeof(string),
                        "templatePath", new CodePrimitiveExpression(this.Host.TemplateFile));
                    convertPathMethod.Statements.Add(templatePathDeclaration);

                    // return ConvertModelRelativePathToTemplateRelativePath(modelPath, templatePath, path)

                    // Setup the method reference expression
                    CodeMethodReferenceExpression convertPathMethodRef = new CodeMethodReferenceExpression(
                        new CodeTypeReferenceExpression("Microsoft.VisualStudio.TextTemplating.VSHost.ModelingTextTransformation"), "ConvertModelRelativePathToTemplateRelativePath");
                    // Setup the method input parameters (including references to the method-level declared variables
                    // through CodeVariableReferenceExpression)
                    CodeMethodReturnStatement returnConversionStatement = new CodeMethodReturnStatement(
                        new CodeMethodInvokeExpression(convertPathMethodRef,
                            new CodeVariableReferenceExpression(modelFilePathDeclaration.Name),
                            new CodeVariableReferenceExpression(templatePathDeclaration.Name),
                            new CodeVariableReferenceExpression("path")));

                    convertPathMethod.Statements.Add(returnConversionStatement);
                }

                // Generate the code for the field/property
                CodeGeneratorOptions generatedCodeOptions = new CodeGeneratorOptions();
                generatedCodeOptions.BlankLinesBetweenMembers = true;
                generatedCodeOptions.IndentString = "    ";
                // VerbatimOrder keeps the members in the order they are written: field, then
                // property, then the method.
                generatedCodeOptions.VerbatimOrder = true;
                generatedCodeOptions.BracingStyle = "C";
                // The writer appends straight into the shared code buffer; disposing it does not
                // clear what was written.
                using (StringWriter writer = new StringWriter(codeBuffer, CultureInfo.InvariantCulture))
                {
                    languageProvider.GenerateCodeFromMember(topElementField, writer, generatedCodeOptions);
                    languageProvider.GenerateCodeFromMember(topElementAccessorProperty, writer, generatedCodeOptions);
                    if (convertPathMethod != null)
                    {
                        languageProvider.GenerateCodeFromMember(convertPathMethod, writer, generatedCodeOptions);
                    }
                }
                // Set only when code was actually written, so a skipped directive leaves the
                // one-time method still pending.
                oneTimeCodeGenerated = true;
            }
        }

        /// <summary>
        /// Generate code in the TransformText method before the validation and load of the model
        /// </summary>
        /// <param name="directiveName">Name of the directive being processed.</param>
        /// <param name="codeBuffer">Buffer to store the code in.</param>
        /// <param name="languageProvider">CodeDomProvider object that generating the code.
        /// This object can be null.</param>
        /// <param name="requiresArguments">Dictionary with all the required parameters for
        /// the directive. The key is the parameter name and the value being the default value of the parameter.</param>
        /// <param name="providesArguments">Dictionary with all the provides parameters for
        /// the directive. The key is the parameter name and the value being the default value of the parameter.</param>
        protected override void GeneratePreInitializationCode(string directiveName, System.Text.StringBuilder codeBuffer, System.CodeDom.Compiler.CodeDomProvider languageProvider, IDictionary<string, string> requiresArguments, IDictionary<string, string> providesArguments)
        {
            // Domain models are registered before the model is loaded, so the store knows their
            // types and rules when loading begins.
            if ((StringComparer.OrdinalIgnoreCase.Compare(directiveName, supportedDirectiveName) == 0) &&
                languageProvider != null)
            {
                // Add the rules for the domain models if there is one.
                string[] domainModels = new string[] {
                    "Microsoft.VisualStudio.Modeling.Diagrams.CoreDesignSurfaceDomainModel",
                    "SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel",
                    };

                CodeGeneratorOptions generatedCodeOptions = new CodeGeneratorOptions();
                generatedCodeOptions.BlankLinesBetweenMembers = true;
                generatedCodeOptions.IndentString = "    ";
                generatedCodeOptions.VerbatimOrder = true;
                generatedCodeOptions.BracingStyle = "C";
                using (StringWriter writer = new StringWriter(codeBuffer, CultureInfo.InvariantCulture))
                {
                    // Emits one AddDomainModel(typeof(...)) call per name, with the core design
                    // surface model first, then this designer's model.
                    foreach (string domainModel in domainModels)
                    {
                        CodeExpressionStatement addRules = new CodeExpressionStatement(
                            new CodeMethodInvokeExpression(
                                new CodeMethodReferenceExpression(
                                    new CodeThisReferenceExpression(),
                                    "AddDomainModel"),
                                new CodeTypeOfExpression(domainModel)));
                        languageProvider.GenerateCodeFromStatement(addRules, writer, generatedCodeOptions);
                    }
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the generated code loads the diagram data (does not validate). 
        /// </summary>
        /// <value><c>true</c> if [load model and diagram data]; otherwise, <c>false</c>.</value>
        protected virtual bool LoadDiagramData
        {
            // Always false here; a derived processor can override it to load the diagram file
            // together with the model.
            get { return false; }
        }

        /// <summary>
        /// Generate code in the TransformText method after the validation and load of the model has been performed
        /// </summary>
        /// <param name="directiveName">Name of the directive being processed.</param>
        /// <param name="codeBuffer">Buffer to store the code in.</param>
        /// <param name="languageProvider">CodeDomProvider object that generating the code.
        /// This object can be null.</param>
        /// <param name="requiresArguments">Dictionary with all the required parameters for
        /// the directive. The key is the parameter name and the value being the default value of the parameter.</param>
        /// <param name="providesArguments">Dictionary with all the provides parameters for
        /// the directive. The key is the parameter name and the value being the default value of the parameter.</param>
        /// <remarks>
        ///     <para>
        /// Generate code fragment for the following, in the language requested by the host.
        /// <code>
        /// Microsoft.VisualStudio.Modeling.Transaction uiprocessformTransaction = null;
        ///     try
        ///     {
        /// SerializationResult serializationResult = new SerializationResult();
        /// uiprocessformTransaction = this.Store.TransactionManager.BeginTransaction("Load", true);
        /// // load the model
        /// this.uiprocessformValue = UIProcessDesignerSerializationHelper.Instance.LoadModel(serializationResult, this.Store, "name.uip", null, null);
        ///
        /// </code>
        /// </para>
        /// <para>
        /// and if the diagram data is loaded as well, the following:
        /// </para>
        /// <code>
        /// // load the model with the diagram
        /// this.uiprocessformValue = UIProcessDesignerSerializationHelper.Instance.LoadModelAndDiagram(serializationResult, this.Store, "name.uip", diagramFileName, null, null);
        /// </code>
        /// <para>
        /// If there were any serialization errors then an exception is thrown, otherwise the transaction is committed.
        /// </para>
        /// <code>
        /// if (serializationResult.Failed)
        /// {
        ///     throw new SerializationException(serializationResult);
        /// }
        ///
        /// // commit the transaction
        /// uiprocessformTransaction.Commit();
        ///     }
        ///     finally
        ///     {
        ///         if (uiprocessformTransaction != null)
        ///         {
        ///             uiprocessformTransaction.Dispose();
        ///         }
        ///     }
        /// </code>
        /// <para>
        /// Next the code generated for the validation of the model store; this is only genenerated if a 'Validation' requires parameter was
        /// specified.
        /// </para>
        /// <code>
        /// // validate from the root element check constraints mode
        /// this.ValidateStore(CompositionType, ErrorCollectionObj);
        /// </code>
        ///  </remarks>
        protected override void GeneratePostInitializationCode(string directiveName, System.Text.StringBuilder codeBuffer, System.CodeDom.Compiler.CodeDomProvider languageProvider, IDictionary<string, string> requiresArguments, IDictionary<string, string> providesArguments)
        {
            if (StringComparer.OrdinalIgnoreCase.Compare(directiveName, supportedDirectiveName) == 0)
            {
                // Set template encoding to that of the DSL file
                string dslFilePath = requiresArguments[requiresFileParameter];
                // Output encoding follows the model file only when the file exists; otherwise the
                // host keeps its default encoding.
                if (!String.IsNullOrEmpty(dslFilePath) && File.Exists(dslFilePath))
                {
                    using (StreamReader reader = new StreamReader(dslFilePath, true)) { reader.Peek(); this.Host.SetOutputEncoding(reader.CurrentEncoding, false); }
                }

                if (languageProvider != null)
                {
                    // Generate locals to hold the load transaction, serialization result, model store and validation set
                    string loadTransactionName = String.Concat(providesArguments[providesModelParameter].ToLower(CultureInfo.InvariantCulture), "Transaction");
                    // Declared as null outside the try so the finally block can test it even when
                    // BeginTransaction itself throws.
                    CodeVariableDeclarationStatement loadTransactionDeclaration = new CodeVariableDeclarationStatement(new CodeTypeReference(typeof(Transaction)),
                        loadTransactionName, new CodePrimitiveExpression(null));

                    // Generate the if ( loadTransactionName != null ) construct
                    CodeBinaryOperatorExpression loadTransactionNullCheckExpression = new CodeBinaryOperatorExpression(
                        new CodeVariableReferenceExpression(loadTransactionName),
                        CodeBinaryOperatorType.IdentityInequality,
                        new CodePrimitiveExpression(null));

                    // Generate the disposal code (loadTransactionName.Dispose())
                    CodeMethodInvokeExpression releaseLoadTransaction = new CodeMethodInvokeExpression(
                        new CodeVariableReferenceExpression(loadTransactionName), "Dispose"
                    );
                    // Disposing the transaction without a commit rolls it back, so a failed load
                    // leaves the store unchanged.
                    CodeStatement ifTransactionIsNotNullReleaseIt = new CodeConditionStatement(loadTransactionNullCheckExpression,
                        new CodeExpressionStatement(
                            releaseLoadTransaction
                        )
                    );


                    List<CodeStatement> tryBlockStatements = new List<CodeStatement>();
                    // SerializationResult serializationResult = new SerializationResult();
                    CodeVariableDeclarationStatement serializationResultDeclaration = new CodeVariableDeclarationStatement(
                        new CodeTypeReference(typeof(SerializationResult)),
                        "serializationResult",
                        new CodeObjectCreateExpression(new CodeTypeReference(typeof(SerializationResult))));
                    tryBlockStatements.Add(serializationResultDeclaration);

                    // Lets enable the rules on the diagram
                    CodeMethodInvokeExpression enableDiagramRules = null;
                    CodeVariableDeclarationStatement diagramFileDeclaration = null;
                    CodeAssignStatement diagramFileAssignment = null;
                    CodeMethodInvokeExpression loadModelInvocation;
                    // Diagram rules are enabled before loading so the diagram is kept in step with
                    // the elements loaded into the store.
                    if (LoadDiagramData)
                    {
                        enableDiagramRules =
                            new CodeMethodInvokeExpression(
                                new CodeMethodReferenceExpression(
                                    new CodeTypeReferenceExpression("UIProcessDesignerDomainModel"),
                                    "EnableDiagramRules"),
                                new CodePropertyReferenceExpression(
                                    new CodeThisReferenceExpression(),
                                    "Store"));
                        diagramFileDeclaration = new CodeVariableDeclarationStatement(
                            new CodeTypeReference("System.String"), "diagramFileName");

                        // The diagram file is taken to be the model path plus ".diagram"; for
                        // "C:\m\a.uip" it is "C:\m\a.uip.diagram".
                        diagramFileAssignment = new CodeAssignStatement(
                            new CodeVariableReferenceExpression("diagramFileName"),
                            new CodeBinaryOperatorExpression(
                                new CodePrimitiveExpression(requiresArguments[requiresFileParameter]),
                                CodeBinaryOperatorType.Add,
                                new CodePrimitiveExpression(".diagram")));

                        // SerializationHelper.Instance.LoadModelAndDiagram(serializationResult, this.Store, "name.uip", diagramFileName, null, null)
                        loadModelInvocation = new CodeMethodInvokeExpression(
                            new CodeMethodReferenceExpression(
                                new CodeFieldReferenceExpression(
                                    new CodeTypeReferenceExpression(typeof(UIProcessDesignerSerializationHelper)),
                                    "Instance"),
                                "LoadModelAndDiagram"),
                            new CodeVariableReferenceExpression(serializationResultDeclaration.Name),
                            new CodePropertyReferenceExpression(
                                new CodeThisReferenceExpression(),
                                "Store"),
                            new CodePrimitiveExpression(requiresArguments[requiresFileParameter]),
                            new CodeVariableReferenceExpression(diagramFileDeclaration.Name),
                            new CodePrimitiveExpression(null),
                            new CodePrimitiveExpression(null));
                    }
                    else
                    {
                        // SerializationHelper.Instance.LoadModel(serializationResult, this.Store, "name.uip", null, null)
                        loadModelInvocation = new CodeMethodInvokeExpression(
                            new CodeMethodReferenceExpression(
                                new CodeFieldReferenceExpression(
                                    new CodeTypeReferenceExpression(typeof(UIProcessDesignerSerializationHelper)),
                                    "Instance"),
                                "LoadModel"),
                            new CodeVariableReferenceExpression(serializationResultDeclaration.Name),
                            new CodePropertyReferenceExpression(
                                new CodeThisReferenceExpression(),
                                "Store"),
                            new CodePrimitiveExpression(requiresArguments[requiresFileParameter]),
                            new CodePrimitiveExpression(null),
                            new CodePrimitiveExpression(null));
                    }

                    // this.uiprocessformValue = <loaded model>;
                    CodeAssignStatement assignModelFile = new CodeAssignStatement(
                        new CodeFieldReferenceExpression(
                            new CodeThisReferenceExpression(),
                            String.Concat(providesArguments[providesModelParameter].ToLower(CultureInfo.InvariantCulture), "Value")),
                        loadModelInvocation);

                    // Generate the begin transaction code
                    // loadTransactionName = this.Store.TransactionManager.BeginTransaction("Load", true);
                    tryBlockStatements.Add(
                        new CodeAssignStatement(
                            new CodeVariableReferenceExpression(loadTransactionName),
                            new CodeMethodInvokeExpression(new CodePropertyReferenceExpression(new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), "Store"), "TransactionManager"), "BeginTransaction", new CodePrimitiveExpression("Load"), new CodePrimitiveExpression(true)))
                    );

                    // The load runs after BeginTransaction, because changes to the store must
                    // happen inside a transaction.
                    tryBlockStatements.Add(assignModelFile);

                    // Generate the check that the serializationResult has errors,
                    // which boils down to:
                    // if ( serializationResult.Failed )
                    // {
                    // throw new SerializationException(serializationResult);
                    // }
                    CodePropertyReferenceExpression serializationResultFailed = new CodePropertyReferenceExpression(
                        new CodeVariableReferenceExpression(serializationResultDeclaration.Name),
                        "Failed");
                    // On any serialization error it throws before Commit, so the finally block
                    // disposes the uncommitted transaction.
                    CodeStatement serializationResultFailedConditionExpression = new CodeConditionStatement(
                        serializationResultFailed,
                        new CodeThrowExceptionStatement(
                            new CodeObjectCreateExpression(
                                new CodeTypeReference(typeof(SerializationException)), new CodeVariableReferenceExpression(serializationResultDeclaration.Name))
                        )
                    );
                    tryBlockStatements.Add(serializationResultFailedConditionExpression);

                    // Generate the commit transaction, and any exception handling around the load method.
                    tryBlockStatements.Add(
                        new CodeExpressionStatement(
                            new CodeMethodInvokeExpression(new CodeVariableReferenceExpression(loadTransactionName), "Commit")));

                    // Construct the try {} finally
                    CodeTryCatchFinallyStatement exceptionTryBlock = new CodeTryCatchFinallyStatement(
                        tryBlockStatements.ToArray(),
                        new CodeCatchClause[] { },
                        new CodeStatement[] { ifTransactionIsNotNullReleaseIt });

                    // Generate a test if there is validation code
                    string checkStoreForErrorsParam = requiresArguments[requiresValidationParameter];
                    CodeMethodInvokeExpression checkStoreForErrorsValidationMethodInvoke = null;
                    // The validation argument is passed through as a string literal; the generated
                    // ValidateStore call reports into the template's Errors collection.
                    if (!String.IsNullOrEmpty(checkStoreForErrorsParam))
                    {
                        // this.ValidateStore(CompositionType, ErrorCollectionObj);
                        checkStoreForErrorsValidationMethodInvoke = new CodeMethodInvokeExpression(new CodeThisReferenceExpression(), "ValidateStore", new CodePrimitiveExpression(checkStoreForErrorsParam), new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), "Errors"));
                    }


                    CodeGeneratorOptions generatedCodeOptions = new CodeGeneratorOptions();
                    generatedCodeOptions.BlankLinesBetweenMembers = true;
                    generatedCodeOptions.IndentString = "    ";
                    generatedCodeOptions.VerbatimOrder = true;
                    generatedCodeOptions.BracingStyle = "C";
                    using (StringWriter writer = new StringWriter(codeBuffer, CultureInfo.InvariantCulture))
                    {
                        // Diagram rules and the diagram file name are written before the
                        // transaction, so they are set up when the try block loads the model.
                        if (enableDiagramRules != null)
                        {
                            languageProvider.GenerateCodeFromStatement(new CodeExpressionStatement(enableDiagramRules), writer, generatedCodeOptions);
                            if (diagramFileDeclaration != null)
                            {
                                languageProvider.GenerateCodeFromStatement(diagramFileDeclaration, writer, generatedCodeOptions);
                                languageProvider.GenerateCodeFromStatement(diagramFileAssignment, writer, generatedCodeOptions);
                            }
                        }

                        languageProvider.GenerateCodeFromStatement(loadTransactionDeclaration, writer, generatedCodeOptions);

                        languageProvider.GenerateCodeFromStatement(exceptionTryBlock, writer, generatedCodeOptions);

                        // Don't embed the validation code of the model graph into the generated code unless necessary.
                        if (checkStoreForErrorsValidationMethodInvoke != null)
                        {
                            // Validation runs only after the load transaction has been committed
                            // and disposed.
                            languageProvider.GenerateCodeFromStatement(new CodeExpressionStatement(checkStoreForErrorsValidationMethodInvoke), writer, generatedCodeOptions);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tweak the parameters used in the generation code.
        /// </summary>
        /// <param name="directiveName">Name of the directive being processed.</param>
        /// <param name="requiresArguments">Dictionary with all the required parameters for
        /// the directive. The key is the parameter name and the value being the default value of the parameter.</param>
        /// <param name="providesArguments">Dictionary with all the provides parameters for
        /// the directive. The key is the parameter name and the value being the default value of the parameter.</param>
        protected override void PostProcessArguments(string directiveName, IDictionary<string, string> requiresArguments, IDictionary<string, string> providesArguments)
        {
            if (StringComparer.OrdinalIgnoreCase.Compare(directiveName, supportedDirectiveName) == 0)
            {
                // Convert to absolute path - this method needs to be called befor
                // ConvertRelativePathToTemplateRelativePath method is called.
                requiresArguments[requiresFileParameter] = this.Host.ResolvePath(requiresArguments[requiresFileParameter]);
            }
        }

        /// <summary>
        /// Returns an array of namespace import (using) references that are required
        /// for this processing run.
        /// </summary>
        /// <returns>An array of strings containing the required imports.</returns>
        public override string[] GetImportsForProcessingRun()
        {
            // Add required imports statements to the generated class
            // If we don't import the namespaces here, the class must fully specify these
            // classes.
            List<string> imports = new List<string>(base.GetImportsForProcessingRun() ?? new string[0]);
            // These imports let the template code and the generated members use short type names.
            imports.Add("Microsoft.VisualStudio.Modeling");
            imports.Add("System.CodeDom.Compiler");
            imports.Add("SelvoFen.UIProcessDesigner");
            return imports.ToArray();
        }

        /// <summary>
        ///  Returns an array of assembly references that are required for this
        ///  processing run.
        /// </summary>
        /// <returns>An array of strings containing the required assemblies.</returns>
        public override string[] GetReferencesForProcessingRun()
        {
            // In addition to the base class references
            List<string> referencedAssemblies = new List<string>(base.GetReferencesForProcessingRun() ?? new string[0]);
            // Be sure to add a reference to the extended DirectiveProcessor we are using.
            referencedAssemblies.Add(this.GetType().Assembly.Location);
            // Add references to all assemblies containing the classes from the embedded strings
            referencedAssemblies.Add(typeof(Diagram).Assembly.Location);
            referencedAssemblies.Add(typeof(Store).Assembly.Location);

            return referencedAssemblies.ToArray();
        }
    }
}
