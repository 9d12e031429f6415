/*
 * Shows a small badge whose visibility, tint and text follow two boolean bindable properties. The
 * constructor draws it once, and each later change to either property redraws it through the
 * property-changed override.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Marketing
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PromotionBubbleView : Grid
    {
        public static readonly BindableProperty IsNewProperty = BindableProperty.Create(nameof(IsNew), typeof(bool), typeof(PromotionBubbleView));

        public bool IsNew
        {
            get { return (bool)GetValue(IsNewProperty); }
            set { SetValue(IsNewProperty, value); }
        }

        public static readonly BindableProperty LastDaysProperty = BindableProperty.Create(nameof(LastDays), typeof(bool), typeof(PromotionBubbleView));

        public bool LastDays
        {
            get { return (bool)GetValue(LastDaysProperty); }
            set { SetValue(LastDaysProperty, value); }
        }

        public PromotionBubbleView()
        {
            InitializeComponent();
            // Both properties default to false and no change notification fires during
            // construction. Without this call the view would keep the Grid default of being
            // visible until a property is first set.
            UpdateBubble();
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            switch (propertyName)
            {
                case nameof(IsNew):
                case nameof(LastDays):
                    UpdateBubble();
                    break;
            }
        }

        private void UpdateBubble()
        {
            IsVisible = IsNew || LastDays;

            // IsNew takes priority. With both flags true, the badge gets the error colours and the
            // new label. With both false, the last-days styling is applied but stays hidden.
            BubbleImage.TintColor = IsNew ? Theme.Error : Theme.Warning;
            BubbleLabel.TextColor = IsNew ? Theme.ErrorContrast : Theme.WarningContrast;
            BubbleLabel.Text = IsNew ? I18N.Resources.AppTexts.MarketingPromotions_New_Label : I18N.Resources.AppTexts.MarketingPromotions_Last_Days_Label;
        }
    }
}
