/*
 * Base class for attachment creators, plus static helpers that move attached components between
 * the Revit model and model objects. A subclass's LoadCreators builds a tree whose leaves are
 * BeePCComponentSymbolBase family-type creators, and GetSymbolCreators flattens that tree. Reading
 * collects the family instances hosted on one sub-instance and matches them to leaves by symbol
 * id; multi-instance creators are instead read from string records stored on the host. Writing
 * deletes old attachments, resets those records to zero, and then creates each attachment.
 * SaveMultiComponent writes the records that reading expects.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.RevitLibrary;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

namespace BeePC_Model.ParamModel.Attached
{
    /// <summary>
    /// 附属构件生成器基类：构造时载入构件目录树（文件夹 → 族 → 族类型生成器），
    /// 并提供从主体读出附属构件、把附属构件生成到主体上的方法
    /// </summary>
    public abstract class BeePCComponentCreator
    {
        /// <summary>
        /// LoadCreators is abstract and is called from the base constructor, so it runs before the
        /// subclass constructor body. It must not rely on fields that body sets.
        /// </summary>
        protected BeePCComponentCreator(Document doc)
        {
            Doc = doc;
            ComponentCreators = LoadCreators();
        }

        public Document Doc { get; }

        /// <summary>
        /// 构件目录树
        /// </summary>
        public ObservableCollection<IBeePCChildCreator> ComponentCreators { get; }

        /// <summary>
        /// 载入族并建立构件目录树
        /// </summary>
        protected abstract ObservableCollection<IBeePCChildCreator> LoadCreators();

        /// <summary>
        /// 读出主体子构件 fi 上由 creators 中的族类型放置的附属构件。位置为 fi 局部坐标（毫米）；
        /// 一次生成多个实例的构件按 SaveMultiComponent 保存的记录读出，每组一个
        /// </summary>
        public static List<IBeePCChild_Attached> GetAllComponentEntsFormPC(FamilyInstance fi, IBeePCHost host, IEnumerable<IBeePCChildCreator> creators)
        {
            var result = new List<IBeePCChild_Attached>();
            if (fi == null)
                return result;

            // Scans every family instance in the document and keeps those whose Host has fi's
            // integer id.
            List<FamilyInstance> children = new FilteredElementCollector(fi.Document).OfClass(typeof(FamilyInstance))
                .Select(p => p as FamilyInstance)
                .Where(p => p.Host != null && p.Host.Id.IntegerValue == fi.Id.IntegerValue).ToList();
            foreach (BeePCComponentSymbolBase creator in GetSymbolCreators(creators))
            {
                // Single creators produce one attachment per placed instance. Multi creators use
                // placed only as a presence check and then read one record per stored index.
                List<FamilyInstance> placed = children.Where(p => p.Symbol.Id.IntegerValue == creator.Fs.Id.IntegerValue).ToList();
                if (placed.Count == 0)
                    continue;
                if (creator.IsMultiCreator)
                {
                    string name = creator.GetType().Name;
                    // A missing or unparsable count leaves count at 0, so nothing is read. Records
                    // with an empty object or location string are skipped, so a gap does not stop
                    // later indices from being read.
                    int.TryParse(fi.ReadSchemaPFromElement(name + "-Count"), out int count);
                    for (int i = 0; i < count; i++)
                    {
                        string objectStr = fi.ReadSchemaPFromElement(name + "-" + i);
                        string location = fi.ReadSchemaPFromElement(name + "-" + i + "-Location");
                        if (string.IsNullOrEmpty(objectStr) || string.IsNullOrEmpty(location))
                            continue;
                        // The stored location is parsed and used directly, while the
                        // single-instance branch converts from internal units. GetInstanceParams
                        // receives null because no single instance backs the group.
                        result.Add(new BeePCChildEnt_Attached(host, creator, new BeePCXYZ(ParseXYZ(location)), creator.GetInstanceParams(null), creator.GetInstanceCreator(objectStr)));
                    }
                }
                else
                {
                    foreach (FamilyInstance child in placed)
                    {
                        // Converts the child's insertion point to fi's local frame, then from
                        // internal units to millimetres.
                        XYZ xyz = ToLocal(fi, (child.Location as LocationPoint).Point).ConvertFromInternalUnits();
                        result.Add(new BeePCChildEnt_Attached(host, creator, new BeePCXYZ(xyz), creator.GetInstanceParams(child), creator.GetInstanceCreator(child)));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 把附属构件生成到主体子构件 host 上：先删除 host（及同一父构件的其它子构件）上族名在
        /// manager.ComponentNames 中的实例并清空多实例记录，再逐个生成
        /// </summary>
        public static void CreateAllInstances(BeePCComponentManager manager, FamilyInstance host, IEnumerable<IBeePCChild_Attached> attacheds, BaseElementParamEnt baseElementParamEnt)
        {
            Document doc = host.Document;
            List<string> names = manager.ComponentNames;
            // Collects host and every sibling under the same super component, so attachments
            // hosted on any of them are deleted.
            var hostIds = new HashSet<int> { host.Id.IntegerValue };
            if (host.SuperComponent is FamilyInstance superComponent)
            {
                foreach (ElementId id in superComponent.GetSubComponentIds())
                    hostIds.Add(id.IntegerValue);
            }

            TransactionUtils.InvokeTransaction(doc, "删除原有附属构件", () =>
            {
                List<ElementId> olds = new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance))
                    .Select(p => p as FamilyInstance)
                    .Where(p => p.Host != null && hostIds.Contains(p.Host.Id.IntegerValue) && names.Contains(p.Symbol.FamilyName))
                    .Select(p => p.Id).ToList();
                doc.Delete(olds);

                // Counters are reset for every multi creator of the manager's non-null creators,
                // not only those in attacheds. This stops stale records from being read back
                // later.
                var componentCreators = new[] { manager.BeePCAttachedCreator, manager.BeePCAdjustCreator, manager.BeePCHoistCreator }
                    .Where(p => p != null).SelectMany(p => p.ComponentCreators);
                foreach (BeePCComponentSymbolBase creator in GetSymbolCreators(componentCreators).Where(p => p.IsMultiCreator))
                {
                    host.WriteSchemaPToElment(creator.GetType().Name + "-Count", "0", false);
                }
            });

            // ToList takes a snapshot of attacheds first. Each attachment is created in its own
            // transaction, separate from the deletion and from the other attachments.
            foreach (IBeePCChild_Attached attached in attacheds.ToList())
            {
                TransactionUtils.InvokeTransaction(doc, "生成附属构件", () =>
                {
                    attached.SymbolCreator.CreateInstance(host, attached, baseElementParamEnt);
                });
            }
        }

        /// <summary>
        /// 在主体子构件 fi 上保存一组多实例构件：记录号取 "{name}-Count"，保存实例生成器（JSON）和
        /// 定位点（毫米），然后记录数加一。在当前事务中写入
        /// </summary>
        public static void SaveMultiComponent(FamilyInstance fi, string name, XYZ xyz, IComponentInstanceCreator creator)
        {
            // Example: with no stored count, id is 0, so the keys name-0 and name-0-Location are
            // written and the count becomes 1. The next call then writes index 1.
            int.TryParse(fi.ReadSchemaPFromElement(name + "-Count"), out int id);
            fi.WriteSchemaPToElment(name + "-" + id, JsonConvert.SerializeObject(creator), false);
            // The invariant culture writes '.' as the decimal point, because ',' separates the
            // components that ParseXYZ splits on.
            fi.WriteSchemaPToElment(name + "-" + id + "-Location", string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", xyz.X, xyz.Y, xyz.Z), false);
            fi.WriteSchemaPToElment(name + "-Count", (id + 1).ToString(), false);
        }

        /// <summary>
        /// 主体局部坐标的原点：父构件的定位点，没有父构件时为自身定位点
        /// </summary>
        internal static XYZ GetOrigin(FamilyInstance fi)
        {
            // Sibling sub-components share their super component's origin, so their local
            // coordinates share one frame.
            return ((fi.SuperComponent ?? fi).Location as LocationPoint).Point;
        }

        /// <summary>
        /// 模型坐标转为主体局部坐标（原点见 GetOrigin，X 轴为 fi 的 HandOrientation），内部单位
        /// </summary>
        internal static XYZ ToLocal(FamilyInstance fi, XYZ point)
        {
            // Measures the angle from X to HandOrientation around Z, then rotates by its negative
            // after subtracting the origin. Example: HandOrientation (0,1,0) gives π/2, so an
            // offset of (0,1,0) maps to (1,0,0).
            double angle = XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ);
            return Transform.CreateRotationAtPoint(XYZ.BasisZ, -angle, XYZ.Zero).OfPoint(point - GetOrigin(fi));
        }

        /// <summary>
        /// 目录树中所有的族类型生成器
        /// </summary>
        private static IEnumerable<BeePCComponentSymbolBase> GetSymbolCreators(IEnumerable<IBeePCChildCreator> creators)
        {
            // Recurses into the ChildCreators of any node that is not a symbol creator. A symbol
            // creator's own children are not visited.
            foreach (IBeePCChildCreator creator in creators)
            {
                if (creator is BeePCComponentSymbolBase symbolCreator)
                {
                    yield return symbolCreator;
                }
                else
                {
                    foreach (BeePCComponentSymbolBase child in GetSymbolCreators(creator.ChildCreators))
                        yield return child;
                }
            }
        }

        private static XYZ ParseXYZ(string text)
        {
            // Expects three invariant-culture numbers, as written by SaveMultiComponent. A
            // malformed string throws.
            double[] values = text.Split(',').Select(p => double.Parse(p, CultureInfo.InvariantCulture)).ToArray();
            return new XYZ(values[0], values[1], values[2]);
        }
    }
}
