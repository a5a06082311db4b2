namespace Interlight {
    partial class settings {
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
            this.tabs = new System.Windows.Forms.TabControl();
            this.generalPage = new System.Windows.Forms.TabPage();
            this.homeLabel = new System.Windows.Forms.Label();
            this.homeBox = new System.Windows.Forms.TextBox();
            this.searchPage = new System.Windows.Forms.TabPage();
            this.engineLabel = new System.Windows.Forms.Label();
            this.engineBox = new System.Windows.Forms.ComboBox();
            this.historyPage = new System.Windows.Forms.TabPage();
            this.historyList = new System.Windows.Forms.ListBox();
            this.favoritesPage = new System.Windows.Forms.TabPage();
            this.favoritesList = new System.Windows.Forms.ListBox();
            this.tabs.SuspendLayout();
            this.generalPage.SuspendLayout();
            this.searchPage.SuspendLayout();
            this.historyPage.SuspendLayout();
            this.favoritesPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabs
            // 
            this.tabs.Controls.Add(this.generalPage);
            this.tabs.Controls.Add(this.searchPage);
            this.tabs.Controls.Add(this.historyPage);
            this.tabs.Controls.Add(this.favoritesPage);
            this.tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabs.Name = "tabs";
            this.tabs.SelectedIndex = 0;
            this.tabs.TabIndex = 0;
            // 
            // generalPage
            // 
            this.generalPage.Controls.Add(this.homeLabel);
            this.generalPage.Controls.Add(this.homeBox);
            this.generalPage.Name = "generalPage";
            this.generalPage.Padding = new System.Windows.Forms.Padding(3);
            this.generalPage.Text = "General";
            this.generalPage.UseVisualStyleBackColor = true;
            // 
            // homeLabel
            // 
            this.homeLabel.AutoSize = true;
            this.homeLabel.Location = new System.Drawing.Point(8, 12);
            this.homeLabel.Name = "homeLabel";
            this.homeLabel.Text = "Home page:";
            // 
            // homeBox
            // 
            this.homeBox.Location = new System.Drawing.Point(100, 9);
            this.homeBox.Name = "homeBox";
            this.homeBox.Size = new System.Drawing.Size(360, 20);
            this.homeBox.TabIndex = 0;
            // 
            // searchPage
            // 
            this.searchPage.Controls.Add(this.engineLabel);
            this.searchPage.Controls.Add(this.engineBox);
            this.searchPage.Name = "searchPage";
            this.searchPage.Padding = new System.Windows.Forms.Padding(3);
            this.searchPage.Text = "Search";
            this.searchPage.UseVisualStyleBackColor = true;
            // 
            // engineLabel
            // 
            this.engineLabel.AutoSize = true;
            this.engineLabel.Location = new System.Drawing.Point(8, 12);
            this.engineLabel.Name = "engineLabel";
            this.engineLabel.Text = "Search engine:";
            // 
            // engineBox
            // 
            this.engineBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.engineBox.Items.AddRange(new object[] {
            "bing",
            "google",
            "yahoo",
            "wikipedia",
            "amazon",
            "baidu",
            "naver"});
            this.engineBox.Location = new System.Drawing.Point(100, 9);
            this.engineBox.Name = "engineBox";
            this.engineBox.Size = new System.Drawing.Size(160, 21);
            this.engineBox.TabIndex = 0;
            // 
            // historyPage
            // 
            this.historyPage.Controls.Add(this.historyList);
            this.historyPage.Name = "historyPage";
            this.historyPage.Text = "History";
            this.historyPage.UseVisualStyleBackColor = true;
            // 
            // historyList
            // 
            this.historyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.historyList.Name = "historyList";
            this.historyList.TabIndex = 0;
            this.historyList.DoubleClick += new System.EventHandler(this.list_DoubleClick);
            // 
            // favoritesPage
            // 
            this.favoritesPage.Controls.Add(this.favoritesList);
            this.favoritesPage.Name = "favoritesPage";
            this.favoritesPage.Text = "Favorites";
            this.favoritesPage.UseVisualStyleBackColor = true;
            // 
            // favoritesList
            // 
            this.favoritesList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.favoritesList.Name = "favoritesList";
            this.favoritesList.TabIndex = 0;
            this.favoritesList.DoubleClick += new System.EventHandler(this.list_DoubleClick);
            // 
            // settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 311);
            this.Controls.Add(this.tabs);
            this.Name = "settings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Interlight Settings";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.settings_FormClosed);
            this.tabs.ResumeLayout(false);
            this.generalPage.ResumeLayout(false);
            this.generalPage.PerformLayout();
            this.searchPage.ResumeLayout(false);
            this.searchPage.PerformLayout();
            this.historyPage.ResumeLayout(false);
            this.favoritesPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabs;
        private System.Windows.Forms.TabPage generalPage;
        private System.Windows.Forms.Label homeLabel;
        private System.Windows.Forms.TextBox homeBox;
        private System.Windows.Forms.TabPage searchPage;
        private System.Windows.Forms.Label engineLabel;
        private System.Windows.Forms.ComboBox engineBox;
        private System.Windows.Forms.TabPage historyPage;
        private System.Windows.Forms.ListBox historyList;
        private System.Windows.Forms.TabPage favoritesPage;
        private System.Windows.Forms.ListBox favoritesList;
    }
}
