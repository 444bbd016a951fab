/*
 * Reads the networks once when the window loads. On each Calculate click it copies the six fields
 * and the picked radio button into Common, runs MainCalc.Calculation and shows the Results.txt
 * that run writes into the program's folder.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace GeosyntheticsDesign
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            MainCalc.readANNInfo();
        }

        private void buttonCalculate_Click(object sender, EventArgs e)
        {
            // In the networks' input order; MainCalc raises the moduli inside inputU, so inputG
            // is a separate copy and every click starts again from the fields.
            TextBox[] fields = { textBoxHMAThickness, textBoxHMAModulus, textBoxBaseThickness,
                                 textBoxBaseModulus, textBoxSubgradeThickness, textBoxSubgradeModulus };
            Common.inputU = new double[fields.Length];
            for (int i = 0; i < fields.Length; i++)
            {
                Common.inputU[i] = Convert.ToDouble(fields[i].Text);
            }
            Common.inputG = (double[])Common.inputU.Clone();

            // The four buttons share the form as parent, so exactly one flag is true.
            Common.GGB = radioButtonGGB.Checked;
            Common.GGM = radioButtonGGM.Checked;
            Common.GTB = radioButtonGTB.Checked;
            Common.GTM = radioButtonGTM.Checked;

            MainCalc.Calculation();
            textBoxResults.Text = File.ReadAllText(Common.executivePath + "\\Results.txt");
        }
    }
}
