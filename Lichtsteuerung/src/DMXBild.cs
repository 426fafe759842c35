using System.Drawing;

namespace Lichtsteuerung
{
    /// <summary>
    /// Picture shown by a slider with picture while its value lies from von to bis, both
    /// inclusive. The file lies in the folder Bilder below the working directory.
    /// </summary>
    public class DMXBild
    {
        public byte von = 0;
        public byte bis = 0;
        public string name = "";
        public Image bild = null;

        public DMXBild()
        {
        }

        /// <summary>
        /// A missing file throws here, as it does in ElementKonfig.
        /// </summary>
        public DMXBild(byte pvon, byte pbis, string pname)
        {
            this.von = pvon;
            this.bis = pbis;
            this.name = pname;
            this.bild = Image.FromFile("Bilder//" + pname);
        }

        /// <summary>
        /// The copy shares the loaded picture.
        /// </summary>
        public DMXBild copy()
        {
            DMXBild kopie = new DMXBild();
            kopie.von = this.von;
            kopie.bis = this.bis;
            kopie.name = this.name;
            kopie.bild = this.bild;
            return kopie;
        }
    }
}
