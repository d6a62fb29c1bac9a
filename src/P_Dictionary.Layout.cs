/*
 * Builds the dictionary page in code: a grid whose first column, col01, holds the filter bar and
 * word list, and whose second column shows the list's selected entry. Each list row comes from a
 * WordTemplate that shares one page name scope. Setting SelectedItem on a loaded page calls
 * ChangeLayout, which reweights col01 by platform, by whether an entry is selected and by the last
 * known screen size. ShowFilterList resets both filter pickers and reveals their row.
 */
using banditoth.MAUI.Multilanguage;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Storage;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
namespace M_ArabicMusnad_Dictionary;

public partial class P_Dictionary : ContentPage
{
   
    #region Variables

    /// <summary>
    /// Static, so every instance of the page shares the last size passed to ChangeLayout; the
    /// default holds until a nonzero width arrives.
    /// </summary>
    static Rect screenSize = new Rect(0, 0, 1080, 2200);
    static bool swiped = false;

    private Word? details;

    private Grid Grd_Page;
    private ColumnDefinition col01;
    private StackLayout SLY_Details;
    private Border Grd_Menue;
    private SearchBar SBar_filter;
    private HorizontalStackLayout StLy_filterChoices;
    private Picker Pkr_Filter;
    private Picker Pkr_FilterType;
    private CollectionView ColV_Dictionary;

    #endregion

    //=========================
    #region Properties
    public Word? SelectedItem
    {

        get => details;
        set
        {
            details = value;
            // Only a non-null entry triggers a relayout, and only once the page is loaded; setting
            // null leaves the columns as they were.
            if(details!=null)
            {
                if(IsLoaded) 
                    ChangeLayout(screenSize.Width, screenSize.Height);
            }
        }
    }

    #endregion

    //==========================================================================
    #region Life Cycles

    protected override void OnDisappearing()
    {    
        base.OnDisappearing();
    }

    #endregion

    //=================================================================
    #region Private METHODEN

    private void ChangeLayout(double vscreenWidth=0, double vscreenHeight = 0)
    {
        // A zero width, the default, keeps the stored size, so a call with no arguments reuses the
        // last one.
        if(vscreenWidth!=0)
            screenSize = new Rect(0, 0, vscreenWidth, vscreenHeight);
        double ColumnWidth_m = 1.5;
        double ColumnWidth_Details = 1;
        if (col01 != null && screenSize.Width > 0)
        {

            // With an entry selected, every branch leaves the weight at 1, so list and details
            // split the width evenly.
            if (details!=null)
            {

                if (DeviceInfo.Current.Platform == DevicePlatform.WinUI)
                {

                        ColumnWidth_m = 1.5 * (6.0 / 12.0);
                        ColumnWidth_Details = 1;

                }
                else
                {
                    if (DeviceInfo.Current.Platform == DevicePlatform.Android)
                    {
                        if (vscreenWidth / screenSize.Height >= 9.0 / 18.0)
                        {
                            ColumnWidth_m = 1.5 * 1.0 / 2.0;
                            ColumnWidth_Details = 1;
                        }
                        else
                        {
                            ColumnWidth_m = 1.5 * 1.0 / 12.0;
                            ColumnWidth_Details = 1;

                        }
                    }
                }

            }
            else
            {
                if (DeviceInfo.Current.Platform == DevicePlatform.WinUI)
                {
                    ColumnWidth_m = 1.5 * 1.0 / 2.0;
                    ColumnWidth_Details = 1;
                }
                else
                {
                    if (DeviceInfo.Current.Platform != DevicePlatform.WinUI)
                    {
                        // Portrait test: 1080 by 2200 gives 0.49, under 0.5, so col01 gets 11
                        // stars against 1 and the list takes 11/12 of the width. A call without
                        // arguments gives 0 and also lands here.
                        if (vscreenWidth / screenSize.Height >= 9.0 / 18.0)
                        {
                            ColumnWidth_m = 1.5 * 1.0 / 2.0;
                            ColumnWidth_Details = 1;
                        }
                        else
                        {
                            ColumnWidth_m = 1.5 * 1.0 / 12.0;
                            ColumnWidth_Details = 11;

                        }
                    }
                }
            }
        }
        // col01 is created with zero width in InitializeComponent, so the list stays hidden until
        // this line first runs.
        col01.Width = new GridLength(ColumnWidth_Details, GridUnitType.Star);
        ColV_Dictionary.Margin = new Thickness(5, ColV_Dictionary.Margin.Top, ColV_Dictionary.Margin.Right, ColV_Dictionary.Margin.Bottom);
        // A weight of 2 or more, here only the 11-star case, gives the list a right margin of 2
        // instead of 1.
        if (col01.Width.Value>=2)
        {
            ColV_Dictionary.Margin= new Thickness(5,ColV_Dictionary.Margin.Top, 2, ColV_Dictionary.Margin.Bottom);

        }
        else
        {
            ColV_Dictionary.Margin = new Thickness(5, ColV_Dictionary.Margin.Top, 1, ColV_Dictionary.Margin.Bottom);
        }
    }


    #region Filter



    private void ShowFilterList()
    {

        // On Android the filter row is not shown while an entry is selected.
        if (DeviceInfo.Current.Platform == DevicePlatform.Android)
        {
            if (details!=null)
                return;

        }

        // Setting index 0 raises each picker's SelectedIndexChanged handler when the index
        // actually changes, so those handlers run before the row is shown.
        Pkr_Filter.SelectedIndex = 0;
        Pkr_FilterType.SelectedIndex = 0;
        if(StLy_filterChoices!=null)
            StLy_filterChoices.IsVisible = true;
     }

    #endregion

    #endregion

    //=================================================================
    #region Layout

    private static BindingBase TranslationBinding(string key)
    {
        return ((IMarkupExtension<BindingBase>)new TranslationExtension { Key = key }).ProvideValue(null!);
    }

    private static object AppResource(string key)
    {
        // The dictionary indexer throws KeyNotFoundException when the key is absent, and the
        // callers' casts throw when the type differs.
        return Application.Current!.Resources[key];
    }

    private void AddDetailsSwipes(View view)
    {
        SwipeGestureRecognizer swipeLeft = new SwipeGestureRecognizer
        {
            Direction = SwipeDirection.Left
        };
        swipeLeft.Swiped += Deteils_Swiped;
        view.GestureRecognizers.Add(swipeLeft);
        SwipeGestureRecognizer swipeRight = new SwipeGestureRecognizer
        {
            Direction = SwipeDirection.Right
        };
        swipeRight.Swiped += Deteils_Swiped;
        view.GestureRecognizers.Add(swipeRight);
    }

    /// <summary>
    /// Lists every field this method assigns, so the compiler treats them as non-null after the
    /// call.
    /// </summary>
    [MemberNotNull(nameof(Grd_Page), nameof(col01), nameof(SLY_Details), nameof(Grd_Menue), nameof(SBar_filter),
        nameof(StLy_filterChoices), nameof(Pkr_Filter), nameof(Pkr_FilterType), nameof(ColV_Dictionary))]
    private void InitializeComponent()
    {
        GetWordType wordTypeConverter = new GetWordType();
        GetAbbreviation abbrevsConverter = new GetAbbreviation();
        Resources = new ResourceDictionary
        {
            { "wordType", wordTypeConverter },
            { "Abbrevs", abbrevsConverter }
        };

        SetBinding(TitleProperty, TranslationBinding("dictionary"));

        ToolbarItem tbi_Help = new ToolbarItem
        {
            Text = "help",
            IconImageSource = ImageSource.FromFile("icon_help_w.png"),
            ClassId = "0"
        };
        tbi_Help.Clicked += Btn_Help_Clicked;
        ToolbarItems.Add(tbi_Help);
        ToolbarItem tbi_Dictionary = new ToolbarItem
        {
            Text = "overview",
            IconImageSource = ImageSource.FromFile("icon_words_w.png")
        };
        tbi_Dictionary.Clicked += Btn_Dictionary_Clicked;
        ToolbarItems.Add(tbi_Dictionary);

        ColV_Dictionary = new CollectionView
        {
            Margin = new Thickness(0, 0, 0, 0),
            SelectionMode = SelectionMode.Single
        };
        Grid.SetRow(ColV_Dictionary, 1);
        ColV_Dictionary.SelectionChanged += ColV_Dictionary_SelectionChanged;

        // Page grid
        Grd_Page = new Grid();
        Grd_Page.SizeChanged += Grd_Page_SizeChanged;
        col01 = new ColumnDefinition { Width = new GridLength(0) };
        Grd_Page.ColumnDefinitions.Add(col01);
        Grd_Page.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

        // Details
        ScrollView scrollDetails = new ScrollView();
        Grid.SetColumn(scrollDetails, 1);

        SLY_Details = new StackLayout
        {
            Margin = new Thickness(12, 15, 10, 10),
            VerticalOptions = LayoutOptions.Start
        };
        SLY_Details.SetBinding(BindingContextProperty, new Binding("SelectedItem", source: ColV_Dictionary));
        AddDetailsSwipes(SLY_Details);

        Grid grid = new Grid
        {
            Margin = new Thickness(0, 15, 5, 0),
            RowDefinitions = {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto) }
        };

        Label label_musnad = new Label
        {
            Style = (Style)AppResource("CuneiformStyle"),
            FlowDirection = FlowDirection.RightToLeft,
            LineBreakMode = LineBreakMode.WordWrap,
            FontSize = 32,
            FontAttributes = FontAttributes.Bold,
            VerticalOptions = LayoutOptions.StartAndExpand
        };
        label_musnad.SetBinding(Label.TextProperty, "musnad");
        grid.Children.Add(label_musnad);

        Label label = new Label
        {
            LineBreakMode = LineBreakMode.WordWrap,
            VerticalOptions = LayoutOptions.StartAndExpand,
            Padding = new Thickness(2, 1),
            FontSize = 26,
            FontAttributes = FontAttributes.None,
            HorizontalOptions = LayoutOptions.EndAndExpand
        };
        label.SetBinding(Label.TextProperty, "wordAr");
        Grid.SetRow(label, 1);
        label.SetDynamicResource(VisualElement.StyleProperty, "ListItemDetailTextStyle");
        grid.Children.Add(label);
        SLY_Details.Children.Add(grid);

        BoxView boxView = new BoxView() { HeightRequest = 1, BackgroundColor = Colors.BlanchedAlmond, Margin = new Thickness(-10, 4, -10, 6) };
        SLY_Details.Children.Add(boxView);

        ScrollView scrollView = new ScrollView
        {
            Margin = new Thickness(0, 10, 0, 0)
        };

        VerticalStackLayout verticalStackLayout = new VerticalStackLayout();
        AddDetailsSwipes(verticalStackLayout);

        Label label_meaning = new Label
        {
            FontSize = 21,
            Margin = new Thickness(5, 20, 5, 0)
        };
        label_meaning.SetDynamicResource(VisualElement.StyleProperty, "ListItemDetailTextStyle");
        label_meaning.SetBinding(VisualElement.FlowDirectionProperty, new Binding(".", converter: (IValueConverter)AppResource("setFlowDirection")));
        MultiBinding meaning = new MultiBinding { Converter = (IMultiValueConverter)AppResource("LocalWord") };
        meaning.Bindings.Add(new Binding("arabic"));
        meaning.Bindings.Add(new Binding("german"));
        meaning.Bindings.Add(new Binding("english"));
        label_meaning.SetBinding(Label.TextProperty, meaning);
        verticalStackLayout.Children.Add(label_meaning);

        Grid grid2 = new Grid
        {
            ColumnDefinitions = {
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Star) },
            Margin = new Thickness(6, 7, 8, 0)
        };

        Label label_type = new Label
        {
            FontSize = 12,
            Margin = new Thickness(0, 0, 5, 0)
        };
        label_type.SetBinding(Label.TextProperty, "type");
        Grid.SetColumn(label_type, 0);
        grid2.Children.Add(label_type);

        Label label_typeNames = new Label
        {
            FontSize = 12,
            LineBreakMode = LineBreakMode.WordWrap
        };
        label_typeNames.SetBinding(Label.TextProperty, new Binding("type", converter: wordTypeConverter));
        label_typeNames.SetBinding(VisualElement.FlowDirectionProperty, new Binding(".", converter: (IValueConverter)AppResource("setFlowDirection")));
        Grid.SetColumn(label_typeNames, 1);
        grid2.Children.Add(label_typeNames);
        verticalStackLayout.Children.Add(grid2);

        VerticalStackLayout abbreVWord_Erklaerung = new VerticalStackLayout
        {
            Margin = new Thickness(0, 5, 5, 10)
        };

        Label label_varOfWord = new Label
        {
            Margin = new Thickness(0, 25, 0, 0),
            HorizontalTextAlignment = TextAlignment.Center
        };
        FormattedString formattedString_varOfWord = new FormattedString();
        Span span = new Span
        {
            FontSize = 18,
            FontAttributes = FontAttributes.Bold
        };
        span.SetBinding(Span.TextProperty, "wordAr");
        formattedString_varOfWord.Spans.Add(span);
        formattedString_varOfWord.Spans.Add(new Span
        {
            Text = "  =   "
        });
        span = new Span
        {
            FontSize = 16
        };
        span.SetBinding(Span.TextProperty, "wordLt");
        formattedString_varOfWord.Spans.Add(span);
        formattedString_varOfWord.Spans.Add(new Span
        {
            Text = "     ("
        });
        span = new Span
        {
            FontSize = 13
        };
        span.SetBinding(Span.TextProperty, new Binding("grammer", converter: abbrevsConverter));
        formattedString_varOfWord.Spans.Add(span);
        formattedString_varOfWord.Spans.Add(new Span
        {
            Text = ") "
        });
        span = new Span
        {
            FontSize = 13
        };
        span.SetBinding(Span.TextProperty, new Binding("gender", converter: abbrevsConverter));
        formattedString_varOfWord.Spans.Add(span);
        label_varOfWord.FormattedText = formattedString_varOfWord;

        abbreVWord_Erklaerung.Children.Add(label_varOfWord);
        verticalStackLayout.Children.Add(abbreVWord_Erklaerung);

        Label label_mainWord = new Label
        {
            FontSize = 17,
            LineHeight = 1.2,
            Margin = new Thickness(5, 0, 5, 5)
        };
        FormattedString formattedStringOfWord = new FormattedString();
        formattedStringOfWord.Spans.Add(new Span { Text = "الجذر: ", FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Span)) });
        span = new Span { FontAttributes = FontAttributes.Bold };
        span.SetBinding(Span.TextProperty, "mainWordAr");
        formattedStringOfWord.Spans.Add(span);
        formattedStringOfWord.Spans.Add(new Span { Text = "    " });
        formattedStringOfWord.Spans.Add(new Span { Text = "Root: ", FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Span)) });
        span = new Span { FontAttributes = FontAttributes.Bold };
        span.SetBinding(Span.TextProperty, "mainWordLt");
        formattedStringOfWord.Spans.Add(span);
        label_mainWord.FormattedText = formattedStringOfWord;

        verticalStackLayout.Children.Add(label_mainWord);

        Label label_more = new Label
        {
            HorizontalOptions = LayoutOptions.EndAndExpand,
            FontSize = 15,
            LineHeight = 1,
            Margin = new Thickness(5, 10, 5, 0)
        };
        label_more.SetBinding(Label.TextProperty, "more");
        verticalStackLayout.Children.Add(label_more);

        Label label_example = new Label
        {
            HorizontalOptions = LayoutOptions.EndAndExpand,
            FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
            LineHeight = 1,
            Margin = new Thickness(5, 12, 5, 0)
        };
        label_example.SetBinding(Label.TextProperty, "example");
        verticalStackLayout.Children.Add(label_example);

        scrollView.Content = verticalStackLayout;
        SLY_Details.Children.Add(scrollView);

        boxView = new BoxView() { HeightRequest = 1, BackgroundColor = Colors.BlanchedAlmond, Margin = new Thickness(-15, 5, -15, 2) };
        SLY_Details.Children.Add(boxView);

        Microsoft.Maui.Controls.Switch switch_addFavirtits = new Microsoft.Maui.Controls.Switch
        {
            HorizontalOptions = LayoutOptions.EndAndExpand,
            VerticalOptions = LayoutOptions.End,
        };
        switch_addFavirtits.SetBinding(Microsoft.Maui.Controls.Switch.IsToggledProperty, new Binding("isSelected", BindingMode.TwoWay));
        SLY_Details.Children.Add(switch_addFavirtits);

        scrollDetails.Content = SLY_Details;
        Grd_Page.Children.Add(scrollDetails);

        // Menu with filter and word list
        Grd_Menue = new Border
        {
            StrokeThickness = 3,
            Margin = new Thickness(-6, -4, 0, 3)
        };

        Grid grid_Menue = new Grid
        {
            RowDefinitions = {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star) }
        };

        Frame frame_Filter = new Frame
        {
            BackgroundColor = (Color)AppResource("Accent"),
            Padding = new Thickness(5, 10, 5, 0),
            CornerRadius = 0
        };
        Grid.SetRow(frame_Filter, 0);

        StackLayout stackLayout_Filter = new StackLayout
        {
            Margin = new Thickness(0, 0, 0, 0)
        };

        Grid grid_Search = new Grid
        {
            HeightRequest = 45,
            ColumnDefinitions = {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Auto) }
        };

        SBar_filter = new SearchBar
        {
            FontSize = Device.GetNamedSize(NamedSize.Small, typeof(SearchBar)),
            VerticalOptions = LayoutOptions.StartAndExpand,
            Margin = new Thickness(0, 0, 8, 0),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            PlaceholderColor = Colors.Gray,
            TextColor = Colors.Black,
            HorizontalTextAlignment = TextAlignment.Center
        };
        SBar_filter.SetBinding(SearchBar.PlaceholderProperty, TranslationBinding("filterText"));
        SBar_filter.TextChanged += SBar_filter_TextChanged;
        grid_Search.Children.Add(SBar_filter);

        ImageButton btn_ShowStLy = new ImageButton
        {
            Source = ImageSource.FromFile("icon_search.png"),
            WidthRequest = 30,
            HeightRequest = 30,
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.Center
        };
        Grid.SetColumn(btn_ShowStLy, 1);
        btn_ShowStLy.Clicked += Btn_ShowStLy_Clicked;
        grid_Search.Children.Add(btn_ShowStLy);

        Label label_Count = new Label
        {
            BindingContext = ColV_Dictionary,
            VerticalOptions = LayoutOptions.Center,
            FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
            Padding = new Thickness(10, 0),
            TextColor = Colors.Blue
        };
        label_Count.SetBinding(Label.TextProperty, "ItemsSource.Count");
        Grid.SetColumn(label_Count, 2);
        grid_Search.Children.Add(label_Count);

        stackLayout_Filter.Children.Add(grid_Search);

        StLy_filterChoices = new HorizontalStackLayout
        {
            Spacing = 8,
            Margin = new Thickness(5, 6, 5, 0),
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            IsVisible = false
        };

        Pkr_Filter = new Picker
        {
            Margin = new Thickness(0, 0, 0, 13),
            VerticalOptions = LayoutOptions.StartAndExpand
        };
        Pkr_Filter.SetBinding(Picker.TitleProperty, TranslationBinding("filterSelect"));
        Pkr_Filter.SelectedIndexChanged += Pkr_Filter_SelectedIndexChanged;
        StLy_filterChoices.Children.Add(Pkr_Filter);

        Pkr_FilterType = new Picker
        {
            Margin = new Thickness(0, 0, 0, 13),
            VerticalOptions = LayoutOptions.StartAndExpand,
            HorizontalOptions = LayoutOptions.CenterAndExpand
        };
        Pkr_FilterType.SetBinding(Picker.TitleProperty, TranslationBinding("filterSelectType"));
        Pkr_FilterType.SelectedIndexChanged += Pkr_FilterType_SelectedIndexChanged;
        StLy_filterChoices.Children.Add(Pkr_FilterType);

        stackLayout_Filter.Children.Add(StLy_filterChoices);
        frame_Filter.Content = stackLayout_Filter;
        grid_Menue.Children.Add(frame_Filter);

        grid_Menue.Children.Add(ColV_Dictionary);
        Grd_Menue.Content = grid_Menue;
        Grd_Page.Children.Add(Grd_Menue);

        Content = Grd_Page;

        NameScope pageScope = new NameScope();
        ColV_Dictionary.ItemTemplate = new DataTemplate(() => new WordTemplate(new object[] { grid_Menue, Grd_Menue, Grd_Page, this }, pageScope).LoadDataTemplate());
    }

    private sealed partial class WordTemplate
    {
        private readonly object[] parentValues;
        /// <summary>
        /// Created once in InitializeComponent and shared by every item the template builds.
        /// </summary>
        private readonly NameScope pageScope;

        // parentValues: the list's ancestors up to the page, innermost first; the outer name scopes are all the page's.
        internal WordTemplate(object[] parentValues, NameScope pageScope)
        {
            this.parentValues = parentValues;
            this.pageScope = pageScope;
        }
    }

    #endregion
}
