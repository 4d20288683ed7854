// Stand-in for Visual Studio's T4 engine driving a requires/provides directive processor, which no package
// registry serves; written from the project's callers. Mono.TextTemplating's RequiresProvidesDirectiveProcessor
// (2.2.1 and 3.0.0) does not apply a directive's requires="..." and provides="..." arguments, and a value that
// the host resolves fails with "Collection was modified" on .NET Framework; so the host registers this runner
// for such a processor. It fills the processor's requires/provides dictionaries from the directive (names
// case-insensitive, as in Visual Studio), asks the host for missing required values, and collects the code the
// processor generates.
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;

namespace Microsoft.VisualStudio.TextTemplating.VSHost
{
	public sealed partial class RequiresProvidesProcessorRunner<TProcessor> : DirectiveProcessor where TProcessor : RequiresProvidesDirectiveProcessor, new()
	{
		private readonly TProcessor processor = new TProcessor();
		private ITextTemplatingEngineHost host;
		private CodeDomProvider languageProvider;
		private CompilerErrorCollection errors;
		private StringBuilder preInitialization, postInitialization, classCode;

		public override void Initialize(ITextTemplatingEngineHost host)
		{
			base.Initialize(host);
			this.host = host;
			processor.Initialize(host);
		}

		public override void StartProcessingRun(CodeDomProvider languageProvider, string templateContents, CompilerErrorCollection errors)
		{
			base.StartProcessingRun(languageProvider, templateContents, errors);
			processor.StartProcessingRun(languageProvider, templateContents, errors);
			this.languageProvider = languageProvider;
			this.errors = errors;
			preInitialization = new StringBuilder();
			postInitialization = new StringBuilder();
			classCode = new StringBuilder();
		}

		public override bool IsDirectiveSupported(string directiveName) { return processor.IsDirectiveSupported(directiveName); }

		public override void ProcessDirective(string directiveName, IDictionary<string, string> arguments)
		{
			Dictionary<string, string> requires = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			Dictionary<string, string> provides = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			Call("InitializeRequiresDictionary", directiveName, requires);
			Call("InitializeProvidesDictionary", directiveName, provides);
			Apply(Argument(arguments, "requires"), requires);
			Apply(Argument(arguments, "provides"), provides);
			string processorName = Argument(arguments, "processor");
			foreach (string name in requires.Keys.ToList())
			{
				if (requires[name] != null) continue;
				requires[name] = host.ResolveParameterValue(directiveName, processorName, name);
				if (requires[name] == null)
				{
					errors.Add(new CompilerError(host.TemplateFile, -1, -1, null, "The " + directiveName + " directive needs a value for '" + name + "' (requires=\"" + name + "='...'\")."));
					return;
				}
			}
			Call("PostProcessArguments", directiveName, requires, provides);
			Call("GeneratePreInitializationCode", directiveName, preInitialization, languageProvider, requires, provides);
			Call("GenerateTransformCode", directiveName, classCode, languageProvider, requires, provides);
			Call("GeneratePostInitializationCode", directiveName, postInitialization, languageProvider, requires, provides);
		}

		public override void FinishProcessingRun() { processor.FinishProcessingRun(); }
		public override string GetClassCodeForProcessingRun() { return classCode.ToString(); }
		public override string GetPreInitializationCodeForProcessingRun() { return preInitialization.ToString(); }
		public override string GetPostInitializationCodeForProcessingRun() { return postInitialization.ToString(); }
		public override string[] GetImportsForProcessingRun() { return processor.GetImportsForProcessingRun(); }
		public override string[] GetReferencesForProcessingRun() { return processor.GetReferencesForProcessingRun(); }
		public override CodeAttributeDeclarationCollection GetTemplateClassCustomAttributes() { return processor.GetTemplateClassCustomAttributes(); }

		private static string Argument(IDictionary<string, string> arguments, string name)
		{
			return arguments.Where(a => string.Equals(a.Key, name, StringComparison.OrdinalIgnoreCase)).Select(a => a.Value).FirstOrDefault();
		}

		/// <summary>Reads "name='value';name2=value2" into the dictionary.</summary>
		private static void Apply(string text, IDictionary<string, string> dictionary)
		{
			int i = 0;
			while (text != null && i < text.Length)
			{
				int equals = text.IndexOf('=', i);
				if (equals < 0) break;
				string name = text.Substring(i, equals - i).Trim().TrimStart(';').Trim();
				i = equals + 1;
				while (i < text.Length && char.IsWhiteSpace(text[i])) i++;
				string value;
				if (i < text.Length && (text[i] == '\'' || text[i] == '"'))
				{
					int close = text.IndexOf(text[i], i + 1);
					if (close < 0) close = text.Length;
					value = text.Substring(i + 1, close - i - 1);
					i = close + 1;
				}
				else
				{
					int end = text.IndexOf(';', i);
					if (end < 0) end = text.Length;
					value = text.Substring(i, end - i).Trim();
					i = end;
				}
				while (i < text.Length && (text[i] == ';' || char.IsWhiteSpace(text[i]))) i++;
				if (name.Length > 0) dictionary[name] = value;
			}
		}

		private void Call(string method, params object[] arguments)
		{
			try
			{
				typeof(RequiresProvidesDirectiveProcessor).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(processor, arguments);
			}
			catch (TargetInvocationException ex)
			{
				ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
			}
		}
	}
}
