namespace Interlight {
    partial class Form1 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Interlight.Form1));
            this.url = new System.Windows.Forms.ComboBox();
            this.menu = new System.Windows.Forms.MenuStrip();
            this.interlightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToFavoritesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shrinkURLToBitlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadFromURLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.viewSourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveTheWebpageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.forwardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.homeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.favoritesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.newWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.privateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pb = new System.Windows.Forms.ProgressBar();
            this.favicon = new System.Windows.Forms.PictureBox();
            this.lbSelect = new System.Windows.Forms.ListBox();
            this.warningBox = new System.Windows.Forms.PictureBox();
            this.tinfoilLbl = new System.Windows.Forms.PictureBox();
            this.bTabs = new System.Windows.Forms.TabControl();
            this.tabCt = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.reopenLastTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.favicon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinfoilLbl)).BeginInit();
            this.bTabs.SuspendLayout();
            this.tabCt.SuspendLayout();
            this.SuspendLayout();
            // 
            // url
            // 
            this.url.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.url.DropDownHeight = 200;
            this.url.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.url.FormattingEnabled = true;
            this.url.IntegralHeight = false;
            this.url.Location = new System.Drawing.Point(38, 25);
            this.url.Name = "url";
            this.url.Size = new System.Drawing.Size(739, 45);
            this.url.TabIndex = 0;
            this.url.KeyDown += new System.Windows.Forms.KeyEventHandler(this.url_KeyDown);
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.interlightToolStripMenuItem,
            this.backToolStripMenuItem,
            this.forwardToolStripMenuItem,
            this.toolStripMenuItem1,
            this.refreshToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.homeToolStripMenuItem,
            this.toolStripMenuItem3,
            this.favoritesToolStripMenuItem,
            this.historyToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.toolStripMenuItem5,
            this.newWindowToolStripMenuItem,
            this.privateToolStripMenuItem});
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(777, 24);
            this.menu.TabIndex = 2;
            this.menu.Text = "menuStrip1";
            // 
            // interlightToolStripMenuItem
            // 
            this.interlightToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToFavoritesToolStripMenuItem,
            this.shrinkURLToBitlyToolStripMenuItem,
            this.downloadFromURLToolStripMenuItem,
            this.toolStripSeparator1,
            this.viewSourceToolStripMenuItem,
            this.saveTheWebpageToolStripMenuItem,
            this.toolStripSeparator2,
            this.printToolStripMenuItem});
            this.interlightToolStripMenuItem.Name = "interlightToolStripMenuItem";
            this.interlightToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.interlightToolStripMenuItem.Text = "Interlight";
            // 
            // addToFavoritesToolStripMenuItem
            // 
            this.addToFavoritesToolStripMenuItem.Name = "addToFavoritesToolStripMenuItem";
            this.addToFavoritesToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.addToFavoritesToolStripMenuItem.Text = "Add to Favorites";
            this.addToFavoritesToolStripMenuItem.Click += new System.EventHandler(this.addToFavoritesToolStripMenuItem_Click);
            // 
            // shrinkURLToBitlyToolStripMenuItem
            // 
            this.shrinkURLToBitlyToolStripMenuItem.Name = "shrinkURLToBitlyToolStripMenuItem";
            this.shrinkURLToBitlyToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.shrinkURLToBitlyToolStripMenuItem.Text = "Shrink URL";
            this.shrinkURLToBitlyToolStripMenuItem.Click += new System.EventHandler(this.shrinkURLToBitlyToolStripMenuItem_Click);
            // 
            // downloadFromURLToolStripMenuItem
            // 
            this.downloadFromURLToolStripMenuItem.Name = "downloadFromURLToolStripMenuItem";
            this.downloadFromURLToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.downloadFromURLToolStripMenuItem.Text = "Download from URL";
            this.downloadFromURLToolStripMenuItem.Click += new System.EventHandler(this.downloadFromURLToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(178, 6);
            // 
            // viewSourceToolStripMenuItem
            // 
            this.viewSourceToolStripMenuItem.Name = "viewSourceToolStripMenuItem";
            this.viewSourceToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.viewSourceToolStripMenuItem.Text = "Source View";
            this.viewSourceToolStripMenuItem.Click += new System.EventHandler(this.viewSourceToolStripMenuItem_Click);
            // 
            // saveTheWebpageToolStripMenuItem
            // 
            this.saveTheWebpageToolStripMenuItem.Name = "saveTheWebpageToolStripMenuItem";
            this.saveTheWebpageToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.saveTheWebpageToolStripMenuItem.Text = "Save the webpage";
            this.saveTheWebpageToolStripMenuItem.Click += new System.EventHandler(this.saveTheWebpageToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(178, 6);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // backToolStripMenuItem
            // 
            this.backToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("backToolStripMenuItem.Image")));
            this.backToolStripMenuItem.Name = "backToolStripMenuItem";
            this.backToolStripMenuItem.Size = new System.Drawing.Size(28, 20);
            this.backToolStripMenuItem.ToolTipText = "Go back to the previous page.";
            this.backToolStripMenuItem.Click += new System.EventHandler(this.backToolStripMenuItem_Click);
            // 
            // forwardToolStripMenuItem
            // 
            this.forwardToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("forwardToolStripMenuItem.Image")));
            this.forwardToolStripMenuItem.Name = "forwardToolStripMenuItem";
            this.forwardToolStripMenuItem.Size = new System.Drawing.Size(28, 20);
            this.forwardToolStripMenuItem.ToolTipText = "Go forward to your previous page.";
            this.forwardToolStripMenuItem.Click += new System.EventHandler(this.forwardToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Enabled = false;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(22, 20);
            this.toolStripMenuItem1.Text = "|";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("refreshToolStripMenuItem.Image")));
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(28, 20);
            this.refreshToolStripMenuItem.ToolTipText = "Reload the current page.";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("stopToolStripMenuItem.Image")));
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.Size = new System.Drawing.Size(28, 20);
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // homeToolStripMenuItem
            // 
            this.homeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("homeToolStripMenuItem.Image")));
            this.homeToolStripMenuItem.Name = "homeToolStripMenuItem";
            this.homeToolStripMenuItem.Size = new System.Drawing.Size(28, 20);
            this.homeToolStripMenuItem.ToolTipText = "Go to your home page.";
            this.homeToolStripMenuItem.Click += new System.EventHandler(this.homeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Enabled = false;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(22, 20);
            this.toolStripMenuItem3.Text = "|";
            // 
            // favoritesToolStripMenuItem
            // 
            this.favoritesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("favoritesToolStripMenuItem.Image")));
            this.favoritesToolStripMenuItem.Name = "favoritesToolStripMenuItem";
            this.favoritesToolStripMenuItem.Size = new System.Drawing.Size(28, 20);
            this.favoritesToolStripMenuItem.ToolTipText = "Access your favorite sites.";
            this.favoritesToolStripMenuItem.Click += new System.EventHandler(this.favoritesToolStripMenuItem_Click);
            // 
            // historyToolStripMenuItem
            // 
            this.historyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("historyToolStripMenuItem.Image")));
            this.historyToolStripMenuItem.Name = "historyToolStripMenuItem";
            this.historyToolStripMenuItem.Size = new System.Drawing.Size(28, 20);
            this.historyToolStripMenuItem.ToolTipText = "Access your list of visited sites.";
            this.historyToolStripMenuItem.Click += new System.EventHandler(this.historyToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("settingsToolStripMenuItem.Image")));
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(28, 20);
            this.settingsToolStripMenuItem.ToolTipText = "Tweak Interlight to your needs.";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Enabled = false;
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(22, 20);
            this.toolStripMenuItem5.Text = "|";
            // 
            // newWindowToolStripMenuItem
            // 
            this.newWindowToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("newWindowToolStripMenuItem.Image")));
            this.newWindowToolStripMenuItem.Name = "newWindowToolStripMenuItem";
            this.newWindowToolStripMenuItem.Size = new System.Drawing.Size(28, 20);
            this.newWindowToolStripMenuItem.ToolTipText = "Open a new window of Interlight.";
            this.newWindowToolStripMenuItem.Click += new System.EventHandler(this.newWindowToolStripMenuItem_Click);
            // 
            // privateToolStripMenuItem
            // 
            this.privateToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("privateToolStripMenuItem.Image")));
            this.privateToolStripMenuItem.Name = "privateToolStripMenuItem";
            this.privateToolStripMenuItem.Size = new System.Drawing.Size(28, 20);
            this.privateToolStripMenuItem.Click += new System.EventHandler(this.privateToolStripMenuItem_Click);
            // 
            // pb
            // 
            this.pb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb.Location = new System.Drawing.Point(677, 0);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(100, 25);
            this.pb.TabIndex = 3;
            // 
            // favicon
            // 
            this.favicon.Location = new System.Drawing.Point(3, 31);
            this.favicon.Name = "favicon";
            this.favicon.Size = new System.Drawing.Size(32, 32);
            this.favicon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.favicon.TabIndex = 6;
            this.favicon.TabStop = false;
            // 
            // lbSelect
            // 
            this.lbSelect.FormattingEnabled = true;
            this.lbSelect.Location = new System.Drawing.Point(377, 149);
            this.lbSelect.Name = "lbSelect";
            this.lbSelect.Size = new System.Drawing.Size(120, 95);
            this.lbSelect.TabIndex = 7;
            this.lbSelect.Visible = false;
            this.lbSelect.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbSelect_MouseClick);
            this.lbSelect.LostFocus += new System.EventHandler(this.lbSelect_LostFocus);
            // 
            // warningBox
            // 
            this.warningBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.warningBox.Image = ((System.Drawing.Image)(resources.GetObject("warningBox.Image")));
            this.warningBox.Location = new System.Drawing.Point(646, 0);
            this.warningBox.Name = "warningBox";
            this.warningBox.Size = new System.Drawing.Size(25, 25);
            this.warningBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.warningBox.TabIndex = 8;
            this.warningBox.TabStop = false;
            this.warningBox.Visible = false;
            // 
            // tinfoilLbl
            // 
            this.tinfoilLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tinfoilLbl.Image = ((System.Drawing.Image)(resources.GetObject("tinfoilLbl.Image")));
            this.tinfoilLbl.Location = new System.Drawing.Point(584, 0);
            this.tinfoilLbl.Name = "tinfoilLbl";
            this.tinfoilLbl.Size = new System.Drawing.Size(56, 25);
            this.tinfoilLbl.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tinfoilLbl.TabIndex = 9;
            this.tinfoilLbl.TabStop = false;
            this.tinfoilLbl.Visible = false;
            // 
            // bTabs
            // 
            this.bTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.bTabs.ContextMenuStrip = this.tabCt;
            this.bTabs.Controls.Add(this.tabPage1);
            this.bTabs.Location = new System.Drawing.Point(-5, 76);
            this.bTabs.Name = "bTabs";
            this.bTabs.SelectedIndex = 0;
            this.bTabs.Size = new System.Drawing.Size(788, 434);
            this.bTabs.TabIndex = 10;
            this.bTabs.SelectedIndexChanged += new System.EventHandler(this.bTabs_SelectedIndexChanged);
            this.bTabs.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bTabs_MouseUp);
            // 
            // tabCt
            // 
            this.tabCt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeToolStripMenuItem,
            this.reopenLastTabToolStripMenuItem});
            this.tabCt.Name = "tabCt";
            this.tabCt.Size = new System.Drawing.Size(156, 70);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.closeToolStripMenuItem.Text = "Close tab";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(780, 408);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Main Tab";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // reopenLastTabToolStripMenuItem
            // 
            this.reopenLastTabToolStripMenuItem.Name = "reopenLastTabToolStripMenuItem";
            this.reopenLastTabToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.reopenLastTabToolStripMenuItem.Text = "Reopen last tab";
            this.reopenLastTabToolStripMenuItem.Click += new System.EventHandler(this.reopenLastTabToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(777, 503);
            this.Controls.Add(this.lbSelect);
            this.Controls.Add(this.bTabs);
            this.Controls.Add(this.tinfoilLbl);
            this.Controls.Add(this.warningBox);
            this.Controls.Add(this.favicon);
            this.Controls.Add(this.pb);
            this.Controls.Add(this.url);
            this.Controls.Add(this.menu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menu;
            this.Name = "Form1";
            this.Text = "Interlight";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.favicon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinfoilLbl)).EndInit();
            this.bTabs.ResumeLayout(false);
            this.tabCt.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox url;
        private System.Windows.Forms.MenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem backToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forwardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem homeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem favoritesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem historyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ProgressBar pb;
        private System.Windows.Forms.ToolStripMenuItem newWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.PictureBox favicon;
        private System.Windows.Forms.ListBox lbSelect;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.PictureBox warningBox;
        private System.Windows.Forms.ToolStripMenuItem privateToolStripMenuItem;
        private System.Windows.Forms.PictureBox tinfoilLbl;
        private System.Windows.Forms.ToolStripMenuItem interlightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem viewSourceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addToFavoritesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shrinkURLToBitlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadFromURLToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem saveTheWebpageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.TabControl bTabs;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ContextMenuStrip tabCt;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reopenLastTabToolStripMenuItem;
    }
}
