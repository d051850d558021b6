using System;
using System.IO;
using System.Linq;
using BririDor.EV;
using Xunit;

namespace BririDor.Tests
{
    /// <summary>Training a symbol's networks from its stored samples, then scoring writings with them.</summary>
    public class NetworkTests : IDisposable
    {
        readonly int symbolId;
        readonly string workingDirectory = Environment.CurrentDirectory;
        // An L written three times a little differently, and a flat stroke unlike it.
        readonly string[] samples = { EvLogicTests.Matrix(EvLogicTests.Path(20, 10, 20, 100, 80, 100)), EvLogicTests.Matrix(EvLogicTests.Path(22, 12, 21, 98, 84, 101)), EvLogicTests.Matrix(EvLogicTests.Path(18, 8, 20, 103, 77, 99)) };
        readonly string flat = EvLogicTests.Matrix(EvLogicTests.Path(10, 60, 120, 62));

        public NetworkTests()
        {
            TestDatabase.Fresh();
            string dir = Path.Combine(Path.GetTempPath(), "BririDor.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Training writes its .nn files in the working directory.
            Environment.CurrentDirectory = dir;
            symbolId = new SymbolServices().InsertSymbol(new Symbol { SymbolName = "L", StandardID = 1, WindowsFontData = "Arial|L" });
            int n = 1;
            foreach (string s in samples)
                new StandardDataServices().InsertStandardData(new StandardData { StandardID = 1, SymbolID = symbolId, PixelMatrix = s, SampleNo = n++ });
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = workingDirectory;
        }

        [Fact]
        public void PositionAndPercentageNetworksTrainedFromStoredSamplesScoreWritings()
        {
            var net = new TrainNetworkAForge();
            string failed;
            Assert.InRange(net.TrainNetPosition(1, out failed), 0, 0.1);
            Assert.InRange(net.TrainNetPercentage(1, out failed), 0, 0.1);
            Symbol s = new SymbolServices().GetSymbol(symbolId);
            Assert.True(s.IsPositionTrained && s.IsPercentageTrained);
            Assert.Equal(File.ReadAllBytes(symbolId + "Pos.nn"), s.PositionData);

            double likePosition = net.ComputePosition(samples[1], symbolId), flatPosition = net.ComputePosition(flat, symbolId);
            double likeShare = net.ComputePercentage(samples[1], symbolId), flatShare = net.ComputePercentage(flat, symbolId);
            Assert.True(likePosition > 0.5 && likeShare > 0.5);
            Assert.True(flatPosition < likePosition && flatShare < likeShare);
        }

        [Fact]
        public void WritingAngleNetworkTrainedFromStoredSamplesScoresAWriting()
        {
            var ec = new ECManager();
            Assert.Equal(1, ec.ComputeWritingAngle(samples[0], symbolId));
            string failed;
            Assert.InRange(ec.TrainNetWritingAngle(1, out failed), 0, 0.1);
            Assert.NotNull(new SymbolServices().GetSymbol(symbolId).WrittenAngleData);
            Assert.True(ec.ComputeWritingAngle(samples[2], symbolId) > 0.5);

            // A symbol of seven strokes gives more angles than the network's twelve inputs.
            int seven = new SymbolServices().InsertSymbol(new Symbol { SymbolName = "E", StandardID = 1, WindowsFontData = "Arial|E" });
            var bars = Enumerable.Range(0, 7).Select(i => EvLogicTests.Path(10, 10 + 12 * i, 90, 14 + 12 * i)).ToArray();
            new StandardDataServices().InsertStandardData(new StandardData { StandardID = 1, SymbolID = seven, PixelMatrix = EvLogicTests.Matrix(bars), SampleNo = 1 });
            Assert.InRange(ec.TrainNetWritingAngle(1, out failed), 0, 0.1);
            Assert.NotNull(new SymbolServices().GetSymbol(seven).WrittenAngleData);
        }
    }
}
