// Stand-in for ModernHttpClient: the platform's native HTTP stack is .NET's own handler here; while the
// phone has no network (Android.Host.DeviceState.Online off) a request fails as the native one does.
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace ModernHttpClient
{
    public class NativeMessageHandler : HttpClientHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) =>
            Android.Host.DeviceState.Online ? base.SendAsync(request, cancellationToken)
                : Task.FromException<HttpResponseMessage>(new HttpRequestException("Unable to resolve host \"" + request.RequestUri?.Host + "\": no network"));
    }
}
