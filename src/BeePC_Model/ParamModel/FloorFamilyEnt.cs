/*
 * Wraps a Revit floor family as a collection of symbol wrappers: Init builds one
 * FloorFamilySymbolEnt per symbol id, selects the first one, and marks itself initialised so any
 * later call returns at once.
 */
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.RevitLibrary;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_Model.ParamModel.Attached;
using BeePC_Model.ParamModel.Base;
using Autodesk.Revit.DB.Structure;
using BeePC_Model.PCDataModel;

namespace BeePC_Model.ParamModel
{
    public class FloorFamilyEnt : BeePCFamilyEnt<FloorFamilySymbolEnt>
    {
        public FloorFamilyEnt(Document doc,Family family):base(doc,family)
        {
        }

        public override void Init()
        {
            if (IsInited)
            {
                return;
            }
            if (Family != null)
            {
                foreach (FamilySymbol fs in Family.GetFamilySymbolIds().Select((p) => doc.GetElement(p)))
                {
                    Add(CreateSymbolEnt(fs));
                }
            }
            SelectedEnt = this.FirstOrDefault();
            IsInited = true;
        }

		public override FloorFamilySymbolEnt CreateSymbolEnt(FamilySymbol fs)
		{
            // Each wrapper is given this family as its owner; the view model also calls this for
            // symbols it has just duplicated.
            return new FloorFamilySymbolEnt(fs,this);
        }
    }
}
