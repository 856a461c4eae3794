/*
 * Component manager for beams: it sets up only an attached-part creator, with no adjust or hoist
 * creator, and takes its component names from BeamAttachedCreator.AttachedNames.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel.Attached
{
    public class BeamComponentManager : BeePCComponentManager
    {
        public override List<string> ComponentNames
        {
            get
            {
                // A new list is built on each read, so a caller can change it without touching
                // AttachedNames.
                List<string> list = new List<string>();
                list.AddRange(BeamAttachedCreator.AttachedNames);
                return list;
            }
        }
        public BeamComponentManager(Document doc) : base(doc)
        {

        }
        public override void Init(Document doc)
        {
            this.BeePCAttachedCreator = new BeamAttachedCreator(doc);
            this.BeePCAdjustCreator = null;
            this.BeePCHoistCreator = null;
        }
    }
}
