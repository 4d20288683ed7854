// Stand-in for the Visual Studio modeling SDK's shell side of validation (VsValidationController,
// ErrorListObserver in Microsoft.VisualStudio.Modeling.Shell), which no package registry serves; written from
// the project's callers. The observer puts each validation message in the shell's error list and takes it
// out again when the controller clears its messages.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.VisualStudio.Modeling.Validation;
using Microsoft.VisualStudio.Shell;

namespace Microsoft.VisualStudio.Modeling.Shell
{
	public partial class VsValidationController : ValidationController
	{
		public VsValidationController(IServiceProvider serviceProvider, Type toolWindowType)
		{
			ServiceProvider = serviceProvider;
			ToolWindowType = toolWindowType;
		}

		public IServiceProvider ServiceProvider { get; private set; }
		/// <summary>The tool window (the model explorer) in which the elements of a message are shown.</summary>
		public Type ToolWindowType { get; private set; }
	}

	public partial class ValidationErrorListItem : ErrorListItem
	{
		public ValidationErrorListItem(ValidationMessage message)
			: base(message.Description, CategoryOf(message.Type), null, 0, 0)
		{
			Message = message;
		}

		public ValidationMessage Message { get; private set; }
		public ReadOnlyCollection<ModelElement> Elements { get { return Message.ReferencedModelElements; } }

		private static TaskErrorCategory CategoryOf(ValidationMessageKind kind)
		{
			return kind == ValidationMessageKind.Error ? TaskErrorCategory.Error : kind == ValidationMessageKind.Warning ? TaskErrorCategory.Warning : TaskErrorCategory.Message;
		}
	}

	public partial class ErrorListObserver : ValidationMessageObserver, IDisposable
	{
		private readonly IServiceProvider serviceProvider;
		private readonly Dictionary<ValidationMessage, ErrorListItem> items = new Dictionary<ValidationMessage, ErrorListItem>();

		public ErrorListObserver(IServiceProvider serviceProvider)
		{
			this.serviceProvider = serviceProvider;
		}

		private ErrorList ErrorList { get { return serviceProvider != null ? serviceProvider.GetService(typeof(ErrorList)) as ErrorList : null; } }

		protected override void OnValidationMessageAdded(ValidationMessage addedMessage)
		{
			ErrorListItem item = new ValidationErrorListItem(addedMessage);
			items[addedMessage] = item;
			if (ErrorList != null) ErrorList.Add(item);
		}

		protected override void OnValidationMessageRemoved(ValidationMessage removedMessage)
		{
			ErrorListItem item;
			if (!items.TryGetValue(removedMessage, out item)) return;
			items.Remove(removedMessage);
			if (ErrorList != null) ErrorList.Remove(item);
		}

		public void Dispose()
		{
			ErrorList errorList = ErrorList;
			if (errorList != null)
			{
				errorList.SuspendRefresh();
				foreach (ErrorListItem item in items.Values) errorList.Remove(item);
				errorList.ResumeRefresh();
			}
			items.Clear();
		}
	}
}
