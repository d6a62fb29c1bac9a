/*
 * Shell that loads its XAML layout and, in Shell_Appearing, sets its flow direction from
 * App.SetFlowDirection.
 */
namespace M_ArabicMusnad_Dictionary
{
    public partial class AppShell : Shell
    {
        public AppShell()
        {
            InitializeComponent();
        }

        private void Shell_Appearing(object sender, EventArgs e)
        {
            FlowDirection = App.SetFlowDirection();
        }
    }
}
