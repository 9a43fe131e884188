/*
 * Shows a popup guide that steps through a list of highlight masks, one at a time. A fresh
 * navigation supplies the list and triggers the first build. Each build makes a new three-by-three
 * grid with two parts: a white outline around the padded target area, and a text and button placed
 * beside that target. Each button click moves to the next mask and rebuilds the grid. The click on
 * the last mask navigates back instead. The hardware back button is swallowed, so the guide can
 * only be left through its own button.
 */
using System;
using System.Linq;
using SelreLix.Core.Navigation;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolsaTor.Module.Guide
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MaskPage : SolsaTor.UI.Views.PopupPageBase
    {
        /// <summary>
        /// Used only to leave the page after the last mask's button is clicked.
        /// </summary>
        private IAppNavigationService _navigationService;
        /// <summary>
        /// Set only in InternalOnNavigatedTo. initView and Button_Clicked read it without a null
        /// check, so they depend on that navigation having supplied it.
        /// </summary>
        private MaskPageParameters masks;
        /// <summary>
        /// Replaced on every step. It is kept so OnDisappearing can detach the last built children.
        /// </summary>
        private Grid grid;
        /// <summary>
        /// Index of the mask being shown. It starts at 0, only ever increases, and is never reset,
        /// even if new parameters arrive.
        /// </summary>
        private int _currentIndex = 0;
        public MaskPage(IAppNavigationService navigationService)
        {
            InitializeComponent();
            _navigationService= navigationService;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // The null-conditional covers a page that never built a grid, such as one whose mask
            // list was empty or missing.
            grid?.Children.Clear();
            Content = null;
        }

        private void initView()
        {
            // With an empty list or an index past the end, nothing is built and Content keeps
            // whatever it held before.
            if (masks.Count>0&&_currentIndex<masks.Count)
            {
                var offset = 5d;
                var maskPageParameter = masks[_currentIndex];
                this.grid=new Grid {RowSpacing=0,ColumnSpacing=0 };
                // The target rect is padded by offset on every side. For example, Rect (20, 100,
                // 80, 40) gives rows 95, 50, star and columns 15, 90, star. GridLength rejects
                // negative values, so Rect.X and Rect.Y need to be at least 5.
                grid.RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition{ Height=new GridLength(maskPageParameter.Rect.Y-offset)},
                    new RowDefinition{ Height=new GridLength(maskPageParameter.Rect.Height+2*offset)},
                    new RowDefinition{ Height=new GridLength(1,GridUnitType.Star)}
                };
                grid.ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition{ Width=new GridLength(maskPageParameter.Rect.X-offset)},
                    new ColumnDefinition{ Width=new GridLength(maskPageParameter.Rect.Width+offset*2)},
                    new ColumnDefinition{ Width=new GridLength(1,GridUnitType.Star)}
                };
                // Occupies the centre cell, which is the padded target rectangle. It draws only a
                // white outline around that rectangle.
                var frame = new Frame
                {
                    BackgroundColor = Color.Transparent,
                    BorderColor = Color.White,
                    Padding = new Thickness(0)
                };
                Grid.SetRow(frame, 1);
                Grid.SetColumn(frame, 1);
                grid.Children.Add(frame);
                var stackLayout = new StackLayout();
                var label = new Label
                {
                    Text=maskPageParameter.Content,
                    TextColor=Color.White
                };
                // The PrimaryColor key must exist in the application resources, or this lookup
                // throws.
                var button = new SfButton
                {
                    Text=maskPageParameter.ButtonText,
                    TextColor=Color.White,
                    CornerRadius=10,
                    BackgroundColor = (Color)Application.Current.Resources["PrimaryColor"],
                    BorderColor=Color.White,
                    Padding=new Thickness(5)
                };
                // The handler is attached to each freshly built button. Every step's button
                // therefore advances the same shared index.
                button.Clicked += Button_Clicked;
                stackLayout.Children.Add(label);
                stackLayout.Children.Add(button);
                // The first word of the option picks the side of the target that holds the text,
                // and the second word picks the edge it aligns to. For example, TopLeft uses row 0
                // across columns 1 and 2, aligned to start and bottom, so the text sits just above
                // the target with its left edge flush. RightBottom uses column 2 across rows 0 and
                // 1, aligned to the bottom, so the text's lower edge meets the target's lower
                // edge. Any unmatched value leaves the stack in row 0, column 0 with default
                // alignment.
                switch (maskPageParameter.RelativeOptions)
                {
                    case RelativeOptions.TopLeft:
                        // The chained assignment gives the button the same alignment as the stack,
                        // so it lines up with the text edge.
                        button.HorizontalOptions=stackLayout.HorizontalOptions= LayoutOptions.Start;
                        stackLayout.VerticalOptions = LayoutOptions.End;
                        Grid.SetColumn(stackLayout, 1);
                        Grid.SetColumnSpan(stackLayout, 2);
                        Grid.SetRow(stackLayout, 0);
                        break;
                    case RelativeOptions.TopRight:
                        button.HorizontalOptions=stackLayout.HorizontalOptions = LayoutOptions.End;
                        stackLayout.VerticalOptions = LayoutOptions.End;
                        Grid.SetColumn(stackLayout, 0);
                        Grid.SetColumnSpan(stackLayout, 2);
                        Grid.SetRow(stackLayout, 0);
                        break;
                    case RelativeOptions.BottomLeft:
                        button.HorizontalOptions = stackLayout.HorizontalOptions = LayoutOptions.Start;
                        stackLayout.VerticalOptions = LayoutOptions.Start;
                        Grid.SetColumn(stackLayout, 1);
                        Grid.SetColumnSpan(stackLayout, 2);
                        Grid.SetRow(stackLayout, 2);
                        break;
                    case RelativeOptions.BottomRight:
                        button.HorizontalOptions = stackLayout.HorizontalOptions = LayoutOptions.End;
                        stackLayout.VerticalOptions = LayoutOptions.Start;
                        Grid.SetColumn(stackLayout, 0);
                        Grid.SetColumnSpan(stackLayout, 2);
                        Grid.SetRow(stackLayout, 2);
                        break;
                    case RelativeOptions.LeftTop:
                        button.HorizontalOptions = stackLayout.HorizontalOptions = LayoutOptions.End;
                        stackLayout.VerticalOptions = LayoutOptions.Start;
                        Grid.SetColumn(stackLayout, 0);
                        Grid.SetRow(stackLayout, 1);
                        Grid.SetRowSpan(stackLayout, 2);
                        break;
                    case RelativeOptions.LeftBottom:
                        button.HorizontalOptions = stackLayout.HorizontalOptions = LayoutOptions.End;
                        stackLayout.VerticalOptions = LayoutOptions.End;
                        Grid.SetColumn(stackLayout, 0);
                        Grid.SetRow(stackLayout, 0);
                        Grid.SetRowSpan(stackLayout, 2);
                        break;
                    case RelativeOptions.RightTop:
                        button.HorizontalOptions = stackLayout.HorizontalOptions = LayoutOptions.Start;
                        stackLayout.VerticalOptions = LayoutOptions.Start;
                        Grid.SetColumn(stackLayout, 2);
                        Grid.SetRow(stackLayout, 1);
                        Grid.SetRowSpan(stackLayout, 2);
                        break;
                    case RelativeOptions.RightBottom:
                        button.HorizontalOptions = stackLayout.HorizontalOptions = LayoutOptions.Start;
                        stackLayout.VerticalOptions = LayoutOptions.End;
                        Grid.SetColumn(stackLayout, 2);
                        Grid.SetRow(stackLayout, 0);
                        Grid.SetRowSpan(stackLayout, 2);
                        break;
                }
                grid.Children.Add(stackLayout);
                // Assigning the new grid drops the previous step's grid from the page.
                this.Content = grid;
            }
        }

        private void Button_Clicked(object sender, EventArgs e)
        {
            // With three masks, clicks at index 0 and index 1 show the second and third masks, and
            // the click at index 2 navigates back. GoBackAsync is not awaited.
            if (_currentIndex < masks.Count-1)
            {
                _currentIndex++;
                initView();
            }
            else
            {
                _navigationService.GoBackAsync();
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so the popup stays open.
            return true;
        }

        protected override void InternalOnNavigatedTo(AppNavigationParameters parameters)
        {
            base.InternalOnNavigatedTo(parameters);
            // Only a new navigation loads masks. Any other mode leaves the stored list and the
            // current step unchanged.
            if (parameters.NavigationMode == AppNavigationMode.New)
            {
                // The key is the type's name. If no matching value is found, masks stays null and
                // nothing is built.
                if(parameters.TryGetValue(nameof(MaskPageParameters), out MaskPageParameters maskPageParameters))
                {
                    this.masks = maskPageParameters;
                    initView();
                }
            }
        }
    }
}
