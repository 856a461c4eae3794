using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.RevitLibrary;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel.Attached
{
    public abstract class BeePCComponentManager
    {
        /// <summary>
        /// Shared instance that callers must set themselves; it is never assigned here.
        /// </summary>
        public static BeePCComponentManager Instance { get; set; }

        public BeePCComponentCreator BeePCAttachedCreator { get; protected set; }

        public BeePCComponentCreator BeePCAdjustCreator { get; protected set; }

        public BeePCComponentCreator BeePCHoistCreator { get; protected set; }

        /// <summary>
        /// Init is abstract and runs from this constructor, before the derived constructor body.
        /// Fields set in that body are not yet assigned when Init runs.
        /// </summary>
        public BeePCComponentManager(Document doc)
        {
            Init(doc);
        }

        public abstract List<string> ComponentNames { get; }

        public abstract void Init(Document doc);

        /// <summary>
        /// Rebuilds the host's attached list. Clearing first means a repeated call does not add
        /// duplicates. Items are added in the order attached, adjust, hoist. A host that is not an
        /// IBeePCFamilySymbolEnt is neither cleared nor given any items.
        /// </summary>
        public void SetComponent(IBeePCHost host, FamilyInstance familyInstance)
        {
            (host as IBeePCFamilySymbolEnt)?.ClearAttached();
            OnSetComponent_Attached(host, familyInstance);
            OnSetComponent_Adjust(host, familyInstance);
            OnSetComponent_Hoist(host, familyInstance);
        }

        /// <summary>
        /// 在主体子构件上重新生成全部附属构件：先删除其上本管理器所管的原有构件，再逐个按主体参数生成
        /// </summary>
        public void CreateAllInstances(FamilyInstance host, IEnumerable<IBeePCChild_Attached> attacheds, BaseElementParamEnt hostEnt)
        {
            Document doc = host.Document;
            TransactionUtils.InvokeTransaction(doc, "删除原有附属构件", () =>
            {
                var olds = new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Select(p => p as FamilyInstance)
                    .Where(p => p.Host != null && p.Host.Id == host.Id && ComponentNames.Contains(p.Symbol.FamilyName));
                doc.Delete(olds.Select(p => p.Id).ToList());
            });
            foreach (IBeePCChild_Attached attached in attacheds.ToList())
            {
                TransactionUtils.InvokeTransaction(doc, "生成附属构件", () =>
                {
                    attached.SymbolCreator.CreateInstance(host, attached, hostEnt);
                });
            }
        }

        protected virtual void OnSetComponent_Attached(IBeePCHost host, FamilyInstance familyInstance)
        {
            // A null creator means this manager has no components of this kind, so the step adds
            // nothing.
            if (BeePCAttachedCreator == null)
            {
                return;
            }

            BeePCComponentCreator.GetAllComponentEntsFormPC(familyInstance, host, BeePCAttachedCreator.ComponentCreators)
                .ForEach(p => (host as IBeePCFamilySymbolEnt)?.AddAttached(p));
        }

        protected virtual void OnSetComponent_Adjust(IBeePCHost host, FamilyInstance familyInstance)
        {
            if (BeePCAdjustCreator == null)
            {
                return;
            }

            BeePCComponentCreator.GetAllComponentEntsFormPC(familyInstance, host, BeePCAdjustCreator.ComponentCreators)
                .ForEach(p => (host as IBeePCFamilySymbolEnt)?.AddAttached(p));
        }

        protected virtual void OnSetComponent_Hoist(IBeePCHost host, FamilyInstance familyInstance)
        {
            if (BeePCHoistCreator == null)
            {
                return;
            }

            BeePCComponentCreator.GetAllComponentEntsFormPC(familyInstance, host, BeePCHoistCreator.ComponentCreators)
                .ForEach(p => (host as IBeePCFamilySymbolEnt)?.AddAttached(p));
        }
    }
}
