using System;
using System.Reflection;

namespace CSM.Shared.Helpers
{
    /// <summary>
    /// Expands product tokens in display texts: $(ProductName), $(CompanyName) and
    /// $(ProductVersion) are read from the running program's assembly attributes. Text without
    /// tokens is returned unchanged, and an unknown token is left as written.
    /// </summary>
    public static class ProductInformation
    {
        public static string Replace(string text)
        {
            if (string.IsNullOrEmpty(text) || text.IndexOf("$(", StringComparison.Ordinal) < 0)
                return text;

            Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();

            var product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
            var company = (AssemblyCompanyAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCompanyAttribute));

            return text
                .Replace("$(ProductName)", product != null ? product.Product : assembly.GetName().Name)
                .Replace("$(CompanyName)", company != null ? company.Company : string.Empty)
                .Replace("$(ProductVersion)", assembly.GetName().Version.ToString());
        }
    }
}
