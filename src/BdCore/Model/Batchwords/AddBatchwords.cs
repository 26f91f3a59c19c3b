using System.Collections.Generic;

namespace BdCore.Model.Batchwords
{
    /// <summary>
    /// Reply of ADD/recmword: the recommended keywords that were added, and one error per
    /// keyword that was not.
    /// </summary>
    public class AddBatchwords
    {
        /// <summary>
        /// "200" all added, "300" some added, "400" none added.
        /// </summary>
        public string status { get; set; }
        public List<data> data { get; set; }
        public List<Error> error { get; set; }
    }
}
