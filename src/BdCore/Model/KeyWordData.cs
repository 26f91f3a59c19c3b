namespace BdCore.Model
{
    /// <summary>
    /// One keyword in the reply of MOD/word, after the change.
    /// </summary>
    public class KeyWordData
    {
        /// <summary>
        /// The keyword's id, i.e. WordInfo.winfoid (the callers match it against winfoid).
        /// </summary>
        public string wordid { get; set; }
        public string showword { get; set; }

        /// <summary>
        /// The keyword's own bid; "" when the unit bid applies.
        /// </summary>
        public string bid { get; set; }

        /// <summary>
        /// 15 广泛, 31 短语, 63 精确.
        /// </summary>
        public string wmatch { get; set; }

        /// <summary>
        /// "0" enabled, "1" paused.
        /// </summary>
        public string pausestat { get; set; }
        public string wurl { get; set; }
        public string activestat { get; set; }

        /// <summary>
        /// Keyword state, as WordInfo.wordstat (0 有效, 1 暂停推广, ...).
        /// </summary>
        public string wordstat { get; set; }
    }
}
