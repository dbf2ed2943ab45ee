namespace XsltDbClient {
    using System;
    using System.Collections.Generic;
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

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.lstModules = new System.Windows.Forms.ListView();
            this.colTabID = new System.Windows.Forms.ColumnHeader();
            this.colPane = new System.Windows.Forms.ColumnHeader();
            this.colConfigurationName = new System.Windows.Forms.ColumnHeader();
            this.colServiceName = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.colIsSuper = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolPublishAll = new System.Windows.Forms.ToolStripButton();
            this.toolRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolSettings = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.publishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PublishAlltoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            System.Windows.Forms.ColumnHeader colTabName = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader colTabTitle = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader colModuleTitle = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader colModuleID = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstModules
            // 
            this.lstModules.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstModules.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            colModuleID,
            this.colTabID,
            colTabName,
            colTabTitle,
            colModuleTitle,
            this.colPane,
            this.colConfigurationName,
            this.colServiceName,
            this.colStatus,
            this.colIsSuper});
            this.lstModules.FullRowSelect = true;
            this.lstModules.Location = new System.Drawing.Point(12, 28);
            this.lstModules.MultiSelect = false;
            this.lstModules.Name = "lstModules";
            this.lstModules.Size = new System.Drawing.Size(704, 375);
            this.lstModules.TabIndex = 0;
            this.lstModules.UseCompatibleStateImageBehavior = false;
            this.lstModules.View = System.Windows.Forms.View.Details;
            this.lstModules.ItemActivate += new System.EventHandler(this.lstModules_ItemActivate);
            this.lstModules.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstModules_MouseUp);
            this.lstModules.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstModules_ColumnClick);
            // 
            // colTabID
            // 
            this.colTabID.Text = "TabID";
            // 
            // colTabName
            // 
            colTabName.Text = "Tab Name";
            colTabName.Width = 150;
            // 
            // colTabTitle
            // 
            colTabTitle.Text = "Tab Title";
            colTabTitle.Width = 150;
            // 
            // colModuleTitle
            // 
            colModuleTitle.Text = "Module Title";
            colModuleTitle.Width = 116;
            // 
            // colPane
            // 
            this.colPane.Text = "Pane";
            this.colPane.Width = 80;
            // 
            // colConfigurationName
            // 
            this.colConfigurationName.Text = "ConfigurationName";
            this.colConfigurationName.Width = 91;
            // 
            // colServiceName
            // 
            this.colServiceName.Text = "ServiceName";
            // 
            // colStatus
            // 
            this.colStatus.Text = "Status";
            // 
            // colIsSuper
            // 
            this.colIsSuper.Text = "SuperModule";
            // 
            // colModuleID
            // 
            colModuleID.Text = "ID";
            colModuleID.Width = 50;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolPublishAll,
            this.toolRefresh,
            this.toolSettings});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(728, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolPublishAll
            // 
            this.toolPublishAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolPublishAll.Image = ((System.Drawing.Image)(resources.GetObject("toolPublishAll.Image")));
            this.toolPublishAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPublishAll.Name = "toolPublishAll";
            this.toolPublishAll.Size = new System.Drawing.Size(67, 22);
            this.toolPublishAll.Text = "Publish All";
            this.toolPublishAll.Click += new System.EventHandler(this.toolPublishAll_Click);
            // 
            // toolRefresh
            // 
            this.toolRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRefresh.Name = "toolRefresh";
            this.toolRefresh.Size = new System.Drawing.Size(50, 22);
            this.toolRefresh.Text = "Refresh";
            this.toolRefresh.Click += new System.EventHandler(this.toolRefresh_Click);
            // 
            // toolSettings
            // 
            this.toolSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSettings.Name = "toolSettings";
            this.toolSettings.Size = new System.Drawing.Size(62, 22);
            this.toolSettings.Text = "Settings...";
            this.toolSettings.Click += new System.EventHandler(this.toolSettings_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.publishToolStripMenuItem,
            this.PublishAlltoolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(205, 70);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // publishToolStripMenuItem
            // 
            this.publishToolStripMenuItem.Name = "publishToolStripMenuItem";
            this.publishToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.publishToolStripMenuItem.Text = "Publish Selected Module";
            this.publishToolStripMenuItem.Click += new System.EventHandler(this.publishToolStripMenuItem_Click);
            // 
            // PublishAlltoolStripMenuItem
            // 
            this.PublishAlltoolStripMenuItem.Name = "PublishAlltoolStripMenuItem";
            this.PublishAlltoolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.PublishAlltoolStripMenuItem.Text = "Publish All";
            this.PublishAlltoolStripMenuItem.Click += new System.EventHandler(this.PublishAlltoolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 406);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(728, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(728, 428);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lstModules);
            this.Controls.Add(this.statusStrip1);
            this.MinimumSize = new System.Drawing.Size(200, 200);
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "XsltDb Rich Client";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.ListView lstModules;
    private System.Windows.Forms.ColumnHeader colPane;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton toolRefresh;
    private System.Windows.Forms.ToolStripButton toolSettings;
    private System.Windows.Forms.ToolStripButton toolPublishAll;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem publishToolStripMenuItem;
    private System.Windows.Forms.ColumnHeader colConfigurationName;
    private System.Windows.Forms.ColumnHeader colServiceName;
    private System.Windows.Forms.ColumnHeader colTabID;
    private System.Windows.Forms.ColumnHeader colStatus;
    private System.Windows.Forms.ColumnHeader colIsSuper;
    private System.Windows.Forms.ToolStripMenuItem PublishAlltoolStripMenuItem;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
}
}
