/*
 * Main window: its first button opens a new PEK_1 window on each click and leaves this one open,
 * and its second button closes this window.
 */
using System.Windows;
namespace Test
{
    public partial class MainWindow : Window
    {
        readonly string[] pek_1 = { "Проверка_1" };
        readonly string[] pek_2 = {""};

        public MainWindow()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var window = new PEK_1();
            window.Show();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
