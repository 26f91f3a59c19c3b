namespace BdCore.Model.TIM
{
    /// <summary>
    /// One sublink creative after its pause state was set.
    /// </summary>
    public class TiveIdeaStatusItem
    {
        /// <summary>
        /// The creativeid.
        /// </summary>
        public string tiveideaid { get; set; }

        /// <summary>
        /// The creative's state afterwards, as TiveIdeaItem.stat (0 有效, 1 暂停推广, ...).
        /// </summary>
        public string creativestat { get; set; }

        /// <summary>
        /// "0" enabled, "1" paused.
        /// </summary>
        public string pausestat { get; set; }
    }
}
