/*
 * Trains and evaluates one small neural network per symbol, using the AForge.Neuro library, and
 * stores plain averages for pen speed and stroke width. Each training entry point walks a
 * standard's symbols and turns each sample's pixel matrix (strokes separated by '|', points by
 * ';', point fields by ',') into a fixed-length feature vector. It then adds random vectors that
 * lie far from every real sample as negative examples and runs back-propagation until the error is
 * small enough or an epoch cap is hit. The trained network is saved to a file in the working
 * directory, and its bytes are copied onto the Symbol and written back through SymbolServices. The
 * Compute methods later rebuild a network from those bytes, build the same features from a new
 * matrix and return the single output value. Every grid sub-sampler writes the shared XFieldSize
 * and yFieldSize fields as it runs.
 */
#region Using Directives
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using AForge.Neuro;
using AForge.Neuro.Learning;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
#endregion
namespace BririDor.EV
{
	/// <summary>
	/// Holds the training settings and the grid state used by the sub-samplers. Each grid-building
	/// method overwrites XFieldSize and yFieldSize, so calls running at the same time on one
	/// instance share those two values.
	/// </summary>
	public class TrainNetworkAForge
	{
		private StandardDataServices sds = new StandardDataServices();
		
		private StandardServices stds = new StandardServices();
		
		private SymbolServices sms = new SymbolServices();
		
		/// <summary>
		/// Step size given to every BackPropagationLearning teacher built below; all network
		/// trainers share it, together with momentum.
		/// </summary>
		private double learningRate = 0.3;
		
		private double momentum = 0.1;
		
		/// <summary>
		/// Alpha passed to either SigmoidFunction or BipolarSigmoidFunction, which sets how steep
		/// the activation curve is; every network built here uses this same value.
		/// </summary>
		private double sigmoidAlphaValue = 2;
		
		private const float EPSILON = 0.001f;
		
		/// <summary>
		/// An epoch error at or below this value ends training. The TrainNet* wrappers compare each
		/// returned error with a literal 0.1, which equals this default, so a run that stops at its
		/// epoch cap with a higher error is reported through the -1 path.
		/// </summary>
		private double learningErrorLimit = 0.1;
		
		//For position Sample Area
		private int SampleZoneCount = 12;
		
		private int MaxX = 15;
		
		private int MaxY = 15;
		
		/// <summary>
		/// The grid has SkipFactorX columns and SkipFactorY rows, and zone number = row *
		/// SkipFactorX + column. With 4 and 3 this gives zones 0 to 11, which is exactly
		/// SampleZoneCount. The sub-samplers ignore any zone numbered at or beyond SampleZoneCount,
		/// so raising these factors without raising SampleZoneCount leaves the extra cells
		/// uncounted.
		/// </summary>
		private int SkipFactorX = 4;
		
		private int SkipFactorY = 3;
		
		//For percenatage Sample Area
		private int PercenSampleCount = 4;
		
		//For respecter sample area
		private int RecepterSampleCount = 12;
		
		//use sigmoid function from aforge
		private int sigmoidType;
		
		//save process report
		private bool saveStatisticsToFiles;
		
		private Thread workerThread;
		
		/// <summary>
		/// Every training loop reads this before each epoch. When it is true, the loop exits and
		/// keeps the error of the last epoch that ran, or 0 if none ran. Because the field is
		/// volatile, a value set from another thread is seen by the next check.
		/// </summary>
		private volatile bool needToStop;
		
		/// <summary>
		/// Column width from the most recent grid sub-sampling call. Each call recomputes it from
		/// its own bounding box, so it only describes the last matrix processed.
		/// </summary>
		private double XFieldSize;
		
		/// <summary>
		/// Row height, recomputed together with XFieldSize on every grid call.
		/// </summary>
		private double yFieldSize;
		
		#region Network Creating & Training & usage
		//Train percentage feature
		public double TrainNetPercentage(int StandardID, out string output)
		{
			// Trains the percentage network for every symbol of the standard and returns their
			// mean final error. The first symbol whose error is above 0.1 stops the run: output
			// becomes "StandardID;SymbolID", for example "3;17", and the method returns -1.
			// Symbols trained before that point stay trained and saved.
			double total = 0;
			double value = 0;
			int exitsample = 0;
			output = "";
			
			Symbol[] allsym=sms.GetAllSymbol(StandardID);
			foreach(Symbol sym in allsym)
			{
				// CheckSamples decides which symbols take part. A symbol without samples neither
				// trains nor counts toward the average.
				if(sds.CheckSamples(StandardID,sym.SymbolID))
				{
					value = LoadDataAndTrainPecentage(StandardID,sym.SymbolID);
					if(value > 0.1)
					{
						output = StandardID.ToString()+";"+sym.SymbolID.ToString();
						return(-1);
					}
					total+=value;
					exitsample++;
				}
			}
			// Mean over the symbols that trained; for example, errors 0.06 and 0.08 give 0.07. The
			// method returns 0 when no symbol had samples.
			if( exitsample != 0)
				return total/exitsample;
			return 0;
		}
		
		//Train position feature
		public double TrainNetPosition(int StandardID, out string output)
		{
			// Same loop as TrainNetPercentage, but each symbol trains the binary zone-occupancy
			// network (IsAggregate false), which is stored as PositionData.
			double total = 0;
			double value = 0;
			int exitsample = 0;
			output = "";
			
			Symbol[] allsym=sms.GetAllSymbol(StandardID);
			foreach(Symbol sym in allsym)
			{
				if(sds.CheckSamples(StandardID,sym.SymbolID))
				{
					value = LoadDataAndTrainPosition(StandardID,sym.SymbolID,false);
					if(value > 0.1)
					{
						output = StandardID.ToString()+";"+sym.SymbolID.ToString();
						return(-1);
					}
					total+=value;
					exitsample++;
				}
			}
			if( exitsample != 0)
				return total/exitsample;
			return 0;
		}
		
		/// <summary>
		/// Same loop again, this time training the twelve probe-line (respecter) network for every
		/// symbol that has samples.
		/// </summary>
		public double TrainNetRespecter(int StandardID, out string output)
		{
			double total = 0;
			double value = 0;
			int exitsample = 0;
			output = "";
			
			Symbol[] allsym=sms.GetAllSymbol(StandardID);
			foreach(Symbol sym in allsym)
			{
				if(sds.CheckSamples(StandardID,sym.SymbolID))
				{
					value = LoadDataAndTrainRecepter(StandardID,sym.SymbolID);
					if(value > 0.1)
					{
						output = StandardID.ToString()+";"+sym.SymbolID.ToString();
						return(-1);
					}
					total+=value;
					exitsample++;
				}
			}
			if( exitsample != 0)
				return total/exitsample;
			return 0;
		}
		
		/// <summary>
		/// Same loop as TrainNetPosition with IsAggregate true. The networks therefore learn
		/// normalized point shares per zone and are stored as PositionPercentData.
		/// </summary>
		public double TrainNetPositionPercent(int StandardID, out string output)
		{
			double total = 0;
			double value = 0;
			int exitsample = 0;
			output = "";
			
			Symbol[] allsym=sms.GetAllSymbol(StandardID);
			foreach(Symbol sym in allsym)
			{
				if(sds.CheckSamples(StandardID,sym.SymbolID))
				{
					value = LoadDataAndTrainPosition(StandardID,sym.SymbolID,true);
					if(value > 0.1)
					{
						output = StandardID.ToString()+";"+sym.SymbolID.ToString();
						return(-1);
					}
					total+=value;
					exitsample++;
				}
			}
			if( exitsample != 0)
				return total/exitsample;
			return 0;
		}
		
		/// <summary>
		/// Only symbols flagged IsPenSpeed take part. LoadDataTrainAndAvgVelocity stores averages
		/// instead of training and always returns 0.1, which never exceeds the limit. This method
		/// therefore returns 0.1 when at least one symbol qualified, and 0 otherwise.
		/// </summary>
		public double TrainNetAvgVelocity(int StandardID, out string output)
		{
			double total = 0;
			double value = 0;
			int exitsample = 0;
			output = "";
			
			Symbol[] allsym=sms.GetAllSymbol(StandardID);
			foreach(Symbol sym in allsym)
			{
				if(sym.IsPenSpeed && sds.CheckSamples(StandardID,sym.SymbolID))
				{
					value = LoadDataTrainAndAvgVelocity(StandardID,sym.SymbolID);
					if(value > 0.1)
					{
						output = StandardID.ToString()+";"+sym.SymbolID.ToString();
						return(-1);
					}
					total+=value;
					exitsample++;
				}
			}
			if( exitsample != 0)
				return total/exitsample;
			return 0;
		}
		
		/// <summary>
		/// Same as the velocity wrapper, but filtered on IsPenPressure and storing width data. Its
		/// trainer also returns a constant 0.1, so this method never takes the -1 path.
		/// </summary>
		public double TrainNetAvgWidth(int StandardID, out string output)
		{
			double total = 0;
			double value = 0;
			int exitsample = 0;
			output = "";
			
			Symbol[] allsym=sms.GetAllSymbol(StandardID);
			foreach(Symbol sym in allsym)
			{
				if(sym.IsPenPressure && sds.CheckSamples(StandardID,sym.SymbolID))
				{
					value = LoadDataAndTrainAvgWidth(StandardID,sym.SymbolID);
					if(value > 0.1)
					{
						output = StandardID.ToString()+";"+sym.SymbolID.ToString();
						return(-1);
					}
					total+=value;
					exitsample++;
				}
			}
			if( exitsample != 0)
				return total/exitsample;
			return 0;
		}
		
		/// <summary>
		/// Trains one symbol's zone network. Real samples get target 1 and accepted random vectors
		/// get target 0, and the result is saved under a name chosen by IsAggregate. Returns the
		/// last epoch error, or 0 when the symbol has no samples at all.
		/// </summary>
		private double LoadDataAndTrainPosition(int StandardID, int SymbolID, bool IsAggregate)
		{
			//reset network
			ActivationNetwork network;
			
			// Both branches build SampleZoneCount inputs, a hidden layer of the same size and one
			// output neuron; sigmoidType only picks the activation. With the default 0 the
			// unipolar sigmoid is used, whose 0..1 output range matches the 0 and 1 targets set
			// below.
			if(sigmoidType != 0)
			{
				IActivationFunction bif=new BipolarSigmoidFunction(sigmoidAlphaValue);
				network=new ActivationNetwork(bif,SampleZoneCount,new int[] {SampleZoneCount,1});
			}
			else
			{
				IActivationFunction sf=new SigmoidFunction(sigmoidAlphaValue);
				network=new ActivationNetwork(sf,SampleZoneCount,new int[] {SampleZoneCount,1});
			}
			
			//To get no of position feature sample from database
			StandardData[] samples=sds.GetAllStandardDataForTrain(StandardID,SymbolID);
			
			//To convert no of sample to interger array
			ArrayList TrainArray=new ArrayList();
			// The symbol decides which matrix feeds training: font-rendered symbols use
			// WinFontPixelMatrix and drawn ones use PixelMatrix.
			Symbol sym = sms.GetSymbol(SymbolID);
			
			for(int i=0; i<samples.Length; i++)
			{
				StandardData sampledata=samples[i];
				string pixelmatrix="";
				if(sym.IsCreatedImageFromFont)
				{
					pixelmatrix = sampledata.WinFontPixelMatrix;
				}
				else
				{
					pixelmatrix = sampledata.PixelMatrix;
				}
				// Samples with an empty matrix are skipped, so TrainArray can hold fewer entries
				// than samples.
				if(pixelmatrix!="")
				{
					ArrayList vector=SubSamplePixelPositionMatrix(pixelmatrix,IsAggregate,SymbolID);
					TrainArray.Add(vector);
				}
			}
			
			// This guard only catches a symbol with no samples at all. If every sample had an
			// empty matrix, the method goes on with an empty TrainArray.
			if(samples.Length==0)
				return 0;
			
			//Calculate max distance
			double maxdistance=0;
			// Largest distance between any two real vectors. The 1.1 factor requires negatives to
			// lie 10% beyond that spread. If all vectors are identical the distance is 0 and
			// becomes 1; for 0/1 vectors the distance is the square root of the number of
			// differing zones, so a candidate must then differ from every sample in at least two
			// zones.
			maxdistance = FindMaxDistanceInList(TrainArray);
			maxdistance*=1.1;
			if(maxdistance==0)
				maxdistance=1;
			
			//Calculate the best random data
			ArrayList bestrandomarray=new ArrayList();
			// Twenty candidates are tried. For plain position, candidate 1 is all zeros, candidate
			// 2 all ones and the rest random 0/1. For the aggregate form, every candidate holds
			// uniform values in [0,1). A candidate is kept only if its nearest real sample is
			// farther away than maxdistance, so anywhere from 0 to 20 negatives are kept.
			for(int i=0;i<20;i++)
			{
				ArrayList tmp=new ArrayList();
				if(IsAggregate)
				{
					tmp=GenRandomSamplePixelPositionPerMatrix(i+1);
				}
				else
				{
					tmp=GenRandomSamplePixelPositionMatrix(i+1);
				}
				
				double cdist=CalculateDistanceFromRandomSample(TrainArray,tmp);
				if(cdist>maxdistance)
				{
					bestrandomarray.Add(tmp);
				}
			}
			
			//Train one wavelet pattern
			double [][] input=new double[TrainArray.Count+bestrandomarray.Count][];
			// The first TrainArray.Count rows hold the real samples and the remaining rows the
			// accepted negatives. Each row's width is the length of its vector, which is
			// SampleZoneCount for both kinds.
			double [][] output=new double[TrainArray.Count+bestrandomarray.Count][];
			for(int i = 0 ; i < TrainArray.Count; i++)
			{
				ArrayList tmp = (ArrayList)TrainArray[i];
				input[i]=new double[tmp.Count];
				output[i]=new double[1];
				for(int j=0;j<tmp.Count;j++)
				{
					input[i][j]=(double)tmp[j];
				}
				// Target 1 marks a genuine sample of this symbol.
				output[i][0]=1;
			}
			
			//add random data to train
			for(int i=0;i<bestrandomarray.Count;i++)
			{
				ArrayList tmp=(ArrayList)bestrandomarray[i];
				input[TrainArray.Count+i]=new double[tmp.Count];
				output[TrainArray.Count+i]=new double[1];
				for(int j=0;j<tmp.Count;j++)
				{
					
					input[TrainArray.Count+i][j]=(double)tmp[j];
				}
				// Target 0 marks a random vector, so the network learns to reject input far from
				// the samples.
				output[TrainArray.Count+i][0]=0;
			}
			
			//network learning process
			BackPropagationLearning teacher = new BackPropagationLearning(network);
			
			teacher.LearningRate=learningRate;
			teacher.Momentum=momentum;
			
			int iterations = 1;
			
			double error=0.0;
			// Each pass runs one epoch over all rows. RunEpoch returns that epoch's summed error,
			// and this value is what the method finally returns.
			while (!needToStop)
			{
				error=teacher.RunEpoch(input, output);
				iterations++;
				
				// Stops when the error reaches learningErrorLimit or after 200000 epochs;
				// iterations first exceeds 200000 right after the 200000th RunEpoch.
				if(error <= learningErrorLimit || iterations>200000)
				{
					break;
				}
			}
			
			//save to database
			
			if(!IsAggregate)
			{
				// The network is written to "<SymbolID>Pos.nn" in the working directory, and its
				// bytes are copied into PositionData before the symbol is saved. ComputePosition
				// rebuilds the network from those bytes, not from the file.
				string filename=SymbolID.ToString()+"Pos.nn";
				network.Save(filename);
				
				sym.PositionData = File.ReadAllBytes(filename);
				sym.IsPositionTrained=true;
				sym.PositionFileName = filename;
				
				sms.UpdateSymbol(sym);
			}
			
			if(IsAggregate)
			{
				// Aggregate training uses "<SymbolID>Posper.nn" and PositionPercentData, which
				// ComputePositionPer reads.
				string filename=SymbolID.ToString()+"Posper.nn";
				network.Save(filename);
				
				sym.PositionPercentData = File.ReadAllBytes(filename);
				sym.IsPositionPerTrained=true;
				sym.PositionPerFileName=filename;
				
				sms.UpdateSymbol(sym);
			}
			return error;
		}
		
		/// <summary>
		/// Turns a pixel matrix into SampleZoneCount zone values laid over the drawing's own
		/// bounding box. Without aggregation, each zone touched by at least one point gets 1 and
		/// the rest get 0. With aggregation, each zone gets its share of all zone hits, so the
		/// entries sum to 1.
		/// </summary>
		public ArrayList SubSamplePixelPositionMatrix(string pixelmatrix,bool IsAggregate, int SymbolId)
		{
			ArrayList PointList = new ArrayList();
			Symbol sym=sms.GetSymbol(SymbolId);
			
			// The maxima start at 0 and the minima at 1000, so the box only fits the points when
			// coordinates lie within 0..1000.
			float MaxXLoc=0;
			float MaxYLoc=0;
			float MinXLoc=1000;
			float MinYloc=1000;
			//split pixel
			string tempcharngword = "";
			// Strokes are separated by '|'. They are rejoined with ';' so that all points are
			// handled as one list: "1,2;3,4|5,6" becomes "1,2;3,4;5,6".
			string[] PixelLines = pixelmatrix.Split('|');
			foreach(string uword in PixelLines)
			{
				if (tempcharngword.Length > 0)
					tempcharngword = tempcharngword + ";"+uword;
				else
					tempcharngword = uword;
			}
			
			string[] pixels = tempcharngword.Split(';');
			foreach(string pixel in pixels)
			{
				// Each point is "x,y" with optional further fields, of which only the first two
				// are read here. A point with fewer than two fields, or with a non-numeric
				// coordinate, throws.
				string[] xy=pixel.Split(',');
				float x=float.Parse(xy[0]);
				float y=float.Parse(xy[1]);
				
				PointF ptnew=new PointF(x,y);
				
				PointList.Add(ptnew);
			}
			
			int mm=PointList.Count;
			PointF[] pts=new PointF[mm];
			
			for(int n=0; n<mm; n++)
			{
				pts[n]=(PointF)PointList[n];
			}
			//Do not scale window fonts char
			if(!IsAggregate && !sym.IsCreatedImageFromFont)
			{
				//Scale back to normal size
				System.Drawing.Drawing2D.Matrix scalematrix=new System.Drawing.Drawing2D.Matrix();
				// Drawn input in non-aggregate mode is scaled by 0.15 about the origin, so
				// (100,40) becomes (15,6). Font-rendered symbols and aggregate mode keep their
				// original coordinates.
				scalematrix.Scale(0.15f,0.15f); //opposite of 6.6
				scalematrix.TransformPoints(pts);
			}
			
			int XSample=0;
			int YSample=0;
			int ZoneNo=0;
			ArrayList PercentList=new ArrayList();
			for(int i=0;i<SampleZoneCount;i++)
			{
				PercentList.Add((double)0);
			}
			for(int n=0; n<pts.Length; n++)
			{
				PointF point=new PointF(pts[n].X*1f,pts[n].Y*1f);
				
				if(point.X>MaxXLoc)
				{
					MaxXLoc=point.X;
				}
				if(point.Y>MaxYLoc)
				{
					MaxYLoc=point.Y;
				}
				if(point.X<MinXLoc)
				{
					MinXLoc=point.X;
				}
				if(point.Y<MinYloc)
				{
					MinYloc=point.Y;
				}
			}
			
			// Field size is the box span divided by the number of cells on that axis, rounded half
			// away from zero. Example: x from 10 to 31 gives 21/4 = 5.25, which rounds to 5.
			// Because 10 + 5*4 = 30 is still below 31, the size grows to 6, giving columns 10-16,
			// 16-22, 22-28 and 28-34, which reach the right edge.
			XFieldSize = Math.Round(((double)MaxXLoc-(double)MinXLoc)/SkipFactorX,MidpointRounding.AwayFromZero);
			yFieldSize = Math.Round(((double)MaxYLoc-(double)MinYloc)/SkipFactorY,MidpointRounding.AwayFromZero);
			
			if(MinYloc+yFieldSize*SkipFactorY<MaxYLoc)
				yFieldSize=yFieldSize+1;
			if(MinXLoc+XFieldSize*SkipFactorX<MaxXLoc)
				XFieldSize++;
			// A box that is flat on an axis gives size 0 there; forcing it to 1 keeps consecutive
			// zone bounds apart.
			if(XFieldSize==0)
				XFieldSize=1;
			if(yFieldSize==0)
				yFieldSize=1;
			
			// Each point is tested against every zone. Bounds are inclusive on both sides, so a
			// point on a shared edge, such as x = 16 in the example above, counts in both
			// neighbouring zones.
			for(int n=0; n<pts.Length; n++)
			{
				PointF point=new PointF(pts[n].X*1f, pts[n].Y*1f);
				
				XSample=0;
				YSample=0;
				ZoneNo=0;
				
				double Temp_MinYloc = MinYloc;
				for(int yskip=0;yskip<SkipFactorY;yskip++)
				{
					double Temp_MinXLoc = MinXLoc;
					for(int xskip=0;xskip<SkipFactorX;xskip++)
					{
						// Zones are numbered row by row: row 1, column 2 is zone 1*4+2 = 6.
						ZoneNo=YSample*SkipFactorX+XSample;
						if(point.X>=Temp_MinXLoc
						   && point.X<=(Temp_MinXLoc+XFieldSize)
						   &&point.Y>=Temp_MinYloc
						   &&point.Y<=(Temp_MinYloc+yFieldSize)
						   &&ZoneNo<SampleZoneCount)
						{
							if(IsAggregate)
							{
								// Aggregate mode counts hits; the plain mode below only marks
								// presence.
								PercentList[ZoneNo]=(double)PercentList[ZoneNo]+1;
							}
							else
							{
								PercentList[ZoneNo]=(double)1;
							}
						}
						Temp_MinXLoc=Temp_MinXLoc+XFieldSize;
						XSample++;
					}
					YSample++;
					XSample=0;
					Temp_MinYloc=Temp_MinYloc+yFieldSize;
				}
			}
			
			// Normalizes by the total number of hits, which can exceed the number of points when
			// edge points count twice. Example: hits of 3, 1, 0 and 4 give 3/8, 1/8, 0 and 4/8.
			if(IsAggregate)
			{
				double maxvalue=0;
				for(int i=0;i<PercentList.Count;i++)
				{
					maxvalue+=(double)PercentList[i];
				}
				for(int i=0;i<PercentList.Count;i++)
				{
					PercentList[i]=(double)PercentList[i]/maxvalue;
				}
			}
			return PercentList;
		}
		
		/// <summary>
		/// Returns total distance over total time for points that carry five fields with a positive
		/// fourth and fifth value; both totals also come back through the out parameters. Example:
		/// "0,0,0,3,1;1,1,5,6,2" gives distance 9, time 3 and speed 3. Points with fewer fields, or
		/// with a zero or unparsable extra field, add nothing, and when the total time is 0 the
		/// speed is 0.
		/// </summary>
		public double CalculateAVGSpeed(string pixelmatrix,out double totalDistance,out double totalTime)
		{
			double avgSpeed=0;
			
			//split pixel
			string tempcharngword = "";
			string[] PixelLines = pixelmatrix.Split('|');
			foreach(string uword in PixelLines)
			{
				if (tempcharngword.Length > 0)
					tempcharngword = tempcharngword + ";"+uword;
				else
					tempcharngword = uword;
			}
			
			totalDistance=0;
			totalTime=0;
			string[] pixels = tempcharngword.Split(';');
			foreach(string pixel in pixels)
			{
				string[] xy=pixel.Split(',');
				float x=float.Parse(xy[0]);
				float y=float.Parse(xy[1]);
				
				PointF ptnew=new PointF(x,y);
				// The third field has to parse as a number even though only fields four and five
				// are summed.
				double time=double.Parse(xy[2]);
				
				double distance=0;
				double time1=0;
				if(xy.Length==5)
				{
					double.TryParse(xy[3],out distance);
					double.TryParse(xy[4],out time1);
				}
				
				if(distance>0 && time1>0)
				{
					totalDistance = totalDistance+distance;
					totalTime =totalTime+time1;
				}
			}
			if(totalTime>0)
			{
				avgSpeed=totalDistance/totalTime;
			}
			return avgSpeed;
		}
		
		/// <summary>
		/// Builds one ZoneFeature per zone from points of the form "x,y,third[,fourth,fifth]". The
		/// fourth field feeds the distance statistics and the third feeds the width statistics. The
		/// grid is the same as in SubSamplePixelPositionMatrix, but nothing is scaled.
		/// </summary>
		public ArrayList SubSampleLineWidthVelocityMatrix(string pixelmatrix)
		{
			ArrayList PointList = new ArrayList();
			ArrayList TimeList=new ArrayList();
			ArrayList DistanceList=new ArrayList();
			ArrayList SpeedList=new ArrayList();
			int MaxXLoc=0;
			int MaxYLoc=0;
			int MinXLoc=1000;
			int MinYloc=1000;
			//split pixel
			string tempcharngword = "";
			string[] PixelLines = pixelmatrix.Split('|');
			foreach(string uword in PixelLines)
			{
				if (tempcharngword.Length > 0)
					tempcharngword = tempcharngword + ";"+uword;
				else
					tempcharngword = uword;
			}
			
			string[] pixels = tempcharngword.Split(';');
			foreach(string pixel in pixels)
			{
				string[] xy=pixel.Split(',');
				// Coordinates are parsed as integers here, so a matrix holding fractional
				// coordinates throws in this method while the float-based sub-samplers accept it.
				int x=int.Parse(xy[0]);
				int y=int.Parse(xy[1]);
				double time=double.Parse(xy[2]);
				double distance=0;
				double time1=0;
				
				if(xy.Length==5)
				{
					double.TryParse(xy[3],out distance);
					double.TryParse(xy[4],out time1);
				}
				Point ptnew=new Point(x,y);
				PointList.Add(ptnew);
				TimeList.Add(time);
				DistanceList.Add(distance);
				SpeedList.Add(time1);
			}
			
			int mm=PointList.Count;
			Point[] pts=new Point[mm];
			
			for(int n=0; n<mm; n++)
			{
				pts[n]=(Point)PointList[n];
			}
			
			int XSample=0;
			int YSample=0;
			int ZoneNo=0;
			ArrayList velocityList=new ArrayList();
			for(int i=0;i<SampleZoneCount;i++)
			{
				// The list always has SampleZoneCount entries with ZoneNo set, so the serializers
				// below can index zones 0 to 11 even when some zones get no hits.
				ZoneFeature zf=new ZoneFeature();
				zf.ZoneNo=i;
				
				velocityList.Add(zf);
			}
			for(int n=0; n<pts.Length; n++)
			{
				Point point=new Point(pts[n].X,pts[n].Y);
				
				if(point.X>MaxXLoc)
				{
					MaxXLoc=point.X;
				}
				if(point.Y>MaxYLoc)
				{
					MaxYLoc=point.Y;
				}
				if(point.X<MinXLoc)
				{
					MinXLoc=point.X;
				}
				if(point.Y<MinYloc)
				{
					MinYloc=point.Y;
				}
			}
			
			// Same field-size rule as the position grid, computed from integer bounds; it also
			// overwrites the shared size fields.
			XFieldSize = Math.Round(((double)MaxXLoc-(double)MinXLoc)/SkipFactorX,MidpointRounding.AwayFromZero);
			yFieldSize = Math.Round(((double)MaxYLoc-(double)MinYloc)/SkipFactorY,MidpointRounding.AwayFromZero);
			
			if(MinYloc+yFieldSize*SkipFactorY<MaxYLoc)
				yFieldSize=yFieldSize+1;
			if(MinXLoc+XFieldSize*SkipFactorX<MaxXLoc)
				XFieldSize++;
			if(XFieldSize==0)
				XFieldSize=1;
			if(yFieldSize==0)
				yFieldSize=1;
			
			for(int n=0; n<pts.Length; n++)
			{
				Point point=new Point(pts[n].X,pts[n].Y);
				
				XSample=0;
				YSample=0;
				ZoneNo=0;
				
				double distance=(double)DistanceList[n];
				double time = (double)TimeList[n];
				
				double Temp_MinYloc = MinYloc;
				for(int yskip=0;yskip<SkipFactorY;yskip++)
				{
					double Temp_MinXLoc = MinXLoc;
					for(int xskip=0;xskip<SkipFactorX;xskip++)
					{
						ZoneNo=YSample*SkipFactorX+XSample;
						if(point.X>=Temp_MinXLoc
						   && point.X<=(Temp_MinXLoc+XFieldSize)
						   &&point.Y>=Temp_MinYloc
						   &&point.Y<=(Temp_MinYloc+yFieldSize)
						   &&ZoneNo<SampleZoneCount)
						{
							// On each hit, TotalDistance and Count grow and Time becomes their
							// mean, while Max/MinVelocity track the extreme distances. The third
							// field is averaged into AvgWidth in the same way. Example: two hits
							// with distances 4 and 6 leave Time at 5.
							ZoneFeature zf = (ZoneFeature)velocityList[ZoneNo];
							zf.TotalDistance=zf.TotalDistance + distance;
							zf.Count=zf.Count+1;
							zf.Time=zf.TotalDistance/zf.Count;
							if(zf.MaxVelocity<distance)
								zf.MaxVelocity=distance;
							if(zf.MinVelocity>distance)
								zf.MinVelocity=distance;
							
							zf.TotalWidth+=time;
							zf.AvgWidth=(zf.TotalWidth/zf.Count);
							if(zf.MaxWidth<time)
								zf.MaxWidth=time;
							if(zf.MinWidth>time)
								zf.MinWidth=time;
						}
						Temp_MinXLoc=Temp_MinXLoc+XFieldSize;
						XSample++;
					}
					YSample++;
					XSample=0;
					Temp_MinYloc=Temp_MinYloc+yFieldSize;
				}
			}
			
			return velocityList;
		}
		
		/// <summary>
		/// Serializes each zone as "ZoneNo,Time,MaxVelocity,MinVelocity,TotalDistance,Count", with
		/// zones joined by ';'. Numbers use the current culture's default formatting. The list must
		/// hold at least SampleZoneCount ZoneFeature objects.
		/// </summary>
		public string SubSampleAvgVelocityMatrix(ArrayList list)
		{
			string result="";
			for(int i=0;i<SampleZoneCount;i++)
			{
				ZoneFeature zf=(ZoneFeature)list[i];
				
				if(result.Length==0)
				{
					result=zf.ZoneNo+","+zf.Time+","+zf.MaxVelocity+","+zf.MinVelocity+","+zf.TotalDistance+","+zf.Count;
				}
				else
				{
					result=result+";"+zf.ZoneNo+","+zf.Time+","+zf.MaxVelocity+","+zf.MinVelocity+","+zf.TotalDistance+","+zf.Count;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Uses the shorter layout "ZoneNo,AvgWidth,MaxWidth,MinWidth". LoadDataAndTrainAvgWidth
		/// stores these strings, and ComputeAvgWidth reads fields 1 to 3 back by position.
		/// </summary>
		public string SubSampleAvgWidthMatrix(ArrayList list)
		{
			string result="";
			for(int i=0;i<SampleZoneCount;i++)
			{
				ZoneFeature zf=(ZoneFeature)list[i];
				
				if(result.Length==0)
				{
					result=zf.ZoneNo+","+zf.AvgWidth+","+zf.MaxWidth+","+zf.MinWidth;
				}
				else
				{
					result=result+";"+zf.ZoneNo+","+zf.AvgWidth+","+zf.MaxWidth+","+zf.MinWidth;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Splits the matrix at '|' and returns one zone list per stroke, each built by
		/// SubSamplePixelPositionStrokes.
		/// </summary>
		private ArrayList GetStrokes(string pixelmatrix)
		{
			ArrayList PixelList = new ArrayList();
			//split pixel
			string[] PixelLines = pixelmatrix.Split('|');
			foreach(string pixellist in PixelLines)
			{
				ArrayList strokelist=SubSamplePixelPositionStrokes(pixellist);
				PixelList.Add(strokelist);
			}
			
			return PixelList;
		}
		
		/// <summary>
		/// Zones one stroke: integer points are always scaled by 0.15, the grid is fitted to that
		/// stroke alone, and each touched zone is set to 0.4 instead of 1.
		/// </summary>
		private ArrayList SubSamplePixelPositionStrokes(string stroke)
		{
			ArrayList PointList = new ArrayList();
			int MaxXLoc=0;
			int MaxYLoc=0;
			int MinXLoc=1000;
			int MinYloc=1000;
			
			string[] pixels = stroke.Split(';');
			foreach(string pixel in pixels)
			{
				string[] xy=pixel.Split(',');
				int x=int.Parse(xy[0]);
				int y=int.Parse(xy[1]);
				Point ptnew=new Point(x,y);
				PointList.Add(ptnew);
			}
			
			//Scale back to normal size
			System.Drawing.Drawing2D.Matrix scalematrix=new System.Drawing.Drawing2D.Matrix();
			scalematrix.Scale(0.15f,0.15f); //opposite of 6.6
			
			int mm=PointList.Count;
			Point[] pts=new Point[mm];
			
			for(int n=0; n<mm; n++)
			{
				pts[n]=(Point)PointList[n];
			}
			
			// Transforming a Point array keeps integer coordinates, so the fractional part of each
			// scaled value is lost.
			scalematrix.TransformPoints(pts);
			
			int XSample=0;
			int YSample=0;
			int ZoneNo=0;
			
			ArrayList Percentlist=new ArrayList();
			for(int i=0;i<SampleZoneCount;i++)
			{
				Percentlist.Add((double)0);
			}
			
			for(int n=0; n<pts.Length; n++)
			{
				Point point=new Point(pts[n].X,pts[n].Y);
				
				if(point.X>MaxXLoc)
				{
					MaxXLoc=point.X;
				}
				if(point.Y>MaxYLoc)
				{
					MaxYLoc=point.Y;
				}
				if(point.X<MinXLoc)
				{
					MinXLoc=point.X;
				}
				if(point.Y<MinYloc)
				{
					MinYloc=point.Y;
				}
			}
			
			XFieldSize = Math.Round(((double)MaxXLoc-(double)MinXLoc)/SkipFactorX,MidpointRounding.AwayFromZero);
			yFieldSize = Math.Round(((double)MaxYLoc-(double)MinYloc)/SkipFactorY,MidpointRounding.AwayFromZero);
			
			if(MinYloc+yFieldSize*SkipFactorY<MaxYLoc)
				yFieldSize=yFieldSize+1;
			if(MinXLoc+XFieldSize*SkipFactorX<MaxXLoc)
				XFieldSize++;
			if(XFieldSize==0)
				XFieldSize=1;
			if(yFieldSize==0)
				yFieldSize=1;
			
			for(int n=0; n<pts.Length; n++)
			{
				Point point=new Point(pts[n].X,pts[n].Y);
				
				XSample=0;
				YSample=0;
				ZoneNo=0;
				
				double Temp_MinYloc = MinYloc;
				for(int yskip=0;yskip<SkipFactorY;yskip++)
				{
					double Temp_MinXLoc = MinXLoc;
					for(int xskip=0;xskip<SkipFactorX;xskip++)
					{
						ZoneNo=YSample*SkipFactorX+XSample;
						if(point.X>=Temp_MinXLoc
						   && point.X<=(Temp_MinXLoc+XFieldSize)
						   &&point.Y>=Temp_MinYloc
						   &&point.Y<=(Temp_MinYloc+yFieldSize)
						   &&ZoneNo<SampleZoneCount)
						{
							Percentlist[ZoneNo]=0.4;
						}
						Temp_MinXLoc=Temp_MinXLoc+XFieldSize;
						XSample++;
					}
					YSample++;
					XSample=0;
					Temp_MinYloc=Temp_MinYloc+yFieldSize;
				}
			}
			
			return Percentlist;
		}
		
		//Generate Random Sample of 1 and 0
		private ArrayList GenRandomSamplePixelPositionMatrix(int SampleNo)
		{
			// SampleNo 1 yields all zeros and 2 all ones; any larger value gives SampleZoneCount
			// random 0/1 entries. A value below 1 returns an empty list.
			ArrayList result=new ArrayList();
			if(SampleNo==1)
			{
				for(int i=0;i<SampleZoneCount;i++)
				{
					result.Add((double)0);
				}
			}
			if(SampleNo==2)
			{
				for(int i=0;i<SampleZoneCount;i++)
				{
					result.Add((double)1);
				}
			}
			if(SampleNo>2)
			{
				Random rn = new Random();
				for(int i=0;i<SampleZoneCount;i++)
				{
					result.Add((double)rn.Next(2));
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Point is a value type with value equality, so Contains matches on coordinates.
		/// </summary>
		private bool CheckItemExits(Point p, ArrayList al)
		{
			return(al.Contains(p));
		}
		
		private void NewNetwork()
		{
		}
		
		public void LoadNetwork(string FileName)
		{
		}
		
		/// <summary>
		/// Rebuilds the symbol's position network from PositionData and scores one stored sample.
		/// The sample's PixelMatrix is always used, with IsAggregate false.
		/// </summary>
		public double Compute(int StandardID, int SampleNo, int SymbolID)
		{
			Standard std=stds.GetStandard(StandardID);
			Symbol sym = sms.GetSymbol(SymbolID);
			Stream ms = new MemoryStream(sym.PositionData);
			//Load network just created.
			ActivationNetwork mynetwork = (ActivationNetwork)Network.Load(ms);
			
			double[] ann_answer=new double[SampleZoneCount];
			
			StandardData sampledata=sds.GetStandardData(StandardID,SampleNo, SymbolID);	//Get test sample from database
			
			ArrayList PixelPointList=SubSamplePixelPositionMatrix(sampledata.PixelMatrix,false,SymbolID);		//Put it into arraylist
			
			for(int i = 0; i<SampleZoneCount; i++)
			{
				ann_answer[i] = (double)PixelPointList[i];
			}
			
			// The network has one output neuron, trained toward 1 for genuine samples and 0 for
			// negatives; that value is returned unchanged.
			double[] answer = mynetwork.Compute(ann_answer);
			
			//return of double
			double result=answer[0];
			return result;
		}
		
		public double ComputePosition(string PixelMatrix, int SymbolID)
		{
			// SymbolID 0 returns 0 before any lookup.
			if(SymbolID==0)
				return 0;
			
			Symbol sym = sms.GetSymbol(SymbolID);
			
			// PositionData holds the bytes written by non-aggregate position training. The input
			// vector is the 12 binary zone values of the given matrix.
			Stream ms = new MemoryStream(sym.PositionData);
			//Load network just created.
			ActivationNetwork mynetwork = (ActivationNetwork)Network.Load(ms);
			
			double[] ann_answer=new double[SampleZoneCount];
			
			ArrayList PixelPointList=SubSamplePixelPositionMatrix(PixelMatrix,false,SymbolID);		//Put it into arraylist
			
			for(int i = 0; i<SampleZoneCount; i++)
			{
				ann_answer[i] = (double)PixelPointList[i];
			}
			
			double[] answer = mynetwork.Compute(ann_answer);
			
			//return of double
			double result=answer[0];
			return result;
		}
		
		public double ComputePositionPer(string PixelMatrix, int SymbolID)
		{
			if(SymbolID==0)
				return 0;
			
			Symbol sym = sms.GetSymbol(SymbolID);
			
			// Reads the aggregate network, and the matching input below uses IsAggregate true, so
			// the entries are zone shares that sum to 1.
			Stream ms = new MemoryStream(sym.PositionPercentData);
			//Load network just created.
			ActivationNetwork mynetwork = (ActivationNetwork)Network.Load(ms);
			
			double[] ann_answer=new double[SampleZoneCount];
			
			ArrayList PixelPointList=SubSamplePixelPositionMatrix(PixelMatrix,true,SymbolID);
			
			for(int i = 0; i<SampleZoneCount; i++)
			{
				ann_answer[i] = (double)PixelPointList[i];
			}
			
			double[] answer = mynetwork.Compute(ann_answer);
			
			//return of double
			double result=answer[0];
			return result;
		}
		
		public double ComputeAvgVelocity(string PixelMatrix, int SymbolID, out double sampleTime, out double evalTime)
		{
			// Compares the speed of the given matrix with the stored average. sampleTime returns
			// the stored time and evalTime the new matrix's time; both stay 0 when SymbolID is 0.
			sampleTime = 0;
			evalTime = 0;
			
			if(SymbolID==0)
				return 0;
			
			Symbol sym = sms.GetSymbol(SymbolID);
			
			double sampleavgVelocity = 0;
			double evalavgVelocity = 0;
			
			double sampleDistance=0;
			double evalDistance=0;
			if(sym.VelocityAvgFileName!="")
			{
				// VelocityAvgFileName holds "speed;distance;time" as written by
				// LoadDataTrainAndAvgVelocity. Any other shape leaves the stored speed at 0.
				string[] velocity =sym.VelocityAvgFileName.Split(';');
				if(velocity.Length==3)
				{
					double.TryParse(velocity[0], out sampleavgVelocity);
					double.TryParse(velocity[1], out sampleDistance);
					double.TryParse(velocity[2], out sampleTime);
				}
			}
			evalavgVelocity=CalculateAVGSpeed(PixelMatrix,out evalDistance, out evalTime);
			
			double velocityoff=0;
			// The result is 100 minus the percentage shortfall. A stored speed of 2.0 and a new
			// speed of 1.5 give 25 and a result of 75; a new speed of 2.5 gives -25 and 125.
			// Without a positive stored speed the result is 100.
			if(sampleavgVelocity>0)
				velocityoff=(sampleavgVelocity-evalavgVelocity)/sampleavgVelocity*100;
			
			double result=100-velocityoff;
			
			return result;
		}
		
		public double ComputeAvgWidth(string PixelMatrix, int SymbolID)
		{
			if(SymbolID==0)
				return 0;
			
			Symbol sym = sms.GetSymbol(SymbolID);
			
			// Width features of the new matrix, one "ZoneNo,AvgWidth,MaxWidth,MinWidth" entry per
			// zone.
			string[] tmp = SubSampleAvgWidthMatrix(SubSampleLineWidthVelocityMatrix(PixelMatrix)).Split(';');
			
			float tmp_avg_diff=0;
			float tmp_max_diff=0;
			float tmp_min_diff=0;
			float tmp_time_sum =0;
			float avg_off=0;
			
			
			if(sym.WidthAvgFileName!="")
			{
				// WidthAvgFileName holds one block per training sample, separated by '|', with
				// zones separated by ';'. Stored zone i is compared with evaluated zone i, and the
				// differences are summed over every block.
				string[] filedata = sym.WidthAvgFileName.Split('|');
				
				foreach(string aa in filedata)
				{
					string[] samples=aa.Split(';');
					
					for(int i=0;i<samples.Length;i++)
					{
						string sample = samples[i];
						string[] sampledata=sample.Split(',');
						
						string[] evaldata=tmp[i].Split(',');
						
						tmp_avg_diff=tmp_avg_diff+ (float.Parse(evaldata[1])-float.Parse(sampledata[1]));
						tmp_max_diff=tmp_max_diff+ (float.Parse(evaldata[3])-float.Parse(sampledata[3]));
						tmp_min_diff=tmp_min_diff+ (float.Parse(evaldata[2])-float.Parse(sampledata[2]));
						tmp_time_sum= tmp_time_sum+ float.Parse(evaldata[1]);
					}
				}
			}
			// Result is 100 plus the summed average-width difference, as a percentage of the
			// summed evaluated average widths. Example: one block and one zone, stored 2 and
			// evaluated 2.5, give 0.5/2.5*100 = 20 and a result of 120.
			avg_off=tmp_avg_diff/tmp_time_sum*100;
			float result =100+avg_off;
			return result;
		}
		
        /// <summary>
        /// Strokes Count training
        /// for computing strokes no of total sample
        /// </summary>
        /// <param name="StrokeCount"></param>
        /// <param name="StandardID"></param>
        /// <returns></returns>
		public double ComputeStrokeCount(int StrokeCount, int StandardID)
		{
			Standard std=stds.GetStandard(StandardID);
			
			// Loads "<StandardID>Stk.nn" from the working directory, the file
			// LoadDataAndTrainStrokeCount writes, so that training has to run first. The two
			// inputs are the first two entries from GetStrokeCountDataSet: both 1 when StrokeCount
			// is 0, and both 0 otherwise.
			if(StandardID==0)
				return 0;
			
			//Load network just created.
			ActivationNetwork mynetwork = (ActivationNetwork)Network.Load(StandardID.ToString()+"Stk.nn");
			
			double[] ann_answer=new double[2];
			
			ArrayList StkCntList = GetStrokeCountDataSet(StandardID,StrokeCount);
			
			for(int i = 0; i<2; i++)
			{
				ann_answer[i] = (double)StkCntList[i];
			}
			
			double[] answer = mynetwork.Compute(ann_answer);
			
			//return of double
			double result=answer[0];
			return result;
		}
		
		private void SetMaxMinStrokeCount(int StandardID)
		{
			// Scans every sample of the standard (symbol 0) for its largest and smallest
			// StrokeCount, starting from 0 and 1000.
			double maxstrokecount=0;
			double minstrokecount=1000;
			
			StandardData[] sample=sds.GetAllStandardData(StandardID, 0);
			
			//Get the value of maxlinecount and minlinecount;
			foreach(StandardData sampledata in sample)
			{
				if(sampledata.StrokeCount>maxstrokecount)
				{
					maxstrokecount=sampledata.StrokeCount;
				}
				if(sampledata.StrokeCount<minstrokecount)
				{
					minstrokecount=sampledata.StrokeCount;
				}
			}
			
			Standard std=stds.GetStandard(StandardID);
			stds.UpdateStandard(std);
		}
		
		private ArrayList GetStrokeCountDataSet(int StandardDataID)
		{
			StandardData sampledata = sds.GetStandardData(StandardDataID);
			Standard std=stds.GetStandard(sampledata.StandardID);
			
			ArrayList result= new ArrayList();
			// Only a StrokeCount of exactly 0 passes both tests, giving [1,1,1]; any other count
			// gives [0,0,0]. The first two entries are network inputs and the third is the
			// training target.
			if(sampledata.StrokeCount>=0
			   && sampledata.StrokeCount<=0)
			{
				result.Add((double)1);
				result.Add((double	)1);
				result.Add((double)1);
			}
			else
			{
				result.Add((double)0);
				result.Add((double)0);
				result.Add((double)0);
			}
			
			return result;
		}
		
		private ArrayList GetStrokeCountDataSet(int StandardID, int Count)
		{
			Standard std=stds.GetStandard(StandardID);
			
			ArrayList result= new ArrayList();
			// Applies the same rule to a count passed in rather than one read from a stored
			// sample.
			if(Count>=0
			   && Count<=0)
			{
				result.Add((double)1);
				result.Add((double	)1);
				result.Add((double)1);
			}
			else
			{
				result.Add((double)0);
				result.Add((double)0);
				result.Add((double)0);
			}
			
			return result;
		}
		
		private ArrayList GetBadSampleMaxMinStrokeCount(double max, double min)
		{
			ArrayList result= new ArrayList();
			//Min/Max is lower
			result.Add((double)0);
			if((min-1)>0)
			{
				result.Add((double)0);
			}
			else
			{
				result.Add((double)0);
			}
			
			return result;
		}
		
		/// <summary>
		/// Trains the stroke-count network: 2 inputs, 2 hidden neurons and 1 output. It builds one
		/// row per sample of the standard, then three fixed negatives (0,0), (1,0) and (0,1), each
		/// with target 0.
		/// </summary>
		private double LoadDataAndTrainStrokeCount(int StandardID)
		{
			
			//reset network
			ActivationNetwork network;
			if(sigmoidType != 0)
			{
				IActivationFunction bif=new BipolarSigmoidFunction(sigmoidAlphaValue);
				network=new ActivationNetwork(bif,2,new int[] {2,1});
			}
			else
			{
				IActivationFunction sf=new SigmoidFunction(sigmoidAlphaValue);
				network=new ActivationNetwork(sf,2,new int[] {2,1});
			}
			
			SetMaxMinStrokeCount(StandardID);
			
			StandardData[] sample=sds.GetAllStandardData(StandardID, 0);
			
			// Three extra rows after the samples are reserved for the fixed negatives filled in
			// below.
			double [][] input=new double[sample.Length+3][];
			double [][] output=new double[sample.Length+3][];
			
			for(int i = 0 ; i < sample.Length; i++)
			{
				StandardData sampledata=sample[i];
				
				ArrayList StkCntList = GetStrokeCountDataSet(sampledata.ID);
				input[i]=new double[2];
				output[i]=new double[1];
				input[i][0]=(double)StkCntList[0];
				input[i][1]=(double)StkCntList[1];
				output[i][0]= (double)StkCntList[2];
			}
			
			input[sample.Length]=new double[2];
			output[sample.Length]=new double[1];
			input[sample.Length][0]=0;
			input[sample.Length][1]=0;
			output[sample.Length][0]=0;
			
			//Add confender for negative sample
			input[sample.Length+1]=new double[2];
			output[sample.Length+1]=new double[1];
			input[sample.Length+1][0]=1;
			input[sample.Length+1][1]=0;
			output[sample.Length+1][0]=0;
			
			input[sample.Length+2]=new double[2];
			output[sample.Length+2]=new double[1];
			input[sample.Length+2][0]=0;
			input[sample.Length+2][1]=1;
			output[sample.Length+2][0]=0;
			
			BackPropagationLearning teacher = new BackPropagationLearning(network);
			
			teacher.LearningRate=learningRate;;
			teacher.Momentum=momentum;
			
			int iterations = 1;
			
			double error=0.0;
			while (!needToStop)
			{
				error=teacher.RunEpoch(input,output);
				iterations++;
				// The cap here is 10000 epochs, lower than for the zone networks.
				if(error <= learningErrorLimit || iterations>10000)
				{
					break;
				}
			}
			
			//save to database
			string FileName=StandardID.ToString()+"Stk.nn";
			// Written only to the working-directory file and not to a Symbol, and that file is
			// where ComputeStrokeCount looks.
			network.Save(FileName);
			
			Standard std = stds.GetStandard(StandardID);
			stds.UpdateStandard(std);
			
			return error;
		}

        /// <summary>
        /// Method - Euclidian Dist
        /// used to compute the distance between model trained and unknown array features
        //// </summary>
        /// <param name="model"></param>
        /// <param name="unknown"></param>
        /// <returns></returns>
        public static double EuclidianDist(ArrayList model, ArrayList unknown)
        {
            // Sums squared differences over the indices of model that also exist in unknown, then
            // takes the square root; [0,1,1] against [1,1,0] gives sqrt(2), about 1.414. Extra
            // entries of unknown are ignored and an empty model yields 0. Entries must be boxed
            // doubles or the casts throw.
            double sum = 0;
            double distance = 0;
            for (int i = 0; i < model.Count; i++)
            {
                if (unknown.Count > i)
                    sum += Math.Pow((double)model[i] - (double)unknown[i], 2);
                distance = Math.Sqrt(sum);
            }
            return distance;
        }

        public static double EuclidianDistBetweenStrokes(List<PointF> model, List<PointF> unknown)
        {
            // Pointwise distance over X and Y for points paired by index: (0,0),(3,4) against
            // (0,0),(0,0) gives 5. Points of model beyond the end of unknown are skipped.
            double sum = 0;
            double distance = 0;
            for (int i = 0; i < model.Count; i++)
            {
                if (unknown.Count > i)
                    sum = sum + Math.Pow((double)model[i].X - (double)unknown[i].X, 2) + Math.Pow((double)model[i].Y - (double)unknown[i].Y, 2);
                distance = Math.Sqrt(sum);
            }
            return distance;
        }

        public static double EuclidianDistBetweenStrokes1(List<PointF> model, List<PointF> unknown)
        {
            // Pairs model[i] with unknown[model.Count - i], walking unknown backwards from index
            // model.Count down to 1. Pairs whose index is not below unknown.Count are skipped, and
            // unknown[0] is never read.
            double sum = 0;
            double distance = 0;
            for (int i = 0; i < model.Count; i++)
            {
                if (unknown.Count > model.Count - i)
                    sum = sum + Math.Pow((double)model[i].X - (double)unknown[model.Count - i].X, 2) + Math.Pow((double)model[i].Y - (double)unknown[model.Count - i].Y, 2);
                distance = Math.Sqrt(sum);
            }
            return distance;
        }

        public static double MaximumXDevBetweenStrokes(List<PointF> model, List<PointF> unknown)
        {
            // Largest absolute X gap under the same reversed pairing, using only indices
            // model.Count - i that lie below unknown.Count; returns 0 if no such pair exists.
            double maximum = 0;
            for (int i = 0; i < model.Count; i++)
            {
				if(model.Count-i<unknown.Count)
				{
                    double temp;
					
					PointF pts = model[i];
					temp= Math.Abs((double)pts.X- (double)unknown[model.Count - i].X);
					if(temp>maximum)
					{
						maximum = temp;
					}
				}
            }

            return maximum;
        }

        public static double MaximumYDevBetweenStrokes(List<PointF> model, List<PointF> unknown)
        {
            // Same reversed pairing as the X version, measuring Y gaps.
            double maximum = 0;
            for (int i = 0; i < model.Count; i++)
            {
				if(model.Count-i<unknown.Count)
				{
                    double temp;
					
					PointF pts = model[i];
					temp=Math.Abs((double)pts.Y- (double)unknown[model.Count - i].Y);
					if(temp>maximum)
					{
						maximum = temp;
					}
				}
            }

            return maximum;
        }
		
		//Calculate the Euclidian distance for random sample
		private double CalEuclidianDist(ArrayList RealSample)
		{
			// Mean distance from the sample to the all-zero vector, the all-ones vector and two
			// random 0/1 vectors.
			double sum=0;
			for(int i=0;i<4;i++)
			{
				ArrayList bb=GenRandomSamplePixelPositionMatrix(i+1);
				double cc= EuclidianDist(RealSample,bb);
				sum+=cc;
			}
			return sum/4;
		}
		
		//Find the maximum euclidian distance between sample
		public static double FindMaxDistanceInList(ArrayList list)
		{
			// Checks every ordered pair, including each vector against itself, so n vectors cost
			// n*n distance calls. Returns 0 for an empty or single-entry list.
			double result=0;
			for(int i=0;i<list.Count;i++)
			{
				for(int j=0;j<list.Count;j++)
				{
					double temp=EuclidianDist((ArrayList)list[i],(ArrayList)list[j]);
					if(temp>result)
					{
						result=temp;
					}
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Returns the distance to the nearest sample, so a candidate is accepted only when every
		/// sample lies beyond maxdistance.
		/// </summary>
		public static double CalculateDistanceFromRandomSample(ArrayList list,ArrayList RandomList)
		{
			// With an empty list the result stays 0. Callers only keep candidates above a positive
			// threshold, so in that case no negatives are added.
			double result=0;
			for(int i=0;i<list.Count;i++)
			{
				double temp= EuclidianDist((ArrayList)list[i],RandomList);
				if(i==0 || temp<result)
				{
					result=temp;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Four features: the share of points at or left of the horizontal midpoint, at or right of
		/// it, and the same pair for y. Points exactly on a midline count on both sides, yet each
		/// pair still sums to 1. Example: x values 0, 5 and 10 give midpoint 5 with two points on
		/// each side, so 0.5 and 0.5.
		/// </summary>
		public ArrayList SubSamplePixelPercentageMatrix(string pixelmatrix)
		{
			ArrayList PointList = new ArrayList();
			double MaxXLoc=0;
			double MaxYLoc=0;
			double MinXLoc=1000;
			double MinYloc=1000;
			//split pixel
			string tempcharngword = "";
			string[] PixelLines = pixelmatrix.Split('|');
			foreach(string uword in PixelLines)
			{
				if (tempcharngword.Length > 0)
					tempcharngword = tempcharngword + ";"+uword;
				else
					tempcharngword = uword;
			}
			
			string[] pixels = tempcharngword.Split(';');
			foreach(string pixel in pixels)
			{
				string[] xy=pixel.Split(',');
				float x=float.Parse(xy[0]);
				float y=float.Parse(xy[1]);
				PointF ptnew=new PointF(x,y);
				PointList.Add(ptnew);
			}
			
			System.Drawing.Drawing2D.Matrix scalematrix=new System.Drawing.Drawing2D.Matrix();
			// A scale of 1 leaves every point where it is.
			scalematrix.Scale(1f,1f);
			
			int mm=PointList.Count;
			PointF[] pts=new PointF[mm];
			
			for(int n=0; n<mm; n++)
			{
				pts[n]=(PointF)PointList[n];
			}
			
			scalematrix.TransformPoints(pts);
			
			ArrayList Percentlist=new ArrayList();
			for(int i=0;i<PercenSampleCount;i++)
			{
				Percentlist.Add((double)0);
			}
			
			for(int n=0; n<pts.Length; n++)
			{
				PointF point=new PointF(pts[n].X*1f,pts[n].Y*1f);
				
				if(point.X>MaxXLoc)
				{
					MaxXLoc=point.X;
				}
				if(point.Y>MaxYLoc)
				{
					MaxYLoc=point.Y;
				}
				if(point.X<MinXLoc)
				{
					MinXLoc=point.X;
				}
				if(point.Y<MinYloc)
				{
					MinYloc=point.Y;
				}
			}
			
			
			// Midpoints of the bounding box, for example x from 2 to 12 gives 7.
			double SubSample_Xintercept= (double)(MaxXLoc-MinXLoc)/2+MinXLoc;
			double SubSample_Yintercept= (double)(MaxYLoc-MinYloc)/2+MinYloc;
			
			double PercentMaxX=0;
			double PercentMinX=0;
			
			double PercentMaxY=0;
			double PercentMinY=0;
			
			for(int n=0; n<pts.Length; n++)
			{
				PointF point=new PointF(pts[n].X*1f,pts[n].Y*1f);
				
				if(point.X>=SubSample_Xintercept)
				{
					PercentMaxX++;
				}
				if(point.X<=SubSample_Xintercept)
				{
					PercentMinX++;
				}
				
				if(point.Y>=SubSample_Yintercept)
				{
					PercentMaxY++;
				}
				if(point.Y<=SubSample_Yintercept)
				{
					PercentMinY++;
				}
			}
			
			Percentlist[0]=(double)PercentMinX/(PercentMinX+PercentMaxX);
			Percentlist[1]=(double)PercentMaxX/(PercentMinX+PercentMaxX);
			Percentlist[2]=(double)PercentMinY/(PercentMinY+PercentMaxY);
			Percentlist[3]=(double)PercentMaxY/(PercentMinY+PercentMaxY);
			return Percentlist;
		}
		
		//Train the percentage
		private double LoadDataAndTrainPecentage(int StandardID, int SymbolID)
		{
			//reset network
			ActivationNetwork network;
			
			// Same scheme as position training, with PercenSampleCount inputs from
			// SubSamplePixelPercentageMatrix.
			if(sigmoidType != 0)
			{
				IActivationFunction bif=new BipolarSigmoidFunction(sigmoidAlphaValue);
				network=new ActivationNetwork(bif,PercenSampleCount,new int[] {PercenSampleCount,1});
			}
			else
			{
				IActivationFunction sf=new SigmoidFunction(sigmoidAlphaValue);
				network=new ActivationNetwork(sf,PercenSampleCount,new int[] {PercenSampleCount,1});
			}
			
			//To get no of position feature sample from database
			StandardData[] samples=sds.GetAllStandardDataForTrain(StandardID,SymbolID);
			
			//To convert no of sample to interger array
			ArrayList TrainArray=new ArrayList();
			Symbol sym = sms.GetSymbol(SymbolID);
			for(int i=0; i<samples.Length; i++)
			{
				StandardData sampledata=samples[i];
				
				string pixelmatrix = "";
				
				if(sym.IsCreatedImageFromFont)
				{
					pixelmatrix = sampledata.WinFontPixelMatrix;
				}
				else
				{
					pixelmatrix = sampledata.PixelMatrix;
				}
				
				if(pixelmatrix!="")
				{
					ArrayList vector=SubSamplePixelPercentageMatrix(pixelmatrix);
					TrainArray.Add(vector);
				}
			}
			
			if(samples.Length==0)
				return 0;
			
			//Calculate max distance
			double maxdistance=0;
			// No extra margin here: the factor is 1, and identical samples give 0.01 instead of 1.
			maxdistance = FindMaxDistanceInList(TrainArray);
			maxdistance*=1;
			if(maxdistance==0)
				maxdistance=0.01;
			
			//Calculate the best random data
			ArrayList bestrandomarray=new ArrayList();
			for(int i=0;i<20;i++)
			{
				// Every candidate is four uniform values in [0,1); the index argument does not
				// change the output.
				ArrayList tmp=GenRandomSamplePixelPecentaheMatrix(i+1);
				double cdist=CalculateDistanceFromRandomSample(TrainArray,tmp);
				if(cdist>maxdistance)
				{
					bestrandomarray.Add(tmp);
				}
			}
			
			//Train one wavelet pattern
			double [][] input=new double[TrainArray.Count+bestrandomarray.Count][];
			double [][] output=new double[TrainArray.Count+bestrandomarray.Count][];
			for(int i = 0 ; i < TrainArray.Count; i++)
			{
				ArrayList tmp = (ArrayList)TrainArray[i];
				input[i]=new double[tmp.Count];
				output[i]=new double[1];
				for(int j=0;j<tmp.Count;j++)
				{
					input[i][j]=(double)tmp[j];
				}
				output[i][0]=1;
			}
			
			//add random data to train
			for(int i=0;i<bestrandomarray.Count;i++)
			{
				ArrayList tmp=(ArrayList)bestrandomarray[i];
				input[TrainArray.Count+i]=new double[tmp.Count];
				output[TrainArray.Count+i]=new double[1];
				for(int j=0;j<tmp.Count;j++)
				{
					
					input[TrainArray.Count+i][j]=(double)tmp[j];
				}
				output[TrainArray.Count+i][0]=0;
			}
			
			//network learning process
			BackPropagationLearning teacher = new BackPropagationLearning(network);
			
			teacher.LearningRate=learningRate;
			teacher.Momentum=momentum;
			
			int iterations = 1;
			
			double error=0.0;
			while (!needToStop)
			{
				error=teacher.RunEpoch(input, output);
				iterations++;
				
				if(error <= learningErrorLimit || iterations>200000)
				{
					break;
				}
			}
			
			//save to database
			string resultfilename=SymbolID.ToString()+"Per.nn";
			// Saved as "<SymbolID>Per.nn" and copied into PercentData, which ComputePercentage
			// reads.
			network.Save(resultfilename);
			
			sym.PercentData = File.ReadAllBytes(resultfilename);
			sym.IsPercentageTrained=true;
			sym.PercentageFileName = resultfilename;
			
			sms.UpdateSymbol(sym);
			
			return error;
		}
		
		//Generate random sample values between 0 and 1
		private ArrayList GenRandomSamplePixelPecentaheMatrix(int SampleNo)
		{
			// SampleNo is not used. Each entry comes from a new Random created after a
			// one-millisecond pause.
			ArrayList resultlist=new ArrayList();
			
			for(int i=0;i<PercenSampleCount;i++)
			{
				System.Threading.Thread.Sleep(1);
				System.Random rn = new Random();
				resultlist.Add(rn.NextDouble());
			}
			
			return resultlist;
		}
		
		//Generate random sample values between 0 and 1
		private ArrayList GenRandomSamplePixelLineCountMatrix(int SampleNo)
		{
			// Twelve uniform [0,1) values, matching the twelve line-count features.
			ArrayList resultlist=new ArrayList();
			
			for(int i=0;i<12;i++)
			{
				System.Threading.Thread.Sleep(1);
				System.Random rn = new Random();
				resultlist.Add(rn.NextDouble());
			}
			
			return resultlist;
		}
		
		//Generate random sample values between 0 and 1
		private ArrayList GenRandomSamplePixelPositionPerMatrix(int SampleNo)
		{
			// SampleZoneCount uniform [0,1) values, used as negatives for aggregate position
			// training.
			ArrayList resultlist=new ArrayList();
			
			for(int i=0;i<SampleZoneCount;i++)
			{
				System.Threading.Thread.Sleep(1);
				System.Random rn = new Random();
				resultlist.Add(rn.NextDouble());
			}
			
			return resultlist;
		}
		
		/// <summary>
		/// Scores a matrix with the percentage network; SymbolID 0 returns 0 without a lookup.
		/// </summary>
		public double ComputePercentage(string PixelMatrix, int SymbolID)
		{
			if(SymbolID==0)
				return 0;
			
			Symbol sym = sms.GetSymbol(SymbolID);
			
			Stream ms = new MemoryStream(sym.PercentData);
			//Load network just created.
			ActivationNetwork mynetwork = (ActivationNetwork)Network.Load(ms);
			
			double[] ann_answer=new double[PercenSampleCount];
			
			ArrayList PixelPointList=SubSamplePixelPercentageMatrix(PixelMatrix);
			
			for(int i = 0; i<PercenSampleCount; i++)
			{
				ann_answer[i] = (double)PixelPointList[i];
			}
			
			double[] answer = mynetwork.Compute(ann_answer);
			
			//return of double
			double result=answer[0];
			return result;
		}
		
		//Implement linear algebra
		private double IsPointOnLine(PointF linePointA, PointF linePointB, PointF point)
		{
			// Cross product of (B - A) and (P - A). It is 0 when P lies on the infinite line
			// through A and B, and its sign tells the side. Example: A(0,0), B(2,0), P(1,1) gives
			// 2*1 - 0*1 = 2.
			double ans = (linePointB.X - linePointA.X) * (point.Y - linePointA.Y) - (linePointB.Y - linePointA.Y) * (point.X - linePointA.X);
			return ans;
		}
		
		/// <summary>
		/// Twelve binary features, one per probe line placed on the drawing's bounding box. A
		/// feature is 1 when CheckIntercept finds the points touching or straddling that line.
		/// </summary>
		public ArrayList SubSamplePixelRespecterMatrix(string pixelmatrix)
		{
			ArrayList PointList = new ArrayList();
			double MaxXLoc=0;
			double MaxYLoc=0;
			double MinXLoc=1000;
			double MinYloc=1000;
			//split pixel
			string tempcharngword = "";
			string[] PixelLines = pixelmatrix.Split('|');
			foreach(string uword in PixelLines)
			{
				if (tempcharngword.Length > 0)
					tempcharngword = tempcharngword + ";"+uword;
				else
					tempcharngword = uword;
			}
			
			string[] pixels = tempcharngword.Split(';');
			foreach(string pixel in pixels)
			{
				string[] xy=pixel.Split(',');
				float x=float.Parse(xy[0]);
				float y=float.Parse(xy[1]);
				PointF ptnew=new PointF(x,y);
				PointList.Add(ptnew);
			}
			
			System.Drawing.Drawing2D.Matrix scalematrix=new System.Drawing.Drawing2D.Matrix();
			scalematrix.Scale(1f,1f);
			
			int mm=PointList.Count;
			PointF[] pts=new PointF[mm];
			
			for(int n=0; n<mm; n++)
			{
				pts[n]=(PointF)PointList[n];
			}
			
			scalematrix.TransformPoints(pts);
			
			ArrayList Percentlist=new ArrayList();
			for(int i=0;i<RecepterSampleCount;i++)
			{
				Percentlist.Add((double)0);
			}
			
			for(int n=0; n<pts.Length; n++)
			{
				PointF point=new PointF(pts[n].X*1f,pts[n].Y*1f);
				
				if(point.X>MaxXLoc)
				{
					MaxXLoc=point.X;
				}
				if(point.Y>MaxYLoc)
				{
					MaxYLoc=point.Y;
				}
				if(point.X<MinXLoc)
				{
					MinXLoc=point.X;
				}
				if(point.Y<MinYloc)
				{
					MinYloc=point.Y;
				}
			}
			
			// Probe spacing is a third of the width and a quarter of the height, with the span
			// cast to int before the integer division: a width of 10.7 gives 10/3 = 3.
			int SubSample_XDia= (int)(MaxXLoc-MinXLoc)/3;
			int SubSample_YDia= (int)(MaxYLoc-MinYloc)/4;
			
			int SampleNo=0;
			// Each probe is given by two points. CheckIntercept treats them as an infinite line,
			// so the points fix its direction and offset, not a segment length.
			PointF p1=new PointF((int)MinXLoc, (int)(MinYloc + SubSample_YDia));
			PointF p2=new PointF((int)MinXLoc + 2 * SubSample_XDia, (int)MinYloc + SubSample_YDia);
			if (CheckIntercept(pts,p1,p2))
			{
				Percentlist[SampleNo]=(double)1;
			}
			SampleNo++;
			
			Point sp1=new Point((int)MinXLoc,(int)(MinYloc+2*SubSample_YDia));
			Point sp2=new Point((int)MaxXLoc,(int)(MinYloc+2*SubSample_YDia));
			if(CheckIntercept(pts,sp1,sp2))
			{
				Percentlist[SampleNo]=(double)1;
			}
			SampleNo++;
			
			Point sps1=new Point((int)MinXLoc+2*SubSample_XDia,(int)(MinYloc+3*SubSample_YDia));
			Point sps2=new Point((int)MaxXLoc,(int)(MinYloc+3*SubSample_YDia));
			if(CheckIntercept(pts,sps1,sps2))
			{
				Percentlist[SampleNo]=(double)1;
			}
			SampleNo++;
			
			
			// Probes 3 to 5 are vertical lines; probes 6 to 11 below run diagonally across the
			// box. SampleNo advances after every probe, so the feature order stays fixed whether
			// or not a probe is hit.
			Point vp1=new Point((int)(MinXLoc+SubSample_XDia),(int)MinYloc+2*SubSample_YDia);
			Point vp2=new Point((int)(MinXLoc+SubSample_XDia),(int)MaxYLoc);
			if(CheckIntercept(pts,vp1,vp2))
			{
				Percentlist[SampleNo]=(double)1;
			}
			SampleNo++;
			
			Point fp1=new Point((int)(MinXLoc+2*SubSample_XDia),(int)MinYloc);
			Point fp2=new Point((int)(MinXLoc+2*SubSample_XDia),(int)(MinYloc+2*SubSample_YDia));
			if(CheckIntercept(pts,fp1,fp2))
			{
				Percentlist[SampleNo]=(double)1;
			}
			SampleNo++;
			
			Point thp1=new Point((int)(MinXLoc+3*SubSample_XDia),(int)(MinYloc+2*SubSample_YDia));
			Point thp2=new Point((int)(MinXLoc+3*SubSample_XDia),(int)MaxYLoc);
			if(CheckIntercept(pts,thp1,thp2))
			{
				Percentlist[SampleNo]=(double)1;
			}
			SampleNo++;
			
			Point f1=new Point((int)MinXLoc,(int)(MinYloc+2*SubSample_YDia));
			Point f2=new Point((int)(MinXLoc+2*SubSample_XDia),(int)MinYloc);
			if(CheckIntercept(pts,f1,f2))
			{
				Percentlist[SampleNo]=(double)1;
			}
			SampleNo++;
			
			Point fi1=new Point((int)(MinXLoc+2*SubSample_XDia),(int)MinYloc);
			Point fi2=new Point((int)MaxXLoc,(int)(MinYloc+2*SubSample_YDia));
			if(CheckIntercept(pts,fi1,fi2))
			{
				Percentlist[SampleNo]=(double)1;
			}
			SampleNo++;
			
			Point sen1=new Point((int)MaxXLoc,(int)(MaxYLoc-2*SubSample_YDia));
			Point sen2=new Point((int)(MinXLoc+2*SubSample_XDia),(int)MaxYLoc);
			if(CheckIntercept(pts,sen1,sen2))
			{
				Percentlist[SampleNo]=(double)1;
			}
			SampleNo++;
			
			Point eip1=new Point((int)(MinXLoc+2*SubSample_XDia),(int)MaxYLoc);
			Point eip2=new Point((int)MinXLoc,(int)(MaxYLoc-2*SubSample_YDia));
			if(CheckIntercept(pts,eip1,eip2))
			{
				Percentlist[SampleNo]=(double)1;
			}
			SampleNo++;
			
			Point nin1=new Point((int)MinXLoc,(int)(MinYloc+SubSample_YDia));
			Point nin2=new Point((int)(MinXLoc+SubSample_XDia),(int)MinYloc);
			if(CheckIntercept(pts,nin1,nin2))
			{
				Percentlist[SampleNo]=(double)1;
			}
			SampleNo++;
			
			Point te1=new Point((int)(MinXLoc+3*SubSample_XDia),(int)MinYloc);
			Point te2=new Point((int)MaxXLoc,(int)(MinYloc+SubSample_YDia));
			if(CheckIntercept(pts,te1,te2))
			{
				Percentlist[SampleNo]=(double)1;
			}
			SampleNo++;
			return Percentlist;
		}
		
		/// <summary>
		/// Returns true as soon as a point lies exactly on the line, or once points have been seen
		/// on both sides; otherwise returns false. Example: the line through (0,2) and (4,2) with
		/// points (1,1) and (1,3) gives -4 and 4, so true.
		/// </summary>
		private bool CheckIntercept(PointF[] pts, PointF p1, PointF p2)
		{
			bool Flag1=false;
			bool Flag2=false;
			bool Flag3=false;
			for(int i=0;i<pts.Length;i++)
			{
				PointF p3=new PointF(pts[i].X*1f,pts[i].Y*1f);
				if(IsPointOnLine(p1,p2,p3)==0)
					return true;
				if(IsPointOnLine(p1,p2,p3)>0)
					Flag2=true;
				if(IsPointOnLine(p1,p2,p3)<0)
					Flag3=true;
				if(Flag2)
				{
					if(Flag3)
					{
						return true;
					}
				}
			}
			return Flag1;
		}
		
		//Train the receptor feature
		private double LoadDataAndTrainRecepter(int StandardID, int SymbolID)
		{
			//reset network
			ActivationNetwork network;
			
			// Same scheme again with RecepterSampleCount inputs and random 0/1 negatives. With
			// margin 1 and a floor of 0.01 for identical samples, a candidate that differs from
			// every sample in one position already qualifies.
			if(sigmoidType != 0)
			{
				IActivationFunction bif=new BipolarSigmoidFunction(sigmoidAlphaValue);
				network=new ActivationNetwork(bif,RecepterSampleCount,new int[] {RecepterSampleCount,1});
			}
			else
			{
				IActivationFunction sf=new SigmoidFunction(sigmoidAlphaValue);
				network=new ActivationNetwork(sf,RecepterSampleCount,new int[] {RecepterSampleCount,1});
			}
			
			//To get no of position feature sample from database
			StandardData[] samples=sds.GetAllStandardDataForTrain(StandardID,SymbolID);
			
			//To convert no of sample to interger array
			ArrayList TrainArray=new ArrayList();
			Symbol sym = sms.GetSymbol(SymbolID);
			for(int i=0; i<samples.Length; i++)
			{
				StandardData sampledata=samples[i];
				
				string pixelmatrix = "";
				
				if(sym.IsCreatedImageFromFont)
				{
					pixelmatrix = sampledata.WinFontPixelMatrix;
				}
				else
				{
					pixelmatrix = sampledata.PixelMatrix;
				}
				if(pixelmatrix!="")
				{
					ArrayList vector=SubSamplePixelRespecterMatrix(pixelmatrix);
					TrainArray.Add(vector);
				}
			}
			
			if(samples.Length==0)
				return 0;
			
			//Calculate max distance
			double maxdistance=0;
			maxdistance = FindMaxDistanceInList(TrainArray);
			maxdistance*=1;
			if(maxdistance==0)
				maxdistance=0.01;
			
			//Calculate the best random data
			ArrayList bestrandomarray=new ArrayList();
			for(int i=0;i<20;i++)
			{
				ArrayList tmp=GenRandomSampleRespecterMatrix();
				double cdist=CalculateDistanceFromRandomSample(TrainArray,tmp);
				if(cdist>maxdistance)
				{
					bestrandomarray.Add(tmp);
				}
			}
			
			//Train one wavelet pattern
			double [][] input=new double[TrainArray.Count+bestrandomarray.Count][];
			double [][] output=new double[TrainArray.Count+bestrandomarray.Count][];
			for(int i = 0 ; i < TrainArray.Count; i++)
			{
				ArrayList tmp = (ArrayList)TrainArray[i];
				input[i]=new double[tmp.Count];
				output[i]=new double[1];
				for(int j=0;j<tmp.Count;j++)
				{
					input[i][j]=(double)tmp[j];
				}
				output[i][0]=1;
			}
			
			//add random data to train
			for(int i=0;i<bestrandomarray.Count;i++)
			{
				ArrayList tmp=(ArrayList)bestrandomarray[i];
				input[TrainArray.Count+i]=new double[tmp.Count];
				output[TrainArray.Count+i]=new double[1];
				for(int j=0;j<tmp.Count;j++)
				{
					
					input[TrainArray.Count+i][j]=(double)tmp[j];
				}
				output[TrainArray.Count+i][0]=0;
			}
			
			//network learning process
			BackPropagationLearning teacher = new BackPropagationLearning(network);
			
			teacher.LearningRate=learningRate;
			teacher.Momentum=momentum;
			
			int iterations = 1;
			
			double error=0.0;
			while (!needToStop)
			{
				error=teacher.RunEpoch(input, output);
				iterations++;
				
				if(error <= learningErrorLimit || iterations>200000)
				{
					break;
				}
			}
			
			//save to database
			string resultfilename=SymbolID.ToString()+"Res.nn";
			// Saved as "<SymbolID>Res.nn" and copied into RespecterData, which ComputeRespecter
			// reads.
			network.Save(resultfilename);
			
			sym.RespecterData = File.ReadAllBytes(resultfilename);
			sym.IsRespecterTrained=true;
			sym.RespecterFileName = resultfilename;
			sms.UpdateSymbol(sym);
			
			return error;
		}
		
		private ArrayList GenRandomSampleRespecterMatrix()
		{
			ArrayList resultlist=new ArrayList();
			
			// RecepterSampleCount random 0/1 entries, each from a new Random created after a
			// one-millisecond pause.
			for(int i=0;i<RecepterSampleCount;i++)
			{
				System.Threading.Thread.Sleep(1);
				System.Random rn = new Random();
				resultlist.Add((double)rn.Next(2));
			}
			
			return resultlist;
		}
		
		
		/// <summary>
		/// Scores a matrix with the respecter network; SymbolID 0 returns 0 without a lookup.
		/// </summary>
		public double ComputeRespecter(string PixelMatrix, int SymbolID)
		{
			if(SymbolID==0)
				return 0;
			
			Symbol sym = sms.GetSymbol(SymbolID);
			
			Stream ms = new MemoryStream(sym.RespecterData);
			//Load network just created.
			ActivationNetwork mynetwork = (ActivationNetwork)Network.Load(ms);
			
			double[] ann_answer=new double[RecepterSampleCount];
			
			ArrayList PixelPointList=SubSamplePixelRespecterMatrix(PixelMatrix);
			
			for(int i = 0; i<RecepterSampleCount; i++)
			{
				ann_answer[i] = (double)PixelPointList[i];
			}
			
			double[] answer = mynetwork.Compute(ann_answer);
			
			//return of double
			double result=answer[0];
			return result;
		}
		
		/// <summary>
		/// Trains no network. It averages speed, distance and time over the symbol's samples and
		/// stores them with two decimals as "speed;distance;time" in VelocityAvgFileName, which
		/// ComputeAvgVelocity reads back.
		/// </summary>
		private double LoadDataTrainAndAvgVelocity(int StandardID, int SymbolID)
		{
			StandardData[] samples=sds.GetAllStandardData(StandardID, SymbolID);
			
			string SampleFileName="";
			
			double avgSpeed=0;
			double totalDstance=0;
			double totalTime=0;
			double totalDstance2=0;
			double totalTime2=0;
			
			for(int i=0;i<samples.Length;i++)
			{
				StandardData sampledata=samples[i];
				
				if(sampledata.PixelMatrix!="")
				{
					avgSpeed+=CalculateAVGSpeed(sampledata.PixelMatrix,out totalDstance, out totalTime);
					totalDstance2+=totalDstance;
					totalTime2+=totalTime;
				}
			}
			
			Symbol sym = sms.GetSymbol(SymbolID);
			
			// The divisor is samples.Length, which also counts samples with an empty matrix:
			// speeds 3 and 5 plus one empty sample give 8/3, stored as 2.67.
			totalDstance2/=samples.Length;
			totalTime2/=samples.Length;
			avgSpeed/=samples.Length;
			
			SampleFileName=avgSpeed.ToString("N2")+";"+totalDstance2.ToString("N2")+";"+totalTime2.ToString("N2");
			
			sym.IsVelocityAvgTrained=true;
			sym.VelocityAvgFileName=SampleFileName;
			
			sms.UpdateSymbol(sym);
			
			// The constant 0.1 never exceeds the wrapper's limit, so TrainNetAvgVelocity does not
			// take its -1 path.
			return 0.1;
		}
		
		/// <summary>
		/// Stores rather than trains: each sample's width serialization becomes one '|'-separated
		/// block of WidthAvgFileName.
		/// </summary>
		private double LoadDataAndTrainAvgWidth(int StandardID, int SymbolID)
		{
			StandardData[] samples=sds.GetAllStandardData(StandardID, SymbolID);
			
			string SampleFileName="";
			
			for(int i=0;i<samples.Length;i++)
			{
				StandardData sampledata=samples[i];
				
				// Every sample with a pixel matrix is included, one block each, so ComputeAvgWidth
				// sums differences over those stored samples.
				if(sampledata.PixelMatrix=="")
					continue;
				string newVelocityString=SubSampleAvgWidthMatrix(SubSampleLineWidthVelocityMatrix(sampledata.PixelMatrix));
				
				if(SampleFileName.Length>0)
				{
					SampleFileName=SampleFileName+"|"+newVelocityString;
				}
				else
				{
					SampleFileName=newVelocityString;
				}
			}
			
			Symbol sym = sms.GetSymbol(SymbolID);
			
			sym.IsVelocityAvgTrained=true;
			sym.WidthAvgFileName=SampleFileName;
			
			sms.UpdateSymbol(sym);
			
			return 0.1;
		}
		
		/// <summary>
		/// Same scheme as percentage training with 12 inputs from SubSamplePixelLineCountMatrix.
		/// Every symbol uses WinFontBoundryPixelMatrix, negatives are 12 uniform values, and
		/// training stops after at most 80000 epochs.
		/// </summary>
		private double LoadDataAndTrainLineCount(int StandardID, int SymbolID)
		{
			//reset network
			ActivationNetwork network;
			
			if(sigmoidType != 0)
			{
				IActivationFunction bif=new BipolarSigmoidFunction(sigmoidAlphaValue);
				network=new ActivationNetwork(bif,12,new int[] {12,1});
			}
			else
			{
				IActivationFunction sf=new SigmoidFunction(sigmoidAlphaValue);
				network=new ActivationNetwork(sf,12,new int[] {12,1});
			}
			
			//To get no of position feature sample from database
			StandardData[] samples=sds.GetAllStandardDataForTrain(StandardID,SymbolID);
			
			//To convert no of sample to interger array
			ArrayList TrainArray=new ArrayList(samples.Length);
			Symbol sym = sms.GetSymbol(SymbolID);
			
			for(int i=0; i<samples.Length; i++)
			{
				StandardData sampledata=samples[i];
				string pixelmatrix="";

				pixelmatrix = sampledata.WinFontBoundryPixelMatrix;
				
				if(pixelmatrix!="")
				{
					ArrayList vector=SubSamplePixelLineCountMatrix(pixelmatrix);
					TrainArray.Add(vector);
				}
			}
			
			if(samples.Length==0)
				return 0;
			
			//Calculate max distance
			double maxdistance=0;
			maxdistance = FindMaxDistanceInList(TrainArray);
			maxdistance*=1;
			if(maxdistance==0)
				maxdistance=0.01;
			
			//Calculate the best random data
			ArrayList bestrandomarray=new ArrayList();
			for(int i=0;i<20;i++)
			{
				ArrayList tmp=GenRandomSamplePixelLineCountMatrix(1);
				double cdist=CalculateDistanceFromRandomSample(TrainArray,tmp);
				if(cdist>maxdistance)
				{
					bestrandomarray.Add(tmp);
				}
			}
			
			//Train one wavelet pattern
			double [][] input=new double[TrainArray.Count+bestrandomarray.Count][];
			double [][] output=new double[TrainArray.Count+bestrandomarray.Count][];
			for(int i = 0 ; i < TrainArray.Count; i++)
			{
				ArrayList tmp = (ArrayList)TrainArray[i];
				input[i]=new double[tmp.Count];
				output[i]=new double[1];
				for(int j=0;j<tmp.Count;j++)
				{
					input[i][j]=(double)tmp[j];
				}
				output[i][0]=1;
			}
			
			//add random data to train
			for(int i=0;i<bestrandomarray.Count;i++)
			{
				ArrayList tmp=(ArrayList)bestrandomarray[i];
				input[TrainArray.Count+i]=new double[tmp.Count];
				output[TrainArray.Count+i]=new double[1];
				for(int j=0;j<tmp.Count;j++)
				{
					
					input[TrainArray.Count+i][j]=(double)tmp[j];
				}
				output[TrainArray.Count+i][0]=0;
			}
			
			//network learning process
			BackPropagationLearning teacher = new BackPropagationLearning(network);
			
			teacher.LearningRate=learningRate;
			teacher.Momentum=momentum;
			
			int iterations = 1;
			
			double error=0.0;
			while (!needToStop)
			{
				error=teacher.RunEpoch(input, output);
				iterations++;
				
				if(error <= learningErrorLimit || iterations>80000)
				{
					break;
				}
			}
			
			//save to database
			string resulltfilename=SymbolID.ToString()+"LineCount.nn";
			// Saved as "<SymbolID>LineCount.nn" and copied into LineCountData, which
			// ComputeLineCount reads.
			network.Save(resulltfilename);
			
			sym.LineCountData = File.ReadAllBytes(resulltfilename);
			sym.IsLineTrained=true;
			sym.LineCountFileName = resulltfilename;
			
			sms.UpdateSymbol(sym);
			
			return error;
		}
		
		/// <summary>
		/// Needs at least four '|' parts: parts 0 and 1 go to the vertical-line helper, and parts 2
		/// and 3 to the horizontal one. Three counts from each zone list fill positions 0-2, 3-5,
		/// 6-8 and 9-11.
		/// </summary>
		public ArrayList SubSamplePixelLineCountMatrix(string pixelmatrix)
		{
			ArrayList PointList = new ArrayList();
			
			string[] PixelLines = pixelmatrix.Split('|');
			int XMin,XMax,YMin,YMax;
			DrawWindowsFont.FindBoundrayofPixel(pixelmatrix,out XMin,out XMax, out YMin, out YMax);
			
			string result1="";
			string result2="";
			string result3="";
			string result4="";
			DrawWindowsFont.GetNumberOfVerticalLines(PixelLines[0],out result1);
			DrawWindowsFont.GetNumberOfVerticalLines(PixelLines[1],out result2);
			DrawWindowsFont.GetNumberOfHorizontalLines(PixelLines[2],out result3);
			DrawWindowsFont.GetNumberOfHorizontalLines(PixelLines[3],out result4);
			
			//For vertical line; Zone 1 & 2 Line and Zone 3 & 4 Line
			ArrayList Zone1LineCount = DrawWindowsFont.GetLineZone1or2Count(result1,XMin,YMin,XMax,YMax);
			
			ArrayList Zone2LineCount = DrawWindowsFont.GetLineZone1or2Count(result2,XMin,YMin,XMax,YMax);
			
			ArrayList Zone3LineCount = DrawWindowsFont.GetLineZone3or4Count(result3,XMin,YMin,XMax,YMax);
			
			ArrayList Zone4LineCount = DrawWindowsFont.GetLineZone3or4Count(result4,XMin,YMin,XMax,YMax);
			
			for(int i=0;i<12;i++)
			{
				PointList.Add((double)0);
			}
			int j=0;
			for(int i=0;i<3;i++)
			{
				PointList[j]=(double)Zone1LineCount[i];
				PointList[j+3]=(double)Zone2LineCount[i];
				PointList[j+6]=(double)Zone3LineCount[i];
				PointList[j+9]=(double)Zone4LineCount[i];
				j++;
			}
			
			// The twelve counts are divided by their sum: with a total of 8, a zone count of 2
			// becomes 0.25.
			double maxvalue=0;
			
			for(int i=0;i<12;i++)
			{
				maxvalue+=(double)PointList[i];
			}
			for(int i=0;i<12;i++)
			{
				PointList[i]=(double)PointList[i]/maxvalue;
			}
			return PointList;
		}
		
		/// <summary>
		/// Same loop as the other wrappers, training line-count networks for every symbol that has
		/// samples.
		/// </summary>
		public double TrainNetLineCount(int StandardID, out string output)
		{
			double total = 0;
			double value = 0;
			int exitsample = 0;
			output = "";
			
			Symbol[] allsym=sms.GetAllSymbol(StandardID);
			foreach(Symbol sym in allsym)
			{
				if(sds.CheckSamples(StandardID,sym.SymbolID))
				{
					value = LoadDataAndTrainLineCount(StandardID,sym.SymbolID);
					if(value > 0.1)
					{
						output = StandardID.ToString()+";"+sym.SymbolID.ToString();
						return(-1);
					}
					total+=value;
					exitsample++;
				}
			}
			if( exitsample != 0)
				return total/exitsample;
			return 0;
		}
		
		/// <summary>
		/// Scores a matrix with the line-count network; SymbolID 0 returns 0 without a lookup.
		/// </summary>
		public double ComputeLineCount(string PixelMatrix, int SymbolID)
		{
			if(SymbolID==0)
				return 0;
			
			Symbol sym = sms.GetSymbol(SymbolID);
			
			Stream ms = new MemoryStream(sym.LineCountData);
			//Load network just created.
			ActivationNetwork mynetwork = (ActivationNetwork)Network.Load(ms);
			
			double[] ann_answer=new double[12];
			
			ArrayList PixelPointList=SubSamplePixelLineCountMatrix(PixelMatrix);
			
			for(int i = 0; i<12; i++)
			{
				ann_answer[i] = (double)PixelPointList[i];
			}
			
			double[] answer = mynetwork.Compute(ann_answer);
			
			//return of double
			double result=answer[0];
			return result;
		}
        #endregion
	}
}
