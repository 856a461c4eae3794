/*
 * Lists the .rfa files in the stair attachment folder and loads each from the matching
 * Revit-version folder inside one transaction group. It builds one top-level folder per recognized
 * family and wraps every symbol in that family's creator class: hole, top-face embedded part or
 * side-face embedded part. Unlike the column creator, folders exist only for families that loaded,
 * in file-listing order.
 */
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.RevitLibrary;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;

namespace BeePC_Model.ParamModel.Attached
{
    public class StairAttachedCreator : BeePCComponentCreator
    {
        /// <summary>
        /// Hides the base list; these three names are the exact family names LoadCreators branches
        /// on.
        /// </summary>
        public new static List<string> AttachedNames { get; } = new List<string>
        {
            "预留洞",
            "顶面预埋件",
            "侧面预埋件"
        };

        public StairAttachedCreator(Document doc) : base(doc)
        {

        }

        /// <summary>
        /// Returns an empty collection when Doc is null. A family whose name matches none of the
        /// three branches is still loaded into the document but gets no folder.
        /// </summary>
        protected override ObservableCollection<IBeePCChildCreator> LoadCreators()
        {
            var beePCChildFolders = new ObservableCollection<IBeePCChildCreator>();
            if (Doc == null)
                return beePCChildFolders;

            Doc.InvokeTransactionGroup("载入附属构件", () =>
            {
                // The listing uses the base root, while loading uses the version root with the
                // same relative path.
                var files = Directory.GetFiles($"{FamilyLoadUtils.FamilyPath}\\楼梯附属构件", "*.rfa", SearchOption.TopDirectoryOnly);
                foreach (var item in files)
                {
                    var family = Doc.LoadFamily(item.Replace(FamilyLoadUtils.FamilyPath, FamilyLoadUtils.FamilyPath_RevitVersion), false);
                    if (family.Name == "预留洞")
                    {
                        var parentFolder = new BeePCChildFamily(family.Name);
                        // Folders are appended at the top level rather than under fixed group
                        // folders, so an absent family leaves no empty folder.
                        beePCChildFolders.Add(parentFolder);
                        foreach (ElementId id in family.GetFamilySymbolIds())
                        {
                            if (Doc.GetElement(id) is FamilySymbol fs)
                            {
                                parentFolder.ChildCreators.Add(new BeePCAttachedSymbol_Stair_Hole(fs) { Parent = parentFolder });
                            }
                        }
                    }
                    else if (family.Name == "顶面预埋件")
                    {
                        var parentFolder = new BeePCChildFamily(family.Name);
                        beePCChildFolders.Add(parentFolder);
                        foreach (ElementId id in family.GetFamilySymbolIds())
                        {
                            if (Doc.GetElement(id) is FamilySymbol fs)
                            {
                                parentFolder.ChildCreators.Add(new BeePCAttachedSymbol_Stair_Part_FromTop(fs) { Parent = parentFolder });
                            }
                        }
                    }
                    else if (family.Name == "侧面预埋件")
                    {
                        var parentFolder = new BeePCChildFamily(family.Name);
                        beePCChildFolders.Add(parentFolder);
                        foreach (ElementId id in family.GetFamilySymbolIds())
                        {
                            if (Doc.GetElement(id) is FamilySymbol fs)
                            {
                                parentFolder.ChildCreators.Add(new BeePCAttachedSymbol_Stair_Part_FromFront(fs) { Parent = parentFolder });
                            }
                        }
                    }
                }
            });
            return beePCChildFolders;
        }
    }
}
