/*
 * Takes a snapshot of an embedded nut's geometry from a Revit family type when constructed. Each
 * dimension is read from the FamilySymbol and converted to millimetres, and the skew-rebar angle
 * is converted to decimal degrees. Every property has a private setter, so later edits to the
 * family type do not reach an existing instance. The caller supplies the plan angles and whether
 * skew rebar exists, and these are stored beside the family values unchanged.
 */
using Autodesk.Revit.DB;
using System;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Hoist_NutSetting
    {
        public Double Height { get; private set; }
        public Double Dia_Big { get; private set; }
        public Double Dia_Small { get; private set; }
        public Double Width_Rebar { get; private set; }
        public Double Dia_Rebar { get; private set; }

        //斜拉筋相关
        public Double Dia_RebarSkew { get; private set; }
        public Double Width_RebarSkew { get; private set; }
        public Double Length_RebarSkew { get; private set; }
        public Double Angle_RebarSkew { get; private set; }
        public Int32 IsVisible_RebarSkew { get; private set; }
        public Double FlatAngle { get; private set; }            //预埋件平面角度
        public Double FlatAngle_RebarSkew { get; private set; }  //预埋件平面角度(原始角度)
        public Boolean IsHasRebarSkew { get; private set; }      //是否具有斜拉筋


        public BeePCChildEnt_Hoist_NutSetting(FamilySymbol fs, double angle, double angle_RebarSkew, Boolean isHasRebarSkew)
        {
            // Revit stores lengths internally in feet, so each read value is converted to
            // millimetres before it is stored.
            this.Height = RevitExpand.ReadParamers(fs, "h").ConvertFromInternalUnits(DisplayUnitType.DUT_MILLIMETERS);
            this.Dia_Big = RevitExpand.ReadParamers(fs, "ΦD").ConvertFromInternalUnits(DisplayUnitType.DUT_MILLIMETERS);
            this.Dia_Small = RevitExpand.ReadParamers(fs, "RD").ConvertFromInternalUnits(DisplayUnitType.DUT_MILLIMETERS);
            this.Width_Rebar = RevitExpand.ReadParamers(fs, "锚固筋dbr").ConvertFromInternalUnits(DisplayUnitType.DUT_MILLIMETERS);
            this.Dia_Rebar = RevitExpand.ReadParamers(fs, "锚固筋Φds").ConvertFromInternalUnits(DisplayUnitType.DUT_MILLIMETERS);

            this.Dia_RebarSkew = RevitExpand.ReadParamers(fs, "斜拉筋Φds").ConvertFromInternalUnits(DisplayUnitType.DUT_MILLIMETERS);
            this.Width_RebarSkew = RevitExpand.ReadParamers(fs, "斜拉筋Φdbr").ConvertFromInternalUnits(DisplayUnitType.DUT_MILLIMETERS);
            this.Length_RebarSkew = RevitExpand.ReadParamers(fs, "斜拉筋L").ConvertFromInternalUnits(DisplayUnitType.DUT_MILLIMETERS);
            // The angle is converted from internal radians to decimal degrees.
            this.Angle_RebarSkew = RevitExpand.ReadParamers(fs, "斜拉筋角度").ConvertFromInternalUnits(DisplayUnitType.DUT_DECIMAL_DEGREES);
            // Read as an integer and kept apart from the isHasRebarSkew argument, which goes to
            // IsHasRebarSkew; the constructor does not reconcile the two.
            this.IsVisible_RebarSkew = RevitExpand.ReadParamersInt(fs, "是否需要斜拉筋");

            // The caller's plan angles are stored as given, with no unit conversion, unlike the
            // family-read angle above.
            this.FlatAngle = angle;
            this.FlatAngle_RebarSkew = angle_RebarSkew;
            IsHasRebarSkew = isHasRebarSkew;
        }
    }
}
