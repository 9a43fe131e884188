/*
 * Registers SvgImageRenderer as the Android renderer for SvgImage; the static constructor runs
 * this, so calling the empty NoOperation is enough to trigger registration.
 */
using XamSvg.Abstractions;
using XamSvg.Shared.Cross;
using Xamarin.Forms.Internals;

static class RendererRegistrar
{
	public static void NoOperation() {}

	static RendererRegistrar()
	{
		RegisterRenderers();
	}

	internal static void RegisterRenderers()
	{
		global::Xamarin.Forms.Internals.Registrar.Registered.Register(typeof(global::XamSvg.XamForms.SvgImage), typeof(global::XamSvg.XamForms.Droid.SvgImageRenderer));
	}
}
