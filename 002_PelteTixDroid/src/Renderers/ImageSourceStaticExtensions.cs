/*
 * Converts between Xamarin.Forms image sources and Android bitmaps. GetImage picks a platform
 * loader with GetHandler and awaits it to produce a Bitmap. GetSource goes the other way, encoding
 * a Bitmap as PNG bytes and wrapping them in a stream-based ImageSource.
 */
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using System.IO;


namespace PelteTix.Droid.Renderers
{
    // bug report: https://bugzilla.xamarin.com/show_bug.cgi?id=59978
    // https://forums.xamarin.com/discussion/comment/281562
    public static class ImageSourceStaticExtensions
    {
        /// <summary>
        /// Only uri, file and stream sources get a handler; any other ImageSource type yields null.
        /// </summary>
        public static IImageSourceHandler GetHandler(this ImageSource source)
        {
            IImageSourceHandler returnValue = null;
            if (source is UriImageSource)
            {
                returnValue = new Xamarin.Forms.Platform.Android.ImageLoaderSourceHandler();
            }
            else if (source is FileImageSource)
            {
                returnValue = new Xamarin.Forms.Platform.Android.FileImageSourceHandler();
            }
            else if (source is StreamImageSource)
            {
                returnValue = new Xamarin.Forms.Platform.Android.StreamImagesourceHandler();
            }
            return returnValue;
        }


        public static async Task<Bitmap> GetImage(this ImageSource source, Context currentContext)
        {
            // For a source type GetHandler does not know, handler is null and this call throws a
            // NullReferenceException.
            IImageSourceHandler handler = source.GetHandler();
            return await handler.LoadImageAsync(source, currentContext);
        }

        public static ImageSource GetSource(this Bitmap bitmap)
        {
            // The stream is never disposed here; the FromStream delegate hands out a fresh
            // stream over a copy of its bytes each time it is called.
            MemoryStream ms = new MemoryStream();
            // PNG is lossless, so the pixels survive exactly. The bytes are captured once and
            // reused by every stream the returned source opens.
            bitmap.Compress(Bitmap.CompressFormat.Png, 100, ms);
            ms.Seek(0, System.IO.SeekOrigin.Begin);
            byte[] bytes = ms.ToArray();
            return ImageSource.FromStream(() => new MemoryStream(bytes));
        }
    }
}
