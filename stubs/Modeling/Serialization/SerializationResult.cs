// Stand-in for the Visual Studio modeling SDK's XML serialization context and results (Microsoft.VisualStudio.Modeling),
// which no package registry serves; written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling
{
	public enum SerializationMessageKind { Error, Warning, Info }

	public partial class SerializationMessage
	{
		public SerializationMessage(SerializationMessageKind kind, string message, string location, int line, int column, Exception exception)
		{
			Kind = kind;
			Message = message;
			Location = location;
			Line = line;
			Column = column;
			Exception = exception;
		}

		public SerializationMessageKind Kind { get; private set; }
		public string Message { get; private set; }
		public string Location { get; private set; }
		public int Line { get; private set; }
		public int Column { get; private set; }
		/// <summary>The exception the message was made from, if any (for example a malformed document's XmlException).</summary>
		public Exception Exception { get; private set; }

		public override string ToString()
		{
			string where = string.IsNullOrEmpty(Location) ? string.Empty : Location + (Line > 0 ? "(" + Line + "," + Column + ")" : string.Empty) + ": ";
			return where + Kind + ": " + Message;
		}
	}

	/// <summary>The messages of one load or save; it has failed once any message is an error.</summary>
	public partial class SerializationResult : IEnumerable<SerializationMessage>
	{
		private readonly List<SerializationMessage> messages = new List<SerializationMessage>();

		public bool Failed { get; private set; }

		public void AddMessage(SerializationMessage message)
		{
			if (message == null) throw new ArgumentNullException("message");
			messages.Add(message);
			if (message.Kind == SerializationMessageKind.Error) Failed = true;
		}

		public int Count { get { return messages.Count; } }
		public IEnumerator<SerializationMessage> GetEnumerator() { return messages.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public partial class SerializationContext
	{
		public SerializationContext(DomainXmlSerializerDirectory directory, string location, SerializationResult result)
		{
			if (directory == null) throw new ArgumentNullException("directory");
			if (result == null) throw new ArgumentNullException("result");
			Directory = directory;
			Location = location ?? string.Empty;
			Result = result;
		}

		public DomainXmlSerializerDirectory Directory { get; private set; }
		public string Location { get; private set; }
		public SerializationResult Result { get; private set; }
		public bool WriteOptionalPropertiesWithDefaultValue { get; set; }
	}

	/// <summary>Thrown by a caller when a load or save failed; carries the result's messages.</summary>
	[Serializable]
	public partial class SerializationException : Exception
	{
		public SerializationException(SerializationResult serializationResult)
			: base(serializationResult == null ? "Serialization failed." : string.Join(Environment.NewLine, serializationResult.Select(m => m.ToString())))
		{
			SerializationResult = serializationResult;
		}

		public SerializationException(string message) : base(message) { }

		[NonSerialized]
		private SerializationResult serializationResult;
		public SerializationResult SerializationResult { get { return serializationResult; } private set { serializationResult = value; } }
	}

	/// <summary>What a root element writes besides its element: the schema namespace and the version.</summary>
	public partial class RootElementSettings
	{
		public string SchemaTargetNamespace { get; set; }
		public Version Version { get; set; }
	}

	public interface ISchemaResolver
	{
		IList<string> ResolveSchema(string targetNamespace);
	}
}
