using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Validation;
using SelvoFen.UIProcessDesigner;

namespace SelvoFen.UIProcessDesigner
{
	#region SignatureCaptureEntry domain class

	/// <summary>
	/// Represents a capture of the user's signature.
	/// </summary>
	[CLSCompliant(true)]
	[DomainObjectId("7477d0d0-d8ed-42ef-9f57-0d8d3270db65")]
	[DisplayNameResource("SelvoFen.UIProcessDesigner.SignatureCaptureEntry.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("SelvoFen.UIProcessDesigner.SignatureCaptureEntry.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.SignatureCaptureEntry")]
	public class SignatureCaptureEntry : FormResource
	{
		#region Constructor, domain class Id

		/// <summary>
		/// SignatureCaptureEntry domain class Id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x7477d0d0, 0xd8ed, 0x42ef, 0x9f, 0x57, 0x0d, 0x8d, 0x32, 0x70, 0xdb, 0x65);

		/// <summary>
		/// SignatureCaptureEntry domain class constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public SignatureCaptureEntry(Store store, params PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartition : null, propertyAssignments)
		{
		}

		/// <summary>
		/// SignatureCaptureEntry domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public SignatureCaptureEntry(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}


		#endregion
		#region Domain properties

		#region SignatureBytes domain property


		/// <summary>
		/// SignatureBytes domain property Id.
		/// </summary>
		public static readonly Guid SignatureBytesDomainPropertyId = new Guid(0x93e7d768, 0xa377, 0x4dc8, 0x98, 0x46, 0x38, 0xaf, 0xac, 0x31, 0x2c, 0x3a);

		/// <summary>
		/// Starts empty rather than null, so readers of SignatureBytes get a string until something
		/// assigns null. The value is kept as a string, not a byte array.
		/// </summary>
		private string signatureBytesPropertyStorage = string.Empty;

		/// <summary>
		/// Captured signature data.
		/// </summary>
		[DescriptionResource("SelvoFen.UIProcessDesigner.SignatureCaptureEntry/SignatureBytes.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("SelvoFen.UIProcessDesigner.SignatureCaptureEntry/SignatureBytes.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("93e7d768-a377-4dc8-9846-38afac312c3a")]
		public string SignatureBytes
		{
			[DebuggerStepThrough]
			get
			{
				return this.signatureBytesPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// Changes go through the handler so they are raised as domain property changes.
				// The getter reads the field directly without notification.
				SignatureBytesPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// SignatureBytes domain property value handler.
		/// </summary>
		internal sealed class SignatureBytesPropertyHandler : DomainPropertyValueHandler<SignatureCaptureEntry, string>
		{
			/// <summary>
			/// SignatureBytes domain property value handler instance.
			/// </summary>
			public static readonly SignatureBytesPropertyHandler Instance = new SignatureBytesPropertyHandler();

			/// <summary>
			/// This is a private constructor. Instance is the single handler used by the setter.
			/// </summary>
			private SignatureBytesPropertyHandler()
			{
			}

			/// <summary>
			/// Gets associated domain property id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return SignatureCaptureEntry.SignatureBytesDomainPropertyId;
				}
			}

			/// <summary>
			/// Get the value of the property for an instance.
			/// </summary>
			/// <param name="element">ModelElement on which the property is to be set.</param>
			/// <returns></returns>
			public sealed override string GetValue(SignatureCaptureEntry element)
			{
				// This is a reference null test, cast to object so that no operator overload
				// applies.
				if ((object)element == null) throw new ArgumentNullException("element");
				return element.signatureBytesPropertyStorage;
			}

			/// <summary>
			/// Set the value of the property for an instance.
			/// </summary>
			/// <param name="element">ModelElement on which the property is to be set.</param>
			/// <param name="newValue">value to be set</param>
			public sealed override void SetValue(SignatureCaptureEntry element, string newValue)
			{
				if ((object)element == null) throw new ArgumentNullException("element");
				string oldValue = GetValue(element);
				// String value comparison means repeated assignment of the same signature text
				// causes no change events.
				if (newValue != oldValue)
				{
					// This is called before storing, with both values, and ValueChanged follows
					// after the write. Keep the field assignment between the two calls.
					this.ValueChanging(element, oldValue, newValue);
					element.signatureBytesPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion

		#endregion
	}
	#endregion // SignatureCaptureEntry domain class
	#region TextEntry domain class

	/// <summary>
	/// Represents a capture of the user's text entry.
	/// </summary>
	[CLSCompliant(true)]
	[DomainObjectId("e345cfa1-3232-4afc-b8c1-d1aa37967414")]
	[DisplayNameResource("SelvoFen.UIProcessDesigner.TextEntry.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("SelvoFen.UIProcessDesigner.TextEntry.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.TextEntry")]
	public class TextEntry : FormResource
	{
		#region Constructor, domain class Id

		/// <summary>
		/// TextEntry domain class Id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0xe345cfa1, 0x3232, 0x4afc, 0xb8, 0xc1, 0xd1, 0xaa, 0x37, 0x96, 0x74, 0x14);

		/// <summary>
		/// TextEntry domain class constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public TextEntry(Store store, params PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartition : null, propertyAssignments)
		{
		}

		/// <summary>
		/// TextEntry domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public TextEntry(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}


		#endregion
		#region Domain properties

		#region TextValue domain property


		/// <summary>
		/// TextValue domain property Id.
		/// </summary>
		public static readonly Guid TextValueDomainPropertyId = new Guid(0x7f0fa723, 0x366b, 0x48df, 0xbe, 0x3a, 0x40, 0x2c, 0x6d, 0x69, 0x2a, 0xa1);

		/// <summary>
		/// Starts empty rather than null, so TextValue is never null on a new entry.
		/// </summary>
		private string textValuePropertyStorage = string.Empty;

		/// <summary>
		/// Entered text value.
		/// </summary>
		[DescriptionResource("SelvoFen.UIProcessDesigner.TextEntry/TextValue.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("SelvoFen.UIProcessDesigner.TextEntry/TextValue.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("7f0fa723-366b-48df-be3a-402c6d692aa1")]
		public string TextValue
		{
			[DebuggerStepThrough]
			get
			{
				return this.textValuePropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// This goes through the handler so edits are tracked by the store rather than
				// written straight to the field.
				TextValuePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// TextValue domain property value handler.
		/// </summary>
		internal sealed class TextValuePropertyHandler : DomainPropertyValueHandler<TextEntry, string>
		{
			/// <summary>
			/// TextValue domain property value handler instance.
			/// </summary>
			public static readonly TextValuePropertyHandler Instance = new TextValuePropertyHandler();

			private TextValuePropertyHandler()
			{
			}

			/// <summary>
			/// Gets associated domain property id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return TextEntry.TextValueDomainPropertyId;
				}
			}

			/// <summary>
			/// Get the value of the property for an instance.
			/// </summary>
			/// <param name="element">ModelElement on which the property is to be set.</param>
			/// <returns></returns>
			public sealed override string GetValue(TextEntry element)
			{
				if ((object)element == null) throw new ArgumentNullException("element");
				return element.textValuePropertyStorage;
			}

			/// <summary>
			/// Set the value of the property for an instance.
			/// </summary>
			/// <param name="element">ModelElement on which the property is to be set.</param>
			/// <param name="newValue">value to be set</param>
			public sealed override void SetValue(TextEntry element, string newValue)
			{
				if ((object)element == null) throw new ArgumentNullException("element");
				string oldValue = GetValue(element);
				// Unchanged text is skipped, so no events fire. Null versus empty counts as a
				// difference.
				if (newValue != oldValue)
				{
					// Notification comes first, then the write, then ValueChanged. Reordering
					// would give listeners an inconsistent view of the stored value.
					this.ValueChanging(element, oldValue, newValue);
					element.textValuePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion

		#endregion
	}
	#endregion // TextEntry domain class
	#region UserLoginEntry domain class

	/// <summary>
	/// Represents a capture of a user login.
	/// </summary>
	[CLSCompliant(true)]
	[DomainObjectId("0a2da3eb-382e-4e61-9d8f-2c2f25d3bff8")]
	[DisplayNameResource("SelvoFen.UIProcessDesigner.UserLoginEntry.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("SelvoFen.UIProcessDesigner.UserLoginEntry.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.UserLoginEntry")]
	public class UserLoginEntry : FormResource
	{
		#region Constructor, domain class Id

		/// <summary>
		/// UserLoginEntry domain class Id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x0a2da3eb, 0x382e, 0x4e61, 0x9d, 0x8f, 0x2c, 0x2f, 0x25, 0xd3, 0xbf, 0xf8);

		/// <summary>
		/// UserLoginEntry domain class constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public UserLoginEntry(Store store, params PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartition : null, propertyAssignments)
		{
		}

		/// <summary>
		/// UserLoginEntry domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public UserLoginEntry(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}


		#endregion
		#region Domain properties

		#region UserName domain property


		/// <summary>
		/// UserName domain property Id.
		/// </summary>
		public static readonly Guid UserNameDomainPropertyId = new Guid(0x637c9355, 0xb028, 0x4e6e, 0x8b, 0x3e, 0xe3, 0xb9, 0x3d, 0xb6, 0xde, 0x49);

		/// <summary>
		/// Starts empty. UserName and Password are independent properties with separate handlers
		/// and ids.
		/// </summary>
		private string userNamePropertyStorage = string.Empty;

		/// <summary>
		/// Entered user name.
		/// </summary>
		[DescriptionResource("SelvoFen.UIProcessDesigner.UserLoginEntry/UserName.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("SelvoFen.UIProcessDesigner.UserLoginEntry/UserName.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("637c9355-b028-4e6e-8b3e-e3b93db6de49")]
		public string UserName
		{
			[DebuggerStepThrough]
			get
			{
				return this.userNamePropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// The setter is tracked through UserNamePropertyHandler like the other domain
				// properties.
				UserNamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// UserName domain property value handler.
		/// </summary>
		internal sealed class UserNamePropertyHandler : DomainPropertyValueHandler<UserLoginEntry, string>
		{
			/// <summary>
			/// UserName domain property value handler instance.
			/// </summary>
			public static readonly UserNamePropertyHandler Instance = new UserNamePropertyHandler();

			private UserNamePropertyHandler()
			{
			}

			/// <summary>
			/// Gets associated domain property id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return UserLoginEntry.UserNameDomainPropertyId;
				}
			}

			/// <summary>
			/// Get the value of the property for an instance.
			/// </summary>
			/// <param name="element">ModelElement on which the property is to be set.</param>
			/// <returns></returns>
			public sealed override string GetValue(UserLoginEntry element)
			{
				if ((object)element == null) throw new ArgumentNullException("element");
				return element.userNamePropertyStorage;
			}

			/// <summary>
			/// Set the value of the property for an instance.
			/// </summary>
			/// <param name="element">ModelElement on which the property is to be set.</param>
			/// <param name="newValue">value to be set</param>
			public sealed override void SetValue(UserLoginEntry element, string newValue)
			{
				if ((object)element == null) throw new ArgumentNullException("element");
				string oldValue = GetValue(element);
				// Assigning the current name again does nothing.
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.userNamePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion


		#region Password domain property


		/// <summary>
		/// Password domain property Id.
		/// </summary>
		public static readonly Guid PasswordDomainPropertyId = new Guid(0xc2f8be78, 0x31ac, 0x4ebb, 0xa9, 0xd5, 0x7e, 0xcd, 0x80, 0x30, 0xdc, 0x7a);

		/// <summary>
		/// Starts empty. The value is kept as a plain string field like the other properties, and
		/// the getter returns it unchanged.
		/// </summary>
		private string passwordPropertyStorage = string.Empty;

		/// <summary>
		/// Entered password.
		/// </summary>
		[DescriptionResource("SelvoFen.UIProcessDesigner.UserLoginEntry/Password.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("SelvoFen.UIProcessDesigner.UserLoginEntry/Password.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("c2f8be78-31ac-4ebb-a9d5-7ecd8030dc7a")]
		public string Password
		{
			[DebuggerStepThrough]
			get
			{
				return this.passwordPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// Changes are raised through PasswordPropertyHandler with the old and new values.
				PasswordPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Password domain property value handler.
		/// </summary>
		internal sealed class PasswordPropertyHandler : DomainPropertyValueHandler<UserLoginEntry, string>
		{
			/// <summary>
			/// Password domain property value handler instance.
			/// </summary>
			public static readonly PasswordPropertyHandler Instance = new PasswordPropertyHandler();

			private PasswordPropertyHandler()
			{
			}

			/// <summary>
			/// Gets associated domain property id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return UserLoginEntry.PasswordDomainPropertyId;
				}
			}

			/// <summary>
			/// Get the value of the property for an instance.
			/// </summary>
			/// <param name="element">ModelElement on which the property is to be set.</param>
			/// <returns></returns>
			public sealed override string GetValue(UserLoginEntry element)
			{
				if ((object)element == null) throw new ArgumentNullException("element");
				return element.passwordPropertyStorage;
			}

			/// <summary>
			/// Set the value of the property for an instance.
			/// </summary>
			/// <param name="element">ModelElement on which the property is to be set.</param>
			/// <param name="newValue">value to be set</param>
			public sealed override void SetValue(UserLoginEntry element, string newValue)
			{
				if ((object)element == null) throw new ArgumentNullException("element");
				string oldValue = GetValue(element);
				// Only a differing value is written and reported.
				if (newValue != oldValue)
				{
					// These are the same before-and-after calls as the other handlers. Listeners
					// receive the old and new password strings.
					this.ValueChanging(element, oldValue, newValue);
					element.passwordPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion

		#endregion
	}
	#endregion // UserLoginEntry domain class
	#region YesNoEntry domain class

	/// <summary>
	/// Represents a capture of a user's question response.
	/// </summary>
	[CLSCompliant(true)]
	[DomainObjectId("ad6fe12a-d33a-46e1-8c1f-f28c71911f68")]
	[DisplayNameResource("SelvoFen.UIProcessDesigner.YesNoEntry.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("SelvoFen.UIProcessDesigner.YesNoEntry.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.YesNoEntry")]
	public class YesNoEntry : FormResource
	{
		#region Constructor, domain class Id

		/// <summary>
		/// YesNoEntry domain class Id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0xad6fe12a, 0xd33a, 0x46e1, 0x8c, 0x1f, 0xf2, 0x8c, 0x71, 0x91, 0x1f, 0x68);

		/// <summary>
		/// YesNoEntry domain class constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public YesNoEntry(Store store, params PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartition : null, propertyAssignments)
		{
		}

		/// <summary>
		/// YesNoEntry domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public YesNoEntry(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}


		#endregion
		#region Domain properties

		#region Response domain property


		/// <summary>
		/// Response domain property Id.
		/// </summary>
		public static readonly Guid ResponseDomainPropertyId = new Guid(0x21f94b1e, 0xad20, 0x4dc8, 0x86, 0x97, 0xfc, 0xe9, 0x82, 0xc6, 0xac, 0x50);

		/// <summary>
		/// Starts empty. The type is string, not bool, so nothing in this class limits Response to
		/// a yes or no value.
		/// </summary>
		private string responsePropertyStorage = string.Empty;

		/// <summary>
		/// Response given to the question.
		/// </summary>
		[DescriptionResource("SelvoFen.UIProcessDesigner.YesNoEntry/Response.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("SelvoFen.UIProcessDesigner.YesNoEntry/Response.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("21f94b1e-ad20-4dc8-8697-fce982c6ac50")]
		public string Response
		{
			[DebuggerStepThrough]
			get
			{
				return this.responsePropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// Any string is accepted and handed to ResponsePropertyHandler for tracking.
				ResponsePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Response domain property value handler.
		/// </summary>
		internal sealed class ResponsePropertyHandler : DomainPropertyValueHandler<YesNoEntry, string>
		{
			/// <summary>
			/// Response domain property value handler instance.
			/// </summary>
			public static readonly ResponsePropertyHandler Instance = new ResponsePropertyHandler();

			private ResponsePropertyHandler()
			{
			}

			/// <summary>
			/// Gets associated domain property id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return YesNoEntry.ResponseDomainPropertyId;
				}
			}

			/// <summary>
			/// Get the value of the property for an instance.
			/// </summary>
			/// <param name="element">ModelElement on which the property is to be set.</param>
			/// <returns></returns>
			public sealed override string GetValue(YesNoEntry element)
			{
				if ((object)element == null) throw new ArgumentNullException("element");
				return element.responsePropertyStorage;
			}

			/// <summary>
			/// Set the value of the property for an instance.
			/// </summary>
			/// <param name="element">ModelElement on which the property is to be set.</param>
			/// <param name="newValue">value to be set</param>
			public sealed override void SetValue(YesNoEntry element, string newValue)
			{
				if ((object)element == null) throw new ArgumentNullException("element");
				string oldValue = GetValue(element);
				// Equal responses raise no events.
				if (newValue != oldValue)
				{
					// ValueChanging comes before the write and ValueChanged after, as in every
					// handler here.
					this.ValueChanging(element, oldValue, newValue);
					element.responsePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion

		#endregion
	}
	#endregion // YesNoEntry domain class
	#region FormAction domain class

	/// <summary>
	/// Represents form action that can occur.
	/// </summary>
	[DomainObjectId("18cb5651-32d7-44fa-941e-e60589df2083")]
	[DisplayNameResource("SelvoFen.UIProcessDesigner.FormAction.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("SelvoFen.UIProcessDesigner.FormAction.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.FormAction")]
	[global::System.Diagnostics.DebuggerDisplay("{GetType().Name,nq} (Name = {namePropertyStorage})")]
	[ValidationState(ValidationState.Enabled)]
	public class FormAction : ModelElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// FormAction domain class Id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x18cb5651, 0x32d7, 0x44fa, 0x94, 0x1e, 0xe6, 0x05, 0x89, 0xdf, 0x20, 0x83);

		/// <summary>
		/// FormAction domain class constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public FormAction(Store store, params PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartition : null, propertyAssignments)
		{
		}

		/// <summary>
		/// FormAction domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public FormAction(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}


		#endregion
		#region Domain properties

		#region Name domain property


		/// <summary>
		/// Name domain property Id.
		/// </summary>
		public static readonly Guid NameDomainPropertyId = new Guid(0xe1a6fdd6, 0xab22, 0x4877, 0x91, 0x02, 0x5c, 0xcd, 0x82, 0xcd, 0xf0, 0x8c);

		/// <summary>
		/// Starts empty. The ElementName attribute on Name makes this the name the designer shows
		/// and uses for the element, and DebuggerDisplay reads this field directly.
		/// </summary>
		private string namePropertyStorage = string.Empty;

		/// <summary>
		/// Name of the form action.
		/// </summary>
		[DescriptionResource("SelvoFen.UIProcessDesigner.FormAction/Name.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("SelvoFen.UIProcessDesigner.FormAction/Name.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[ElementNameAttribute]
		[DomainObjectId("e1a6fdd6-ab22-4877-9102-5ccd82cdf08c")]
		public string Name
		{
			[DebuggerStepThrough]
			get
			{
				return this.namePropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// The setter delegates to the handler so that change notification happens.
				// Assigning namePropertyStorage directly would bypass it.
				NamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Name domain property value handler.
		/// </summary>
		internal sealed class NamePropertyHandler : DomainPropertyValueHandler<FormAction, string>
		{
			/// <summary>
			/// Name domain property value handler instance.
			/// </summary>
			public static readonly NamePropertyHandler Instance = new NamePropertyHandler();

			/// <summary>
			/// The constructor is private, so Instance is the only handler. Every property setter
			/// routes through it.
			/// </summary>
			private NamePropertyHandler()
			{
			}

			/// <summary>
			/// Gets associated domain property id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return FormAction.NameDomainPropertyId;
				}
			}

			/// <summary>
			/// Get the value of the property for an instance.
			/// </summary>
			/// <param name="element">ModelElement on which the property is to be set.</param>
			/// <returns></returns>
			public sealed override string GetValue(FormAction element)
			{
				// The cast to object makes this a reference test, so it does not depend on any ==
				// overload for the element type.
				if ((object)element == null) throw new ArgumentNullException("element");
				return element.namePropertyStorage;
			}

			/// <summary>
			/// Set the value of the property for an instance.
			/// </summary>
			/// <param name="element">ModelElement on which the property is to be set.</param>
			/// <param name="newValue">value to be set</param>
			public sealed override void SetValue(FormAction element, string newValue)
			{
				if ((object)element == null) throw new ArgumentNullException("element");
				string oldValue = GetValue(element);
				// String != compares by value, so setting the same text again raises no change
				// notifications and records nothing. Null and empty are different here. Setting
				// null over string.Empty counts as a change.
				if (newValue != oldValue)
				{
					// ValueChanging is called before the field is written and ValueChanged after,
					// each with the old and new values. This order lets listeners see the value
					// before and after the change and lets the store track it for undo. Writing
					// the field without these calls would skip both.
					this.ValueChanging(element, oldValue, newValue);
					element.namePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion


		#region ActionType domain property


		/// <summary>
		/// ActionType domain property Id.
		/// </summary>
		public static readonly Guid ActionTypeDomainPropertyId = new Guid(0x3e00e125, 0x97bd, 0x4902, 0x9a, 0xd4, 0x39, 0x2b, 0xf1, 0x8a, 0xca, 0x95);

		/// <summary>
		/// Values are picked through FormActionTypeUITypeEditor in the property grid. The setter
		/// still accepts any string, including ones the editor would not offer, so
		/// ValidateActionType is what enforces the allowed set.
		/// </summary>
		private string actionTypePropertyStorage = string.Empty;

		/// <summary>
		/// Kind of action performed: None, SaveToDisk, SendToWebService or LoadNewForm.
		/// </summary>
		[Editor(typeof(global::SelvoFen.UIProcessDesigner.UIEditors.FormActionTypeUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionResource("SelvoFen.UIProcessDesigner.FormAction/ActionType.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("SelvoFen.UIProcessDesigner.FormAction/ActionType.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("3e00e125-97bd-4902-9ad4-392bf18aca95")]
		public string ActionType
		{
			[DebuggerStepThrough]
			get
			{
				return this.actionTypePropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// The setter does no checking of its own. Any string is stored and left for
				// ValidateActionType to reject.
				ActionTypePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// ActionType domain property value handler.
		/// </summary>
		internal sealed class ActionTypePropertyHandler : DomainPropertyValueHandler<FormAction, string>
		{
			/// <summary>
			/// ActionType domain property value handler instance.
			/// </summary>
			public static readonly ActionTypePropertyHandler Instance = new ActionTypePropertyHandler();

			private ActionTypePropertyHandler()
			{
			}

			/// <summary>
			/// Gets associated domain property id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return FormAction.ActionTypeDomainPropertyId;
				}
			}

			/// <summary>
			/// Get the value of the property for an instance.
			/// </summary>
			/// <param name="element">ModelElement on which the property is to be set.</param>
			/// <returns></returns>
			public sealed override string GetValue(FormAction element)
			{
				if ((object)element == null) throw new ArgumentNullException("element");
				return element.actionTypePropertyStorage;
			}

			/// <summary>
			/// Set the value of the property for an instance.
			/// </summary>
			/// <param name="element">ModelElement on which the property is to be set.</param>
			/// <param name="newValue">value to be set</param>
			public sealed override void SetValue(FormAction element, string newValue)
			{
				if ((object)element == null) throw new ArgumentNullException("element");
				string oldValue = GetValue(element);
				// This is the same value test as the other handlers. Reassigning the current type
				// produces no events, so rules keyed to ActionType changes fire only on a real
				// difference.
				if (newValue != oldValue)
				{
					// Old and new values are passed before the store is updated, so the change is
					// visible to listeners on both sides of the write.
					this.ValueChanging(element, oldValue, newValue);
					element.actionTypePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion


		#region EndPoint domain property


		/// <summary>
		/// EndPoint domain property Id.
		/// </summary>
		public static readonly Guid EndPointDomainPropertyId = new Guid(0xe1de0bd4, 0xffd6, 0x4084, 0x9d, 0xae, 0xe3, 0xec, 0x1e, 0xe2, 0x38, 0x4d);

		/// <summary>
		/// Starts empty. Only ValidateEndPoint gives it meaning, and only for SendToWebService and
		/// LoadNewForm.
		/// </summary>
		private string endPointPropertyStorage = string.Empty;

		/// <summary>
		/// Target of the action, required for SendToWebService and LoadNewForm.
		/// </summary>
		[DescriptionResource("SelvoFen.UIProcessDesigner.FormAction/EndPoint.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("SelvoFen.UIProcessDesigner.FormAction/EndPoint.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("e1de0bd4-ffd6-4084-9dae-e3ec1ee2384d")]
		public string EndPoint
		{
			[DebuggerStepThrough]
			get
			{
				return this.endPointPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// This routes through EndPointPropertyHandler, so the change is tracked like any
				// domain property. Validation of the value happens only in ValidateEndPoint, not
				// here.
				EndPointPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// EndPoint domain property value handler.
		/// </summary>
		internal sealed class EndPointPropertyHandler : DomainPropertyValueHandler<FormAction, string>
		{
			/// <summary>
			/// EndPoint domain property value handler instance.
			/// </summary>
			public static readonly EndPointPropertyHandler Instance = new EndPointPropertyHandler();

			private EndPointPropertyHandler()
			{
			}

			/// <summary>
			/// Gets associated domain property id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return FormAction.EndPointDomainPropertyId;
				}
			}

			/// <summary>
			/// Get the value of the property for an instance.
			/// </summary>
			/// <param name="element">ModelElement on which the property is to be set.</param>
			/// <returns></returns>
			public sealed override string GetValue(FormAction element)
			{
				if ((object)element == null) throw new ArgumentNullException("element");
				return element.endPointPropertyStorage;
			}

			/// <summary>
			/// Set the value of the property for an instance.
			/// </summary>
			/// <param name="element">ModelElement on which the property is to be set.</param>
			/// <param name="newValue">value to be set</param>
			public sealed override void SetValue(FormAction element, string newValue)
			{
				if ((object)element == null) throw new ArgumentNullException("element");
				string oldValue = GetValue(element);
				// Equal strings are ignored, and only a differing EndPoint is reported to
				// ValueChanging and ValueChanged.
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.endPointPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion

		#endregion

		#region Opposite roles & Helpers

		/// <summary>
		///  UIProcessForm's opposite role property.  Gets/sets value of the FormAction property on the UIProcessForm linked via UIProcessFormHasFormAction.
		/// </summary>
		public virtual UIProcessForm UIProcessForm
		{
			[DebuggerStepThrough]
			get
			{
				// Returns null while no UIProcessFormHasFormAction link holds this action, and
				// also if the linked element is not a UIProcessForm, because of the as cast.
				return DomainRoleInfo.GetLinkedElement(this, UIProcessFormHasFormAction.FormActionDomainRoleId) as UIProcessForm;
			}
			[DebuggerStepThrough]
			set
			{
				// This goes through the relationship role, not a field. Assigning a form replaces
				// the current link for this role, and assigning null removes it. Like any store
				// change, it has to happen inside a store transaction.
				DomainRoleInfo.SetLinkedElement(this, UIProcessFormHasFormAction.FormActionDomainRoleId, value);
			}
		}
		#endregion
		#region Validation Methods

		/// <summary>
		/// This runs when the model is saved, when it is opened and when validation is chosen from
		/// the menu. Errors are logged against this element with code FAW001. The method is private
		/// and found through ValidationMethod, which only happens because the class carries
		/// ValidationState.Enabled.
		/// </summary>
		[ValidationMethod(ValidationCategories.Save | ValidationCategories.Open | ValidationCategories.Menu)]
		private void ValidateActionType(ValidationContext context)
		{
			// ActionType is a free string, so only this check limits it to the four names. Equals
			// is ordinal and case-sensitive. "saveToDisk" or "SaveToDisk " with a trailing space
			// is rejected. A new FormAction starts with string.Empty, which matches none of the
			// four, so a freshly created action logs FAW001 until a type is chosen. Adding a new
			// action kind means extending this list, the message text and ValidateEndPoint
			// together.
			if (!this.ActionType.Equals("SaveToDisk") && !this.ActionType.Equals("SendToWebService") && !this.ActionType.Equals("None") && !this.ActionType.Equals("LoadNewForm"))
				context.LogError("ActionType must be one of the following: None, SaveToDisk, SendToWebService or LoadNewForm", "FAW001FormActionError", this);
		}

		/// <summary>
		/// This runs in the same three categories and logs FAW002. It reads ActionType as stored,
		/// independently of ValidateActionType, so both errors can be reported separately in one
		/// pass.
		/// </summary>
		[ValidationMethod(ValidationCategories.Save | ValidationCategories.Open | ValidationCategories.Menu)]
		private void ValidateEndPoint(ValidationContext context)
		{
			// Only SendToWebService and LoadNewForm need a target. SaveToDisk and None pass with
			// an empty EndPoint, and any ActionType rejected above is not checked here at all, so
			// an unknown type never also yields FAW002.
			if (this.ActionType.Equals("SendToWebService") || this.ActionType.Equals("LoadNewForm"))
			{
				// Length only catches the empty string. A single space has Length 1 and passes, so
				// " " counts as a value. The default string.Empty fails this test for the two
				// types that need a target.
				if (this.EndPoint.Length <= 0)
					context.LogError("EndPoint must have a value for ActionTypes of SendToWebService or LoadNewForm", "FAW002FormActionError", this);
			}
		}
		#endregion
	}
	#endregion // FormAction domain class
}
