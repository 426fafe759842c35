using System.Collections.Generic;

namespace Lichtsteuerung
{
    /// <summary>
    /// Maps one input channel to one or more output channels; duplicates are kept.
    /// </summary>
    class DMXInMapping
    {
        private List<int> outKanaele = new List<int>();
        public DMXInMapping(int inKanal, int outKanal)
        {
            this.inKanal = inKanal;
            this.outKanaele.Add(outKanal);
        }
        public int inKanal;
        public void addOutKanal(int kanal)
        {
            this.outKanaele.Add(kanal);
        }
        /// <summary>
        /// Channel 5 mapped to 1 and 2 gives "5: 1, 2, " plus a line break.
        /// </summary>
        public override string ToString()
        {
            string ergebnis = inKanal +": ";
            foreach (int kanal in outKanaele)
            {
                ergebnis+=kanal + ", ";                
            }
            return ergebnis+"\n";
        }
    }
}
