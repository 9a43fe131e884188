// Xamarin.Forms keeps the application, its platform and the open dialogs in static state.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
