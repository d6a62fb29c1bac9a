#pragma warning disable
using System.Linq;
using System.Reflection;

namespace M_ArabicMusnad_Dictionary {
    
    
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("Pages\\P_Dictionary.xaml")]
    public partial class P_Dictionary : global::Microsoft.Maui.Controls.ContentPage {

        private sealed partial class ab {

            internal object LoadDataTemplate() {
                var templateNameScope = new global::Microsoft.Maui.Controls.Internals.NameScope();
                // The order runs from the innermost enclosing scope to the page scope.
                // CreateServiceProvider appends these after the template's own scope, so name
                // lookups try this item first and the page last.
                var outerNameScopes = new global::Microsoft.Maui.Controls.Internals.NameScope[] {_scope273, _scope267, _scope203, _scope199, _scope18, _scope0};

                // Targets list the element chain from the object being set outward, and
                // parentValues are appended after them. In every call here templateScopeCount is
                // one more than the local targets; for example, six targets give seven copies of
                // templateNameScope followed by the six outer scopes. The line and position only
                // feed IXmlLineInfoProvider, so lookup errors can point to a markup location.
                global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider CreateServiceProvider(object[] targets, object targetProperty, int templateScopeCount, int line, int position) {
                    var valueTargetProvider = new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(
                        targets.Concat(parentValues).ToArray(),
                        targetProperty,
                        global::System.Linq.Enumerable.Repeat(templateNameScope, templateScopeCount).Concat(outerNameScopes).ToArray(),
                        false);
                    var namespaceResolver = new global::Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver();
                    // These prefixes let IXamlTypeResolver map prefixed type names. Removing one
                    // makes types under that prefix unresolvable.
                    namespaceResolver.Add("", "http://schemas.microsoft.com/dotnet/2021/maui");
                    namespaceResolver.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                    namespaceResolver.Add("local", "clr-namespace:M_ArabicMusnad_Dictionary");
                    namespaceResolver.Add("multilingual", "clr-namespace:banditoth.MAUI.Multilanguage;assembly=banditoth.MAUI.Multilanguage");
                    var serviceProvider = new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
                    serviceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget), valueTargetProvider);
                    serviceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider), valueTargetProvider);
                    serviceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXamlTypeResolver), new global::Microsoft.Maui.Controls.Xaml.Internals.XamlTypeResolver(namespaceResolver, typeof(P_Dictionary.ab).Assembly));
                    serviceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(line, position)));
                    return serviceProvider;
                }

                // The switch is created up front because the name scope registers it by name once
                // the tree is built.
                var Swch_Status = new global::Microsoft.Maui.Controls.Switch();
                var stacklayout_44 = new global::Microsoft.Maui.Controls.StackLayout () 
                    {HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.FillAndExpand,
                        Padding = new global::Microsoft.Maui.Thickness(10, 0, 15, 5),
                        Margin = new global::Microsoft.Maui.Thickness(0, 0, 0, 6)
                        };

                // The negative horizontal margins push the separator 25 units past each side,
                // beyond the 10 and 15 padding of the parent, so it can span the full item width.
                var boxview_0 = new global::Microsoft.Maui.Controls.BoxView () 
                    {HeightRequest = 1,
                        HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Fill,
                        Margin = new global::Microsoft.Maui.Thickness(-25, 0, -25, 5)
                        };
                stacklayout_44.Children.Add(boxview_0);

                var stacklayout_19 = new global::Microsoft.Maui.Controls.StackLayout () 
                    {Orientation = global::Microsoft.Maui.Controls.StackOrientation.Horizontal,
                        HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.FillAndExpand
                        };

                // Plain path bindings need no service provider. Only bindings with a
                // StaticResource converter need one, because the resource lookup climbs the target
                // chain.
                var expression_1 = 
                    ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)new global::Microsoft.Maui.Controls.Xaml.BindingExtension() 
                        {Path = "wordLt"})
                        .ProvideValue(null);
                var label_2 = new global::Microsoft.Maui.Controls.Label () 
                    {LineBreakMode = global::Microsoft.Maui.LineBreakMode.WordWrap,
                        FontSize = 18,
                        HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.StartAndExpand,
                        FontAttributes = global::Microsoft.Maui.Controls.FontAttributes.Bold
                        };
                label_2.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, expression_1);
                stacklayout_19.Children.Add(label_2);

                var label_6 = new global::Microsoft.Maui.Controls.Label () 
                    {Margin = new global::Microsoft.Maui.Thickness(0, 0, 0, 0),
                        HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.CenterAndExpand
                        };
                var expression_5 = new global::Microsoft.Maui.Controls.FormattedString ();
                // The parentheses are fixed spans, so they always appear, even as "()" when
                // grammer yields no text.
                var spans_3 = new global::Microsoft.Maui.Controls.Span () {Text = "("};
                expression_5.Spans.Add(spans_3);
                var bindingExtension_grammer = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
                var spans_1 = new global::Microsoft.Maui.Controls.Span();
                // The lookup for "Abbrevs" walks this chain outward: the binding, span, formatted
                // string, label, row and root stack, then the parent values.
                var serviceProvider = CreateServiceProvider(
                    new object[] {bindingExtension_grammer, spans_1, expression_5, label_6, stacklayout_19, stacklayout_44},
                    typeof(global::Microsoft.Maui.Controls.Xaml.BindingExtension).GetRuntimeProperty("Converter"),
                    7, 146, 59);
                // StaticResourceExtension throws when no resource with this key is found. The cast
                // below throws if the resource is not an IValueConverter.
                var targetConverter = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension() {Key = "Abbrevs"}).ProvideValue(serviceProvider);
                bindingExtension_grammer.Converter = (global::Microsoft.Maui.Controls.IValueConverter)targetConverter;
                bindingExtension_grammer.Path = "grammer";
                // The binding is built from the current Converter and Path, so both must be
                // assigned before this call.
                var expression_2 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)bindingExtension_grammer).ProvideValue(null);
                spans_1.SetBinding(global::Microsoft.Maui.Controls.Span.TextProperty, expression_2); 
                spans_1.FontSize = 14;
                expression_5.Spans.Add(spans_1);
                var spans_4 = new global::Microsoft.Maui.Controls.Span () {Text = ")"};
                expression_5.Spans.Add(spans_4);
                label_6.FormattedText = expression_5;
                stacklayout_19.Children.Add(label_6);

                var expression_7 = 
                    ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)new global::Microsoft.Maui.Controls.Xaml.BindingExtension() 
                        {Path = "wordAr"})
                        .ProvideValue(null);
                var label_8 = new global::Microsoft.Maui.Controls.Label () 
                    {FontAttributes = global::Microsoft.Maui.Controls.FontAttributes.Bold,
                        LineBreakMode = global::Microsoft.Maui.LineBreakMode.WordWrap,
                        FontSize = 22
                        };
                label_8.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, expression_7);
                stacklayout_19.Children.Add(label_8);
                stacklayout_44.Children.Add(stacklayout_19);

                // Without row or column definitions both labels share one cell. Only Start and End
                // alignment keep them apart.
                var grid_hints = new global::Microsoft.Maui.Controls.Grid () 
                    {Margin = new global::Microsoft.Maui.Thickness(0, 2, 0, 0)};

                var label_11 = new global::Microsoft.Maui.Controls.Label () 
                    {LineBreakMode = global::Microsoft.Maui.LineBreakMode.WordWrap,
                        FontSize = 14
                        }; 
                var bindingExtension_hints = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
                var serviceProvider_8 = CreateServiceProvider(
                    new object[] {bindingExtension_hints, label_11, grid_hints, stacklayout_44},
                    typeof(global::Microsoft.Maui.Controls.Xaml.BindingExtension).GetRuntimeProperty("Converter"),
                    5, 157, 87);
                var targetConverter_9 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension() {Key = "getHints"}).ProvideValue(serviceProvider_8);
                bindingExtension_hints.Converter = (global::Microsoft.Maui.Controls.IValueConverter)targetConverter_9;
                // The hints come from wordLt, the same path shown in the title label, passed
                // through getHints.
                bindingExtension_hints.Path = "wordLt";
                var expression_10 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)bindingExtension_hints).ProvideValue(null);
                label_11.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, expression_10); 
                label_11.FontAttributes = global::Microsoft.Maui.Controls.FontAttributes.Bold | global::Microsoft.Maui.Controls.FontAttributes.Italic;
                label_11.HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Start;
                grid_hints.Children.Add(label_11);

                var label_12 = new global::Microsoft.Maui.Controls.Label () 
                    {LineBreakMode = global::Microsoft.Maui.LineBreakMode.WordWrap,
                        FontSize = 14,
                        HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.End
                        }; 
                // Right-to-left flow makes the Arabic main word read from the right edge.
                label_12.SetValue(global::Microsoft.Maui.Controls.VisualElement.FlowDirectionProperty, new global::Microsoft.Maui.Controls.FlowDirectionConverter().ConvertFromInvariantString(@"RightToLeft"));
                var multibinding_13 = new global::Microsoft.Maui.Controls.MultiBinding () 
                    {StringFormat = "★  {0}  {1}",
                        Bindings = {
                            ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)new global::Microsoft.Maui.Controls.Xaml.BindingExtension() 
                                {Path = "mainWordAr"})
                                .ProvideValue(null),
                            ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)new global::Microsoft.Maui.Controls.Xaml.BindingExtension() 
                                {Path = "mainWordLt"})
                                .ProvideValue(null)
                            }}; 
                label_12.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, multibinding_13); 
                grid_hints.Children.Add(label_12);
                stacklayout_44.Children.Add(grid_hints);

                var label_23 = new global::Microsoft.Maui.Controls.Label ();
                // This style is a dynamic resource, so it is reapplied whenever the resource under
                // ListItemDetailTextStyle is replaced. The musnad label's style, by contrast, is
                // resolved once.
                var serviceProvider_21 = CreateServiceProvider(
                    new object[] {label_23, stacklayout_44},
                    global::Microsoft.Maui.Controls.VisualElement.StyleProperty,
                    3, 169, 44);
                var expression_22 = 
                    ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.Internals.DynamicResource>)new global::Microsoft.Maui.Controls.Xaml.DynamicResourceExtension() {Key = "ListItemDetailTextStyle"})
                        .ProvideValue(serviceProvider_21); 
                ((global::Microsoft.Maui.Controls.Internals.IDynamicResourceHandler)label_23).SetDynamicResource(global::Microsoft.Maui.Controls.VisualElement.StyleProperty, expression_22.Key);
                // No Path is set, so the converter receives the whole entry and decides the flow
                // direction from it.
                var bindingExtension_flow = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
                var serviceProvider_25 = CreateServiceProvider(
                    new object[] {bindingExtension_flow, label_23, stacklayout_44},
                    typeof(global::Microsoft.Maui.Controls.Xaml.BindingExtension).GetRuntimeProperty("Converter"),
                    4, 169, 94);
                var targetConverter_26 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension() {Key = "setFlowDirection"}).ProvideValue(serviceProvider_25);
                bindingExtension_flow.Converter = (global::Microsoft.Maui.Controls.IValueConverter)targetConverter_26;
                var expression_27 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)bindingExtension_flow).ProvideValue(null); 
                label_23.SetBinding(global::Microsoft.Maui.Controls.VisualElement.FlowDirectionProperty, expression_27); 
                label_23.FontSize = 22;
                label_23.Margin = new global::Microsoft.Maui.Thickness(0, 12, 0, 10);
                // The cap of 132 is six times the font size of 22. Longer meanings get no extra
                // height beyond it.
                label_23.MaximumHeightRequest = 132;
                var multibinding_31 = new global::Microsoft.Maui.Controls.MultiBinding ();
                var serviceProvider_29 = CreateServiceProvider(
                    new object[] {multibinding_31, label_23, stacklayout_44},
                    typeof(global::Microsoft.Maui.Controls.MultiBinding).GetRuntimeProperty("Converter"),
                    4, 172, 55);
                // LocalWord receives the values in the order the bindings are added: arabic,
                // german, english. Reordering the Add calls changes which language lands at each
                // index.
                var targetConverter_30 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension() {Key = "LocalWord"}).ProvideValue(serviceProvider_29);
                multibinding_31.Converter = (global::Microsoft.Maui.Controls.IMultiValueConverter)targetConverter_30;
                multibinding_31.Bindings.Add(
                    ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)new global::Microsoft.Maui.Controls.Xaml.BindingExtension() 
                        {Path = "arabic"})
                        .ProvideValue(null));
                multibinding_31.Bindings.Add(
                    ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)new global::Microsoft.Maui.Controls.Xaml.BindingExtension() 
                        {Path = "german"})
                        .ProvideValue(null));
                multibinding_31.Bindings.Add(
                    ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)new global::Microsoft.Maui.Controls.Xaml.BindingExtension() 
                        {Path = "english"})
                        .ProvideValue(null));
                label_23.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, multibinding_31); 
                stacklayout_44.Children.Add(label_23);

                // The switch takes the star column and the script word takes the Auto column, so
                // the word always gets its full measured width.
                var grid_43 = new global::Microsoft.Maui.Controls.Grid () 
                    {ColumnDefinitions = new global::Microsoft.Maui.Controls.ColumnDefinitionCollection(
                            new global::Microsoft.Maui.Controls.ColumnDefinition(global::Microsoft.Maui.GridLength.Star),
                            new global::Microsoft.Maui.Controls.ColumnDefinition(global::Microsoft.Maui.GridLength.Auto)),
                        Margin = new global::Microsoft.Maui.Thickness(0, 5, 0, 8)
                        };

                var expression_36 = 
                    ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)new global::Microsoft.Maui.Controls.Xaml.BindingExtension() 
                        {Path = "musnad"})
                        .ProvideValue(null);
                var label_37 = new global::Microsoft.Maui.Controls.Label ();
                label_37.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, expression_36); 
                var serviceProvider_34 = CreateServiceProvider(
                    new object[] {label_37, grid_43, stacklayout_44},
                    global::Microsoft.Maui.Controls.VisualElement.StyleProperty,
                    4, 182, 68);
                var targetConverter_35 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension() {Key = "CuneiformStyle"}).ProvideValue(serviceProvider_34);
                // FontSize, FontAttributes and the other values set below are local values. They
                // take precedence over any setters in CuneiformStyle.
                label_37.Style = (global::Microsoft.Maui.Controls.Style)targetConverter_35;
                label_37.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
                label_37.FontSize = 25;
                label_37.FontAttributes = global::Microsoft.Maui.Controls.FontAttributes.Bold;
                label_37.HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.EndAndExpand;
                label_37.SetValue(global::Microsoft.Maui.Controls.VisualElement.FlowDirectionProperty, new global::Microsoft.Maui.Controls.FlowDirectionConverter().ConvertFromInvariantString(@"RightToLeft"));
                grid_43.Children.Add(label_37);

                var expression_38 = 
                    ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)new global::Microsoft.Maui.Controls.Xaml.BindingExtension() 
                        {Path = "isSelected"})
                        .ProvideValue(null); 
                // Switch.IsToggled binds two-way by default, so toggling the switch writes back to
                // isSelected on the entry.
                Swch_Status.SetBinding(global::Microsoft.Maui.Controls.Switch.IsToggledProperty, expression_38); 
                Swch_Status.HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Start;
                Swch_Status.VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.EndAndExpand;
                Swch_Status.Margin = new global::Microsoft.Maui.Thickness(0);
                Swch_Status.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
                grid_43.Children.Add(Swch_Status);
                stacklayout_44.Children.Add(grid_43);

                // Each call builds a new name scope, so "Swch_Status" is unique per list item
                // rather than per page. The scope must be attached to the root before names are
                // registered in it.
                global::Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(stacklayout_44, templateNameScope);
                ((global::Microsoft.Maui.Controls.Internals.INameScope)templateNameScope).RegisterName("Swch_Status", Swch_Status);
                // StyleId takes the name only when nothing has already set it.
                if ((Swch_Status.StyleId == null)) {
                    Swch_Status.StyleId = "Swch_Status";
                }
                // Each call returns a fresh tree, and no view is shared between list items.
                return stacklayout_44;
            }
        }
    }
}
