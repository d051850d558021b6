/*
 * Looks up a student's display text by id: ids 1 and 2 map to fixed names, and any other id,
 * including zero or a negative one, returns No student found.
 */
namespace BririDor.WCF
{
    public class StudentService : IStudentService
    {
        public string GetStudentInfo(int studentId)
        {
            string returnString = string.Empty;

            switch (studentId)
            {
                case 1:
                    returnString = "Jane Sample";
                    break;
                case 2:
                    returnString = "John Example";
                    break;
                default :
                    returnString ="No student found";
                    break;
            }

            return returnString;
        }
    }
}
