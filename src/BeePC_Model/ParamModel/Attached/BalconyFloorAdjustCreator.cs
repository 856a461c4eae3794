/*
 * Loads the balcony-floor adjustment families into a Revit document and wraps each one as a child
 * creator. LoadCreators scans a single folder for .rfa files and keeps those whose name is in
 * AdjustNames. It loads each match from the Revit-version tree inside a transaction group and
 * builds one creator from the family's first symbol.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.ParamModel.Attached
{
    public class BalconyFloorAdjustCreator : BeePCComponentCreator
    {
        /// <summary>
        /// Matched literally against file names without extension in LoadCreators, and also reused
        /// by BalconyFloorComponentManager.ComponentNames.
        /// </summary>
        public static List<string> AdjustNames { get; } = new List<string>()
        {
            "附加钢筋（单）_阳台板","附加钢筋（双）_阳台板","附加箍筋_阳台板"
        };

        #region Method
        public BalconyFloorAdjustCreator(Document doc) 
            : base(doc)
        {

        }
        /// <summary>
        /// 初始化对象
        /// </summary>
        /// <returns></returns>
        protected override ObservableCollection<IBeePCChildCreator> LoadCreators()
        {
            ObservableCollection<IBeePCChildCreator> result = new ObservableCollection<IBeePCChildCreator>();
            // With no document nothing is loaded and the caller gets an empty collection.
            if (Doc == null)
            {
                return result;
            }
            TransactionUtils.InvokeTransactionGroup(Doc, "载入附加调整",() =>
            {
                // Only the top folder is searched, so each name can match at most one file and
                // each creator type is added at most once.
                String[] needLoadPath = Directory.GetFiles(FamilyLoadUtils.FamilyPath + @"\阳台板组件\阳台板附加调整", "*.rfa", SearchOption.TopDirectoryOnly);
                foreach (String path in needLoadPath)
                {
                    if (Path.GetFileNameWithoutExtension(path) == "附加钢筋（单）_阳台板")
                    {
                        // The file is found under FamilyPath, but the same relative path under
                        // FamilyPath_RevitVersion is loaded; Replace swaps every occurrence of the
                        // prefix. First() throws if the family has no symbol ids.
                        Family family = FamilyLoadUtils.LoadFamily(Doc, path.Replace(FamilyLoadUtils.FamilyPath, FamilyLoadUtils.FamilyPath_RevitVersion), false);
                        result.Add(new BeePCComponentSymbol_BalconyFloor_Rebar_Single(family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).First()));
                    }
                    else if (Path.GetFileNameWithoutExtension(path) == "附加钢筋（双）_阳台板")
                    {
                        Family family = FamilyLoadUtils.LoadFamily(Doc, path.Replace(FamilyLoadUtils.FamilyPath, FamilyLoadUtils.FamilyPath_RevitVersion), false);
                        result.Add(new BeePCComponentSymbol_BalconyFloor_Rebar_Double(family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).First()));
                    }
                    else if (Path.GetFileNameWithoutExtension(path) == "附加箍筋_阳台板")
                    {
                        Family family = FamilyLoadUtils.LoadFamily(Doc, path.Replace(FamilyLoadUtils.FamilyPath, FamilyLoadUtils.FamilyPath_RevitVersion), false);
                        result.Add(new BeePCComponentSymbol_BalconyFloor_Hooping(family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).First()));
                    }
                }
            });
            return result;
        }
        #endregion
    }
}
