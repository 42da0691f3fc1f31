/*
 * Drives the Add ADFS Server form against a loopback https server on a free port, which answers
 * every request with one fixed metadata document. A certificate from the test folder is the
 * server's TLS certificate and, re-exported with a password, also the private certificate picked
 * in the form. A Windows Forms timer plays the user: it fills the form once, answers the
 * certificate dialog and records any other window as an error. A second test calls the relying
 * party box's Leave handler directly to check how an IP address is rewritten.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Adfs;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// Settings > ADFS Servers > Add: the form takes a name, the server's and the relying party's
    /// addresses (written without a scheme, as the form asks) and a private certificate with its
    /// password chosen in the certificate dialog; the server (here a loopback https server that
    /// publishes federation metadata) answers, and the repository keeps the ADFS server.
    /// </summary>
    [Collection("Console windows")]
    public class AddAdfsServerTests
    {
        /// <summary>Answers every https request with a federation metadata document until closed.</summary>
        private static TcpListener Serve(X509Certificate2 certificate)
        {
            // Port 0 lets the system pick a free port, which the test reads back from
            // LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // A background thread cannot keep the test process alive; the loop ends when Stop
            // makes AcceptTcpClient throw.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        using (TcpClient client = listener.AcceptTcpClient())
                        using (SslStream ssl = new SslStream(client.GetStream()))
                        {
                            // TLS 1.2 with the given certificate, asking for no client certificate
                            // and checking no revocation.
                            ssl.AuthenticateAsServer(certificate, false, SslProtocols.Tls12, false);
                            StringBuilder request = new StringBuilder();
                            byte[] buffer = new byte[4096];
                            // Reads until the blank line that ends the request headers; a closed
                            // connection also ends the loop, and the request is never inspected.
                            while (!request.ToString().Contains("\r\n\r\n"))
                            {
                                int read = ssl.Read(buffer, 0, buffer.Length);
                                if (read <= 0) break;
                                request.Append(Encoding.ASCII.GetString(buffer, 0, read));
                            }
                            byte[] body = Encoding.UTF8.GetBytes("<EntityDescriptor xmlns=\"urn:oasis:names:tc:SAML:2.0:metadata\" entityID=\"adfs\" />");
                            // Content-Length counts the body's UTF-8 bytes; Connection: close
                            // matches the connection being disposed after one answer.
                            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/xml\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                            ssl.Write(head, 0, head.Length);
                            ssl.Write(body, 0, body.Length);
                        }
                    }
                }
                catch (Exception)
                {
                    // The listener is stopped.
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        [Fact]
        public void AdfsServerIsAddedThroughItsForm()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                Assert.False(scene.Connect("jsmith", "pwd").IsFailed);
                ConsoleDialogAnswers.Call(scene.Repository, "InitializeAuthorizationVariables");
                // Loaded as exportable so that its key can be written out again below.
                X509Certificate2 server = new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sample.CSharpWebService.pfx"), string.Empty, X509KeyStorageFlags.Exportable);
                string pfx = Path.Combine(scene.Folder, "adfs.pfx");
                // Re-exported with a password, which the certificate dialog is later given.
                File.WriteAllBytes(pfx, server.Export(X509ContentType.Pfx, "Pfx123"));

                TcpListener listener = Serve(server);
                RemoteCertificateValidationCallback previous = ServicePointManager.ServerCertificateValidationCallback;
                // Every server certificate is accepted while the form runs, so the loopback
                // server's certificate passes; the previous callback is restored in finally.
                ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;
                // No scheme, as the form asks: only the host and the port the system picked.
                string address = "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
                bool filled = false;
                System.Collections.Generic.List<string> errors = new System.Collections.Generic.List<string>();
                try
                {
                    using (System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 100 })
                    {
                        user.Tick += (sender, e) =>
                        {
                            // A snapshot of the open forms, since answering or closing one changes
                            // the collection being walked.
                            foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                            {
                                if (open.GetType().Name == "SelectPrivateCertificate")
                                {
                                    ConsoleDialogAnswers.Field<TextBox>(open, "txtPathPrivateCertificate").Text = pfx;
                                    ConsoleDialogAnswers.Field<TextBox>(open, "txtPassword").Text = "Pfx123";
                                    ConsoleDialogAnswers.Field<Button>(open, "btnOk").PerformClick();
                                }
                                else if (open is AddADFSServerForm && !filled)
                                {
                                    filled = true;
                                    ConsoleDialogAnswers.Field<TextBox>(open, "txtADFSServerName").Text = "Corporate ADFS";
                                    ConsoleDialogAnswers.Field<TextBox>(open, "txtDescription").Text = "Sign-in of the partners";
                                    ConsoleDialogAnswers.Field<TextBox>(open, "txtADFSServerURL").Text = address + "/adfs";
                                    ConsoleDialogAnswers.Field<TextBox>(open, "txtRelayingPartyURL").Text = address + "/northwind/";
                                    // The certificate dialog is opened outside the timer's tick, so its ticks answer it.
                                    Form form = open;
                                    form.BeginInvoke(new Action(() =>
                                    {
                                        ConsoleDialogAnswers.Field<Button>(form, "btnSelectPrivateCertificate").PerformClick();
                                        ConsoleDialogAnswers.Field<Button>(form, "btnOk").PerformClick();
                                    }));
                                }
                                else if (!(open is AddADFSServerForm) && open.GetType().Name != "MainForm")
                                {
                                    // A message box: the error it reports is the test's failure.
                                    errors.Add(open.GetType().Name + ": " + open.Text + " " + string.Join(" ", open.Controls.Cast<Control>().Select(c => c.Text)));
                                    open.Close();
                                }
                            }
                        };
                        user.Start();
                        // Does not return until the form is done; meanwhile the timer answers it
                        // through this thread's message loop.
                        ConsoleDialogAnswers.Call(scene.Repository, "AddNewAdfsServer");
                        user.Stop();
                    }
                }
                finally
                {
                    // Restored even if the form throws, so later tests do not keep accepting every
                    // certificate.
                    ServicePointManager.ServerCertificateValidationCallback = previous;
                    listener.Stop();
                }

                Assert.True(filled);
                Assert.Empty(errors);
                // Every json file of the repository is searched, so the check does not depend on
                // which file holds ADFS servers.
                string repository = string.Join("\n", Directory.GetFiles(Path.Combine(scene.Folder, "NorthwindRepository"), "*.json").Select(File.ReadAllText));
                Assert.Contains("Corporate ADFS", repository);
                Assert.Contains(address + "/northwind/", repository);
            }
        }

        [Fact]
        public void RelyingPartyAddressByIpKeepsItsWholePath()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                Assert.False(scene.Connect("jsmith", "pwd").IsFailed);
                using (AddADFSServerForm form = new AddADFSServerForm(scene.Repository))
                {
                    TextBox relyingParty = ConsoleDialogAnswers.Field<TextBox>(form, "txtRelayingPartyURL");
                    relyingParty.Text = "127.0.0.1/northwind/sales/";
                    // The Leave handler is called directly, as focus leaving the box would call
                    // it.
                    ConsoleDialogAnswers.Call(form, "txtRelayingPartyURL_Leave", form, EventArgs.Empty);

                    Assert.Equal("localhost/northwind/sales", relyingParty.Text);
                }
            }
        }
    }
}
