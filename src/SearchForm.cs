/*
 * Finds network devices by broadcasting UDP queries and listing their replies, with one socket and
 * one tab for each device family: port 5678 for the first tab and port 31113 for the second. A
 * query goes out from a Search button, on a tab change and every 5 seconds from timer. Before each
 * send, StartListner makes sure a receive is pending. Replies arrive on async callbacks that parse
 * the packet and pass a row to UpdateAWList or UpdatexTRList, which add it on the UI thread unless
 * its MAC is already listed. On the second tab, an edit dialog's bytes are broadcast, and "!S" and
 * "!K" replies drive a change flag whose age updateTimer counts in ticks.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics;
using System.Configuration;

namespace finder
{
    public partial class SearchForm : Form
    {

        /// <summary>
        /// Bound in the constructor to port 5678 on every local address, and used both to broadcast
        /// queries and to receive the replies.
        /// </summary>
        private UdpClient udpAW;
        /// <summary>
        /// Bound to port 31113 on every local address, and used for queries, change packets and
        /// their replies.
        /// </summary>
        private UdpClient udpxTR;

        /* Where searches and changes are sent, from the BroadcastAddress setting */
        private IPAddress broadcastAddress = IPAddress.Parse(ConfigurationManager.AppSettings["BroadcastAddress"]);

        /* Timer - used for xTRs to timeout a change */
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Ticks every 1000 ms and only advances ticker while a change is open, so ticker counts
        /// roughly the seconds since the last "!S".
        /// </summary>
        private System.Windows.Forms.Timer updateTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Reset to 0 by each "!S" or "!K" reply and by the timeout branch; xTRReceive treats 5 or
        /// more as a timed-out change.
        /// </summary>
        private int ticker = 0;
        /// <summary>
        /// MAC of the device that sent the last "!S". Later replies are compared with it to detect
        /// that device's timeout.
        /// </summary>
        private string changeMAC = "";

        /// <summary>
        /// True from a "!S" reply until a "!K" reply arrives or the timeout branch in xTRReceive
        /// fires.
        /// </summary>
        private bool xTRchange = false;

        /* Set while a receive is pending on that socket, so each socket has at most one */
        private bool AWlistening = false;
        private bool xTRlistening = false;

        /// <summary>
        /// Delegate types used to re-enter the matching method through Invoke when it is called off
        /// the UI thread.
        /// </summary>
        private delegate void StartListenerCallback();
        private delegate void UpdateListCallback(ListViewItem row, string key);
        private delegate void xTRRecieveCallback(IAsyncResult ar);

        /// <summary>
        /// If another process already holds port 5678 or 31113, UdpClient throws a SocketException
        /// here and the form is not created.
        /// </summary>
        public SearchForm()
        {
            /* Create UDP Sockets */
            IPEndPoint epMikro = new IPEndPoint(IPAddress.Any, 5678);
            udpAW = new UdpClient(epMikro);
            udpAW.EnableBroadcast = true;

            IPEndPoint epxTR01 = new IPEndPoint(IPAddress.Any, 31113);
            udpxTR = new UdpClient(epxTR01);
            udpxTR.EnableBroadcast = true;

            // StartListner below reads tabControl, so the controls must exist before it runs.
            InitializeComponent();

            logoToolTip.SetToolTip(cyveDorLogoBox, "Click to go to our website");
            xTRListToolTip.SetToolTip(xTRlvList, "Double-click a device to change its IP address");
            xTRSearchToolTip.SetToolTip(btnSearchxTR, "Search for devices");
            AWListToolTip.SetToolTip(AWlvList, "Double-click a device to change its IP address");
            AWSearchToolTip.SetToolTip(btnSearchAW, "Search for devices");

            /* Begin Async Listen */
            StartListner();

            /* Setup Timers */
            timer.Tick += new EventHandler(timer_Tick);
            updateTimer.Tick += new EventHandler(updateTimer_Tick);
            // Every 5 seconds the selected tab's query is resent without clearing its list, so
            // late devices are picked up and listed ones stay.
            timer.Interval = 5000;
            timer.Enabled = true;
            timer.Start();

            updateTimer.Interval = 1000;
            updateTimer.Enabled = true;
            updateTimer.Start();

        }

        private void timer_Tick(Object Sender, EventArgs e)
        {
            /* Resend search packet */
            if (tabControl.SelectedTab == AWtabPage)
            {
                StartListner();
                IPEndPoint ipep = new IPEndPoint(broadcastAddress, 5678);
                // The query to port 5678 is four zero bytes.
                byte[] sendbuf = { 0x00, 0x00, 0x00, 0x00 };
                udpAW.Send(sendbuf, sendbuf.Length, ipep);
            }
            

            if (tabControl.SelectedTab == xTRtabPage)
            {
                StartListner();
                IPEndPoint ipep = new IPEndPoint(broadcastAddress, 31113);
                // The query to port 31113 is a 56-byte buffer with the ASCII text "!Q" in its
                // first two bytes and zeros after it.
                byte[] sendbuf = new byte[56];
                byte[] temp = Encoding.ASCII.GetBytes("!Q");
                Buffer.BlockCopy(temp, 0, sendbuf, 0, temp.Length);
                udpxTR.Send(sendbuf, sendbuf.Length, ipep);
            }
        }

        private void updateTimer_Tick(Object Sender, EventArgs e)
        {
            if (xTRchange)
            {
                ticker++;
            }
        }

        private void btnSearchAW_Click(object sender, EventArgs e)
        {
            StartListner();
            // Clearing first lets devices that answer this query be listed again, since
            // UpdateAWList skips any MAC that is already listed.
            AWlvList.Items.Clear();
            IPEndPoint ipep = new IPEndPoint(broadcastAddress, 5678);
            byte[] sendbuf = { 0x00, 0x00, 0x00, 0x00 };
            udpAW.Send(sendbuf, sendbuf.Length, ipep);
        }

        private void btnSearchxTR_Click(object sender, EventArgs e)
        {
            StartListner();
            xTRlvList.Items.Clear();
            IPEndPoint ipep = new IPEndPoint(broadcastAddress, 31113);
            byte[] sendbuf = new byte[56];
            byte[] temp = Encoding.ASCII.GetBytes("!Q");
            Buffer.BlockCopy(temp, 0, sendbuf, 0, temp.Length);
            udpxTR.Send(sendbuf, sendbuf.Length, ipep);
        }

        /// <summary>
        /// Starts an async receive for the selected tab only, so replies on the other socket wait
        /// until that tab is shown, and only when none is pending on that socket yet. Marshals to
        /// the UI thread first, since the selected tab is read here.
        /// </summary>
        private void StartListner()
        {
            if (tabControl.InvokeRequired)
            {
                StartListenerCallback d = new StartListenerCallback(StartListner);
                this.Invoke(d);
            }
            else
            {
                if (tabControl.SelectedTab == AWtabPage && !AWlistening)
                {
                    // The flag is set before BeginReceive so that a second call cannot start
                    // another receive; the callback clears it once EndReceive returns.
                    AWlistening = true;
                    udpAW.BeginReceive(new AsyncCallback(AWReceive), new object() );           
                }
                else if (tabControl.SelectedTab == xTRtabPage && !xTRlistening)
                {
                    xTRlistening = true;
                    udpxTR.BeginReceive(new AsyncCallback(xTRReceive), new object());
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread without marshaling of its own; only the list update and the
        /// next StartListner go to the UI thread, through Invoke.
        /// </summary>
        private void AWReceive(IAsyncResult ar)
        {
            IPEndPoint ip = new IPEndPoint(IPAddress.Any, 5678);
            byte[] bytes = udpAW.EndReceive(ar, ref ip);
            AWlistening = false;

            // The length byte at offset 17 must fit before anything is parsed, which also means
            // the MAC at offsets 8 to 13 is in range.
            if (bytes.Length > 4 && FieldFits(bytes, 17))
            {
                //parse results
                int i = 8;
                string Mac = String.Format("{0:x2}:{1:x2}:{2:x2}:{3:x2}:{4:x2}:{5:x2}",bytes[i],bytes[i+1],bytes[i+2],bytes[i+3],bytes[i+4],bytes[i+5]);

                // i is now 17, the identity's length byte, with its text starting at 18.
                i += 9;

                string ipAddr;
                string identity = Encoding.ASCII.GetString(bytes, i + 1, bytes[i]);

                // Each field is a length byte, that many text bytes, then three bytes before the
                // next length byte. Example: an identity length of 5 at offset 17 puts its text at
                // 18 to 22 and the version's length byte at 17 + 5 + 4 = 26.
                i += bytes[i] + 4;
                bool complete = FieldFits(bytes, i);
                string version = complete ? Encoding.ASCII.GetString(bytes, i + 1, bytes[i]) : "";

                // Skips three more fields after version, so the fourth field after version is
                // shown as ID. If any length byte or its text runs past the packet, complete
                // becomes false and the reply is dropped.
                for (int j = 0; j < 3 && complete; j++)
                {
                    i += bytes[i] + 4;
                    complete = FieldFits(bytes, i);
                }
                string id = complete ? Encoding.ASCII.GetString(bytes, i + 1, bytes[i]) : "";
                
                // The IP column comes from the sender endpoint that EndReceive filled in, not from
                // the packet.
                ipAddr = ip.Address.ToString();
                if(complete && Mac != "00:00:00:00:00:00")
                {
                    ListViewItem lvi = new ListViewItem(Mac);
                    lvi.SubItems.Add(ipAddr);
                    lvi.SubItems.Add(identity);
                    lvi.SubItems.Add(version);
                    lvi.SubItems.Add(id);
                    UpdateAWList(lvi, Mac);
                }    
            }       

            // Rearms the receive, but StartListner only does so while this socket's tab is still
            // selected.
            StartListner();

        }

        /// <summary>
        /// True when offset i holds a length byte and the text it counts ends inside the packet.
        /// Example: with 30 bytes, i = 26 and bytes[26] = 3 give 26 + 1 + 3 = 30, which fits; a
        /// length of 4 would not.
        /// </summary>
        private static bool FieldFits(byte[] bytes, int i)
        {
            return i >= 0 && i < bytes.Length && i + 1 + bytes[i] <= bytes.Length;
        }

        /// <summary>
        /// Unlike AWReceive, the whole callback is replayed on the UI thread through Invoke, so
        /// EndReceive, the flag, ticker and the list all run there, alongside updateTimer's ticks.
        /// </summary>
        private void xTRReceive(IAsyncResult ar)
        {
            if(xTRlvList.InvokeRequired)
            {
                xTRRecieveCallback d = new xTRRecieveCallback(xTRReceive);
                this.Invoke(d,new object[]{ar});
            }
            else
            {

            IPEndPoint ip = new IPEndPoint(IPAddress.Any, 31113);
            byte[] bytes = udpxTR.EndReceive(ar, ref ip);
            xTRlistening = false;
            // A packet shorter than 2 bytes gets an empty signature and matches neither check.
            string sig = bytes.Length >= 2 ? Encoding.ASCII.GetString(bytes, 0, 2) : "";

            /* Check if its a change signal */
            if (sig == "!S")
            {
                xTRchange = true;
                ticker = 0;
            }

            /* Check if we've found a change */
            else if (sig == "!K")
            {
                xTRchange = false;
                ticker = 0;
            }


 
            // Fixed layout: the MAC at 2 to 7, four bytes each at 8, 12 and 16, and one byte at
            // 20, so at least 21 bytes are needed.
            if (bytes.Length > 20)
            {
                //parse results
                int i = 2;
                string Mac = String.Format("{0:x2}:{1:x2}:{2:x2}:{3:x2}:{4:x2}:{5:x2}", bytes[i], bytes[i + 1], bytes[i + 2], bytes[i + 3], bytes[i + 4], bytes[i + 5]);                

                string ip1;
                string gateway1;
                string subnet1;
                string http1;


                byte[] ipBytes = new byte[4];
                byte[] gateway = new byte[4];
                byte[] subnet = new byte[4];

                for (int j = 0; j < 4; j++)
                {
                    ipBytes[j] = bytes[8 + j];
                    gateway[j] = bytes[12 + j];
                    subnet[j] = bytes[16 + j];
                }

                ip1 = String.Join(".", ipBytes);
                gateway1 = String.Join(".", gateway);
                subnet1 = String.Join(".", subnet);
                // The HTTP Port column shows the single byte at offset 20 in decimal, so it ranges
                // from 0 to 255.
                http1 = bytes[20].ToString();



                /* Remember which device is being changed */
                if (sig == "!S")
                {
                    changeMAC = Mac;
                }


                // "!S" replies are never listed. Any other reply with a nonzero MAC becomes a row,
                // including "!K".
                if (Mac != "00:00:00:00:00:00" && sig != "!S")
                {
                    ListViewItem lvi = new ListViewItem(Mac);
                    lvi.SubItems.Add(ip1);
                    lvi.SubItems.Add(subnet1);
                    lvi.SubItems.Add(gateway1);
                    lvi.SubItems.Add(http1);

                    /* Check if ticker has timed out */
                    if ((xTRchange) && (ticker >= 5) && (Mac == changeMAC))
                    {
                        // A reply from changeMAC that comes 5 or more ticks after its "!S", with
                        // no "!K" in between, ends the change and shows the message instead of
                        // listing the row.
                        xTRchange = false;
                        ticker = 0;
                        MessageBox.Show("Incorrect password, no changes applied");

                    }
                    else
                    {
                        UpdatexTRList(lvi, Mac);
                    }
                }
          
               
            }

            // Rearmed only inside the UI-thread branch, so the outer call that only forwarded
            // through Invoke does nothing more.
            StartListner();
            }

        }

        /// <summary>
        /// Dedupes on the MAC text through FindItemWithText. When a matching row already exists the
        /// new row is dropped, so later replies never refresh its other columns.
        /// </summary>
        private void UpdateAWList(ListViewItem row, string key)
        {
            if (AWlvList.InvokeRequired)
            {
                UpdateListCallback d = new UpdateListCallback(UpdateAWList);
                this.Invoke(d, new object[] { row, key });
            }
            else
            {
                ListViewItem search = AWlvList.FindItemWithText(key);
                if (search == null)
                {
                    AWlvList.Items.Add(row);              
                }
            }
        }

        /// <summary>
        /// Follows the same rule as UpdateAWList, applied to the second list.
        /// </summary>
        private void UpdatexTRList(ListViewItem row, string key)
        {
            if (xTRlvList.InvokeRequired)
            {
                UpdateListCallback d = new UpdateListCallback(UpdatexTRList);
                this.Invoke(d, new object[] { row, key });
            }
            else
            {
                ListViewItem search = xTRlvList.FindItemWithText(key);
                if (search == null)
                {
                    xTRlvList.Items.Add(row);
                }

            }
        }

        /// <summary>
        /// Opens the selected row's IP column as an http URL with the default handler through
        /// Process.Start.
        /// </summary>
        private void goToxTRWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu can be opened with nothing selected, such as on an empty list.
            if (xTRlvList.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem lvi = xTRlvList.SelectedItems[0];
            string ip = lvi.SubItems[1].Text;
            Process.Start("http://" + ip);
        }

        private void goToAWWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AWlvList.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem lvi = AWlvList.SelectedItems[0];
            string ip = lvi.SubItems[1].Text;
            Process.Start("http://" + ip);
        }

        /// <summary>
        /// Opens the same URL as the first list's context menu item does.
        /// </summary>
        private void AWlvList_DoubleClick(object sender, EventArgs e)
        {
            if (AWlvList.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem lvi = AWlvList.SelectedItems[0];
            string ip = lvi.SubItems[1].Text;
            Process.Start("http://" + ip);

        }

        /// <summary>
        /// Switching tabs arms a receive for the newly shown socket and sends its query at once,
        /// without clearing that tab's list.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab == AWtabPage)
            {
                StartListner();
                IPEndPoint ipep = new IPEndPoint(broadcastAddress, 5678);
                byte[] sendbuf = { 0x00, 0x00, 0x00, 0x00 };
                udpAW.Send(sendbuf, sendbuf.Length, ipep);
            }
            if (tabControl.SelectedTab == xTRtabPage)
            {
                StartListner();
                IPEndPoint ipep = new IPEndPoint(broadcastAddress, 31113);
                byte[] sendbuf = new byte[56];
                byte[] temp = Encoding.ASCII.GetBytes("!Q");
                Buffer.BlockCopy(temp, 0, sendbuf, 0, temp.Length);
                udpxTR.Send(sendbuf, sendbuf.Length, ipep);
            }
        }

        /// <summary>
        /// The dialog takes gateway before mask, while the columns hold mask at index 2 and gateway
        /// at index 3.
        /// </summary>
        private void changexTRIPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (xTRlvList.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem lvi = xTRlvList.SelectedItems[0];

            string mac = lvi.SubItems[0].Text;
            string ip = lvi.SubItems[1].Text;
            string mask = lvi.SubItems[2].Text;
            string gateway = lvi.SubItems[3].Text;
            string http = lvi.SubItems[4].Text;

            /* open change ip form */
            ChangexTRForm changeform = new ChangexTRForm(mac, ip, gateway, mask, http);
            DialogResult result = changeform.ShowDialog();

            if (result == DialogResult.OK)
            {
                // On OK the list is cleared and the dialog's ReturnBytes are broadcast to port
                // 31113 as they are. Later replies refill the list, and any "!S" or "!K" among
                // them drive the change state in xTRReceive.
                StartListner();
                xTRlvList.Items.Clear();
                byte[] sendbuf = changeform.ReturnBytes;
                IPEndPoint ipep = new IPEndPoint(broadcastAddress, 31113);
                udpxTR.Send(sendbuf, sendbuf.Length, ipep);
            }
        }

        /// <summary>
        /// Follows the same flow as the Change IP menu item, guarded against an empty selection.
        /// </summary>
        private void xTRlvList_DoubleClick(object sender, EventArgs e)
        {
            ListViewItem lvi = xTRlvList.SelectedItems.Count > 0 ? xTRlvList.SelectedItems[0] : null;
            if (lvi != null)
            {
                string mac = lvi.SubItems[0].Text;
                string ip = lvi.SubItems[1].Text;
                string mask = lvi.SubItems[2].Text;
                string gateway = lvi.SubItems[3].Text;
                string http = lvi.SubItems[4].Text;

                /* open change ip form */
                ChangexTRForm changeform = new ChangexTRForm(mac, ip, gateway, mask, http);
                DialogResult result = changeform.ShowDialog();

                if (result == DialogResult.OK)
                {
                    StartListner();
                    xTRlvList.Items.Clear();
                    byte[] sendbuf = changeform.ReturnBytes;
                    IPEndPoint ipep = new IPEndPoint(broadcastAddress, 31113);
                    udpxTR.Send(sendbuf, sendbuf.Length, ipep);
                }
            }
        }

        /// <summary>
        /// Opens a fixed URL with the default handler.
        /// </summary>
        private void cyveDorLogoBox_Click(object sender, EventArgs e)
        {
            Process.Start("http://vendor.example/");
        }
    }

}
