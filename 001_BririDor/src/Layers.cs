using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;

namespace BririDor
{
	/// <summary>
	/// One page of the board and its drawing.
	/// </summary>
	public class Layer
	{
		public string LayerName { get; set; }
		public bool IsVisible { get; set; }
		public GraphicsList Graphics { get; set; }
	}

	/// <summary>
	/// The board's pages. A saved drawing is this object: each page's GraphicsList writes itself
	/// under the page's order number.
	/// </summary>
	[Serializable]
	public class Layers : ISerializable
	{
		private const string entryCount = "LayerCount";
		private const string entryActive = "ActiveLayer";
		private const string entryName = "LayerName";
		private const string entryVisible = "LayerVisible";

		List<Layer> layerList = new List<Layer>();

		public Layers()
		{
		}

		protected Layers(SerializationInfo info, StreamingContext context)
		{
			int count = info.GetInt32(entryCount);
			for (int i = 0; i < count; i++)
			{
				CreateNewLayer(info.GetString(entryName + i.ToString(CultureInfo.InvariantCulture)));
				layerList[i].IsVisible = info.GetBoolean(entryVisible + i.ToString(CultureInfo.InvariantCulture));
				layerList[i].Graphics.LoadFromStream(info, i);
			}
			ActiveLayerIndex = info.GetInt32(entryActive);
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue(entryCount, Count);
			info.AddValue(entryActive, ActiveLayerIndex);
			for (int i = 0; i < Count; i++)
			{
				info.AddValue(entryName + i.ToString(CultureInfo.InvariantCulture), layerList[i].LayerName);
				info.AddValue(entryVisible + i.ToString(CultureInfo.InvariantCulture), layerList[i].IsVisible);
				layerList[i].Graphics.SaveToStream(info, i);
			}
		}

		public Layer this[int index]
		{
			get { return layerList[index]; }
		}

		public int Count
		{
			get { return layerList.Count; }
		}

		public int ActiveLayerIndex { get; set; }

		public void CreateNewLayer(string name)
		{
			Layer layer = new Layer();
			layer.LayerName = name;
			layer.IsVisible = true;
			layer.Graphics = new GraphicsList();
			layerList.Add(layer);
		}

		public void RemoveLayer(int index)
		{
			layerList.RemoveAt(index);
		}

		// Takes over the pages of another drawing (an opened file, or a new one).
		public void CopyFrom(Layers source)
		{
			layerList = new List<Layer>(source.layerList);
			ActiveLayerIndex = source.ActiveLayerIndex;
		}
	}
}
