/*
 * Groups the three balcony-floor creators and reports the names of every family they handle.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.ParamModel.Attached
{
    public class BalconyFloorComponentManager : BeePCComponentManager
    {
        /// <summary>
        /// 构件名称
        /// </summary>
        public override List<string> ComponentNames => 
            new List<string>(BalconyFloorAttachedCreator.AttachedNames)
            .Concat(BalconyFloorAdjustCreator.AdjustNames)
            .Concat(BalconyFloorHoistCreator.HoistNames).ToList();

        public BalconyFloorComponentManager(Document doc)
            : base(doc)
        {

        }
        /// <summary>
        /// Replaces all three creators with new ones bound to doc. ComponentNames, by contrast,
        /// builds a fresh list on each read, in attached, adjustment, hoist order.
        /// </summary>
        public override void Init(Document doc)
        {
            BeePCAttachedCreator = new BalconyFloorAttachedCreator(doc);
            BeePCAdjustCreator = new BalconyFloorAdjustCreator(doc);
            BeePCHoistCreator = new BalconyFloorHoistCreator(doc);
        }
    }
}
