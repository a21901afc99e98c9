/*
 * Holds the state of a 90-number draw. numeri keeps the numbers not yet drawn, and numeriEstratti
 * keeps the drawn ones in draw order. Estrai moves one random number from the first list to the
 * second. Nuovo refills 1 to 90 and empties the drawn list, and the constructor calls it so a new
 * board is ready to draw. The remaining methods read numeriEstratti to report the drawn state as
 * text or per number.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Wpf_TOMBOLA
{
    class Tabellone
    {
        private List<int> numeri;
        private List<int> numeriEstratti;
        Random rand;

        public Tabellone()
        {
            numeri = new List<int>();
            numeriEstratti = new List<int>();
            rand = new Random();
            Nuovo();
        }

        public void Nuovo()
        {
           numeri.Clear();
            numeriEstratti.Clear();
            for (int i = 1; i <= 90; i++)
            {
                numeri.Add(i);
            }
        }

        public int Estrai()
        {
            if (Completato())
                return -1;

            // The Completato guard keeps numeri non-empty here. Next's upper bound is exclusive,
            // so indice ranges from 0 to Count-1.
            int indice = rand.Next(0, numeri.Count);
            int estratto = numeri.ElementAt(indice);

            numeri.Remove(estratto);
            numeriEstratti.Add(estratto);

            return estratto;
        }

        public bool Completato()
        {
            return numeri.Count == 0;
        }

        public string StampaEstratti()
        {
            string output = string.Empty;
            foreach (int num in numeriEstratti)
            {
                output += num + " ";
            }
            return output.TrimEnd();
        }
        public string StampaTabellone()
        {
            string output = string.Empty;
            for (int i = 1; i <= 90; i++)
            {
                if (numeriEstratti.Contains(i))
                {
                    output += $"[{i:D2}]"; // Estratto
                }
                else
                {
                    output += "[--]";      // Non estratto
                }

                // Every tenth number ends a row, giving nine rows of ten.
                if (i % 10 == 0) output += "\n"; // Vai a capo ogni 10
            }
            return output;
        }

        public bool EsisteNumero(int n)
        {
            return numeriEstratti.Contains(n);
        }





    }
}
