/*
 * Shows a promotion's details on a modal-style page. At construction it turns the promotional code
 * into a QR image, a Code 128 barcode, plain text, or nothing, and then passes the ids and details
 * to the view model. While the page is visible, scroll events drive a parallax header. The scroll
 * handler is attached in WillAppear and removed in HasDisappear, so it only runs between those two
 * calls.
 */
using System;
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing;
using ZXing.Common;
using ZXing.Net.Mobile.Forms;

namespace PelteTix.Views.Marketing
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PromotionDetailsPage : FakeModalPage
    {
        public PromotionDetailsPage(long participantId, long notificationId, PromotionDetails promotionDetails, bool isNew, long requestedPlaceId = 0)
        {
            InitializeComponent();

            CreatePromotionalCode(promotionDetails);

            ViewModel.Init(participantId, notificationId, promotionDetails, isNew, requestedPlaceId);
        }

        public override void WillAppear()
        {
            base.WillAppear();

            // Paired with the removal in HasDisappear, so showing the page again does not stack
            // duplicate handlers.
            ParallaxScroll.Scrolled += OnParallaxScrollScrolled;
        }

        public override void HasDisappear()
        {
            base.HasDisappear();

            ParallaxScroll.Scrolled -= OnParallaxScrollScrolled;
        }

        private void OnParallaxScrollScrolled(object sender, ScrolledEventArgs e)
        {
            var scrollY = ParallaxScroll.ScrollY;
            // Zero or more means normal scrolling; a negative value means the content is pulled
            // past its top.
            if (scrollY >= 0)
            {
                HeaderPanelCarousel.Scale = 1f;
                // The header moves at half the scroll speed, e.g. scrollY 100 gives TranslationY
                // 50.
                HeaderPanel.TranslationY = scrollY / 2;
            }
            else
            {
                // Pulling past the top enlarges the carousel, e.g. scrollY -50 with height 200
                // gives scale 1.25.
                HeaderPanelCarousel.Scale = 1 - (scrollY / HeaderPanel.Height);
                HeaderPanel.TranslationY = scrollY;
            }
        }

        private void CreatePromotionalCode(PromotionDetails details)
        {
            // With no code, the whole container is hidden and no barcode is built.
            if (string.IsNullOrWhiteSpace(details.PromotionalCode))
            {
                PromotionalCodeContainer.IsVisible = false;
                return;
            }

            switch (details.CodeType)
            {
                case PromotionCodeType.QR:
                    // Bitmap sizes are the layout size times pixel density, e.g. density 2 gives a
                    // 300 by 300 QR bitmap.
                    PromotionalCodeContainer.HeightRequest = 150f;
                    PromotionalCodeContainer.Content = new ZXingBarcodeImageView
                    {
                        BarcodeOptions = new EncodingOptions
                        {
                            Width = (int)Math.Floor(150f * DeviceDisplayInfo.PixelDensity),
                            Height = (int)Math.Floor(150f * DeviceDisplayInfo.PixelDensity),
                            Margin = 0
                        },
                        BarcodeFormat = BarcodeFormat.QR_CODE,
                        BarcodeValue = details.PromotionalCode
                    };
                    break;

                case PromotionCodeType.BarCode:
                    PromotionalCodeContainer.HeightRequest = 100f;
                    PromotionalCodeContainer.Content = new ZXingBarcodeImageView
                    {
                        BarcodeOptions = new EncodingOptions
                        {
                            Width = (int)Math.Floor(200f * DeviceDisplayInfo.PixelDensity),
                            Height = (int)Math.Floor(100f * DeviceDisplayInfo.PixelDensity),
                            Margin = 0
                        },
                        BarcodeFormat = BarcodeFormat.CODE_128,
                        BarcodeValue = details.PromotionalCode
                    };
                    BarcodeExtraLabel.IsVisible = true;
                    break;

                case PromotionCodeType.Text:
                    // The container is made visible but its content is not replaced, so the XAML
                    // content stays.
                    PromotionalCodeContainer.IsVisible = true;
                    break;

                // Unrecognised code types hide the container, like a missing code.
                default:
                    PromotionalCodeContainer.IsVisible = false;
                    break;
            }
        }
    }
}
