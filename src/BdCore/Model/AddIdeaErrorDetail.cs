namespace BdCore.Model
{
    /// <summary>
    /// The reason per text field of a refused creative; null for a field that is fine.
    /// </summary>
    public class AddIdeaErrorDetail
    {
        public string title { get; set; }
        public string desc1 { get; set; }
        public string desc2 { get; set; }
    }
}
