/*
 * Declares a public class with no fields, properties or behaviour.
 */
namespace BririDor.EV
{
    public class BindStd
    {
        /// <summary>
        /// Creating an instance does nothing beyond default object construction.
        /// </summary>
        public BindStd()
        {
        }
    }
}
