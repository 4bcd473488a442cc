namespace OCAdapter
{
    /// <summary>
    /// A bookmark's case as the client shows it: the base server's case ID, name and comment.
    /// </summary>
    public class BookmarkCaseInfo
    {
        public int CaseID { get; set; }
        public string Label { get; set; }
        public string Comment { get; set; }
    }
}
