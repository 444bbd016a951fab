/*
 * Predicts pavement strains with fifteen stored feed-forward neural networks and uses them to find
 * unreinforced layer moduli that match a geosynthetic-reinforced structure, writing the results to
 * Results.txt. readANNInfo must run first: for each network folder it reads the layout, scaling
 * ranges, biases and weights into per-network slots. ANNProcess copies one slot into the shared
 * working fields, scales the inputs, runs ANNCalc and scales the first output back to real units.
 * Calculation picks one criterion method from the Common flags. That method writes the strains and
 * then steps a modulus in the unreinforced inputs until its prediction passes a threshold set by
 * the reinforced prediction. All state is static and shared, so only one prediction can be in
 * progress at a time.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace GeosyntheticsDesign
{
    /// <summary>
    /// Every member is static, so the program holds a single set of stored networks and a single
    /// working network.
    /// </summary>
    class MainCalc
    {
        /// <summary>
        /// Number of weight layers in the working network; it excludes the input layer.
        /// </summary>
        private static int NLayer;
        /// <summary>
        /// Node counts per layer, where index 0 is the input count, so four entries allow at most
        /// three weight layers.
        /// </summary>
        private static int[] Nodes = new int[4];
        private static double FMin = 0.0;
        private static double FMax = 0.0;
        private static double FGain = 0.0;
        private static double FRange = 0.0;
        /// <summary>
        /// Upper bound on nodes per layer; arrays get NMAX + 1 entries because node indices run
        /// from 1 to NMAX and index 0 is left unused.
        /// </summary>
        private static int NMAX = 60;
        /// <summary>
        /// Per-input and per-output scaling ranges of the working network, 1-based, read as
        /// "min,max" pairs.
        /// </summary>
        private static double[] XINMIN = new double[NMAX + 1];
        private static double[] XINMAX = new double[NMAX + 1];
        private static double[] YOUTMIN = new double[NMAX + 1];
        private static double[] YOUTMAX = new double[NMAX + 1];
        private static double[] XIN = new double[NMAX + 1];
        private static double[] YOUT = new double[NMAX + 1];
        /// <summary>
        /// Connection weights indexed as [source node, target node, layer], where the layer index
        /// 1..3 names the layer the weight feeds.
        /// </summary>
        private static double[, ,] W = new double[NMAX + 1, NMAX + 1, 4];
        /// <summary>
        /// Bias per [node, layer]; layer index 0 is never filled.
        /// </summary>
        private static double[,] B = new double[NMAX + 1, 4];
        /// <summary>
        /// Node activations per [node, layer]; column 0 holds the scaled inputs and column NLayer
        /// holds the network outputs.
        /// </summary>
        private static double[,] Y = new double[NMAX + 1, 4];

        private static int NIN;
        private static int NOUT;

        // Neural networks variable arrays
        private const int totalStructureTypes = 15;
        /// <summary>
        /// Per-network copies of the working fields, indexed in the same order as folderNameString,
        /// filled by readANNInfo and copied back by ANNProcess.
        /// </summary>
        private static int[] NLayer_array = new int[totalStructureTypes];
        private static int[][] Nodes_array = new int[totalStructureTypes][];

        private static double[] FMin_array = new double[totalStructureTypes];
        private static double[] FMax_array = new double[totalStructureTypes];
        private static double[] FGain_array = new double[totalStructureTypes];
        private static double[] FRange_array = new double[totalStructureTypes];

        private static double[][] XINMIN_array = new double[totalStructureTypes][];
        private static double[][] XINMAX_array = new double[totalStructureTypes][];
        private static double[][] YOUTMIN_array = new double[totalStructureTypes][];
        private static double[][] YOUTMAX_array = new double[totalStructureTypes][];

        private static int[] NIN_array = new int[totalStructureTypes];
        private static int[] NOUT_array = new int[totalStructureTypes];
        private static double[][, ,] W_array = new double[totalStructureTypes][, ,];
        private static double[][,] B_array = new double[totalStructureTypes][,];
        private static double[][,] Y_array = new double[totalStructureTypes][,];

        
        /// <summary>
        /// Subfolder names under ANN; a name's position is the slot index used by every *_array
        /// field, and ANNProcess looks networks up by these names.
        /// </summary>
        public static string[] folderNameString = new string[] { "Unreinforced_CS", "Unreinforced_AB", "Unreinforced_T", "GGB_CS", "GGB_AB", "GGB_T",
                                                                "GGM_CS", "GGM_AB", "GGM_T", "GTB_CS", "GTB_AB", "GTB_T", "GTM_CS", "GTM_AB", "GTM_T"};

         /// <summary>
         /// For each of the fifteen folders, this allocates that slot's arrays, copies the folder's
         /// two .info files next to the executable, and parses them into the working fields. It
         /// then copies the working fields into the slot, so the working fields act as a parse
         /// buffer reused for every network.
         /// </summary>
         public static void readANNInfo()
        {
            for (int i = 0; i < totalStructureTypes; i++)
            {
                Nodes_array[i] = new int[4];
                W_array[i] = new double[NMAX + 1, NMAX + 1, 4];
                B_array[i] = new double[NMAX + 1, 4];
                Y_array[i] = new double[NMAX + 1, 4];
                XINMIN_array[i] = new double[NMAX + 1];
                XINMAX_array[i] = new double[NMAX + 1];
                YOUTMIN_array[i] = new double[NMAX + 1];
                YOUTMAX_array[i] = new double[NMAX + 1];

                string directoryString = folderNameString[i];

                // Both copies overwrite the files from the previous iteration, so the fixed names
                // read below always refer to the current folder's network.
                FileInfo newFile = new FileInfo(Common.executivePath + "\\ANN\\" + directoryString + "\\ANN_Weights.info");
                newFile.CopyTo(Common.executivePath + "\\ANN_Weights.info", true);
                newFile = new FileInfo(Common.executivePath + "\\ANN\\" + directoryString + "\\Network.info");
                newFile.CopyTo(Common.executivePath + "\\Network.info", true);

                // The opens below use relative names, so the current directory must be the
                // executable path where the copies were placed.
                Directory.SetCurrentDirectory(Common.executivePath);

                FileStream hFileIn;

                try
                {
                    hFileIn = new FileStream("Network.info", FileMode.Open, FileAccess.Read);
                }
                catch (Exception)
                {
                    // Returning here leaves this slot only partly filled and later slots
                    // unallocated, so later lookups of those networks in ANNProcess find no data.
                    MessageBox.Show("Missing File: " + "Network.info");
                    return;
                }

                StreamReader resHan = new StreamReader(hFileIn);
                string readFile = resHan.ReadLine();
                // Network.info line order is: layer count, input count, one node count per layer,
                // FMin, FMax, FGain, then one "min,max" line per input and one per output.
                NLayer = Convert.ToInt32(readFile);
                readFile = resHan.ReadLine();
                NIN = Convert.ToInt32(readFile);

                // Node counts go into Nodes[1..NLayer], and Nodes has four entries, so a file
                // giving more than three layers runs past the array.
                for (int j = 1; j <= NLayer; j++)
                {
                    readFile = resHan.ReadLine();
                    Nodes[j] = Convert.ToInt32(readFile);
                }

                // The input layer becomes Nodes[0], so layer 1's weights loop over the inputs, and
                // the last layer's size is the output count.
                Nodes[0] = NIN;
                NOUT = Nodes[NLayer];

                readFile = resHan.ReadLine();
                // FMin, FMax and FGain go through Convert.ToInt32, so their lines must hold whole
                // numbers; FRange is the activation's span used in ANNCalc.
                FMin = Convert.ToInt32(readFile);
                readFile = resHan.ReadLine();
                FMax = Convert.ToInt32(readFile);
                readFile = resHan.ReadLine();
                FGain = Convert.ToInt32(readFile);
                FRange = FMax - FMin;

                for (int k = 1; k <= NIN; k++)
                {
                    readFile = resHan.ReadLine();
                    // The line is split at the first comma only; the invariant culture means a dot
                    // decimal separator is expected whatever the machine's locale.
                    XINMIN[k] = Convert.ToDouble(readFile.Split(",".ToCharArray(), 2)[0], CultureInfo.InvariantCulture);
                    XINMAX[k] = Convert.ToDouble(readFile.Split(",".ToCharArray(), 2)[1], CultureInfo.InvariantCulture);
                }

                for (int k = 1; k <= NOUT; k++)
                {
                    readFile = resHan.ReadLine();
                    YOUTMIN[k] = Convert.ToDouble(readFile.Split(",".ToCharArray(), 2)[0], CultureInfo.InvariantCulture);
                    YOUTMAX[k] = Convert.ToDouble(readFile.Split(",".ToCharArray(), 2)[1], CultureInfo.InvariantCulture);
                }

                hFileIn.Close();
                resHan.Close();

                try
                {
                    hFileIn = new FileStream("ANN_Weights.info", FileMode.Open, FileAccess.Read);
                }
                catch (Exception)
                {
                    MessageBox.Show("Missing File: " + "ANN_Weights.info");
                    return;
                }

                resHan = new StreamReader(hFileIn);
                // The first line of ANN_Weights.info is read and discarded.
                resHan.ReadLine();

                // The weight file is node-major within each layer: for each node of layer j, one
                // bias line followed by one weight line per node of layer j - 1. For layers 3, 10,
                // 1 that is 10×(1+3) + 1×(1+10) = 51 lines after the first.
                for (int j = 1; j <= NLayer; j++)
                {
                    for (int k = 1; k <= Nodes[j]; k++)
                    {
                        readFile = resHan.ReadLine();
                        B[k, j] = Convert.ToDouble(readFile, CultureInfo.InvariantCulture);

                        for (int l = 1; l <= Nodes[j - 1]; l++)
                        {
                            readFile = resHan.ReadLine();
                            W[l, k, j] = Convert.ToDouble(readFile, CultureInfo.InvariantCulture);
                        }

                    }
                }

                hFileIn.Close();
                resHan.Close();

                // The parsed network is copied into slot i, including Nodes[0], so the next folder
                // can reuse the working fields.
                NLayer_array[i] = NLayer;
                NIN_array[i] = NIN;
                for (int k = 0; k <= NLayer; k++)
                    Nodes_array[i][k] = Nodes[k];
                NOUT_array[i] = NOUT;

                FMin_array[i] = FMin;
                FMax_array[i] = FMax;
                FGain_array[i] = FGain;
                FRange_array[i] = FRange;

                for (int k = 1; k <= NIN; k++)
                {
                    XINMIN_array[i][k] = XINMIN[k];
                    XINMAX_array[i][k] = XINMAX[k];
                }

                for (int l = 1; l <= NOUT; l++)
                {
                    YOUTMIN_array[i][l] = YOUTMIN[l];
                    YOUTMAX_array[i][l] = YOUTMAX[l];
                }

                for (int k = 1; k <= NLayer; k++)
                {
                    for (int l = 1; l <= Nodes[k]; l++)
                    {
                        B_array[i][l, k] = B[l, k];

                        for (int m = 1; m <= Nodes[k - 1]; m++)
                        {
                            W_array[i][m, l, k] = W[m, l, k];
                        }

                    }
                }
            }
        }
    
        //for users to enter inputs and compute
        public static string ANNProcess(int parameterNo, double[] parameters, string annFolderName)
        {
            // The folder name is matched case-insensitively against folderNameString. A name not
            // in the list leaves i at -1, and the array reads below then throw
            // IndexOutOfRangeException.
            int i = -1;
            for (int a = 0; a < totalStructureTypes; a++)
                if (annFolderName.ToUpper() == folderNameString[a].ToUpper())
                {
                    i = a;
                    break;
                }

            // The chosen network is copied back into the shared working fields, because ANNCalc
            // reads NLayer, Nodes, B, W and the activation constants from them rather than from
            // the slot.
            NLayer = NLayer_array[i];
            for (int j = 0; j <= NLayer; j++) Nodes[j] = Nodes_array[i][j];

            NIN = NIN_array[i];

            NOUT = NOUT_array[i];

            FMin = FMin_array[i];
            FMax = FMax_array[i];
            FGain = FGain_array[i];
            FRange = FRange_array[i];

            for (int j = 1; j <= NIN; j++)
            {
                XINMIN[j] = XINMIN_array[i][j];
                XINMAX[j] = XINMAX_array[i][j];
            }

            for (int j = 1; j <= NOUT; j++)
            {
                YOUTMIN[j] = YOUTMIN_array[i][j];
                YOUTMAX[j] = YOUTMAX_array[i][j];
            }

            for (int j = 1; j <= NLayer; j++)
            {
                for (int k = 1; k <= Nodes[j]; k++)
                {
                    B[k, j] = B_array[i][k, j];

                    for (int l = 1; l <= Nodes[j - 1]; l++)
                    {
                        W[l, k, j] = W_array[i][l, k, j];
                    }
                }
            }

            // The caller's count replaces the stored input count, so scaling and the input layer
            // use parameterNo values, while layer 1 still sums over Nodes[0] from the file.
            NIN = parameterNo;

            for (int j = 0; j < NIN; j++)
            {
                // Parameters are 0-based, and the network arrays are 1-based.
                XIN[j + 1] = parameters[j];
            }

            for (int j = 1; j <= NIN; j++)
            {
                // Each input is normalized to 0..1 by its stored range and then stretched to
                // -2..2. For example, with range 10..50, a value of 30 gives 0.5 and then -2 +
                // 4×0.5 = 0. A range with equal min and max divides by zero.
                XIN[j] = (XIN[j] - XINMIN[j]) / (XINMAX[j] - XINMIN[j]);
                XIN[j] = -2.0 + (2.0 + 2.0) * XIN[j];
            }

            // The static XIN and YOUT buffers are passed in, and ANNCalc fills YOUT[1..NOUT].
            ANNCalc(XIN, NIN, YOUT, NOUT);

            for (int j = 1; j <= NOUT; j++)
            {
                // Outputs are taken as trained in 0.1..0.9 and mapped back to the stored range.
                // For example, 0.5 becomes (0.5 − 0.1)/0.8 = 0.5, and with range 0..200 that gives
                // 100.
                YOUT[j] = (YOUT[j] - 0.1) / (0.9 - 0.1);
                YOUT[j] = YOUT[j] * (YOUTMAX[j] - YOUTMIN[j]) + YOUTMIN[j];
            }

            return YOUT[1].ToString();
        }


        //***************    Subroutine CALCO      *******************
        private static void ANNCalc(double[] XiN, int NiN, double[] Yout, int Nout)
        {
            // A feed-forward pass over the working network. Column 0 of Y takes the inputs. Each
            // node of layer j is its bias plus the weighted sum of layer j − 1, passed through a
            // sigmoid scaled to FMin..FMax. The last layer's first Nout values are copied out.
            double SUM;

            for (int i = 1; i <= NiN; i++)
            {
                Y[i, 0] = XiN[i];
            }

            //////Upper layers
            SUM = 0.0;
            for (int j = 1; j <= NLayer; j++)
            {
                for (int k = 1; k <= Nodes[j]; k++)
                {
                    // SUM restarts from the node's bias for every node, so the assignment before
                    // the loop carries nothing over.
                    SUM = B[k, j];
                    for (int i = 1; i <= Nodes[j - 1]; i++)
                    {
                        SUM = SUM + Y[i, j - 1] * W[i, k, j];
                    }
                    // The sigmoid maps any sum into FMin..FMax. For example, SUM = 0 gives the
                    // midpoint FMin + FRange/2, which is 0.5 when FMin = 0 and FMax = 1.
                    Y[k, j] = FMin + FRange / (1.0 + Math.Exp(-FGain * SUM));
                }
            }

            for (int i = 1; i <= Nout; i++)
            {
                // Outputs come from the top layer's column, so Nout must not exceed Nodes[NLayer]
                // if stale values are to be avoided.
                Yout[i] = Y[i, NLayer];
            }
        }

        /// <summary>
        /// Geogrid at the bottom: this writes unreinforced and GGB strains, then raises the
        /// subgrade modulus until the unreinforced CS strain drops below 1.1 times the GGB value.
        /// It then raises the base modulus until the unreinforced AB strain no longer exceeds the
        /// GGB value.
        /// </summary>
        private static void criterionForGGB(double[] input1, double[] input2)
        {
            FileStream hFileOut;
            try
            {
                // FileMode.Create replaces any earlier Results.txt. If opening fails, a message is
                // shown and nothing is computed.
                hFileOut = new FileStream(Common.executivePath + "\\Results.txt", FileMode.Create, FileAccess.Write);
            }
            catch (Exception)
            {
                MessageBox.Show("Missing File: " + "Results.txt");
                return;
            }
            StreamWriter resHanOut = new StreamWriter(hFileOut);
            resHanOut.WriteLine("Unreinforced Pavement Structure");

            string xUnreinforcedCS, xUnreinforcedAB, xUnreinforcedT;
            // input1 feeds the Unreinforced networks and input2 feeds the reinforced ones, so the
            // two arrays may differ in length and layout.
            xUnreinforcedCS = ANNProcess(input1.Length, input1, "Unreinforced_CS");
            xUnreinforcedAB = ANNProcess(input1.Length, input1, "Unreinforced_AB");
            xUnreinforcedT = ANNProcess(input1.Length, input1, "Unreinforced_T");
            resHanOut.WriteLine("1. Compressive strain at bottom of base:" + string.Format("{0:0.00}", Convert.ToDecimal(xUnreinforcedCS))); //Compressive strain at the bottom of the base
            resHanOut.WriteLine("2. Average strain in the base:" + string.Format("{0:0.00}", Convert.ToDecimal(xUnreinforcedAB))); //"Average strain in the base"
            resHanOut.WriteLine("3. Tensile strain at bottom of HMA surface:" + string.Format("{0:0.00}", Convert.ToDecimal(xUnreinforcedT)));
            resHanOut.WriteLine("======================================================");

            string xRGGBCS, xRGGBAB, xRGGBT;
            xRGGBCS = ANNProcess(input2.Length, input2, "GGB_CS");
            xRGGBAB = ANNProcess(input2.Length, input2, "GGB_AB");
            xRGGBT = ANNProcess(input2.Length, input2, "GGB_T");
            resHanOut.WriteLine("With Geogrid at the Bottom");
            resHanOut.WriteLine("1. Compressive strain at bottom of base:" + string.Format("{0:0.00}", Convert.ToDecimal(xRGGBCS))); //Compressive strain at the bottom of the base
            resHanOut.WriteLine("2. Average strain in the base:" + string.Format("{0:0.00}", Convert.ToDecimal(xRGGBAB))); //"Average strain in the base"
            resHanOut.WriteLine("3. Tensile strain at bottom of HMA surface:" + string.Format("{0:0.00}", Convert.ToDecimal(xRGGBT)));
            resHanOut.WriteLine("======================================================");

            // Index 5 of input1 is the value this method reports and adjusts as the subgrade
            // modulus, in ksi.
            double nsubgrade = input1[5];
            resHanOut.WriteLine("Subgrade modulus with unreinforced pavement structure:" + string.Format("{0:0.0}", nsubgrade) + "(ksi)");
            // Each pass multiplies the modulus by 1.01, for example 10 → 10.1 → 10.201, and
            // re-predicts only CS. The loop ends once CS is below 1.1 × the GGB CS.
            while (Convert.ToDouble(xUnreinforcedCS) >= Convert.ToDouble(xRGGBCS) * 1.1)
            {
                nsubgrade = nsubgrade * 1.01;
                // input1 is the array the caller passed, and Calculation passes Common.inputU
                // itself, so the raised modulus stays in that shared array.
                input1[5] = nsubgrade;
                xUnreinforcedCS = ANNProcess(input1.Length, input1, "Unreinforced_CS");
            }
            resHanOut.WriteLine("Modified subgrade modulus:" + string.Format("{0:0.0}", nsubgrade) + "(ksi)");

            double nbase = input1[3];
            resHanOut.WriteLine("Base modulus with unreinforced pavement structure:" + string.Format("{0:0.0}", nbase) + "(ksi)");
            // The first test uses the AB strain computed before the subgrade change. Later passes
            // re-predict with both the raised subgrade and the raised base values.
            while (Convert.ToDouble(xUnreinforcedAB) > Convert.ToDouble(xRGGBAB))
            {
                nbase = nbase * 1.01;
                input1[3] = nbase;
                xUnreinforcedAB = ANNProcess(input1.Length, input1, "Unreinforced_AB");
            }
            resHanOut.WriteLine("Modified base modulus:" + string.Format("{0:0.0}", nbase) + "(ksi)");

            resHanOut.Close();
            hFileOut.Close();
        }

        /// <summary>
        /// Geogrid in the middle: the order is reversed compared with the GGB method. The base
        /// modulus is raised first against 1.1 × the GGM AB strain, then the subgrade modulus until
        /// CS falls below the GGM CS strain with no factor.
        /// </summary>
        private static void criterionForGGM(double[] input1, double[] input2)
        {
            FileStream hFileOut;
            try
            {
                hFileOut = new FileStream(Common.executivePath + "\\Results.txt", FileMode.Create, FileAccess.Write);
            }
            catch (Exception)
            {
                MessageBox.Show("Missing File: " + "Results.txt");
                return;
            }
            StreamWriter resHanOut = new StreamWriter(hFileOut);
            resHanOut.WriteLine("Unreinforced Pavement Structure");

            string xUnreinforcedCS, xUnreinforcedAB, xUnreinforcedT;
            xUnreinforcedCS = ANNProcess(input1.Length, input1, "Unreinforced_CS");
            xUnreinforcedAB = ANNProcess(input1.Length, input1, "Unreinforced_AB");
            xUnreinforcedT = ANNProcess(input1.Length, input1, "Unreinforced_T");
            resHanOut.WriteLine("1. Compressive strain at bottom of base:" + string.Format("{0:0.00}", Convert.ToDecimal(xUnreinforcedCS))); //Compressive strain at the bottom of the base
            resHanOut.WriteLine("2. Average strain in the base:" + string.Format("{0:0.00}", Convert.ToDecimal(xUnreinforcedAB))); //"Average strain in the base"
            resHanOut.WriteLine("3. Tensile strain at bottom of HMA surface:" + string.Format("{0:0.00}", Convert.ToDecimal(xUnreinforcedT)));
            resHanOut.WriteLine("======================================================");

            string xRGGMCS, xRGGMAB, xRGGMT;
            xRGGMCS = ANNProcess(input2.Length, input2, "GGM_CS");
            xRGGMAB = ANNProcess(input2.Length, input2, "GGM_AB");
            xRGGMT = ANNProcess(input2.Length, input2, "GGM_T");

            resHanOut.WriteLine("With Geogrid at the Middle");
            resHanOut.WriteLine("1. Compressive strain at bottom of base:" + string.Format("{0:0.00}", Convert.ToDecimal(xRGGMCS))); //Compressive strain at the bottom of the base
            resHanOut.WriteLine("2. Average strain in the base:" + string.Format("{0:0.00}", Convert.ToDecimal(xRGGMAB))); //"Average strain in the base"
            resHanOut.WriteLine("3. Tensile strain at bottom of HMA surface:" + string.Format("{0:0.00}", Convert.ToDecimal(xRGGMT)));
            resHanOut.WriteLine("======================================================");

            double nbase = input1[3];
            resHanOut.WriteLine("Base modulus with unreinforced pavement structure:" + string.Format("{0:0.0}", nbase) + "(ksi)");
            // Here the 1.1 factor applies to the AB strain, and the test is strict, so equality
            // ends the loop.
            while (Convert.ToDouble(xUnreinforcedAB) > Convert.ToDouble(xRGGMAB) * 1.1)
            {
                nbase = nbase * 1.01;
                input1[3] = nbase;
                xUnreinforcedAB = ANNProcess(input1.Length, input1, "Unreinforced_AB");
            }
            resHanOut.WriteLine("Modified base modulus:" + string.Format("{0:0.0}", nbase) + "(ksi)");

            double nsubgrade = input1[5];
            resHanOut.WriteLine("Subgrade modulus with unreinforced pavement structure:" + string.Format("{0:0.0}", nsubgrade) + "(ksi)");
            // CS was predicted before the base change, so the first test uses the original inputs
            // and later passes include the raised base modulus.
            while (Convert.ToDouble(xUnreinforcedCS) >= Convert.ToDouble(xRGGMCS))
            {
                nsubgrade = nsubgrade * 1.01;
                input1[5] = nsubgrade;
                xUnreinforcedCS = ANNProcess(input1.Length, input1, "Unreinforced_CS");
            }
            resHanOut.WriteLine("Modified subgrade modulus:" + string.Format("{0:0.0}", nsubgrade) + "(ksi)");

            resHanOut.Close();
            hFileOut.Close();
        }

        /// <summary>
        /// Geotextile at the bottom follows the GGB sequence, but the subgrade loop allows the
        /// unreinforced CS strain up to 1.7 times the GTB value before stopping.
        /// </summary>
        private static void criterionForGTB(double[] input1, double[] input2)
        {
            FileStream hFileOut;
            try
            {
                hFileOut = new FileStream(Common.executivePath + "\\Results.txt", FileMode.Create, FileAccess.Write);
            }
            catch (Exception)
            {
                MessageBox.Show("Missing File: " + "Results.txt");
                return;
            }
            StreamWriter resHanOut = new StreamWriter(hFileOut);
            resHanOut.WriteLine("Unreinforced Pavement Structure");

            string xUnreinforcedCS, xUnreinforcedAB, xUnreinforcedT;
            xUnreinforcedCS = ANNProcess(input1.Length, input1, "Unreinforced_CS");
            xUnreinforcedAB = ANNProcess(input1.Length, input1, "Unreinforced_AB");
            xUnreinforcedT = ANNProcess(input1.Length, input1, "Unreinforced_T");
            resHanOut.WriteLine("1. Compressive strain at bottom of base:" + string.Format("{0:0.00}", Convert.ToDecimal(xUnreinforcedCS))); //Compressive strain at the bottom of the base
            resHanOut.WriteLine("2. Average strain in the base:" + string.Format("{0:0.00}", Convert.ToDecimal(xUnreinforcedAB))); //"Average strain in the base"
            resHanOut.WriteLine("3. Tensile strain at bottom of HMA surface:" + string.Format("{0:0.00}", Convert.ToDecimal(xUnreinforcedT)));
            resHanOut.WriteLine("======================================================");

            string xRGTBCS, xRGTBAB, xRGTBT;
            xRGTBCS = ANNProcess(input2.Length, input2, "GTB_CS");
            xRGTBAB = ANNProcess(input2.Length, input2, "GTB_AB");
            xRGTBT = ANNProcess(input2.Length, input2, "GTB_T");
            resHanOut.WriteLine("With Geotextile at the Bottom");
            resHanOut.WriteLine("1. Compressive strain at bottom of base:" + string.Format("{0:0.00}", Convert.ToDecimal(xRGTBCS))); //Compressive strain at the bottom of the base
            resHanOut.WriteLine("2. Average strain in the base:" + string.Format("{0:0.00}", Convert.ToDecimal(xRGTBAB))); //"Average strain in the base"
            resHanOut.WriteLine("3. Tensile strain at bottom of HMA surface:" + string.Format("{0:0.00}", Convert.ToDecimal(xRGTBT)));
            resHanOut.WriteLine("======================================================");

            double nsubgrade = input1[5];
            resHanOut.WriteLine("Subgrade modulus with unreinforced pavement structure:" + string.Format("{0:0.0}", nsubgrade) + "(ksi)");
            // The loop continues while CS is at least 1.7 × the GTB CS. For example, with a GTB CS
            // of 100, it stops once the unreinforced CS drops below 170.
            while (Convert.ToDouble(xUnreinforcedCS) >= Convert.ToDouble(xRGTBCS) * 1.7)
            {
                nsubgrade = nsubgrade * 1.01;
                input1[5] = nsubgrade;
                xUnreinforcedCS = ANNProcess(input1.Length, input1, "Unreinforced_CS");
            }
            resHanOut.WriteLine("Modified subgrade modulus:" + string.Format("{0:0.0}", nsubgrade) + "(ksi)");

            double nbase = input1[3];
            resHanOut.WriteLine("Base modulus with unreinforced pavement structure:" + string.Format("{0:0.0}", nbase) + "(ksi)");
            while (Convert.ToDouble(xUnreinforcedAB) > Convert.ToDouble(xRGTBAB))
            {
                nbase = nbase * 1.01;
                input1[3] = nbase;
                xUnreinforcedAB = ANNProcess(input1.Length, input1, "Unreinforced_AB");
            }
            resHanOut.WriteLine("Modified base modulus:" + string.Format("{0:0.0}", nbase) + "(ksi)");

            resHanOut.Close();
            hFileOut.Close();
        }

        /// <summary>
        /// Geotextile in the middle adjusts only the base modulus, and it lowers rather than raises
        /// it. The loop runs while the unreinforced tensile strain stays below 0.9 times the GTM
        /// value.
        /// </summary>
        private static void criterionForGTM(double[] input1, double[] input2)
        {
            FileStream hFileOut;
            try
            {
                hFileOut = new FileStream(Common.executivePath + "\\Results.txt", FileMode.Create, FileAccess.Write);
            }
            catch (Exception)
            {
                MessageBox.Show("Missing File: " + "Results.txt");
                return;
            }
            StreamWriter resHanOut = new StreamWriter(hFileOut);
            resHanOut.WriteLine("Unreinforced Pavement Structure");

            string xUnreinforcedCS, xUnreinforcedAB, xUnreinforcedT;
            xUnreinforcedCS = ANNProcess(input1.Length, input1, "Unreinforced_CS");
            xUnreinforcedAB = ANNProcess(input1.Length, input1, "Unreinforced_AB");
            xUnreinforcedT = ANNProcess(input1.Length, input1, "Unreinforced_T");
            resHanOut.WriteLine("1. Compressive strain at bottom of base:" + string.Format("{0:0.00}", Convert.ToDecimal(xUnreinforcedCS))); //Compressive strain at the bottom of the base
            resHanOut.WriteLine("2. Average strain in the base:" + string.Format("{0:0.00}", Convert.ToDecimal(xUnreinforcedAB))); //"Average strain in the base"
            resHanOut.WriteLine("3. Tensile strain at bottom of HMA surface:" + string.Format("{0:0.00}", Convert.ToDecimal(xUnreinforcedT)));
            resHanOut.WriteLine("======================================================");


            string xRGTMCS, xRGTMAB, xRGTMT;
            xRGTMCS = ANNProcess(input2.Length, input2, "GTM_CS");
            xRGTMAB = ANNProcess(input2.Length, input2, "GTM_AB");
            xRGTMT = ANNProcess(input2.Length, input2, "GTM_T");
            resHanOut.WriteLine("With Geotextile at the Middle");
            resHanOut.WriteLine("1. Compressive strain at bottom of base:" + string.Format("{0:0.00}", Convert.ToDecimal(xRGTMCS))); //Compressive strain at the bottom of the base
            resHanOut.WriteLine("2. Average strain in the base:" + string.Format("{0:0.00}", Convert.ToDecimal(xRGTMAB))); //"Average strain in the base"
            resHanOut.WriteLine("3. Tensile strain at bottom of HMA surface:" + string.Format("{0:0.00}", Convert.ToDecimal(xRGTMT)));
            resHanOut.WriteLine("======================================================");

            double nbase = input1[3];

            resHanOut.WriteLine("Base modulus with unreinforced pavement structure:" + string.Format("{0:0.0}", nbase) + "(ksi)");
            // Lowering the base modulus is expected to increase the predicted T strain, so the
            // loop ends once T reaches 0.9 × the GTM T.
            while (Convert.ToDouble(xUnreinforcedT) < Convert.ToDouble(xRGTMT) * 0.9)
            {
                // Each pass cuts the modulus by 10%, for example 20 → 18 → 16.2.
                nbase = nbase * 0.9;
                input1[3] = nbase;
                xUnreinforcedT = ANNProcess(input1.Length, input1, "Unreinforced_T");
                // At 5 ksi or below, the search stops with a prompt, and the file is closed
                // without the modified-modulus line, leaving only the strain report.
                if (nbase <= 5)
                {
                    MessageBox.Show("Please input another larger base modulus");
                    resHanOut.Close();
                    hFileOut.Close();
                    return;
                }
            }
            resHanOut.WriteLine("Modified base modulus:" + string.Format("{0:0.0}", nbase) + "(ksi)");

            resHanOut.Close();
            hFileOut.Close();
        }

        /// <summary>
        /// Runs the criterion matching the first true flag among GGB, GGM, GTB and GTM, so if
        /// several are set only the first counts, and if none is set no file is written.
        /// readANNInfo must have run before this.
        /// </summary>
        public static void Calculation()
        {
            // These are references to the Common arrays, not copies, so moduli changed by a
            // criterion method remain changed in Common.inputU afterwards.
            double[] input1 = Common.inputU;
            double[] input2 = Common.inputG;

            if (Common.GGB)
            {
                criterionForGGB(input1, input2);
            }
            else if (Common.GGM)
            {
                criterionForGGM(input1, input2);
            }
            else if (Common.GTB)
            {
                criterionForGTB(input1, input2);
            }
            else if (Common.GTM)
            {
                criterionForGTM(input1, input2);
            }
        }
    }
}
