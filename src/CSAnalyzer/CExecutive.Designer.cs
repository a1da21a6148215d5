namespace CSAnalyzer
{
    partial class CExecutive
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CExecutive));
            this.Open = new System.Windows.Forms.Button();
            this.FileListlabel = new System.Windows.Forms.Label();
            this.FileListBox = new System.Windows.Forms.ListBox();
            this.SummaryBox = new System.Windows.Forms.RichTextBox();
            this.OutputLable = new System.Windows.Forms.Label();
            this.SourcePathBox = new System.Windows.Forms.TextBox();
            this.SourcePathlabel = new System.Windows.Forms.Label();
            this.Start = new System.Windows.Forms.Button();
            this.OutputTab = new System.Windows.Forms.TabControl();
            this.SummaryTab = new System.Windows.Forms.TabPage();
            this.DetailTab = new System.Windows.Forms.TabPage();
            this.DetailTreeView = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.XMLTab = new System.Windows.Forms.TabPage();
            this.XMLBox = new System.Windows.Forms.RichTextBox();
            this.Quit = new System.Windows.Forms.Button();
            this.XMLPathLabel = new System.Windows.Forms.Label();
            this.DstPathBox = new System.Windows.Forms.TextBox();
            this.Save = new System.Windows.Forms.Button();
            this.SaveAsButton = new System.Windows.Forms.Button();
            this.OutputTab.SuspendLayout();
            this.SummaryTab.SuspendLayout();
            this.DetailTab.SuspendLayout();
            this.XMLTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // Open
            // 
            this.Open.Location = new System.Drawing.Point(92, 555);
            this.Open.Name = "Open";
            this.Open.Size = new System.Drawing.Size(106, 23);
            this.Open.TabIndex = 0;
            this.Open.Text = "Open";
            this.Open.UseVisualStyleBackColor = true;
            this.Open.Click += new System.EventHandler(this.OpenButton_Click);
            // 
            // FileListlabel
            // 
            this.FileListlabel.AutoSize = true;
            this.FileListlabel.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FileListlabel.Location = new System.Drawing.Point(11, 54);
            this.FileListlabel.Name = "FileListlabel";
            this.FileListlabel.Size = new System.Drawing.Size(52, 14);
            this.FileListlabel.TabIndex = 1;
            this.FileListlabel.Text = "File List";
            // 
            // FileListBox
            // 
            this.FileListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FileListBox.FormattingEnabled = true;
            this.FileListBox.HorizontalScrollbar = true;
            this.FileListBox.Location = new System.Drawing.Point(13, 73);
            this.FileListBox.Name = "FileListBox";
            this.FileListBox.Size = new System.Drawing.Size(274, 420);
            this.FileListBox.TabIndex = 2;
            // 
            // SummaryBox
            // 
            this.SummaryBox.AcceptsTab = true;
            this.SummaryBox.BackColor = System.Drawing.Color.White;
            this.SummaryBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SummaryBox.Location = new System.Drawing.Point(0, 0);
            this.SummaryBox.Name = "SummaryBox";
            this.SummaryBox.ReadOnly = true;
            this.SummaryBox.Size = new System.Drawing.Size(596, 400);
            this.SummaryBox.TabIndex = 3;
            this.SummaryBox.Text = "";
            this.SummaryBox.WordWrap = false;
            // 
            // OutputLable
            // 
            this.OutputLable.AutoSize = true;
            this.OutputLable.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OutputLable.Location = new System.Drawing.Point(308, 54);
            this.OutputLable.Name = "OutputLable";
            this.OutputLable.Size = new System.Drawing.Size(52, 14);
            this.OutputLable.TabIndex = 4;
            this.OutputLable.Text = "Output";
            // 
            // SourcePathBox
            // 
            this.SourcePathBox.Location = new System.Drawing.Point(128, 21);
            this.SourcePathBox.Name = "SourcePathBox";
            this.SourcePathBox.Size = new System.Drawing.Size(779, 20);
            this.SourcePathBox.TabIndex = 5;
            // 
            // SourcePathlabel
            // 
            this.SourcePathlabel.AutoSize = true;
            this.SourcePathlabel.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SourcePathlabel.Location = new System.Drawing.Point(12, 23);
            this.SourcePathlabel.Name = "SourcePathlabel";
            this.SourcePathlabel.Size = new System.Drawing.Size(103, 14);
            this.SourcePathlabel.TabIndex = 6;
            this.SourcePathlabel.Text = "Source Dir Path";
            // 
            // Start
            // 
            this.Start.Location = new System.Drawing.Point(250, 555);
            this.Start.Name = "Start";
            this.Start.Size = new System.Drawing.Size(106, 23);
            this.Start.TabIndex = 7;
            this.Start.Text = "Start";
            this.Start.UseVisualStyleBackColor = true;
            this.Start.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // OutputTab
            // 
            this.OutputTab.Controls.Add(this.SummaryTab);
            this.OutputTab.Controls.Add(this.DetailTab);
            this.OutputTab.Controls.Add(this.XMLTab);
            this.OutputTab.Location = new System.Drawing.Point(304, 71);
            this.OutputTab.Name = "OutputTab";
            this.OutputTab.SelectedIndex = 0;
            this.OutputTab.Size = new System.Drawing.Size(607, 426);
            this.OutputTab.TabIndex = 8;
            // 
            // SummaryTab
            // 
            this.SummaryTab.Controls.Add(this.SummaryBox);
            this.SummaryTab.Location = new System.Drawing.Point(4, 22);
            this.SummaryTab.Name = "SummaryTab";
            this.SummaryTab.Padding = new System.Windows.Forms.Padding(3);
            this.SummaryTab.Size = new System.Drawing.Size(599, 400);
            this.SummaryTab.TabIndex = 0;
            this.SummaryTab.Text = "Summary";
            this.SummaryTab.UseVisualStyleBackColor = true;
            // 
            // DetailTab
            // 
            this.DetailTab.Controls.Add(this.DetailTreeView);
            this.DetailTab.Location = new System.Drawing.Point(4, 22);
            this.DetailTab.Name = "DetailTab";
            this.DetailTab.Padding = new System.Windows.Forms.Padding(3);
            this.DetailTab.Size = new System.Drawing.Size(599, 400);
            this.DetailTab.TabIndex = 1;
            this.DetailTab.Text = "Detail";
            this.DetailTab.UseVisualStyleBackColor = true;
            // 
            // DetailTreeView
            // 
            this.DetailTreeView.ImageKey = "RAR.ICO";
            this.DetailTreeView.ImageList = this.imageList1;
            this.DetailTreeView.Location = new System.Drawing.Point(0, 0);
            this.DetailTreeView.Name = "DetailTreeView";
            this.DetailTreeView.SelectedImageIndex = 0;
            this.DetailTreeView.ShowNodeToolTips = true;
            this.DetailTreeView.Size = new System.Drawing.Size(599, 400);
            this.DetailTreeView.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "RAR.ICO");
            this.imageList1.Images.SetKeyName(1, "bib.ico");
            this.imageList1.Images.SetKeyName(2, "TIJ4MP_C.ico");
            this.imageList1.Images.SetKeyName(3, "TIJ4MP_LC.ico");
            this.imageList1.Images.SetKeyName(4, "TIJ4MP_K.ico");
            this.imageList1.Images.SetKeyName(5, "TIJ4MP_LM.ico");
            this.imageList1.Images.SetKeyName(6, "TIJ4MP_M.ico");
            // 
            // XMLTab
            // 
            this.XMLTab.Controls.Add(this.XMLBox);
            this.XMLTab.Location = new System.Drawing.Point(4, 22);
            this.XMLTab.Name = "XMLTab";
            this.XMLTab.Padding = new System.Windows.Forms.Padding(3);
            this.XMLTab.Size = new System.Drawing.Size(599, 400);
            this.XMLTab.TabIndex = 2;
            this.XMLTab.Text = "XML";
            this.XMLTab.UseVisualStyleBackColor = true;
            // 
            // XMLBox
            // 
            this.XMLBox.AcceptsTab = true;
            this.XMLBox.BackColor = System.Drawing.Color.White;
            this.XMLBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XMLBox.Location = new System.Drawing.Point(0, 0);
            this.XMLBox.Name = "XMLBox";
            this.XMLBox.ReadOnly = true;
            this.XMLBox.Size = new System.Drawing.Size(596, 400);
            this.XMLBox.TabIndex = 4;
            this.XMLBox.Text = "";
            this.XMLBox.WordWrap = false;
            // 
            // Quit
            // 
            this.Quit.Location = new System.Drawing.Point(724, 555);
            this.Quit.Name = "Quit";
            this.Quit.Size = new System.Drawing.Size(106, 23);
            this.Quit.TabIndex = 9;
            this.Quit.Text = "Quit";
            this.Quit.UseVisualStyleBackColor = true;
            this.Quit.Click += new System.EventHandler(this.QuitButton_Click);
            // 
            // XMLPathLabel
            // 
            this.XMLPathLabel.AutoSize = true;
            this.XMLPathLabel.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.XMLPathLabel.Location = new System.Drawing.Point(12, 511);
            this.XMLPathLabel.Name = "XMLPathLabel";
            this.XMLPathLabel.Size = new System.Drawing.Size(110, 14);
            this.XMLPathLabel.TabIndex = 11;
            this.XMLPathLabel.Text = "Target XML Path";
            // 
            // DstPathBox
            // 
            this.DstPathBox.Location = new System.Drawing.Point(128, 509);
            this.DstPathBox.Name = "DstPathBox";
            this.DstPathBox.Size = new System.Drawing.Size(779, 20);
            this.DstPathBox.TabIndex = 10;
            // 
            // Save
            // 
            this.Save.Location = new System.Drawing.Point(408, 555);
            this.Save.Name = "Save";
            this.Save.Size = new System.Drawing.Size(106, 23);
            this.Save.TabIndex = 12;
            this.Save.Text = "Save";
            this.Save.UseVisualStyleBackColor = true;
            this.Save.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // SaveAsButton
            // 
            this.SaveAsButton.Location = new System.Drawing.Point(566, 555);
            this.SaveAsButton.Name = "SaveAsButton";
            this.SaveAsButton.Size = new System.Drawing.Size(106, 23);
            this.SaveAsButton.TabIndex = 13;
            this.SaveAsButton.Text = "Save as";
            this.SaveAsButton.UseVisualStyleBackColor = true;
            this.SaveAsButton.Click += new System.EventHandler(this.SaveAsButton_Click);
            // 
            // CExecutive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(922, 611);
            this.Controls.Add(this.SaveAsButton);
            this.Controls.Add(this.Save);
            this.Controls.Add(this.XMLPathLabel);
            this.Controls.Add(this.DstPathBox);
            this.Controls.Add(this.Quit);
            this.Controls.Add(this.OutputTab);
            this.Controls.Add(this.Start);
            this.Controls.Add(this.SourcePathlabel);
            this.Controls.Add(this.SourcePathBox);
            this.Controls.Add(this.OutputLable);
            this.Controls.Add(this.FileListBox);
            this.Controls.Add(this.FileListlabel);
            this.Controls.Add(this.Open);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "CExecutive";
            this.Text = "CSAnalyzer -- CSE681 Project 2, by Jane Doe";
            this.OutputTab.ResumeLayout(false);
            this.SummaryTab.ResumeLayout(false);
            this.DetailTab.ResumeLayout(false);
            this.XMLTab.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button Open;
        private System.Windows.Forms.Label FileListlabel;
        private System.Windows.Forms.ListBox FileListBox;
        public System.Windows.Forms.RichTextBox SummaryBox;
        private System.Windows.Forms.Label OutputLable;
        private System.Windows.Forms.TextBox SourcePathBox;
        private System.Windows.Forms.Label SourcePathlabel;
        private System.Windows.Forms.Button Start;
        private System.Windows.Forms.TabControl OutputTab;
        private System.Windows.Forms.TabPage SummaryTab;
        private System.Windows.Forms.TabPage DetailTab;
        private System.Windows.Forms.Button Quit;
        private System.Windows.Forms.Label XMLPathLabel;
        private System.Windows.Forms.TextBox DstPathBox;
        private System.Windows.Forms.TabPage XMLTab;
        public System.Windows.Forms.RichTextBox XMLBox;
        private System.Windows.Forms.Button Save;
        private System.Windows.Forms.Button SaveAsButton;
        private System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.TreeView DetailTreeView;
    }
}
