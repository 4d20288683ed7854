namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// This class is a custom directive processor used to deserialize an instance
	/// of a UIProcessDesigner model.
	/// </summary>
	public sealed class UIProcessDesignerDirectiveProcessor : UIProcessDesignerDirectiveProcessorBase
	{
		/// <summary>
		/// Initializes a new instance of UIProcessDesignerDirectiveProcessor
		/// </summary>
		public UIProcessDesignerDirectiveProcessor()
		{
		}
	}
}
