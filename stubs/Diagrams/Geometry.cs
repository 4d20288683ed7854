// Stand-in for the Visual Studio modeling SDK's diagram geometry (PointD, SizeD, RectangleD in
// Microsoft.VisualStudio.Modeling.Diagrams), which no package registry serves; written from the project's
// callers. Values are in inches; each converts to and from "x, y[, w, h]" text so a serializer can store it.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	[TypeConverter(typeof(GeometryConverter<PointD>))]
	public struct PointD : IEquatable<PointD>
	{
		public static readonly PointD Empty = new PointD(0, 0);

		public PointD(double x, double y) : this() { X = x; Y = y; }

		public double X { get; set; }
		public double Y { get; set; }

		public bool Equals(PointD other) { return X == other.X && Y == other.Y; }
		public override bool Equals(object obj) { return obj is PointD && Equals((PointD)obj); }
		public override int GetHashCode() { return X.GetHashCode() ^ (Y.GetHashCode() * 31); }
		public static bool operator ==(PointD a, PointD b) { return a.Equals(b); }
		public static bool operator !=(PointD a, PointD b) { return !a.Equals(b); }
		public override string ToString() { return Geometry.Format(X, Y); }
		public static PointD Parse(string text) { double[] v = Geometry.Parse(text, 2); return new PointD(v[0], v[1]); }
	}

	[TypeConverter(typeof(GeometryConverter<SizeD>))]
	public struct SizeD : IEquatable<SizeD>
	{
		public static readonly SizeD Empty = new SizeD(0, 0);

		public SizeD(double width, double height) : this() { Width = width; Height = height; }

		public double Width { get; set; }
		public double Height { get; set; }
		public bool IsEmpty { get { return Width == 0 && Height == 0; } }

		public bool Equals(SizeD other) { return Width == other.Width && Height == other.Height; }
		public override bool Equals(object obj) { return obj is SizeD && Equals((SizeD)obj); }
		public override int GetHashCode() { return Width.GetHashCode() ^ (Height.GetHashCode() * 31); }
		public static bool operator ==(SizeD a, SizeD b) { return a.Equals(b); }
		public static bool operator !=(SizeD a, SizeD b) { return !a.Equals(b); }
		public override string ToString() { return Geometry.Format(Width, Height); }
		public static SizeD Parse(string text) { double[] v = Geometry.Parse(text, 2); return new SizeD(v[0], v[1]); }
	}

	[TypeConverter(typeof(GeometryConverter<RectangleD>))]
	public struct RectangleD : IEquatable<RectangleD>
	{
		public static readonly RectangleD Empty = new RectangleD(0, 0, 0, 0);

		public RectangleD(double x, double y, double width, double height) : this() { X = x; Y = y; Width = width; Height = height; }
		public RectangleD(PointD location, SizeD size) : this(location.X, location.Y, size.Width, size.Height) { }

		public double X { get; set; }
		public double Y { get; set; }
		public double Width { get; set; }
		public double Height { get; set; }
		public double Left { get { return X; } }
		public double Top { get { return Y; } }
		public double Right { get { return X + Width; } }
		public double Bottom { get { return Y + Height; } }
		public PointD Location { get { return new PointD(X, Y); } set { X = value.X; Y = value.Y; } }
		public SizeD Size { get { return new SizeD(Width, Height); } set { Width = value.Width; Height = value.Height; } }
		public PointD Center { get { return new PointD(X + Width / 2, Y + Height / 2); } }
		public bool IsEmpty { get { return Width == 0 && Height == 0; } }

		public bool Contains(PointD point) { return point.X >= X && point.X <= Right && point.Y >= Y && point.Y <= Bottom; }
		public bool IntersectsWith(RectangleD other) { return other.X < Right && X < other.Right && other.Y < Bottom && Y < other.Bottom; }
		public void Offset(double dx, double dy) { X += dx; Y += dy; }

		public bool Equals(RectangleD other) { return X == other.X && Y == other.Y && Width == other.Width && Height == other.Height; }
		public override bool Equals(object obj) { return obj is RectangleD && Equals((RectangleD)obj); }
		public override int GetHashCode() { return Location.GetHashCode() ^ (Size.GetHashCode() * 17); }
		public static bool operator ==(RectangleD a, RectangleD b) { return a.Equals(b); }
		public static bool operator !=(RectangleD a, RectangleD b) { return !a.Equals(b); }
		public override string ToString() { return Geometry.Format(X, Y, Width, Height); }
		public static RectangleD Parse(string text) { double[] v = Geometry.Parse(text, 4); return new RectangleD(v[0], v[1], v[2], v[3]); }
	}

	internal static class Geometry
	{
		internal static string Format(params double[] values)
		{
			return string.Join(", ", values.Select(v => v.ToString("R", CultureInfo.InvariantCulture)));
		}

		internal static double[] Parse(string text, int count)
		{
			if (text == null) throw new ArgumentNullException("text");
			double[] values = text.Split(',').Select(p => double.Parse(p.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture)).ToArray();
			if (values.Length != count) throw new FormatException("Expected " + count + " numbers: " + text);
			return values;
		}
	}

	/// <summary>Converts a geometry value to and from its invariant "a, b, ..." text.</summary>
	public class GeometryConverter<T> : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType); }
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) { return destinationType == typeof(string) || base.CanConvertTo(context, destinationType); }

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string text = value as string;
			if (text == null) return base.ConvertFrom(context, culture, value);
			return typeof(T).GetMethod("Parse", new[] { typeof(string) }).Invoke(null, new object[] { text });
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is T) return value.ToString();
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
