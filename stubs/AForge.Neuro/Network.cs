// Stands in for AForge.Neuro (AForge.NET neural network library): a layered feed-forward network
// with sigmoid or bipolar sigmoid neurons, saved to and loaded from a file or stream, and its
// back-propagation teacher. Only the members BririDor calls.
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace AForge.Neuro
{
    public interface IActivationFunction
    {
        double Function(double x);
        /// <summary>Derivative expressed through the function's output y.</summary>
        double Derivative2(double y);
    }

    [Serializable]
    public class SigmoidFunction : IActivationFunction
    {
        private double alpha;
        public SigmoidFunction(double alpha) { this.alpha = alpha; }
        public double Function(double x) { return 1.0 / (1.0 + Math.Exp(-alpha * x)); }
        public double Derivative2(double y) { return alpha * y * (1 - y); }
    }

    [Serializable]
    public class BipolarSigmoidFunction : IActivationFunction
    {
        private double alpha;
        public BipolarSigmoidFunction(double alpha) { this.alpha = alpha; }
        public double Function(double x) { return 2.0 / (1.0 + Math.Exp(-alpha * x)) - 1.0; }
        public double Derivative2(double y) { return alpha * (1 - y * y) / 2; }
    }

    /// <summary>
    /// Weights[layer][neuron][input] and Thresholds[layer][neuron]; each layer feeds the next.
    /// </summary>
    [Serializable]
    public abstract class Network
    {
        internal IActivationFunction function;
        internal double[][][] Weights;
        internal double[][] Thresholds;
        [NonSerialized] internal double[][] Outputs;
        private static readonly Random rand = new Random();

        protected Network(IActivationFunction function, int inputsCount, int[] neuronsCount)
        {
            this.function = function;
            Weights = new double[neuronsCount.Length][][];
            Thresholds = new double[neuronsCount.Length][];
            for (int l = 0; l < neuronsCount.Length; l++)
            {
                int inputs = l == 0 ? inputsCount : neuronsCount[l - 1];
                Weights[l] = new double[neuronsCount[l]][];
                Thresholds[l] = new double[neuronsCount[l]];
                for (int n = 0; n < neuronsCount[l]; n++)
                {
                    Weights[l][n] = new double[inputs];
                    lock (rand)
                    {
                        for (int i = 0; i < inputs; i++)
                            Weights[l][n][i] = rand.NextDouble() * 2 - 1;
                        Thresholds[l][n] = rand.NextDouble() * 2 - 1;
                    }
                }
            }
        }

        public virtual double[] Compute(double[] input)
        {
            if (Outputs == null)
            {
                Outputs = new double[Weights.Length][];
                for (int l = 0; l < Weights.Length; l++)
                    Outputs[l] = new double[Weights[l].Length];
            }
            double[] current = input;
            for (int l = 0; l < Weights.Length; l++)
            {
                for (int n = 0; n < Weights[l].Length; n++)
                {
                    double sum = Thresholds[l][n];
                    for (int i = 0; i < current.Length; i++)
                        sum += Weights[l][n][i] * current[i];
                    Outputs[l][n] = function.Function(sum);
                }
                current = Outputs[l];
            }
            return (double[])current.Clone();
        }

        public void Save(string fileName)
        {
            using (FileStream stream = File.Create(fileName))
                Save(stream);
        }

        private void Save(Stream stream)
        {
            new BinaryFormatter().Serialize(stream, this);
        }

        public static Network Load(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
                return Load(stream);
        }

        public static Network Load(Stream stream)
        {
            return (Network)new BinaryFormatter().Deserialize(stream);
        }
    }

    [Serializable]
    public class ActivationNetwork : Network
    {
        public ActivationNetwork(IActivationFunction function, int inputsCount, params int[] neuronsCount)
            : base(function, inputsCount, neuronsCount)
        {
        }
    }
}

namespace AForge.Neuro.Learning
{
    /// <summary>
    /// On-line back-propagation: after each sample every weight moves by
    /// LearningRate * delta * input plus Momentum times its previous move.
    /// </summary>
    public class BackPropagationLearning
    {
        private Network network;
        private double[][][] weightUpdates;
        private double[][] thresholdUpdates;
        private double[][] deltas;

        public double LearningRate = 0.1;
        public double Momentum = 0;

        public BackPropagationLearning(ActivationNetwork network)
        {
            this.network = network;
            int layers = network.Weights.Length;
            weightUpdates = new double[layers][][];
            thresholdUpdates = new double[layers][];
            deltas = new double[layers][];
            for (int l = 0; l < layers; l++)
            {
                int neurons = network.Weights[l].Length;
                weightUpdates[l] = new double[neurons][];
                for (int n = 0; n < neurons; n++)
                    weightUpdates[l][n] = new double[network.Weights[l][n].Length];
                thresholdUpdates[l] = new double[neurons];
                deltas[l] = new double[neurons];
            }
        }

        /// <summary>Trains on one sample; returns half the sum of squared output errors.</summary>
        private double Run(double[] input, double[] output)
        {
            network.Compute(input);
            double[][][] w = network.Weights;
            double[][] outs = network.Outputs;
            int last = w.Length - 1;
            double error = 0;
            for (int n = 0; n < w[last].Length; n++)
            {
                double e = output[n] - outs[last][n];
                error += e * e;
                deltas[last][n] = e * network.function.Derivative2(outs[last][n]);
            }
            for (int l = last - 1; l >= 0; l--)
            {
                for (int n = 0; n < w[l].Length; n++)
                {
                    double sum = 0;
                    for (int k = 0; k < w[l + 1].Length; k++)
                        sum += deltas[l + 1][k] * w[l + 1][k][n];
                    deltas[l][n] = sum * network.function.Derivative2(outs[l][n]);
                }
            }
            for (int l = 0; l <= last; l++)
            {
                double[] layerInput = l == 0 ? input : outs[l - 1];
                for (int n = 0; n < w[l].Length; n++)
                {
                    for (int i = 0; i < layerInput.Length; i++)
                    {
                        double update = LearningRate * deltas[l][n] * layerInput[i] + Momentum * weightUpdates[l][n][i];
                        weightUpdates[l][n][i] = update;
                        w[l][n][i] += update;
                    }
                    double tUpdate = LearningRate * deltas[l][n] + Momentum * thresholdUpdates[l][n];
                    thresholdUpdates[l][n] = tUpdate;
                    network.Thresholds[l][n] += tUpdate;
                }
            }
            return error / 2;
        }

        /// <summary>One pass over all samples; returns the summed error of the pass.</summary>
        public double RunEpoch(double[][] input, double[][] output)
        {
            double error = 0;
            for (int i = 0; i < input.Length; i++)
                error += Run(input[i], output[i]);
            return error;
        }
    }
}
