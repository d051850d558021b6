/*
 * Plain data holders: GridLine carries an id, a ZoneLine.LineDirection, a name and a distance to a
 * stroke, and LessonAudio pairs an id with a category name, each value exposed through a
 * read-write property.
 */
using System.Data.OleDb;
using System.IO;

namespace BririDor.EV
{
    public class GridLine
    {
        #region Constructors
        public GridLine()
        {
        }


        public GridLine(int id, ZoneLine.LineDirection direction, string lineName,double distanceToStroke)
        {
            _distanceToStroke = distanceToStroke;
            _id = id;
            _direction = direction;
            _lineName = lineName;
            _distanceToStroke = distanceToStroke;
        }
        #endregion
        #region Fields
        private int _id;
        private ZoneLine.LineDirection _direction;
        private string _lineName;
        private double _distanceToStroke;
        public int ID { get { return _id; } set { _id = value; } }
        public ZoneLine.LineDirection Direction { get { return _direction; } set { _direction = value; } }
        public string LineName { get { return _lineName; } set { _lineName = value; } }
        public double DistanceToStroke { get { return _distanceToStroke; } set { _distanceToStroke = value; } }
        #endregion
    }

    public class LessonAudio
    {
        #region Constructors
        public LessonAudio(int id, string category)
        {
            _ID = id;
            // Keeps only the file name without folder or extension, so a category given as
            // sounds/intro.wav is stored as intro; the Category setter, by contrast, stores any
            // value unchanged.
            _Category = Path.GetFileNameWithoutExtension(category);
        }
        #endregion
        #region Fields
        private int _ID;
        private string _Category;
        public int ID { get { return _ID; } set { _ID = value; } }
        public string Category { get { return _Category; } set { _Category = value; } }
        #endregion
    }
}
