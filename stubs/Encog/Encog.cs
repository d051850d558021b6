// Stands in for Encog 2.x for .NET (Encog machine learning framework): a layered feed-forward
// network of sigmoid neurons, its data sets and resilient propagation (RPROP) training. Only the
// members BririDor calls.
using System;
using System.Collections.Generic;
using Encog.Neural.Activation;
using Encog.Neural.Data;
using Encog.Neural.Data.Basic;
using Encog.Neural.NeuralData;
using Encog.Neural.Networks.Layers;

namespace Encog.Neural.Activation
{
    public interface IActivationFunction
    {
        double Function(double x);
        /// <summary>Derivative expressed through the function's output y.</summary>
        double Derivative(double y);
    }

    public class ActivationSigmoid : IActivationFunction
    {
        public double Function(double x) { return 1.0 / (1.0 + Math.Exp(-x)); }
        public double Derivative(double y) { return y * (1 - y); }
    }
}

namespace Encog.Neural.Data
{
    public interface INeuralData
    {
        double this[int index] { get; }
    }
}

namespace Encog.Neural.NeuralData
{
    public interface INeuralDataSet
    {
        double[][] Input { get; }
        double[][] Ideal { get; }
    }
}

namespace Encog.Neural.Data.Basic
{
    public class BasicNeuralData : INeuralData
    {
        internal double[] Data;
        public BasicNeuralData(double[] data) { Data = data; }
        public double this[int index] { get { return Data[index]; } }
    }

    public class BasicNeuralDataSet : INeuralDataSet
    {
        public double[][] Input { get; private set; }
        public double[][] Ideal { get; private set; }
        public BasicNeuralDataSet(double[][] input, double[][] ideal)
        {
            Input = input;
            Ideal = ideal;
        }
    }
}

namespace Encog.Neural.Networks.Layers
{
    public class BasicLayer
    {
        internal IActivationFunction Activation;
        internal bool HasBias;
        internal int NeuronCount;

        public BasicLayer(IActivationFunction activation, bool hasBias, int neuronCount)
        {
            Activation = activation;
            HasBias = hasBias;
            NeuronCount = neuronCount;
        }
    }
}

namespace Encog.Neural.Networks
{
    public class NeuralStructure
    {
        private BasicNetwork network;
        internal NeuralStructure(BasicNetwork network) { this.network = network; }

        /// <summary>Sizes the weights between each layer and the next (last column: bias).</summary>
        public void FinalizeStructure()
        {
            List<BasicLayer> layers = network.Layers;
            network.Weights = new double[layers.Count][][];
            for (int l = 1; l < layers.Count; l++)
            {
                network.Weights[l] = new double[layers[l].NeuronCount][];
                for (int n = 0; n < layers[l].NeuronCount; n++)
                    network.Weights[l][n] = new double[layers[l - 1].NeuronCount + 1];
            }
        }
    }

    public class BasicNetwork
    {
        internal List<BasicLayer> Layers = new List<BasicLayer>();
        internal double[][][] Weights;
        public NeuralStructure Structure { get; private set; }

        public BasicNetwork() { Structure = new NeuralStructure(this); }

        /// <summary>The first layer added takes the inputs.</summary>
        public void AddLayer(BasicLayer layer) { Layers.Add(layer); }

        /// <summary>Random weights in [-1, 1]; layers without bias keep a zero bias weight.</summary>
        public void Reset()
        {
            Random rand = new Random();
            for (int l = 1; l < Layers.Count; l++)
                foreach (double[] w in Weights[l])
                    for (int i = 0; i < w.Length; i++)
                        w[i] = (i == w.Length - 1 && !Layers[l].HasBias) ? 0 : rand.NextDouble() * 2 - 1;
        }

        /// <summary>Outputs of every layer for one input; the last entry is the network output.</summary>
        internal double[][] Run(double[] input)
        {
            double[][] outputs = new double[Layers.Count][];
            outputs[0] = input;
            for (int l = 1; l < Layers.Count; l++)
            {
                outputs[l] = new double[Layers[l].NeuronCount];
                for (int n = 0; n < outputs[l].Length; n++)
                {
                    double[] w = Weights[l][n];
                    double sum = w[w.Length - 1];
                    for (int i = 0; i < outputs[l - 1].Length; i++)
                        sum += w[i] * outputs[l - 1][i];
                    outputs[l][n] = Layers[l].Activation.Function(sum);
                }
            }
            return outputs;
        }

        public INeuralData Compute(INeuralData input)
        {
            double[][] outputs = Run(((BasicNeuralData)input).Data);
            return new BasicNeuralData(outputs[outputs.Length - 1]);
        }
    }
}

namespace Encog.Neural.Networks.Training
{
    public interface ITrain
    {
        double Error { get; }
        void Iteration();
    }
}

namespace Encog.Neural.Networks.Training.Propagation.Resilient
{
    /// <summary>
    /// Batch RPROP: each weight keeps its own step, grown by 1.2 while its gradient keeps its sign
    /// and halved (with no move) when the sign flips. Error is the mean squared error of the
    /// iteration's pass.
    /// </summary>
    public class ResilientPropagation : Encog.Neural.Networks.Training.ITrain
    {
        private BasicNetwork network;
        private INeuralDataSet training;
        private double[][][] steps, lastGradients;

        public double Error { get; private set; }

        public ResilientPropagation(BasicNetwork network, INeuralDataSet training)
        {
            this.network = network;
            this.training = training;
            steps = Shaped(0.1);
            lastGradients = Shaped(0);
        }

        private double[][][] Shaped(double value)
        {
            double[][][] result = new double[network.Weights.Length][][];
            for (int l = 1; l < result.Length; l++)
            {
                result[l] = new double[network.Weights[l].Length][];
                for (int n = 0; n < result[l].Length; n++)
                {
                    result[l][n] = new double[network.Weights[l][n].Length];
                    for (int i = 0; i < result[l][n].Length; i++)
                        result[l][n][i] = value;
                }
            }
            return result;
        }

        public void Iteration()
        {
            double[][][] gradients = Shaped(0);
            double[][][] w = network.Weights;
            double sumSquares = 0;
            int count = 0;
            for (int s = 0; s < training.Input.Length; s++)
            {
                double[][] outs = network.Run(training.Input[s]);
                double[] delta = null;
                for (int l = w.Length - 1; l >= 1; l--)
                {
                    double[] next = new double[outs[l].Length];
                    for (int n = 0; n < next.Length; n++)
                    {
                        double e;
                        if (l == w.Length - 1)
                        {
                            e = training.Ideal[s][n] - outs[l][n];
                            sumSquares += e * e;
                            count++;
                        }
                        else
                        {
                            e = 0;
                            for (int k = 0; k < delta.Length; k++)
                                e += delta[k] * w[l + 1][k][n];
                        }
                        next[n] = e * network.Layers[l].Activation.Derivative(outs[l][n]);
                        for (int i = 0; i < outs[l - 1].Length; i++)
                            gradients[l][n][i] += next[n] * outs[l - 1][i];
                        gradients[l][n][outs[l - 1].Length] += next[n];
                    }
                    delta = next;
                }
            }
            for (int l = 1; l < w.Length; l++)
                for (int n = 0; n < w[l].Length; n++)
                    for (int i = 0; i < w[l][n].Length; i++)
                    {
                        if (i == w[l][n].Length - 1 && !network.Layers[l].HasBias)
                            continue;
                        double g = gradients[l][n][i];
                        double change = g * lastGradients[l][n][i];
                        if (change > 0)
                            steps[l][n][i] = Math.Min(steps[l][n][i] * 1.2, 50);
                        else if (change < 0)
                        {
                            steps[l][n][i] = Math.Max(steps[l][n][i] * 0.5, 1e-6);
                            g = 0;
                        }
                        w[l][n][i] += Math.Sign(g) * steps[l][n][i];
                        lastGradients[l][n][i] = g;
                    }
            Error = count == 0 ? 0 : sumSquares / count;
        }
    }
}
