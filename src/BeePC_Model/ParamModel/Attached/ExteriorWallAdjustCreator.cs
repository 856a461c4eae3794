/*
 * Builds the catalogue for exterior-wall additional-rebar families. Inside one transaction group
 * it scans the family folder and loads each file named in AdjustNames from the version-specific
 * folder. It wraps the file's first family type in the symbol class chosen by the name's position
 * in AdjustNames.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.RevitLibrary;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace BeePC_Model.ParamModel.Attached
{
    /// <summary>
    /// 外墙附加调整（附加钢筋）生成器：每个族文件一个族类型生成器，取族的第一个类型
    /// </summary>
    public class ExteriorWallAdjustCreator : BeePCComponentCreator
    {
        /// <summary>
        /// 外墙附加调整族的名称（与族文件名相同）
        /// </summary>
        public static List<string> AdjustNames { get; } = new List<string>()
        {
            "附加竖向钢筋（直锚）_外墙", "附加竖向钢筋（弯钩）_外墙", "窗下附加水平钢筋_外墙", "窗洞口附加钢筋_外墙"
        };

        public ExteriorWallAdjustCreator(Document doc) : base(doc)
        {
        }

        protected override ObservableCollection<IBeePCChildCreator> LoadCreators()
        {
            ObservableCollection<IBeePCChildCreator> result = new ObservableCollection<IBeePCChildCreator>();
            // No document means no catalogue: an empty collection is returned and nothing is
            // loaded.
            if (Doc == null)
            {
                return result;
            }
            TransactionUtils.InvokeTransactionGroup(Doc, "载入附加调整", () =>
            {
                // Only .rfa files directly in the folder are seen; the result order follows the
                // file listing, not AdjustNames.
                foreach (string path in Directory.GetFiles(FamilyLoadUtils.FamilyPath + "\\外墙附加调整", "*.rfa", SearchOption.TopDirectoryOnly))
                {
                    string name = Path.GetFileNameWithoutExtension(path);
                    if (!AdjustNames.Contains(name))
                        continue;
                    // The listing is taken from the common folder, but the load path swaps that
                    // root for FamilyPath_RevitVersion, so the file must exist in both.
                    Family family = FamilyLoadUtils.LoadFamily(Doc, path.Replace(FamilyLoadUtils.FamilyPath, FamilyLoadUtils.FamilyPath_RevitVersion), false);
                    // First throws if the loaded family has no type.
                    FamilySymbol fs = family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).First();
                    // Names were filtered above, so the final else only takes the fourth name.
                    if (name == AdjustNames[0])
                        result.Add(new BeePCComponentSymbol_ExteriorWall_RebarV_Straight(fs));
                    else if (name == AdjustNames[1])
                        result.Add(new BeePCComponentSymbol_ExteriorWall_RebarV_Hook(fs));
                    else if (name == AdjustNames[2])
                        result.Add(new BeePCComponentSymbol_ExteriorWall_RebarH_Window(fs));
                    else
                        result.Add(new BeePCComponentSymbol_ExteriorWall_Rebar_WindowHole(fs));
                }
            });
            return result;
        }
    }
}
