/*
 * Manages exterior-wall components. Its name list joins the attached and adjust creators' names,
 * and Init builds both creators without a hoist creator. When attachments are set, it collects
 * attached entities from the given instance. If that instance is nested, it also collects them
 * from a sibling sub-component whose symbol name contains "保温层", using only creators whose names
 * lack "洞口" and "对穿孔". It then registers every collected entity on the host.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace BeePC_Model.ParamModel.Attached
{
    [Serializable]
    public class ExteriorWallComponentManager : BeePCComponentManager
    {
        public override List<string> ComponentNames
        {
            get
            {
                // Each get builds a new list, attached names first; duplicates are kept.
                var names = new List<string>();
                names.AddRange(ExteriorWallAttachedCreator.AttachedNames);
                names.AddRange(ExteriorWallAdjustCreator.AdjustNames);
                return names;
            }
        }

        public ExteriorWallComponentManager(Document doc) : base(doc)
        {
        }

        public override void Init(Document doc)
        {
            BeePCAttachedCreator = new ExteriorWallAttachedCreator(doc);
            BeePCAdjustCreator = new ExteriorWallAdjustCreator(doc);
            BeePCHoistCreator = null;
        }

        protected override void OnSetComponent_Attached(IBeePCHost host, FamilyInstance familyInstance)
        {
            // Does nothing until Init has assigned the attached creator.
            if (BeePCAttachedCreator == null)
                return;
            var attacheds = new List<IBeePCChild_Attached>();
            attacheds.AddRange(BeePCComponentCreator.GetAllComponentEntsFormPC(familyInstance, host, BeePCAttachedCreator.ComponentCreators));

            if (familyInstance.SuperComponent is FamilyInstance superFamily)
            {
                // Takes the first match in GetSubComponentIds order; if none matches, the sibling
                // pass is skipped.
                familyInstance = superFamily.GetSubComponentIds().Select(p => familyInstance.Document.GetElement(p) as FamilyInstance).FirstOrDefault(p => p.Symbol.Name.Contains("保温层"));
                if (familyInstance != null)
                {
                    var names = new ObservableCollection<IBeePCChildCreator>();
                    foreach (var item in BeePCAttachedCreator.ComponentCreators)
                    {
                        if (!item.Name.Contains("洞口") && !item.Name.Contains("对穿孔"))//洞口与对穿孔 存在于临时附件族中
                        {
                            names.Add(item);
                        }
                    }
                    attacheds.AddRange(BeePCComponentCreator.GetAllComponentEntsFormPC(familyInstance, host, names));
                }
            }

            // If the host is not an IBeePCFamilySymbolEnt, the collected entities are dropped.
            attacheds.ForEach(p =>
            {
                (host as IBeePCFamilySymbolEnt)?.AddAttached(p);
            });
        }
    }
}
