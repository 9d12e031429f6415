// Stand-in for ModernHttpClient: the platform's native HTTP stack is .NET's own handler here.
using System.Net.Http;

namespace ModernHttpClient
{
    public class NativeMessageHandler : HttpClientHandler
    {
    }
}
