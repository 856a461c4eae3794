/*
 * Loads the floor adjustment families from one preset folder and turns each one into a child
 * creator. Inside a single transaction group it scans only the folder's top level and loads each
 * of three recognised family files from the matching Revit-version path. The first symbol of each
 * family is wrapped in its own creator type, creators follow the file listing order, and other
 * files are ignored.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.Enum;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.IO;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Linq;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.ParamModel.Attached
{
    public class FloorAdjustCreator : BeePCComponentCreator
    {
        public FloorAdjustCreator(Document doc) : base(doc)
        { }

        /// <summary>
        /// With no document, returns an empty collection and loads nothing.
        /// </summary>
        protected override ObservableCollection<IBeePCChildCreator> LoadCreators()
        {
            ObservableCollection<IBeePCChildCreator> creators = new ObservableCollection<IBeePCChildCreator>();

            if (Doc == null)
                return creators;

            TransactionUtils.InvokeTransactionGroup(Doc, "载入附加钢筋", () =>
            {
                //加载附加钢筋预设族类型
                foreach (string str in Directory.GetFiles(FamilyLoadUtils.FamilyPath + "\\板附加调整", "*.rfa", SearchOption.TopDirectoryOnly))
                {
                    if (Path.GetFileNameWithoutExtension(str) == "附加筋-桁架")
                    {
                        // The file is found under FamilyPath but loaded from the same relative
                        // path under FamilyPath_RevitVersion, so FamilyPath\板附加调整\a.rfa becomes
                        // FamilyPath_RevitVersion\板附加调整\a.rfa.
                        var family = FamilyLoadUtils.LoadFamily(Doc, str.Replace(FamilyLoadUtils.FamilyPath, FamilyLoadUtils.FamilyPath_RevitVersion), false);
                        // Only the first symbol of the family becomes a creator; any further types
                        // in the file get none.
                        creators.Add(new BeePCAdjustSymbol_Truss(family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).First()));
                    }
                    else if (Path.GetFileNameWithoutExtension(str) == "附加筋-直筋（单）")
                    {
                        var family = FamilyLoadUtils.LoadFamily(Doc, str.Replace(FamilyLoadUtils.FamilyPath, FamilyLoadUtils.FamilyPath_RevitVersion), false);
                        creators.Add(new BeePCAdjustSymbol_Rebar_Single(family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).First()));
                    }
                    else if (Path.GetFileNameWithoutExtension(str) == "附加筋-直筋（双）")
                    {
                        var family = FamilyLoadUtils.LoadFamily(Doc, str.Replace(FamilyLoadUtils.FamilyPath, FamilyLoadUtils.FamilyPath_RevitVersion), false);
                        creators.Add(new BeePCAdjustSymbol_Rebar_Double(family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).First()));
                    }
                }
            });

            return creators;
        }

        /// <summary>
        /// Holds the same three file names that LoadCreators matches, but LoadCreators compares
        /// against its own literals rather than this list.
        /// </summary>
        public static List<string> AdjustNames { get; } = new List<string>()
        {
            "附加筋-桁架", "附加筋-直筋（单）", "附加筋-直筋（双）"
        };
    }
}
