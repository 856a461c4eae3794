/*
 * Base for one wall-panel family symbol, whose display name is a subclass-supplied prefix followed
 * by a J-number suffix. When the symbol is initialized, the suffix is taken from a J plus two
 * digits in the symbol's Revit name. Failing that, LinkSetName reuses the suffix of a sibling in
 * the same family entity that has the same prefix and passes IsSameTo, or else picks the first
 * free J number. Subclasses supply the prefix, weight, hoist and aseismatic members, and placed
 * instances are wrapped as ExteriorWallFamilyInstanceEnt.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BeePC_BaseModel;
using BeePC_BaseModel.Enum;
using BeePC_Model.ParamModel.Attached;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 外墙板的 类型构件
    /// 继承 普通预埋件配置类型的 带洞口的类型
    /// </summary>
    public abstract class ExteriorWallFamilySymbolEnt : BeePCFamilySymbolEnt_Sleeve_Hoist<ExteriorWallFamilyEnt, ExteriorWallFamilyInstanceEnt>, IBeePCHost_Wall, IBeePCHost
    {

        public ExteriorWallFamilySymbolEnt(FamilySymbol fs, ExteriorWallFamilyEnt familyEnt) : base(fs, familyEnt)
        {

        }


        protected override void OnInit_FamilySymbol()
        {
            // Match searches anywhere in the name and takes the first occurrence, so a name like
            // "AB J12 J15" yields J12.
            Regex r = new Regex(@"J\d\d");
            Match m = r.Match(this.Fs.Name);
            if (m.Success)
            {
                this.WallNameSuffix = m.Value;
            }
            else
            {
                LinkSetName();
            }
        }

        protected override string GetName()
        {
            return this.WallNamePrefix + this.WallNameSuffix;
        }

        private string wallNameSuffix = "";

        public string WallNameSuffix
        {
            get
            {
                return wallNameSuffix;
            }
            private set
            {
                wallNameSuffix = value;
            }
        }

        protected void LinkSetName()
        {
            var name = this.WallNamePrefix;
            // Siblings are looked up in the owning family entity. With the default IsSameTo, which
            // returns true, any other symbol with the same prefix supplies its suffix, so the
            // numbering branch runs only when no such sibling passes IsSameTo.
            if (this.FamilyEnt.FirstOrDefault(p => p != this && p.WallNamePrefix == name && this.IsSameTo(p)) is ExteriorWallFamilySymbolEnt ex)
            {
                // 找到了
                this.WallNameSuffix = ex.WallNameSuffix;
            }
            else
            {
                // 找到最大值
                var list = (from p in this.FamilyEnt
                            where p != this && p.WallNamePrefix == name && !IsSameTo(p)
                            select p.WallNameSuffix).ToList();
                // The list is sorted and deduplicated, and position i is expected to hold J(i+1);
                // the first gap or the end of the list gives the new suffix. For example, J01,
                // J02, J04 gives J03, J01, J02 gives J03, and an empty list gives J01. If J01
                // through J100 all match, the default J01 is kept.
                list.Sort();
                list = list.Distinct().ToList();

                var newSuffix = "J01";
                for (int i = 0; i < 100; i++)
                {
                    var tag = "J" + (i + 1).ToString("D2");
                    if (i == list.Count)
                    {
                        newSuffix = tag;
                        break;
                    }
                    else if (tag != list[i])
                    {
                        newSuffix = tag;
                        break;
                    }
                }

                this.WallNameSuffix = newSuffix;
            }
            this.Name = null;
        }

        /// <summary>
        /// The default counts every symbol as equivalent. Overriding it decides which siblings lend
        /// their suffix and which count as taken numbers in LinkSetName.
        /// </summary>
        public virtual bool IsSameTo(ExteriorWallFamilySymbolEnt ent)
        {
            return true;
        }

        public abstract string WallNamePrefix { get; }


        public abstract double Weight { get; }

        #region 山墙

        /// <summary>
        /// 起吊件的型号类型
        /// </summary>
        public abstract int Hoist_Type { get; set; }

        public abstract IBeePCChild_Hoist_RingSetting GetHoist_RingSetting();

        /// <summary>
        /// 吊钉
        /// </summary>
        public virtual ElementId Sling_ElementId { get; set; }

        /// <summary>
        /// 吊母
        /// </summary>
        public virtual ElementId Nut_ElementId { get; set; }

        #endregion

        #region 抗震

        public abstract List<String> AseismaticLevels { get; }


        public abstract string AseismaticLevel { get; set; }


        public virtual string GetHoistInfo()
        {
            return "";
        }

        #endregion

        #region 实例

        /// <summary>
        /// 创建实例构件
        /// </summary>
        public override ExteriorWallFamilyInstanceEnt GreateFamilyInstanceEnt(FamilyInstance fi)
        {
            // Returns null for a null instance, so callers must check the result.
            if (fi == null)
            {
                return null;
            }
            return new ExteriorWallFamilyInstanceEnt(fi, this);
        }

        #endregion
    }
}
