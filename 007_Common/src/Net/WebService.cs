/*
 * Routes a SOAP client through the system's default web proxy, using the given user name and
 * password for that proxy.
 */
using System.Net;
using System.Web.Services.Protocols;

namespace Common.Net
{
    public class WebService
    {
        public static void SetWebServiceProxy(SoapHttpClientProtocol webService, string userName, string password)
        {
            webService.Proxy = WebProxy.GetDefaultProxy();
            webService.Proxy.Credentials = new NetworkCredential(userName, password);
        }
    }
}
