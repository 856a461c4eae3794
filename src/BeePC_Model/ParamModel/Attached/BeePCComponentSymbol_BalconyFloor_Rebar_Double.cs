/*
 * Places a rebar family instance on the upward face of a balcony floor instance, and reads such an
 * instance back into an editable settings object. OnCreateInstance takes two inputs: the nested
 * creator for the rebar's own settings, and a BalconyFloorFamilySymbolEnt for the slab layer
 * values. It writes family parameters and schema strings, then rotates the new element. The nested
 * class's constructor reads back the same parameter names and schema keys, so the key strings on
 * both sides must stay identical. Mirror and GetCopy adjust or duplicate these settings before
 * another placement.
 */
using System;
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.ParamModel.Attached
{
    /// <summary>
    /// Each component built from this symbol reports the Adjust component type and is placed
    /// relative to a host floor instance.
    /// </summary>
    public class BeePCComponentSymbol_BalconyFloor_Rebar_Double : BeePCComponentSymbolBase
    {
        public override BeePC_BaseModel.Enum.GJTypeEume GJType => BeePC_BaseModel.Enum.GJTypeEume.NowLog_BalconyFloor_Rebar_Double;
        public override ComponentypeENUM ComponentType => ComponentypeENUM.Adjust;

        public BeePCComponentSymbol_BalconyFloor_Rebar_Double(Autodesk.Revit.DB.FamilySymbol fs) : base(fs)
        {

        }

        /// <summary>
        /// Only the component orientation is set here, to Vertical.
        /// </summary>
        public override void Init()
        {
            this.ComponentOrientation = ComponentOrientationENUM.Vertical;
        }


        /// <summary>
        /// fi is the host floor instance, and xyz is an offset from its location point in the
        /// host's own axes. If no face with a +Z normal is matched at xyz, nothing is created and
        /// null is returned. Otherwise one instance is created, given its parameters and rotated.
        /// </summary>
        protected override Autodesk.Revit.DB.FamilyInstance OnCreateInstance(Autodesk.Revit.DB.FamilyInstance fi, Autodesk.Revit.DB.XYZ xyz, IComponentInstanceCreator componentInstanceCreator, BaseElementParamEnt baseElementParamEnt)
        {
            Autodesk.Revit.DB.FamilyInstance curFamilyInstance = null;
            BeePCComponentInstance_BalconyFloor_Rebar_Double instanceCreator = componentInstanceCreator as BeePCComponentInstance_BalconyFloor_Rebar_Double;
            // If the parameter entity is not a BalconyFloorFamilySymbolEnt, this is null, and the
            // slab thickness, material and height parameters keep the family's own values.
            BalconyFloorFamilySymbolEnt baseSymbolEnt = baseElementParamEnt as BalconyFloorFamilySymbolEnt;
            XYZ location = (fi.Location as LocationPoint).Point;
            Face hostFace = fi.GetFace_ByFaceNormalAndOrigin(XYZ.BasisZ, xyz, false);
            if (hostFace != null)
            {
                // Turns the offset from host axes to world axes, using the angle from +X to the
                // host's hand direction. The rotation is about the origin, so only the direction
                // changes. For a host whose hand points along +Y, an offset of (100, 0, 0) becomes
                // (0, 100, 0).
                xyz = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfPoint(xyz);
                // The instance is hosted on the face reference with -X as reference direction, and
                // its final heading comes from the rotation at the end.
                curFamilyInstance = fi.Document.Create.NewFamilyInstance(hostFace.Reference, location + xyz, -XYZ.BasisX, Fs);
                SetValue(curFamilyInstance, "钢筋直径", instanceCreator.Diameter.ConvertToInternalUnits());
                SetValue(curFamilyInstance, "钢筋长度", instanceCreator.Length.ConvertToInternalUnits());
                SetValue(curFamilyInstance, "上钢筋平直段长度", instanceCreator.HookLength_Top.ConvertToInternalUnits());
                SetValue(curFamilyInstance, "下钢筋平直段长度", instanceCreator.HookLength_Bottom.ConvertToInternalUnits());
                // The bend radius is derived as 2.5 times the diameter, so a diameter of 12 gives
                // 30.
                SetValue(curFamilyInstance, "钢筋转弯半径", (instanceCreator.Diameter * 2.5).ConvertToInternalUnits());
                SetValue(curFamilyInstance, "钢筋中心距", instanceCreator.Distance.ConvertToInternalUnits());
                SetValue(curFamilyInstance, "钢筋类型", instanceCreator.Mode);
                // The creator constructor parses these strings back. The enum is stored as its
                // integer value and the flags as bool.ToString() text, which bool.TryParse
                // accepts.
                curFamilyInstance.WriteSchemaPToElment("Parent", instanceCreator.Parent.ToString());
                curFamilyInstance.WriteSchemaPToElment("RebarPositonMode", ((int)instanceCreator.RebarPositonMode).ToString());
                curFamilyInstance.WriteSchemaPToElment("IsSameTo_Top", instanceCreator.IsSameTo_Top.ToString());
                curFamilyInstance.WriteSchemaPToElment("IsSameTo_Bottom", instanceCreator.IsSameTo_Bottom.ToString());
                if (baseSymbolEnt != null)
                {
                    SetValue(curFamilyInstance, "板厚", baseSymbolEnt.BalconyThickness.ConvertToInternalUnits());
                    // C# % keeps the dividend's sign, so Abs is taken and both 0 and PI are
                    // tested. Angles of 0, PI, -PI and 2PI take this branch, while PI/2 goes to
                    // the else branch.
                    if (Math.Abs(instanceCreator.GlobalAngle % Math.PI).IsAlmostEqualTo(0)
                        || Math.Abs(instanceCreator.GlobalAngle % Math.PI).IsAlmostEqualTo(Math.PI))
                    {
                        // Example: with BalconyThickness 100, PouringThickness 60,
                        // ProtectBoardThickness 15 and Diameter 12, the top height is 100 + 60 -
                        // 15 - 12 = 133.
                        if (instanceCreator.RebarPositonMode == BeePCComponentInstance_BalconyFloor_Rebar_Double.RebarPositonModeENUM.Top)
                        {
                            SetValue(curFamilyInstance, "钢筋材质", baseSymbolEnt.Rebar1_Material);
                            SetValue(curFamilyInstance, "钢筋位置", (baseSymbolEnt.BalconyThickness + baseSymbolEnt.PouringThickness -baseSymbolEnt.ProtectBoardThickness - instanceCreator.Diameter).ConvertToInternalUnits());
                        }
                        else
                        {
                            // Every mode other than Top lands here. The bottom layer sits
                            // Rebar4Diameter above ProtectBoardThickness + PouringThickness, so
                            // 15, 60 and 10 give 85.
                            SetValue(curFamilyInstance, "钢筋材质", baseSymbolEnt.Rebar3_Material);
                            SetValue(curFamilyInstance, "钢筋位置", (baseSymbolEnt.ProtectBoardThickness +baseSymbolEnt.PouringThickness+ baseSymbolEnt.Rebar4Diameter).ConvertToInternalUnits());
                        }
                    }
                    else
                    {
                        // In the other direction, the top height also subtracts Rebar1Diameter, so
                        // the example values with Rebar1Diameter 10 give 123. The bottom height
                        // drops the Rebar4Diameter term, giving 75.
                        if (instanceCreator.RebarPositonMode == BeePCComponentInstance_BalconyFloor_Rebar_Double.RebarPositonModeENUM.Top)
                        {
                            SetValue(curFamilyInstance, "钢筋材质", baseSymbolEnt.Rebar2_Material);
                            SetValue(curFamilyInstance, "钢筋位置", (baseSymbolEnt.BalconyThickness + baseSymbolEnt.PouringThickness-baseSymbolEnt.ProtectBoardThickness-baseSymbolEnt.Rebar1Diameter- instanceCreator.Diameter).ConvertToInternalUnits());
                        }
                        else
                        {
                            SetValue(curFamilyInstance, "钢筋材质", baseSymbolEnt.Rebar4_Material);
                            SetValue(curFamilyInstance, "钢筋位置", (baseSymbolEnt.ProtectBoardThickness + baseSymbolEnt.PouringThickness).ConvertToInternalUnits());
                        }
                    }
                }
                    // Rotation comes after all parameters are set and adds the host's hand angle
                    // to the stored relative angle.
                    ElementTransformUtils.RotateElement(fi.Document, curFamilyInstance.Id,
                    Line.CreateBound(location + xyz, location + xyz + XYZ.BasisZ),
                    instanceCreator.GlobalAngle + XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ));
            }
            // This is null when no host face was matched.
            return curFamilyInstance;
        }

        /// <summary>
        /// Builds the settings from an existing rebar instance, or returns the defaults when fi is
        /// null.
        /// </summary>
        public override IComponentInstanceCreator GetInstanceCreator(FamilyInstance fi)
        {
            return new BeePCComponentInstance_BalconyFloor_Rebar_Double(fi);
        }

        /// <summary>
        /// Holds one rebar's editable settings. Lengths are kept in the units
        /// ConvertFromInternalUnits yields and are converted back when written to the family.
        /// </summary>
        public class BeePCComponentInstance_BalconyFloor_Rebar_Double : BeePCComponentInstanceCreator
        {
            /// <summary>
            /// Persisted in schema data as its integer value, where Top is 1 and Bottom is 2.
            /// </summary>
            public enum RebarPositonModeENUM
            {
                Top = 1,
                Bottom
            }
            /// <summary>
            /// Round-trips through an integer family parameter. Mirror exchanges the values 3 and
            /// 5, and 4 and 6.
            /// </summary>
            public int Mode { get; set; }
            public double Length { get; set; }
            public double Diameter { get; set; }
            public double HookLength_Top { get; set; }
            public double HookLength_Bottom { get; set; }
            /// <summary>
            /// Written to its own family parameter next to the length values.
            /// </summary>
            public double Distance { get; set; }
            public RebarPositonModeENUM RebarPositonMode { get; set; }
            public bool IsSameTo_Top { get; set; }
            public bool IsSameTo_Bottom { get; set; }
            public override bool IsHasParent => true;

            /// <summary>
            /// Leaves every property at its type default, which GetCopy then overwrites with the
            /// assigned settings.
            /// </summary>
            public BeePCComponentInstance_BalconyFloor_Rebar_Double()
            {

            }

            /// <summary>
            /// With a null instance, fixed defaults apply: diameter 12, length 500, both hooks 60,
            /// spacing 200, Top, parent 0 and angle 0. Otherwise every value is read from the
            /// parameters and schema strings that OnCreateInstance wrote.
            /// </summary>
            public BeePCComponentInstance_BalconyFloor_Rebar_Double(FamilyInstance fi)
                : base(fi)
            {
                if (fi == null)
                {
                    Mode = 0;
                    Diameter = 12;
                    Length = 500;
                    HookLength_Top = 60;
                    HookLength_Bottom = 60;
                    Distance = 200;
                    RebarPositonMode = RebarPositonModeENUM.Top;
                    Parent = 0;
                    IsSameTo_Top = false;
                    IsSameTo_Bottom = false;

                    GlobalAngle = 0;

                }
                else
                {
                    Mode =  GetValue_Int(fi, "钢筋类型");
                    Diameter = GetValue_Double(fi, "钢筋直径").ConvertFromInternalUnits();
                    Length = GetValue_Double(fi, "钢筋长度").ConvertFromInternalUnits();
                    HookLength_Top = GetValue_Double(fi, "上钢筋平直段长度").ConvertFromInternalUnits();
                    HookLength_Bottom = GetValue_Double(fi, "下钢筋平直段长度").ConvertFromInternalUnits();
                    Distance = GetValue_Double(fi, "钢筋中心距").ConvertFromInternalUnits();
                    
                    // Any integer is cast without a range check, so a stored 3 becomes an enum
                    // value that OnCreateInstance treats as not Top. Missing or non-numeric text
                    // falls back to Top.
                    if (int.TryParse(fi.ReadSchemaPFromElement("RebarPositonMode"), out int tempInt))
                    {
                        RebarPositonMode = (RebarPositonModeENUM)tempInt;
                    }
                    else
                    {
                        RebarPositonMode = RebarPositonModeENUM.Top;
                    }
                    // Parent becomes 0 when the schema string is missing or is not an integer.
                    if(int.TryParse(fi.ReadSchemaPFromElement("Parent"),out tempInt))
                    {
                        Parent = tempInt;
                    }
                    else
                    {
                        Parent = 0;
                    }
                    // A flag reads as false unless the stored text parses as a bool.
                    if(bool.TryParse(fi.ReadSchemaPFromElement("IsSameTo_Top"),out bool tempB))
                    {
                        IsSameTo_Top = tempB;
                    }
                    else
                    {
                        IsSameTo_Top = false;
                    }
                    if(bool.TryParse(fi.ReadSchemaPFromElement("IsSameTo_Bottom"),out bool tempBa))
                    {
                        IsSameTo_Bottom = tempBa;
                    }
                    else
                    {
                        IsSameTo_Bottom = false;
                    }

                    // Gives the relative angle: the angle from -X to this instance's hand
                    // direction, minus the angle from +X to the host's hand direction. The host is
                    // cast to FamilyInstance here.
                    this.GlobalAngle = (-XYZ.BasisX).AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ)
                        - XYZ.BasisX.AngleOnPlaneTo((fi.Host as FamilyInstance).HandOrientation, XYZ.BasisZ);
                }

            }

            /// <summary>
            /// Acts only for a horizontal mirror when the rebar lies at PI/2 modulo PI, such as
            /// PI/2, 3PI/2 or -PI/2. It then swaps the top and bottom hook lengths and IsSameTo
            /// flags, and swaps Mode 3 with 5 and 4 with 6. Other modes and GlobalAngle stay as
            /// they are.
            /// </summary>
            public override void Mirror(bool isHorizontal)
            {
                if (isHorizontal && Math.Abs(GlobalAngle % Math.PI).IsAlmostEqualTo(Math.PI / 2))
                {
                    var HookLength_Tempt = HookLength_Top;
                    HookLength_Top = HookLength_Bottom;
                    HookLength_Bottom = HookLength_Tempt;

                    var IsSameTo_Temp = IsSameTo_Top;
                    IsSameTo_Top = IsSameTo_Bottom;
                    IsSameTo_Bottom = IsSameTo_Temp;

                    if (Mode == 3)
                    {
                        Mode = 5;
                    }
                    else if (Mode == 5)
                    {
                        Mode = 3;
                    }

                    else if (Mode == 4)
                    {
                        Mode = 6;
                    }
                    else if (Mode == 6)
                    {
                        Mode = 4;
                    }
                }
            }

            /// <summary>
            /// Builds the copy through the parameterless constructor and assigns the listed rebar
            /// settings.
            /// </summary>
            public override IComponentInstanceCreator GetCopy()
            {
                return new BeePCComponentInstance_BalconyFloor_Rebar_Double()
                {
                    Mode = Mode,
                    Length = Length,
                    Diameter = Diameter,
                    HookLength_Top = HookLength_Top,
                    HookLength_Bottom = HookLength_Bottom,
                    Distance = Distance,
                    RebarPositonMode = RebarPositonMode,
                    IsSameTo_Top = IsSameTo_Top,
                    IsSameTo_Bottom = IsSameTo_Bottom
                };
            }
        }


    }
}
