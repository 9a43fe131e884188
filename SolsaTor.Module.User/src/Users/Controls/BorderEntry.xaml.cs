/*
 * Wraps an inner text entry (entry) in a bordered container (root) and shows an eye icon
 * (iconEye). Text and ReturnCommand are bindable properties stored on this control. Placeholder,
 * ClearButtonVisibility and Keyboard read and write the inner entry directly. The constructor sets
 * root's BindingContext to the control itself, so bindings declared on root and its children
 * resolve against these properties.
 */
using System;
using Xamarin.Forms;

namespace SolsaTor.Module.Users.Controls {
    public partial class BorderEntry:ContentView {
        /// <summary>
        /// The default binding mode is two-way, so a binding on Text also writes changes back to
        /// its source.
        /// </summary>
        public static BindableProperty TextProperty = BindableProperty.Create("Text", typeof(string), typeof(BorderEntry), null, BindingMode.TwoWay);
        public static BindableProperty ReturnCommandProperty = BindableProperty.Create("ReturnCommand", typeof(System.Windows.Input.ICommand), typeof(BorderEntry), null, BindingMode.TwoWay);


        public string Text {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
        public System.Windows.Input.ICommand ReturnCommand {
            get { return (System.Windows.Input.ICommand)GetValue(ReturnCommandProperty); }
            set { SetValue(ReturnCommandProperty, value); }
        }

        public string Placeholder {
            get { return entry.Placeholder; }
            set { entry.Placeholder = value; }
        }

        public ClearButtonVisibility ClearButtonVisibility {
            get {
                return entry.ClearButtonVisibility;
            }

            set {
                entry.ClearButtonVisibility = value;
            }
        }

        public bool ShowBorder {
            // Any border colour other than transparent counts as showing the border.
            get {return root.BorderColor!=Color.Transparent; }
            set {
                root.BorderColor = value? (Color)Prism.PrismApplicationBase.Current.Resources["UpdateUserInfoEntryBorderColor"]:Color.Transparent;
            }
        }

        public bool IsPassword {
            // This reports the icon's visibility, not entry.IsPassword, so it stays true after a
            // tap reveals the text.
            get { return iconEye.IsVisible; }
            set {
                if (value) {
                    entry.IsPassword = true;
                    // In password mode the clear button is hidden; otherwise it appears while
                    // editing.
                    ClearButtonVisibility = ClearButtonVisibility.Never;
                    iconEye.IsVisible = true;

                } else {
                    entry.IsPassword = false;
                    ClearButtonVisibility = ClearButtonVisibility.WhileEditing;
                    iconEye.IsVisible = false;
                }
            }
        }

        public Keyboard Keyboard {
            get {return entry.Keyboard; }
            set { entry.Keyboard = value; }
        }

        public BorderEntry() {
            InitializeComponent();
            root.BindingContext = this;

        }

        private void TapGestureRecognizer_Tapped(object sender,EventArgs e) {
            // A tap flips text masking and sets iconEye to one of two code points, chosen by the
            // new masking state.
            entry.IsPassword = !entry.IsPassword;
            iconEye.Text = char.ConvertFromUtf32(entry.IsPassword ? 0xF0209 : 0xF0208);
        }

    }
}
