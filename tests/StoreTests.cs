/*
 * Builds a form with three entries and two transitions in a bare store. It then checks the parent
 * and transition relationships, the builder's refusal of a further link, and what deleting the
 * middle entry takes with it.
 */
using System.Linq;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Xunit;

namespace SelvoFen.UIProcessDesigner.Tests
{
	public class StoreTests
	{
		internal static Store NewStore()
		{
			// Loads the core design surface model together with the designer's own, since the
			// diagram and shape classes the other tests use come from the former.
			return new Store(typeof(CoreDesignSurfaceDomainModel), typeof(UIProcessDesignerDomainModel));
		}

		[Fact]
		public void FormWithEntriesAndTransitionsLivesInTheStore()
		{
			using (Store store = NewStore())
			using (Transaction t = store.TransactionManager.BeginTransaction("build"))
			{
				UIProcessForm form = new UIProcessForm(store) { Name = "Intake", Version = "1" };
				TextEntry text = new TextEntry(store) { Name = "Who" };
				DateEntry date = new DateEntry(store) { Name = "When" };
				YesNoEntry yesNo = new YesNoEntry(store) { Name = "Agree" };
				form.FormResources.Add(text);
				form.FormResources.Add(date);
				form.FormResources.Add(yesNo);
				ElementLink first = EntryTransitionBuilder.Connect(text, date);
				ElementLink second = EntryTransitionBuilder.Connect(date, yesNo);
				t.Commit();

				Assert.Equal(new FormResource[] { text, date, yesNo }, form.FormResources.ToArray());
				Assert.Same(form, UIProcessFormHasFormResources.GetUIProcessForm(date));
				Assert.Same(date, EntryTransition.GetNext(text));
				Assert.Same(text, EntryTransition.GetPrevious(date));
				Assert.Same(second, EntryTransition.GetLinkToNext(date));
				// Text already has a next entry and YesNo a previous one, so the builder refuses
				// the link and Connect throws instead of adding it.
				Assert.False(EntryTransitionBuilder.CanAcceptSourceAndTarget(text, yesNo));
				Assert.Throws<System.InvalidOperationException>(() => EntryTransitionBuilder.Connect(text, yesNo));

				using (Transaction delete = store.TransactionManager.BeginTransaction("delete"))
				{
					// Deleting the middle entry removes both transitions that touch it, leaving
					// Text without a next entry and the other two entries in their order.
					date.Delete();
					delete.Commit();
				}
				Assert.True(date.IsDeleted && first.IsDeleted && second.IsDeleted);
				Assert.Null(EntryTransition.GetNext(text));
				Assert.Equal(new FormResource[] { text, yesNo }, form.FormResources.ToArray());
				Assert.Empty(store.ElementDirectory.FindElements<EntryTransition>());
			}
		}
	}
}
