/*
 * Builds the about page by calling InitializeComponent in its constructor.
 */
namespace M_ArabicMusnad_Dictionary;

public partial class P_About : ContentPage
{
    public P_About()
    {
        InitializeComponent();
    }
}
