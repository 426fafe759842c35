/*
 * Sends DMX channel values over a serial port as ASCII text commands. setComName has to be called
 * before openPort, and openPort before SendData. openPort creates a 19200-baud 8N1 SerialPort for
 * the stored name, closing and replacing one opened under another name, and returns "okay" or the
 * exception message; closePort and readPort report the same way. The other interface members do
 * nothing or return fixed 0 or null.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;	

namespace Lichtsteuerung
{
    public class DMXCom : IDMX
    {
        string ComName;
        SerialPort port;


        public DMXCom()
        {
        }

        public string openPort()
        {
            string ergebnis = "okay";
            try
            {
                if (port == null || port.PortName != ComName)
                {
                    if (port != null)
                    {
                        port.Close();
                    }
                    port = new SerialPort(ComName, 19200, Parity.None, 8, StopBits.One);
                }
                if (!port.IsOpen)
                {
                    port.Open();
                }
            }
            catch (Exception e)
            {
                ergebnis = e.Message;
            }
            return ergebnis;
        }
        /// <summary>
        /// Builds one string for the whole batch and writes it in a single call. Each
        /// single-channel command becomes C, the channel minus one as three digits, L and the value
        /// as three digits: channel 1 at 255 gives C000L255. Commands with more than two channels
        /// only raise a message box and are left out while the rest is sent.
        /// </summary>
        public bool SendData(List<DMXBefehl> kanalwerte)
        {
            string bufferstring = "";
            bool ergebnis = true;
            foreach (DMXBefehl db in kanalwerte)
            {
                if (db.kanal.Length == 1)
                {
                    bufferstring += "C" + (db.kanal[0] - 1).ToString().PadLeft(3, '0') + "L" + (db.wert).ToString().PadLeft(3, '0');
                }
                else if (db.kanal.Length == 2)        // Wert wird auf zwei Breite Kanaele ausgewertet
                {
                    // A two-channel command splits the value into high and low parts: 1000 sends 3
                    // on the first channel and 232 on the second.
                    bufferstring += "C" + (db.kanal[0] - 1).ToString().PadLeft(3, '0') + "L" + (db.wert / 256).ToString().PadLeft(3, '0');
                    bufferstring += "C" + (db.kanal[1] - 1).ToString().PadLeft(3, '0') + "L" + (db.wert % 256).ToString().PadLeft(3, '0');
                }
                else
                {
                    MessageBox.Show("Eine Kanallänge größer als 2 ist noch nicht implementiert!");
                }
            }
            try
            {
                // If openPort has not run, port is null and the resulting exception is also caught
                // here, giving false.
                port.Write(bufferstring);
            }
            catch (Exception e)
            {
                MessageBox.Show("Fehler beim Senden der Daten\n" + e.ToString());
                ergebnis = false;
            }
            return ergebnis;
        }
        public string closePort()
        {
            string ergebnis = "okay";
            try
            {
                port.Close();
            }
            catch (Exception e)
            {
                ergebnis = e.Message;
            }
            return ergebnis;
        }

        public string readPort()
        {
            string ergebnis = "okay readPort";
            try
            {
                // Reports only how many bytes are waiting; nothing is taken from the buffer.
                int anzahl = port.BytesToRead;
                ergebnis = "ergebnis: " + anzahl;
            }
            catch (Exception e)
            {
                ergebnis = e.Message;
            }
            return ergebnis;
        }

        #region interface-methoden

        public void setComName(string pComName)
        {
            ComName = pComName;
        }
        public string getComName()
        {
            return ComName;
        }

        public void Show(bool show)
        {
            
        }
        public int getWertOut(int a)
        {
            return 0;
        }
        public int getWertProg(int a)
        {
            return 0;
        }

        public List<DMXBefehl> getWerteProg()
        {
            return null;
        }

        #endregion


    }
}
