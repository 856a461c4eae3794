/*
 * Builds one AnchorageTypeEnt for each distinct AnchorageTypeENUM value, all sharing the given
 * host, in the order Enum.GetValues returns them. The list can only be enumerated.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 一个构件类型的全部伸出形式（AnchorageTypeENUM 的每个值一个（同值的别名只算一个），同一类型内共用）
    /// </summary>
    public class AnchorageTypeEntCollection : IEnumerable<AnchorageTypeEnt>
    {
        private readonly List<AnchorageTypeEnt> ents;

        public AnchorageTypeEntCollection(IBeam_Host host)
        {
            // Distinct drops the repeats that Enum.GetValues returns when several names share one
            // value.
            ents = Enum.GetValues(typeof(AnchorageTypeENUM)).Cast<AnchorageTypeENUM>().Distinct().Select(p => new AnchorageTypeEnt(host, p)).ToList();
        }

        public IEnumerator<AnchorageTypeEnt> GetEnumerator() => ents.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
