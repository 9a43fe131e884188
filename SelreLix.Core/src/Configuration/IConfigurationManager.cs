namespace SelreLix.Core.Configuration
{
    /// <summary>
    /// Named settings that survive an app restart.
    /// </summary>
    public interface IConfigurationManager
    {
        /// <summary>
        /// The stored value, or <paramref name="defaultValue"/> when the key was never set.
        /// </summary>
        T Get<T>(string key, T defaultValue);

        void Set<T>(string key, T value);
    }
}
