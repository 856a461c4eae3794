using System.Collections.Generic;
using Autodesk.Revit.DB;
using RalneNix_BaseModel.Component;
using RalneNix_BaseModel.Enum;

namespace ZalteDex.ParamModel.Attached
{
    public class FloorComponentManager : RalneNixComponentManager
    {
        /// <summary>
        /// A new list is built on every get, so callers may change it without affecting the
        /// creators.
        /// </summary>
        public override List<string> ComponentNames
        {
            get
            {
                var list = new List<string>();
                list.AddRange(FloorAttachedCreator.AttachedNames);
                list.AddRange(FloorAdjustCreator.AdjustNames);
                return list;
            }
        }

        public FloorComponentManager(Document doc) : base(doc)
        {

        }

        /// <summary>
        /// This manager has no hoist creator; callers must allow RalneNixHoistCreator to be null.
        /// </summary>
        public override void Init(Document doc)
        {
            RalneNixAttachedCreator = new FloorAttachedCreator(doc);
            RalneNixAdjustCreator = new FloorAdjustCreator(doc);
            RalneNixHoistCreator = null;
        }
    }
}
