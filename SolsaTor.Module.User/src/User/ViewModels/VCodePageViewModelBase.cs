/*
 * Supports pages that ask for an SMS verification code. RequestVCodeCommand first calls the
 * virtual CanRequestVCode, then sends the code, or skips sending in debug mode. On a Success code
 * it calls OnSendVCodeSucceed, which by default starts a 30-second countdown shown through
 * IsTracking and RemainingSec. Derived classes can override the check or change what follows a
 * successful send.
 */
using System;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Input;
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.Core.User;
using SolsaTor.Core.Web;
using SolsaTor.UI.Dialogs;
using SelreLix.Core.Navigation;
using SolsaTor.Core.Common.Helpers;
using SelreLix.Core.Commands;
using Xamarin.Forms;

namespace SolsaTor.Module.User.ViewModels
{
    public class VCodePageViewModelBase : SolsaTor.Core.Common.ViewModels.ViewModelBase
    {
        private string mobilePhone;
        private string vCode;
        private bool isTracking;
        private int remainingSec;

        public string MobilePhone
        {
            get => mobilePhone;
            set => this.SetProperty(ref mobilePhone, value);
        }

        public string VCode
        {
            get => vCode;
            set => this.SetProperty(ref vCode, value);
        }

        /// <summary>
        /// True while the countdown runs, so bindings can hide or disable the request button. The
        /// command itself does not read it.
        /// </summary>
        public bool IsTracking
        {
            get => isTracking;
            set => this.SetProperty(ref isTracking, value);
        }

        public int RemainingSec
        {
            get => remainingSec;
            set => this.SetProperty(ref remainingSec, value);
        }

        public ICommand ClearMobilePhoneCommand { get; }
        /// <summary>
        /// The protected setter lets a derived class replace the request command with its own.
        /// </summary>
        public ICommand RequestVCodeCommand { get; protected set; }
        private Timer _timerTracking;
        public VCodePageViewModelBase(IAppNavigationService navigationService) : base(navigationService)
        {
            // One tick per second counts RemainingSec down to zero and then stops; Elapsed runs on
            // a thread-pool thread.
            _timerTracking = new Timer(1000);
            _timerTracking.Elapsed += (sender, e) =>
            {
                if (RemainingSec <= 0)
                {
                    _timerTracking.Stop();
                    IsTracking = false;
                }
                else RemainingSec--;
            };

            ClearMobilePhoneCommand = new Command(() =>
            {
                MobilePhone = "";
            });

            RequestVCodeCommand = new LockDelegateCommand(async () =>
            {
                if (!await CanRequestVCode()) return;
                // Debug mode sends no SMS and reports success, so the countdown still starts.
                var response = UserModule.Configuration.DebugMode
                    ? new WebAPIResponse<object>() { Code = Core.Web.ErrorCode.Success }
                    : await UserController.Instance.SendVCodeAsync(MobilePhone);
                // The snackbar text depends only on Message, while the countdown depends only on
                // Code, so each is decided from its own field.
                await Dialog.SnackbarAsync(string.IsNullOrEmpty(response.Message) ? "短信验证码已发送" : "短信验证码获取失败: " + response.Message);
                if (response.Code == Core.Web.ErrorCode.Success)
                    OnSendVCodeSucceed();
            });
        }

        /// <summary>
        /// Returns false after showing a snackbar when the number fails
        /// ValidationHelper.CheckMobilePhone. An override that awaits this base call first keeps
        /// that number check.
        /// </summary>
        public virtual async Task<bool> CanRequestVCode()
        {
            if (!ValidationHelper.CheckMobilePhone(MobilePhone))
            {
                await Dialog.SnackbarAsync("请输入正确的手机号码");
                return false;
            }

            return true;
        }

        protected virtual void OnSendVCodeSucceed()
        {
            StartTracking();
        }

        protected void StartTracking()
        {
            IsTracking = true;
            // The code cannot be requested again for 30 seconds; the countdown ends about one tick
            // after reaching zero.
            RemainingSec = 30;
            // Calling StartTracking again resets RemainingSec to 30, so the countdown starts over
            // from the full interval.
            _timerTracking.Start();
        }
    }
}
