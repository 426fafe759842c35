/*
 * Factors integers into primes and keeps, across calls, the highest power seen for each prime.
 * getLaenge therefore returns the least common multiple of all numbers passed to zerlege, capped
 * at 32766. collection holds only the last number's factors, and ergebnis holds the running
 * maxima.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    public class primfakt
    {
        ArrayList collection = new ArrayList();
        ArrayList ergebnis = new ArrayList();
        public primfakt()
        {
        }


        /// <summary>
        /// Example: zerlege(12) gives 2^2·3, then zerlege(18) gives 2·3^2, so ergebnis becomes 2^2
        /// and 3^2 and getLaenge returns 36; ergebnis is never cleared.
        /// </summary>
        public void zerlege(int zahl)
        {
            collection.Clear();
            zerlege(zahl, 2);
            bool vorhanden;
            foreach (Primzahl p in collection)
            {
                vorhanden = false;
                foreach (Primzahl e in ergebnis)
                {
                    if (p.zahl == e.zahl)
                    {
                        vorhanden = true;
                        if (p.anzahl > e.anzahl)
                        {
                            e.anzahl = p.anzahl;
                        }
                        break;
                    }
                }
                if (!vorhanden)
                {
                    ergebnis.Add(p);
                }
            }
        }
        /// <summary>
        /// Trial division from start up to half the number. The first divisor found is the smallest
        /// prime factor, so it is counted and the quotient is factored from that divisor onward. If
        /// nothing divides, the remaining number is prime; for 1 this records 1 as a factor.
        /// </summary>
        private void zerlege(int zahl, int start)
        {
            for (int i = start; i <= zahl / 2; i++)
            {
                if (zahl % i == 0)
                {
                    add(i);
                    zerlege(zahl / i, i);
                    return;
                }
            }
            add(zahl);
        }
        /// <summary>
        /// Raises the count of a prime already listed, or adds it with count 1.
        /// </summary>
        private void add(int primzahl)
        {
            foreach (Primzahl p in collection)
            {
                if (p.zahl == primzahl)
                {
                    p.add_1();
                    return;
                }
            }
            collection.Add(new Primzahl(primzahl));
        }

        /// <summary>
        /// Prints only the factors of the last number passed to zerlege, one line each.
        /// </summary>
        public void ausgabe(RichTextBox tb)
        {
            foreach (Primzahl p in collection)
            {
                tb.AppendText(p.ToString());
            }
        }
        public int getLaenge()
        {
            double ergebnisD = 1.0;
            foreach (Primzahl p in ergebnis)
            {
                ergebnisD *= Math.Pow(p.zahl, p.anzahl);
            }
            // Products above 32767 become 32766; the product is built in a double, so it cannot
            // overflow an int before this check.
            if (ergebnisD > 32767) ergebnisD = 32766;
            return Convert.ToInt32(ergebnisD);
        }
    }

    public class Primzahl
    {
        public int zahl;
        public int anzahl = 0;
        public Primzahl(int pzahl)
        {
            zahl = pzahl;
            anzahl = 1;
        }
        public void add_1()
        {
            anzahl = anzahl + 1;
        }
        public override string ToString()
        {
            return "Zahl: " + zahl + " - " + anzahl + "\n";
        }
    }
}
