// Stand-in for the maker's controls (DordenorGo.Sdk.XF.Controls) and social library (Belberel.Social.*): the
// bindable properties that the app's styles and renderers use, and the data a sign-in hands to its commands.
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace DordenorGo.Sdk.XF.Controls
{
    /// <summary>The SDK's section header; its layout is not rebuilt, only what its styles set.</summary>
    public class SubheaderControl : ContentView
    {
        public static readonly BindableProperty IconColorProperty = BindableProperty.Create("IconColor", typeof(Color), typeof(SubheaderControl), Color.Default);
        public static readonly BindableProperty SeparatorColorProperty = BindableProperty.Create("SeparatorColor", typeof(Color), typeof(SubheaderControl), Color.Default);
        public static readonly BindableProperty SubheaderPaddingProperty = BindableProperty.Create("SubheaderPadding", typeof(Thickness), typeof(SubheaderControl), default(Thickness));
        public static readonly BindableProperty HeaderHeightProperty = BindableProperty.Create("HeaderHeight", typeof(double), typeof(SubheaderControl), 0.0);
        public static readonly BindableProperty HeaderStyleProperty = BindableProperty.Create("HeaderStyle", typeof(Style), typeof(SubheaderControl));
    }
}

namespace Belberel.Social.XF.Controls
{
    public class FacebookLoginButton : Button
    {
        public static readonly BindableProperty OnSuccessCommandProperty = BindableProperty.Create(nameof(OnSuccessCommand), typeof(ICommand), typeof(FacebookLoginButton));
        public static readonly BindableProperty OnErrorCommandProperty = BindableProperty.Create(nameof(OnErrorCommand), typeof(ICommand), typeof(FacebookLoginButton));
        public static readonly BindableProperty OnCancelCommandProperty = BindableProperty.Create(nameof(OnCancelCommand), typeof(ICommand), typeof(FacebookLoginButton));

        public IList<string> Permissions { get; set; }

        public ICommand OnSuccessCommand
        {
            get => (ICommand)GetValue(OnSuccessCommandProperty);
            set => SetValue(OnSuccessCommandProperty, value);
        }

        public ICommand OnErrorCommand
        {
            get => (ICommand)GetValue(OnErrorCommandProperty);
            set => SetValue(OnErrorCommandProperty, value);
        }

        public ICommand OnCancelCommand
        {
            get => (ICommand)GetValue(OnCancelCommandProperty);
            set => SetValue(OnCancelCommandProperty, value);
        }
    }
}

namespace Belberel.Social.Abstractions.Data
{
    public class SocialDataContainer
    {
        public SocialDataContainer(bool isSuccess, Dictionary<string, string> data)
        {
            IsSuccess = isSuccess;
            Data = data;
        }

        public bool IsSuccess { get; }

        public Dictionary<string, string> Data { get; }

        public string Message { get; set; }
    }
}
