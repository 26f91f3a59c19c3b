namespace BdCore.Model
{
    /// <summary>
    /// Why a creative was refused.
    /// </summary>
    public class AddIdeaErrorCode
    {
        /// <summary>
        /// "711" the unit holds the most creatives it may, "713" some text fields are illegal
        /// (detail marks them), "714" the creative was refused, with per-field reasons in detail
        /// or, with an empty detail, for its URLs.
        /// </summary>
        public string code { get; set; }
        public string message { get; set; }
        public AddIdeaErrorDetail detail { get; set; }
    }
}
