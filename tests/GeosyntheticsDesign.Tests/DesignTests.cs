/*
 * Runs MainCalc on one fixed pavement and checks the Results.txt report each run writes. The
 * theory sets Common's inputs and flags directly, one structure per case, and compares the
 * report's figures as one string. The facts click the real form twice, look up networks by name
 * and reload them under a comma-decimal culture. The tests run one at a time because they share
 * static state.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// MainCalc keeps one working copy of a network in static fields.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GeosyntheticsDesign.Tests
{
    public class DesignTests
    {
        /// <summary>
        /// Every report opens with these three figures from the unreinforced network, so each
        /// case's expected string is this prefix plus its own figures; the trailing space joins the
        /// two.
        /// </summary>
        const string Unreinforced = "1322.78 1202.29 316.75 ";
        /// <summary>
        /// In the networks' input order: HMA 4 in and 400 ksi, base 10 in and 30 ksi, subgrade 120
        /// in and 10 ksi.
        /// </summary>
        static readonly double[] Pavement = { 4, 400, 10, 30, 120, 10 };

        public DesignTests()
        {
            // Under the test host Application.StartupPath is the host's folder, not this one.
            Common.executivePath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        }

        [Fact]
        public void WindowShowsTheReportOfEachStructurePicked()
        {
            using (Form1 form = new Form1())
            {
                // Showing the form raises Load, which reads the networks before the first click.
                form.Show();
                TextBox[] fields = { form.textBoxHMAThickness, form.textBoxHMAModulus, form.textBoxBaseThickness,
                                     form.textBoxBaseModulus, form.textBoxSubgradeThickness, form.textBoxSubgradeModulus };
                for (int i = 0; i < fields.Length; i++)
                    fields[i].Text = Pavement[i].ToString();

                form.buttonCalculate.PerformClick();
                Assert.Contains("With Geogrid at the Bottom", form.textBoxResults.Text);
                // The subgrade modulus entered as 10 comes back raised to 10.8.
                Assert.Contains("Modified subgrade modulus:10.8(ksi)", form.textBoxResults.Text);

                // The second click starts again from the fields, not from the raised moduli.
                form.radioButtonGTM.Checked = true;
                form.buttonCalculate.PerformClick();
                Assert.Contains("With Geotextile at the Middle", form.textBoxResults.Text);
                Assert.Contains("Base modulus with unreinforced pavement structure:30.0(ksi)", form.textBoxResults.Text);
            }
        }

        [Theory]
        [InlineData("GGB", "With Geogrid at the Bottom", "1182.68 1104.73 310.91 10.0 10.8 30.0 34.1")]
        [InlineData("GGM", "With Geogrid at the Middle", "1230.53 1055.06 310.91 30.0 32.2 10.0 13.0")]
        [InlineData("GTB", "With Geotextile at the Bottom", "650.17 1153.89 314.42 10.0 17.8 30.0 30.3")]
        [InlineData("GTM", "With Geotextile at the Middle", "1277.30 1153.89 379.51 30.0 17.7")]
        public void EachStructureReportsItsStrainsAndModifiedModuli(string structure, string heading, string figures)
        {
            // Reloads the networks so the case does not depend on the working copy another test
            // left behind.
            MainCalc.readANNInfo();
            // Separate clones, because Calculation raises moduli inside inputU and Pavement must
            // stay intact for later tests.
            Common.inputU = (double[])Pavement.Clone();
            Common.inputG = (double[])Pavement.Clone();
            Common.GGB = structure == "GGB";
            Common.GGM = structure == "GGM";
            Common.GTB = structure == "GTB";
            Common.GTM = structure == "GTM";

            MainCalc.Calculation();

            string[] report = File.ReadAllLines(Path.Combine(Common.executivePath, "Results.txt"));
            Assert.Contains(heading, report);
            // Keeps only the lines with a colon, takes the text after the first colon and drops
            // "(ksi)". For example, "Modified subgrade modulus:10.8(ksi)" gives "10.8". The GTM
            // case has fewer such lines.
            string values = string.Join(" ", report.Where(line => line.Contains(":"))
                                                   .Select(line => line.Split(':')[1].Replace("(ksi)", "")));
            Assert.Equal(Unreinforced + figures, values);
        }

        [Fact]
        public void ANNProcessFindsANetworkByNameInAnyCase()
        {
            MainCalc.readANNInfo();
            // A lowercase name finds the same network as "Unreinforced_CS".
            Assert.Equal("1322.78", Convert.ToDouble(MainCalc.ANNProcess(Pavement.Length, Pavement, "unreinforced_cs")).ToString("0.00"));
            // A name that matches no network ends in an index past the end.
            Assert.Throws<IndexOutOfRangeException>(() => MainCalc.ANNProcess(Pavement.Length, Pavement, "GGX_CS"));

            // The network files hold period decimals, whatever the culture the program runs in.
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                // de-DE reads a comma as the decimal mark, so this reload checks that period
                // decimals in the files still parse.
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                MainCalc.readANNInfo();
                Assert.Equal(1322.78, Convert.ToDouble(MainCalc.ANNProcess(Pavement.Length, Pavement, "Unreinforced_CS")), 2);
            }
            finally
            {
                // Restores the culture even when an assert fails, so later tests parse as before.
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
