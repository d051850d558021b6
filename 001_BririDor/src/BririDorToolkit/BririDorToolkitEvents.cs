/*
 * Declares the handler signatures the toolkit uses for dropped files, recently used file opens,
 * file opens and saves.
 */
namespace BririDorToolkit{
	using System.Windows.Forms;
	using System.Drawing.Imaging;

	public delegate void FileDroppedEventHandler (object sender, FileDroppedEventArgs e);

	public delegate void MruFileOpenEventHandler (object sender, MruFileOpenEventArgs e);

	public delegate void OpenFileEventHandler (object sender, OpenFileEventArgs e);

	public delegate void SaveEventHandler (object sender, SerializationEventArgs e);
}
