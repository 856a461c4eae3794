/*
 * Builds a two-level tree of attached-component creators for balcony floors. There are three
 * top-level folders, each holding one BeePCChildFamily per loaded family, and each family holds a
 * creator for every one of its symbols. LoadCreators searches the attached-components folder and
 * all its subfolders. It loads only files named in AttachedNames, from the Revit-version tree
 * inside a transaction group, and routes each family to its folder by file name. Both hole
 * families go into the same folder.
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
    public class BalconyFloorAttachedCreator:BeePCComponentCreator
    {
        /// <summary>
        /// Also feeds BalconyFloorComponentManager.ComponentNames; a file whose name is not listed
        /// here is never loaded, even if a branch below would handle it.
        /// </summary>
        public static List<string> AttachedNames
        {
            get;
        } = new List<string>()
        {
            "栏杆埋件","洞口-圆形-板","洞口-矩形-板","86线盒"
        };

        #region 构造
        public BalconyFloorAttachedCreator(Document doc) 
            : base(doc)
        {

        }
        #endregion

        protected override ObservableCollection<IBeePCChildCreator> LoadCreators()
        {
            ObservableCollection<IBeePCChildCreator> result = new ObservableCollection<IBeePCChildCreator>();
            if (Doc == null)
            {
                return result;
            }
            // The folders must exist before loading, because the branches below find them with
            // First on Name; if a folder name differs from the string searched for, First throws.
            result.Add(new BeePCChildFolder("栏杆埋件"));
            result.Add(new BeePCChildFolder("洞口"));
            result.Add(new BeePCChildFolder("线盒"));
            TransactionUtils.InvokeTransactionGroup(Doc, "载入附属构件", () =>
            {
                // AllDirectories means a file of the same name in two subfolders is loaded twice
                // and appears as two family nodes under the same folder.
                String[] needLoadPath = Directory.GetFiles(FamilyLoadUtils.FamilyPath + @"\阳台板组件\阳台板附属构件", "*.rfa", SearchOption.AllDirectories);
                foreach (String path in needLoadPath)
                {
                    if (AttachedNames.Contains(Path.GetFileNameWithoutExtension(path)))
                    {
                        // Same prefix swap as the adjustment creator: the file is enumerated under
                        // FamilyPath and the matching file under FamilyPath_RevitVersion is
                        // loaded.
                        Family family = FamilyLoadUtils.LoadFamily(Doc, path.Replace(FamilyLoadUtils.FamilyPath, FamilyLoadUtils.FamilyPath_RevitVersion), false);
                        if (Path.GetFileNameWithoutExtension(path) == "86线盒")
                        {
                            BeePCChildFamily childFamily = new BeePCChildFamily(family.Name);
                            result.First(p => p.Name == "线盒").ChildCreators.Add(childFamily);
                            // Every symbol of the family becomes one child creator, with Parent
                            // set back to its BeePCChildFamily; the wrapper class chosen here
                            // fixes the component type it reports.
                            family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList()
                            .ForEach(p =>
                            {
                                childFamily.ChildCreators.Add(new BeePCComponentSymbol_BalconyFloor_Box(p) { Parent = childFamily });
                            });
                        }
                        if (Path.GetFileNameWithoutExtension(path) == "洞口-矩形-板")
                        {
                            BeePCChildFamily childFamily = new BeePCChildFamily(family.Name);
                            result.First(p => p.Name == "洞口").ChildCreators.Add(childFamily);
                            family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList()
                            .ForEach(p =>
                            {
                                childFamily.ChildCreators.Add(new BeePCComponentSymbol_BalconyFloor_Hole_Rect(p) { Parent = childFamily });
                            });
                        }
                        if (Path.GetFileNameWithoutExtension(path) == "洞口-圆形-板")
                        {
                            BeePCChildFamily childFamily = new BeePCChildFamily(family.Name);
                            result.First(p => p.Name == "洞口").ChildCreators.Add(childFamily);
                            family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList()
                            .ForEach(p =>
                            {
                                childFamily.ChildCreators.Add(new BeePCComponentSymbol_BalconyFloor_Hole_Round(p) { Parent = childFamily });
                            });
                        }
                        if (Path.GetFileNameWithoutExtension(path) == "栏杆埋件")
                        {
                            BeePCChildFamily childFamily = new BeePCChildFamily(family.Name);
                            result.First(p => p.Name == "栏杆埋件").ChildCreators.Add(childFamily);
                            family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList()
                            .ForEach(p =>
                            {
                                childFamily.ChildCreators.Add(new BeePCComponentSymbol_BalconyFloor_Part_FromTop(p) { Parent = childFamily });
                            });
                        }
                    }
                }
            });
            return result;
        }
    }
}
