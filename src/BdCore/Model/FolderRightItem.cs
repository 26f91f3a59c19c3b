namespace BdCore.Model
{
    /// <summary>
    /// One monitor folder with its statistics. Numbers come as text.
    /// </summary>
    public class FolderRightItem
    {
        public string folderid { get; set; }
        public string foldername { get; set; }

        /// <summary>
        /// Folder state; "0" = normal.
        /// </summary>
        public string fstat { get; set; }

        /// <summary>
        /// Number of keywords in the folder.
        /// </summary>
        public string moniwordcount { get; set; }
        public string clks { get; set; }
        public string shows { get; set; }
        public string paysum { get; set; }
    }
}
