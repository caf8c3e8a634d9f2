// Stand-in for the modernhttpclient package's NativeMessageHandler (the package is not served here).
// The framework's HttpClientHandler does the work.
using System.Net.Http;

namespace ModernHttpClient
{
    public class NativeMessageHandler : HttpClientHandler
    {
    }
}
