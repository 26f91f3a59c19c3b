using System.Collections.Generic;

namespace BdCore.Model
{
    /// <summary>
    /// Reply of MOD/plan.
    /// </summary>
    public class ModPlanModel
    {
        /// <summary>
        /// "200" changed, "400" refused (see error and errorCode).
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// The plan as it stands after the change (one entry).
        /// </summary>
        public List<PlanInfo> listPlan { get; set; }

        /// <summary>
        /// Per field: {"planid": {"field": {"code": N, "message": "..."}}}; handed over as text.
        /// </summary>
        public object error { get; set; }

        /// <summary>
        /// {"code": N, "message": "..."}; handed over as text.
        /// </summary>
        public object errorCode { get; set; }
    }
}
