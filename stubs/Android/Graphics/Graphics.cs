// Plain stand-in of android.graphics colours, paints, typefaces and drawables: values are kept,
// nothing is drawn. A drawable resource that is an XML <shape> is a GradientDrawable, as on Android.
using System;
using System.Globalization;

namespace Android.Graphics
{
	public struct Color
	{
		public Color (int r, int g, int b, int a) { R = (byte) r; G = (byte) g; B = (byte) b; A = (byte) a; }
		public Color (int argb) : this ((argb >> 16) & 0xff, (argb >> 8) & 0xff, argb & 0xff, (argb >> 24) & 0xff) { }
		public byte R { get; }
		public byte G { get; }
		public byte B { get; }
		public byte A { get; }

		public static Color White => new Color (255, 255, 255, 255);
		public static Color Transparent => new Color (0, 0, 0, 0);

		// "#rrggbb" or "#aarrggbb".
		public static Color ParseColor (string colorString)
		{
			var hex = colorString.TrimStart ('#');
			var value = uint.Parse (hex, NumberStyles.HexNumber);
			return new Color ((int) (hex.Length == 6 ? value | 0xff000000 : value));
		}

		public static implicit operator int (Color color) => color.A << 24 | color.R << 16 | color.G << 8 | color.B;
		public override string ToString () => $"#{A:x2}{R:x2}{G:x2}{B:x2}";
	}

	// Text is not drawn: a glyph is taken as half the text size wide, a line as 1.17 times it high.
	public class Paint : Java.Lang.Object
	{
		public float TextSize { get; set; } = 12;
		public float FontSpacing => TextSize * 1.17f;
		public float MeasureText (string text) => text.Length * TextSize / 2;
	}

	public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }

	public class Typeface : Java.Lang.Object
	{
		// The font file it was made from.
		public string Asset { get; private set; }
		public static Typeface CreateFromAsset (Android.Content.Res.AssetManager mgr, string path) => new Typeface { Asset = path };
	}
}

namespace Android.Graphics.Drawables
{
	public class Drawable : Java.Lang.Object
	{
	}

	public class ColorDrawable : Drawable
	{
		public ColorDrawable (Android.Graphics.Color color) { Color = color; }
		public Android.Graphics.Color Color { get; }
	}

	public class GradientDrawable : Drawable
	{
		public int Color { get; private set; }
		public float CornerRadius { get; private set; }
		public int StrokeWidth { get; private set; }

		public void SetColor (int argb) => Color = argb;
		public void SetCornerRadius (float radius) => CornerRadius = radius;
		public void SetStroke (int width, Android.Content.Res.ColorStateList colorStateList) => StrokeWidth = width;
	}
}

namespace Android.Content.Res
{
	public class ColorStateList : Java.Lang.Object
	{
	}

	// The app's assets (Assets/ in the head); files are opened by name.
	public class AssetManager : Java.Lang.Object
	{
	}
}
