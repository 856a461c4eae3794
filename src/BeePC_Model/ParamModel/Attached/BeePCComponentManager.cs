/*
 * Abstract coordinator that fills a host's attached-component list from a placed family instance,
 * using up to three creator groups: attached, adjust and hoist. Subclasses supply the creators and
 * ComponentNames, and set the creators in Init, which the base constructor calls. SetComponent
 * clears the host's list, then appends the results group by group in that fixed order.
 * CreateAllInstances hands off to BeePCComponentCreator, passing this manager as context.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel.Attached
{
    public abstract class BeePCComponentManager
    {
        public static BeePCComponentManager Instance { get; set; }

        public BeePCComponentCreator BeePCAttachedCreator { get; protected set; }

        public BeePCComponentCreator BeePCAdjustCreator { get; protected set; }

        public BeePCComponentCreator BeePCHoistCreator { get; protected set; }

        /// <summary>
        /// Init is a virtual call made from the base constructor, so an override runs before the
        /// derived constructor body and cannot rely on fields that body sets.
        /// </summary>
        public BeePCComponentManager(Document doc)
        {
            Init(doc);
        }

        public abstract List<string> ComponentNames { get; }

        public abstract void Init(Document doc);

        /// <summary>
        /// Clearing first makes repeated calls replace entries rather than duplicate them; hosts
        /// that are not IBeePCFamilySymbolEnt get nothing cleared or added, though the lookups
        /// below still run.
        /// </summary>
        public void SetComponent(IBeePCHost host, FamilyInstance familyInstance)
        {
            (host as IBeePCFamilySymbolEnt)?.ClearAttached();
            // The host list ends up ordered attached, then adjust, then hoist.
            OnSetComponent_Attached(host, familyInstance);
            OnSetComponent_Adjust(host, familyInstance);
            OnSetComponent_Hoist(host, familyInstance);
        }

        /// <summary>
        /// 在主体子构件上重新生成全部附属构件（删除原有的再逐个生成）
        /// </summary>
        public void CreateAllInstances(FamilyInstance host, IEnumerable<IBeePCChild_Attached> attacheds, BaseElementParamEnt hostEnt)
            => BeePCComponentCreator.CreateAllInstances(this, host, attacheds, hostEnt);

        protected virtual void OnSetComponent_Attached(IBeePCHost host, FamilyInstance familyInstance)
        {
            // A subclass that leaves a creator null skips that group; the adjust and hoist methods
            // use the same guard.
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
