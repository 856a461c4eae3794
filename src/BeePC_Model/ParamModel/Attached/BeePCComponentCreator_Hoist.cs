/*
 * Prunes the hoist creator's catalogue so it matches the products chosen in the project.
 * Subclasses expose the choice through the abstract collections and add family types for newly
 * chosen products. They then call ReLoadCreator, which walks every family node under each
 * component creator. It drops BeePCComponentSymbolBase_Nut_FromTop and
 * BeePCComponentSymbolBase_Sling_FromTop symbols whose family type is no longer chosen.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using System.Collections.ObjectModel;
using System.Linq;

namespace BeePC_Model.ParamModel.Attached
{
    /// <summary>
    /// 吊装预埋件生成器基类：目录中的螺母、吊钉族类型按项目选用的产品（HoistProductEnts）筛选
    /// </summary>
    public abstract class BeePCComponentCreator_Hoist : BeePCComponentCreator
    {
        protected BeePCComponentCreator_Hoist(Document doc) : base(doc)
        {
        }

        /// <summary>
        /// 选用的吊装预埋件产品
        /// </summary>
        public abstract ObservableCollection<HoistProductEnt> HoistProductEnts { get; set; }

        /// <summary>
        /// 吊环规格
        /// </summary>
        public abstract ObservableCollection<RingEnt> HoistProductEnts_Ring { get; }

        /// <summary>
        /// 选用的螺母
        /// </summary>
        public abstract ObservableCollection<HoistProductEnt> HoistProductEnts_Nut { get; }

        /// <summary>
        /// 选用的吊钉
        /// </summary>
        public abstract ObservableCollection<HoistProductEnt> HoistProductEnts_Sling { get; }

        /// <summary>
        /// 按当前选用的产品更新目录：子类加入新选用的族类型后调用，这里去掉不再选用的螺母、吊钉族类型
        /// </summary>
        public virtual void ReLoadCreator()
        {
            // Both levels are copied with ToList first, because symbols are removed from these
            // same ChildCreators collections while looping.
            foreach (IBeePCChildCreator family in ComponentCreators.SelectMany(p => p.ChildCreators).ToList())
            {
                foreach (BeePCComponentSymbolBase symbol in family.ChildCreators.OfType<BeePCComponentSymbolBase>().ToList())
                {
                    // Matching is by element id value; symbols of any other kind stay in the
                    // catalogue.
                    if ((symbol is BeePCComponentSymbolBase_Nut_FromTop && !HoistProductEnts_Nut.Any(p => p.Fs.Id.IntegerValue == symbol.Fs.Id.IntegerValue))
                        || (symbol is BeePCComponentSymbolBase_Sling_FromTop && !HoistProductEnts_Sling.Any(p => p.Fs.Id.IntegerValue == symbol.Fs.Id.IntegerValue)))
                    {
                        family.ChildCreators.Remove(symbol);
                    }
                }
            }
        }
    }
}
