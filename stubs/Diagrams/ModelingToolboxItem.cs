// Stand-in for the Visual Studio modeling SDK's ModelingToolboxItem, which no package registry serves; written
// from the project's callers (the toolbox helper and the package). A toolbox item carrying the prototype of
// the element it creates (none for a connection tool) and its filters.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Microsoft.VisualStudio.Modeling.Design
{
	public class ModelingToolboxItem : ToolboxItem
	{
		public ModelingToolboxItem(string id, int position, string displayName, Bitmap bitmap, string tabNameId, string tabName,
			string contextSensitiveHelpKeyword, string description, ElementGroupPrototype prototype, params ToolboxItemFilterAttribute[] filter)
		{
			Id = id;
			Position = position;
			DisplayName = displayName;
			Bitmap = bitmap;
			TabNameId = tabNameId;
			TabName = tabName;
			ContextSensitiveHelpKeyword = contextSensitiveHelpKeyword;
			Description = description;
			Prototype = prototype;
			Filter = filter ?? new ToolboxItemFilterAttribute[0];
		}

		public string Id { get; private set; }
		public int Position { get; private set; }
		public string TabNameId { get; private set; }
		public string TabName { get; private set; }
		public string ContextSensitiveHelpKeyword { get; private set; }
		/// <summary>The elements a placed item creates (null for a connection tool).</summary>
		public ElementGroupPrototype Prototype { get; private set; }
	}
}
