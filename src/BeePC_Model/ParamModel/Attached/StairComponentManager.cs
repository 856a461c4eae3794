/*
 * A stair component manager that offers only attached parts: its names come from
 * StairAttachedCreator.AttachedNames, and Init creates just the attached creator.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel.Attached
{
    public class StairComponentManager : BeePCComponentManager
    {
        public override List<string> ComponentNames
        {
            get
            {
                // Returns a new list on each read, so callers cannot alter the static name list
                // through it.
                var list = new List<string>();
                list.AddRange(StairAttachedCreator.AttachedNames);
                return list;
            }
        }

        public StairComponentManager(Document doc) : base(doc)
        {

        }

        /// <summary>
        /// Adjust and hoist creators are set to null, so stairs have neither.
        /// </summary>
        public override void Init(Document doc)
        {
            BeePCAttachedCreator = new StairAttachedCreator(doc);
            BeePCAdjustCreator = null;
            BeePCHoistCreator = null;
        }
    }
}
