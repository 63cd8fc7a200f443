/*
 * Runs a four-stage network check from a dialog and turns the results into text reports. A Start
 * click validates or fills in the setup, locks the inputs, resets the shared result fields and
 * starts a background thread that runs RunTest. RunTest does a ping series to the DNS server, an
 * optional name lookup, a ping series to the host and a TCP probe, and it sends every status and
 * result back to the UI thread through the Invoke helpers. The result buttons' texts, together
 * with dnsPing, hostPing and dnsResults, are the state that the report builders read afterwards. A
 * result-button click opens that stage's report, while the full report joins all four for export
 * to a text file or for printing across pages, and export and print are enabled only when the
 * worker calls RestoreUILocalInvoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Commissioning_Tool
{
    public partial class ConnectionTestForm : Form
    {
        /// <summary>
        /// Worker that runs RunTest. It is replaced on each Start click, and Start stays disabled
        /// until the worker restores the UI, so runs don't overlap.
        /// </summary>
        Thread backgroundThread;
        /// <summary>
        /// Outcome of one ping series. It is a struct, so ExecutePingTest takes it by ref to write
        /// into the form's field rather than into a copy.
        /// </summary>
        public struct PingResults
        {
            /// <summary>
            /// One slot per attempt, sized to pingCount at Start. A slot stays null when Send
            /// threw.
            /// </summary>
            public PingReply[] pingResults;
            /// <summary>
            /// Count of attempts that either threw or returned a status other than Success.
            /// </summary>
            public int droppedPackets;
            /// <summary>
            /// Sum of the successful round trips in ms while the loop runs, divided into a mean at
            /// its end.
            /// </summary>
            public float averageResponse;
            /// <summary>
            /// Set when any one successful reply is slower than the threshold. The stage then reads
            /// Warning unless packets were dropped.
            /// </summary>
            public bool responseTimeWarning;
        }
        PingResults dnsPing;
        PingResults hostPing;
        /// <summary>
        /// Addresses from the name lookup, or null when the lookup was skipped or threw. The NS
        /// report reads the first entry when the stage passed.
        /// </summary>
        IPAddress[] dnsResults;
        /// <summary>
        /// Text still waiting to be printed. The page handler trims off what each page consumed.
        /// </summary>
        string printReport;

        /// <summary>
        /// Attempts per ping series. It sizes the reply arrays and bounds the report loops, so all
        /// of them follow a change here.
        /// </summary>
        int pingCount = 4;
        /// <summary>
        /// The comparison is strictly greater, so a 100 ms reply passes and a 101 ms reply warns.
        /// </summary>
        int pingResponseWarningThreshold = 100; // ms

        public ConnectionTestForm()
        {
            InitializeComponent();
            // docToPrint is a field initializer, so it exists before this body runs. Each Print
            // call then raises PrintPage once per page.
            docToPrint.PrintPage += new PrintPageEventHandler(this.printDocument1_PrintPage);
        }

        // *************************
        // Event Handlers
        // *************************
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The default setup locks the custom fields, and unchecking it lets the user edit
            // host, DNS and port.
            if (cbDefaultSetup.Checked)
            {
                lblHostAddress.Enabled = false;
                tbHostAddress.Enabled = false;
                lblCustomDns.Enabled = false;
                tbDnsAddress.Enabled = false;
                lblHostPort.Enabled = false;
                tbHostPort.Enabled = false;
            }
            else
            {
                lblHostAddress.Enabled = true;
                tbHostAddress.Enabled = true;
                lblCustomDns.Enabled = true;
                tbDnsAddress.Enabled = true;
                lblHostPort.Enabled = true;
                tbHostPort.Enabled = true;
            }
        }

        /// <summary>
        /// Validates the setup on the UI thread, resets the results and hands the run to a worker.
        /// A rejected custom setup shows a message and returns before anything is locked or reset.
        /// </summary>
        private void btnStartTest_Click(object sender, EventArgs e)
        {
            String testHost, testPort, testDNS;
            if (cbDefaultSetup.Checked)
            {
                // The reports print the text box contents, so the boxes are set to these constants.
                testHost = "readerhost.example";
                testPort = "55533";
                testDNS = "8.8.4.4";
                tbHostAddress.Text = testHost;
                tbHostPort.Text = testPort;
                tbDnsAddress.Text = testDNS;
            }
            else
            {
                int portCheck;
                // TryParse leaves portCheck at 0 on failure, so "abc" is reported as port 0. "0"
                // and "65536" fail the range check, and "443" passes with the box text kept as
                // typed.
                if (!int.TryParse(tbHostPort.Text, out portCheck) || portCheck <= 0 || portCheck > 65535)
                {
                    MessageBox.Show("Error in setup, specified port number (" + portCheck + ") is invalid!");
                    return;
                }
                else
                    testPort = tbHostPort.Text;

                try
                {
                    // Only the DNS address must parse as an IP, because the host text may be a
                    // name that the NS stage resolves later.
                    IPAddress check = IPAddress.Parse(tbDnsAddress.Text);
                    testDNS = tbDnsAddress.Text;
                }
                catch
                {
                    MessageBox.Show("Error in setup, specified DNS address (" + tbDnsAddress.Text + ") is invalid!");
                    return;
                }
                testHost = tbHostAddress.Text;
            }

            // The inputs stay locked for the run so that the text boxes, which the reports read,
            // keep matching the values the worker uses.
            btnStartTest.Enabled = false;
            btnStartTest.BackColor = Color.LightGray;
            cbDefaultSetup.Enabled = false;
            lblHostAddress.Enabled = false;
            tbHostAddress.Enabled = false;
            lblCustomDns.Enabled = false;
            tbDnsAddress.Enabled = false;
            lblHostPort.Enabled = false;
            tbHostPort.Enabled = false;

            // Fresh structs start droppedPackets and responseTimeWarning at zero and false, so a
            // second run doesn't add to the first.
            dnsPing = new PingResults();
            dnsPing.pingResults = new PingReply[pingCount];
            dnsPing.averageResponse = 0;

            hostPing = new PingResults();
            hostPing.pingResults = new PingReply[pingCount];
            hostPing.averageResponse = 0;

            // Cleared so that a skipped or failed lookup can't show the addresses from the
            // previous run.
            dnsResults = null;

            btnDnsResult.BackColor = Color.LightGray;
            btnNSResult.BackColor = Color.LightGray;
            btnHostResult.BackColor = Color.LightGray;
            btnMockConnResult.BackColor = Color.LightGray;
            btnDnsResult.ForeColor = Color.Black;
            btnNSResult.ForeColor = Color.Black;
            btnHostResult.ForeColor = Color.Black;
            btnMockConnResult.ForeColor = Color.Black;

            btnDnsResult.Text = "N/A";
            btnNSResult.Text = "N/A";
            btnHostResult.Text = "N/A";
            btnMockConnResult.Text = "N/A";
            // The result buttons are enabled during the run, so a click mid-test opens a report on
            // whatever stages have finished so far.
            btnDnsResult.Enabled = true;
            btnNSResult.Enabled = true;
            btnHostResult.Enabled = true;
            btnMockConnResult.Enabled = true;

            // The lambda captures these local strings, so the worker never reads the text boxes
            // itself. Closing the form mid-test makes the next Invoke throw: the run then ends.
            backgroundThread = new Thread(() =>
            {
                try
                {
                    RunTest(testHost, testPort, testDNS);
                }
                catch (Exception) when (IsDisposed || Disposing)
                {
                }
            });
            // A background thread doesn't keep the process alive once the foreground threads end.
            backgroundThread.IsBackground = true;
            backgroundThread.Start();
        }

        /// <summary>
        /// Runs the four stages in order on the worker thread and marks each one on its result
        /// button. errorFlag starts true and any Fail clears it, while Warning and Skip leave it
        /// set, so the final label reads Success or Failure.
        /// </summary>
        private void RunTest(string hostAddress, string hostPort, string dnsAddress)
        {
            bool errorFlag = true;
            IPAddress hostIp;
            try
            {
                // A host given as an IP address parses here and skips the NS stage. A host name
                // throws and leaves hostIp null.
                hostIp = IPAddress.Parse(hostAddress);

            }
            catch
            {
                hostIp = null;
            }

            UpdateLabelLocalInvoke(lblCurrentStatus, "Starting Test");
            // Short pauses keep each status text on screen long enough to read.
            Thread.Sleep(300);

            UpdateLabelLocalInvoke(lblCurrentStatus, "DNS Test - " + dnsAddress);
            Thread.Sleep(300);
            ExecutePingTest(ref dnsPing, dnsAddress);
            // Drops take priority, so one lost reply gives Fail even when other replies were slow.
            if (dnsPing.droppedPackets > 0)
            {
                UpdateButtonLocalInvoke(btnDnsResult, "Fail");
                errorFlag = false;
            }
            else if (dnsPing.responseTimeWarning)
            {
                UpdateButtonLocalInvoke(btnDnsResult, "Warning");
            }
            else
            {
                UpdateButtonLocalInvoke(btnDnsResult, "Pass");
            }

            // The name lookup runs only for a host name, asks only the chosen DNS server and
            // requests IPv4 addresses.
            if (hostIp != null)
                UpdateButtonLocalInvoke(btnNSResult, "Skip");
            else
            {
                UpdateLabelLocalInvoke(lblCurrentStatus, "NS Lookup Test");
                UpdateLabelLocalInvoke(lblStepData, "Name Server Lookup");
                Thread.Sleep(300);
                try
                {
                    JHSoftware.DnsClient.RequestOptions options = new JHSoftware.DnsClient.RequestOptions();
                    options.DnsServers = new IPAddress[] { IPAddress.Parse(dnsAddress) };
                    // Any exception leaves dnsResults null, which the check below turns into Fail.
                    // An empty array also fails.
                    dnsResults = JHSoftware.DnsClient.LookupHost(hostAddress, JHSoftware.DnsClient.IPVersion.IPv4, options);
                }
                catch (Exception ex) { }
                if (dnsResults != null && dnsResults.Count() > 0)
                    UpdateButtonLocalInvoke(btnNSResult, "Pass");
                else
                {
                    UpdateButtonLocalInvoke(btnNSResult, "Fail");
                    errorFlag = false;
                }
            }

            UpdateLabelLocalInvoke(lblCurrentStatus, "Host Connectivity Test");
            Thread.Sleep(300);
            // The host stage runs whatever the NS result was, and it pings the host text as given.
            ExecutePingTest(ref hostPing, hostAddress);
            if (hostPing.droppedPackets > 0)
            {
                UpdateButtonLocalInvoke(btnHostResult, "Fail");
                errorFlag = false;
            }
            else if (hostPing.responseTimeWarning)
            {
                UpdateButtonLocalInvoke(btnHostResult, "Warning");
            }
            else
            {
                UpdateButtonLocalInvoke(btnHostResult, "Pass");
            }

            UpdateLabelLocalInvoke(lblCurrentStatus, "Mock Connection Test");
            UpdateLabelLocalInvoke(lblStepData, "Simulating Reader");
            Thread.Sleep(300);
            // Runs even when earlier stages failed, and its result doesn't depend on them.
            if (MockConnectionTest(hostAddress, hostPort) == false)
            {
                UpdateButtonLocalInvoke(btnMockConnResult, "Fail");
                errorFlag = false;
            }
            else
            {
                UpdateButtonLocalInvoke(btnMockConnResult, "Pass");
            }

            // Both calls go through a blocking Invoke, so the UI is restored before the final
            // status text is written.
            RestoreUILocalInvoke();
            UpdateLabelLocalInvoke(lblCurrentStatus, errorFlag ? "Success" : "Failure");
        }

        /// <summary>
        /// Opens a TCP connection to the host and port, waits one second, reads up to four bytes
        /// and passes only when the fourth byte equals 0xEC. Any exception, such as an unresolvable
        /// name, a refused connection or a read timeout, gives false.
        /// </summary>
        private bool MockConnectionTest(string hostAddress, string hostPort)
        {
            bool mockConnection = false;

            try
            {
                byte[] recievedData = new byte[512];
                TcpClient testConnection = new TcpClient();
                // The port text was range-checked at Start, or it is the default constant, so
                // int.Parse succeeds here.
                UpdateLabelLocalInvoke(lblStepData, "Connecting to port " + int.Parse(hostPort));
                testConnection.Connect(hostAddress, int.Parse(hostPort));
                // ReceiveTimeout is in milliseconds. Because it is set before the read, it bounds
                // the Read below, which throws on timeout and ends in the catch.
                testConnection.ReceiveTimeout = 5;
                NetworkStream tcpStream = testConnection.GetStream();

                Thread.Sleep(1000);
                // The buffer is zeroed so that a read returning fewer than four bytes leaves index
                // 3 at 0, which fails the check.
                Array.Clear(recievedData, 0, recievedData.Length);
                tcpStream.Read(recievedData, 0, 4);
                if (recievedData[3] == 0xEC)
                {
                    mockConnection = true;
                }
                else
                    mockConnection = false;
            }
            catch (Exception ex)
            {
                mockConnection = false;
            }

            return mockConnection;
        }

        /// <summary>
        /// Sends pingCount echo requests, each with a 3000 ms timeout, and accumulates the outcome
        /// into result. For example, replies of 20, 30, timeout and 40 ms give droppedPackets 1 and
        /// averageResponse 90 / 3 = 30.
        /// </summary>
        private void ExecutePingTest(ref PingResults result, string testTarget)
        {
            Ping pingSender = new Ping();
            PingOptions pingOptions = new PingOptions();
            byte[] buffer = Encoding.ASCII.GetBytes("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");

            for (int i = 0; i < pingCount; i++)
            {
                try
                {
                    UpdateLabelLocalInvoke(lblStepData, "Ping " + (i + 1) + "/" + pingCount);
                    // A non-Success reply such as a timeout is stored and counted as dropped,
                    // while an exception leaves the slot null.
                    result.pingResults[i] = pingSender.Send(testTarget, 3000);
                    if (result.pingResults[i].Status == IPStatus.Success)
                    {
                        result.averageResponse += result.pingResults[i].RoundtripTime;
                        if (result.pingResults[i].RoundtripTime > pingResponseWarningThreshold)
                            result.responseTimeWarning = true;
                    }
                    else
                        result.droppedPackets++;
                }
                catch (Exception ex)
                {
                    result.droppedPackets++;
                }
            }

            // When every attempt drops, the division is skipped and the average stays 0 instead of
            // dividing by zero.
            if (result.droppedPackets != pingCount)
                result.averageResponse = result.averageResponse / (pingCount - result.droppedPackets);

            UpdateLabelLocalInvoke(lblStepData, "");
        }

        /// <summary>
        /// Called from the worker. It re-enters itself on the UI thread through Invoke, which
        /// blocks the worker until the label is set, so status updates keep their order.
        /// </summary>
        private void UpdateLabelLocalInvoke(Label label, string labelText)
        {
            if (label.InvokeRequired)
            {
                this.Invoke(new Action(() => UpdateLabelLocalInvoke(label, labelText)));
                return;
            }

            label.Text = labelText;
        }

        /// <summary>
        /// Marshals to the UI thread like the label helper, then colours the button by its text:
        /// Pass green, Fail red, Warning yellow, N/A grey. Other texts such as Skip keep the
        /// current colours, which are the grey set at Start.
        /// </summary>
        private void UpdateButtonLocalInvoke(Button button, string buttonText)
        {
            if (button.InvokeRequired)
            {
                this.Invoke(new Action(() =>  this.UpdateButtonLocalInvoke(button, buttonText)));
                return;
            }

            button.Text = buttonText;
            if (buttonText == "Pass")
            {
                button.BackColor = Color.Green;
                button.ForeColor = Color.White;
            }
            else if (buttonText == "Fail")
            {
                button.BackColor = Color.Red;
                button.ForeColor = Color.White;
            }
            else if (buttonText == "Warning")
            {
                button.BackColor = Color.Yellow;
                button.ForeColor = Color.Black;
            }

            if (buttonText == "N/A")
            {
                button.BackColor = Color.LightGray;
                button.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Re-enables the controls after a run, including the custom fields only when the default
        /// setup is unchecked, and unlocks export and print.
        /// </summary>
        private void RestoreUILocalInvoke() // for some reason restoring the UI crashes the program if not tunneled through the invoke function
        {
            if (btnStartTest.InvokeRequired)
            {
                this.Invoke(new Action(() => this.RestoreUILocalInvoke()));
                return;
            }

            btnStartTest.Enabled = true;
            btnStartTest.BackColor = Color.DodgerBlue;
            cbDefaultSetup.Enabled = true;
            if(!cbDefaultSetup.Checked)
            {
                lblHostAddress.Enabled = true;
                tbHostAddress.Enabled = true;
                lblCustomDns.Enabled = true;
                tbDnsAddress.Enabled = true;
                lblHostPort.Enabled = true;
                tbHostPort.Enabled = true;
            }
            btnExport.Enabled = true;
            btnExport.BackColor = Color.DodgerBlue;
            btnPrint.Enabled = true;
            btnPrint.BackColor = Color.DodgerBlue;
            lblStepData.Text = "Complete";
            btnDnsResult.Enabled = true;
            btnNSResult.Enabled = true;
            btnHostResult.Enabled = true;
            btnMockConnResult.Enabled = true;
        }


        private void tbHostPort_KeyPress(object sender, KeyPressEventArgs e) // only allows numeric input
        {
            // Characters below space are control keys such as Backspace and pass through, while
            // every other non-digit is discarded.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar >= ' '))
                e.Handled = true;
        }

        private void tbDnsAddress_KeyPress(object sender, KeyPressEventArgs e) // only allows numeric input and '.' for dns IP input
        {
            // Same filter with '.' allowed, which is enough for dotted IPv4 text. Whether the text
            // is a valid address is checked at Start.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar >= ' ' && e.KeyChar != '.'))
                e.Handled = true;
        }

        /// <summary>
        /// Builds the DNS stage report from dnsPing, the DNS text box and the result button. Only
        /// attempts with a reply address get a line, so lost attempts appear in the Lost count and
        /// not in the list.
        /// </summary>
        private List<string> GetDNSConnectivityReport()
        {
            List<string> report = new List<string>();
            int i = 0;
            report.Add("MELRAVIA DNS Connectivity Test Report\r\n");
            report.Add("\r\n");
            report.Add("Checking availability of DNS at: " + tbDnsAddress.Text + "\r\n");
            for (i = 0; i < pingCount; i++)
            {
                if (dnsPing.pingResults[i] != null && dnsPing.pingResults[i].Address != null)
                report.Add("Response from " + dnsPing.pingResults[i].Address.ToString() + ": bytes = 32 time = " + dnsPing.pingResults[i].RoundtripTime + "ms\r\n");
            }
            report.Add("\r\n");
            // The heading uses the first attempt's address. When that attempt threw, the slot is
            // null and concatenates as empty text.
            report.Add("Ping statistics for " + (dnsPing.pingResults[0] != null ? dnsPing.pingResults[0].Address : null) + ":\r\n");
            report.Add("Sent = " + pingCount + ", Received = " + (pingCount - dnsPing.droppedPackets) + ", Lost = " + dnsPing.droppedPackets + "\r\n");
            report.Add("Average rount trip time = " + dnsPing.averageResponse + "ms\r\n");
            // The recommendation appears when the stage failed or warned.
            if (dnsPing.droppedPackets > 0 || btnDnsResult.Text == "Warning")
            {
                report.Add("\r\nRecommendation:\r\n");
                report.Add("If this is a public DNS server (default setup) your network may be blocking\r\n");
                report.Add("outgoing traffic to the DNS. If you have specified a custom DNS ensure that it\r\n");
                report.Add("is availble and reachable. Excessive ping round trip timing to the DNS can also\r\n");
                report.Add("lead to performance issues. MELRAVIA recomends a network environment where \r\n");
                report.Add("average latency does not exceed 100ms \r\n");
            }
            report.Add("\r\nResult: " + btnDnsResult.Text + "\r\n");
            return report;
        }

        /// <summary>
        /// Chooses the wording from the NS button text, and both N/A and Skip produce the skipped
        /// message.
        /// </summary>
        private List<string> GetNSLookupReport()
        {
            List<string> report = new List<string>();
            report.Add("MELRAVIA NS (NameServer) Lookup Test Report\r\n");
            report.Add("\r\n");
            report.Add("Lookup routing info for host: " + tbHostAddress.Text + " using DNS: " + tbDnsAddress.Text + "\r\n");
            // Pass is set only after a non-empty lookup result, so dnsResults[0] exists on that
            // branch.
            if (btnNSResult.Text == "N/A" || btnNSResult.Text == "Skip")
                report.Add("Response: The NS Lookup test was skipped as the host address was specified in IP-address format.\r\n");
            else if (btnNSResult.Text == "Pass")
                report.Add("Response: Host was resolved to IP-Address " + dnsResults[0] + "\r\n");
            else
            {
                report.Add("Response: URL " + tbHostAddress.Text + " could not be resolved to an IP-Address\r\n");
                report.Add("\r\nRecommendation:\r\n");
                report.Add("The specified host address could not be resolved using the configured DNS. This\r\n");
                report.Add("can occur for a variety of reasons based on the security of the network. Please\r\n");
                report.Add("confirm the specified host address and DNS are correct and reachable on the network.\r\n");
            }
            report.Add("\r\nResult: " + btnNSResult.Text + "\r\n");

            return report;
        }

        /// <summary>
        /// Mirrors the DNS report, using hostPing and the host result button.
        /// </summary>
        private List<string> GetHostConnectivityReport()
        {
            List<string> report = new List<string>();
            int i = 0;
            report.Add("MELRAVIA Host Connectivity Test Report\r\n");
            report.Add("\r\n");
            report.Add("Checking availability of Host at: " + tbHostAddress.Text + "\r\n");
            for (i = 0; i < pingCount; i++)
            {
                if (hostPing.pingResults[i] != null && hostPing.pingResults[i].Address != null)
                    report.Add("Response from " + hostPing.pingResults[i].Address.ToString() + ": bytes = 32 time = " + hostPing.pingResults[i].RoundtripTime + "ms\r\n");
            }
            report.Add("\r\n");
            report.Add("Ping statistics for " + (hostPing.pingResults[0] != null ? hostPing.pingResults[0].Address : null) + ":\r\n");
            report.Add("Sent = " + pingCount + ", Received = " + (pingCount - hostPing.droppedPackets) + ", Lost = " + hostPing.droppedPackets + "\r\n");
            report.Add("Average rount trip time = " + hostPing.averageResponse + "ms\r\n");
            if (hostPing.droppedPackets > 0 || btnHostResult.Text == "Warning")
            {
                report.Add("\r\nRecommendation:\r\n");
                report.Add("Please verify network connectivity and test setup. Routing issues within the \r\n");
                report.Add("network may be preventing data from reaching the host under test. Please \r\n");
                report.Add("consult with the onsite IT to remedy the issue. Excessive ping round trip \r\n");
                report.Add("timing to the DNS can also lead to performance issues. MELRAVIA recommends \r\n");
                report.Add("a network environment where average latency does not exceed 100ms \r\n");
            }
            report.Add("\r\nResult: " + btnHostResult.Text + "\r\n");
            return report;
        }

        /// <summary>
        /// Only Pass gets the success wording. Any other text, including N/A, gets the failure
        /// wording and recommendation.
        /// </summary>
        private List<string> GetMockConnectionReport()
        {
            List<string> report = new List<string>();
            report.Add("MELRAVIA Mock Connection Test Report\r\n");
            report.Add("\r\n");
            report.Add("Simulating a device connection:\r\nHost: " + tbHostAddress.Text + " on TCP port " + tbHostPort.Text + "\r\n");
            report.Add("\r\n");
            if (btnMockConnResult.Text == "Pass")
                report.Add("Response: A successful connection to the host on TCP port " + tbHostPort.Text + " was established.\r\n");
            else
            {
                report.Add("Response: Could not form a connection to the host on TCP port " + tbHostPort.Text + ".\r\n");
                report.Add("\r\nRecommendation:\r\n");
                report.Add("Ensure all issues regarding DNS connectivity and host connectivity have been\r\n");
                report.Add("resolved before performing further analysis. An outgoing TCP connection could\r\n");
                report.Add("not be formed to the host on port " + tbHostPort.Text + ". This is a common failure\r\n");
                report.Add("if this port is blocked by a network firewall due to IT policy. Please work with\r\n");
                report.Add(" your IT administrator to open this port for communication.\r\n");
            }
            report.Add("\r\nResult: " + btnMockConnResult.Text + "\r\n");
            return report;
        }

        /// <summary>
        /// Joins the report lines into one message, and each line already carries its own CRLF.
        /// </summary>
        private void btnDnsResult_Click(object sender, EventArgs e)
        {
            string tempReport = "";
            foreach (string i in GetDNSConnectivityReport())
                tempReport += i;
            MessageBox.Show(tempReport);
        }

        private void btnNSResult_Click(object sender, EventArgs e)
        {
            string tempReport = "";
            foreach (string i in GetNSLookupReport())
                tempReport += i;
            MessageBox.Show(tempReport);
        }

        private void btnHostResult_Click(object sender, EventArgs e)
        {
            string tempReport = "";
            foreach (string i in GetHostConnectivityReport())
                tempReport += i;
            MessageBox.Show(tempReport);
        }

        private void btnMockConnResult_Click(object sender, EventArgs e)
        {
            string tempReport = "";
            foreach (string i in GetMockConnectionReport())
                tempReport += i;
            MessageBox.Show(tempReport);
        }

        /// <summary>
        /// Concatenates a summary of setup and stage results with the four stage reports. The
        /// timestamp is taken when the report is built, which is at export or print time.
        /// </summary>
        private string GetFullReport()
        {
            string report = "";
            report += "MELRAVIA Connectivity Test Full Report\r\n";
            report += "Test executed on " + (DateTime.Now).ToString() + "\r\n\r\n";
            report += "Test Setup: \r\n";
            report += "Host Address: " + tbHostAddress.Text + "\r\n";
            report += "Host Port: " + tbHostPort.Text + "\r\n";
            report += "DNS Address: " + tbDnsAddress.Text + "\r\n\r\n";
            report += "Test Results: \r\n";
            report += "Stage 1: " + btnDnsResult.Text + "\r\n";
            report += "Stage 2: " + btnNSResult.Text + "\r\n";
            report += "Stage 3: " + btnHostResult.Text + "\r\n";
            report += "Stage 4: " + btnMockConnResult.Text + "\r\n\r\n";
            report += "Detailed Test Information:\r\n\r\n";

            report += "**********************************************************************************\r\n\r\n";
            report += "Stage 1: ";
            foreach (string i in GetDNSConnectivityReport())
                report += i;
            report += "\r\n**********************************************************************************\r\n\r\n";
            report += "Stage 2: ";
            foreach (string i in GetNSLookupReport())
                report += i;
            report += "\r\n**********************************************************************************\r\n\r\n";
            report += "Stage 3: ";
            foreach (string i in GetHostConnectivityReport())
                report += i;
            report += "\r\n**********************************************************************************\r\n\r\n";
            report += "Stage 4: ";
            foreach (string i in GetMockConnectionReport())
                report += i;

            return report;
        }

        /// <summary>
        /// Writes the full report as UTF-8 text to the chosen file. Cancelling the dialog writes
        /// nothing.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog exportSave = new SaveFileDialog();
            exportSave.Filter = "Text File|*.txt";
            exportSave.Title = "Save Connectiivty Test Log";
            exportSave.FileName = "MELRAVIA Connectivity Log";
            if (exportSave.ShowDialog() == DialogResult.OK)
            {
                if (exportSave.FileName != "")
                {
                    // OpenFile opens the file the user confirmed, creating it or overwriting it.
                    FileStream fs = (FileStream)exportSave.OpenFile();

                    // Write the text to the file (not using a serializer)
                    UTF8Encoding enc = new UTF8Encoding(true);
                    byte[] dataToWrite = enc.GetBytes(GetFullReport());

                    fs.Write(dataToWrite, 0, dataToWrite.Length);
                    fs.Close();
                }
            }
        }

        PrintDocument docToPrint = new PrintDocument();
        /// <summary>
        /// The report text is captured only after the dialog is confirmed, and PrintPage then
        /// consumes it page by page.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            printDialog1.ShowHelp = true;
            printDialog1.Document = docToPrint;
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                printReport = GetFullReport();
                docToPrint.Print();
            }
        }

        /// <summary>
        /// For each page, measures how many characters fit inside the margins in the form's font,
        /// draws the remaining text into the margin box and drops the characters that fit. For
        /// example, with 5000 characters and 3000 fitting, page one takes 3000 and 2000 remain for
        /// the next page.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            int charactersOnPage = 0;
            int linesPerPage = 0;

            e.Graphics.MeasureString(printReport, this.Font, e.MarginBounds.Size, StringFormat.GenericTypographic,
                out charactersOnPage, out linesPerPage);
            e.Graphics.DrawString(printReport, this.Font, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);

            printReport = printReport.Substring(charactersOnPage);

            // An empty remainder ends the print job.
            e.HasMorePages = printReport.Length > 0;
        }
    }
}
