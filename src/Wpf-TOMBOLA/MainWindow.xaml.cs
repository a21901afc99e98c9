/*
 * Drives the window for a 1–90 number draw. The constructor builds one gray cell per number and
 * colours the cells from the board state. Each Estrai click draws a number, shifts the last two
 * shown values back one slot, and turns every drawn cell green. Nuovo resets the board and the
 * three text fields and re-enables drawing.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Wpf_TOMBOLA
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// celle[i] shows number i+1, and AggiornaUI relies on this index order, which
        /// CreaTabellone sets up.
        /// </summary>
        private List<TextBlock> celle = new List<TextBlock>();
        Tabellone tabellone;

        public MainWindow()
        {
            InitializeComponent();
            tabellone = new Tabellone();
            CreaTabellone();
            AggiornaUI();
        }

        private void CreaTabellone()
        {
            // Clearing both collections first keeps celle and the grid's children in step if the
            // board is rebuilt.
            gridTabellone.Children.Clear();
            celle.Clear();

            for (int i = 1; i <= 90; i++)
            {
                // The "D2" format pads to two digits, so 7 shows as "07".
                TextBlock cella = new TextBlock
                {
                    Text = i.ToString("D2"),
                    TextAlignment = TextAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Stretch,
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    Background = System.Windows.Media.Brushes.LightGray,
                    Margin = new Thickness(2)
                };
                celle.Add(cella);
                gridTabellone.Children.Add(cella);
            }
        }
        private void Estrai_Click(object sender, RoutedEventArgs e)
        {
            int estratto = tabellone.Estrai();

            // The oldest slot is filled first, so each value moves back one place before it is
            // overwritten.
            txtPrecedente2.Text = txtPrecedente.Text;
            txtPrecedente.Text = txtEstratto.Text;
            txtEstratto.Text = estratto.ToString();

            AggiornaUI();

            // After the 90th draw the fields are cleared and the button is disabled, so Estrai's
            // -1 result can never be shown.
            if (tabellone.Completato())
            {
                txtPrecedente2.Text = "";
                txtPrecedente.Text = "";
                txtEstratto.Text = "";

                btnEstrai.IsEnabled = false;
                MessageBox.Show("Tutti i numeri sono stati estratti!");
            }
        }

        private void Nuovo_Click(object sender, RoutedEventArgs e)
        {
            tabellone.Nuovo();
            txtPrecedente2.Text = "";
            txtPrecedente.Text = "";
            txtEstratto.Text = "";
            btnEstrai.IsEnabled = true;
            AggiornaUI();
        }


        private void AggiornaUI()
        {
            for (int i = 0; i < celle.Count; i++)
            {
                int numero = i + 1;
                if (tabellone.EsisteNumero(numero))
                {
                    celle[i].Background = System.Windows.Media.Brushes.LightGreen;
                }
                else
                {
                    celle[i].Background = System.Windows.Media.Brushes.LightGray;
                }
            }
        }
    }
}
