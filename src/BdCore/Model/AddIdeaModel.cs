namespace BdCore.Model
{
    /// <summary>
    /// Reply of ADD/idea and MOD/idea.
    /// </summary>
    public class AddIdeaModel
    {
        /// <summary>
        /// "200" done, "400" refused (see errorCode), "500" the unit or creative is unknown.
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// The creative's id (ideaid) when done.
        /// </summary>
        public string data { get; set; }

        /// <summary>
        /// Why it was refused; null when done or when the status alone says it.
        /// </summary>
        public AddIdeaErrorCode errorCode { get; set; }
    }
}
