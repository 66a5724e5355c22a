/*
 * Listens on the loopback address and answers just enough SMTP for a client to send mail, keeping
 * each message's text between DATA and its closing dot as one string in Mails. The constructor
 * starts the listener and a background thread that serves one connection at a time. The thread
 * adds to Mails under a lock on it, while tests read Mails from their own thread. Dispose stops
 * the listener, which ends the thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace TEMPer232U.Tests
{
    /// <summary>
    /// A local SMTP server on port 25 that keeps each mail it receives (headers and body).
    /// /etc/hosts points mail.devicemaker.example at it.
    /// </summary>
    public class SmtpSink : IDisposable
    {
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 25);
        public readonly List<string> Mails = new List<string>();

        public SmtpSink()
        {
            listener.Start();
            // As a background thread it does not keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        var reader = new StreamReader(client.GetStream());
                        var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
                        writer.WriteLine("220 sink");
                        string line, data = null;
                        // Commands are read until QUIT or until the client closes the connection.
                        while ((line = reader.ReadLine()) != null && !line.StartsWith("QUIT"))
                        {
                            if (data == null)
                            {
                                // Outside DATA every command gets 250 OK, while DATA starts
                                // collecting lines and answers 354.
                                data = line.StartsWith("DATA") ? "" : null;
                                writer.WriteLine(data == null ? "250 OK" : "354 go on");
                            }
                            else if (line != ".")
                            {
                                // Lines are joined with \n instead of CRLF, and a leading dot is
                                // kept as sent.
                                data += line + "\n";
                            }
                            else
                            {
                                // A lone dot ends the mail, and the server goes back to answering
                                // commands.
                                lock (Mails) Mails.Add(data);
                                data = null;
                                writer.WriteLine("250 OK");
                            }
                        }
                        writer.WriteLine("221 bye");
                    }
                }
            }
            catch (Exception)
            {
                // stopped
            }
        }

        public void Dispose()
        {
            // Stopping makes the blocked AcceptTcpClient throw, and the catch in Serve takes that
            // as the end.
            listener.Stop();
        }
    }
}
