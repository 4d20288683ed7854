/*
 * Drives the diagram side of the designer in a bare store. NewDiagram turns on the diagram rules,
 * creates a form and associates a diagram with it, and each test then adds elements in their own
 * transactions and checks the shapes and connectors that appear. Add is the one path for new
 * elements: it puts a FormAction in the form's single action slot and anything else in its
 * resources. The tests walk each element kind to its shape class and name text, click the
 * transition tool between shapes, drop a toolbox prototype, and delete a linked entry.
 */
using System.Linq;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Shell;
using System.Drawing.Design;
using Xunit;

namespace SelvoFen.UIProcessDesigner.Tests
{
	public class DiagramTests
	{
		/// <summary>A store with the diagram rules on, a form and its diagram, as the doc data opens a new model.</summary>
		internal static UIProcessDesignerDiagram NewDiagram(out UIProcessForm form)
		{
			Store store = StoreTests.NewStore();
			// Turned on before anything else is created in the store, so every element the tests
			// add later happens while the rules behind the shape assertions are active.
			UIProcessDesignerDomainModel.EnableDiagramRules(store);
			using (Transaction t = store.TransactionManager.BeginTransaction("new"))
			{
				form = new UIProcessForm(store) { Name = "Form", Version = "1" };
				UIProcessDesignerDiagram diagram = new UIProcessDesignerDiagram(store);
				// Makes the form the diagram's subject; every later FindShape and
				// NestedChildShapes check in these tests reads this diagram.
				diagram.Associate(form);
				t.Commit();
				return diagram;
			}
		}

		/// <summary>
		/// Creates the element inside its own committed transaction and parents it on the form, so
		/// each element is committed before the test looks for its shape.
		/// </summary>
		private static T Add<T>(UIProcessForm form, System.Func<Store, T> create) where T : ModelElement
		{
			using (Transaction t = form.Store.TransactionManager.BeginTransaction("add"))
			{
				T element = create(form.Store);
				if (element is FormAction) form.FormAction = element as FormAction; else form.FormResources.Add(element as FormResource);
				t.Commit();
				return element;
			}
		}

		private static string NameText(ShapeElement shape)
		{
			// Takes the first decorator whose text for this shape is non-empty, which the tests
			// expect to be the element's name; gives null when every decorator shows nothing.
			return shape.Decorators.Select(d => d.GetDisplayText(shape)).FirstOrDefault(text => !string.IsNullOrEmpty(text));
		}

		[Fact]
		public void EachKindOfElementGetsItsMappedShapeWithItsName()
		{
			UIProcessForm form;
			UIProcessDesignerDiagram diagram = NewDiagram(out form);
			Store store = form.Store;
			// Pairs each created element with the shape class it should get; some kinds share a
			// shape, such as a MultiSelectEntry drawn as a SelectEntryShape and a GraphicDisplay
			// as a GraphicEntryShape.
			var expected = new System.Collections.Generic.List<System.Tuple<ModelElement, System.Type>>
			{
				System.Tuple.Create<ModelElement, System.Type>(Add(form, st => new TextEntry(st) { Name = "Text" }), typeof(TextEntryShape)),
				System.Tuple.Create<ModelElement, System.Type>(Add(form, st => new DateTimeEntry(st) { Name = "When" }), typeof(DateTimeEntryShape)),
				System.Tuple.Create<ModelElement, System.Type>(Add(form, st => new MultiSelectEntry(st) { Name = "Pick" }), typeof(SelectEntryShape)),
				System.Tuple.Create<ModelElement, System.Type>(Add(form, st => new NumberEntryNA(st) { Name = "Count" }), typeof(NumberEntryShape)),
				System.Tuple.Create<ModelElement, System.Type>(Add(form, st => new GraphicDisplay(st) { Name = "Logo" }), typeof(GraphicEntryShape)),
				System.Tuple.Create<ModelElement, System.Type>(Add(form, st => new PasswordEntry(st) { Name = "Secret" }), typeof(PasswordEntryShape)),
				System.Tuple.Create<ModelElement, System.Type>(Add(form, st => new SignatureCaptureEntry(st) { Name = "Sign" }), typeof(SignatureCaptureShape)),
				System.Tuple.Create<ModelElement, System.Type>(Add(form, st => new DataField(st) { Name = "Field" }), typeof(DataFieldShape)),
				System.Tuple.Create<ModelElement, System.Type>(Add(form, st => new Conditional(st) { Name = "If" }), typeof(ConditionalShape)),
				System.Tuple.Create<ModelElement, System.Type>(Add(form, st => new FormAction(st) { Name = "Submit" }), typeof(FormActionShape)),
			};
			foreach (var pair in expected)
			{
				// Single fails the test if the element has no shape, or more than one, among its
				// presentation views.
				ShapeElement shape = PresentationViewsSubject.GetPresentation(pair.Item1).OfType<ShapeElement>().Single();
				Assert.IsType(pair.Item2, shape);
				Assert.Same(diagram, shape.Diagram);
				// DomainClassInfo.GetName reads the element's name property, so the shape must
				// show "Text", "When" and so on.
				Assert.Equal(DomainClassInfo.GetName(pair.Item1), NameText(shape));
			}
		}

		private static PointD Center(ShapeElement shape)
		{
			RectangleD bounds = shape.AbsoluteBounds;
			// Midpoint of the absolute bounds: for example, bounds at (1, 2) sized 2 by 1 give (2,
			// 2.5).
			return new PointD(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
		}

		/// <summary>Clicks source then target with the EntryTransition tool, as a user does on the view.</summary>
		private static void ConnectWithTool(DiagramView view, ShapeElement source, ShapeElement target)
		{
			ToolboxService toolbox = new ToolboxService();
			// The tool is found by id among the items the toolbox helper builds for this store,
			// and Single throws if that id is missing. The toolbox is set on the view before the
			// clicks, so they act with this tool selected.
			ToolboxItem tool = new UIProcessDesignerToolboxHelper(view.Diagram.Store).CreateToolboxItems().Single(i => i.Id == "EntryTransitionToolboxItem");
			toolbox.SetSelectedToolboxItem(tool);
			view.Toolbox = toolbox;
			// Source first, then target: the link runs from the first shape clicked to the second.
			view.DiagramClientView.Click(Center(source));
			view.DiagramClientView.Click(Center(target));
		}

		[Fact]
		public void ConnectToolLinksOnlyWhereTheBuilderAllows()
		{
			UIProcessForm form;
			UIProcessDesignerDiagram diagram = NewDiagram(out form);
			TextEntry a = Add(form, st => new TextEntry(st) { Name = "A" });
			TextEntry b = Add(form, st => new TextEntry(st) { Name = "B" });
			TextEntry c = Add(form, st => new TextEntry(st) { Name = "C" });
			DiagramView view = new DiagramView { Diagram = diagram };
			ShapeElement shapeA = diagram.FindShape(a), shapeB = diagram.FindShape(b), shapeC = diagram.FindShape(c);

			// The first connection must create the transition, and its connector must run from A's
			// shape to B's.
			ConnectWithTool(view, shapeA, shapeB);
			EntryTransition link = EntryTransition.GetLink(a, b);
			TransitionConnector connector = PresentationViewsSubject.GetPresentation(link).OfType<TransitionConnector>().Single();
			Assert.Same(shapeA, connector.FromShape);
			Assert.Same(shapeB, connector.ToShape);

			// A already has a next entry and B a previous one, so both clicks are expected to add
			// nothing, leaving one transition and one connector.
			ConnectWithTool(view, shapeA, shapeC);
			ConnectWithTool(view, shapeC, shapeB);
			Assert.Single(form.Store.ElementDirectory.FindElements<EntryTransition>());
			Assert.Single(form.Store.ElementDirectory.FindElements<TransitionConnector>());
		}

		[Fact]
		public void ToolboxPrototypeDroppedOnTheDiagramAddsElementAndShape()
		{
			UIProcessForm form;
			UIProcessDesignerDiagram diagram = NewDiagram(out form);
			var items = new UIProcessDesignerToolboxHelper(form.Store).CreateToolboxItems();
			ModelingToolboxItem yesNoItem = items.Single(i => i.Id == "YesNoEntryToolboxItem");

			// Dropping the prototype at (2, 2) is expected to add a new YesNoEntry to the form's
			// resources.
			diagram.AddElementsFromPrototype(yesNoItem.Prototype, new PointD(2, 2));

			YesNoEntry added = form.FormResources.OfType<YesNoEntry>().Single();
			// A YesNoEntry is expected to be drawn with the text entry shape, not a shape of its
			// own.
			Assert.IsType<TextEntryShape>(diagram.FindShape(added));
		}

		[Fact]
		public void DeletingAnEntryTakesItsShapeAndConnectors()
		{
			UIProcessForm form;
			UIProcessDesignerDiagram diagram = NewDiagram(out form);
			TextEntry a = Add(form, st => new TextEntry(st) { Name = "A" });
			TextEntry b = Add(form, st => new TextEntry(st) { Name = "B" });
			TextEntry c = Add(form, st => new TextEntry(st) { Name = "C" });
			using (Transaction t = form.Store.TransactionManager.BeginTransaction("connect"))
			{
				// Links A→B→C through the builder directly rather than the tool, so two connectors
				// exist before the delete.
				EntryTransitionBuilder.Connect(a, b);
				EntryTransitionBuilder.Connect(b, c);
				t.Commit();
			}
			Assert.Equal(2, form.Store.ElementDirectory.FindElements<TransitionConnector>().Count);
			ShapeElement shapeB = diagram.FindShape(b);

			using (Transaction t = form.Store.TransactionManager.BeginTransaction("delete"))
			{
				b.Delete();
				t.Commit();
			}
			Assert.True(shapeB.IsDeleted);
			Assert.Empty(form.Store.ElementDirectory.FindElements<TransitionConnector>());
			// Three entry shapes minus B's leave two nested shapes; the assertion above shows the
			// connectors are gone too.
			Assert.Equal(2, diagram.NestedChildShapes.Count);
		}
	}
}
