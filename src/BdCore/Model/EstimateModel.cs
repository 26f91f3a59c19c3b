using System.Collections.Generic;

namespace BdCore.Model
{
    /// <summary>
    /// Reply of GET/estimate: the traffic estimate of each keyword.
    /// </summary>
    public class EstimateModel
    {
        /// <summary>
        /// "200" estimated, "400" refused (see errorCode).
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// When refused, the text "code,field:description"; the estimate tool shows the
        /// description.
        /// </summary>
        public object errorCode { get; set; }
        public List<EstimateItem> data { get; set; }
    }
}
