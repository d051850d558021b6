/*
 * WCF contract with one operation that returns a student's information as text.
 */
using System.ServiceModel;
using BririDor.CMS;

namespace BririDor.WCF
{
    [ServiceContract]
    public interface IStudentService
    {
        [OperationContract]
        string GetStudentInfo(int studentId);
    }

}
