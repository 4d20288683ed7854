/*
 * Checks loading and saving of the model and diagram files through the designer's serialization
 * helper. Load builds a store with the diagram rules on and reads both files inside one
 * serializing transaction, committing only when the result has not failed; a failed load returns
 * null and leaves the transaction uncommitted. The tests load the sample kept beside the test
 * binaries, save and reload it, load without a diagram file, feed in broken files, and run
 * validation on the loaded model.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Validation;
using Xunit;

namespace SelvoFen.UIProcessDesigner.Tests
{
	public class SerializationTests
	{
		/// <summary>
		/// The sample lies beside the test assembly, and its diagram is the same path plus
		/// ".diagram".
		/// </summary>
		internal static string SamplePath { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sample.uip"); } }

		internal static UIProcessForm Load(string modelFile, string diagramFile, out SerializationResult result)
		{
			Store store = StoreTests.NewStore();
			UIProcessDesignerDomainModel.EnableDiagramRules(store);
			result = new SerializationResult();
			// The second argument marks this as a serializing transaction; on failure it is
			// disposed without a commit, which rolls it back.
			using (Transaction t = store.TransactionManager.BeginTransaction("Load", true))
			{
				UIProcessForm form = UIProcessDesignerSerializationHelper.Instance.LoadModelAndDiagram(result, store, modelFile, diagramFile, null, null);
				if (result.Failed) return null;
				t.Commit();
				return form;
			}
		}

		private static string TempDir()
		{
			string dir = Path.Combine(Path.GetTempPath(), "uip-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		[Fact]
		public void SampleLoadsWithPropertiesLinksAndBoundsAndSavesTheSame()
		{
			SerializationResult result;
			UIProcessForm form = Load(SamplePath, SamplePath + ".diagram", out result);
			// On failure, the assertion message lists every serialization message, one per line.
			Assert.False(result.Failed, string.Join("\n", result.Select(m => m.ToString())));

			Assert.Equal("CustomerSignUp", form.Name);
			Assert.Equal(new DateTime(2024, 3, 1, 9, 30, 0), form.CreatedDate);
			TextEntry first = form.FormResources.OfType<TextEntry>().First(r => r.Name == "FirstName");
			Assert.Equal("Jane", first.TextValue);
			Assert.True(first.Required);
			Assert.Equal("Age", EntryTransition.GetNext(first).Name);
			Assert.Equal("Red:Green:Blue:", form.FormResources.OfType<SingleSelectEntry>().Single().Options);
			Assert.NotNull(form.FormAction);
			UIProcessDesignerDiagram diagram = form.Store.ElementDirectory.FindElements<UIProcessDesignerDiagram>().Single();
			// The shape's bounds must come from the diagram file, not from a fresh layout.
			Assert.Equal(new RectangleD(0.5, 0.5, 1.75, 0.75), diagram.FindShape(first).AbsoluteBounds);
			// One connector for each transition.
			Assert.Equal(form.Store.ElementDirectory.FindElements<EntryTransition>().Count, form.Store.ElementDirectory.FindElements<TransitionConnector>().Count);

			string dir = TempDir();
			string saved = Path.Combine(dir, "Saved.uip");
			SerializationResult saveResult = new SerializationResult();
			UIProcessDesignerSerializationHelper.Instance.SaveModelAndDiagram(saveResult, form, saved, diagram, saved + ".diagram");
			Assert.False(saveResult.Failed);
			UIProcessForm again = Load(saved, saved + ".diagram", out result);
			Assert.False(result.Failed);
			// The models are compared as serialized text, so any property or link lost in the
			// round trip makes the strings differ.
			Assert.Equal(UIProcessDesignerSerializationHelper.Instance.GetSerializedModelString(form, Encoding.UTF8),
				UIProcessDesignerSerializationHelper.Instance.GetSerializedModelString(again, Encoding.UTF8));
			UIProcessDesignerDiagram againDiagram = again.Store.ElementDirectory.FindElements<UIProcessDesignerDiagram>().Single();
			Assert.Equal(diagram.FindShape(first).AbsoluteBounds, againDiagram.FindShape(again.FormResources.First(r => r.Name == "FirstName")).AbsoluteBounds);
		}

		[Fact]
		public void MissingDiagramFileGivesANewDiagramWithAShapePerElement()
		{
			string dir = TempDir();
			string model = Path.Combine(dir, "Copy.uip");
			File.Copy(SamplePath, model);
			SerializationResult result;
			// The diagram path names a file that was never copied, so the load must make a new
			// diagram with a shape for every resource and for the form action.
			UIProcessForm form = Load(model, model + ".diagram", out result);
			Assert.False(result.Failed);
			UIProcessDesignerDiagram diagram = form.Store.ElementDirectory.FindElements<UIProcessDesignerDiagram>().Single();
			Assert.All(form.FormResources, r => Assert.NotNull(diagram.FindShape(r)));
			Assert.NotNull(diagram.FindShape(form.FormAction));
		}

		[Fact]
		public void BrokenFilesFailWithAMessageInsteadOfThrowing()
		{
			string dir = TempDir();
			string malformed = Path.Combine(dir, "Malformed.uip");
			// Removing the closing tag leaves the XML malformed.
			File.WriteAllText(malformed, File.ReadAllText(SamplePath).Replace("</formResources>", ""));
			string badId = Path.Combine(dir, "BadId.uip");
			// Replacing one element id with text that is not a GUID keeps the XML well formed but
			// makes the id unreadable.
			File.WriteAllText(badId, File.ReadAllText(SamplePath).Replace("Id=\"3f2a8c10-5b7e-4d21-9c3a-1e6f0b4d7a01\"", "Id=\"not-a-guid\""));
			foreach (string file in new[] { malformed, badId })
			{
				SerializationResult result;
				// Both files must fail through the result with an error message, and Load returns
				// null without committing.
				Assert.Null(Load(file, file + ".diagram", out result));
				Assert.True(result.Failed);
				Assert.Contains(result, m => m.Kind == SerializationMessageKind.Error);
			}
		}
	
		[Fact]
		public void ValidationReportsAnUnnamedEntryAndABadActionTypeAndPassesTheSample()
		{
			SerializationResult result;
			UIProcessForm form = Load(SamplePath, SamplePath + ".diagram", out result);
			ValidationController controller = new ValidationController();
			// The untouched sample must pass the Open, Save and Menu checks with no error.
			Assert.True(controller.Validate(form.Store, ValidationCategories.Open | ValidationCategories.Save | ValidationCategories.Menu));
			Assert.Empty(controller.ErrorMessages);

			using (Transaction t = form.Store.TransactionManager.BeginTransaction("break"))
			{
				// An empty name on the first resource and an action type of Print are expected to
				// give one error code each.
				form.FormResources.First().Name = "";
				form.FormAction.ActionType = "Print";
				t.Commit();
			}
			// Only the Save category runs, and Validate clears the earlier run's messages first,
			// so only this run's errors are counted.
			Assert.False(controller.Validate(form.Store, ValidationCategories.Save));
			// Distinct and sorted, so the check does not depend on how many messages each rule
			// logs or in what order.
			Assert.Equal(new[] { "FAW001FormActionError", "FAW001FormResourceError" }, controller.ErrorMessages.Select(m => m.Code).Distinct().OrderBy(c => c));
		}
	}
}
