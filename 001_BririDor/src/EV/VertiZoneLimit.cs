namespace BririDor.EV
{
    /// <summary>
    /// Limiting X coordinates of a vertical Zone. Left Limits represent lower X values and Right limits represent maximum X values
    /// </summary>
    public class VertiZoneLimit
    {
        /// <summary>
        /// Name of the verticalzone
        /// </summary>
        public string ZoneName = "";
        /// <summary>
        /// Representing the lower limit of X coordinates of a vertical zone
        /// </summary>
        public int LeftLimit;
        /// <summary>
        /// Representing the Upper limit of X coordinates of a vertical zone
        /// </summary>
        public int RightLimit;
        /// <summary>
        /// Empty Constructor for VertiZoneLimit
        /// </summary>
        public VertiZoneLimit() : base()
        {

        }
    }
}
