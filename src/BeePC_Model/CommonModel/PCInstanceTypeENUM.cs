/*
 * Categories of precast component instances, used to group instances by kind.
 */
namespace BeePC_Model.CommonModel
{
    public enum PCInstanceTypeENUM
    {
        Floor,
        Beam,
        Stair,
        Column,
        Wall,
        Null
    }
}
