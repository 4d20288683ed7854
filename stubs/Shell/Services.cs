// Stand-in for the shell services that the Visual Studio SDK's package framework and modeling shell
// (Microsoft.VisualStudio.Shell, Microsoft.VisualStudio.Modeling.Shell) reach through the service provider:
// the menu command service, selection monitor, error list, help context and message box; no package registry
// serves them in a form that runs under Mono; written from the project's callers. A package supplies each one
// its site lacks, so a host can read commands, selection, errors and F1 keywords from them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Microsoft.VisualStudio.Modeling.Shell;
using Microsoft.VisualStudio.Shell.Interop;

namespace Microsoft.VisualStudio.Shell
{
	/// <summary>Keeps the commands a command set adds; a host builds its menus from Commands, naming them
	/// through CommandNames (what Visual Studio reads from the package's menu resource).</summary>
	public partial class OleMenuCommandService : IMenuCommandService
	{
		private readonly IServiceProvider serviceProvider;
		private readonly List<MenuCommand> commands = new List<MenuCommand>();
		private readonly DesignerVerbCollection verbs = new DesignerVerbCollection();

		public OleMenuCommandService(IServiceProvider serviceProvider)
		{
			this.serviceProvider = serviceProvider;
			CommandNames = new Dictionary<CommandID, string>();
		}

		public IList<MenuCommand> Commands { get { return commands.AsReadOnly(); } }
		public IDictionary<CommandID, string> CommandNames { get; private set; }
		public DesignerVerbCollection Verbs { get { return verbs; } }

		public void AddCommand(MenuCommand command)
		{
			if (FindCommand(command.CommandID) != null) throw new ArgumentException("The command " + command.CommandID + " is already added.");
			commands.Add(command);
		}

		public void RemoveCommand(MenuCommand command) { commands.Remove(command); }
		public void AddVerb(DesignerVerb verb) { verbs.Add(verb); }
		public void RemoveVerb(DesignerVerb verb) { verbs.Remove(verb); }

		public MenuCommand FindCommand(CommandID commandID)
		{
			return commands.FirstOrDefault(c => c.CommandID.Equals(commandID));
		}

		/// <summary>Asks the command for its status (status handlers run), then invokes it when enabled.</summary>
		public bool GlobalInvoke(CommandID commandID)
		{
			MenuCommand command = FindCommand(commandID);
			if (command == null) return false;
			QueryStatus(command);
			if (!command.Enabled) return false;
			command.Invoke();
			return true;
		}

		public static void QueryStatus(MenuCommand command)
		{
			int status = command.OleStatus;
		}

		public string GetName(MenuCommand command)
		{
			string name;
			return CommandNames.TryGetValue(command.CommandID, out name) ? name : command.CommandID.ToString();
		}

		/// <summary>Shows the commands that are visible now in a context menu at the screen point.</summary>
		public void ShowContextMenu(CommandID menuID, int x, int y)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			foreach (MenuCommand command in commands)
			{
				QueryStatus(command);
				if (!command.Visible) continue;
				MenuCommand c = command;
				ToolStripMenuItem item = new ToolStripMenuItem(GetName(c), null, (s, e) => c.Invoke());
				item.Enabled = c.Enabled;
				item.Checked = c.Checked;
				menu.Items.Add(item);
			}
			menu.Closed += (s, e) => menu.BeginInvoke((Action)menu.Dispose);
			if (menu.Items.Count > 0) menu.Show(new Point(x, y));
		}
	}
}

namespace Microsoft.VisualStudio.Modeling.Shell
{
	/// <summary>Tells which document, view and selection container is active.</summary>
	public interface IMonitorSelectionService
	{
		object CurrentDocument { get; }
		object CurrentDocumentView { get; }
		object CurrentWindow { get; }
		object CurrentSelectionContainer { get; }
		event EventHandler DocumentWindowChanged;
		event EventHandler SelectionChanged;
	}

	/// <summary>Follows the window that the user last activated (doc views and tool windows activate
	/// themselves) and relays that window's selection changes.</summary>
	public partial class MonitorSelectionService : IMonitorSelectionService
	{
		private ISelectionService container;

		public object CurrentDocument { get; private set; }
		public object CurrentDocumentView { get; private set; }
		public object CurrentWindow { get; private set; }
		public object CurrentSelectionContainer { get { return container; } }
		public ICollection CurrentSelection { get { return container != null ? container.GetSelectedComponents() : new object[0]; } }

		public event EventHandler DocumentWindowChanged;
		public event EventHandler SelectionChanged;

		public void Activate(object window)
		{
			if (window == CurrentWindow) return;
			CurrentWindow = window;
			ModelingDocView view = window as ModelingDocView;
			if (view != null && view != CurrentDocumentView)
			{
				CurrentDocumentView = view;
				CurrentDocument = view.DocData;
				if (DocumentWindowChanged != null) DocumentWindowChanged(this, EventArgs.Empty);
			}
			if (container != null) container.SelectionChanged -= OnContainerSelectionChanged;
			container = window as ISelectionService;
			if (container != null) container.SelectionChanged += OnContainerSelectionChanged;
			OnContainerSelectionChanged(this, EventArgs.Empty);
		}

		/// <summary>Forgets a window that closes.</summary>
		public void Close(object window)
		{
			if (window == CurrentWindow)
			{
				if (container != null) container.SelectionChanged -= OnContainerSelectionChanged;
				container = null;
				CurrentWindow = null;
			}
			if (window == CurrentDocumentView)
			{
				CurrentDocumentView = null;
				CurrentDocument = null;
				if (DocumentWindowChanged != null) DocumentWindowChanged(this, EventArgs.Empty);
			}
			OnContainerSelectionChanged(this, EventArgs.Empty);
		}

		private void OnContainerSelectionChanged(object sender, EventArgs e)
		{
			if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
		}
	}

	/// <summary>One entry of the error list.</summary>
	public partial class ErrorListItem
	{
		public ErrorListItem(string text, Microsoft.VisualStudio.Shell.TaskErrorCategory category, string document, int line, int column)
		{
			Text = text;
			Category = category;
			Document = document;
			Line = line;
			Column = column;
		}

		public string Text { get; private set; }
		public Microsoft.VisualStudio.Shell.TaskErrorCategory Category { get; private set; }
		public string Document { get; protected set; }
		public int Line { get; private set; }
		public int Column { get; private set; }

		public override string ToString()
		{
			return Category + ": " + Text + (string.IsNullOrEmpty(Document) ? string.Empty : " (" + Document + (Line > 0 ? ":" + Line + "," + Column : string.Empty) + ")");
		}
	}

	/// <summary>The shell's error list: every document's serialization messages and every observed
	/// validation message. Changed is raised after each change, or once when a suspended refresh resumes.</summary>
	public partial class ErrorList
	{
		private readonly List<ErrorListItem> items = new List<ErrorListItem>();
		private int suspended;
		private bool pending;

		public ReadOnlyCollection<ErrorListItem> Items { get { return items.AsReadOnly(); } }
		public event EventHandler Changed;

		public void Add(ErrorListItem item) { items.Add(item); OnChanged(); }
		public void Remove(ErrorListItem item) { if (items.Remove(item)) OnChanged(); }
		public void SuspendRefresh() { suspended++; }

		public void ResumeRefresh()
		{
			if (suspended > 0) suspended--;
			if (suspended == 0 && pending) OnChanged();
		}

		private void OnChanged()
		{
			pending = suspended > 0;
			if (!pending && Changed != null) Changed(this, EventArgs.Empty);
		}
	}

	/// <summary>The help context of the selection: views put the F1 and general keywords of what is selected
	/// here; a host reads F1Keyword.</summary>
	public partial class HelpContextService : IHelpService
	{
		private readonly List<Tuple<string, string, HelpKeywordType>> attributes = new List<Tuple<string, string, HelpKeywordType>>();

		public IList<Tuple<string, string, HelpKeywordType>> Attributes { get { return attributes.AsReadOnly(); } }
		public string F1Keyword { get { return attributes.Where(a => a.Item3 == HelpKeywordType.F1Keyword).Select(a => a.Item2).LastOrDefault(); } }
		public event Action<string> HelpRequested;

		public void AddContextAttribute(string name, string value, HelpKeywordType keywordType) { attributes.Add(Tuple.Create(name, value, keywordType)); }
		public void ClearContextAttributes() { attributes.Clear(); }
		public void RemoveContextAttribute(string name, string value) { attributes.RemoveAll(a => a.Item1 == name && a.Item2 == value); }
		public IHelpService CreateLocalContext(HelpContextType contextType) { return new HelpContextService(); }
		public void RemoveLocalContext(IHelpService localContext) { }
		public void ShowHelpFromKeyword(string helpKeyword) { if (HelpRequested != null) HelpRequested(helpKeyword); }
		public void ShowHelpFromUrl(string helpUrl) { if (HelpRequested != null) HelpRequested(helpUrl); }
	}

	public static partial class PackageUtility
	{
		/// <summary>Asks through the host's IUIService when it has one, else in a message box.</summary>
		public static DialogResult ShowMessageBox(IServiceProvider serviceProvider, string message, OLEMSGBUTTON buttons, OLEMSGDEFBUTTON defaultButton, OLEMSGICON icon)
		{
			MessageBoxButtons boxButtons;
			switch (buttons)
			{
				case OLEMSGBUTTON.OLEMSGBUTTON_OKCANCEL: boxButtons = MessageBoxButtons.OKCancel; break;
				case OLEMSGBUTTON.OLEMSGBUTTON_ABORTRETRYIGNORE: boxButtons = MessageBoxButtons.AbortRetryIgnore; break;
				case OLEMSGBUTTON.OLEMSGBUTTON_YESNOCANCEL:
				case OLEMSGBUTTON.OLEMSGBUTTON_YESALLNOCANCEL: boxButtons = MessageBoxButtons.YesNoCancel; break;
				case OLEMSGBUTTON.OLEMSGBUTTON_YESNO: boxButtons = MessageBoxButtons.YesNo; break;
				case OLEMSGBUTTON.OLEMSGBUTTON_RETRYCANCEL: boxButtons = MessageBoxButtons.RetryCancel; break;
				default: boxButtons = MessageBoxButtons.OK; break;
			}
			IUIService ui = serviceProvider != null ? serviceProvider.GetService(typeof(IUIService)) as IUIService : null;
			if (ui != null) return ui.ShowMessage(message, string.Empty, boxButtons);
			MessageBoxIcon boxIcon = icon == OLEMSGICON.OLEMSGICON_CRITICAL ? MessageBoxIcon.Error
				: icon == OLEMSGICON.OLEMSGICON_QUERY ? MessageBoxIcon.Question
				: icon == OLEMSGICON.OLEMSGICON_WARNING ? MessageBoxIcon.Warning
				: icon == OLEMSGICON.OLEMSGICON_INFO ? MessageBoxIcon.Information : MessageBoxIcon.None;
			MessageBoxDefaultButton boxDefault = defaultButton == OLEMSGDEFBUTTON.OLEMSGDEFBUTTON_SECOND ? MessageBoxDefaultButton.Button2
				: defaultButton == OLEMSGDEFBUTTON.OLEMSGDEFBUTTON_THIRD ? MessageBoxDefaultButton.Button3 : MessageBoxDefaultButton.Button1;
			return MessageBox.Show(message, string.Empty, boxButtons, boxIcon, boxDefault);
		}
	}
}
