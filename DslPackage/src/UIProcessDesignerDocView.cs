namespace SelvoFen.UIProcessDesigner
{
	#region Using Directives

	using System;
	using System.ComponentModel.Design;

	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Shell;

	#endregion

	/// <summary>
	/// View for UIProcessDesigner
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("DslDirectiveProcessor", "1.0.0.0")]
	internal class UIProcessDesignerDocView : UIProcessDesignerDocViewBase
	{
		#region Constructors
		/// <summary>
		/// UIProcessDesignerDocView Constructor.
		/// </summary>
		/// <param name='docData'>Document data to which this view is associated.</param>
		/// <param name='serviceProvider'>Service Provider</param>
		public UIProcessDesignerDocView(ModelingDocData docData, IServiceProvider serviceProvider)
			: base(docData, serviceProvider)
		{
		}
		#endregion
	}
}
