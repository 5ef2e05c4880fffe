using System.Net.Http;
using System.Threading.Tasks;

namespace Garvanex.Infrastructure.Web
{
    /// <summary>Reads small documents from the web (the product's latest-version file).</summary>
    public static class Helpers
    {
        public static async Task<string> ReadContent(string url)
        {
            using (var client = new HttpClient())
            {
                return (await client.GetStringAsync(url).ConfigureAwait(false)).Trim();
            }
        }
    }
}
