using System.Collections.Generic;

namespace Lichtsteuerung
{
    /// <summary>
    /// An output for channel commands: the serial box, uDMX, DMX FX5, Art-Net, the dummy window,
    /// the visualisation and the DMX dispatcher itself.
    /// </summary>
    public interface IDMX
    {
        string openPort();
        string closePort();
        string readPort();
        void setComName(string pComName);
        string getComName();
        bool SendData(List<DMXBefehl> kanalwerte);
        void Show(bool show);
        int getWertOut(int a);
        int getWertProg(int a);
        List<DMXBefehl> getWerteProg();
    }
}
