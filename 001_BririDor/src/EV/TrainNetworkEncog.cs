/*
 * Scores how closely a pixel-position string matches each symbol of a standard by training a new
 * Encog network for every symbol. TrainNetPosition loops over the symbols and calls
 * LoadDataAndTrainPosition for each one. That method turns every stored sample into a normalized
 * 36-cell histogram with SubSamplePixelPositionMatrix. It adds 0/1 pseudo-samples from
 * GenRandomSamplePixelPositionMatrix that lie far from the stored samples, trains with resilient
 * propagation and then evaluates the unknown matrix. XFieldSize and yFieldSize are instance fields
 * that every subsampling call overwrites.
 */
using System;
using System.Drawing.Drawing2D;
using System.Collections;

using Encog.Neural.Networks;
using Encog.Neural.Activation;
using Encog.Neural.NeuralData;
using Encog.Neural.Networks.Layers;
using Encog.Neural.Networks.Training;
using Encog.Neural.Data;
using Encog.Neural.Data.Basic;
using Encog.Neural.Networks.Training.Propagation.Resilient;

namespace BririDor.EV
{
    public class TrainNetworkEncog
    {
        // position init
        private StandardDataServices sds = new StandardDataServices();
        private StandardServices stds = new StandardServices();
        private SymbolServices sms = new SymbolServices();

        /// <summary>
        /// Length of every histogram and the input width of the network; it equals SkipFactorX
        /// times SkipFactorY, a 6 by 6 grid.
        /// </summary>
        private int PosSampleCount = 36;
        private int MaxX = 15;
        private int MaxY = 15;
        private int SkipFactorX = 6;
        private int SkipFactorY = 6;
        /// <summary>
        /// Cell width and height of the sampling grid, recomputed from each pixel matrix's bounding
        /// box.
        /// </summary>
        private double XFieldSize;
        private double yFieldSize;


        /// <summary>
        /// Averages only the nonzero per-symbol scores and returns 0 if there are none, for example
        /// scores 0.8, 0 and 0.4 give (0.8 + 0.4) / 2 = 0.6.
        /// </summary>
        public double TrainNetPosition(int StandardID, string PixelMatrix)
        {
            double PosScore = 0;
            double score = 0;
            int number = 0;
            //
            Symbol[] smAll = sms.GetAllSymbol(StandardID);
            
            foreach (Symbol sm in smAll)
            {
               
                score = LoadDataAndTrainPosition(StandardID, sm.SymbolID, PixelMatrix);

                // A zero score comes from a symbol with no stored data, so that symbol is left out
                // of both the sum and the count.
                if (score != 0)
                {
                    PosScore = PosScore + score;
                    number++;
                }
            }
            if (number != 0)
            { return PosScore / number; }
            else
                return 0;

        }
        //
        private ArrayList SubSamplePixelPositionMatrix(string pixelmatrix)
        {
            // Expects strokes separated by '|', points by ';' and coordinates by ','. For example
            // "1,2;3,4|5,6" is joined into "1,2;3,4;5,6", and every point must have two integer
            // parts or Int32.Parse throws.
            ArrayList pixellist = new ArrayList();
            int maxX = 0;
            int maxY = 0;
            int minX = 1000;
            int minY = 1000;

            string xystring = "";
            foreach (string xy1 in pixelmatrix.Split('|'))
            {
                if (xystring.Length > 0)
                {
                    xystring = xystring + ";" + xy1;
                }
                else { xystring = xy1; }

            }
            foreach (string xy in xystring.Split(';'))
            {
                string[] points = xy.Split(',');
                int x = Int32.Parse(points[0]);
                int y = Int32.Parse(points[1]);
                System.Drawing.Point pixel = new System.Drawing.Point(x, y);
                pixellist.Add(pixel);
            }
            // A scale of 1,1 is the identity, so TransformPoints leaves the coordinates as they
            // are.
            Matrix matrix = new Matrix();
            matrix.Scale(1f, 1f);

            int arrLength = pixellist.Count;
            System.Drawing.Point[] pointsArray = new System.Drawing.Point[arrLength];

            for (int i = 0; i < arrLength; i++)
                pointsArray[i] = (System.Drawing.Point)pixellist[i];

            matrix.TransformPoints(pointsArray);

            int j = 0;
            int k = 0;
            int l = 0;
            ArrayList samplelist1 = new ArrayList();

            for (int i = 0; i < PosSampleCount; i++)
            {
                samplelist1.Add(0.0);
            }


            // Finds the bounding box that the grid is laid over.
            for (int i = 0; i < pointsArray.Length; i++)
            {
                System.Drawing.Point point = new System.Drawing.Point(pointsArray[i].X, pointsArray[i].Y);
                if (point.X > maxX)
                { maxX = point.X; }
                if (point.Y > maxY)
                { maxY = point.Y; }
                if (point.X < minX)
                { minX = point.X; }
                if (point.Y < minY)
                { minY = point.Y; }

            }


            // Example: x from 0 to 20 gives 20/6 = 3.33, rounded to 3; since 0 + 3*6 = 18 < 20,
            // the next check raises it to 4, so six cells span 0 to 24 and cover maxX.
            XFieldSize = Math.Round((maxX - minX) / (double)SkipFactorX,MidpointRounding.AwayFromZero); 
            yFieldSize = Math.Round((maxY - minY) / (double)SkipFactorY,MidpointRounding.AwayFromZero);

            if (minY + yFieldSize * SkipFactorY < maxY) { yFieldSize = yFieldSize + 1; }
            if (minX + XFieldSize * SkipFactorX < maxX) { XFieldSize = XFieldSize + 1; }
            // If every point shares one x or y, the size would be 0 and the grid loops below would
            // never advance, so it is forced to 1.
            if (XFieldSize == 0) { XFieldSize = 1; }
            if (yFieldSize == 0) { yFieldSize = 1; }
            for (int i = 0; i < pointsArray.Length; i++)
            {//loop for points
                System.Drawing.Point point = new System.Drawing.Point(pointsArray[i].X, pointsArray[i].Y);
                j = 0;
                k = 0;
                l = 0;
                // Cell bounds are inclusive on both ends, so a point on a shared edge (x = 4 with
                // width 4) is counted in two neighbouring cells. j = k*6 + l runs row by row from
                // 0 to 35.
                for (double yy = minY; yy < minY + SkipFactorY * yFieldSize; yy = yy + yFieldSize)
                {
                    for (double xx = minX; xx < minX + SkipFactorX * XFieldSize; xx = xx + XFieldSize)
                    {
                        j = k * SkipFactorX + l;
                        if ((point.X >= xx && point.X <= (xx + XFieldSize)) && (point.Y >= yy && point.Y <= (yy + yFieldSize)) && j < PosSampleCount)
                        { samplelist1[j] = (double)samplelist1[j] + 1; }
                        l++;

                    }
                    k++;
                    l = 0;
                }
            }
            // Normalizes the counts so they sum to 1. Every point falls into at least one cell, so
            // the sum is positive whenever there is at least one point.
            double sum = 0;
            for (int i = 0; i < samplelist1.Count; i++)
            {
                sum = sum + (double)samplelist1[i];

            }

            for (int i = 0; i < samplelist1.Count; i++)
            {
                samplelist1[i] = (double)samplelist1[i] / sum;
            }

            return samplelist1;





        }
        //

        private double LoadDataAndTrainPosition(int StandardID, int SymbolID, string PixelMatrix)        {
            //std, sm, smPoints matrix

            // create network
            BasicNetwork network = new BasicNetwork();

            // The network has 36 sigmoid inputs, a hidden layer twice as wide (72) and one sigmoid
            // output, each layer with bias.
            network.AddLayer(new BasicLayer(new ActivationSigmoid(),true, PosSampleCount));
            network.AddLayer(new BasicLayer(new ActivationSigmoid(),true, PosSampleCount*2));
            network.AddLayer(new BasicLayer(new ActivationSigmoid(),true, 1));//true enable bias
            network.Structure.FinalizeStructure();
            // Reset randomizes the weights after the structure is finalized. Because a new network
            // is built on every call, nothing learned carries over between symbols.
            network.Reset();

            // init learning data
            StandardData[] sdAll = sds.GetAllStandardData(StandardID, SymbolID);
            // Each stored sample for this symbol becomes one positive training histogram.
            ArrayList smAll = new ArrayList(sdAll.Length);
            for (int i = 0; i < sdAll.Length; i++)
            {
                StandardData sds = sdAll[i];
                ArrayList smPosition = SubSamplePixelPositionMatrix(sds.PixelMatrix);
                smAll.Add(smPosition);
            }

            Symbol sm = sms.GetSymbol(SymbolID);
           
            // No stored samples means no training is possible, and the 0 returned here is skipped
            // by TrainNetPosition.
            if (sdAll.Length == 0)
            { return 0; }//no data found refering to this symbol

            double MaxDistance = 0;
            // The largest distance among the stored histograms is widened by 10% to form a margin,
            // with 1 used if it comes out as 0.
            MaxDistance = TrainNetworkAForge.FindMaxDistanceInList(smAll);
            MaxDistance = MaxDistance * 1.1; //10 % increase
            if (MaxDistance == 0)
            {
                MaxDistance = 1;
            }

            ArrayList RandomSampleSet = new ArrayList(); //used to store some  distiguished position from Std pixel inputs 
            // Twenty candidates are built from numbers 1 to 20: all zeros, all ones, then 18
            // random bit patterns. Only those farther than the margin are kept as negative
            // examples.
            for (int i = 0; i < 20; i++)
            {
                ArrayList rn = GenRandomSamplePixelPositionMatrix(i + 1);
                double DistRn = TrainNetworkAForge.CalculateDistanceFromRandomSample(smAll, rn);
                if (DistRn > MaxDistance)
                {
                    RandomSampleSet.Add(rn);
                }
            }
           
            // create training sample
            // prepare input and output
            double[][] input = new double[sdAll.Length + RandomSampleSet.Count][];
            // Rows 0 to sdAll.Length-1 hold the stored samples with target 1, and the kept
            // pseudo-samples follow with target 0.
            double[][] output = new double[sdAll.Length + RandomSampleSet.Count][];
            // network training sample vector
            for (int i = 0; i < smAll.Count; i++)
            {
                ArrayList smPosition = (ArrayList)smAll[i];
                input[i] = new double[smPosition.Count];
                output[i] = new double[1];
                for (int k = 0; k < smPosition.Count; k++)
                {
                    input[i][k] = (double)smPosition[k];
                }

                // output    
                output[i][0] = 1;

            }
            //Anotherr presudo sample, simple patterns, always return 0
            for (int m = 0; m < RandomSampleSet.Count; m++)
            {
                ArrayList realn = (ArrayList)RandomSampleSet[m];
                input[sdAll.Length + m] = new double[realn.Count];
                output[sdAll.Length + m] = new double[1];
                for (int k = 0; k < realn.Count; k++)
                {
                    input[sdAll.Length + m][k] = (double)realn[k];
                }
                output[sdAll.Length + m][0] = 0;
            }

            // training set
            INeuralDataSet trainingSet = new BasicNeuralDataSet(input, output);

            //BEGIN OF ENCOG
            // create a neural network, randomize weights and train it with

            ITrain trainAlt = (new ResilientPropagation(network,trainingSet));
           

            // iterate until error become less than 0.1% or 5000 iterations
            int iteration = 1;
            // The do-while runs at least once and stops when the error drops to 0.001 or below, or
            // after 4999 iterations, since the counter starts at 1.
            do
            {
                trainAlt.Iteration();
                // Prints the error of every epoch to the console.
                Console.WriteLine("Epoch #" + iteration + " Error:" + trainAlt.Error);
                iteration++;
                
            }
            while ((iteration < 5000) && (trainAlt.Error > 0.001));

            // check symbol
            double[] curSequence = new double[PosSampleCount]; // int and double conversion

            // The unknown matrix goes through the same grid sampling, so its 36 values line up
            // with the training inputs.
            ArrayList FullPixelSample = SubSamplePixelPositionMatrix(PixelMatrix); //sample for unknown symbol
            for (int i = 0; i < PosSampleCount; i++)
            {
                 curSequence[i] = (double)FullPixelSample[i];
            }

            // computer the result
            INeuralData data = new BasicNeuralData(curSequence);
            // check if this is symbol
            INeuralData result = network.Compute(data);

            // The sigmoid output lies between 0 and 1, and values nearer 1 mean the input
            // resembles this symbol's stored samples more than the pseudo-samples.
            return result[0];


            //END OF ENCOG
        }
        //
        private ArrayList GenRandomSamplePixelPositionMatrix(int SampleNo)
        {
            ArrayList tbList = new ArrayList();
            ArrayList pixellist = new ArrayList();
            //generate various samples

            if (SampleNo == 1)//genrate points with 0/1,0/1.....like (0,0,0,0,0,0) (1,1,1,1,1,1),(1,0,1,0,1,0)
            {
                // Sample 1 gives 36 zeros and sample 2 gives 36 ones. Unlike the real histograms,
                // these are not normalized to sum to 1.
                for (int i = 0; i < PosSampleCount; i++)
                    pixellist.Add(0.0);
            }

            if (SampleNo == 2)
            {
                for (int i = 0; i < PosSampleCount; i++)
                    pixellist.Add(1.0);
            }

            Random generator = new Random();

            // Numbers above 2 give 36 values that are each randomly 0.0 or 1.0.
            if (SampleNo > 2)
            {
                for (int i = 0; i < PosSampleCount; i++)
                    pixellist.Add(generator.Next(2) * 1.0);
            }

            return pixellist;

        }
    }
}
