// Stand-in for FFImageLoading.Forms: CachedImage is a Forms Image whose sources pass through the
// ImageService memory cache; ImageService stands in for FFImageLoading's image service.
using System;
using System.Collections.Generic;
using FFImageLoading.Cache;
using Xamarin.Forms;

namespace FFImageLoading.Cache
{
    public enum CacheType { Memory, Disk, All, None }
}

namespace FFImageLoading
{
    public class ImageService
    {
        public static ImageService Instance { get; } = new ImageService();

        readonly Dictionary<string, (ImageSource Source, DateTime Expires)> _memoryCache = new Dictionary<string, (ImageSource, DateTime)>();

        /// <summary>The cached source for the key, or the given one, kept until the duration ends.</summary>
        internal ImageSource GetOrAdd(string key, ImageSource source, TimeSpan duration)
        {
            lock (_memoryCache)
            {
                if (_memoryCache.TryGetValue(key, out var entry) && entry.Expires > DateTime.UtcNow)
                    return entry.Source;
                _memoryCache[key] = (source, DateTime.UtcNow + duration);
                return source;
            }
        }

        /// <summary>How many images the memory cache holds.</summary>
        public int MemoryCacheCount { get { lock (_memoryCache) return _memoryCache.Count; } }

        public void InvalidateMemoryCache()
        {
            lock (_memoryCache) _memoryCache.Clear();
        }
    }
}

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        /// <summary>
        /// Nothing here reads the downsampling flags or TransformPlaceholders, while FFImageLoading
        /// uses the flags to decode images at view size.
        /// </summary>
        public static readonly BindableProperty DownsampleToViewSizeProperty = BindableProperty.Create(nameof(DownsampleToViewSize), typeof(bool), typeof(CachedImage), false);
        public static readonly BindableProperty DownsampleUseDipUnitsProperty = BindableProperty.Create(nameof(DownsampleUseDipUnits), typeof(bool), typeof(CachedImage), false);
        public static readonly BindableProperty TransformPlaceholdersProperty = BindableProperty.Create(nameof(TransformPlaceholders), typeof(bool), typeof(CachedImage), true);
        /// <summary>
        /// Never shown in this stub, unlike FFImageLoading, which shows it while the image loads.
        /// </summary>
        public static readonly BindableProperty LoadingPlaceholderProperty = BindableProperty.Create(nameof(LoadingPlaceholder), typeof(ImageSource), typeof(CachedImage));
        public static readonly BindableProperty ErrorPlaceholderProperty = BindableProperty.Create(nameof(ErrorPlaceholder), typeof(ImageSource), typeof(CachedImage));
        public static readonly BindableProperty CacheTypeProperty = BindableProperty.Create(nameof(CacheType), typeof(CacheType), typeof(CachedImage), FFImageLoading.Cache.CacheType.All);
        public static readonly BindableProperty CacheDurationProperty = BindableProperty.Create(nameof(CacheDuration), typeof(TimeSpan?), typeof(CachedImage));

        public bool DownsampleToViewSize { get => (bool)GetValue(DownsampleToViewSizeProperty); set => SetValue(DownsampleToViewSizeProperty, value); }
        public bool DownsampleUseDipUnits { get => (bool)GetValue(DownsampleUseDipUnitsProperty); set => SetValue(DownsampleUseDipUnitsProperty, value); }
        public bool TransformPlaceholders { get => (bool)GetValue(TransformPlaceholdersProperty); set => SetValue(TransformPlaceholdersProperty, value); }
        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource LoadingPlaceholder { get => (ImageSource)GetValue(LoadingPlaceholderProperty); set => SetValue(LoadingPlaceholderProperty, value); }
        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource ErrorPlaceholder { get => (ImageSource)GetValue(ErrorPlaceholderProperty); set => SetValue(ErrorPlaceholderProperty, value); }
        public CacheType CacheType { get => (CacheType)GetValue(CacheTypeProperty); set => SetValue(CacheTypeProperty, value); }
        public TimeSpan? CacheDuration { get => (TimeSpan?)GetValue(CacheDurationProperty); set => SetValue(CacheDurationProperty, value); }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName != SourceProperty.PropertyName) return;
            // A source that fails to give a name shows the error placeholder; a named one comes
            // from the memory cache unless the cache type leaves memory out.
            var key = (Source as UriImageSource)?.Uri?.ToString() ?? (Source as FileImageSource)?.File;
            if (string.IsNullOrEmpty(key))
            {
                // Only a null source gets the error placeholder here, while FFImageLoading also
                // shows it when loading fails.
                if (Source == null && ErrorPlaceholder != null) Source = ErrorPlaceholder;
                return;
            }
            if (CacheType == FFImageLoading.Cache.CacheType.Disk || CacheType == FFImageLoading.Cache.CacheType.None) return;
            // CacheDuration here bounds the memory entry, 30 days by default, while FFImageLoading
            // applies it to the disk cache.
            var cached = ImageService.Instance.GetOrAdd(key, Source, CacheDuration ?? TimeSpan.FromDays(30));
            if (cached != Source) Source = cached;
        }
    }
}
