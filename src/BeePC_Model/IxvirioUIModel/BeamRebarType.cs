/*
 * Four beam rebar kinds with fixed values 0 to 3; an unset field of this type defaults to DiRebar.
 */
namespace BeePC_Model.IxvirioUIModel
{
    public enum BeamRebarType
    {
        DiRebar = 0,
        LaRebar = 1,
        GuRebar = 2,
        YaoRebar = 3
    }
}
