namespace BdCore.Model
{
    /// <summary>
    /// Reply of the list requests (GET/plan, GET/unit, GET/word, GET/idea): the rows sit in
    /// data.listData, each a table model (PlanInfo, UnitInfo, WordInfo, IdeaInfo).
    /// </summary>
    public class MaterialListModel<T>
    {
        /// <summary>
        /// "200" when the rows were read.
        /// </summary>
        public string status { get; set; }
        public MaterialListData<T> data { get; set; }
        public object errorCode { get; set; }
    }
}
