/*
 * Takes a snapshot of a sling anchor's dimensions from a Revit family type when constructed,
 * converting each to millimetres. The caller's plan angles and skew-rebar flag are stored beside
 * them unchanged. All properties have private setters, so an instance does not change once it is
 * built.
 */
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Hoist_SlingSetting
    {
        public double Diameter_Hole { get; private set; }
        public double Diameter_Big { get; private set; }
        public double Diameter_Small { get; private set; }
        public double Height_DistanceToTop { get; private set; }
        public double Height_Distance { get; private set; }
        public double Height { get; private set; }
        public double FlatAngle { get; private set; }
        public double FlatAngle_RebarSkew { get; private set; }
        public bool IsHasRebarSkew { get; private set; }

        public BeePCChildEnt_Hoist_SlingSetting(FamilySymbol fs, double angle, double angle_RebarSkew, bool isHasRebarSkew)
        {
            // Unlike the nut setting, no angle is read from the family here; all six family values
            // are lengths in millimetres.
            this.Diameter_Hole = RevitExpand.ReadParamers(fs, "R").ConvertFromInternalUnits(DisplayUnitType.DUT_MILLIMETERS);//圆环直径
            this.Diameter_Big = RevitExpand.ReadParamers(fs, "D2").ConvertFromInternalUnits(DisplayUnitType.DUT_MILLIMETERS);//钩筋直径
            this.Diameter_Small = RevitExpand.ReadParamers(fs, "D").ConvertFromInternalUnits(DisplayUnitType.DUT_MILLIMETERS);//直筋直径
            this.Height_DistanceToTop = RevitExpand.ReadParamers(fs, "s").ConvertFromInternalUnits(DisplayUnitType.DUT_MILLIMETERS);//直筋到顶的距离
            this.Height_Distance = RevitExpand.ReadParamers(fs, "A").ConvertFromInternalUnits(DisplayUnitType.DUT_MILLIMETERS);//直筋长度
            this.Height = RevitExpand.ReadParamers(fs, "L").ConvertFromInternalUnits(DisplayUnitType.DUT_MILLIMETERS);//总高

            // The angles come from the caller and are kept without unit conversion.
            this.FlatAngle = angle;//预埋件平面角度
            this.FlatAngle_RebarSkew = angle_RebarSkew;//预埋件平面角度
            this.IsHasRebarSkew = isHasRebarSkew;//是否具有斜拉筋
        }


    }
}
