using System.Collections.Generic;
using System.Configuration;
using System.Text.RegularExpressions;

namespace NORVITRA.Application.Helpers
{
  /// <summary>
  /// Product facts shown in the wizard's texts. Replace expands tokens such as $(ProductName) and
  /// $(ProductWebsiteLocation); each value may be overridden by the application setting of the same name.
  /// Unknown tokens are left as they are.
  /// </summary>
  public static class ProductInformation
  {
    private static readonly Dictionary<string, string> Defaults = new Dictionary<string, string>
                                                                    {
                                                                      { "ProductName", "CYNOTEC" },
                                                                      { "ProductWebsiteLocation", "http://localhost/" }
                                                                    };

    public static string ProductName
    {
      get { return GetValue("ProductName"); }
    }

    public static string Replace(string text)
    {
      if (string.IsNullOrEmpty(text))
      {
        return text;
      }

      return Regex.Replace(text, @"\$\((\w+)\)", match => GetValue(match.Groups[1].Value) ?? match.Value);
    }

    private static string GetValue(string name)
    {
      string value = ConfigurationManager.AppSettings[name];
      if (!string.IsNullOrEmpty(value))
      {
        return value;
      }

      string fallback;
      return Defaults.TryGetValue(name, out fallback) ? fallback : null;
    }
  }
}
