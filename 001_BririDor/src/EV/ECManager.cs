/*
 * Trains and applies small AForge backpropagation networks that score how closely a drawn symbol
 * matches the stored samples of one symbol, and builds the stroke data used for stroke-level
 * checks. There are two feature sets: a two-value hull-area pair taken from a bitmap, and twelve
 * normalised writing angles taken from a pixel-matrix string in which strokes are split by '|',
 * points by ';' and coordinates by ','. For each symbol, training labels that symbol's samples 1
 * and random points lying far from them 0. It saves the network to a file and stores the file's
 * bytes on the symbol through SymbolServices, and the Compute methods later load the network back
 * from those bytes. A symbol must therefore be trained before its Compute method can score it.
 * ValidateStrokePass1 replaces the shared StrokeManager field on every call, and all instances
 * share one locked Random.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using System.IO;
using AForge;
using AForge.Neuro;
using AForge.Neuro.Learning;
using System.Threading;

namespace BririDor.EV
{
    public class ECManager
    {
        //Learning Parameters
        double learningRate = 0.3;
        double momentum = 0.1;
        double sigmoidAlphaValue = 2.0;
        /// <summary>
        /// Each training loop stops once an epoch's error is at or below this value. The Train
        /// methods then reject a symbol whose final error is above 0.1, so with this setting a
        /// rejection means the loop ended through the epoch cap or needToStop.
        /// </summary>
        double learningErrorLimit = 0.1;
        /// <summary>
        /// CalculateWritingAngle declares a local of the same name, which hides this field inside
        /// that method.
        /// </summary>
        int SampleCount = 12;

        //tuning parameters
        int sigmoidType = 0;
        bool saveStatisticsToFiles = false;

        //other classes
        StandardDataServices sds = new StandardDataServices();
        StandardServices stds = new StandardServices();
        SymbolServices sms = new SymbolServices();
        ZoneLineServices zls = new ZoneLineServices();

        //define again
        private BlobManager bm = new BlobManager();
        int SkipFactorX = 4, SkipFactorY = 3;

        Thread workerThread = null;
        /// <summary>
        /// Both training loops check this before every epoch. When it is true the loop ends at
        /// once, and the network is still saved with err from the last epoch run, or 0 if none ran.
        /// </summary>
        volatile bool needToStop = false;

        double XFieldSize;
        double yFieldSize;
        private StrokeManager stm;

        /// <summary>
        /// All instances share this one Random, so GenRandomSampleDouble locks on it, because
        /// Random is not safe for concurrent use.
        /// </summary>
        private static readonly Random random = new Random();

        //Learn hull Area
        public double TrainNetHullAreaRatio(int StandardID, out string output)
        {
            // Trains one hull-area network for each symbol of the standard that has samples and
            // returns the mean of their final errors. For example, errors of 0.04 and 0.08 give
            // 0.06.
            double TrainSum = 0, error = 0;
            int SymbolCount = 0;
            output = "";
            //retrive all training samples of the symbols of current standard
            foreach (Symbol symbol in sms.GetAllSymbol(StandardID))
            {
                if (sds.CheckSamples(StandardID, symbol.SymbolID))
                {
                    error = LoadDataAndTrainHullArea(StandardID, symbol.SymbolID);
                    // One symbol ending above 0.1 aborts the whole run: output becomes
                    // "StandardID;SymbolID" and the method returns -1, while networks already
                    // trained for earlier symbols stay saved on their symbols.
                    if (error > .1)
                    {
                        output = StandardID.ToString() + ";" + symbol.SymbolID.ToString();
                        return -1;//the for iteration breaks
                    }
                    else
                    {
                        TrainSum += error;
                        SymbolCount++;
                    }
                }
            }
            // If no symbol has samples, the method returns 0 instead of dividing by zero.
            if (SymbolCount != 0)
                return TrainSum / SymbolCount;
            return 0;
        }

        //Learn Written Angle
        public double TrainNetWritingAngle(int StandardID, out string output)
        {
            // Follows the same flow and rules as TrainNetHullAreaRatio, but for the twelve-input
            // writing-angle networks.
            double TrainSum = 0, error = 0;
            int SymbolCount = 0;
            output = "";
            //retrive all training samples of the symbols of current standard
            foreach (Symbol symbol in sms.GetAllSymbol(StandardID))
            {
                if (sds.CheckSamples(StandardID, symbol.SymbolID))
                {
                    error = LoadDataAndTrainWritingAngle(StandardID, symbol.SymbolID);
                    if (error > .1)
                    {
                        output = StandardID.ToString() + ";" + symbol.SymbolID.ToString();
                        return -1;//the for iteration breaks
                    }
                    else
                    {
                        TrainSum += error;
                        SymbolCount++;
                    }
                }
            }
            if (SymbolCount != 0)
                return TrainSum / SymbolCount;
            return 0;
        }

        /// <summary>
        /// Builds a 2-2-1 network for one symbol and trains it on that symbol's hull-area features.
        /// It then stores the trained network in the symbol's HullAreaData and returns the final
        /// epoch error.
        /// </summary>
        private double LoadDataAndTrainHullArea(int StandardID, int SymbolID)
        {
            ActivationNetwork network;

            // sigmoidType 0 selects the unipolar sigmoid, and any other value selects the bipolar
            // one. Both use the same alpha.
            if (sigmoidType == 0)
                network = new ActivationNetwork(
                    new SigmoidFunction(sigmoidAlphaValue),
                    2, 2, 1);
            else
                network = new ActivationNetwork(
                    new BipolarSigmoidFunction(sigmoidAlphaValue),
                    2, 2, 1);

            StandardData[] sds_ = sds.GetAllStandardDataForTrain(StandardID, SymbolID);

            ArrayList samples = new ArrayList();

            Symbol symbol = sms.GetSymbol(SymbolID);
            DrawArea da = new DrawArea();
            // Symbols made from a font are drawn 150 wide by 180 high, and all other symbols are
            // drawn 150 by 150.
            da.Height = 180; da.Width = 150;
            int img_Height = 150, img_Width = 150;
            if (symbol.IsCreatedImageFromFont)
                img_Height = 180;
            for (int i = 0; i < sds_.Length; i++)
            {
                Bitmap image;
                StandardData sd = sds_[i];
                // An editable sample is drawn from its own point data. Every non-editable sample
                // instead decodes the symbol's stored font image, so all such samples yield the
                // same image.
                if (sd.IsEditable)
                {
                    da.AddPixelData(sd.PixelMatrix);
                    image = (Bitmap)da.CreateAImage(false, img_Width, img_Height);
                }
                else
                {
                    MemoryStream ms = new MemoryStream(symbol.WindowsFontImgWBG);
                    image = (Bitmap)Bitmap.FromStream(ms);
                }
                ArrayList sample = GetSampleForHullArea(image);
                // Images that yield no feature pair (no blob, or a zero hull area or pixel count)
                // are left out of training.
                if (sample.Count > 0)
                    samples.Add(sample);
            }
            double minimumError = 0.0;
            // Random points count as non-samples only if they lie farther from the samples than
            // 1.1 times the value FindMaxDistanceInList gives for the samples.
            minimumError = TrainNetworkAForge.FindMaxDistanceInList(samples);
            minimumError *= 1.1;
            // A zero spread, for example from a single sample or identical samples, would let
            // almost any random point pass, so the threshold falls back to 1.
            if (minimumError == 0)
                minimumError = 1;


            ArrayList NonSamples = new ArrayList();
            // Makes 20 random candidates in [0,1) and keeps only those beyond the threshold, so
            // between 0 and 20 negatives join the training set.
            for (int i = 0; i < 20; i++)
            {
                ArrayList ns = new ArrayList();
                ns = this.GenRandomSampleDouble(2);
                double distance = TrainNetworkAForge.CalculateDistanceFromRandomSample(samples, ns);
                if (distance > minimumError)
                    NonSamples.Add(ns);
            }

            // Rows are laid out with every sample first (target 1) and then every non-sample
            // (target 0), in the same order in both arrays.
            double[][] input = new double[samples.Count + NonSamples.Count][];
            double[][] output = new double[samples.Count + NonSamples.Count][];

            for (int i = 0; i < samples.Count; i++)
            {
                ArrayList aL = (ArrayList)samples[i];
                input[i] = new double[aL.Count];
                output[i] = new double[1];
                for (int col = 0; col < aL.Count; col++)
                {
                    input[i][col] = (double)aL[col];
                }
                //output (class of sample)
                output[i][0] = 1;
            }

            for (int i = 0; i < NonSamples.Count; i++)
            {
                ArrayList aL = (ArrayList)NonSamples[i];
                input[samples.Count + i] = new double[aL.Count];
                output[samples.Count + i] = new double[1];
                for (int col = 0; col < aL.Count; col++)
                {
                    input[samples.Count + i][col] = (double)aL[col];
                }
                //output (class of sample)
                output[samples.Count + i][0] = 0;
            }




            // create teacher
            BackPropagationLearning teacher = new BackPropagationLearning(network);

            // set learning rate and momentum
            teacher.LearningRate = learningRate;
            teacher.Momentum = momentum;

            // iterations
            int i2 = 1;
            double err = 0;
            while (!needToStop)
            {
                err = teacher.RunEpoch(input, output);
                i2++;
                // i2 starts at 1 and grows after each epoch, so at most 200000 epochs run.
                if (err <= learningErrorLimit || i2 > 200000)
                    break;
            }

            // The network is written to a file named by symbol ID in the current directory and
            // read straight back, because only the bytes are stored on the symbol.
            string fileName = SymbolID.ToString() + "hullarea.nn";
            network.Save(fileName);
            symbol.HullAreaData = File.ReadAllBytes(fileName);
            sms.UpdateSymbol(symbol);
            return err;


        }

        /// <summary>
        /// Returns [hull/(hull+pixels), pixels/(hull+pixels)], whose two values sum to 1. For
        /// example, a hull area of 300 and 100 pixels give [0.75, 0.25]. The list is empty when
        /// there is no blob or either value is zero.
        /// </summary>
        private ArrayList GetSampleForHullArea(Bitmap image)
        {
            int totalComponents = bm.BlobCalculate(image);
            ArrayList sample = new ArrayList();
            if (totalComponents > 0)
            {
                double blobHullArea = 0;
                int totalPixels = 0;
                // The BlobManager results are read at indices 1 to totalComponents.
                for (int i = 1; i <= totalComponents; i++)
                {
                    List<IntPoint> hull = bm.hulls[i];
                    double newArea = CalArea(hull);
                    int pixels = bm.area[i];
                    // The largest hull area and the largest pixel count are taken separately, so
                    // they can come from different blobs.
                    if (newArea > blobHullArea)
                        blobHullArea = newArea;
                    if (pixels > totalPixels)
                        totalPixels = pixels;
                }



                if (blobHullArea > 0 && totalPixels > 0)
                {
                    double tot = blobHullArea + totalPixels;
                    sample.Add(((double)blobHullArea) / tot);

                    sample.Add(totalPixels / tot);

                }
            }
            return sample;
        }

        /// <summary>
        /// Returns count values, each in [0,1), drawing them from the shared Random under its lock.
        /// </summary>
        private ArrayList GenRandomSampleDouble(int count)
        {
            ArrayList anL = new ArrayList();
            for (int i = 0; i < count; i++)
            {
                lock (random)
                {
                    anL.Add(random.NextDouble());
                }
            }
            return anL;
        }
        private static PointF[] PointsListToArray(List<IntPoint> list)
        {
            PointF[] points = new PointF[list.Count];
            for (int i = 0, n = list.Count; i < n; i++)
            {
                points[i] = new PointF(list[i].X, list[i].Y);
            }
            return points;
        }
        /// <summary>
        /// Sums trapezoids over the closed outline and returns a signed area whose sign follows
        /// vertex order. For example, (0,0),(1,0),(1,1),(0,1) gives -1, and the same points in
        /// reverse order give 1.
        /// </summary>
        private static double CalArea(List<IntPoint> list)
        {
            PointF[] p_arr = PointsListToArray(list);
            int n = p_arr.Length;
            PointF[] v_arr = new PointF[n + 1];
            p_arr.CopyTo(v_arr, 0);
            // Repeating the first point closes the polygon. An empty list fails here, because
            // there is no first point to repeat.
            v_arr[n] = p_arr[0];
            float area = 0.0f;
            for (int i = 0; i < n; i++)
            {
                area += (v_arr[i + 1].X - v_arr[i].X) * (v_arr[i + 1].Y + v_arr[i].Y) / 2;
            }
            return area;
        }
        /// <summary>
        /// Returns the unsigned shoelace area of the polygon, closing it back to its first point.
        /// </summary>
        public static double CalArea1(List<PointF> list)
        {
            PointF[] arr = list.ToArray();
            double retval = 0;
            retval = PolygonArea(arr);
            return System.Math.Abs(retval);
        }
        private static double PolygonArea(PointF[] polygon)
        {
            double area = 0;

            for (int i = 0; i < polygon.Length; i++)
            {
                // The modulo wraps the last vertex back to the first. For example, the triangle
                // (0,0),(4,0),(0,3) sums 0+12+0, and halving gives 6.
                int j = (i + 1) % polygon.Length;
                area += polygon[i].X * polygon[j].Y;
                area -= polygon[i].Y * polygon[j].X;
            }
            area /= 2;
            return (area < 0 ? -area : area);
        }
        public double ComputeHullAreaRatio(Bitmap image, int SymbolID)
        {

            // A SymbolID of 0 short-circuits to 0 without loading anything.
            if (SymbolID == 0)
                return 0;
            Symbol s = sms.GetSymbol(SymbolID);
            Stream mstream = new MemoryStream(s.HullAreaData);
            ActivationNetwork network = (ActivationNetwork)Network.Load(mstream);
            double[] tsample = new double[2];
            // The image must yield a two-value feature pair. An image with no usable blob gives an
            // empty list, and indexing it below fails.
            ArrayList sample = GetSampleForHullArea(image);
            for (int i = 0; i < 2; i++)
            {
                tsample[i] = (double)sample[i];
            }

            // The network was trained toward 1 for samples and 0 for non-samples, so a higher
            // output means features closer to the symbol's samples.
            double[] output = network.Compute(tsample);
            double y = output[0];
            return y;

        }

        /// <summary>
        /// Strokes are separated by '|', points by ';' and coordinates by ','. Empty point entries
        /// are skipped. Returns min-max normalised angles of sampled points, cut or padded with
        /// zeros to 12.
        /// </summary>
        public ArrayList CalculateWritingAngle(string PixelMatrix)
        {
            ArrayList retVal = new ArrayList();
            ArrayList retVal1 = new ArrayList();
            // An empty string still splits into one empty stroke. It yields no angles, so the
            // result is twelve zeros.
            string[] strokes = PixelMatrix.Split('|');
            //convert the whole thing into points
            foreach (string ss in strokes)
            {
                ArrayList listP = new ArrayList();
                foreach (string point in ss.Split(';'))
                {
                    if (point != "")
                    {
                        var spoints = point.Split(',');
                        PointF ptF = new PointF(float.Parse(spoints[0]), float.Parse(spoints[1]));
                        listP.Add(ptF);
                    }
                }
                retVal.Add(listP);
            }

            int SampleCount = 1;
            // Points per stroke are chosen so that strokes times points stays within 12: 1→12,
            // 2→6, 3→4, 4→3. Five or more strokes get 2, and values past the 12th are dropped
            // after normalising. Empty strokes still count here.
            switch (strokes.Length)
            {
                case 1:
                    SampleCount = 12;
                    break;
                case 2:
                    SampleCount = 6;
                    break;
                case 3:
                    SampleCount = 4;
                    break;
                case 4:
                    SampleCount = 3;
                    break;
                case 5:
                    SampleCount = 2;
                    break;
                case 6:
                    SampleCount = 2;
                    break;
                default:
                    SampleCount = 2;
                    break;
            }

            //procedure to generated samples 
            ArrayList strokes1 = new ArrayList();
            for (int i = 0; i < retVal.Count; i++)
            {
                ArrayList l1 = (ArrayList)retVal[i];
                // The step is count/SampleCount, with a minimum of 1. For example, a 14-point
                // stroke with SampleCount 6 steps by 2 and picks points 0,2,…,12 (seven points). A
                // 3-point stroke steps by 1 and keeps all three.
                int l2 = l1.Count / SampleCount;
                if (l2 == 0)
                    l2 = 1;
                ArrayList l3 = new ArrayList();
                int j;
                for (j = 0; j < l1.Count; j += l2)
                {
                    l3.Add(l1[j]);
                }
                strokes1.Add(l3);

            }

            for (int i = 0; i < strokes1.Count; i++)
            {
                ArrayList l = (ArrayList)strokes1[i];
                // Only the first SampleCount picks of each stroke are used. Shorter strokes
                // contribute fewer values, so the values of later strokes shift earlier and zero
                // padding falls at the end.
                for (int j = 0; j < SampleCount; j++)
                {
                    if (l.Count > j)
                    {
                        PointF p = (PointF)l[j];
                        // GetAngle(0,180,x,y) measures the point's angle from the origin minus 90
                        // degrees. For example, (100,0) gives -90 and (0,50) gives 0.
                        double angle = GetAngle(0, 180, p.X, p.Y);
                        retVal1.Add(angle);
                    }
                }
            }
            //normalize also
            double maxAngle = retVal1.Count > 0 ? (double)retVal1[0] : 0.0;
            double minAngle = retVal1.Count > 0 ? (double)retVal1[0] : 0.0;
            for (int i = 0; i < retVal1.Count; i++)
            {
                double value = (double)retVal1[i];
                if (value > maxAngle)
                    maxAngle = value;
                if (value < minAngle)
                    minAngle = value;
            }
            for (int i = 0; i < retVal1.Count; i++)
            {
                double value = (double)retVal1[i];
                retVal1[i] = maxAngle > minAngle ? ((value - minAngle) / (maxAngle - minAngle)) : 0.0;
            }


            if (retVal1.Count > 12)
                retVal1.RemoveRange(12, retVal1.Count - 12);

            if (retVal1.Count < 12)
                for (int i = retVal1.Count; i < 12; i++)
                    retVal1.Add(0.0);
            
            return retVal1;

        }

        /// <summary>
        /// Builds a 12-12-1 network for one symbol and trains it on that symbol's writing-angle
        /// vectors. It then stores the trained network in the symbol's WrittenAngleData and returns
        /// the final epoch error.
        /// </summary>
        private double LoadDataAndTrainWritingAngle(int StandardID, int SymbolID)
        {
            ActivationNetwork network;

            if (sigmoidType == 0)
                network = new ActivationNetwork(
                    new SigmoidFunction(sigmoidAlphaValue),
                    12, 12, 1);
            else
                network = new ActivationNetwork(
                    new BipolarSigmoidFunction(sigmoidAlphaValue),
                    12, 12, 1);

            // Unlike the hull-area trainer, this one reads GetAllStandardData. Every sample
            // becomes exactly twelve values, so all input rows match the twelve network inputs.
            StandardData[] sds_ = sds.GetAllStandardData(StandardID, SymbolID);

            ArrayList samples = new ArrayList();

            Symbol symbol = sms.GetSymbol(SymbolID);


            for (int i = 0; i < sds_.Length; i++)
            {
                StandardData sd = sds_[i];
                ArrayList sam = this.CalculateWritingAngle(sd.PixelMatrix);
                samples.Add(sam);
            }
            double minimumError = 0.0;
            minimumError = TrainNetworkAForge.FindMaxDistanceInList(samples);
            minimumError *= 1.1;
            if (minimumError == 0)
                minimumError = 1;


            ArrayList NonSamples = new ArrayList();
            for (int i = 0; i < 20; i++)
            {
                ArrayList ns = new ArrayList();
                // Candidate non-samples are twelve-dimensional, so they match the length of the
                // sample vectors.
                ns = this.GenRandomSampleDouble(12);
                double distance = TrainNetworkAForge.CalculateDistanceFromRandomSample(samples, ns);
                if (distance > minimumError)
                    NonSamples.Add(ns);
            }

            double[][] input = new double[samples.Count + NonSamples.Count][];
            double[][] output = new double[samples.Count + NonSamples.Count][];

            for (int i = 0; i < samples.Count; i++)
            {
                ArrayList aL = (ArrayList)samples[i];
                input[i] = new double[aL.Count];
                output[i] = new double[1];
                for (int col = 0; col < aL.Count; col++)
                {
                    input[i][col] = (double)aL[col];
                }
                //output (class of sample)
                output[i][0] = 1;
            }

            for (int i = 0; i < NonSamples.Count; i++)
            {
                ArrayList aL = (ArrayList)NonSamples[i];
                input[samples.Count + i] = new double[aL.Count];
                output[samples.Count + i] = new double[1];
                for (int col = 0; col < aL.Count; col++)
                {
                    input[samples.Count + i][col] = (double)aL[col];
                }
                //output (class of sample)
                output[samples.Count + i][0] = 0;
            }




            // create teacher
            BackPropagationLearning teacher = new BackPropagationLearning(network);

            // set learning rate and momentum
            teacher.LearningRate = learningRate;
            teacher.Momentum = momentum;

            // iterations
            int i2 = 1;
            double err = 0;
            while (!needToStop)
            {
                err = teacher.RunEpoch(input, output);
                i2++;
                if (err <= learningErrorLimit || i2 > 200000)
                    break;
            }

            // The file name differs from the hull-area file, so the two networks of one symbol do
            // not overwrite each other on disk.
            string fileName = SymbolID.ToString()+"writingarea.nn";
            network.Save(fileName);
            symbol.WrittenAngleData = File.ReadAllBytes(fileName);
            sms.UpdateSymbol(symbol);
            return err;


        }

        public double ComputeWritingAngle(string PixelMatrix, int SymbolID)
        {
            // SymbolID 0 returns 0, and a symbol with no stored writing-angle network returns 1
            // without any computation.
            if (SymbolID == 0)
                return 0;
            Symbol s = sms.GetSymbol(SymbolID);
            if (s.WrittenAngleData == null)
                return 1;
            Stream mstream = new MemoryStream(s.WrittenAngleData);
            ActivationNetwork network = (ActivationNetwork)Network.Load(mstream);
            double[] tsample = new double[12];
            ArrayList sample = this.CalculateWritingAngle(PixelMatrix);
            for (int i = sample.Count; i < 12; i++)
            {
                sample.Add(0.0);
            }
            for (int i = 0; i < 12; i++)
            {
                tsample[i] = (double)sample[i];
            }
            double[] output = network.Compute(tsample);
            double y = output[0];
            return y;
        }


        /// <summary>
        /// Returns the direction from pt1 to pt2 in whole degrees from 0 to 359, with negative
        /// angles shifted up by 360. For example, (0,0) to (0,-1) gives -90, which becomes 270.
        /// </summary>
        public static float GetAnagleToXaxis(PointF pt1, PointF pt2)
        {
            var height = pt2.Y - pt1.Y;
            var width = pt2.X - pt1.X;
            var atan = Math.Atan2(height, width);
            // Convert.ToInt32 rounds to the nearest integer rather than truncating, so -0.4
            // becomes 0 and -0.6 becomes -1, which the next step turns into 359.
            var angle = Convert.ToInt32((atan * 180) / Math.PI);
            if (angle < 0)
            {
                angle += 360;
            }
            return angle;
        }
        /// <summary>
        /// Returns the angle of (x2,y2) minus the angle of (x1,y1), both measured from the origin,
        /// in degrees and not wrapped, so the result lies between -360 and 360.
        /// </summary>
        public static double GetAngle(double x1, double y1, double x2, double y2)
        {
            var a = Math.Atan2(y2, x2) - Math.Atan2(y1, x1);
            return RadianToDegree(a);
        }

        private static double RadianToDegree(double angle)
        {

            return angle * (180.0 / System.Math.PI);

        }


        public double ComputeWidthHeightRatio(string PixelMatrix, int SymbolID)
        {
            // SymbolID 0 returns 0 before any lookup.
            if (SymbolID == 0)
                return 0;
            Symbol symbol = sms.GetSymbol(SymbolID);
            float width = 0, height = 0;


            float avgWidth = 0, avgHeight = 0;
            float denominator1 = 0, denominator2 = 0;
            float Sample_width = 0;
            float Sample_height = 0;
            foreach (StandardData sdata in sds.GetAllStandardData(symbol.StandardID, symbol.SymbolID))
            {
                GetRectangleFromPixelSet(sdata.PixelMatrix, out Sample_width, out Sample_height);

                // An extent counts only when it lies between 0 and 1000. A sample with no points
                // comes back as -1000 from GetRectangleFromPixelSet and is left out.
                if (Sample_width > 0 && Sample_width < 1000)
                {
                    avgWidth += Sample_width;
                    denominator1++;
                }
                if (Sample_height > 0 && Sample_height < 1000)
                {
                    avgHeight += Sample_height;
                    denominator2++;
                }

            }
            //in pixel modelling
            avgWidth /= denominator1;
            avgHeight /= denominator2;
            GetRectangleFromPixelSet(PixelMatrix, out width, out height);
            return 0;

        }




        /// <summary>
        /// Returns the width and height of the points' bounding box. For example, (10,20) and
        /// (40,80) give width 30 and height 60.
        /// </summary>
        public static void GetRectangleFromPixelSet(string pixelData, out float width, out float height)
        {
            string[] strokes = pixelData.Split('|');
            float fX = 0, fY = 0;
            // The maxima start at 0 and the minima at 1000, so only coordinates between 0 and 1000
            // give the true extent. A string with no points gives -1000 for both.
            float fXCommonMin = 1000, fYCommonMin = 1000;
            foreach (string s in strokes)
            {
                foreach (string p in s.Split(';'))
                {
                    if (p != "")
                    {
                        var ps = p.Split(',');
                        PointF pF = new PointF(float.Parse(ps[0]), float.Parse(ps[1]));
                        if (pF.X > fX)
                            fX = pF.X;
                        if (pF.Y > fY)
                            fY = pF.Y;
                        if (pF.X < fXCommonMin)
                            fXCommonMin = pF.X;
                        if (pF.Y < fYCommonMin)
                            fYCommonMin = pF.Y;
                    }

                }
            }
            width = fX - fXCommonMin;
            height = fY - fYCommonMin;
        }
        /// <summary>
        /// Returns false as soon as any stored sample has a different stroke count from the input.
        /// It returns true when every sample matches or there are none.
        /// </summary>
        public bool ValidateStrokeCount(string PixelMatrix, int SymbolID)
        {
            Symbol s = sms.GetSymbol(SymbolID);
            //boolean variable to check if the stroke exactly matched any standard stroke
            bool retVal = true;
            // The count is the number of '|' pieces, empty pieces included. For example, "a|b"
            // counts 2 and "a||b" counts 3.
            int strokeCount = PixelMatrix.Split('|').Length;
            foreach (StandardData sd in sds.GetAllStandardData(s.StandardID, s.SymbolID))
            {
                int strokes = sd.PixelMatrix.Split('|').Length;
                if (!(strokes == strokeCount))
                    return false;

            }
            return retVal;
        }

        public bool ValidateStrokePass1(string PixelMatrix, int SymbolID, SymbolResult result, out string IntersectResults)
        {
            Symbol s = sms.GetSymbol(SymbolID);
            // A new StrokeManager replaces the field on each call, so no samples or evaluation
            // strokes carry over from an earlier call.
            stm = new StrokeManager();
            stm.FontTypePara = s.WindowsFontData.Split('|');
            stm.SymbolID = SymbolID;
            RectangleF r;
            ZoneLine[] zlH, zlV;
            List<Stroke> Eval;
            GetStrokeList(PixelMatrix, SymbolID, out r, out zlH, out zlV, out Eval);
            stm.Eval = Eval;
            foreach (StandardData sd in sds.GetAllStandardData(s.StandardID, s.SymbolID))
            {
                // Each stored sample gets its own bounding rectangle, so its stroke zones are
                // measured against its own extent rather than the input's.
                r = Utils.GetBoundaryRectangle(Utils.GetPointListFromPixelMatrix(sd.PixelMatrix));
                string[] strokes_ = sd.PixelMatrix.Split('|');

                Sample sample = new Sample();
                int strokeNumber = 1;
                for (int i = 0; i < strokes_.Length; i++)
                {
                    // Pieces with a point-list length below 1 are skipped. strokeNumber only
                    // advances for kept strokes, so numbering stays consecutive from 1.
                    if (Utils.GetPointListLength(strokes_[i]) >= 1)
                    {
                        Stroke stroke = GetStroke(strokeNumber, ref r, zlH, zlV, strokes_[i], SymbolID);
                        sample.AddSampleStroke(stroke);
                        strokeNumber++;
                    }
                }
                stm.AddSample(sample);
            }
            // IntersectResults is set to an empty string here; only the StrokeManager's verdict is
            // returned.
            IntersectResults = "";
            return stm.ValidateBasicFeatures(result);
        }

        /// <summary>
        /// Builds Stroke objects for the input pixel matrix and also returns the bounding rectangle
        /// and the symbol's horizontal and vertical zone lines that ValidateStrokePass1 reuses.
        /// </summary>
        public void GetStrokeList(string PixelMatrix, int SymbolID, out RectangleF r, out ZoneLine[] zlH, out ZoneLine[] zlV, out List<Stroke> Eval)
        {
            string[] strokes = PixelMatrix.Split('|');
            //now calculate lengths of all the strokes
            int strokeNumber = 1;
            // One rectangle covers all strokes together, so each stroke's start and end zones are
            // relative to the whole drawing.
            r = Utils.GetBoundaryRectangle(Utils.GetPointListFromPixelMatrix(PixelMatrix));
            zlH = zls.GetAllZoneLine(SymbolID, ZoneLine.LineDirection.Horizontal);
            zlV = zls.GetAllZoneLine(SymbolID, ZoneLine.LineDirection.Vertical);
            Eval = new List<Stroke>();
            // For example, "a||b" with an empty middle piece yields strokes numbered 1 and 2,
            // because empty pieces do not take a number.
            for (int i = 0; i < strokes.Length; i++)
            {
                //now calculate various parameters about the points
                if (Utils.GetPointListLength(strokes[i]) >= 1)
                {
                    Stroke pstroke = GetStroke(strokeNumber, ref r, zlH, zlV, strokes[i], SymbolID);
                    Eval.Add(pstroke);
                    strokeNumber++;
                }
            }
        }

        /// <summary>
        /// retutrns Stroke class object containing all parameters
        /// </summary>
        /// <param name="StrokeNumber"></param>
        /// <param name="r"></param>
        /// <param name="zlH"></param>
        /// <param name="zlV"></param>
        /// <param name="s"></param>
        /// <returns></returns>
        private static Stroke GetStroke(int StrokeNumber, ref RectangleF r, ZoneLine[] zlH, ZoneLine[] zlV, string s, int SymbolId)
        {
            double dLineWidth = Utils.CalculateLineWidth(s);
            Utils.WrttingDirectionH dStrokeDirectionH = Utils.CalculateStrokeDirectionH(s);
            Utils.WrttingDirectionV dStrokeDirectionV = Utils.CalculateStrokeDirectionV(s);

            //Defining Zone of Beging and Ending points of stroke
            PointF pFirst = Utils.GetFirstPoint(s);
            PointF pEnd = Utils.GetLastPoint(s);

            List<double> distNxt = new List<double>();
            List<double> distToCurve = new List<double>();

            // distNxt and distToCurve start empty, are passed to Utils.GetPointList, and are then
            // handed to the Stroke constructor.
            List<PointF> pointList = Utils.GetPointList(s, distNxt, distToCurve);
            // The zones of the first and last points are found against r, the rectangle passed in,
            // not against the stroke's own extent.
            Utils.DrawingZone firstZone = Utils.GetZone(pFirst, r);
            Utils.DrawingZone lastZone = Utils.GetZone(pEnd, r);

            Stroke st = new Stroke(StrokeNumber, dLineWidth, dStrokeDirectionH, dStrokeDirectionV,
                firstZone, lastZone, pointList, zlH, zlV, distNxt, distToCurve, SymbolId);
            return st;
        }
    }
}
