namespace iGridDpiAwareSample
{
    partial class GridAppearanceForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.CheckBox checkBoxUseVisualStyles;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButtonAppearanceFlat;
        private System.Windows.Forms.RadioButton radioButtonAppearance3D;
        private System.Windows.Forms.Label labelElemControlSize;
        private System.Windows.Forms.Label labelScrollBarSize;
        private System.Windows.Forms.Label labelFontSize;
        private System.Windows.Forms.LinkLabel linkLabelResetFont;
        private System.Windows.Forms.CheckBox checkBoxElemControlSystemSize;
        private System.Windows.Forms.CheckBox checkBoxScrollBarSystemSize;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TrackBar trackBarScrollBarSize;
        private System.Windows.Forms.Label labelElemControlSizeTitle;
        private System.Windows.Forms.TrackBar trackBarFontSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TrackBar trackBarElemControlSize;
        private System.Windows.Forms.ErrorProvider errorProvider1;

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
            this.checkBoxUseVisualStyles = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButtonAppearanceFlat = new System.Windows.Forms.RadioButton();
            this.radioButtonAppearance3D = new System.Windows.Forms.RadioButton();
            this.labelElemControlSize = new System.Windows.Forms.Label();
            this.labelScrollBarSize = new System.Windows.Forms.Label();
            this.labelFontSize = new System.Windows.Forms.Label();
            this.linkLabelResetFont = new System.Windows.Forms.LinkLabel();
            this.checkBoxElemControlSystemSize = new System.Windows.Forms.CheckBox();
            this.checkBoxScrollBarSystemSize = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.trackBarScrollBarSize = new System.Windows.Forms.TrackBar();
            this.labelElemControlSizeTitle = new System.Windows.Forms.Label();
            this.trackBarFontSize = new System.Windows.Forms.TrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.trackBarElemControlSize = new System.Windows.Forms.TrackBar();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarScrollBarSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarElemControlSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxUseVisualStyles
            // 
            this.checkBoxUseVisualStyles.AutoSize = true;
            this.checkBoxUseVisualStyles.Checked = true;
            this.checkBoxUseVisualStyles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUseVisualStyles.Location = new System.Drawing.Point(14, 16);
            this.checkBoxUseVisualStyles.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxUseVisualStyles.Name = "checkBoxUseVisualStyles";
            this.checkBoxUseVisualStyles.Size = new System.Drawing.Size(206, 21);
            this.checkBoxUseVisualStyles.TabIndex = 0;
            this.checkBoxUseVisualStyles.Text = "Use OS visual styles if possible";
            this.checkBoxUseVisualStyles.UseVisualStyleBackColor = true;
            this.checkBoxUseVisualStyles.CheckedChanged += new System.EventHandler(this.checkBoxUseVisualStyles_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "If not, use style:";
            // 
            // radioButtonAppearanceFlat
            // 
            this.radioButtonAppearanceFlat.AutoSize = true;
            this.radioButtonAppearanceFlat.Location = new System.Drawing.Point(168, 50);
            this.radioButtonAppearanceFlat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButtonAppearanceFlat.Name = "radioButtonAppearanceFlat";
            this.radioButtonAppearanceFlat.Size = new System.Drawing.Size(46, 21);
            this.radioButtonAppearanceFlat.TabIndex = 3;
            this.radioButtonAppearanceFlat.TabStop = true;
            this.radioButtonAppearanceFlat.Text = "Flat";
            this.radioButtonAppearanceFlat.UseVisualStyleBackColor = true;
            this.radioButtonAppearanceFlat.CheckedChanged += new System.EventHandler(this.radioButtonAppearanceFlat_CheckedChanged);
            // 
            // radioButtonAppearance3D
            // 
            this.radioButtonAppearance3D.AutoSize = true;
            this.radioButtonAppearance3D.Checked = true;
            this.radioButtonAppearance3D.Location = new System.Drawing.Point(120, 50);
            this.radioButtonAppearance3D.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButtonAppearance3D.Name = "radioButtonAppearance3D";
            this.radioButtonAppearance3D.Size = new System.Drawing.Size(42, 21);
            this.radioButtonAppearance3D.TabIndex = 2;
            this.radioButtonAppearance3D.TabStop = true;
            this.radioButtonAppearance3D.Text = "3D";
            this.radioButtonAppearance3D.UseVisualStyleBackColor = true;
            this.radioButtonAppearance3D.CheckedChanged += new System.EventHandler(this.radioButtonAppearance3D_CheckedChanged);
            // 
            // labelElemControlSize
            // 
            this.labelElemControlSize.AutoSize = true;
            this.labelElemControlSize.Location = new System.Drawing.Point(210, 97);
            this.labelElemControlSize.Name = "labelElemControlSize";
            this.labelElemControlSize.Size = new System.Drawing.Size(38, 17);
            this.labelElemControlSize.TabIndex = 6;
            this.labelElemControlSize.Text = "{size}";
            // 
            // labelScrollBarSize
            // 
            this.labelScrollBarSize.AutoSize = true;
            this.labelScrollBarSize.Location = new System.Drawing.Point(210, 161);
            this.labelScrollBarSize.Name = "labelScrollBarSize";
            this.labelScrollBarSize.Size = new System.Drawing.Size(38, 17);
            this.labelScrollBarSize.TabIndex = 10;
            this.labelScrollBarSize.Text = "{size}";
            // 
            // labelFontSize
            // 
            this.labelFontSize.AutoSize = true;
            this.labelFontSize.Location = new System.Drawing.Point(210, 225);
            this.labelFontSize.Name = "labelFontSize";
            this.labelFontSize.Size = new System.Drawing.Size(38, 17);
            this.labelFontSize.TabIndex = 14;
            this.labelFontSize.Text = "{size}";
            // 
            // linkLabelResetFont
            // 
            this.linkLabelResetFont.AutoSize = true;
            this.linkLabelResetFont.Location = new System.Drawing.Point(266, 225);
            this.linkLabelResetFont.Name = "linkLabelResetFont";
            this.linkLabelResetFont.Size = new System.Drawing.Size(101, 17);
            this.linkLabelResetFont.TabIndex = 15;
            this.linkLabelResetFont.TabStop = true;
            this.linkLabelResetFont.Text = "Reset to Default";
            this.linkLabelResetFont.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelResetFont_LinkClicked);
            // 
            // checkBoxElemControlSystemSize
            // 
            this.checkBoxElemControlSystemSize.AutoSize = true;
            this.checkBoxElemControlSystemSize.Location = new System.Drawing.Point(269, 95);
            this.checkBoxElemControlSystemSize.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxElemControlSystemSize.Name = "checkBoxElemControlSystemSize";
            this.checkBoxElemControlSystemSize.Size = new System.Drawing.Size(95, 21);
            this.checkBoxElemControlSystemSize.TabIndex = 7;
            this.checkBoxElemControlSystemSize.Text = "System Size";
            this.checkBoxElemControlSystemSize.UseVisualStyleBackColor = true;
            this.checkBoxElemControlSystemSize.CheckedChanged += new System.EventHandler(this.checkBoxElemControlSystemSize_CheckedChanged);
            // 
            // checkBoxScrollBarSystemSize
            // 
            this.checkBoxScrollBarSystemSize.AutoSize = true;
            this.checkBoxScrollBarSystemSize.Location = new System.Drawing.Point(269, 160);
            this.checkBoxScrollBarSystemSize.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxScrollBarSystemSize.Name = "checkBoxScrollBarSystemSize";
            this.checkBoxScrollBarSystemSize.Size = new System.Drawing.Size(95, 21);
            this.checkBoxScrollBarSystemSize.TabIndex = 11;
            this.checkBoxScrollBarSystemSize.Text = "System Size";
            this.checkBoxScrollBarSystemSize.UseVisualStyleBackColor = true;
            this.checkBoxScrollBarSystemSize.CheckedChanged += new System.EventHandler(this.checkBoxScrollBarSystemSize_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 161);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 17);
            this.label3.TabIndex = 9;
            this.label3.Text = "Scroll Bar Size:";
            // 
            // trackBarScrollBarSize
            // 
            this.trackBarScrollBarSize.AutoSize = false;
            this.trackBarScrollBarSize.Location = new System.Drawing.Point(10, 182);
            this.trackBarScrollBarSize.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.trackBarScrollBarSize.Name = "trackBarScrollBarSize";
            this.trackBarScrollBarSize.Size = new System.Drawing.Size(371, 36);
            this.trackBarScrollBarSize.TabIndex = 8;
            this.trackBarScrollBarSize.Scroll += new System.EventHandler(this.trackBarScrollBarSize_Scroll);
            this.trackBarScrollBarSize.ValueChanged += new System.EventHandler(this.trackBarScrollBarSize_ValueChanged);
            // 
            // labelElemControlSizeTitle
            // 
            this.labelElemControlSizeTitle.AutoSize = true;
            this.labelElemControlSizeTitle.Location = new System.Drawing.Point(14, 97);
            this.labelElemControlSizeTitle.Name = "labelElemControlSizeTitle";
            this.labelElemControlSizeTitle.Size = new System.Drawing.Size(149, 17);
            this.labelElemControlSizeTitle.TabIndex = 5;
            this.labelElemControlSizeTitle.Text = "Elementary Control Size:";
            // 
            // trackBarFontSize
            // 
            this.trackBarFontSize.AutoSize = false;
            this.trackBarFontSize.Location = new System.Drawing.Point(10, 246);
            this.trackBarFontSize.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.trackBarFontSize.Name = "trackBarFontSize";
            this.trackBarFontSize.Size = new System.Drawing.Size(371, 36);
            this.trackBarFontSize.TabIndex = 12;
            this.trackBarFontSize.Scroll += new System.EventHandler(this.trackBarFontSize_Scroll);
            this.trackBarFontSize.ValueChanged += new System.EventHandler(this.trackBarFontSize_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 225);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 17);
            this.label2.TabIndex = 13;
            this.label2.Text = "Font size:";
            // 
            // trackBarElemControlSize
            // 
            this.trackBarElemControlSize.AutoSize = false;
            this.trackBarElemControlSize.Location = new System.Drawing.Point(10, 117);
            this.trackBarElemControlSize.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.trackBarElemControlSize.Name = "trackBarElemControlSize";
            this.trackBarElemControlSize.Size = new System.Drawing.Size(371, 36);
            this.trackBarElemControlSize.TabIndex = 4;
            this.trackBarElemControlSize.Scroll += new System.EventHandler(this.trackBarElemControlSize_Scroll);
            this.trackBarElemControlSize.ValueChanged += new System.EventHandler(this.trackBarElemControlSize_ValueChanged);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // GridAppearanceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(390, 301);
            this.Controls.Add(this.labelElemControlSize);
            this.Controls.Add(this.labelScrollBarSize);
            this.Controls.Add(this.labelFontSize);
            this.Controls.Add(this.linkLabelResetFont);
            this.Controls.Add(this.checkBoxElemControlSystemSize);
            this.Controls.Add(this.checkBoxScrollBarSystemSize);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.trackBarScrollBarSize);
            this.Controls.Add(this.labelElemControlSizeTitle);
            this.Controls.Add(this.trackBarFontSize);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.trackBarElemControlSize);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radioButtonAppearanceFlat);
            this.Controls.Add(this.radioButtonAppearance3D);
            this.Controls.Add(this.checkBoxUseVisualStyles);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAppearance";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Grid Appearance";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarScrollBarSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarElemControlSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
