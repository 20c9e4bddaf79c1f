namespace velveTo.Entities
{
    /// <summary>
    /// A web search engine: its name, and the address the search words are appended to.
    /// </summary>
    public class SearchEngine
    {
        public string _name;
        public string _preurl;
    }
}
