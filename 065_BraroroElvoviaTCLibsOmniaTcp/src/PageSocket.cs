/*
 * Holds one client socket, the last text sent to it and the page-1 request it made, and parses
 * that client's NUL-separated requests, each a code and a value joined by a space.
 */
namespace Braroro.Elvovia.TC.Libs.OmniaTcp
{
    using System.Net.Sockets;
    using System.Text;

    internal class PageSocket
    {
        public Socket socket;
        public string strPageLog = "";
        public string strSent;
        public string strPage1;

        /// <summary>
        /// Returns 0 when there is nothing to read, -1 when no well-formed pair arrived, otherwise
        /// the code of the last pair.
        /// </summary>
        public int ReceivePageRequest()
        {
            if (this.socket == null)
            {
                return 0;
            }

            if (!this.socket.Connected)
            {
                return 0;
            }

            if (this.socket.Available <= 0)
            {
                return 0;
            }

            byte[] array = new byte[2048];
            int num = -1;
            if (this.socket.Receive(array) > 0)
            {
                // Trimming the NUL padding and then splitting on NUL turns "1 abc" followed by
                // NULs into the single entry "1 abc"; entries without exactly one space are
                // ignored.
                string[] array2 = Encoding.ASCII.GetString(array, 0, array.Length).Trim(default(char)).Split('\0');
                foreach (string text in array2)
                {
                    string[] array3 = text.Split(' ');
                    if (array3.Length != 2)
                    {
                        continue;
                    }

                    // A non-numeric code makes int.Parse throw.
                    num = int.Parse(array3[0]);
                    if (num == 1)
                    {
                        this.strPageLog = array3[1];
                    }
                }
            }

            return num;
        }

        public void Close()
        {
            this.socket.Close();
        }
    }
}
