/*
 * Builds the app's resources in code: it sets Android and iOS platform options, then adds implicit
 * styles for page and control types and keyed styles for buttons, entries, labels and
 * pull-to-refresh, with values from Theme. Derived styles reuse a base through BasedOn, and small
 * helpers build the setters, the disabled-opacity triggers and the ClassId colour triggers.
 */
using PelteTix.Controls;
using PelteTix.Extensions;
using Syncfusion.SfPullToRefresh.XForms;
using Xamarin.Forms;
using Application = Xamarin.Forms.Application;
using Xamarin.Forms.Xaml;
using AndroidSpecific = Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using AndroidAppCompat = Xamarin.Forms.PlatformConfiguration.AndroidSpecific.AppCompat;
using iOSSpecific = Xamarin.Forms.PlatformConfiguration.iOSSpecific;

[assembly: XmlnsDefinition("http://xamarin.com/schemas/2014/forms", "PelteTix.Controls")]
[assembly: XmlnsDefinition("http://xamarin.com/schemas/2014/forms", "PelteTix.Extensions")]

namespace PelteTix
{ 
    public partial class App : Application
    {
        /// <summary>
        /// Base styles are held in locals and built before the styles whose BasedOn points at them.
        /// The unkeyed Label style based on regularLabelStyle becomes the default for any Label
        /// without an explicit style.
        /// </summary>
        private void InitializeComponent()
        {
            SetValue(AndroidSpecific.Application.WindowSoftInputModeAdjustProperty, AndroidSpecific.WindowSoftInputModeAdjust.Resize);
            SetValue(AndroidAppCompat.Application.SendDisappearingEventOnPauseProperty, false);
            SetValue(AndroidAppCompat.Application.SendAppearingEventOnResumeProperty, false);
            SetValue(AndroidAppCompat.Application.ShouldPreserveKeyboardOnResumeProperty, true);
            SetValue(iOSSpecific.Application.HandleControlUpdatesOnMainThreadProperty, true);

            Resources.Add(new Style(typeof(NavigationPage))
            {
                ApplyToDerivedTypes = true,
                Setters =
                {
                    CreateSetter(NavigationPage.BarBackgroundColorProperty, Theme.Primary),
                    CreateSetter(NavigationPage.BarTextColorProperty, Theme.PrimaryContrast)
                }
            });

            Resources.Add(new Style(typeof(ContentPage))
            {
                ApplyToDerivedTypes = true,
                Setters =
                {
                    CreateSetter(VisualElement.BackgroundColorProperty, Theme.PageBackgroundColor)
                }
            });

            Resources.Add(new Style(typeof(Slider))
            {
                Setters =
                {
                    CreateSetter(Slider.MinimumTrackColorProperty, Color.Gray),
                    CreateSetter(Slider.MaximumTrackColorProperty, Color.DarkGray)
                }
            });

            Resources.Add("PrimaryButtonStyle", CreateButtonStyle(
                Theme.PrimaryButtonDisabledOpacity,
                Theme.PrimaryButtonHeight,
                Theme.PrimaryButtonFontSize,
                Theme.PrimaryButtonFontFamily,
                Theme.PrimaryButtonCornerRadius,
                Theme.PrimaryButtonBorderWidth,
                Theme.PrimaryButtonBorderColor,
                Theme.PrimaryButtonBackgroundColor,
                Theme.PrimaryButtonTextColor));

            Resources.Add("SecondaryButtonStyle", CreateButtonStyle(
                Theme.SecondaryButtonDisabledOpacity,
                Theme.SecondaryButtonHeight,
                Theme.SecondaryButtonFontSize,
                Theme.SecondaryButtonFontFamily,
                Theme.SecondaryButtonCornerRadius,
                Theme.SecondaryButtonBorderWidth,
                Theme.SecondaryButtonBorderColor,
                Theme.SecondaryButtonBackgroundColor,
                Theme.SecondaryButtonTextColor));

            Resources.Add("TertiaryButtonStyle", CreateButtonStyle(
                Theme.TertiaryButtonDisabledOpacity,
                Theme.TertiaryButtonHeight,
                Theme.TertiaryButtonFontSize,
                Theme.TertiaryButtonFontFamily,
                Theme.TertiaryButtonCornerRadius,
                Theme.TertiaryButtonBorderWidth,
                Theme.TertiaryButtonBorderColor,
                Theme.TertiaryButtonBackgroundColor,
                Theme.TertiaryButtonTextColor));

            var linkButtonStyle = new Style(typeof(CustomButton))
            {
                Triggers = { CreateDisabledTrigger(Theme.LinkButtonDisabledOpacity) },
                Setters =
                {
                    CreateSetter(VisualElement.MinimumHeightRequestProperty, Theme.LinkButtonHeight),
                    CreateSetter(VisualElement.HeightRequestProperty, -1d),
                    CreateSetter(Button.FontSizeProperty, Theme.LinkButtonFontSize),
                    CreateSetter(Button.FontFamilyProperty, Theme.LinkButtonFontFamily),
                    CreateSetter(Button.CornerRadiusProperty, Theme.LinkButtonCornerRadius),
                    CreateSetter(Button.BorderWidthProperty, Theme.LinkButtonBorderWidth),
                    CreateSetter(Button.BorderColorProperty, Theme.LinkButtonBorderColor),
                    CreateSetter(VisualElement.BackgroundColorProperty, Theme.LinkButtonBackgroundColor),
                    CreateSetter(Button.TextColorProperty, Theme.LinkButtonTextColor),
                    CreateSetter(CustomButton.UppercaseProperty, false),
                    CreateSetter(Button.PaddingProperty, new Thickness(0)),
                    CreateSetter(View.HorizontalOptionsProperty, LayoutOptions.CenterAndExpand)
                }
            };
            Resources.Add("LinkButtonStyle", linkButtonStyle);

            Resources.Add("ImageLinkButtonStyle", new Style(typeof(CustomButton))
            {
                BasedOn = linkButtonStyle,
                Triggers = { CreateDisabledTrigger(0.5) },
                Setters =
                {
                    CreateSetter(Button.TextColorProperty, Theme.LinkButtonTextColor),
                    CreateSetter(CustomButton.ImageTintColorProperty, Theme.LinkButtonTextColor),
                    CreateSetter(Button.ContentLayoutProperty, new Button.ButtonContentLayout(Button.ButtonContentLayout.ImagePosition.Right, 16))
                }
            });

            Resources.Add("IconButtonStyle", new Style(typeof(CustomButton))
            {
                BasedOn = linkButtonStyle,
                Triggers = { CreateDisabledTrigger(0.5) },
                Setters =
                {
                    CreateSetter(VisualElement.HeightRequestProperty, 30d),
                    CreateSetter(VisualElement.WidthRequestProperty, 30d),
                    CreateSetter(Button.ContentLayoutProperty, new Button.ButtonContentLayout(Button.ButtonContentLayout.ImagePosition.Top, 0)),
                    CreateSetter(CustomButton.ImageTintColorProperty, Theme.LinkButtonTextColor)
                }
            });

            Resources.Add("TransparentButtonStyle", new Style(typeof(CustomButton))
            {
                Setters =
                {
                    CreateSetter(VisualElement.BackgroundColorProperty, Color.Transparent),
                    CreateSetter(Button.BorderWidthProperty, 0d),
                    CreateSetter(Button.CornerRadiusProperty, 0),
                    CreateSetter(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand),
                    CreateSetter(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand)
                }
            });

            Resources.Add("FloatingActionButtonStyle", new Style(typeof(CustomButton))
            {
                Triggers = { CreateDisabledTrigger(0.5) },
                Setters =
                {
                    CreateSetter(View.MarginProperty, Theme.MediumPadding),
                    CreateSetter(VisualElement.HeightRequestProperty, 44d),
                    CreateSetter(VisualElement.WidthRequestProperty, 44d),
                    CreateSetter(Button.CornerRadiusProperty, 22),
                    CreateSetter(VisualElement.BackgroundColorProperty, Theme.Accent),
                    CreateSetter(CustomButton.ImageTintColorProperty, Theme.AccentContrast),
                    CreateSetter(Button.ContentLayoutProperty, new Button.ButtonContentLayout(Button.ButtonContentLayout.ImagePosition.Right, 16))
                }
            });

            var segmentedControlButtonStyle = new Style(typeof(CustomButton))
            {
                Triggers =
                {
                    CreateClassIdTrigger("Active", Theme.SegmentedButtonTextColor, Theme.SegmentedButtonBackgroundColor, Theme.SegmentedButtonBackgroundColor),
                    CreateClassIdTrigger("Inactive", Theme.SegmentedButtonBackgroundColor, Theme.SegmentedButtonTextColor, Theme.SegmentedButtonTextColor),
                    CreateDisabledTrigger(0.5)
                },
                Setters =
                {
                    CreateSetter(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand),
                    CreateSetter(VisualElement.HeightRequestProperty, Theme.SegmentedButtonHeight),
                    CreateSetter(Button.CornerRadiusProperty, Theme.SegmentedButtonCornerRadius),
                    CreateSetter(Button.BorderWidthProperty, Theme.SegmentedButtonBorderWidth),
                    CreateSetter(Button.BorderColorProperty, Theme.SegmentedButtonTextColor),
                    CreateSetter(VisualElement.BackgroundColorProperty, Theme.SegmentedButtonBackgroundColor),
                    CreateSetter(Button.TextColorProperty, Theme.SegmentedButtonTextColor),
                    CreateSetter(CustomButton.ImageTintColorProperty, Theme.SegmentedButtonTextColor),
                    CreateSetter(Button.FontSizeProperty, Theme.SegmentedButtonFontSize),
                    CreateSetter(Button.FontFamilyProperty, Theme.SegmentedButtonFontFamily),
                    CreateSetter(CustomButton.UppercaseProperty, false)
                }
            };
            Resources.Add("SegmentedControlButtonStyle", segmentedControlButtonStyle);

            Resources.Add("SegmentedControlIconButtonStyle", new Style(typeof(CustomButton))
            {
                BasedOn = segmentedControlButtonStyle,
                Setters =
                {
                    CreateSetter(Button.CornerRadiusProperty, 18),
                    CreateSetter(VisualElement.HeightRequestProperty, 37d)
                }
            });

            Resources.Add("CategoryFilterButtonStyle", new Style(typeof(CustomButton))
            {
                Triggers =
                {
                    CreateClassIdTrigger("Active", Theme.CategoryFilterButtonTextColor, Theme.CategoryFilterButtonBackgroundColor, Theme.CategoryFilterButtonBackgroundColor),
                    CreateClassIdTrigger("Inactive", Theme.CategoryFilterButtonBackgroundColor, Theme.CategoryFilterButtonTextColor, Theme.CategoryFilterButtonTextColor),
                    CreateDisabledTrigger(0.5)
                },
                Setters =
                {
                    CreateSetter(VisualElement.HeightRequestProperty, Theme.CategoryFilterButtonHeight),
                    CreateSetter(Button.CornerRadiusProperty, Theme.CategoryFilterButtonCornerRadius),
                    CreateSetter(Button.BorderWidthProperty, Theme.CategoryFilterButtonBorderWidth),
                    CreateSetter(Button.BorderColorProperty, Theme.CategoryFilterButtonTextColor),
                    CreateSetter(VisualElement.BackgroundColorProperty, Theme.CategoryFilterButtonBackgroundColor),
                    CreateSetter(Button.TextColorProperty, Theme.CategoryFilterButtonTextColor),
                    CreateSetter(CustomButton.ImageTintColorProperty, Theme.CategoryFilterButtonTextColor),
                    CreateSetter(Button.FontSizeProperty, Theme.CategoryFilterButtonFontSize),
                    CreateSetter(Button.FontFamilyProperty, Theme.CategoryFilterButtonFontFamily),
                    CreateSetter(Button.PaddingProperty, Theme.MediumHorizontalPadding),
                    CreateSetter(CustomButton.UppercaseProperty, false)
                }
            });

            Resources.Add(new Style(typeof(BorderlessEntry))
            {
                ApplyToDerivedTypes = true,
                CanCascade = true,
                Setters =
                {
                    CreateSetter(Entry.TextColorProperty, Theme.PrimaryText),
                    CreateSetter(Entry.PlaceholderColorProperty, Theme.SecondaryText),
                    CreateSetter(VisualElement.BackgroundColorProperty, Color.Transparent),
                    CreateSetter(Entry.FontSizeProperty, Theme.NormalFont),
                    CreateSetter(Entry.FontFamilyProperty, Theme.BaseFontFamily)
                }
            });

            Resources.Add(new Style(typeof(MaterialEntryContentView))
            {
                ApplyToDerivedTypes = true,
                Setters =
                {
                    CreateSetter(MaterialEntryContentView.EntryMarginProperty, 5d),
                    CreateSetter(MaterialEntryContentView.FontFamilyProperty, Theme.BaseFontFamily)
                }
            });

            var titleLabelStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    CreateSetter(Label.FontSizeProperty, Theme.VeryLargeFont),
                    CreateSetter(Label.FontFamilyProperty, Theme.LightFontFamily),
                    CreateSetter(Label.TextColorProperty, Theme.Accent),
                    CreateSetter(Label.HorizontalTextAlignmentProperty, TextAlignment.Center),
                    CreateSetter(Label.LineBreakModeProperty, LineBreakMode.WordWrap)
                }
            };
            Resources.Add("TitleLabelStyle", titleLabelStyle);

            Resources.Add("TitleLabelWithTopMarginStyle", new Style(typeof(Label))
            {
                BasedOn = titleLabelStyle,
                Setters =
                {
                    CreateSetter(View.MarginProperty,
                        Device.RuntimePlatform == Device.Android ? Theme.MediumTopPadding
                        : Device.RuntimePlatform == Device.iOS ? Theme.StandardTopPadding
                        : default(Thickness))
                }
            });

            Resources.Add("SubTitleLabelStyle", new Style(typeof(Label))
            {
                Setters =
                {
                    CreateSetter(Label.FontSizeProperty, Theme.LargeFont),
                    CreateSetter(Label.FontFamilyProperty, Theme.LightFontFamily),
                    CreateSetter(Label.TextColorProperty, Theme.Primary),
                    CreateSetter(Label.HorizontalTextAlignmentProperty, TextAlignment.Center),
                    CreateSetter(Label.LineBreakModeProperty, LineBreakMode.WordWrap)
                }
            });

            var regularLabelStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    CreateSetter(Label.FontSizeProperty, Theme.NormalFont),
                    CreateSetter(Label.FontFamilyProperty, Theme.BaseFontFamily),
                    CreateSetter(Label.TextColorProperty, Theme.PrimaryText),
                    CreateSetter(Label.LineBreakModeProperty, LineBreakMode.TailTruncation)
                }
            };
            Resources.Add("RegularLabelStyle", regularLabelStyle);

            Resources.Add(new Style(typeof(Label)) { BasedOn = regularLabelStyle });

            var paragraphStyle = new Style(typeof(Label))
            {
                BasedOn = regularLabelStyle,
                Setters =
                {
                    CreateSetter(Label.LineBreakModeProperty, LineBreakMode.WordWrap),
                    CreateSetter(Label.FontFamilyProperty, Theme.LightFontFamily)
                }
            };
            Resources.Add("ParagraphStyle", paragraphStyle);

            Resources.Add("ParagraphCenteredStyle", new Style(typeof(Label))
            {
                BasedOn = paragraphStyle,
                Setters = { CreateSetter(Label.HorizontalTextAlignmentProperty, TextAlignment.Center) }
            });

            Resources.Add("MiniLabelStyle", new Style(typeof(Label))
            {
                BasedOn = regularLabelStyle,
                Setters = { CreateSetter(Label.FontSizeProperty, Theme.MiniFont) }
            });

            Resources.Add("SmallLabelStyle", new Style(typeof(Label))
            {
                BasedOn = regularLabelStyle,
                Setters = { CreateSetter(Label.FontSizeProperty, Theme.SmallFont) }
            });

            Resources.Add("MediumLabelStyle", new Style(typeof(Label))
            {
                BasedOn = regularLabelStyle,
                Setters =
                {
                    CreateSetter(Label.FontSizeProperty, Theme.MediumFont),
                    CreateSetter(Label.FontFamilyProperty, Theme.LightFontFamily)
                }
            });

            var largeLabelStyle = new Style(typeof(Label))
            {
                BasedOn = regularLabelStyle,
                Setters =
                {
                    CreateSetter(Label.FontSizeProperty, Theme.LargeFont),
                    CreateSetter(Label.FontFamilyProperty, Theme.LightFontFamily)
                }
            };
            Resources.Add("LargeLabelStyle", largeLabelStyle);

            Resources.Add("VeryLargeLabelStyle", new Style(typeof(Label))
            {
                BasedOn = largeLabelStyle,
                Setters = { CreateSetter(Label.FontSizeProperty, Theme.VeryLargeFont) }
            });

            var lightLabelStyle = new Style(typeof(Label))
            {
                BasedOn = regularLabelStyle,
                Setters = { CreateSetter(Label.TextColorProperty, Theme.SecondaryText) }
            };
            Resources.Add("LightLabelStyle", lightLabelStyle);

            Resources.Add("SmallLightLabelStyle", new Style(typeof(Label))
            {
                BasedOn = lightLabelStyle,
                Setters = { CreateSetter(Label.FontSizeProperty, Theme.SmallFont) }
            });

            Resources.Add("PrimaryLabelStyle", new Style(typeof(Label))
            {
                BasedOn = regularLabelStyle,
                Setters = { CreateSetter(Label.TextColorProperty, Theme.Primary) }
            });

            Resources.Add("AccentLabelStyle", new Style(typeof(Label))
            {
                BasedOn = regularLabelStyle,
                Setters = { CreateSetter(Label.TextColorProperty, Theme.Accent) }
            });

            Resources.Add("PullToRefreshStyle", new Style(typeof(SfPullToRefresh))
            {
                Setters =
                {
                    CreateSetter(SfPullToRefresh.ProgressBackgroundColorProperty, Color.Transparent),
                    CreateSetter(SfPullToRefresh.ProgressStrokeColorProperty, Theme.Accent),
                    CreateSetter(SfPullToRefresh.TransitionModeProperty, AnimationsExtensions.TransitionMode),
                    CreateSetter(SfPullToRefresh.PullingThresholdProperty, 100d),
                    CreateSetter(SfPullToRefresh.RefreshContentThresholdProperty, 64d),
                    CreateSetter(SfPullToRefresh.RefreshContentHeightProperty, 64d),
                    CreateSetter(SfPullToRefresh.RefreshContentWidthProperty, 64d)
                }
            });

            Resources.Add("WidgetTitleLabel", new Style(typeof(Label))
            {
                Setters =
                {
                    CreateSetter(View.HorizontalOptionsProperty, LayoutOptions.Center),
                    CreateSetter(Label.FontSizeProperty, Theme.SmallFont),
                    CreateSetter(Label.FontFamilyProperty, Theme.BaseFontFamily),
                    CreateSetter(Label.TextColorProperty, Theme.PrimaryText),
                    CreateSetter(Label.LineBreakModeProperty, LineBreakMode.NoWrap)
                }
            });

            Resources.Add("WidgetErrorLabel", new Style(typeof(Label))
            {
                Setters =
                {
                    CreateSetter(View.HorizontalOptionsProperty, LayoutOptions.Center),
                    CreateSetter(View.VerticalOptionsProperty, LayoutOptions.Center),
                    CreateSetter(Label.FontSizeProperty, Theme.MiniFont),
                    CreateSetter(Label.FontFamilyProperty, Theme.BaseFontFamily),
                    CreateSetter(Label.TextColorProperty, Theme.Error),
                    CreateSetter(Label.LineBreakModeProperty, LineBreakMode.WordWrap)
                }
            });

            Resources.Add("MapControlButtonStyle", new Style(typeof(CustomButton))
            {
                Triggers = { CreateDisabledTrigger(0.5) },
                Setters =
                {
                    CreateSetter(View.MarginProperty, Theme.MediumPadding),
                    CreateSetter(VisualElement.HeightRequestProperty, 40d),
                    CreateSetter(VisualElement.WidthRequestProperty, 40d),
                    CreateSetter(Button.CornerRadiusProperty, 20),
                    CreateSetter(VisualElement.BackgroundColorProperty, Theme.Accent),
                    CreateSetter(CustomButton.ImageTintColorProperty, Theme.AccentContrast),
                    CreateSetter(Button.TextColorProperty, Theme.AccentContrast),
                    CreateSetter(Button.ContentLayoutProperty, new Button.ButtonContentLayout(Button.ButtonContentLayout.ImagePosition.Right, 16))
                }
            });
        }

        static Setter CreateSetter(BindableProperty property, object value)
        {
            return new Setter { Property = property, Value = value };
        }

        /// <summary>
        /// While IsEnabled is false the button is drawn at the given opacity. When the trigger's
        /// condition stops matching, the trigger's setters are undone.
        /// </summary>
        static Trigger CreateDisabledTrigger(double opacity)
        {
            return new Trigger(typeof(CustomButton))
            {
                Property = VisualElement.IsEnabledProperty,
                Value = false,
                Setters = { CreateSetter(VisualElement.OpacityProperty, opacity) }
            };
        }

        /// <summary>
        /// Fires when ClassId equals classId. Callers swap colours: "Active" passes the text colour
        /// as background and the background colour as text, so changing ClassId between "Active"
        /// and "Inactive" inverts the button.
        /// </summary>
        static Trigger CreateClassIdTrigger(string classId, Color backgroundColor, Color textColor, Color imageTintColor)
        {
            return new Trigger(typeof(CustomButton))
            {
                Property = Element.ClassIdProperty,
                Value = classId,
                Setters =
                {
                    CreateSetter(VisualElement.BackgroundColorProperty, backgroundColor),
                    CreateSetter(Button.TextColorProperty, textColor),
                    CreateSetter(CustomButton.ImageTintColorProperty, imageTintColor)
                }
            };
        }

        /// <summary>
        /// Every style from here stretches horizontally, keeps text case as written, and dims by
        /// disabledOpacity when disabled.
        /// </summary>
        static Style CreateButtonStyle(double disabledOpacity, double height, double fontSize, string fontFamily,
            int cornerRadius, double borderWidth, Color borderColor, Color backgroundColor, Color textColor)
        {
            return new Style(typeof(CustomButton))
            {
                Triggers = { CreateDisabledTrigger(disabledOpacity) },
                Setters =
                {
                    CreateSetter(VisualElement.HeightRequestProperty, height),
                    CreateSetter(Button.FontSizeProperty, fontSize),
                    CreateSetter(Button.FontFamilyProperty, fontFamily),
                    CreateSetter(Button.CornerRadiusProperty, cornerRadius),
                    CreateSetter(Button.BorderWidthProperty, borderWidth),
                    CreateSetter(Button.BorderColorProperty, borderColor),
                    CreateSetter(VisualElement.BackgroundColorProperty, backgroundColor),
                    CreateSetter(Button.TextColorProperty, textColor),
                    CreateSetter(CustomButton.UppercaseProperty, false),
                    CreateSetter(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand)
                }
            };
        }
    }
}
