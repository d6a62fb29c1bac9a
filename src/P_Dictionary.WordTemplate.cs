/*
 * Builds a fresh visual tree for one list item each time the template is loaded. The tree has a
 * separator, a title row, a hints row, a meaning label and a bottom row with a switch. Labels bind
 * by property name to the item's BindingContext. Several bindings pass their value through
 * converters, and labels take styles looked up by resource key. A local helper builds the service
 * provider that those resource lookups need. At the end, the item's own name scope is attached to
 * the root layout and the switch is registered in it, so every row gets its own independently
 * named switch.
 */
#pragma warning disable
using System.Linq;
using System.Reflection;

namespace M_ArabicMusnad_Dictionary {
    
    
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("Pages\\P_Dictionary.xaml")]
    public partial class P_Dictionary : global::Microsoft.Maui.Controls.ContentPage {

        private sealed partial class WordTemplate {

            /// <summary>
            /// Called once per item. It returns the root StackLayout, and nothing is shared between
            /// calls except the page scope and parentValues that it reads.
            /// </summary>
            internal object LoadDataTemplate() {
                // This is a new scope on each call, so the name registered at the end stays unique
                // within one item even when many items exist at once.
                var templateNameScope = new global::Microsoft.Maui.Controls.Internals.NameScope();
                // The enclosing scopes, innermost first; on this page each is the page scope.
                // CreateServiceProvider appends these after the template's own scope, so name
                // lookups try this item first and the page last.
                var outerNameScopes = new global::Microsoft.Maui.Controls.Internals.NameScope[] {pageScope, pageScope, pageScope, pageScope, pageScope, pageScope};

                // Packages everything a markup extension needs to resolve a resource for one
                // property. The provider holds the target chain, the property being set, the name
                // scopes, XAML namespace prefixes and a source position for error reports.
                global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider CreateServiceProvider(object[] targets, object targetProperty, int templateScopeCount, int line, int position) {
                    // targets lists the element chain from the extension being resolved outward to
                    // the root layout, followed by parentValues. The resource lookups further down
                    // walk this chain outward to find a dictionary that holds the key.
                    var valueTargetProvider = new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(
                        targets.Concat(parentValues).ToArray(),
                        targetProperty,
                        global::System.Linq.Enumerable.Repeat(templateNameScope, templateScopeCount).Concat(outerNameScopes).ToArray(),
                        false);
                    // These prefix mappings let the type resolver turn prefixed type names into
                    // CLR types. The "local" prefix maps to this project's namespace, and
                    // "multilingual" maps to the referenced multilanguage assembly.
                    var namespaceResolver = new global::Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver();
                    namespaceResolver.Add("", "http://schemas.microsoft.com/dotnet/2021/maui");
                    namespaceResolver.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                    namespaceResolver.Add("local", "clr-namespace:M_ArabicMusnad_Dictionary");
                    namespaceResolver.Add("multilingual", "clr-namespace:banditoth.MAUI.Multilanguage;assembly=banditoth.MAUI.Multilanguage");
                    var serviceProvider = new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
                    // One provider object answers both the target and the reference service, so
                    // name lookups and the target chain come from the same arrays.
                    serviceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget), valueTargetProvider);
                    serviceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider), valueTargetProvider);
                    serviceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXamlTypeResolver), new global::Microsoft.Maui.Controls.Xaml.Internals.XamlTypeResolver(namespaceResolver, typeof(P_Dictionary.WordTemplate).Assembly));
                    // The position passed in is recorded so that a failed lookup can report where
                    // in Pages/P_Dictionary.xaml the failing extension sits.
                    serviceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(line, position)));
                    return serviceProvider;
                }

                // The switch is created up front so it can be bound, laid out and finally
                // registered under its name before the layout is returned.
                var Swch_Status = new global::Microsoft.Maui.Controls.Switch();
                // The padding is left 10, top 0, right 15, bottom 5, and the bottom margin of 6
                // spaces consecutive items apart.
                var itemLayout = new global::Microsoft.Maui.Controls.StackLayout () 
                    {HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.FillAndExpand,
                        Padding = new global::Microsoft.Maui.Thickness(10, 0, 15, 5),
                        Margin = new global::Microsoft.Maui.Thickness(0, 0, 0, 6)
                        };

                // The negative side margins of 25 push the one-unit-high line past the item's left
                // and right padding of 10 and 15, so it spans wider than the content below it.
                var separator = new global::Microsoft.Maui.Controls.BoxView () 
                    {HeightRequest = 1,
                        HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Fill,
                        Margin = new global::Microsoft.Maui.Thickness(-25, 0, -25, 5)
                        };
                itemLayout.Children.Add(separator);

                // This horizontal row holds three labels in order: the Latin word, the bracketed
                // grammar note and the Arabic word.
                var titleRow = new global::Microsoft.Maui.Controls.StackLayout () 
                    {Orientation = global::Microsoft.Maui.Controls.StackOrientation.Horizontal,
                        HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.FillAndExpand
                        };

                // None of these bindings sets a Source, so they resolve against whatever
                // BindingContext the item layout inherits. ProvideValue(null) is enough here
                // because no resource lookup is involved.
                var wordLtBinding = 
                    ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)new global::Microsoft.Maui.Controls.Xaml.BindingExtension() 
                        {Path = "wordLt"})
                        .ProvideValue(null);
                var label_wordLt = new global::Microsoft.Maui.Controls.Label () 
                    {LineBreakMode = global::Microsoft.Maui.LineBreakMode.WordWrap,
                        FontSize = 18,
                        HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.StartAndExpand,
                        FontAttributes = global::Microsoft.Maui.Controls.FontAttributes.Bold
                        };
                label_wordLt.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, wordLtBinding);
                titleRow.Children.Add(label_wordLt);

                // The grammar label is assembled from three spans. Only the middle one is bound,
                // while the brackets around it stay fixed text.
                var label_grammer = new global::Microsoft.Maui.Controls.Label () 
                    {Margin = new global::Microsoft.Maui.Thickness(0, 0, 0, 0),
                        HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.CenterAndExpand
                        };
                var grammerText = new global::Microsoft.Maui.Controls.FormattedString ();
                var span_open = new global::Microsoft.Maui.Controls.Span () {Text = "("};
                grammerText.Spans.Add(span_open);
                var bindingExtension_grammer = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
                var span_grammer = new global::Microsoft.Maui.Controls.Span();
                // The scope count is one more than the number of targets. For this call, 6 targets
                // give 7 copies of the template scope, followed by the 6 outer page scopes.
                var serviceProvider_grammer = CreateServiceProvider(
                    new object[] {bindingExtension_grammer, span_grammer, grammerText, label_grammer, titleRow, itemLayout},
                    typeof(global::Microsoft.Maui.Controls.Xaml.BindingExtension).GetRuntimeProperty("Converter"),
                    7, 146, 59);
                // The converter is found by key through the target chain, which ends with the
                // page. If "Abbrevs" is not found, the lookup fails with the position given above.
                var targetConverter_grammer = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension() {Key = "Abbrevs"}).ProvideValue(serviceProvider_grammer);
                // Converter and Path are assigned before ProvideValue, because that call builds
                // the Binding from the extension's values at that moment. Later assignments would
                // not reach the binding.
                bindingExtension_grammer.Converter = (global::Microsoft.Maui.Controls.IValueConverter)targetConverter_grammer;
                bindingExtension_grammer.Path = "grammer";
                var grammerBinding = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)bindingExtension_grammer).ProvideValue(null);
                span_grammer.SetBinding(global::Microsoft.Maui.Controls.Span.TextProperty, grammerBinding); 
                span_grammer.FontSize = 14;
                grammerText.Spans.Add(span_grammer);
                var span_close = new global::Microsoft.Maui.Controls.Span () {Text = ")"};
                grammerText.Spans.Add(span_close);
                label_grammer.FormattedText = grammerText;
                titleRow.Children.Add(label_grammer);

                var wordArBinding = 
                    ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)new global::Microsoft.Maui.Controls.Xaml.BindingExtension() 
                        {Path = "wordAr"})
                        .ProvideValue(null);
                var label_wordAr = new global::Microsoft.Maui.Controls.Label () 
                    {FontAttributes = global::Microsoft.Maui.Controls.FontAttributes.Bold,
                        LineBreakMode = global::Microsoft.Maui.LineBreakMode.WordWrap,
                        FontSize = 22
                        };
                label_wordAr.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, wordArBinding);
                titleRow.Children.Add(label_wordAr);
                itemLayout.Children.Add(titleRow);

                // This grid has no row or column definitions, so both labels share its single
                // cell. They are kept apart only by their Start and End alignment.
                var grid_hints = new global::Microsoft.Maui.Controls.Grid () 
                    {Margin = new global::Microsoft.Maui.Thickness(0, 2, 0, 0)};

                var label_hints = new global::Microsoft.Maui.Controls.Label () 
                    {LineBreakMode = global::Microsoft.Maui.LineBreakMode.WordWrap,
                        FontSize = 14
                        }; 
                var bindingExtension_hints = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
                // 4 targets plus 1 gives 5 template scopes. The chain runs from the extension
                // through the label and grid up to the item layout.
                var serviceProvider_hints = CreateServiceProvider(
                    new object[] {bindingExtension_hints, label_hints, grid_hints, itemLayout},
                    typeof(global::Microsoft.Maui.Controls.Xaml.BindingExtension).GetRuntimeProperty("Converter"),
                    5, 157, 87);
                // The "getHints" converter is applied to wordLt, the same source property as the
                // title label, but it produces different text for this label.
                var targetConverter_hints = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension() {Key = "getHints"}).ProvideValue(serviceProvider_hints);
                bindingExtension_hints.Converter = (global::Microsoft.Maui.Controls.IValueConverter)targetConverter_hints;
                bindingExtension_hints.Path = "wordLt";
                var hintsBinding = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)bindingExtension_hints).ProvideValue(null);
                label_hints.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, hintsBinding); 
                label_hints.FontAttributes = global::Microsoft.Maui.Controls.FontAttributes.Bold | global::Microsoft.Maui.Controls.FontAttributes.Italic;
                label_hints.HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Start;
                grid_hints.Children.Add(label_hints);

                var label_mainWord = new global::Microsoft.Maui.Controls.Label () 
                    {LineBreakMode = global::Microsoft.Maui.LineBreakMode.WordWrap,
                        FontSize = 14,
                        HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.End
                        }; 
                // The right-to-left setting is applied from the invariant string through the
                // converter, just as an attribute value would be parsed.
                label_mainWord.SetValue(global::Microsoft.Maui.Controls.VisualElement.FlowDirectionProperty, new global::Microsoft.Maui.Controls.FlowDirectionConverter().ConvertFromInvariantString(@"RightToLeft"));
                // For example, with mainWordAr "A" and mainWordLt "B", the label shows "★  A  B",
                // with two spaces on each side of the first value.
                var mainWordBinding = new global::Microsoft.Maui.Controls.MultiBinding () 
                    {StringFormat = "★  {0}  {1}",
                        Bindings = {
                            ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)new global::Microsoft.Maui.Controls.Xaml.BindingExtension() 
                                {Path = "mainWordAr"})
                                .ProvideValue(null),
                            ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)new global::Microsoft.Maui.Controls.Xaml.BindingExtension() 
                                {Path = "mainWordLt"})
                                .ProvideValue(null)
                            }}; 
                label_mainWord.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, mainWordBinding); 
                grid_hints.Children.Add(label_mainWord);
                itemLayout.Children.Add(grid_hints);

                var label_meaning = new global::Microsoft.Maui.Controls.Label ();
                // This provider targets StyleProperty itself rather than a converter property. It
                // has 2 targets and therefore 3 template scopes.
                var serviceProvider_style = CreateServiceProvider(
                    new object[] {label_meaning, itemLayout},
                    global::Microsoft.Maui.Controls.VisualElement.StyleProperty,
                    3, 169, 44);
                // Unlike the static lookups, the style is attached by key, so replacing the
                // "ListItemDetailTextStyle" resource later restyles the label without rebuilding
                // the item.
                var styleResource = 
                    ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.Internals.DynamicResource>)new global::Microsoft.Maui.Controls.Xaml.DynamicResourceExtension() {Key = "ListItemDetailTextStyle"})
                        .ProvideValue(serviceProvider_style); 
                ((global::Microsoft.Maui.Controls.Internals.IDynamicResourceHandler)label_meaning).SetDynamicResource(global::Microsoft.Maui.Controls.VisualElement.StyleProperty, styleResource.Key);
                // No Path is set, so this binding hands the whole bound item to the
                // "setFlowDirection" converter. That converter then decides the label's text
                // direction.
                var bindingExtension_flow = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
                var serviceProvider_flow = CreateServiceProvider(
                    new object[] {bindingExtension_flow, label_meaning, itemLayout},
                    typeof(global::Microsoft.Maui.Controls.Xaml.BindingExtension).GetRuntimeProperty("Converter"),
                    4, 169, 94);
                var targetConverter_flow = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension() {Key = "setFlowDirection"}).ProvideValue(serviceProvider_flow);
                bindingExtension_flow.Converter = (global::Microsoft.Maui.Controls.IValueConverter)targetConverter_flow;
                // This is resolved after its converter is assigned, for the same ordering reason
                // as the other bindings.
                var flowBinding = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)bindingExtension_flow).ProvideValue(null); 
                label_meaning.SetBinding(global::Microsoft.Maui.Controls.VisualElement.FlowDirectionProperty, flowBinding); 
                label_meaning.FontSize = 22;
                label_meaning.Margin = new global::Microsoft.Maui.Thickness(0, 12, 0, 10);
                // Caps the meaning label at a height of 132. Text that needs more room is not
                // shown in full.
                label_meaning.MaximumHeightRequest = 132;
                // The three source values pass through one multi-value converter found under
                // "LocalWord", which produces the single string shown.
                var meaningBinding = new global::Microsoft.Maui.Controls.MultiBinding ();
                var serviceProvider_meaning = CreateServiceProvider(
                    new object[] {meaningBinding, label_meaning, itemLayout},
                    typeof(global::Microsoft.Maui.Controls.MultiBinding).GetRuntimeProperty("Converter"),
                    4, 172, 55);
                var targetConverter_meaning = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension() {Key = "LocalWord"}).ProvideValue(serviceProvider_meaning);
                meaningBinding.Converter = (global::Microsoft.Maui.Controls.IMultiValueConverter)targetConverter_meaning;
                // The converter receives the values in the order they are added here: arabic,
                // german, then english.
                meaningBinding.Bindings.Add(
                    ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)new global::Microsoft.Maui.Controls.Xaml.BindingExtension() 
                        {Path = "arabic"})
                        .ProvideValue(null));
                meaningBinding.Bindings.Add(
                    ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)new global::Microsoft.Maui.Controls.Xaml.BindingExtension() 
                        {Path = "german"})
                        .ProvideValue(null));
                meaningBinding.Bindings.Add(
                    ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)new global::Microsoft.Maui.Controls.Xaml.BindingExtension() 
                        {Path = "english"})
                        .ProvideValue(null));
                label_meaning.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, meaningBinding); 
                itemLayout.Children.Add(label_meaning);

                // Column 0 takes all remaining width and holds the switch. Column 1 is sized to
                // the text of the musnad label.
                var grid_musnad = new global::Microsoft.Maui.Controls.Grid () 
                    {ColumnDefinitions = new global::Microsoft.Maui.Controls.ColumnDefinitionCollection(
                            new global::Microsoft.Maui.Controls.ColumnDefinition(global::Microsoft.Maui.GridLength.Star),
                            new global::Microsoft.Maui.Controls.ColumnDefinition(global::Microsoft.Maui.GridLength.Auto)),
                        Margin = new global::Microsoft.Maui.Thickness(0, 5, 0, 8)
                        };

                var musnadBinding = 
                    ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)new global::Microsoft.Maui.Controls.Xaml.BindingExtension() 
                        {Path = "musnad"})
                        .ProvideValue(null);
                var label_musnad = new global::Microsoft.Maui.Controls.Label ();
                label_musnad.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, musnadBinding); 
                // This provider resolves the label's style, with 3 targets and 4 template scopes.
                var serviceProvider_musnad = CreateServiceProvider(
                    new object[] {label_musnad, grid_musnad, itemLayout},
                    global::Microsoft.Maui.Controls.VisualElement.StyleProperty,
                    4, 182, 68);
                // The static lookup is resolved once, and its result is cast and assigned as a
                // fixed Style. Later changes to the resource do not reach this label.
                var musnadStyle = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension() {Key = "CuneiformStyle"}).ProvideValue(serviceProvider_musnad);
                label_musnad.Style = (global::Microsoft.Maui.Controls.Style)musnadStyle;
                // Placing the label in column 1 puts it in the auto-width column to the right.
                label_musnad.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
                label_musnad.FontSize = 25;
                label_musnad.FontAttributes = global::Microsoft.Maui.Controls.FontAttributes.Bold;
                label_musnad.HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.EndAndExpand;
                // The label is set to right-to-left, as is the main-word label above.
                label_musnad.SetValue(global::Microsoft.Maui.Controls.VisualElement.FlowDirectionProperty, new global::Microsoft.Maui.Controls.FlowDirectionConverter().ConvertFromInvariantString(@"RightToLeft"));
                grid_musnad.Children.Add(label_musnad);

                var isSelectedBinding = 
                    ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)new global::Microsoft.Maui.Controls.Xaml.BindingExtension() 
                        {Path = "isSelected"})
                        .ProvideValue(null); 
                // IsToggled binds two-way by default, so toggling the switch writes back to the
                // item's isSelected, and changes to isSelected move the switch.
                Swch_Status.SetBinding(global::Microsoft.Maui.Controls.Switch.IsToggledProperty, isSelectedBinding); 
                Swch_Status.HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Start;
                Swch_Status.VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.EndAndExpand;
                Swch_Status.Margin = new global::Microsoft.Maui.Thickness(0);
                // The switch sits in the star column on the left, opposite the musnad text.
                Swch_Status.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
                grid_musnad.Children.Add(Swch_Status);
                itemLayout.Children.Add(grid_musnad);

                // Attaching the scope to the root lets a name lookup that starts in this item find
                // this item's switch rather than one from another row.
                global::Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(itemLayout, templateNameScope);
                ((global::Microsoft.Maui.Controls.Internals.INameScope)templateNameScope).RegisterName("Swch_Status", Swch_Status);
                // An existing StyleId is kept, and the name is used only when none has been set.
                if ((Swch_Status.StyleId == null)) {
                    Swch_Status.StyleId = "Swch_Status";
                }
                // The root is returned, and the caller becomes the owner of the whole tree.
                return itemLayout;
            }
        }
    }
}
