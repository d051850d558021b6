/*
 * Declares the handler signature for load events, which take the same serialization arguments as
 * save handlers.
 */
namespace BririDorToolkit{
	using System.Windows.Forms;
	using System.Drawing.Imaging;

    public delegate void LoadEventHandler (object sender, SerializationEventArgs e);
}
