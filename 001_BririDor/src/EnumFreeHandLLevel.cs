namespace BririDor{
	using System.Windows.Forms;
	using System.Drawing.Imaging;

	/// <summary>
	/// The levels start at 1, so a value of 0 is not a defined level.
	/// </summary>
	public enum EnumFreeHandLLevel{
        /// <summary>
        /// Level-1
        /// </summary>
        Level1 = 1,
        /// <summary>
        /// Level-2
        /// </summary>
        Level2 = 2,
        /// <summary>
        /// Level-3
        /// </summary>
        Level3 = 3,
	}
}
