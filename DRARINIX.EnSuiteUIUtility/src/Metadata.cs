/*
 * A plain record of document summary text fields; as struct fields, each one starts as null until
 * assigned.
 */
namespace DRARINIX.EnSuiteUIUtility
{
   public  struct MetaData
    {
        public string Title;
        public string Subject;
        public string Author;
        public string Comments;
        public string Category;
        public string KeyWords;
        public string Company;
        public string Manger;
        public string RevisionNumber;
        public string LastAuthor;         
    }
}
