namespace BdCore.Model
{
    /// <summary>
    /// Reply of GET/folder: the account's monitor folders (监控文件夹).
    /// </summary>
    public class FolderRightModel
    {
        /// <summary>
        /// "200" when read.
        /// </summary>
        public string status { get; set; }
        public FolderRightData data { get; set; }
    }
}
