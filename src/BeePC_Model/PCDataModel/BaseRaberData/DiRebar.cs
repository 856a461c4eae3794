/*
 * Pairs two AnchorRebarXYZ records, RebarSp and RebarEp, on top of absSubModel's name and level.
 */
using Autodesk.Revit.DB;

namespace BeePC_Model.PCDataModel.BaseRaberData
{
    public class DiRebar : absSubModel
    {
        public AnchorRebarXYZ RebarSp { get; set; }
        public AnchorRebarXYZ RebarEp { get; set; }
    }
}
