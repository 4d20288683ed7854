/*
 * Produces the localized messages reported while models are read and written. Each public method
 * fixes a resource name, a severity and the format arguments. Format turns these into text from
 * the domain model's resources. One of the two Add overloads then attaches the text either to the
 * serialization context, at the XmlReader's position, or to a serialization result, at a moniker's
 * recorded location. NoSchema is the only message reported as Info; the others are Errors or
 * Warnings as each method states.
 */
namespace SelvoFen.UIProcessDesigner
{
	using System;
	using System.Globalization;
	using System.Resources;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;

	/// <summary>
	/// The messages that the UIProcessDesigner serializers add to a serialization result, with their
	/// text taken from the domain model's resources.
	/// </summary>
	public static class UIProcessDesignerSerializationBehaviorSerializationMessages
	{
		/// <summary>
		/// The resource manager that holds the message texts.
		/// </summary>
		public static ResourceManager ResourceManager
		{
			get { return UIProcessDesignerDomainModel.SingletonResourceManager; }
		}

		private static string Format(string resourceName, params object[] args)
		{
			// The resource text is looked up in CurrentUICulture, while numbers and dates in the
			// arguments are formatted in CurrentCulture. If the resource name is missing,
			// GetString returns null and string.Format throws ArgumentNullException.
			return string.Format(CultureInfo.CurrentCulture, ResourceManager.GetString(resourceName, CultureInfo.CurrentUICulture), args);
		}

		private static void Add(SerializationContext serializationContext, XmlReader reader, SerializationMessageKind kind, string message)
		{
			// The reader supplies the position recorded with the message. Callers that have no
			// reader pass null.
			SerializationUtilities.AddMessage(serializationContext, kind, message, reader);
		}

		private static void Add(SerializationResult serializationResult, Moniker moniker, SerializationMessageKind kind, string message)
		{
			// This overload is for moniker problems. The position comes from the location, line
			// and column stored on the moniker rather than from a reader, and the message is added
			// straight to the result.
			serializationResult.AddMessage(new SerializationMessage(kind, message, moniker.Location, moniker.Line, moniker.Column, null));
		}

		public static void AmbiguousMoniker(SerializationContext serializationContext, string moniker, ModelElement element1, ModelElement element2)
		{
			// Both clashing elements are named through GetElementName, so the text can show which
			// two elements the one moniker matched.
			Add(serializationContext, null, SerializationMessageKind.Error, Format("AmbiguousMoniker", moniker, SerializationUtilities.GetElementName(element1), SerializationUtilities.GetElementName(element2)));
		}

		public static void AmbiguousSchema(SerializationContext serializationContext, XmlReader reader, string xmlNamespace, string schemaLocation)
		{
			Add(serializationContext, reader, SerializationMessageKind.Warning, Format("AmbiguousSchema", xmlNamespace, schemaLocation));
		}

		public static void CannotMonikerizeElement(SerializationContext serializationContext, string elementName)
		{
			Add(serializationContext, null, SerializationMessageKind.Error, Format("CannotMonikerizeElement", elementName));
		}

		public static void DanglingRelationship(SerializationContext serializationContext, XmlReader reader, string relationshipName)
		{
			Add(serializationContext, reader, SerializationMessageKind.Warning, Format("DanglingRelationship", relationshipName));
		}

		public static void ExpectingShortFormRelationship(SerializationContext serializationContext, XmlReader reader, Type relationshipType)
		{
			// Only the short type name is used, so a type such as System.String appears as
			// "String".
			Add(serializationContext, reader, SerializationMessageKind.Error, Format("ExpectingShortFormRelationship", relationshipType.Name));
		}

		public static void IgnoredPropertyValue(SerializationContext serializationContext, XmlReader reader, string propertyName, Type propertyType, string value)
		{
			// Arguments go value first, then property name, then type name. For example, "abc"
			// given for a property Count of type Int32 yields {"abc", "Count", "Int32"}.
			Add(serializationContext, reader, SerializationMessageKind.Warning, Format("IgnoredPropertyValue", value, propertyName, propertyType.Name));
		}

		public static void InvalidPropertyValue(SerializationContext serializationContext, XmlReader reader, string propertyName, Type propertyType, string value)
		{
			Add(serializationContext, reader, SerializationMessageKind.Error, Format("InvalidPropertyValue", value, propertyName, propertyType.Name));
		}

		public static void MissingId(SerializationContext serializationContext, XmlReader reader, Guid newId)
		{
			// The element's local name is reported together with the Guid assigned in place of the
			// missing id.
			Add(serializationContext, reader, SerializationMessageKind.Warning, Format("MissingId", reader.LocalName, newId));
		}

		public static void MissingMoniker(SerializationContext serializationContext, XmlReader reader, string monikerAttributeName)
		{
			// reader.LocalName is the element that lacks the moniker attribute, so the reader must
			// still be positioned on that element.
			Add(serializationContext, reader, SerializationMessageKind.Error, Format("MissingMoniker", reader.LocalName, monikerAttributeName));
		}

		public static void MonikerResolvedToDuplicateLink(SerializationResult serializationResult, Moniker moniker)
		{
			Add(serializationResult, moniker, SerializationMessageKind.Warning, Format("MonikerResolvedToDuplicateLink", moniker.MonikerName));
		}

		public static void NoSchema(SerializationContext serializationContext, XmlReader reader, string xmlNamespace)
		{
			Add(serializationContext, reader, SerializationMessageKind.Info, Format("NoSchema", xmlNamespace));
		}

		public static void SchemaValidationError(SerializationContext serializationContext, XmlReader reader, string message)
		{
			Add(serializationContext, reader, SerializationMessageKind.Warning, Format("SchemaValidationError", message));
		}

		public static void UnexpectedXmlElement(SerializationContext serializationContext, XmlReader reader)
		{
			Add(serializationContext, reader, SerializationMessageKind.Warning, Format("UnexpectedXmlElement", reader.LocalName));
		}

		public static void UnresolvedMoniker(SerializationResult serializationResult, Moniker moniker)
		{
			Add(serializationResult, moniker, SerializationMessageKind.Error, Format("UnresolvedMoniker", moniker.MonikerName));
		}

		public static void VersionMismatch(SerializationContext serializationContext, XmlReader reader, Version expectedVersion, Version actualVersion)
		{
			// The actual version is passed before the expected one, so the resource's {0} is the
			// version found in the file and {1} the version expected.
			Add(serializationContext, reader, SerializationMessageKind.Warning, Format("VersionMismatch", actualVersion, expectedVersion));
		}
	}
}
