using System;
using System.CodeDom.Compiler;
using System.Globalization;
using System.Linq;
using SolsaTor.Core.Controllers;
using SolsaTor.Core.Device;
using SolsaTor.EvveVo.Controller;
using SolsaTor.EvveVo.Controller.Bracelet;
using SolsaTor.Module.Sleep.Configuration;
using SolsaTor.Module.Sleep.Controls;
using SolsaTor.Module.Sleep.ViewModels;
using SolsaTor.UI.Dialogs;
using SolsaTor.UI.Views;
using Lottie.Forms;
using SelreLix.Core.Configuration;
using SelreLix.Core.Navigation;
using SelreLix.Core.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Binding = Xamarin.Forms.Binding;
using DataProducerState = SelreLix.Core.IO.DataProducerState;
using Page = Xamarin.Forms.Page;

namespace SolsaTor.Module.Sleep.Views
{
    [XamlFilePath("Views/SleepPage.xaml")]
    public partial class SleepPage : ContentPageBase
    {
        private Prism.Navigation.INavigationService _navigationService = null;

        private IConfigurationManager _configurationManager = null;

        private IScreenService _screenService = null;

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private AnimationView meteorView;
        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private StackLayout StackLayoutSleepStage;
        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private Grid GridSleep;
        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private SleepPeriodCircle sleepPeriodCircle;
        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private Grid gridPara;

        public SleepPage(
            Prism.Navigation.INavigationService navigationService,
            IConfigurationManager configurationManager,
            IScreenService screenService)
        {
            InitializeComponent();
            _navigationService = navigationService;
            _configurationManager = configurationManager;
            _screenService = screenService;

            CreateParaControls();

            sleepPeriodCircle.StrokePercent = 0.0704;

            SizeChanged += SleepPage_SizeChanged;
        }

        // 根据设备添加参数显示项
        private void CreateParaControls()
        {
            var device = DeviceManager.Instance.GetAll().FirstOrDefault(d => (d.DeviceType == DeviceType.Mattress || d.DeviceType == DeviceType.Bracelet) && d.IsEnabled);
            if (device == null)
            {
                return;
            }

            InsertParaIcon(0, 0, "心率", "sleep_icon_hr", "Controller.MindBodyViewModel.Model.HeartRateDisplay", "次/分", new RealTimeValueToStringConverter());
            InsertParaIcon(1, 0, "体动", "sleep_icon_bm", "Controller.MindBodyViewModel.Model.BMCount", "次", new RealTimeValueToStringConverter());

            switch (device.DeviceType)
            {
                case DeviceType.Mattress:
                    InsertParaIcon(0, 1, "呼吸", "sleep_icon_br", "Controller.MindBodyViewModel.Model.BreathingDisplay", "次/分", new RealTimeValueToStringConverter());
                    InsertParaIcon(1, 1, "咳嗽", "sleep_icon_cough", "Controller.MindBodyViewModel.Model.CoughTimes", "次", new RealTimeValueToStringConverter());
                    break;
                case DeviceType.Bracelet:
                    InsertParaIcon(0, 1, "血氧", "sleep_icon_sao2", "Controller.MindBodyViewModel.Model.Oxygen", "%", new RealTimeValueToStringConverter());
                    InsertParaIcon(1, 1, "睡眠", "sleep_icon_stage", "Controller.MindBodyViewModel.Model.Sleep_Stage", "", new SleepStageToStringConverter());
                    break;
                default:
                    break;
            }
        }

        // 插入参数图标
        private void InsertParaIcon(int rowIndex, int columnIndex, string title, string image, string propertyPath, string suffix, IValueConverter converter = null)
        {
            SleepParameterControl item = new SleepParameterControl()
            {
                Title = title,
                Unit = suffix,
                Image = image,
            };

            item.SetBinding(SleepParameterControl.ValueProperty, new Binding(propertyPath, BindingMode.Default, converter));
            Grid.SetRow(item, rowIndex);
            Grid.SetColumn(item, columnIndex);
            gridPara.Children.Add(item);
        }

        // 插入参数标签
        private void InsertParaTitle(int column, string title)
        {
            Label item = new Label
            {
                Style = Resources["IconLabelStyle"] as Style,
                FontSize = 16,
                Text = title,
                TextColor = Color.FromHex("#828282"),
                VerticalOptions = LayoutOptions.Center,
            };
            Grid.SetRow(item, 1);
            Grid.SetColumn(item, column);
            gridPara.Children.Add(item);
        }

        protected override void InternalOnNavigatedTo(AppNavigationParameters parameters)
        {
            base.InternalOnNavigatedTo(parameters);

            if (parameters.NavigationMode == AppNavigationMode.New)
            {
                var showSleepMask = false;
                if (_configurationManager.Get(nameof(SleepConfigurationManager.ShowSleepMask), true))
                {
                    showSleepMask = true;
                }

                if (showSleepMask)
                {
                    _configurationManager.Set(nameof(SleepConfigurationManager.ShowSleepMask), false);
                }
            }
        }

        private DateTime _pressedTime = DateTime.Now;

        protected override bool OnBackButtonPressed()
        {
            if (BindingContext is SleepPageViewModel vm)
            {
                if (vm.Controller != null && vm.Controller.State == ControllerState.Working)
                {
                    if (DateTime.Now.Subtract(_pressedTime) >= TimeSpan.FromSeconds(3))
                    {
                        _pressedTime = DateTime.Now;
                        Dialog.SnackbarAsync($"正在使用{vm.Title},再次返回将立即停止", 3000);
                        return true;
                    }
                }
            }

            return base.OnBackButtonPressed();
        }

        private Rectangle GetAbsoluteRect(VisualElement element)
        {
            Rectangle rect = new Rectangle();

            rect.X = element.X;
            rect.Y = element.Y;
            rect.Width = element.Width;
            rect.Height = element.Height;

            if (element.Parent is VisualElement parent)
            {
                if (parent is Page page)
                {
                    var insets = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.GetSafeAreaInsets(page);

                    rect.Top = rect.Top - insets.Top;
                    return rect;
                }
                else
                {
                    var parentRect = GetAbsoluteRect((VisualElement)parent);
                    rect.X = rect.X + parentRect.X;
                    rect.Y = rect.Y + parentRect.Y;
                }
            }

            return rect;
        }

        protected override void InternalOnResume()
        {
            base.InternalOnResume();
            sleepPeriodCircle.IsDrawable = true;
        }

        protected override void InternalOnSleep()
        {
            base.InternalOnSleep();
            sleepPeriodCircle.IsDrawable = false;
        }

        private void SleepPage_SizeChanged(object sender, EventArgs e)
        {
            double ellipseWidth = (this.Width - 30) / 6 - 10;
            double ellipseHeight = ellipseWidth / 3;
            double labelFontSize = ellipseWidth / 4;
            foreach (var child in StackLayoutSleepStage.Children)
            {
                if (child is Xamarin.Forms.Shapes.Ellipse ele)
                {
                    child.WidthRequest = child.HeightRequest = ellipseHeight;
                }
                else if (child is Label label)
                {
                    label.FontSize = labelFontSize;
                }
            }

            GridSleep.HeightRequest = this.Width * (_screenService.DesignWidth - 132) / _screenService.DesignWidth;

            AbsoluteLayout.SetLayoutBounds(meteorView, new Xamarin.Forms.Rectangle(0, 0, this.Width, this.Width * 662 / 547));
        }
    }

    internal class IsStartedToButtonTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (bool)value ? "起    床" : "开    始";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    internal class DataProducerStateToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch ((DataProducerState)value)
            {
                case DataProducerState.Stopped:
                case DataProducerState.Starting:
                case DataProducerState.Stopping:
                    return "sleep_icon_disconnected.png";
                case DataProducerState.Started:
                    return "sleep_icon_connected.png";
                default:
                    return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class RealTimeValueToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((int)value < 0)
            {
                return "-";
            }

            return value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    internal class PositionToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is TimeSpan position)
            {
                return position.Hours.ToString("00") + ":" + position.Minutes.ToString("00");
            }

            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    internal class RemainingPositionToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is TimeSpan remaining)
            {
                if (remaining.Seconds > 0)
                {
                    remaining = remaining.Add(TimeSpan.FromMinutes(1));
                }

                return remaining.Hours.ToString("00") + ":" + remaining.Minutes.ToString("00");
            }

            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    internal class StartTimeToAngleConverter : IValueConverter
    {
        private readonly double MaxSeconds = TimeSpan.FromHours(12).TotalSeconds;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is TimeSpan startTime)
            {
                return TimeSpanToAngle(startTime);
            }

            return 0f;
        }

        private float TimeSpanToAngle(TimeSpan time)
        {
            double seconds = time.TotalSeconds;
            double angle = seconds / MaxSeconds * 360 - 90;
            return (float)angle;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class PowerLevelToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                switch ((PowerLevel)value)
                {
                    case PowerLevel.Full:
                        return "\uDB80\uDC79";
                    case PowerLevel.High:
                        return "\uDB80\uDC80";
                    case PowerLevel.Medium:
                        return "\uDB80\uDC7D";
                    case PowerLevel.Low:
                        return "\uDB80\uDC7A";
                }
            }

            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class PowerLevelToTextColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                switch ((PowerLevel)value)
                {
                    case PowerLevel.Full:
                        return Color.FromHex("#337AFC");
                    case PowerLevel.High:
                        return Color.FromHex("#50AA64");
                    case PowerLevel.Medium:
                        return Color.FromHex("#DB9747");
                    case PowerLevel.Low:
                        return Color.FromHex("#9E3131");
                }
            }

            return Color.Black;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class SleepStageToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch ((SleepStage)value)
            {
                case SleepStage.OutOfBed:
                    return "离床";
                case SleepStage.Drowsy:
                    return "思睡";
                case SleepStage.Light:
                    return "浅睡";
                case SleepStage.Deep:
                    return "深睡";
                case SleepStage.Rem:
                    return "快速动眼";
                case SleepStage.Awake:
                    return "清醒";
                default:
                    return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class AwakeTimeToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((int)value < 0)
            {
                return "未设置";
            }

            TimeSpan time = TimeSpan.FromMinutes((int)value);
            return time.Hours.ToString("00") + " : " + time.Minutes.ToString("00");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
