namespace BdCore.Model
{
    /// <summary>
    /// Reply of ADD/unit.
    /// </summary>
    public class AddUnitModel
    {
        /// <summary>
        /// "200" made, "400" refused (see errorCode).
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// {"planid": P, "unitid": U}, handed to the caller as its indented text, from which
        /// AddUnit cuts the unit id.
        /// </summary>
        public object data { get; set; }

        /// <summary>
        /// {"code": N, "message": "..."}; 406 the unit name exists in the plan, 411 the plan is
        /// unknown.
        /// </summary>
        public object errorCode { get; set; }
    }
}
