using System.Configuration;

namespace IxmeRa.Stdlib
{
    /// <summary>
    /// The settings provider of an application's settings class (its Properties.Settings): the
    /// user-scoped settings are kept for each user in the user's configuration file and the
    /// application-scoped ones are read from the application's, as the framework's local file
    /// provider keeps them; a setting not stored yet reads its default.
    /// </summary>
    public class UserAppSettingsProvider : LocalFileSettingsProvider
    {
    }
}
