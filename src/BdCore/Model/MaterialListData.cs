using System.Collections.Generic;

namespace BdCore.Model
{
    /// <summary>
    /// The data part of a list reply.
    /// </summary>
    public class MaterialListData<T>
    {
        public List<T> listData { get; set; }
    }
}
