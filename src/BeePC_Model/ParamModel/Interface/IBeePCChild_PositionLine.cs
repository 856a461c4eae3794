/*
 * Exposes one BeePCLine for a child whose only geometry is a line.
 */
namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_PositionLine : IBeePCChild
    {
       BeePC_BaseModel.BeePCLine BeePCLine { get; } 
    }
}
