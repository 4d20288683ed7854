/*
 * Provides one shared serialization behavior object. The Instance property creates it on first
 * read and returns that same object afterwards, and the private constructor stops any other code
 * from creating one.
 */
namespace SelvoFen.UIProcessDesigner
{
	using Microsoft.VisualStudio.Modeling;

	#region SerializationBehavior
	public sealed class UIProcessDesignerSerializationBehavior : UIProcessDesignerSerializationBehaviorBase
	{
		#region Instance management
		/// <summary>
		/// Holds the single object once Instance has been read; it is null until then.
		/// </summary>
		private static UIProcessDesignerSerializationBehavior instance;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public static UIProcessDesignerSerializationBehavior Instance
		{
			get
			{
				if (UIProcessDesignerSerializationBehavior.instance == null)
				{
					UIProcessDesignerSerializationBehavior.instance = new UIProcessDesignerSerializationBehavior();
				}
				return UIProcessDesignerSerializationBehavior.instance;
			}
		}

		#endregion

		#region Constructor
		private UIProcessDesignerSerializationBehavior() : base()
		{

		}
		#endregion
	}
	#endregion
}
