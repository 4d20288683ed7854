/*
 * Runs a text template over sample model files in a new temporary folder and checks the host's
 * exit code and text. The helper writes the models and template, captures standard error during
 * the run, and returns output followed by errors. The test calls it for a valid, an invalid and a
 * missing model.
 */
using System;
using System.IO;
using Xunit;

namespace SelvoFen.UIProcessDesigner.Tests
{
	/// <summary>Text templates run by the host through the T4 engine with the package's directive processor.</summary>
	public class TemplateTests
	{
		private static string Run(string requires, out int exitCode)
		{
			string dir = Path.Combine(Path.GetTempPath(), "uip-tt-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			File.Copy(SerializationTests.SamplePath, Path.Combine(dir, "Sample.uip"));
			// Emptying the Age resource's title makes this copy fail validation with a
			// required-Title message.
			File.WriteAllText(Path.Combine(dir, "Invalid.uip"), File.ReadAllText(SerializationTests.SamplePath).Replace("title=\"Age\"", "title=\"\""));
			string template = Path.Combine(dir, "List.tt");
			File.WriteAllText(template,
				"<#@ template inherits=\"Microsoft.VisualStudio.TextTemplating.VSHost.ModelingTextTransformation\" #>\n" +
				"<#@ UIProcessDesigner processor=\"UIProcessDesignerDirectiveProcessor\" requires=\"" + requires + "\" #>\n" +
				"<#= this.UIProcessForm.Name #>:<# foreach (var r in this.UIProcessForm.FormResources) { #> <#= r.Name #>=<#= r.Title #><# } #>");
			TextWriter error = Console.Error;
			StringWriter errors = new StringWriter();
			// The finally restores the previous error writer even if the run throws.
			Console.SetError(errors);
			try
			{
				exitCode = UIProcessDesignerHost.TemplateRunner.Run(template);
			}
			finally
			{
				Console.SetError(error);
			}
			string output = Path.ChangeExtension(template, ".txt");
			// Without a .txt output only the captured errors remain, so failed runs still give
			// searchable text.
			return (File.Exists(output) ? File.ReadAllText(output) : "") + errors;
		}

		[Fact]
		public void TemplateListsTheModelAndReportsInvalidOrMissingModels()
		{
			int exitCode;
			string text = Run("fileName='Sample.uip'", out exitCode);
			Assert.Equal(0, exitCode);
			Assert.StartsWith("CustomerSignUp: FirstName=First name Age=Age CheckAge=Adult?", text);

			text = Run("fileName='Invalid.uip';validation='Open|Load|Save|Menu'", out exitCode);
			Assert.Equal(1, exitCode);
			Assert.Contains("A value is required for the element Title", text);

			text = Run("fileName='Missing.uip'", out exitCode);
			Assert.Equal(1, exitCode);
			Assert.Contains("Missing.uip", text);
		}
	}
}
