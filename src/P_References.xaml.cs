/*
 * A page with no logic of its own beyond building its XAML layout.
 */
namespace M_ArabicMusnad_Dictionary;

public partial class P_References : ContentPage
{
    public P_References()
    {
        InitializeComponent();
    }
}
