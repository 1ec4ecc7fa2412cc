/*
 * Runs the status-page listener on its own thread. Start records the port and launches Listen,
 * which retries binding on all IPv4 addresses every 5 seconds until it succeeds. Listen then
 * starts accepting through one reused SocketAsyncEventArgs and waits while check stays 2. OnAccept
 * adds each connected socket to listReceivers under a lock and re-arms itself. PeriodicCheck
 * removes disconnected receivers and recounts nConnections. Stop sets check to 1, closes every
 * receiver, and waits for Listen to close the listening socket and set check to 0. listReceivers
 * is shared with MonitorSocket, which must lock it too.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Braroro.Italia.TC.Libs.OmniaTcp
{
    public class TCPServer : ITCPServer
    {
        IPAddress myIP = IPAddress.Any;
        int iPort;
        IPEndPoint myServer=null;
        public List<PageSocket> listReceivers = new List<PageSocket>();
        /// <summary>
        /// 2 while running, 1 once Stop has begun, 0 after Listen has closed its socket.
        /// </summary>
        public volatile int check; /*	flag per definire lo stato del server	*/
        public volatile int nConnections;
        Thread threadListen = null;

        public void Start(int port)
        {
            iPort = port;
            check = 2;
            threadListen = new Thread(new ThreadStart(Listen));
            threadListen.Start();
        }

        public void Stop()
        {
            // Stop acts only while running, so a second call or a call before Start does nothing.
            if (check == 2)
            {
                check = 1;
                lock (listReceivers)
                {
                    foreach (PageSocket receiver in listReceivers)
                    {
                        if (receiver.socket != null && receiver.socket.Connected)
                            receiver.socket.Close();
                    }
                    listReceivers.Clear();
                }
                // Waits up to 10 × 500 ms = 5 seconds for Listen to report 0.
                for (int k = 0; k < 10 && check != 0; k++)
                    Thread.Sleep(500);

                if (check!=0 && threadListen.IsAlive)
                    threadListen.Abort();
                threadListen = null;
            }
        }

        public void PeriodicCheck()
        {
            int n = 0;
            lock (listReceivers)
            {
                for (int i = 0; i < listReceivers.Count; i++)
                {
                    PageSocket receiver = listReceivers[i];
                    if (receiver.socket != null && receiver.socket.Connected)
                    {
                        n++;
                    }
                    else
                    {
                        // i-- keeps the index on the element that slides into the removed slot;
                        // removing index 2 of 5 re-examines the new index 2.
                        listReceivers.RemoveAt(i--);
                    }
                }
                // The count is rebuilt from the list, correcting any drift from the decrements in
                // MonitorSocket.
                nConnections = n;
            }
        }

        /*
         * Accetta le connessioni subito e riceve i comandi
         */
        public void Listen()
        {
            try
            {
                System.Net.Sockets.Socket serverSocket1 = null;
                SocketAsyncEventArgs ae = new SocketAsyncEventArgs();
                ae.Completed += new EventHandler<SocketAsyncEventArgs>(OnAccept);

                bool bOK = false;
                // Only SocketException, for example a port still in use, triggers the 5-second
                // retry. Any other exception leaves Listen through the outer catch.
                while (!bOK)
                {
                    try
                    {
                        myServer = new IPEndPoint(myIP, iPort);
                        serverSocket1 = new System.Net.Sockets.Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                        serverSocket1.Bind(myServer);
                        serverSocket1.Listen(50);
                        // AcceptAsync returns false when it completed synchronously; Completed is
                        // then not raised, so OnAccept is called directly.
                        if (!serverSocket1.AcceptAsync(ae))
                            OnAccept(serverSocket1, ae);
                        bOK = true;
                    }
                    catch (SocketException)
                    {
                        Thread.Sleep(5000);
                    }
                }
                // Polls every 100 ms for Stop to change check.
                while (check == 2)
                {
                    Thread.Sleep(100);
                }
                serverSocket1?.Close();
                check = 0;
            }
            catch (Exception)
            {
                return;
            }
        }

        public void OnAccept(object sender, SocketAsyncEventArgs ev)
        {

            try
            {
                // Once stopping has begun, the accept is not re-armed, which ends the accept
                // chain.
                if (check < 2)
                    return;
                System.Net.Sockets.Socket Listener = (System.Net.Sockets.Socket)sender;
                if (ev.AcceptSocket.Connected)
                {
                    PageSocket receiver = new PageSocket();
                    receiver.socket = ev.AcceptSocket;
                    lock (listReceivers)
                    {
                        nConnections++;
                        listReceivers.Add(receiver);
                    }
                }
                // AcceptSocket is cleared so the reused args let the next AcceptAsync create a new
                // socket.
                ev.AcceptSocket = null;
                if (!Listener.AcceptAsync(ev))
                    OnAccept(Listener, ev);
            }
            catch (Exception)
            {
                // Any exception, such as the listening socket being closed, ends the accept chain
                // silently.
                return;
            }
        }
    }
}
