// The host's text-template part: runs a .tt through the T4 engine (Mono.TextTemplating) with the directive
// processors that the package registers by its ProvideDirectiveProcessor attributes, and writes the output
// beside the template, as Visual Studio's template host does.
using System;
using System.IO;
using Microsoft.VisualStudio.TextTemplating.VSHost;
using Mono.TextTemplating;

namespace UIProcessDesignerHost
{
	public static class TemplateRunner
	{
		public static int Run(string templateFile)
		{
			templateFile = Path.GetFullPath(templateFile);
			TemplateGenerator generator = new TemplateGenerator();
			Type packageType = Type.GetType("SelvoFen.UIProcessDesigner.UIProcessDesignerPackage, SelvoFen.UIProcessDesigner.DslPackage", true);
			foreach (ProvideDirectiveProcessorAttribute registration in packageType.GetCustomAttributes(typeof(ProvideDirectiveProcessorAttribute), false))
			{
				Type processor = registration.DirectiveProcessorType;
				if (typeof(Microsoft.VisualStudio.TextTemplating.RequiresProvidesDirectiveProcessor).IsAssignableFrom(processor))
				{
					processor = typeof(RequiresProvidesProcessorRunner<>).MakeGenericType(processor);
				}
				generator.AddDirectiveProcessor(registration.DirectiveProcessorName, processor.FullName, processor.Assembly.Location);
			}
			string outputFile = Path.ChangeExtension(templateFile, ".txt");
			string output;
			generator.ProcessTemplate(templateFile, File.ReadAllText(templateFile), ref outputFile, out output);
			foreach (System.CodeDom.Compiler.CompilerError error in generator.Errors)
			{
				Console.Error.WriteLine(error.ToString());
			}
			if (output != null)
			{
				File.WriteAllText(outputFile, output);
				Console.WriteLine(outputFile);
			}
			return generator.Errors.HasErrors ? 1 : 0;
		}
	}
}
