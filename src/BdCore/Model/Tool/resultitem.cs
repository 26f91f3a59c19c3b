namespace BdCore.Model.Tool
{
    /// <summary>
    /// A related word and its searches.
    /// </summary>
    public class resultitem
    {
        public string word { get; set; }

        /// <summary>
        /// Daily searches, a whole number.
        /// </summary>
        public string pv { get; set; }
    }
}
