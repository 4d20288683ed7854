using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// A SingleSelectEntry.
	/// </summary>
	[DescriptionResource("SelvoFen.UIProcessDesigner.SingleSelectEntry.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[DomainObjectId("789bdb9c-ed8d-4a1a-a657-51710166bd76")]
	[DisplayNameResource("SelvoFen.UIProcessDesigner.SingleSelectEntry.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.SingleSelectEntry")]
	[CLSCompliant(true)]
	public class SingleSelectEntry : SelectEntry
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of SingleSelectEntry.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Called from strongly-typed Create() only, which checks arguments.")]
		public SingleSelectEntry(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}
		/// <summary>
		/// Initializes a new instance of SingleSelectEntry.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public SingleSelectEntry(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Properties
		/// <summary>
		/// Domain class Id for SingleSelectEntry.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x789bdb9c, 0xed8d, 0x4a1a, 0xa6, 0x57, 0x51, 0x71, 0x1, 0x66, 0xbd, 0x76);
		#endregion	// Properties
	}
}
