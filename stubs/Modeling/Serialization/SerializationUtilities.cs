// Stand-in for the Visual Studio modeling SDK's SerializationUtilities (Microsoft.VisualStudio.Modeling), which no
// package registry serves; written from the project's callers: reader positioning, value conversion and messages.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling.Validation;

namespace Microsoft.VisualStudio.Modeling
{
	public static partial class SerializationUtilities
	{
		/// <summary>Moves past the current node (with its whole content when it is an element) to the next element or end tag.</summary>
		public static void Skip(XmlReader reader)
		{
			if (reader.EOF) return;
			if (reader.NodeType == XmlNodeType.Element && !reader.IsEmptyElement) reader.Skip();
			else reader.Read();
			SkipToContent(reader);
		}

		/// <summary>Moves from the current element onto its first child element, or onto its end tag when it has none.</summary>
		public static void SkipToFirstChild(XmlReader reader)
		{
			if (reader.EOF) return;
			reader.Read();
			SkipToContent(reader);
		}

		private static void SkipToContent(XmlReader reader)
		{
			while (!reader.EOF && reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
			{
				if (!reader.Read()) break;
			}
		}

		/// <summary>The reader has already resolved entities in attribute values, so the text is kept as read.</summary>
		public static string UnescapeXmlString(string value)
		{
			return value;
		}

		public static bool TryGetValue<T>(string value, out T result)
		{
			object converted;
			bool ok = TryConvert(value, typeof(T), out converted);
			result = ok ? (T)converted : default(T);
			return ok;
		}

		private static bool TryConvert(string value, Type type, out object result)
		{
			result = null;
			if (value == null) return false;
			try
			{
				if (type == typeof(string)) { result = value; return true; }
				if (type == typeof(bool))
				{
					bool b;
					if (!bool.TryParse(value.Trim(), out b)) return false;
					result = b;
					return true;
				}
				if (type == typeof(DateTime))
				{
					DateTime d;
					if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out d)) { result = d; return true; }
					return false;
				}
				if (type == typeof(Guid)) { result = new Guid(value); return true; }
				if (type.IsEnum) { result = Enum.Parse(type, value, true); return true; }
				TypeConverter converter = TypeDescriptor.GetConverter(type);
				if (!converter.CanConvertFrom(typeof(string))) return false;
				result = converter.ConvertFromInvariantString(value);
				return true;
			}
			catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is OverflowException || ex is NotSupportedException)
			{
				return false;
			}
		}

		/// <summary>The text a value is written as; TryGetValue reads it back.</summary>
		public static string GetString<T>(SerializationContext serializationContext, T value)
		{
			object boxed = value;
			if (boxed == null) return string.Empty;
			if (boxed is string) return (string)boxed;
			if (boxed is bool) return XmlConvert.ToString((bool)boxed);
			if (boxed is DateTime) return XmlConvert.ToString((DateTime)boxed, XmlDateTimeSerializationMode.RoundtripKind);
			if (boxed is Guid) return ((Guid)boxed).ToString("D", CultureInfo.InvariantCulture);
			if (boxed is Enum) return boxed.ToString();
			try
			{
				return TypeDescriptor.GetConverter(boxed.GetType()).ConvertToInvariantString(boxed);
			}
			catch (NotSupportedException ex)
			{
				AddMessage(serializationContext, SerializationMessageKind.Error, ex.Message);
				return string.Empty;
			}
		}

		/// <summary>The element's name where its class has one, else its class name and id.</summary>
		public static string GetElementName(ModelElement element)
		{
			if (element == null) return string.Empty;
			string name;
			if (DomainClassInfo.TryGetName(element, out name) && !string.IsNullOrEmpty(name)) return name;
			return element.GetDomainClass().Name + " " + element.Id.ToString("D", CultureInfo.InvariantCulture);
		}

		public static void AddMessage(SerializationContext serializationContext, SerializationMessageKind kind, string message)
		{
			AddMessage(serializationContext, kind, message, null);
		}

		/// <summary>Adds a message at the reader's line and column (when it has them).</summary>
		public static void AddMessage(SerializationContext serializationContext, SerializationMessageKind kind, string message, XmlReader reader)
		{
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			int line = lineInfo != null ? lineInfo.LineNumber : 0;
			int column = lineInfo != null ? lineInfo.LinePosition : 0;
			serializationContext.Result.AddMessage(new SerializationMessage(kind, message, serializationContext.Location, line, column, null));
		}

		public static void AddMessage(SerializationContext serializationContext, SerializationMessageKind kind, Exception exception)
		{
			XmlException xmlException = exception as XmlException;
			int line = xmlException != null ? xmlException.LineNumber : 0;
			int column = xmlException != null ? xmlException.LinePosition : 0;
			serializationContext.Result.AddMessage(new SerializationMessage(kind, exception.Message, serializationContext.Location, line, column, exception));
		}

		/// <summary>Copies a validation message into the result, with its kind.</summary>
		public static void AddValidationMessage(SerializationResult serializationResult, ValidationMessage validationMessage)
		{
			SerializationMessageKind kind = validationMessage.Type == ValidationMessageKind.Error ? SerializationMessageKind.Error
				: validationMessage.Type == ValidationMessageKind.Warning ? SerializationMessageKind.Warning : SerializationMessageKind.Info;
			serializationResult.AddMessage(new SerializationMessage(kind, validationMessage.Description, string.Empty, 0, 0, null));
		}
	}
}
