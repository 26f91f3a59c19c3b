namespace BdCore.Model
{
    /// <summary>
    /// Reply of ADD/plan.
    /// </summary>
    public class AddPlanModel
    {
        /// <summary>
        /// "200" made, "400" a plan of that name exists, "500" refused for another reason.
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// The new planid.
        /// </summary>
        public object data { get; set; }
        public object errorCode { get; set; }
    }
}
