/*
 * A title bar that shows or hides its back button through the bindable CanGoBack, which defaults
 * to true.
 */
using Xamarin.Forms;

namespace SolsaTor.Module.Users.Controls {
    public partial class TitleBar:ContentView {
        public static BindableProperty CanGoBackProperty = BindableProperty.Create("CanGoBack", typeof(bool), typeof(TitleBar), true, BindingMode.TwoWay,propertyChanged:OnCanGoBackPropertyChanged);

        private static void OnCanGoBackPropertyChanged(BindableObject bindable,object oldValue,object newValue) {
            var control = bindable as TitleBar;
            if (control != null) {
                // Changing opacity, not visibility, hides the button while it keeps its place in
                // the layout: true gives 1, false gives 0.
                control.btnGoBack.Opacity = (bool)newValue ? 1 : 0;
            }
        }

        public bool CanGoBack {
            get { return (bool)GetValue(CanGoBackProperty); }
            set { SetValue(CanGoBackProperty, value); }
        }

        public TitleBar() {
            InitializeComponent();
        }
    }
}
