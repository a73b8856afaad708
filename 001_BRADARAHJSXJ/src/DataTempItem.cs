/*
 * Plain holder for a link item: a name, a detail link and a picture link, each kept in a backing
 * field with no checks.
 */
namespace BRADARA.HJSXJ
{
    public class DataTempItem
    {
         private string mName;
        private string mDetailUrl;
        private string mPicUrl;

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        public string DetailUrl
        {
            get { return mDetailUrl; }
            set { mDetailUrl = value; }
        }

        public string PicUrl
        {
            get { return mPicUrl; }
            set { mPicUrl = value; }
        }
    }
}
