/*
 * Fills a two-column grid with names and passwords on load, masking the second column through the
 * Password type flag on its cell style. Two option controls then change only the display: the text
 * box sets the grid's mask character, and the check box clears or restores that flag on the "Pwd"
 * column.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
    public class FormPasswordColumn : Form
    {
        public FormPasswordColumn()
        {
            InitializeComponent();
        }

        #region Events

        private void FormPasswordColumn_Load(object sender, EventArgs e)
        {
            // Paired with EndUpdate below, so the grid draws once after both columns and rows
            // exist rather than after each addition.
            fGrid.BeginUpdate();

            // Add the Name and Pwd columns
            fGrid.Cols.Add("Name", "Name");
            iGCol pwdCol = fGrid.Cols.Add("Pwd", "Password");
            // The flag goes on the column's cell style, so it masks this column's cells; the check
            // box handler toggles this same flag.
            pwdCol.CellStyle.TypeFlags = iGCellTypeFlags.Password;

            // Add 2 names with passwords
            iGRow row = fGrid.Rows.Add();
            // Cell index 0 is Name and 1 is Pwd, following the order the columns were added.
            row.Cells[0].Value = "Pete";
            row.Cells[1].Value = "1234";

            row = fGrid.Rows.Add();
            row.Cells[0].Value = "Mary";
            row.Cells[1].Value = "abc";

            fGrid.EndUpdate();
        }

        private void fTextBoxPwdChar_TextChanged(object sender, EventArgs e)
        {
            // Use the user typed password char to mask the password
            // (this is only visual and doesn't affect actual stored data,
            // it cannot be used to encrypt anything!)
            if (String.IsNullOrWhiteSpace(fTextBoxPwdChar.Text))
            {
                fGrid.PasswordChar = '\0'; // use system-wide default
            }
            else
            {
                // The box has MaxLength 1, so its text is a single character here; a lone space
                // takes the default branch above.
                fGrid.PasswordChar = fTextBoxPwdChar.Text.ToCharArray()[0];
            }
        }

        /// <summary>
        /// Checking clears only the Password bit with AND NOT, and unchecking ORs it back, so other
        /// type flags stay as they were.
        /// </summary>
        private void fCheckBoxRevealPasswords_CheckedChanged(object sender, EventArgs e)
        {
            // Administrators can choose to reveal passwords, for regular users
            // the option should not even be shown, instead just access to the
            // column should be denied
            if (fCheckBoxRevealPasswords.Checked)
            {
                // remove the Password flag
                fGrid.Cols["Pwd"].CellStyle.TypeFlags &= ~iGCellTypeFlags.Password;
            }
            else
            {
                fGrid.Cols["Pwd"].CellStyle.TypeFlags |= iGCellTypeFlags.Password;
            }

            // Redraws the grid so cells already on screen show the changed flag at once.
            fGrid.Refresh();
        }

        #endregion

        #region Windows Form Designer

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
            this.iGrid1DefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1DefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1RowTextColCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.label1 = new System.Windows.Forms.Label();
            this.fTextBoxPwdChar = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.fPanelOptions = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.fCheckBoxRevealPasswords = new System.Windows.Forms.CheckBox();
            this.fPanelGrid = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            this.fPanelOptions.SuspendLayout();
            this.fPanelGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // fGrid
            // 
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Flat;
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.Location = new System.Drawing.Point(8, 8);
            this.fGrid.Name = "fGrid";
            this.fGrid.Size = new System.Drawing.Size(247, 260);
            this.fGrid.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Password Char:";
            // 
            // fTextBoxPwdChar
            // 
            this.fTextBoxPwdChar.Location = new System.Drawing.Point(109, 12);
            this.fTextBoxPwdChar.MaxLength = 1;
            this.fTextBoxPwdChar.Name = "fTextBoxPwdChar";
            this.fTextBoxPwdChar.Size = new System.Drawing.Size(32, 23);
            this.fTextBoxPwdChar.TabIndex = 2;
            this.fTextBoxPwdChar.TextChanged += new System.EventHandler(this.fTextBoxPwdChar_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(234, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "(leave empty to use the system setting)";
            // 
            // fPanelOptions
            // 
            this.fPanelOptions.Controls.Add(this.label3);
            this.fPanelOptions.Controls.Add(this.fCheckBoxRevealPasswords);
            this.fPanelOptions.Controls.Add(this.label2);
            this.fPanelOptions.Controls.Add(this.fTextBoxPwdChar);
            this.fPanelOptions.Controls.Add(this.label1);
            this.fPanelOptions.Dock = System.Windows.Forms.DockStyle.Right;
            this.fPanelOptions.Location = new System.Drawing.Point(263, 0);
            this.fPanelOptions.Name = "fPanelOptions";
            this.fPanelOptions.Size = new System.Drawing.Size(245, 276);
            this.fPanelOptions.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(147, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "(only for administrators)";
            // 
            // fCheckBoxRevealPasswords
            // 
            this.fCheckBoxRevealPasswords.AutoSize = true;
            this.fCheckBoxRevealPasswords.Location = new System.Drawing.Point(6, 88);
            this.fCheckBoxRevealPasswords.Name = "fCheckBoxRevealPasswords";
            this.fCheckBoxRevealPasswords.Size = new System.Drawing.Size(130, 20);
            this.fCheckBoxRevealPasswords.TabIndex = 4;
            this.fCheckBoxRevealPasswords.Text = "Reveal Passwords";
            this.fCheckBoxRevealPasswords.UseVisualStyleBackColor = true;
            this.fCheckBoxRevealPasswords.CheckedChanged += new System.EventHandler(this.fCheckBoxRevealPasswords_CheckedChanged);
            // 
            // fPanelGrid
            // 
            this.fPanelGrid.Controls.Add(this.fGrid);
            this.fPanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fPanelGrid.Location = new System.Drawing.Point(0, 0);
            this.fPanelGrid.Name = "fPanelGrid";
            this.fPanelGrid.Padding = new System.Windows.Forms.Padding(8);
            this.fPanelGrid.Size = new System.Drawing.Size(263, 276);
            this.fPanelGrid.TabIndex = 5;
            // 
            // FormPasswordColumn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(508, 276);
            this.Controls.Add(this.fPanelGrid);
            this.Controls.Add(this.fPanelOptions);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormPasswordColumn";
            this.Text = "Password Column";
            this.Load += new System.EventHandler(this.FormPasswordColumn_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.fPanelOptions.ResumeLayout(false);
            this.fPanelOptions.PerformLayout();
            this.fPanelGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private iGrid fGrid;
        private iGCellStyle iGrid1DefaultCellStyle;
        private iGColHdrStyle iGrid1DefaultColHdrStyle;
        private iGCellStyle iGrid1RowTextColCellStyle;
        private Label label1;
        private TextBox fTextBoxPwdChar;
        private Label label2;
        private Panel fPanelOptions;
        private Panel fPanelGrid;
        private Label label3;
        private CheckBox fCheckBoxRevealPasswords;
    }
}
