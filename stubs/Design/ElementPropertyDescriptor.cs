// Stand-in for the Visual Studio modeling SDK's property-grid support (Microsoft.VisualStudio.Modeling.Design:
// ElementPropertyDescriptor, ElementTypeDescriptor), which no package registry serves; written from the
// project's callers. Any ModelElement given to a PropertyGrid shows its domain properties (a shape, its subject's);
// edits go through the domain property inside a store transaction.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace Microsoft.VisualStudio.Modeling
{
	[TypeDescriptionProvider(typeof(ElementTypeDescriptionProvider))]
	public abstract partial class ModelElement { }
}

namespace Microsoft.VisualStudio.Modeling.Design
{
	public partial class ElementPropertyDescriptor : PropertyDescriptor
	{
		public ElementPropertyDescriptor(ModelElement modelElement, DomainPropertyInfo domainProperty, Attribute[] attributes)
			: base(domainProperty.Name, attributes)
		{
			ModelElement = modelElement;
			DomainPropertyInfo = domainProperty;
		}

		public ModelElement ModelElement { get; private set; }
		public DomainPropertyInfo DomainPropertyInfo { get; private set; }

		public override string DisplayName { get { return DomainPropertyInfo.DisplayName; } }
		public override string Description { get { return DomainPropertyInfo.Description; } }
		public override Type ComponentType { get { return ModelElement.GetType(); } }
		public override Type PropertyType { get { return DomainPropertyInfo.PropertyType; } }

		public override bool IsReadOnly
		{
			get
			{
				PropertyInfo property = DomainPropertyInfo.PropertyInfo;
				return property == null || property.GetSetMethod() == null || Attributes.Contains(ReadOnlyAttribute.Yes);
			}
		}

		/// <summary>The component when it has this property (the grid passes the property owner), else the described element.</summary>
		private ModelElement ElementOf(object component)
		{
			return DomainPropertyInfo.DomainClass.ImplementationClass.IsInstanceOfType(component) ? (ModelElement)component : ModelElement;
		}

		public override object GetValue(object component) { return DomainPropertyInfo.GetValue(ElementOf(component)); }

		public override void SetValue(object component, object value)
		{
			ModelElement element = ElementOf(component);
			using (Transaction transaction = element.Store.TransactionManager.BeginTransaction("Set " + DisplayName))
			{
				DomainPropertyInfo.SetValue(element, value);
				transaction.Commit();
			}
			OnValueChanged(component, EventArgs.Empty);
		}

		public override bool CanResetValue(object component) { return !IsReadOnly && DomainPropertyInfo.DefaultValue != null && ShouldSerializeValue(component); }
		public override void ResetValue(object component) { SetValue(component, DomainPropertyInfo.DefaultValue); }
		public override bool ShouldSerializeValue(object component) { return !Equals(GetValue(component), DomainPropertyInfo.DefaultValue); }
	}

	/// <summary>Describes a model element to the property grid by its domain properties.</summary>
	public partial class ElementTypeDescriptor : CustomTypeDescriptor
	{
		public ElementTypeDescriptor(ICustomTypeDescriptor parent, ModelElement selectedElement) : base(parent) { ModelElement = selectedElement; }

		public ModelElement ModelElement { get; private set; }

		public override PropertyDescriptorCollection GetProperties() { return GetProperties(null); }

		public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			List<PropertyDescriptor> descriptors = new List<PropertyDescriptor>();
			foreach (DomainPropertyInfo property in ModelElement.GetDomainClass().AllDomainProperties)
			{
				PropertyInfo clrProperty = property.PropertyInfo;
				if (clrProperty == null || clrProperty.GetGetMethod() == null) continue;
				PropertyDescriptor descriptor = new ElementPropertyDescriptor(ModelElement, property, Attribute.GetCustomAttributes(clrProperty, true));
				if (attributes == null || attributes.All(a => descriptor.Attributes.Contains(a))) descriptors.Add(descriptor);
			}
			return new PropertyDescriptorCollection(descriptors.ToArray());
		}

		public override object GetPropertyOwner(PropertyDescriptor pd) { return ModelElement; }
		public override string GetClassName() { return ModelElement.GetDomainClass().DisplayName; }

		public override string GetComponentName()
		{
			string name;
			return DomainClassInfo.TryGetName(ModelElement, out name) ? name : null;
		}
	}

	/// <summary>Gives every ModelElement an ElementTypeDescriptor (a shape or diagram shows its subject's
	/// properties); types without an instance keep reflection.</summary>
	public partial class ElementTypeDescriptionProvider : TypeDescriptionProvider
	{
		public ElementTypeDescriptionProvider() : base(TypeDescriptor.GetProvider(typeof(object))) { }

		public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
		{
			ICustomTypeDescriptor parent = base.GetTypeDescriptor(objectType, instance);
			ModelElement element = instance as ModelElement;
			PresentationElement presentation = element as PresentationElement;
			if (presentation != null && presentation.Subject != null) element = presentation.Subject;
			return element == null ? parent : new ElementTypeDescriptor(parent, element);
		}
	}
}
