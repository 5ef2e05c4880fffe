using System.Configuration;
using System.Globalization;

namespace NORVITRA.Application.Helpers
{
  /// <summary>
  /// The culture the wizard runs in, from the "Culture" application setting (e.g. "de-DE"). Null when the
  /// setting is empty or names no known culture, so the system's culture stays.
  /// </summary>
  public static class CultureInfoConfiguration
  {
    public static CultureInfo GetCultureInfo()
    {
      string name = ConfigurationManager.AppSettings["Culture"];
      if (string.IsNullOrWhiteSpace(name))
      {
        return null;
      }

      try
      {
        return CultureInfo.GetCultureInfo(name.Trim());
      }
      catch (CultureNotFoundException)
      {
        return null;
      }
    }
  }
}
