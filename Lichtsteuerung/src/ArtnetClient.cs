/*
 * UDP client for one node that holds the full packet Send transmits: header bytes, then channel
 * values from index 18.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;

namespace Lichtsteuerung
{   
    public class ArtnetClient:UdpClient
    {
        private static byte[] artNet = new ASCIIEncoding().GetBytes("Art-Net");
        public byte[] data = new byte[530];

        public ArtnetClient(string ip, int port): base(ip, port)
        {
            // Bytes 14 and 15 start at zero here and take the universe later.
            artNet.CopyTo(data,0);
            data[ 7]=0x00;
            data[ 8]=0x00;
            data[ 9]=0x50;
            data[10]=0x00;
            data[11]=0x0E;
            data[12]=0x00;
            data[13]=0x00;            
            data[14]=0x00;           
            data[15]=0x00;
            data[16]=0x02;
            data[17]=0x00;
        }
        public void Send()
        {
            base.Send(data, data.Length);
        }
        /// <summary>
        /// The list box shows this local endpoint as the entry's text.
        /// </summary>
        public override string ToString()
        {
            return Client.LocalEndPoint.ToString();
        }
    }
}
