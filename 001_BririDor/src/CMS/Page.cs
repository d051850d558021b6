/*
 * Page carries only a page number, kept as a string and set through the constructor or the PageNo
 * property.
 */
namespace BririDor.CMS
{
    public class Page
    {
        private string _PageNo;
        public string PageNo
        {
            get { return _PageNo; }
            set { _PageNo = value; }
        }

        public Page()
        {
        }

        public Page(string pageNo)
        {
            _PageNo = pageNo;
        }
    }
}
