namespace ProjetoTcc
{
    using System.Windows;
    using MahApps.Metro.Controls;

    /// <summary>
    /// Interaction logic for About.xaml
    /// </summary>
    public partial class About : MetroWindow
    {

        /// <summary>
        /// Cria uma instância da classe
        /// </summary>
        public About()
        {
            // Builds the button declared in About.xaml and wires its Click to
            // CloseButton_Click; without this call CloseButton stays null and the window shows
            // nothing.
            InitializeComponent();
        }

        /// <summary>
        /// Fecha a janela
        /// </summary>
        /// <param name="sender">obj</param>
        /// <param name="e">Evento disparado</param>
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // Closing ends this window only, so the application keeps running with its other
            // windows.
            this.Close();
        }
    }
}
