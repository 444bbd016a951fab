namespace GeosyntheticsDesign
{
    partial class Form1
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
            this.labelHMAThickness = new System.Windows.Forms.Label();
            this.textBoxHMAThickness = new System.Windows.Forms.TextBox();
            this.labelHMAModulus = new System.Windows.Forms.Label();
            this.textBoxHMAModulus = new System.Windows.Forms.TextBox();
            this.labelBaseThickness = new System.Windows.Forms.Label();
            this.textBoxBaseThickness = new System.Windows.Forms.TextBox();
            this.labelBaseModulus = new System.Windows.Forms.Label();
            this.textBoxBaseModulus = new System.Windows.Forms.TextBox();
            this.labelSubgradeThickness = new System.Windows.Forms.Label();
            this.textBoxSubgradeThickness = new System.Windows.Forms.TextBox();
            this.labelSubgradeModulus = new System.Windows.Forms.Label();
            this.textBoxSubgradeModulus = new System.Windows.Forms.TextBox();
            this.radioButtonGGB = new System.Windows.Forms.RadioButton();
            this.radioButtonGGM = new System.Windows.Forms.RadioButton();
            this.radioButtonGTB = new System.Windows.Forms.RadioButton();
            this.radioButtonGTM = new System.Windows.Forms.RadioButton();
            this.buttonCalculate = new System.Windows.Forms.Button();
            this.textBoxResults = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelHMAThickness
            // 
            this.labelHMAThickness.AutoSize = true;
            this.labelHMAThickness.Location = new System.Drawing.Point(12, 15);
            this.labelHMAThickness.Name = "labelHMAThickness";
            this.labelHMAThickness.Text = "HMA thickness (in)";
            // 
            // textBoxHMAThickness
            // 
            this.textBoxHMAThickness.Location = new System.Drawing.Point(160, 12);
            this.textBoxHMAThickness.Name = "textBoxHMAThickness";
            this.textBoxHMAThickness.Size = new System.Drawing.Size(80, 20);
            this.textBoxHMAThickness.TabIndex = 0;
            // 
            // labelHMAModulus
            // 
            this.labelHMAModulus.AutoSize = true;
            this.labelHMAModulus.Location = new System.Drawing.Point(12, 43);
            this.labelHMAModulus.Name = "labelHMAModulus";
            this.labelHMAModulus.Text = "HMA modulus (ksi)";
            // 
            // textBoxHMAModulus
            // 
            this.textBoxHMAModulus.Location = new System.Drawing.Point(160, 40);
            this.textBoxHMAModulus.Name = "textBoxHMAModulus";
            this.textBoxHMAModulus.Size = new System.Drawing.Size(80, 20);
            this.textBoxHMAModulus.TabIndex = 1;
            // 
            // labelBaseThickness
            // 
            this.labelBaseThickness.AutoSize = true;
            this.labelBaseThickness.Location = new System.Drawing.Point(12, 71);
            this.labelBaseThickness.Name = "labelBaseThickness";
            this.labelBaseThickness.Text = "Base thickness (in)";
            // 
            // textBoxBaseThickness
            // 
            this.textBoxBaseThickness.Location = new System.Drawing.Point(160, 68);
            this.textBoxBaseThickness.Name = "textBoxBaseThickness";
            this.textBoxBaseThickness.Size = new System.Drawing.Size(80, 20);
            this.textBoxBaseThickness.TabIndex = 2;
            // 
            // labelBaseModulus
            // 
            this.labelBaseModulus.AutoSize = true;
            this.labelBaseModulus.Location = new System.Drawing.Point(12, 99);
            this.labelBaseModulus.Name = "labelBaseModulus";
            this.labelBaseModulus.Text = "Base modulus (ksi)";
            // 
            // textBoxBaseModulus
            // 
            this.textBoxBaseModulus.Location = new System.Drawing.Point(160, 96);
            this.textBoxBaseModulus.Name = "textBoxBaseModulus";
            this.textBoxBaseModulus.Size = new System.Drawing.Size(80, 20);
            this.textBoxBaseModulus.TabIndex = 3;
            // 
            // labelSubgradeThickness
            // 
            this.labelSubgradeThickness.AutoSize = true;
            this.labelSubgradeThickness.Location = new System.Drawing.Point(12, 127);
            this.labelSubgradeThickness.Name = "labelSubgradeThickness";
            this.labelSubgradeThickness.Text = "Subgrade thickness (in)";
            // 
            // textBoxSubgradeThickness
            // 
            this.textBoxSubgradeThickness.Location = new System.Drawing.Point(160, 124);
            this.textBoxSubgradeThickness.Name = "textBoxSubgradeThickness";
            this.textBoxSubgradeThickness.Size = new System.Drawing.Size(80, 20);
            this.textBoxSubgradeThickness.TabIndex = 4;
            // 
            // labelSubgradeModulus
            // 
            this.labelSubgradeModulus.AutoSize = true;
            this.labelSubgradeModulus.Location = new System.Drawing.Point(12, 155);
            this.labelSubgradeModulus.Name = "labelSubgradeModulus";
            this.labelSubgradeModulus.Text = "Subgrade modulus (ksi)";
            // 
            // textBoxSubgradeModulus
            // 
            this.textBoxSubgradeModulus.Location = new System.Drawing.Point(160, 152);
            this.textBoxSubgradeModulus.Name = "textBoxSubgradeModulus";
            this.textBoxSubgradeModulus.Size = new System.Drawing.Size(80, 20);
            this.textBoxSubgradeModulus.TabIndex = 5;
            // 
            // radioButtonGGB
            // 
            this.radioButtonGGB.Checked = true;
            this.radioButtonGGB.AutoSize = true;
            this.radioButtonGGB.Location = new System.Drawing.Point(270, 12);
            this.radioButtonGGB.Name = "radioButtonGGB";
            this.radioButtonGGB.TabIndex = 6;
            this.radioButtonGGB.Text = "Geogrid at the bottom of the base";
            // 
            // radioButtonGGM
            // 
            this.radioButtonGGM.AutoSize = true;
            this.radioButtonGGM.Location = new System.Drawing.Point(270, 40);
            this.radioButtonGGM.Name = "radioButtonGGM";
            this.radioButtonGGM.TabIndex = 7;
            this.radioButtonGGM.Text = "Geogrid at the middle of the base";
            // 
            // radioButtonGTB
            // 
            this.radioButtonGTB.AutoSize = true;
            this.radioButtonGTB.Location = new System.Drawing.Point(270, 68);
            this.radioButtonGTB.Name = "radioButtonGTB";
            this.radioButtonGTB.TabIndex = 8;
            this.radioButtonGTB.Text = "Geotextile at the bottom of the base";
            // 
            // radioButtonGTM
            // 
            this.radioButtonGTM.AutoSize = true;
            this.radioButtonGTM.Location = new System.Drawing.Point(270, 96);
            this.radioButtonGTM.Name = "radioButtonGTM";
            this.radioButtonGTM.TabIndex = 9;
            this.radioButtonGTM.Text = "Geotextile at the middle of the base";
            // 
            // buttonCalculate
            // 
            this.buttonCalculate.Location = new System.Drawing.Point(270, 126);
            this.buttonCalculate.Name = "buttonCalculate";
            this.buttonCalculate.Size = new System.Drawing.Size(100, 28);
            this.buttonCalculate.TabIndex = 10;
            this.buttonCalculate.Text = "Calculate";
            this.buttonCalculate.Click += new System.EventHandler(this.buttonCalculate_Click);
            // 
            // textBoxResults
            // 
            this.textBoxResults.Font = new System.Drawing.Font("Courier New", 9F);
            this.textBoxResults.Location = new System.Drawing.Point(12, 180);
            this.textBoxResults.Multiline = true;
            this.textBoxResults.Name = "textBoxResults";
            this.textBoxResults.ReadOnly = true;
            this.textBoxResults.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxResults.Size = new System.Drawing.Size(520, 300);
            this.textBoxResults.TabIndex = 11;
            // 
            // Form1
            // 
            this.AcceptButton = this.buttonCalculate;
            this.ClientSize = new System.Drawing.Size(544, 492);
            this.Controls.Add(this.labelHMAThickness);
            this.Controls.Add(this.textBoxHMAThickness);
            this.Controls.Add(this.labelHMAModulus);
            this.Controls.Add(this.textBoxHMAModulus);
            this.Controls.Add(this.labelBaseThickness);
            this.Controls.Add(this.textBoxBaseThickness);
            this.Controls.Add(this.labelBaseModulus);
            this.Controls.Add(this.textBoxBaseModulus);
            this.Controls.Add(this.labelSubgradeThickness);
            this.Controls.Add(this.textBoxSubgradeThickness);
            this.Controls.Add(this.labelSubgradeModulus);
            this.Controls.Add(this.textBoxSubgradeModulus);
            this.Controls.Add(this.radioButtonGGB);
            this.Controls.Add(this.radioButtonGGM);
            this.Controls.Add(this.radioButtonGTB);
            this.Controls.Add(this.radioButtonGTM);
            this.Controls.Add(this.buttonCalculate);
            this.Controls.Add(this.textBoxResults);
            this.Name = "Form1";
            this.Text = "Geosynthetics Design";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelHMAThickness;
        internal System.Windows.Forms.TextBox textBoxHMAThickness;
        private System.Windows.Forms.Label labelHMAModulus;
        internal System.Windows.Forms.TextBox textBoxHMAModulus;
        private System.Windows.Forms.Label labelBaseThickness;
        internal System.Windows.Forms.TextBox textBoxBaseThickness;
        private System.Windows.Forms.Label labelBaseModulus;
        internal System.Windows.Forms.TextBox textBoxBaseModulus;
        private System.Windows.Forms.Label labelSubgradeThickness;
        internal System.Windows.Forms.TextBox textBoxSubgradeThickness;
        private System.Windows.Forms.Label labelSubgradeModulus;
        internal System.Windows.Forms.TextBox textBoxSubgradeModulus;
        private System.Windows.Forms.RadioButton radioButtonGGB;
        private System.Windows.Forms.RadioButton radioButtonGGM;
        private System.Windows.Forms.RadioButton radioButtonGTB;
        internal System.Windows.Forms.RadioButton radioButtonGTM;
        internal System.Windows.Forms.Button buttonCalculate;
        internal System.Windows.Forms.TextBox textBoxResults;
    }
}
