/*
 * Tests for Tabellone: drawing yields each number from 1 to 90 exactly once and then -1, Nuovo
 * restarts the game, and the drawn numbers and the board print correctly. The shared helper draws
 * every number and cross-checks Completato and EsisteNumero after each draw. Tests compare output
 * against the values Estrai returned rather than against fixed numbers.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Wpf_TOMBOLA
{
    public class TabelloneTests
    {
        // Estrae tutti i numeri, controllando dopo ogni estrazione quelli segnati sul tabellone.
        private static void EstraiTutti(Tabellone tabellone)
        {
            List<int> estratti = new List<int>();
            for (int i = 1; i <= 90; i++)
            {
                Assert.False(tabellone.Completato());
                int estratto = tabellone.Estrai();
                Assert.InRange(estratto, 1, 90);
                Assert.DoesNotContain(estratto, estratti);
                estratti.Add(estratto);
                // The sorted drawn numbers must equal exactly the numbers EsisteNumero reports, so
                // a number is marked if and only if it has been drawn.
                Assert.Equal(estratti.OrderBy(n => n), Enumerable.Range(1, 90).Where(tabellone.EsisteNumero));
            }
            Assert.True(tabellone.Completato());
        }

        [Fact]
        public void Estrai_DaTuttiINumeriUnaVoltaPoiMenoUno()
        {
            Tabellone tabellone = new Tabellone();
            EstraiTutti(tabellone);
            string stampa = tabellone.StampaEstratti();

            // Once all 90 numbers are drawn, a further draw returns -1 and the printed list stays
            // unchanged.
            Assert.Equal(-1, tabellone.Estrai());
            Assert.True(tabellone.Completato());
            Assert.Equal(stampa, tabellone.StampaEstratti());
        }

        [Fact]
        public void Nuovo_RicominciaLaPartita()
        {
            Tabellone tabellone = new Tabellone();
            for (int i = 0; i < 10; i++)
            {
                tabellone.Estrai();
            }

            tabellone.Nuovo();

            Assert.False(tabellone.Completato());
            // After Nuovo, no number from 1 to 90 may still be marked.
            Assert.DoesNotContain(Enumerable.Range(1, 90), tabellone.EsisteNumero);
            Assert.Equal("", tabellone.StampaEstratti());
            EstraiTutti(tabellone);
        }

        [Fact]
        public void StampaEstratti_NellOrdineDiEstrazione()
        {
            Tabellone tabellone = new Tabellone();
            Assert.Equal("", tabellone.StampaEstratti());

            List<int> estratti = new List<int> { tabellone.Estrai(), tabellone.Estrai(), tabellone.Estrai() };

            Assert.Equal(string.Join(" ", estratti), tabellone.StampaEstratti());
        }

        [Fact]
        public void StampaTabellone_NoveRigheDiDieciCaselle()
        {
            Tabellone tabellone = new Tabellone();
            List<int> estratti = new List<int> { tabellone.Estrai(), tabellone.Estrai(), tabellone.Estrai() };

            string[] righe = tabellone.StampaTabellone().Split('\n');

            Assert.Equal(10, righe.Length);
            // Each row ends with a newline, so Split leaves an empty tenth piece.
            Assert.Equal("", righe[9]);
            for (int n = 1; n <= 90; n++)
            {
                string attesa = estratti.Contains(n) ? $"[{n:D2}]" : "[--]";
                // Each cell is 4 characters wide, so number n sits in row (n-1)/10 at offset
                // (n-1)%10*4: for example, 37 is in row 3 at offset 24.
                Assert.Equal(attesa, righe[(n - 1) / 10].Substring((n - 1) % 10 * 4, 4));
            }
            // Ten cells of 4 characters give exactly 40 characters per row, with no separator
            // between cells.
            Assert.All(righe.Take(9), riga => Assert.Equal(40, riga.Length));
        }
    }
}
