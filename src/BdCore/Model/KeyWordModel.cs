using System.Collections.Generic;

namespace BdCore.Model
{
    /// <summary>
    /// Reply of MOD/word: the keywords as they stand after the change.
    /// </summary>
    public class KeyWordModel
    {
        /// <summary>
        /// "200" all changed, "300" some ids were unknown, "400" nothing changed.
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// The changed keywords; null when nothing was changed.
        /// </summary>
        public List<KeyWordData> listkeyword { get; set; }

        /// <summary>
        /// {"code": N, "message": "..."} when refused; null otherwise.
        /// </summary>
        public object errorCode { get; set; }
    }
}
