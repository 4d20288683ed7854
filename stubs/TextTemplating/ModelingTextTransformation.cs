// Stand-in for Visual Studio's modeling text-template support (Microsoft.VisualStudio.TextTemplating.VSHost:
// ModelingTextTransformation, ProvideDirectiveProcessorAttribute), which no package registry serves; written
// from the project's callers. Runs on the real T4 engine of Mono.TextTemplating: the code a modeling directive
// processor puts into the template's class adds domain models, loads a model into Store and validates it.
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Validation;

namespace Microsoft.VisualStudio.TextTemplating.VSHost
{
	public abstract partial class ModelingTextTransformation : TextTransformation
	{
		private readonly List<Type> domainModels = new List<Type>();
		private Store store;

		/// <summary>The store, made on first use with the domain models added so far.</summary>
		public Store Store
		{
			get
			{
				if (store == null) store = new Store(domainModels.ToArray());
				return store;
			}
		}

		protected void AddDomainModel(Type domainModelType)
		{
			if (domainModels.Contains(domainModelType)) return;
			domainModels.Add(domainModelType);
			if (store != null) store.LoadDomainModels(domainModelType);
		}

		/// <summary>Runs the store's validation methods of the categories named (e.g. "Open|Load") and
		/// adds their errors and warnings to the collection.</summary>
		protected void ValidateStore(string categories, CompilerErrorCollection errorCollection)
		{
			ValidationCategories asked = 0;
			foreach (string name in categories.Split(new[] { '|', ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				ValidationCategories category;
				if (Enum.TryParse(name, true, out category)) asked |= category;
				else errorCollection.Add(new CompilerError(string.Empty, -1, -1, null, "Unknown validation category '" + name + "'."));
			}
			if (asked == 0) return;
			ValidationController controller = new ValidationController();
			controller.Validate(Store, asked);
			foreach (ValidationMessage message in controller.ValidationMessages.Where(m => m.Type != ValidationMessageKind.Message))
			{
				errorCollection.Add(new CompilerError(string.Empty, -1, -1, message.Code, message.Description) { IsWarning = message.Type == ValidationMessageKind.Warning });
			}
		}

		/// <summary>Turns a path relative to the model file into one relative to the template file.</summary>
		public static string ConvertModelRelativePathToTemplateRelativePath(string modelPath, string templatePath, string path)
		{
			if (string.IsNullOrEmpty(path) || Path.IsPathRooted(path)) return path;
			string full = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(modelPath)), path));
			string templateDirectory = Path.GetDirectoryName(Path.GetFullPath(templatePath)).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string relative = Uri.UnescapeDataString(new Uri(templateDirectory).MakeRelativeUri(new Uri(full)).ToString());
			return relative.Replace('/', Path.DirectorySeparatorChar);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && store != null)
			{
				store.Dispose();
				store = null;
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>Names a directive processor that a package offers to text templates; the host registers
	/// DirectiveProcessorType under DirectiveProcessorName with the T4 engine.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed partial class ProvideDirectiveProcessorAttribute : Attribute
	{
		public ProvideDirectiveProcessorAttribute(Type directiveProcessorType, string directiveProcessorName, string description)
		{
			DirectiveProcessorType = directiveProcessorType;
			DirectiveProcessorName = directiveProcessorName;
			Description = description;
		}

		public Type DirectiveProcessorType { get; private set; }
		public string DirectiveProcessorName { get; private set; }
		public string Description { get; private set; }
	}
}
