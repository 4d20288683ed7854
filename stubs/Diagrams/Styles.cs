// Stand-in for the Visual Studio modeling SDK's shape styles, shape fields and decorators (StyleSet,
// BrushSettings, PenSettings, ShapeField, TextField, ImageField, Decorator, ShapeDecorator, LinkDecorator,
// ImageHelper in Microsoft.VisualStudio.Modeling.Diagrams), which no package registry serves; written from
// the project's callers. A text decorator shows the value of the domain property it is associated with.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	public sealed class StyleSetResourceId
	{
		public StyleSetResourceId(string prefix, string name) { Prefix = prefix; Name = name; }
		public string Prefix { get; private set; }
		public string Name { get; private set; }
		public override string ToString() { return Prefix + "." + Name; }
	}

	/// <summary>
	/// Only a few of the SDK's brush ids are defined here; the SDK's DiagramBrushes class offers
	/// many more.
	/// </summary>
	public static class DiagramBrushes
	{
		public static readonly StyleSetResourceId DiagramBackground = new StyleSetResourceId(string.Empty, "DiagramBackground");
		public static readonly StyleSetResourceId ShapeBackground = new StyleSetResourceId(string.Empty, "ShapeBackground");
		public static readonly StyleSetResourceId ShapeText = new StyleSetResourceId(string.Empty, "ShapeText");
	}

	public static class DiagramPens
	{
		public static readonly StyleSetResourceId ShapeOutline = new StyleSetResourceId(string.Empty, "ShapeOutline");
		public static readonly StyleSetResourceId ConnectionLine = new StyleSetResourceId(string.Empty, "ConnectionLine");
	}

	public class BrushSettings
	{
		public Color Color { get; set; }
	}

	/// <summary>Pen values; only those set override what a style set already has.</summary>
	public class PenSettings
	{
		private Color? color;
		private float? width;
		private DashStyle? dashStyle;

		public Color Color { get { return color ?? Color.Black; } set { color = value; } }
		public float Width { get { return width ?? 1f; } set { width = value; } }
		public DashStyle DashStyle { get { return dashStyle ?? DashStyle.Solid; } set { dashStyle = value; } }

		internal PenSettings MergedOver(PenSettings basis)
		{
			if (basis == null) return this;
			return new PenSettings { color = color ?? basis.color, width = width ?? basis.width, dashStyle = dashStyle ?? basis.dashStyle };
		}
	}

	public class StyleSet
	{
		private readonly Dictionary<StyleSetResourceId, BrushSettings> brushes = new Dictionary<StyleSetResourceId, BrushSettings>();
		private readonly Dictionary<StyleSetResourceId, PenSettings> pens = new Dictionary<StyleSetResourceId, PenSettings>();

		public void OverrideBrush(StyleSetResourceId resourceId, BrushSettings settings) { brushes[resourceId] = settings; }

		public void OverridePen(StyleSetResourceId resourceId, PenSettings settings)
		{
			PenSettings existing;
			pens.TryGetValue(resourceId, out existing);
			pens[resourceId] = settings.MergedOver(existing);
		}

		public BrushSettings GetBrushSettings(StyleSetResourceId resourceId)
		{
			BrushSettings settings;
			return brushes.TryGetValue(resourceId, out settings) ? settings : null;
		}

		public PenSettings GetPenSettings(StyleSetResourceId resourceId)
		{
			PenSettings settings;
			return pens.TryGetValue(resourceId, out settings) ? settings : null;
		}

		public Brush GetBrush(StyleSetResourceId resourceId)
		{
			BrushSettings settings = GetBrushSettings(resourceId);
			return new SolidBrush(settings != null ? settings.Color : Color.Black);
		}

		public Pen GetPen(StyleSetResourceId resourceId)
		{
			PenSettings settings = GetPenSettings(resourceId) ?? new PenSettings();
			return new Pen(settings.Color, settings.Width) { DashStyle = settings.DashStyle };
		}
	}

	public abstract class ShapeField
	{
		protected ShapeField(string fieldName) { Name = fieldName; }
		public string Name { get; private set; }
		public override string ToString() { return Name; }
	}

	public class AnchoringBehavior
	{
		public double MinimumHeightInLines { get; set; }
		public double MinimumWidthInCharacters { get; set; }
	}

	public class TextField : ShapeField
	{
		public TextField(string fieldName) : base(fieldName) { DefaultText = string.Empty; AnchoringBehavior = new AnchoringBehavior(); }
		public string DefaultText { get; set; }
		public bool DefaultFocusable { get; set; }
		public bool DefaultAutoSize { get; set; }
		public AccessibleStates DefaultAccessibleState { get; set; }
		public AnchoringBehavior AnchoringBehavior { get; private set; }
	}

	public class ImageField : ShapeField
	{
		public ImageField(string fieldName) : base(fieldName) { }
		public Image DefaultImage { get; set; }
	}

	/// <summary>Names the domain property a decorator shows.</summary>
	public class AssociatedPropertyInfo
	{
		public AssociatedPropertyInfo(Guid propertyId) { PropertyId = propertyId; }
		public Guid PropertyId { get; private set; }
	}

	public abstract class Decorator
	{
		private AssociatedPropertyInfo association;
		private readonly Dictionary<Guid, AssociatedPropertyInfo> classAssociations = new Dictionary<Guid, AssociatedPropertyInfo>();

		protected Decorator(ShapeField field) { Field = field; }

		public ShapeField Field { get; private set; }
		public string Name { get { return Field != null ? Field.Name : null; } }

		public virtual bool RequiresHost { get { return false; } }
		public virtual void ConfigureHostShape(ShapeElement parentShape) { }
		public virtual ShapeElement GetHostShape(ShapeElement parentShape) { return parentShape; }
		public virtual void RepositionHostShape(ShapeElement hostShape) { }

		/// <summary>Shows the property of whatever element the shape presents.</summary>
		public void AssociateValueWith(Store store, AssociatedPropertyInfo propertyInfo)
		{
			association = propertyInfo;
		}

		/// <summary>Shows the property when the shape presents an element of the class (or a class derived from it).</summary>
		public void AssociateValueWith(Store store, Guid domainClassId, AssociatedPropertyInfo propertyInfo)
		{
			classAssociations[domainClassId] = propertyInfo;
		}

		/// <summary>The text this decorator shows on the shape: the associated property's value, else the field's default text.</summary>
		public string GetDisplayText(ShapeElement shape)
		{
			TextField field = Field as TextField;
			string defaultText = field != null ? field.DefaultText : null;
			ModelElement element = shape.Subject;
			if (element == null || element.IsDeleted) return defaultText;
			DomainClassInfo domainClass = element.GetDomainClass();
			AssociatedPropertyInfo info = null;
			if (!classAssociations.TryGetValue(domainClass.Id, out info))
			{
				info = classAssociations.Where(p => domainClass.IsDerivedFrom(p.Key)).Select(p => p.Value).FirstOrDefault() ?? association;
			}
			DomainPropertyInfo property = info == null ? null : element.Store.DomainDataDirectory.FindDomainProperty(info.PropertyId);
			if (property == null || !domainClass.IsDerivedFrom(property.DomainClass)) return defaultText;
			object value = property.GetValue(element);
			if (value == null) return string.Empty;
			return value as string ?? TypeDescriptor.GetConverter(value).ConvertToString(value);
		}
	}

	public enum ShapeDecoratorPosition
	{
		Center,
		InnerTopLeft, InnerTopCenter, InnerTopRight,
		InnerMiddleLeft, InnerMiddleRight,
		InnerBottomLeft, InnerBottomCenter, InnerBottomRight,
	}

	public class ShapeDecorator : Decorator
	{
		public ShapeDecorator(ShapeField field, ShapeDecoratorPosition position, PointD offset) : base(field)
		{
			Position = position;
			Offset = offset;
		}

		public ShapeDecoratorPosition Position { get; private set; }
		public PointD Offset { get; private set; }

		/// <summary>Where content of the given size (inches) goes inside the shape's bounds.</summary>
		public RectangleD GetBounds(RectangleD shapeBounds, SizeD contentSize)
		{
			const double padding = 0.06;
			double left = shapeBounds.X + padding, right = shapeBounds.Right - padding - contentSize.Width;
			double top = shapeBounds.Y + padding, bottom = shapeBounds.Bottom - padding - contentSize.Height;
			double centerX = shapeBounds.X + (shapeBounds.Width - contentSize.Width) / 2;
			double centerY = shapeBounds.Y + (shapeBounds.Height - contentSize.Height) / 2;
			double x, y;
			switch (Position)
			{
				case ShapeDecoratorPosition.InnerTopLeft: x = left; y = top; break;
				case ShapeDecoratorPosition.InnerTopCenter: x = centerX; y = top; break;
				case ShapeDecoratorPosition.InnerTopRight: x = right; y = top; break;
				case ShapeDecoratorPosition.InnerMiddleLeft: x = left; y = centerY; break;
				case ShapeDecoratorPosition.InnerMiddleRight: x = right; y = centerY; break;
				case ShapeDecoratorPosition.InnerBottomLeft: x = left; y = bottom; break;
				case ShapeDecoratorPosition.InnerBottomCenter: x = centerX; y = bottom; break;
				case ShapeDecoratorPosition.InnerBottomRight: x = right; y = bottom; break;
				default: x = centerX; y = centerY; break;
			}
			return new RectangleD(x + Offset.X, y + Offset.Y, contentSize.Width, contentSize.Height);
		}
	}

	/// <summary>What a connector draws at one of its ends.</summary>
	public sealed class LinkDecorator
	{
		/// <summary>
		/// Only the empty arrow is defined here; the SDK's LinkDecorator class also offers other
		/// end decorators, such as filled arrows and diamonds.
		/// </summary>
		public static readonly LinkDecorator DecoratorEmptyArrow = new LinkDecorator("EmptyArrow", false);

		private LinkDecorator(string name, bool filled) { Name = name; Filled = filled; }
		public string Name { get; private set; }
		public bool Filled { get; private set; }
	}

	public static class ImageHelper
	{
		/// <summary>Turns a resource object (an image, icon or the bytes of an image file) into an image.</summary>
		public static Image GetImage(object imageObject)
		{
			Image image = imageObject as Image;
			if (image != null) return image;
			Icon icon = imageObject as Icon;
			if (icon != null) return icon.ToBitmap();
			byte[] bytes = imageObject as byte[];
			if (bytes != null) return new Bitmap(new MemoryStream(bytes));
			return null;
		}
	}
}
