// Stands in for Prism.Forms' XAML namespace mapping: xmlns:prism="http://prismlibrary.com" names
// Prism's namespaces the pages use (ViewModelLocator in Prism.Mvvm).
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.Mvvm")]
