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
    public class MultilanguageConfiguration
    {
        internal ResourceManager Resource;
        internal bool StoreCulture;
        internal bool ThrowIfNotFound;
        internal string NotFoundText = string.Empty;
        internal bool AppendKey;

        public void UseResource(ResourceManager resourceManager) => Resource = resourceManager;
        public void StoreLastUsedCulture(bool store) => StoreCulture = store;
        public void ThrowExceptionIfTranslationNotFound(bool throwException) => ThrowIfNotFound = throwException;
        public void SetTranslationNotFoundText(string text, bool appendTranslationKey)
        {
            NotFoundText = text;
            AppendKey = appendTranslationKey;
        }
    }

    /// <summary>Translates keys for the current culture; an indexer binding to it follows culture changes.</summary>
    public class Translator : ITranslator, INotifyPropertyChanged
    {
        const string CultureKey = "banditoth.MAUI.Multilanguage.LastCulture";
        internal static Translator Current;
        readonly MultilanguageConfiguration config;
        CultureInfo culture = CultureInfo.CurrentUICulture;

        public event PropertyChangedEventHandler PropertyChanged;

        public Translator(MultilanguageConfiguration configuration)
        {
            config = configuration;
            if (config.StoreCulture && Preferences.Default.Get(CultureKey, "") is { Length: > 0 } stored)
                culture = new CultureInfo(stored);
            Current = this;
        }

        public string this[string key] => GetTranslation(key);

        public void SetCurrentCulture(CultureInfo newCulture)
        {
            culture = newCulture;
            if (config.StoreCulture)
                Preferences.Default.Set(CultureKey, newCulture.Name);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
        }

        public string GetTranslation(string key)
        {
            var text = config.Resource?.GetString(key, culture);
            if (text != null)
                return text;
            if (config.ThrowIfNotFound)
                throw new KeyNotFoundException($"No translation for '{key}' in {culture.Name}.");
            return config.AppendKey ? config.NotFoundText + key : config.NotFoundText;
        }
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
    [ContentProperty(nameof(Key))]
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
