/*
 * Wraps one Revit wall-panel family and uses a type name to decide which of its symbols to expose
 * and which symbol entity class to build for each. The view model builds it from a document, a
 * loaded family and a type name. Init walks the family's symbol ids, filters them by that name and
 * the left opening width parameter, wraps each kept symbol through CreateSymbolEnt, and selects
 * the first. WallType, CreateSymbolEnt and Init all read WallTypeName, so changing it after Init
 * does not change the symbols already added.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BeePC_BaseModel;
using BeePC_BaseModel.Enum;
using BeePC_Model.ParamModel.Attached;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 外墙板 族，对应外墙板的一类族
    /// </summary>
    public class ExteriorWallFamilyEnt : BeePCFamilyEnt<ExteriorWallFamilySymbolEnt>
    {
        /// <summary>
        /// 外墙板类型
        /// </summary>
        public string WallTypeName { get; set; }
        /// <summary>
        /// 外墙板可选属性
        /// </summary>
        public ExteriorWallViewModel WallViewModel { get; private set; }

        public ExteriorWallFamilyEnt(Document doc, Family family, String wallTypeName, ExteriorWallViewModel wallViewModel)
            : base(doc, family)
        {
            this.WallTypeName = wallTypeName;
            this.WallViewModel = wallViewModel;
        }

        /// <summary>
        /// 类型
        /// </summary>
        public virtual int WallType
        {
            get
            {
                // The checks run in order, so a name containing several markers gets the first
                // match, and a name with none of them falls through to 0, the same as the
                // no-opening case.
                if (this.WallTypeName.Contains("带边缘构件"))
                {
                    return 3;
                }
                else if (this.WallTypeName.Contains("无洞口"))
                {
                    return 0;
                }
                else if (this.WallTypeName.Contains("一个"))
                {
                    return 1;
                }
                else if (this.WallTypeName.Contains("两个"))
                {
                    return 2;
                }
                return 0;
            }
        }

        public override ExteriorWallFamilySymbolEnt CreateSymbolEnt(FamilySymbol fs)
        {
            // Only a no-opening name gets the unholed entity; every other name, including the one-
            // and two-opening names, gets the door entity.
            if (this.WallTypeName.Contains("无洞口"))
            {
                return new ExteriorWallFamilySymbolEnt_UnHole(fs, this);
            }
            return new ExteriorWallFamilySymbolEnt_Door(fs, this);
        }

        public override void Init()
        {
            // Makes Init run only once, so a second call does not add the same symbols again.
            if (this.IsInited)
            {
                return;
            }
            if (Family != null)
            {
                IEnumerable<ElementId> symbols = Family.GetFamilySymbolIds();
                IEnumerable<Element> symbolEles = symbols.Select(p => doc.GetElement(p));
                foreach (var symbol in symbolEles)
                {
                    // One-opening names keep symbols whose left opening width is within 0.00328 of
                    // zero, and two-opening names keep the rest, so two entities built on the same
                    // family never share a symbol. A name matching none of the three markers keeps
                    // nothing.
                    if (this.WallTypeName.Contains("无洞口"))
                    {
                        Add(CreateSymbolEnt((FamilySymbol)symbol));
                    }
                    else if (this.WallTypeName.Contains("一个") && symbol.GetParameters("洞口宽度左").FirstOrDefault().AsDouble().IsAlmostEqualTo(0, 0.00328))
                    {
                        Add(CreateSymbolEnt((FamilySymbol)symbol));
                    }
                    else if (this.WallTypeName.Contains("两个") && !symbol.GetParameters("洞口宽度左").FirstOrDefault().AsDouble().IsAlmostEqualTo(0, 0.00328))
                    {
                        Add(CreateSymbolEnt((FamilySymbol)symbol));
                    }
                }
            }
            // SelectedEnt stays null when the family is null or no symbol passed the filter.
            this.SelectedEnt = this.FirstOrDefault();
            this.IsInited = true;
        }
    }
}
