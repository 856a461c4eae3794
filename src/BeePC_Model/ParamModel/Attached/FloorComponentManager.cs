/*
 * Gathers floor component names and sets up floor-specific creators for a document. Init fills the
 * creator slots and leaves the hoist slot empty.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using BeePC_BaseModel.Enum;

namespace BeePC_Model.ParamModel.Attached
{
    public class FloorComponentManager : BeePCComponentManager
    {
        public override List<string> ComponentNames
        {
            get
            {
                // A new list is built on every read, with attached names first and then adjust
                // names; duplicates are kept.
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
        /// This manager has no hoist creator; callers must allow BeePCHoistCreator to be null.
        /// </summary>
        public override void Init(Document doc)
        {
            BeePCAttachedCreator = new FloorAttachedCreator(doc);
            BeePCAdjustCreator = new FloorAdjustCreator(doc);
            BeePCHoistCreator = null;
        }
    }
}
