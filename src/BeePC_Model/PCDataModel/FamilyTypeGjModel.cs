/*
 * Concrete GJModel with no members of its own; BanHoleModel derives from it.
 */
namespace BeePC_Model.PCDataModel
{
    public class FamilyTypeGjModel : GJModel
    {
        public FamilyTypeGjModel()
        {
        }
    }
}
