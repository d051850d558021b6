namespace BririDorToolkit
{
	using System;
	using System.IO;
	using System.Runtime.Serialization;
	using System.Runtime.Serialization.Formatters.Binary;
	using System.Windows.Forms;

	/// <summary>
	/// The document side of the board's window: file name, unsaved changes, and new/open/save
	/// with their file dialogs. What is written and read is left to the SaveEvent and LoadEvent
	/// handlers, which get the formatter and the open stream.
	/// </summary>
	public class DocManager
	{
		public event SaveEventHandler SaveEvent;
		public event LoadEventHandler LoadEvent;
		// Raised after a file was opened or saved under a name, and after New (with no name).
		public event OpenFileEventHandler OpenEvent;

		public string FileDialogFilter = "BririDor drawing (*.brd)|*.brd|All files (*.*)|*.*";

		public string FileName { get; private set; }
		public bool Dirty { get; set; }

		public void NewDocument()
		{
			FileName = null;
			Dirty = false;
			if (OpenEvent != null)
				OpenEvent(this, new OpenFileEventArgs(null));
		}

		// fileName null asks for the file.
		public bool OpenDocument(string fileName)
		{
			if (fileName == null)
			{
				using (OpenFileDialog dialog = new OpenFileDialog())
				{
					dialog.Filter = FileDialogFilter;
					if (dialog.ShowDialog() != DialogResult.OK)
						return false;
					fileName = dialog.FileName;
				}
			}
			using (Stream stream = File.OpenRead(fileName))
			{
				if (LoadEvent != null)
					LoadEvent(this, new SerializationEventArgs(new BinaryFormatter(), stream, fileName));
			}
			Opened(fileName);
			return true;
		}

		// fileName null saves under the current name, or asks for one.
		public bool SaveDocument(string fileName)
		{
			fileName = fileName ?? FileName;
			if (fileName == null)
			{
				using (SaveFileDialog dialog = new SaveFileDialog())
				{
					dialog.Filter = FileDialogFilter;
					if (dialog.ShowDialog() != DialogResult.OK)
						return false;
					fileName = dialog.FileName;
				}
			}
			using (Stream stream = File.Create(fileName))
			{
				if (SaveEvent != null)
					SaveEvent(this, new SerializationEventArgs(new BinaryFormatter(), stream, fileName));
			}
			Opened(fileName);
			return true;
		}

		void Opened(string fileName)
		{
			FileName = fileName;
			Dirty = false;
			if (OpenEvent != null)
				OpenEvent(this, new OpenFileEventArgs(fileName));
		}
	}

	public class SerializationEventArgs : EventArgs
	{
		public SerializationEventArgs(IFormatter formatter, Stream stream, string fileName)
		{
			Formatter = formatter;
			SerializationStream = stream;
			FileName = fileName;
		}

		public IFormatter Formatter { get; private set; }
		public Stream SerializationStream { get; private set; }
		public string FileName { get; private set; }
	}

	public class OpenFileEventArgs : EventArgs
	{
		public OpenFileEventArgs(string fileName)
		{
			FileName = fileName;
		}

		public string FileName { get; private set; }
	}

	// Named by the toolkit's delegates; nothing raises them.
	public class FileDroppedEventArgs : EventArgs
	{
	}

	public class MruFileOpenEventArgs : EventArgs
	{
	}
}
