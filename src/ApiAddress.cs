/*
 * Plain record of a URL with two flags, IsBusy and IsCompleted, both false until set; all three
 * are bare fields with no checks.
 */
namespace memberClient
{
    public class ApiAddress
    {
        private string _url;
        private bool _isBusy;
        private bool _isCompleted;
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        public bool IsBusy
        {
            get { return _isBusy; }
            set { _isBusy = value; }
        }

        public bool IsCompleted
        {
            get { return _isCompleted; }
            set { _isCompleted = value; }
        }
    }
}
