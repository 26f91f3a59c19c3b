namespace BdCore.Model
{
    /// <summary>
    /// A plan (with its unit count) or a unit (with its keyword count).
    /// </summary>
    public class ChildrenNode
    {
        /// <summary>
        /// The plan's planid or the unit's unitid.
        /// </summary>
        public string mtlId { get; set; }
        public string mtlName { get; set; }

        /// <summary>
        /// PlanInfo.planstat or UnitInfo.unitstat; 0 = running.
        /// </summary>
        public int mtlStat { get; set; }

        /// <summary>
        /// Units of the plan, or keywords of the unit.
        /// </summary>
        public int subMtlCount { get; set; }
    }
}
