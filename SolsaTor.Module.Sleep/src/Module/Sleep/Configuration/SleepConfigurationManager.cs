using Prism;
using Prism.Ioc;
using SelreLix.Core.Configuration;
using SelreLix.Core.Mvvm;

namespace SolsaTor.Module.Sleep.Configuration
{
    /// <summary>
    /// The sleep settings, kept in the app's configuration under their property names, so they
    /// survive a restart and the sleep page can read ShowSleepMask by that name.
    /// </summary>
    public class SleepConfigurationManager : NotifyPropertyChanged
    {
        private static SleepConfigurationManager _instance;

        /// <summary>
        /// Created on first use over the configuration manager of the application's container.
        /// </summary>
        public static SleepConfigurationManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SleepConfigurationManager(PrismApplicationBase.Current.Container.Resolve<IConfigurationManager>());
                }
                return _instance;
            }
        }

        private readonly IConfigurationManager _configurationManager;

        private SleepConfigurationManager(IConfigurationManager configurationManager)
        {
            _configurationManager = configurationManager;
        }

        /// <summary>
        /// Wake-up time in minutes after midnight (420 is 07:00); -1 while not set.
        /// </summary>
        public int AwakeTime
        {
            get => _configurationManager.Get(nameof(AwakeTime), -1);
            set => Set(nameof(AwakeTime), AwakeTime, value);
        }

        /// <summary>
        /// Sleep aid: audio plays during the session.
        /// </summary>
        public bool IsAudioEnabled
        {
            get => _configurationManager.Get(nameof(IsAudioEnabled), true);
            set => Set(nameof(IsAudioEnabled), IsAudioEnabled, value);
        }

        /// <summary>
        /// The alarm sounds at the wake-up time.
        /// </summary>
        public bool IsAlarmEnabled
        {
            get => _configurationManager.Get(nameof(IsAlarmEnabled), true);
            set => Set(nameof(IsAlarmEnabled), IsAlarmEnabled, value);
        }

        /// <summary>
        /// The wake-up refresh runs after the session ends.
        /// </summary>
        public bool IsRefreshEnabled
        {
            get => _configurationManager.Get(nameof(IsRefreshEnabled), true);
            set => Set(nameof(IsRefreshEnabled), IsRefreshEnabled, value);
        }

        /// <summary>
        /// The sleep page's guide is still to be shown.
        /// </summary>
        public bool ShowSleepMask
        {
            get => _configurationManager.Get(nameof(ShowSleepMask), true);
            set => Set(nameof(ShowSleepMask), ShowSleepMask, value);
        }

        private void Set<T>(string key, T oldValue, T value)
        {
            if (Equals(oldValue, value)) return;
            _configurationManager.Set(key, value);
            OnPropertyChanged(key);
        }
    }
}
