using System;
using System.Text;
using System.Windows.Forms;

namespace finder
{
    public partial class ChangexTRForm : Form
    {

        /* The "!S" packet built by OK, broadcast by SearchForm */
        public byte[] ReturnBytes;

        private string mac;

        public ChangexTRForm(string mac, string ip, string gateway, string mask, string http)
        {
            InitializeComponent();

            this.mac = mac;
            lblMACValue.Text = mac;
            txtIP.Text = ip;
            txtNetmask.Text = mask;
            txtGateway.Text = gateway;
            txtHTTP.Text = http;
        }

        /// <summary>
        /// Builds the 56 byte change packet: "!S", the MAC at 2 to 7, IP at 8 to 11, gateway at
        /// 12 to 15, netmask at 16 to 19, HTTP port at 20 and the password in ASCII from 21, zero
        /// after. The dialog stays open while a field is not valid.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            byte[] ip = ParseIPv4(txtIP.Text);
            byte[] mask = ParseIPv4(txtNetmask.Text);
            byte[] gateway = ParseIPv4(txtGateway.Text);
            byte http;

            if (ip == null)
            {
                MessageBox.Show("The IP address is not a valid IPv4 address");
                return;
            }
            if (mask == null)
            {
                MessageBox.Show("The netmask is not a valid IPv4 address");
                return;
            }
            if (gateway == null)
            {
                MessageBox.Show("The gateway is not a valid IPv4 address");
                return;
            }
            // The device keeps the HTTP port in one byte.
            if (!byte.TryParse(txtHTTP.Text, out http))
            {
                MessageBox.Show("The HTTP port must be a number from 0 to 255");
                return;
            }

            byte[] sendbuf = new byte[56];
            Encoding.ASCII.GetBytes("!S").CopyTo(sendbuf, 0);
            string[] macParts = mac.Split(':');
            for (int j = 0; j < 6; j++)
            {
                sendbuf[2 + j] = Convert.ToByte(macParts[j], 16);
            }
            ip.CopyTo(sendbuf, 8);
            gateway.CopyTo(sendbuf, 12);
            mask.CopyTo(sendbuf, 16);
            sendbuf[20] = http;
            byte[] password = Encoding.ASCII.GetBytes(txtPassword.Text);
            Buffer.BlockCopy(password, 0, sendbuf, 21, Math.Min(password.Length, 35));

            ReturnBytes = sendbuf;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Four dot separated numbers from 0 to 255, or null.
        /// </summary>
        private static byte[] ParseIPv4(string text)
        {
            string[] parts = text.Split('.');
            if (parts.Length != 4)
            {
                return null;
            }
            byte[] bytes = new byte[4];
            for (int j = 0; j < 4; j++)
            {
                if (!byte.TryParse(parts[j], out bytes[j]))
                {
                    return null;
                }
            }
            return bytes;
        }
    }
}
