using System;
using System.Net;

namespace Garvanex.Infrastructure.Web
{
    public static class WebHelper
    {
        /// <summary>
        /// Sends the request made by <paramref name="createRequest"/> and returns its response. An
        /// HTTP error that still carries a response body returns that response (the body holds
        /// the server's reply); any other failure is thrown.
        /// </summary>
        public static WebResponse GetResponse(Func<WebRequest> createRequest)
        {
            var request = createRequest();
            try
            {
                return request.GetResponse();
            }
            catch (WebException ex)
            {
                if (ex.Status == WebExceptionStatus.ProtocolError && ex.Response != null)
                    return ex.Response;
                throw;
            }
        }
    }
}
