// Part of the Mono.Android stand-in: the app's resources as a phone's package would hold them. Ids
// come from the app's Resource designer class (Resource.Id, .Layout, .Drawable); layouts are the
// app's Resources/layout/*.xml files, embedded in its assembly as "layout/<Name>.xml". Inflating
// builds the views the file names, with their id, text, hint, image, background, visibility and
// layout params.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.App
{
	public static class ResourceFiles
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

		// The app a context belongs to: an activity's own assembly, else the app on the phone.
		static Assembly AppAssembly (Context context) => (context as Activity ?? Phone.Activities.FirstOrDefault ())?.GetType ().Assembly;

		static IEnumerable<FieldInfo> Fields (Assembly assembly, string kind) =>
			assembly.GetTypes ().Where (t => t.Name == "Resource").SelectMany (t => t.GetNestedTypes ())
				.Where (t => t.Name == kind).SelectMany (t => t.GetFields (BindingFlags.Public | BindingFlags.Static));

		// The name of a resource id ("Id", "Layout", "Drawable"), or null.
		public static string Name (Assembly assembly, string kind, int value) =>
			Fields (assembly, kind).FirstOrDefault (f => f.FieldType == typeof (int) && (int) f.GetValue (null) == value)?.Name;

		public static int Value (Assembly assembly, string kind, string name)
		{
			var field = Fields (assembly, kind).FirstOrDefault (f => f.Name == name);
			return field == null ? View.NoId : (int) field.GetValue (null);
		}

		public static View Inflate (Context context, int layout)
		{
			var assembly = AppAssembly (context);
			var name = Name (assembly, "Layout", layout) ?? throw new ArgumentException ($"No layout with id 0x{layout:x}");
			using (var stream = assembly.GetManifestResourceStream ($"layout/{name}.xml") ?? throw new ArgumentException ($"No layout file {name}.xml"))
				return Build (context, assembly, XDocument.Load (stream).Root, null);
		}

		// A drawable resource: an XML <shape> (embedded as "drawable/<Name>.xml") is a GradientDrawable.
		public static Android.Graphics.Drawables.Drawable Drawable (Context context, int id)
		{
			var assembly = AppAssembly (context);
			using (var stream = assembly.GetManifestResourceStream ($"drawable/{Name (assembly, "Drawable", id)}.xml"))
				return stream != null && XDocument.Load (stream).Root.Name.LocalName == "shape"
					? new Android.Graphics.Drawables.GradientDrawable () : new Android.Graphics.Drawables.Drawable ();
		}

		static View Build (Context context, Assembly assembly, XElement element, ViewGroup parent)
		{
			var type = ViewType (element.Name.LocalName);
			var view = (View) Activator.CreateInstance (type, context, new Attributes (element));
			string Attr (string name) => (string) element.Attribute (android + name);
			string Ref (string name, string kind) => Attr (name)?.StartsWith ($"@{kind}/") == true || Attr (name)?.StartsWith ($"@+{kind}/") == true ? Attr (name).Substring (Attr (name).IndexOf ('/') + 1) : null;

			if (Ref ("id", "id") is string id)
				view.Id = Value (assembly, "Id", id);
			if (Attr ("visibility") is string visibility)
				view.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
			if (view is Android.Widget.TextView text) {
				text.Text = Attr ("text") ?? "";
				text.Hint = Attr ("hint");
			}
			if (Ref ("background", "drawable") is string background)
				view.SetBackgroundResource (Value (assembly, "Drawable", background));
			if (view is Android.Widget.ImageView image && Ref ("src", "drawable") is string src)
				image.SetImageResource (Value (assembly, "Drawable", src));
			if (parent != null) {
				var layoutParams = parent.GenerateLayoutParams ();
				layoutParams.Width = Size (Attr ("layout_width"));
				layoutParams.Height = Size (Attr ("layout_height"));
				parent.AddView (view);
				view.LayoutParameters = layoutParams;
			}
			if (view is ViewGroup group)
				foreach (var child in element.Elements ())
					Build (context, assembly, child, group);
			return view;
		}

		static int Size (string value) =>
			value == "match_parent" || value == "fill_parent" ? ViewGroup.LayoutParams.MatchParent :
			value == null || value == "wrap_content" ? ViewGroup.LayoutParams.WrapContent :
			int.Parse (new string (value.TakeWhile (char.IsDigit).ToArray ()));

		// A layout tag: a plain name is an android.widget or android.view class; a dotted one is
		// matched, ignoring case, against the types of the loaded assemblies.
		static Type ViewType (string tag)
		{
			var types = AppDomain.CurrentDomain.GetAssemblies ().SelectMany (a => { try { return a.GetTypes (); } catch (ReflectionTypeLoadException e) { return e.Types.Where (t => t != null); } });
			var names = tag.Contains (".") ? new [] { tag } : new [] { "Android.Widget." + tag, "Android.Views." + tag };
			return types.FirstOrDefault (t => names.Any (n => string.Equals (t.FullName, n, StringComparison.OrdinalIgnoreCase)))
				?? throw new ArgumentException ("No view class " + tag);
		}

		sealed class Attributes : IAttributeSet
		{
			readonly XElement element;
			public Attributes (XElement element) { this.element = element; }
			public string GetAttributeValue (string namespaceUri, string name) => (string) element.Attribute (XName.Get (name, namespaceUri ?? ""));
		}
	}
}
