/*
 * Wall rebar child with one BeePCLine and a diameter plus left and right end settings. The end
 * types and lengths are settable, while the hook and out lengths are read-only.
 */
namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_RebarH_Wall: IBeePCChild_HaveID
    {
        BeePC_BaseModel.BeePCLine BeePCLine { get; }
        double Diameter { get; }

        /// <summary>
        /// The end types are plain ints, so the interface accepts any integer and fixes no range of
        /// valid values.
        /// </summary>
        int LeftType { get; set; }
        int RightType { get; set; }
        double Length_Left { get; set; }
        double Length_Right { get; set; }
        double HookLength_Left { get; }
        double HookLength_Right { get; }
        double OutLength_Left { get; }
        double OutLength_Right { get; }
    }
}
