namespace PelteTix.Controls {
	
	
	[global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class FakeLinkCell : global::Xamarin.Forms.Grid {
		
		public static readonly global::Xamarin.Forms.BindableProperty CommandProperty = global::Xamarin.Forms.BindableProperty.Create("Command", typeof(global::System.Windows.Input.ICommand), typeof(PelteTix.Controls.FakeLinkCell), default(global::System.Windows.Input.ICommand), global::Xamarin.Forms.BindingMode.OneWay, default(Xamarin.Forms.BindableProperty.ValidateValueDelegate), default(Xamarin.Forms.BindableProperty.BindingPropertyChangedDelegate), default(Xamarin.Forms.BindableProperty.BindingPropertyChangingDelegate), default(Xamarin.Forms.BindableProperty.CoerceValueDelegate), default(Xamarin.Forms.BindableProperty.CreateDefaultValueDelegate));
		
		public static readonly global::Xamarin.Forms.BindableProperty CommandParameterProperty = global::Xamarin.Forms.BindableProperty.Create("CommandParameter", typeof(object), typeof(PelteTix.Controls.FakeLinkCell), default(object), global::Xamarin.Forms.BindingMode.OneWay, default(Xamarin.Forms.BindableProperty.ValidateValueDelegate), default(Xamarin.Forms.BindableProperty.BindingPropertyChangedDelegate), default(Xamarin.Forms.BindableProperty.BindingPropertyChangingDelegate), default(Xamarin.Forms.BindableProperty.CoerceValueDelegate), default(Xamarin.Forms.BindableProperty.CreateDefaultValueDelegate));
		
		public static readonly global::Xamarin.Forms.BindableProperty TextProperty = global::Xamarin.Forms.BindableProperty.Create("Text", typeof(string), typeof(PelteTix.Controls.FakeLinkCell), default(string), global::Xamarin.Forms.BindingMode.OneWay, default(Xamarin.Forms.BindableProperty.ValidateValueDelegate), default(Xamarin.Forms.BindableProperty.BindingPropertyChangedDelegate), default(Xamarin.Forms.BindableProperty.BindingPropertyChangingDelegate), default(Xamarin.Forms.BindableProperty.CoerceValueDelegate), default(Xamarin.Forms.BindableProperty.CreateDefaultValueDelegate));
		
		public static readonly global::Xamarin.Forms.BindableProperty TopDividerProperty = global::Xamarin.Forms.BindableProperty.Create("TopDivider", typeof(bool), typeof(PelteTix.Controls.FakeLinkCell), false, global::Xamarin.Forms.BindingMode.OneWay, default(Xamarin.Forms.BindableProperty.ValidateValueDelegate), default(Xamarin.Forms.BindableProperty.BindingPropertyChangedDelegate), default(Xamarin.Forms.BindableProperty.BindingPropertyChangingDelegate), default(Xamarin.Forms.BindableProperty.CoerceValueDelegate), default(Xamarin.Forms.BindableProperty.CreateDefaultValueDelegate));
		
		public static readonly global::Xamarin.Forms.BindableProperty BottomDividerProperty = global::Xamarin.Forms.BindableProperty.Create("BottomDivider", typeof(bool), typeof(PelteTix.Controls.FakeLinkCell), true, global::Xamarin.Forms.BindingMode.OneWay, default(Xamarin.Forms.BindableProperty.ValidateValueDelegate), default(Xamarin.Forms.BindableProperty.BindingPropertyChangedDelegate), default(Xamarin.Forms.BindableProperty.BindingPropertyChangingDelegate), default(Xamarin.Forms.BindableProperty.CoerceValueDelegate), default(Xamarin.Forms.BindableProperty.CreateDefaultValueDelegate));
		
		public static readonly global::Xamarin.Forms.BindableProperty CaretProperty = global::Xamarin.Forms.BindableProperty.Create("Caret", typeof(bool), typeof(PelteTix.Controls.FakeLinkCell), true, global::Xamarin.Forms.BindingMode.OneWay, default(Xamarin.Forms.BindableProperty.ValidateValueDelegate), default(Xamarin.Forms.BindableProperty.BindingPropertyChangedDelegate), default(Xamarin.Forms.BindableProperty.BindingPropertyChangingDelegate), default(Xamarin.Forms.BindableProperty.CoerceValueDelegate), default(Xamarin.Forms.BindableProperty.CreateDefaultValueDelegate));
		
		public static readonly global::Xamarin.Forms.BindableProperty HorizontalTextOptionsProperty = global::Xamarin.Forms.BindableProperty.Create("HorizontalTextOptions", typeof(global::Xamarin.Forms.TextAlignment), typeof(PelteTix.Controls.FakeLinkCell), global::Xamarin.Forms.TextAlignment.Start, global::Xamarin.Forms.BindingMode.OneWay, default(Xamarin.Forms.BindableProperty.ValidateValueDelegate), default(Xamarin.Forms.BindableProperty.BindingPropertyChangedDelegate), default(Xamarin.Forms.BindableProperty.BindingPropertyChangingDelegate), default(Xamarin.Forms.BindableProperty.CoerceValueDelegate), default(Xamarin.Forms.BindableProperty.CreateDefaultValueDelegate));
		
		public global::System.Windows.Input.ICommand Command {
			get { return (global::System.Windows.Input.ICommand)GetValue(CommandProperty); }
			set { SetValue(CommandProperty, value); }
		}
		
		public object CommandParameter {
			get { return GetValue(CommandParameterProperty); }
			set { SetValue(CommandParameterProperty, value); }
		}
		
		public string Text {
			get { return (string)GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}
		
		public bool TopDivider {
			get { return (bool)GetValue(TopDividerProperty); }
			set { SetValue(TopDividerProperty, value); }
		}
		
		public bool BottomDivider {
			get { return (bool)GetValue(BottomDividerProperty); }
			set { SetValue(BottomDividerProperty, value); }
		}
		
		public bool Caret {
			get { return (bool)GetValue(CaretProperty); }
			set { SetValue(CaretProperty, value); }
		}
		
		public global::Xamarin.Forms.TextAlignment HorizontalTextOptions {
			get { return (global::Xamarin.Forms.TextAlignment)GetValue(HorizontalTextOptionsProperty); }
			set { SetValue(HorizontalTextOptionsProperty, value); }
		}
		
		public FakeLinkCell() {
			InitializeComponent();
		}
		
		private void LinkCellButton_OnPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e) {
			if (e.PropertyName == "IsEnabled") {
				CaretLabel.Opacity = ((global::Xamarin.Forms.Button)sender).IsEnabled ? 1d : 0.5;
			}
		}
	}
}
