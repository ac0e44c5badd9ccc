namespace finder
{
    partial class SearchForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchForm));
            this.AWlvList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripAW = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.goToAWWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripxTR = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.changexTRIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToxTRWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.AWtabPage = new System.Windows.Forms.TabPage();
            this.btnSearchAW = new System.Windows.Forms.Button();
            this.xTRtabPage = new System.Windows.Forms.TabPage();
            this.btnSearchxTR = new System.Windows.Forms.Button();
            this.xTRlvList = new System.Windows.Forms.ListView();
            this.MACHeader = new System.Windows.Forms.ColumnHeader();
            this.IPHeader = new System.Windows.Forms.ColumnHeader();
            this.NetmaskHeader = new System.Windows.Forms.ColumnHeader();
            this.GatewayHeader = new System.Windows.Forms.ColumnHeader();
            this.HTTPHeader = new System.Windows.Forms.ColumnHeader();
            this.cyveDorLogoBox = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.logoToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.xTRListToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.xTRSearchToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.AWSearchToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.AWListToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStripAW.SuspendLayout();
            this.contextMenuStripxTR.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.AWtabPage.SuspendLayout();
            this.xTRtabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cyveDorLogoBox)).BeginInit();
            this.SuspendLayout();
            // 
            // AWlvList
            // 
            this.AWlvList.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.AWlvList.AutoArrange = false;
            this.AWlvList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.AWlvList.ContextMenuStrip = this.contextMenuStripAW;
            this.AWlvList.Dock = System.Windows.Forms.DockStyle.Top;
            this.AWlvList.FullRowSelect = true;
            this.AWlvList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.AWlvList.HideSelection = false;
            this.AWlvList.Location = new System.Drawing.Point(3, 3);
            this.AWlvList.MultiSelect = false;
            this.AWlvList.Name = "AWlvList";
            this.AWlvList.Size = new System.Drawing.Size(490, 195);
            this.AWlvList.TabIndex = 0;
            this.AWlvList.TabStop = false;
            this.AWlvList.UseCompatibleStateImageBehavior = false;
            this.AWlvList.View = System.Windows.Forms.View.Details;
            this.AWlvList.DoubleClick += new System.EventHandler(this.AWlvList_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "MAC Address";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "IP Address";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Identity";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Version";
            this.columnHeader4.Width = 96;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "ID";
            this.columnHeader5.Width = 90;
            // 
            // contextMenuStripAW
            // 
            this.contextMenuStripAW.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.goToAWWebsiteToolStripMenuItem});
            this.contextMenuStripAW.Name = "contextMenuStripMikro";
            this.contextMenuStripAW.ShowImageMargin = false;
            this.contextMenuStripAW.Size = new System.Drawing.Size(159, 26);
            // 
            // goToAWWebsiteToolStripMenuItem
            // 
            this.goToAWWebsiteToolStripMenuItem.Name = "goToAWWebsiteToolStripMenuItem";
            this.goToAWWebsiteToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.goToAWWebsiteToolStripMenuItem.Text = "Go to device website";
            this.goToAWWebsiteToolStripMenuItem.Click += new System.EventHandler(this.goToAWWebsiteToolStripMenuItem_Click);
            // 
            // contextMenuStripxTR
            // 
            this.contextMenuStripxTR.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changexTRIPToolStripMenuItem,
            this.goToxTRWebsiteToolStripMenuItem});
            this.contextMenuStripxTR.Name = "contextMenuStrip1";
            this.contextMenuStripxTR.ShowImageMargin = false;
            this.contextMenuStripxTR.Size = new System.Drawing.Size(159, 48);
            // 
            // changexTRIPToolStripMenuItem
            // 
            this.changexTRIPToolStripMenuItem.Name = "changexTRIPToolStripMenuItem";
            this.changexTRIPToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.changexTRIPToolStripMenuItem.Text = "Change IP";
            this.changexTRIPToolStripMenuItem.Click += new System.EventHandler(this.changexTRIPToolStripMenuItem_Click);
            // 
            // goToxTRWebsiteToolStripMenuItem
            // 
            this.goToxTRWebsiteToolStripMenuItem.Name = "goToxTRWebsiteToolStripMenuItem";
            this.goToxTRWebsiteToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.goToxTRWebsiteToolStripMenuItem.Text = "Go to device website";
            this.goToxTRWebsiteToolStripMenuItem.Click += new System.EventHandler(this.goToxTRWebsiteToolStripMenuItem_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.AWtabPage);
            this.tabControl.Controls.Add(this.xTRtabPage);
            this.tabControl.Location = new System.Drawing.Point(3, 106);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(504, 259);
            this.tabControl.TabIndex = 1;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // AWtabPage
            // 
            this.AWtabPage.Controls.Add(this.btnSearchAW);
            this.AWtabPage.Controls.Add(this.AWlvList);
            this.AWtabPage.Location = new System.Drawing.Point(4, 22);
            this.AWtabPage.Name = "AWtabPage";
            this.AWtabPage.Padding = new System.Windows.Forms.Padding(3);
            this.AWtabPage.Size = new System.Drawing.Size(496, 233);
            this.AWtabPage.TabIndex = 0;
            this.AWtabPage.Text = "5.8 & 4.9 GHz";
            this.AWtabPage.UseVisualStyleBackColor = true;
            // 
            // btnSearchAW
            // 
            this.btnSearchAW.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSearchAW.Location = new System.Drawing.Point(3, 204);
            this.btnSearchAW.Name = "btnSearchAW";
            this.btnSearchAW.Size = new System.Drawing.Size(490, 26);
            this.btnSearchAW.TabIndex = 2;
            this.btnSearchAW.Text = "Search";
            this.btnSearchAW.UseVisualStyleBackColor = true;
            this.btnSearchAW.Click += new System.EventHandler(this.btnSearchAW_Click);
            // 
            // xTRtabPage
            // 
            this.xTRtabPage.Controls.Add(this.btnSearchxTR);
            this.xTRtabPage.Controls.Add(this.xTRlvList);
            this.xTRtabPage.Location = new System.Drawing.Point(4, 22);
            this.xTRtabPage.Name = "xTRtabPage";
            this.xTRtabPage.Padding = new System.Windows.Forms.Padding(3);
            this.xTRtabPage.Size = new System.Drawing.Size(496, 233);
            this.xTRtabPage.TabIndex = 1;
            this.xTRtabPage.Text = "2400 & 900 MHz";
            this.xTRtabPage.UseVisualStyleBackColor = true;
            // 
            // btnSearchxTR
            // 
            this.btnSearchxTR.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSearchxTR.Location = new System.Drawing.Point(3, 204);
            this.btnSearchxTR.Name = "btnSearchxTR";
            this.btnSearchxTR.Size = new System.Drawing.Size(490, 26);
            this.btnSearchxTR.TabIndex = 3;
            this.btnSearchxTR.Text = "Search";
            this.btnSearchxTR.UseVisualStyleBackColor = true;
            this.btnSearchxTR.Click += new System.EventHandler(this.btnSearchxTR_Click);
            // 
            // xTRlvList
            // 
            this.xTRlvList.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.xTRlvList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.MACHeader,
            this.IPHeader,
            this.NetmaskHeader,
            this.GatewayHeader,
            this.HTTPHeader});
            this.xTRlvList.ContextMenuStrip = this.contextMenuStripxTR;
            this.xTRlvList.Dock = System.Windows.Forms.DockStyle.Top;
            this.xTRlvList.FullRowSelect = true;
            this.xTRlvList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.xTRlvList.HideSelection = false;
            this.xTRlvList.Location = new System.Drawing.Point(3, 3);
            this.xTRlvList.MultiSelect = false;
            this.xTRlvList.Name = "xTRlvList";
            this.xTRlvList.Size = new System.Drawing.Size(490, 195);
            this.xTRlvList.TabIndex = 0;
            this.xTRlvList.TabStop = false;
            this.xTRlvList.UseCompatibleStateImageBehavior = false;
            this.xTRlvList.View = System.Windows.Forms.View.Details;
            this.xTRlvList.DoubleClick += new System.EventHandler(this.xTRlvList_DoubleClick);
            // 
            // MACHeader
            // 
            this.MACHeader.Text = "MAC Address";
            this.MACHeader.Width = 100;
            // 
            // IPHeader
            // 
            this.IPHeader.Text = "IP Address";
            this.IPHeader.Width = 100;
            // 
            // NetmaskHeader
            // 
            this.NetmaskHeader.Text = "Netmask";
            this.NetmaskHeader.Width = 100;
            // 
            // GatewayHeader
            // 
            this.GatewayHeader.Text = "Gateway";
            this.GatewayHeader.Width = 100;
            // 
            // HTTPHeader
            // 
            this.HTTPHeader.Text = "HTTP Port";
            this.HTTPHeader.Width = 85;
            // 
            // cyveDorLogoBox
            // 
            this.cyveDorLogoBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cyveDorLogoBox.Image = global::finder.Properties.Resources.logo_cyvedor;
            this.cyveDorLogoBox.Location = new System.Drawing.Point(5, 9);
            this.cyveDorLogoBox.Name = "cyveDorLogoBox";
            this.cyveDorLogoBox.Size = new System.Drawing.Size(164, 91);
            this.cyveDorLogoBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.cyveDorLogoBox.TabIndex = 2;
            this.cyveDorLogoBox.TabStop = false;
            this.cyveDorLogoBox.Click += new System.EventHandler(this.cyveDorLogoBox_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(175, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(325, 91);
            this.label1.TabIndex = 3;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // xTRListToolTip
            // 
            this.xTRListToolTip.AutoPopDelay = 5000;
            this.xTRListToolTip.InitialDelay = 1500;
            this.xTRListToolTip.ReshowDelay = 100;
            // 
            // AWListToolTip
            // 
            this.AWListToolTip.AutoPopDelay = 5000;
            this.AWListToolTip.InitialDelay = 1500;
            this.AWListToolTip.ReshowDelay = 100;
            // 
            // SearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(508, 367);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cyveDorLogoBox);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SearchForm";
            this.Text = "CyveDor Finder Utility";
            this.contextMenuStripAW.ResumeLayout(false);
            this.contextMenuStripxTR.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.AWtabPage.ResumeLayout(false);
            this.xTRtabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cyveDorLogoBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView AWlvList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripxTR;
        private System.Windows.Forms.ToolStripMenuItem changexTRIPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goToxTRWebsiteToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage AWtabPage;
        private System.Windows.Forms.TabPage xTRtabPage;
        private System.Windows.Forms.ListView xTRlvList;
        private System.Windows.Forms.ColumnHeader MACHeader;
        private System.Windows.Forms.ColumnHeader IPHeader;
        private System.Windows.Forms.ColumnHeader GatewayHeader;
        private System.Windows.Forms.ColumnHeader NetmaskHeader;
        private System.Windows.Forms.ColumnHeader HTTPHeader;
        private System.Windows.Forms.Button btnSearchAW;
        private System.Windows.Forms.Button btnSearchxTR;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAW;
        private System.Windows.Forms.ToolStripMenuItem goToAWWebsiteToolStripMenuItem;
        private System.Windows.Forms.PictureBox cyveDorLogoBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip logoToolTip;
        private System.Windows.Forms.ToolTip xTRListToolTip;
        private System.Windows.Forms.ToolTip xTRSearchToolTip;
        private System.Windows.Forms.ToolTip AWSearchToolTip;
        private System.Windows.Forms.ToolTip AWListToolTip;




    }
}
