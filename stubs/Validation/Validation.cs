// Stand-in for the Visual Studio modeling SDK's validation framework (Microsoft.VisualStudio.Modeling.Validation),
// which no package registry serves; written from the project's callers. The controller finds the
// [ValidationMethod]s of each element's class hierarchy (where [ValidationState] enables them), runs those
// of the asked categories and hands each logged message to its observers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Microsoft.VisualStudio.Modeling.Validation
{
	[Flags]
	public enum ValidationCategories
	{
		Open = 1,
		Load = 2,
		Save = 4,
		Menu = 8,
		Custom = 16
	}

	public enum ValidationState { Inherited, Enabled, Disabled }

	public enum ValidationMessageKind { Error, Warning, Message }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed partial class ValidationStateAttribute : Attribute
	{
		public ValidationStateAttribute(ValidationState state) { State = state; }
		public ValidationState State { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
	public sealed partial class ValidationMethodAttribute : Attribute
	{
		public ValidationMethodAttribute(ValidationCategories categories) { Categories = categories; }
		public ValidationCategories Categories { get; private set; }
	}

	public partial class ValidationMessage
	{
		public ValidationMessage(string code, string description, ValidationMessageKind type, IEnumerable<ModelElement> referencedModelElements)
		{
			Code = code;
			Description = description;
			Type = type;
			ReferencedModelElements = (referencedModelElements ?? new ModelElement[0]).Where(e => e != null).ToList().AsReadOnly();
		}

		public string Code { get; private set; }
		public string Description { get; private set; }
		public ValidationMessageKind Type { get; private set; }
		public ReadOnlyCollection<ModelElement> ReferencedModelElements { get; private set; }

		public override string ToString() { return Type + " " + Code + ": " + Description; }
	}

	/// <summary>What a validation method logs into; it hands each message to the controller at once.</summary>
	public partial class ValidationContext
	{
		private readonly Action<ValidationMessage> log;

		internal ValidationContext(ValidationCategories categories, IEnumerable<ModelElement> subjects, Action<ValidationMessage> log)
		{
			Categories = categories;
			ValidationSubjects = subjects.ToList().AsReadOnly();
			this.log = log;
		}

		public ValidationCategories Categories { get; private set; }
		public ReadOnlyCollection<ModelElement> ValidationSubjects { get; private set; }

		/// <summary>
		/// Only LogError exists in this stub, while the SDK's ValidationContext also offers
		/// LogWarning and LogMessage, so validation methods built against it can log errors alone.
		/// </summary>
		public ValidationMessage LogError(string description, string code, params ModelElement[] elements) { return Log(description, code, ValidationMessageKind.Error, elements); }

		private ValidationMessage Log(string description, string code, ValidationMessageKind kind, ModelElement[] elements)
		{
			ValidationMessage message = new ValidationMessage(code, description, kind, elements);
			log(message);
			return message;
		}
	}

	/// <summary>Hears of the messages a controller adds, and of those it drops when it clears them.</summary>
	public partial class ValidationMessageObserver
	{
		protected virtual void OnValidationMessageAdded(ValidationMessage addedMessage) { }
		protected virtual void OnValidationMessageRemoved(ValidationMessage removedMessage) { }
		internal void Added(ValidationMessage message) { OnValidationMessageAdded(message); }
		internal void Removed(ValidationMessage message) { OnValidationMessageRemoved(message); }
	}

	public partial class ValidationController
	{
		private static readonly Dictionary<Type, List<KeyValuePair<MethodInfo, ValidationMethodAttribute>>> methodCache = new Dictionary<Type, List<KeyValuePair<MethodInfo, ValidationMethodAttribute>>>();
		private readonly List<ValidationMessage> messages = new List<ValidationMessage>();
		private readonly List<ValidationMessageObserver> observers = new List<ValidationMessageObserver>();

		public ReadOnlyCollection<ValidationMessage> ValidationMessages { get { return messages.AsReadOnly(); } }
		public ReadOnlyCollection<ValidationMessage> ErrorMessages { get { return messages.Where(m => m.Type == ValidationMessageKind.Error).ToList().AsReadOnly(); } }

		public void AddObserver(ValidationMessageObserver observer) { if (observer != null && !observers.Contains(observer)) observers.Add(observer); }
		public void RemoveObserver(ValidationMessageObserver observer) { observers.Remove(observer); }

		public void ClearMessages()
		{
			List<ValidationMessage> old = messages.ToList();
			messages.Clear();
			foreach (ValidationMessage message in old)
			{
				foreach (ValidationMessageObserver observer in observers.ToList()) observer.Removed(message);
			}
		}

		public bool Validate(Store store, ValidationCategories categories) { return Validate(store.ElementDirectory.AllElements, categories); }

		public bool Validate(Partition partition, ValidationCategories categories)
		{
			return Validate(partition.Store.ElementDirectory.AllElements.Where(e => e.Partition == partition), categories);
		}

		/// <summary>Clears the last run's messages, runs the elements' validation methods of the categories,
		/// and answers whether no error was logged.</summary>
		public virtual bool Validate(IEnumerable<ModelElement> elements, ValidationCategories categories)
		{
			ClearMessages();
			List<ModelElement> subjects = elements.Where(e => e != null && !e.IsDeleted).Distinct().ToList();
			ValidationContext context = new ValidationContext(categories, subjects, Add);
			foreach (ModelElement element in subjects)
			{
				foreach (KeyValuePair<MethodInfo, ValidationMethodAttribute> method in MethodsOf(element.GetType()))
				{
					if ((method.Value.Categories & categories) == 0) continue;
					try
					{
						method.Key.Invoke(element, new object[] { context });
					}
					catch (TargetInvocationException ex)
					{
						ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
					}
				}
			}
			return ErrorMessages.Count == 0;
		}

		private void Add(ValidationMessage message)
		{
			messages.Add(message);
			foreach (ValidationMessageObserver observer in observers.ToList()) observer.Added(message);
		}

		/// <summary>The validation methods of the type and its bases, none when the nearest
		/// [ValidationState] that is not Inherited does not say Enabled.</summary>
		private static List<KeyValuePair<MethodInfo, ValidationMethodAttribute>> MethodsOf(Type type)
		{
			List<KeyValuePair<MethodInfo, ValidationMethodAttribute>> methods;
			if (methodCache.TryGetValue(type, out methods)) return methods;
			methods = new List<KeyValuePair<MethodInfo, ValidationMethodAttribute>>();
			if (StateOf(type) == ValidationState.Enabled)
			{
				for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
				{
					List<KeyValuePair<MethodInfo, ValidationMethodAttribute>> local = new List<KeyValuePair<MethodInfo, ValidationMethodAttribute>>();
					foreach (MethodInfo method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						ValidationMethodAttribute attribute = (ValidationMethodAttribute)Attribute.GetCustomAttribute(method, typeof(ValidationMethodAttribute), false);
						if (attribute == null || method.GetBaseDefinition() != method) continue;
						ParameterInfo[] parameters = method.GetParameters();
						if (parameters.Length != 1 || parameters[0].ParameterType != typeof(ValidationContext)) continue;
						local.Add(new KeyValuePair<MethodInfo, ValidationMethodAttribute>(method, attribute));
					}
					methods.InsertRange(0, local);
				}
			}
			methodCache[type] = methods;
			return methods;
		}

		private static ValidationState StateOf(Type type)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				ValidationStateAttribute attribute = (ValidationStateAttribute)Attribute.GetCustomAttribute(t, typeof(ValidationStateAttribute), false);
				if (attribute != null && attribute.State != ValidationState.Inherited) return attribute.State;
			}
			return ValidationState.Disabled;
		}
	}
}
