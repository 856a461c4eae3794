/*
 * Column hose with an ID: curves, diameter, start diameter, a turn-permission flag and its hose
 * entity.
 */
using BeePC_BaseModel;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 管线 几何 Column
    /// </summary>
    public interface IBeePCChild_Hose_Column : IBeePCChild_HaveID
    {
        BeePCCurves Curves { get; }
        double Diameter { get; }
        double StartDiameter { get; }

        bool IsCanTurn { get; }//要判断IHole引用的Hoses

        ColumnFamilySymbolEnt.HoseEnt Ent { get; }
    }
}
