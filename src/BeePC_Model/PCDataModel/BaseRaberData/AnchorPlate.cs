/*
 * Plain data holder pairing an anchor plate diameter with a Revit XYZ point.
 */
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.PCDataModel.BaseRaberData
{
    public class AnchorPlate
    {
        public double Dia { get; set; }
        public XYZ xyz { get; set; }
    }
}
