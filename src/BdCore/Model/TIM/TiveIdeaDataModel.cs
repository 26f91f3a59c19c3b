using System.Collections.Generic;

namespace BdCore.Model.TIM
{
    /// <summary>
    /// Reply of MOD/sublink/pausestat: the sublink creatives whose pause state was set.
    /// </summary>
    public class TiveIdeaDataModel
    {
        /// <summary>
        /// "200" done; "400" nothing changed (an id is unknown).
        /// </summary>
        public string status { get; set; }
        public List<TiveIdeaStatusItem> listtiveidea { get; set; }
        public object errorCode { get; set; }
    }
}
