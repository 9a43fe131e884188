// Stands in for Prism's Prism.Mvvm.ViewModelLocationProvider (Prism.Core 7.x): finds a view's view model
// type, by registration or by naming convention, and has it built.
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Prism.Mvvm
{
    internal static class ViewModelLocationProvider
    {
        private static readonly Dictionary<Type, Type> _viewModels = new Dictionary<Type, Type>();

        /// <summary>Builds a view model for a view; the application sets one that uses its container.</summary>
        internal static Func<BindableObject, Type, object> ViewModelFactory { get; set; } = (view, type) => Activator.CreateInstance(type);

        internal static void Register(Type viewType, Type viewModelType)
        {
            lock (_viewModels)
            {
                _viewModels[viewType] = viewModelType;
            }
        }

        /// <summary>
        /// Sets the view's BindingContext to its view model: the registered type, else the type named by
        /// convention (evvevo.Views.FAQPage gives evvevo.ViewModels.FAQPageViewModel, evvevo.Views.MyView
        /// gives evvevo.ViewModels.MyViewModel, in the view's assembly). A view with neither keeps its
        /// BindingContext.
        /// </summary>
        internal static void AutoWireViewModel(BindableObject view)
        {
            var viewType = view.GetType();
            Type viewModelType;
            lock (_viewModels)
            {
                _viewModels.TryGetValue(viewType, out viewModelType);
            }
            if (viewModelType == null)
            {
                var name = viewType.FullName.Replace(".Views.", ".ViewModels.");
                viewModelType = viewType.Assembly.GetType(name + (name.EndsWith("View") ? "Model" : "ViewModel"));
            }
            if (viewModelType != null)
            {
                view.BindingContext = ViewModelFactory(view, viewModelType);
            }
        }
    }
}
