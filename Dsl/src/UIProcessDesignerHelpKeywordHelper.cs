#region Using Directives


#endregion

namespace SelvoFen.UIProcessDesigner
{
	#region UIProcessDesignerHelpKeywordHelper
	/// <summary>
	/// Help Keyword management class
	/// </summary>
	public class UIProcessDesignerHelpKeywordHelper : UIProcessDesignerHelpKeywordHelperBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the UIProcessDesignerHelpKeywordHelper class.
		/// </summary>
		protected UIProcessDesignerHelpKeywordHelper()
			: base()
		{
		}
		#endregion

		#region Public instance methods

		/// <summary>
		/// Gets an instance of the UIProcessDesignerHelpKeywordHelper class.
		/// </summary>
		public static UIProcessDesignerHelpKeywordHelper Instance
		{
			get
			{
				// The instance is created on first access and reused afterwards. The constructor
				// is protected, so outside subclasses this is the only way to get an instance.
				// Keywords load on the first lookup, not here.
				if(helpKeywordHelper == null)
				{
					helpKeywordHelper = new UIProcessDesignerHelpKeywordHelper();
				}
				return helpKeywordHelper;
			}
		}
		#endregion

		#region UIProcessDesignerHelpKeywordHelper singleton variable
		private static UIProcessDesignerHelpKeywordHelper helpKeywordHelper;
		#endregion
	}
	#endregion // UIProcessDesignerHelpKeywordHelper
}
