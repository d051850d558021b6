namespace BririDor.EV
{
    /// <summary>
    /// Limiting Y values of a horizontal zone. Upper Limit represents the minimum Y value and Lower Limits represent maximum Y values
    /// </summary>
    public class HoriZoneLimit
    {
        /// <summary>
        /// Name of the horizontal zone
        /// </summary>
        public string ZoneName = "";
        /// <summary>
        /// Upper limit of the horizontal zone
        /// </summary>
        public int UpperLimit;
        /// <summary>
        /// Lower limit of the horizontal zone
        /// </summary>
        public int LowerLimit;
        /// <summary>
        /// Screen Y grows downward, so UpperLimit is the smaller Y value and LowerLimit the larger.
        /// </summary>
        public string ZoneTopLineName;
        public string ZoneBottomLineName;
        public bool IsCloseBaseLine;
        /// <summary>
        /// Empyt Constructor for HorZoneLimit
        /// </summary>
        public HoriZoneLimit():base()
        {

        }
    }
}
