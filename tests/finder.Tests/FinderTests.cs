using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace finder.Tests
{
    /// <summary>
    /// Drives the tool's forms as a user would, playing the radios from this test's own UdpClient.
    /// One class, so the forms bound to the same ports never run side by side.
    /// </summary>
    public class FinderTests
    {
        private static readonly byte[] MacA = { 0x00, 0x0c, 0x42, 0x01, 0x02, 0x03 };
        private static readonly byte[] MacB = { 0x00, 0x0c, 0x42, 0xaa, 0xbb, 0xcc };

        [Fact]
        public void AWSearchListsEachDeviceOnceWithItsFields()
        {
            SearchForm form = ShowSearchForm();
            Find<Button>(form, "btnSearchAW").PerformClick();
            ListView list = Find<ListView>(form, "AWlvList");

            // With nothing selected, a double-click and "Go to device website" do nothing.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
            list.ContextMenuStrip.Items["goToAWWebsiteToolStripMenuItem"].PerformClick();

            byte[] first = AWReply(MacA, "tower-1", "6.48", "board", "12", "ABCD-1234");
            Send(5678, first);
            Send(5678, first);
            Send(5678, AWReply(new byte[] { 0, 0x0c, 0x42, 0, 0, 1 }, "short", "6.48", "board", "12", "ABCD-1234").Take(40).ToArray());
            Send(5678, AWReply(new byte[6], "zero", "6.48", "board", "12", "ZERO-0000"));
            Send(5678, AWReply(MacB, "tower-2", "7.1", "board", "99", "EFGH-5678"));
            PumpUntil(() => list.Items.Count >= 2);
            PumpUntil(() => false, 0.5);

            Assert.Equal(2, list.Items.Count);
            Assert.Equal(new[] { "00:0c:42:01:02:03", "127.0.0.1", "tower-1", "6.48", "ABCD-1234" }, Row(list, 0));
            Assert.Equal(new[] { "00:0c:42:aa:bb:cc", "127.0.0.1", "tower-2", "7.1", "EFGH-5678" }, Row(list, 1));

            // Searching again arms no second receive: with the other tab shown, at most the one
            // receive already armed takes a reply, and the rest wait until this tab is shown again.
            Find<Button>(form, "btnSearchAW").PerformClick();
            Find<Button>(form, "btnSearchAW").PerformClick();
            PumpUntil(() => false, 0.2);
            SelectxTRTab(form);
            for (byte n = 2; n < 5; n++)
            {
                Send(5678, AWReply(new byte[] { 0, 0x0c, 0x42, 0, 0, n }, "tower-" + n, "6.48", "board", "12", "ABCD-1234"));
            }
            PumpUntil(() => false, 0.5);
            Assert.InRange(list.Items.Count, 0, 1);
            Find<TabControl>(form, "tabControl").SelectedIndex = 0;
            Assert.True(PumpUntil(() => list.Items.Count == 3));
        }

        [Fact]
        public void xTRTabSearchesWhenSelectedAndListsReplies()
        {
            ListView list = ListxTRDevice();
            Assert.Equal(new[] { "00:0c:42:01:02:03", "10.0.0.7", "255.255.255.0", "10.0.0.1", "80" }, Row(list, 0));
        }

        [Fact]
        public void ChangeIPListsTheDeviceWithItsNewSettings()
        {
            ListView list = ListxTRDevice();
            // With nothing selected, "Change IP" and "Go to device website" do nothing.
            list.ContextMenuStrip.Items["changexTRIPToolStripMenuItem"].PerformClick();
            list.ContextMenuStrip.Items["goToxTRWebsiteToolStripMenuItem"].PerformClick();
            list.Items[0].Selected = true;

            // The dialog is modal, so a timer fills it and presses OK from inside its loop.
            bool filled = false;
            OnTimer(() =>
            {
                ChangexTRForm dialog = Application.OpenForms.OfType<ChangexTRForm>().FirstOrDefault();
                if (dialog == null || filled)
                {
                    return false;
                }
                Find<TextBox>(dialog, "txtIP").Text = "10.0.0.9";
                Find<TextBox>(dialog, "txtPassword").Text = "secret";
                Find<Button>(dialog, "btnOK").PerformClick();
                return filled = true;
            });
            list.ContextMenuStrip.Items["changexTRIPToolStripMenuItem"].PerformClick();
            Assert.True(filled);
            Assert.Equal(0, list.Items.Count);

            // The tool hears its own "!S"; it is not listed.
            PumpUntil(() => false, 0.5);
            Assert.Equal(0, list.Items.Count);

            Send(31113, xTRPacket("!K", MacA, "10.0.0.9", "10.0.0.1", "255.255.255.0", 80));
            Assert.True(PumpUntil(() => list.Items.Count == 1));
            Assert.Equal(new[] { "00:0c:42:01:02:03", "10.0.0.9", "255.255.255.0", "10.0.0.1", "80" }, Row(list, 0));
        }

        [Fact]
        public void ChangeWithoutAnAnswerSaysThePasswordWasWrong()
        {
            SearchForm form = ShowSearchForm();
            ListView list = SelectxTRTab(form);
            Send(31113, xTRPacket("!S", MacB, "10.0.0.9", "10.0.0.1", "255.255.255.0", 80));
            PumpUntil(() => false, 5.5);

            // The device answers a search with its old settings: the tool warns instead of listing
            // it. Forms left open by other tests hear the same packets, so every box is closed.
            int warnings = 0;
            bool finished = false;
            OnTimer(() =>
            {
                if (CloseMessageBox())
                {
                    warnings++;
                }
                return finished;
            });
            Send(31113, xTRPacket("!R", MacB, "10.0.0.7", "10.0.0.1", "255.255.255.0", 80));
            Assert.True(PumpUntil(() => warnings > 0));
            PumpUntil(() => false, 0.5);
            finished = true;
            Assert.Equal(0, list.Items.Count);
        }

        [Fact]
        public void ChangeDialogBuildsTheChangePacketAndRefusesABadField()
        {
            ChangexTRForm dialog = new ChangexTRForm("00:0c:42:aa:bb:cc", "10.0.0.7", "10.0.0.1", "255.255.255.0", "80");
            dialog.Show();
            TextBox ip = Find<TextBox>(dialog, "txtIP");
            TextBox http = Find<TextBox>(dialog, "txtHTTP");
            Button ok = Find<Button>(dialog, "btnOK");

            // An empty field, an address part over 255 and a port over one byte: each is refused.
            Tuple<TextBox, string>[] bad = { Tuple.Create(ip, ""), Tuple.Create(ip, "10.0.0.256"), Tuple.Create(http, "256") };
            foreach (Tuple<TextBox, string> field in bad)
            {
                string before = field.Item1.Text;
                field.Item1.Text = field.Item2;
                bool refused = false;
                OnTimer(() => refused = CloseMessageBox());
                ok.PerformClick();
                PumpUntil(() => refused, 2);
                Assert.True(refused, field.Item2);
                Assert.Null(dialog.ReturnBytes);
                field.Item1.Text = before;
            }

            ip.Text = "10.0.0.9";
            http.Text = "8";
            Find<TextBox>(dialog, "txtGateway").Text = "10.0.0.254";
            Find<TextBox>(dialog, "txtPassword").Text = "secret";
            ok.PerformClick();

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            byte[] expected = xTRPacket("!S", MacB, "10.0.0.9", "10.0.0.254", "255.255.255.0", 8);
            Encoding.ASCII.GetBytes("secret").CopyTo(expected, 21);
            Assert.Equal(expected, dialog.ReturnBytes);
            dialog.Close();
        }

        private static SearchForm ShowSearchForm()
        {
            SearchForm form = new SearchForm();
            form.Show();
            PumpUntil(() => false, 0.2);
            return form;
        }

        private static ListView SelectxTRTab(SearchForm form)
        {
            Find<TabControl>(form, "tabControl").SelectedIndex = 1;
            ListView list = Find<ListView>(form, "xTRlvList");
            PumpUntil(() => false, 0.2);
            return list;
        }

        /// <summary>
        /// Shows the tool, selects its 2400 &amp; 900 MHz tab and answers the "!Q" search that this
        /// sends as a device at 10.0.0.7 does.
        /// </summary>
        private static ListView ListxTRDevice()
        {
            ListView list;
            using (UdpClient device = new UdpClient())
            {
                device.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                device.Client.Bind(new IPEndPoint(IPAddress.Any, 31113));
                list = SelectxTRTab(ShowSearchForm());
                IPEndPoint from = null;
                device.Client.ReceiveTimeout = 2000;
                byte[] search = device.Receive(ref from);
                Assert.Equal(56, search.Length);
                Assert.Equal("!Q", Encoding.ASCII.GetString(search, 0, 2));
            }
            Send(31113, xTRPacket("!R", MacA, "10.0.0.7", "10.0.0.1", "255.255.255.0", 80));
            Assert.True(PumpUntil(() => list.Items.Count == 1));
            return list;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private static string[] Row(ListView list, int index)
        {
            return list.Items[index].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        private static bool PumpUntil(Func<bool> done, double seconds = 5)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        /// <summary>
        /// Runs step on this thread's message loop, also inside a modal dialog, until it returns true.
        /// </summary>
        private static void OnTimer(Func<bool> step)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (step())
                {
                    timer.Dispose();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Closes every message box, also those nested in another's loop, and tells whether one was open.
        /// </summary>
        private static bool CloseMessageBox()
        {
            Form[] boxes = Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToArray();
            foreach (Form box in boxes)
            {
                box.Close();
            }
            return boxes.Length > 0;
        }

        /// <summary>
        /// Sends as a device does: a broadcast, so every form left bound by another test hears it too
        /// and none takes it from the form under test.
        /// </summary>
        private static void Send(int port, byte[] packet)
        {
            using (UdpClient udp = new UdpClient())
            {
                udp.EnableBroadcast = true;
                udp.Send(packet, packet.Length, new IPEndPoint(IPAddress.Parse("127.255.255.255"), port));
            }
        }

        /// <summary>
        /// A 4 byte header, then fields of type, big-endian length and value: MAC, identity,
        /// version, platform, uptime, software ID.
        /// </summary>
        private static byte[] AWReply(byte[] mac, string identity, string version, string platform, string uptime, string id)
        {
            byte[][] values = { mac, Encoding.ASCII.GetBytes(identity), Encoding.ASCII.GetBytes(version), Encoding.ASCII.GetBytes(platform), Encoding.ASCII.GetBytes(uptime), Encoding.ASCII.GetBytes(id) };
            byte[] types = { 1, 5, 7, 8, 10, 11 };
            var packet = new System.Collections.Generic.List<byte> { 0, 0, 0, 0 };
            for (int j = 0; j < values.Length; j++)
            {
                packet.AddRange(new byte[] { 0, types[j], 0, (byte)values[j].Length });
                packet.AddRange(values[j]);
            }
            return packet.ToArray();
        }

        private static byte[] xTRPacket(string kind, byte[] mac, string ip, string gateway, string mask, byte http)
        {
            byte[] packet = new byte[56];
            Encoding.ASCII.GetBytes(kind).CopyTo(packet, 0);
            mac.CopyTo(packet, 2);
            IPAddress.Parse(ip).GetAddressBytes().CopyTo(packet, 8);
            IPAddress.Parse(gateway).GetAddressBytes().CopyTo(packet, 12);
            IPAddress.Parse(mask).GetAddressBytes().CopyTo(packet, 16);
            packet[20] = http;
            return packet;
        }
    }
}
