using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using XamSvg.Shared;
using XamSvg.Shared.Cross;
using Xamarin.Forms;

namespace XamSvg.XamForms
{
	/// <summary>
	/// Represents an <see cref="Xamarin.Forms.ImageSource"/>
	/// that contains SVG XML data to render.
	/// </summary>
	[ContentProperty(nameof(ColorMapping))]
	public class SvgImageSource : ImageSource
	{
		/// <summary>
		/// Identifies the <see cref="Svg"/> bindable property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Use the Source property")]
		public static readonly BindableProperty SvgProperty =
			BindableProperty.Create(nameof(Svg), typeof(string), typeof(SvgImageSource),
				null, BindingMode.OneWay, null,
				(xamarinBindable, oldValue, newValue) =>
				{
					(xamarinBindable as SvgImageSource)?.SetSvgFromBindableProperty((string)newValue);
				});

		private void SetSvgFromBindableProperty(string value)
		{
			// The old string property is forwarded into Source, so setting Svg overwrites any
			// Source already set.
			Source = SvgSource.FromSchemeString(value);
		}

		/// <summary>
		/// Identifies the <see cref="Source"/> bindable property.
		/// </summary>
		public static readonly BindableProperty SourceProperty =
			BindableProperty.Create(nameof(Source), typeof(SvgSource), typeof(SvgImageSource),
				SvgSource.Empty, BindingMode.OneWay, null);

		/// <summary>
		/// SVG XML data to render.
		/// </summary>
		[Obsolete("Use the Source property")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string Svg
		{
			get { return (string)GetValue(SvgProperty); }
			set { SetValue(SvgProperty, value); }
		}

		/// <summary>
		/// Represents the source of the SVG being rendered.
		/// You may use this to easily set a file or embedded source
		/// Or use the static methods to create it
		/// </summary>
		[Xamarin.Forms.TypeConverter(typeof(StringToSourceConverter))]
		public SvgSource Source
		{
			// Callers never receive null; a null value set through the binding reads back as
			// Empty.
			get { return (SvgSource)GetValue(SourceProperty) ?? SvgSource.Empty; }
			set { SetValue(SourceProperty, value); }
		}


		/// <summary>
		/// Identifies the <see cref="Width"/> bindable property.
		/// </summary>
		public static readonly BindableProperty WidthProperty =
			BindableProperty.Create(nameof(Width), typeof(double), typeof(SvgImageSource));

		/// <summary>
		/// Behaves like the Width of a image when using a normal image source
		/// </summary>
		public double Width
		{
			get { return (double)GetValue(WidthProperty); }
			set { SetValue(WidthProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="Height"/> bindable property.
		/// </summary>
		public static readonly BindableProperty HeightProperty =
			BindableProperty.Create(nameof(Height), typeof(double), typeof(SvgImageSource));

		/// <summary>
		/// Behaves like the Height of a image when using a normal image source
		/// </summary>
		public double Height
		{
			get { return (double)GetValue(HeightProperty); }
			set { SetValue(HeightProperty, value); }
		}


		/// <summary>
		/// Identifies the <see cref="ColorMapping"/> bindable property.
		/// </summary>
		public static readonly BindableProperty ColorMappingProperty =
			BindableProperty.Create(nameof(ColorMapping), typeof(ColorMappings), typeof(SvgImageSource),
				null, defaultValueCreator: bindable => new ColorMappings());

		/// <summary>
		/// A dictionary for mapping colors from SVG to a different color.
		/// </summary>
		[Xamarin.Forms.TypeConverter(typeof(StringToSvgColorMapperConverter))]
		public ColorMappings ColorMapping
		{
			get { return (ColorMappings)GetValue(ColorMappingProperty); }
			set { SetValue(ColorMappingProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="FillMode"/> bindable property.
		/// </summary>
		public static readonly BindableProperty FillModeProperty =
			BindableProperty.Create(nameof(FillMode), typeof(SvgFillMode), typeof(SvgImageSource),
				default(SvgFillMode));

		/// <summary>
		/// How to fill the image within its frame.
		/// </summary>
		public SvgFillMode FillMode
		{
			get { return (SvgFillMode)GetValue(FillModeProperty); }
			set { SetValue(FillModeProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="PreventTintOnIos"/> bindable property.
		/// </summary>
		public static readonly BindableProperty PreventTintOnIosProperty =
			BindableProperty.Create(nameof(PreventTintOnIos), typeof(bool), typeof(SvgImageSource),
				false);

		/// <summary>
		/// Disables always rendering on iOS a template image
		/// </summary>
		public bool PreventTintOnIos
		{
			get => (bool)GetValue(PreventTintOnIosProperty);
			set => SetValue(PreventTintOnIosProperty, value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SvgImageSource"/> class.
		/// </summary>
		[Preserve]
		public SvgImageSource()
		{
			// Ensures resource assemblies are registered before any embedded source gets resolved.
			LoadConfig();
		}

		private static bool _configLoaded;

		/// <summary>
		/// Registers the loaded assemblies as resource assemblies, once
		/// </summary>
		internal static void LoadConfig()
		{
			// The flag is not synchronised; it only guarantees a single run when instances are
			// created on one thread.
			if (!_configLoaded)
			{
				// Set before the scan, so if it throws, later instances will not retry.
				_configLoaded = true;
				// Assemblies registered beforehand take precedence; the automatic scan only runs
				// when none have been added.
				if (Config.ResourceAssemblies.Count == 0)
				{
					// Framework and library assemblies are excluded so that only the app's own
					// assemblies are searched for embedded drawings.
					var assemblies = Device.GetAssemblies()
						.Where(x => !(x.FullName.StartsWith("Xamarin.Forms.") ||
									  x.FullName.StartsWith("System.") ||
									  x.FullName.StartsWith("DryIoc.") ||
									  x.FullName.StartsWith("Acr.UserDialogs") ||
									  x.FullName.StartsWith("Microsoft."))).ToArray();
					Config.AddResourceAssembly(assemblies);
				}
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SvgImageSource"/>
		/// class from a file image source, only works with instances created in this assembly
		/// and only if the file hasn't been edited
		/// </summary>
		/// <param name="fis">The file image source.</param>
		public SvgImageSource(FileImageSource fis)
		{
			// Only strings produced by CreateFileImageSource carry the prefix; any other file path
			// is rejected before parsing.
			if (!fis.File.StartsWith(Constants.SvgImageSourcePrefix))
			{
				throw new ArgumentException(Constants.NewSchemeIsNotSupported, nameof(fis));
			}

			// Called here too because this constructor does not chain to the parameterless one.
			LoadConfig();

			// Skips the prefix; splitting on commas assumes the source string itself contains
			// none.
			var parts = fis.File.Substring(Constants.SvgImageSourcePrefix.Length).Split(',');
			// Fields are read back in the order CreateFileImageSource writes them: source, width,
			// height, colour mapping, fill mode.
			Source = SvgSource.FromSchemeString(parts[0]);
			Width = double.Parse(parts[1], CultureInfo.InvariantCulture);
			Height = double.Parse(parts[2], CultureInfo.InvariantCulture);
			ColorMapping = (ColorMappings)parts[3];
			// FillMode is written as its enum name, so renaming an SvgFillMode member breaks
			// strings created before the rename.
			FillMode = (SvgFillMode)Enum.Parse(typeof(SvgFillMode), parts[4]);
		}

		/// <summary>
		/// Creates a file image source that represents this <see cref="SvgImageSource"/>
		/// </summary>
		/// <returns>A file image source that represents this SVG source</returns>
		/// <exception cref="ArgumentNullException"></exception>
		public FileImageSource CreateFileImageSource()
		{
			// A file reference cannot describe an empty source, so both null and empty are
			// refused.
			if (Source == null || Source.IsEmpty)
			{
				throw new ArgumentNullException(nameof(Source));
			}

			// Invariant culture keeps Width and Height using '.' so the constructor taking a
			// FileImageSource can parse them back; a comma decimal separator would shift every
			// later field.
			string final = string.Format(
				CultureInfo.InvariantCulture,
				"{0}{1},{2},{3},{4},{5}", Constants.SvgImageSourcePrefix, Source, Width, Height, ColorMapping, FillMode);
			var res = (FileImageSource)ImageSource.FromFile(final);
			return res;
		}
	}
}
