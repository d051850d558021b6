using BririDor.EV;
using MyFont;
using Xunit;

namespace BririDor.Tests
{
    public class MobileAndFontTests
    {
        public MobileAndFontTests() { TestDatabase.Fresh(); }

        [Fact]
        public void MobileCourseListHoldsTheActiveCourses()
        {
            var courses = new CourseServices();
            int a = courses.InsertCourse(new Course { CourseName = "A", IsActiveAsTeacher = true });
            courses.InsertCourse(new Course { CourseName = "Hidden" });
            int b = courses.InsertCourse(new Course { CourseName = "B", IsActiveAsStudent = true });
            Assert.Equal(a + ",A|" + b + ",B", new MobileServices().GetCourseList());
        }

        [Fact]
        public void WordLengthAddsEachLettersSampleWidthAndTheSpaces()
        {
            var samples = new SampleServices();
            samples.InsertSample(new MyFont.Sample { MyFontID = 1, Letter = MyFont.MyFont.LetterDef.a, SampleNo = 1, Width = 30 });
            samples.InsertSample(new MyFont.Sample { MyFontID = 1, Letter = MyFont.MyFont.LetterDef.b, SampleNo = 1, Width = 12 });
            var word = new TextBlockWord { LetterList = "ab&nbsp;c" };
            word.CalWordLength();
            // a: 30/4 + 1, b: 12/4 + 1, c has no sample, one space adds 3.
            Assert.Equal(30f / 4 + 1 + 12f / 4 + 1 + 3, word.WordLength);
        }
    }
}
