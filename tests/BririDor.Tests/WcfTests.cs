using BririDor.WCF;
using Xunit;

namespace BririDor.Tests
{
    public class WcfTests
    {
        [Fact]
        public void StudentServiceAnswersByIdAndReportsUnknownIds()
        {
            IStudentService service = new StudentService();
            Assert.Equal("Jane Sample", service.GetStudentInfo(1));
            Assert.Equal("No student found", service.GetStudentInfo(3));
        }
    }
}
