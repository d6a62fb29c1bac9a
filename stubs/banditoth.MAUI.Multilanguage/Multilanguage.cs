// Stand-in for the banditoth.MAUI.Multilanguage package, which the package registry here does not serve.
// It holds only the members the app calls: a translator over a ResourceManager, its configuration
// and the {multilingual:Translation Key=...} markup extension, whose bindings follow the current culture.
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using banditoth.MAUI.Multilanguage.Interfaces;

namespace banditoth.MAUI.Multilanguage.Interfaces
{
    public interface ITranslator
    {
        void SetCurrentCulture(CultureInfo culture);
        string GetTranslation(string key);
    }
}

namespace banditoth.MAUI.Multilanguage
{
    /// <summary>The translator follows the configuration the app sets: it sets the culture at every start, so the
    /// last one is neither stored nor restored, and a missing key gives the not-found text with the key, no exception.</summary>
    public class MultilanguageConfiguration
    {
        internal ResourceManager Resource;
        internal string NotFoundText;

        public void UseResource(ResourceManager resourceManager) => Resource = resourceManager;
        public void StoreLastUsedCulture(bool store) { }
        public void ThrowExceptionIfTranslationNotFound(bool throwException) { }
        public void SetTranslationNotFoundText(string text, bool appendTranslationKey) => NotFoundText = text;
    }

    /// <summary>Translates keys for the current culture; an indexer binding to it follows culture changes.</summary>
    public class Translator : ITranslator, INotifyPropertyChanged
    {
        internal static Translator Current;
        readonly MultilanguageConfiguration config;
        CultureInfo culture = CultureInfo.CurrentUICulture;

        public event PropertyChangedEventHandler PropertyChanged;

        public Translator(MultilanguageConfiguration configuration)
        {
            config = configuration;
            Current = this;
        }

        public string this[string key] => GetTranslation(key);

        public void SetCurrentCulture(CultureInfo newCulture)
        {
            culture = newCulture;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
        }

        public string GetTranslation(string key) => config.Resource.GetString(key, culture) ?? config.NotFoundText + key;
    }

    public static class MultilanguageExtensions
    {
        public static MauiAppBuilder ConfigureMultilanguage(this MauiAppBuilder builder, Action<MultilanguageConfiguration> configure)
        {
            var config = new MultilanguageConfiguration();
            configure(config);
            builder.Services.AddSingleton<ITranslator>(_ => new Translator(config));
            return builder;
        }
    }

    /// <summary>{multilingual:Translation Key=...}: a binding to the translation of Key in the current culture.</summary>
    public class TranslationExtension : IMarkupExtension<BindingBase>
    {
        public string Key { get; set; }

        public BindingBase ProvideValue(IServiceProvider serviceProvider)
        {
            var target = (serviceProvider?.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget)?.TargetProperty as BindableProperty;
            var type = target?.ReturnType;
            return new Binding($"[{Key}]", BindingMode.OneWay,
                type is { IsEnum: true } ? new EnumConverter(type) : null, source: Translator.Current);
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);

        /// <summary>Turns the translated text into the enum value of the bound property, e.g. FlowDirection.</summary>
        sealed class EnumConverter(Type type) : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
                => Enum.TryParse(type, value as string, out var result) ? result : Enum.ToObject(type, 0);

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
                => throw new NotSupportedException();
        }
    }
}
