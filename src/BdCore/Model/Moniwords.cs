using System.ComponentModel.DataAnnotations.Schema;

namespace BdCore.Model
{
    /// <summary>
    /// One keyword in a monitor folder: links Monifolders.Folderid to WordInfo.winfoid.
    /// </summary>
    [Table("Moniwords")]
    public class Moniwords
    {
        public string Folderid { get; set; }
        public string Winfoid { get; set; }
        public int Userid { get; set; }
    }
}
