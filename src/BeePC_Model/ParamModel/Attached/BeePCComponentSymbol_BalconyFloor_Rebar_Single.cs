/*
 * Creates a face-hosted rebar family instance on a balcony floor instance, and restores its
 * settings from an existing instance. The symbol's OnCreateInstance matches an upward face of the
 * host and places the rebar at a host-relative offset. It writes diameter, length, hook, bend
 * radius and mode parameters, and chooses material and height from the slab entity by direction
 * and layer. The nested creator rebuilds those settings from the same parameter names and schema
 * keys, so writer and reader must stay in step. Unlike the spacing-carrying variant, no spacing
 * value is stored.
 */
using System;
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.ParamModel.Attached
{
    /// <summary>
    /// Pairs its symbol with the nested creator class and reports the Adjust component type.
    /// </summary>
    public class BeePCComponentSymbol_BalconyFloor_Rebar_Single : BeePCComponentSymbolBase
    {
        public override BeePC_BaseModel.Enum.GJTypeEume GJType => BeePC_BaseModel.Enum.GJTypeEume.NowLog_BalconyFloor_Rebar_Single;
        public override ComponentypeENUM ComponentType => ComponentypeENUM.Adjust;

        public BeePCComponentSymbol_BalconyFloor_Rebar_Single(Autodesk.Revit.DB.FamilySymbol fs) : base(fs)
        {

        }

        /// <summary>
        /// Sets only the component orientation, to Vertical.
        /// </summary>
        public override void Init()
        {
            this.ComponentOrientation =  ComponentOrientationENUM.Vertical;
        }


        /// <summary>
        /// Returns null when the host has no +Z face at the given offset; otherwise it returns the
        /// new, rotated rebar instance. The offset is expressed in the host's axes and added to the
        /// host's location point.
        /// </summary>
        protected override Autodesk.Revit.DB.FamilyInstance OnCreateInstance(Autodesk.Revit.DB.FamilyInstance fi, Autodesk.Revit.DB.XYZ xyz, IComponentInstanceCreator componentInstanceCreator,BaseElementParamEnt baseElementParamEnt)
        {
            Autodesk.Revit.DB.FamilyInstance curFamilyInstance = null;
            BeePCComponentInstance_BalconyFloor_Rebar_Single instanceCreator = componentInstanceCreator as BeePCComponentInstance_BalconyFloor_Rebar_Single;
            // A null result here skips the slab thickness, material and height parameters.
            BalconyFloorFamilySymbolEnt baseSymbolEnt = baseElementParamEnt as BalconyFloorFamilySymbolEnt;
            XYZ location = (fi.Location as LocationPoint).Point;
            Face hostFace = fi.GetFace_ByFaceNormalAndOrigin(XYZ.BasisZ, xyz, false);
            if (hostFace != null)
            {
                // Rotates the offset by the host's hand angle from +X, so that it follows the
                // host's heading. For a hand direction of +Y, (0, 50, 0) becomes (-50, 0, 0).
                xyz = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfPoint(xyz);
                // -X is passed as reference direction, and the later rotation sets the final
                // heading.
                curFamilyInstance = fi.Document.Create.NewFamilyInstance(hostFace.Reference, location + xyz, -XYZ.BasisX, Fs);
                SetValue(curFamilyInstance, "钢筋直径",instanceCreator.Diameter.ConvertToInternalUnits());
                SetValue(curFamilyInstance, "钢筋长度",instanceCreator.Length.ConvertToInternalUnits());
                SetValue(curFamilyInstance, "上钢筋平直段长度",instanceCreator.HookLength_Top.ConvertToInternalUnits());
                SetValue(curFamilyInstance, "下钢筋平直段长度",instanceCreator.HookLength_Bottom.ConvertToInternalUnits());
                // Bend radius is 2.5 times the diameter, for example 16 gives 40.
                SetValue(curFamilyInstance, "钢筋转弯半径",(instanceCreator.Diameter *2.5).ConvertToInternalUnits());
                SetValue(curFamilyInstance, "钢筋类型",instanceCreator.Mode);
                // Schema strings that the creator constructor parses back: the enum as an integer
                // and the flags as bool text.
                curFamilyInstance.WriteSchemaPToElment("Parent", instanceCreator.Parent.ToString());
                curFamilyInstance.WriteSchemaPToElment("RebarPositonMode", ((int)instanceCreator.RebarPositonMode).ToString());
                curFamilyInstance.WriteSchemaPToElment("IsSameTo_Top", instanceCreator.IsSameTo_Top.ToString());
                curFamilyInstance.WriteSchemaPToElment("IsSameTo_Bottom", instanceCreator.IsSameTo_Bottom.ToString());
                if (baseSymbolEnt != null)
                {
                    SetValue(curFamilyInstance, "板厚", baseSymbolEnt.BalconyThickness.ConvertToInternalUnits());
                    // Abs is needed because % keeps the sign of GlobalAngle. Testing both ends
                    // catches results just under PI, so any multiple of PI counts as this
                    // direction.
                    if (Math.Abs(instanceCreator.GlobalAngle% Math.PI).IsAlmostEqualTo(0)
                        || Math.Abs(instanceCreator.GlobalAngle % Math.PI).IsAlmostEqualTo(Math.PI))
                    {
                        // With BalconyThickness 120, PouringThickness 60, ProtectBoardThickness 20
                        // and Diameter 10, the top height is 120 + 60 - 20 - 10 = 150.
                        if (instanceCreator.RebarPositonMode == BeePCComponentInstance_BalconyFloor_Rebar_Single.RebarPositonModeENUM.Top)
                        {
                            SetValue(curFamilyInstance, "钢筋材质", baseSymbolEnt.Rebar1_Material);
                            SetValue(curFamilyInstance, "钢筋位置",(baseSymbolEnt.BalconyThickness+baseSymbolEnt.PouringThickness- baseSymbolEnt.ProtectBoardThickness-instanceCreator.Diameter).ConvertToInternalUnits());
                        }
                        else
                        {
                            // Reached for Bottom or any other stored mode. The height is
                            // ProtectBoardThickness + PouringThickness + Rebar4Diameter, for
                            // example 20 + 60 + 8 = 88.
                            SetValue(curFamilyInstance, "钢筋材质", baseSymbolEnt.Rebar3_Material);
                            SetValue(curFamilyInstance, "钢筋位置",(baseSymbolEnt.ProtectBoardThickness+baseSymbolEnt.PouringThickness+ baseSymbolEnt.Rebar4Diameter).ConvertToInternalUnits());
                        }
                    }
                    else
                    {
                        // At other angles, the top height also subtracts Rebar1Diameter, so with
                        // Rebar1Diameter 8 the example gives 142. The bottom height is
                        // ProtectBoardThickness + PouringThickness, giving 80.
                        if(instanceCreator.RebarPositonMode == BeePCComponentInstance_BalconyFloor_Rebar_Single.RebarPositonModeENUM.Top)
                        { 
                            SetValue(curFamilyInstance, "钢筋材质", baseSymbolEnt.Rebar2_Material);
                            SetValue(curFamilyInstance, "钢筋位置",(baseSymbolEnt.BalconyThickness + baseSymbolEnt.PouringThickness- baseSymbolEnt.ProtectBoardThickness- baseSymbolEnt.Rebar1Diameter- instanceCreator.Diameter).ConvertToInternalUnits());
                        }
                        else
                        {
                            SetValue(curFamilyInstance, "钢筋材质", baseSymbolEnt.Rebar4_Material);
                            SetValue(curFamilyInstance, "钢筋位置", (baseSymbolEnt.ProtectBoardThickness + baseSymbolEnt.PouringThickness).ConvertToInternalUnits());
                        }
                    }
                }
                // Rotation is applied last, about a vertical axis through the insertion point, and
                // combines the stored relative angle with the host's hand angle. The constructor
                // reverses the same sum when it reads the angle back.
                ElementTransformUtils.RotateElement(fi.Document, curFamilyInstance.Id,
                    Line.CreateBound(location + xyz, location + xyz + XYZ.BasisZ),
                    instanceCreator.GlobalAngle + XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ));
            }
            // Null if no matching host face was found.
            return curFamilyInstance;
        }

        /// <summary>
        /// Reads settings from an existing instance, or gives defaults when fi is null.
        /// </summary>
        public override IComponentInstanceCreator GetInstanceCreator(FamilyInstance fi)
        {
            return new BeePCComponentInstance_BalconyFloor_Rebar_Single(fi);
        }

        /// <summary>
        /// Editable settings for one rebar instance, kept in the units ConvertFromInternalUnits
        /// returns.
        /// </summary>
        public class BeePCComponentInstance_BalconyFloor_Rebar_Single : BeePCComponentInstanceCreator
        {
            /// <summary>
            /// Stored as its integer: Top is 1, Bottom is 2.
            /// </summary>
            public enum RebarPositonModeENUM
            {
                Top = 1,
                Bottom
            }
            /// <summary>
            /// Kept in an integer family parameter; a horizontal mirror exchanges 3 with 5 and 4
            /// with 6.
            /// </summary>
            public int Mode { get; set; }
            public double Length { get; set; }
            public double Diameter { get; set; }
            public double HookLength_Top { get; set; }
            public double HookLength_Bottom { get; set; }
            public RebarPositonModeENUM RebarPositonMode { get; set; }
            public bool IsSameTo_Top { get; set; }
            public bool IsSameTo_Bottom { get; set; }
            public override bool IsHasParent => true;

            /// <summary>
            /// Used by GetCopy, which assigns the settings after construction.
            /// </summary>
            public BeePCComponentInstance_BalconyFloor_Rebar_Single()
            {

            }

            /// <summary>
            /// A null instance yields defaults: diameter 12, length 500, hooks 60, Top, parent 0
            /// and angle 0. Otherwise parameters are converted from internal units and schema
            /// strings are parsed with fallbacks.
            /// </summary>
            public BeePCComponentInstance_BalconyFloor_Rebar_Single(FamilyInstance fi)
                : base(fi)
            {
                if (fi == null)
                {
                    Mode = 0;
                    Diameter = 12;
                    Length = 500;
                    HookLength_Top = 60;
                    HookLength_Bottom = 60;
                    RebarPositonMode = RebarPositonModeENUM.Top;
                    Parent = 0;
                    IsSameTo_Top = false;
                    IsSameTo_Bottom = false;

                    GlobalAngle = 0;

                }
                else
                {
                    Mode = GetValue_Int(fi, "钢筋类型");
                    Diameter = GetValue_Double(fi, "钢筋直径").ConvertFromInternalUnits();
                    Length = GetValue_Double(fi, "钢筋长度").ConvertFromInternalUnits();
                    HookLength_Top = GetValue_Double(fi, "上钢筋平直段长度").ConvertFromInternalUnits();
                    HookLength_Bottom = GetValue_Double(fi, "下钢筋平直段长度").ConvertFromInternalUnits();

                    // An integer outside 1 and 2 is still cast and later treated as not Top.
                    // Unparsable text gives Top.
                    if (int.TryParse(fi.ReadSchemaPFromElement("RebarPositonMode"), out int tempInt))
                    {
                        RebarPositonMode = (RebarPositonModeENUM)tempInt;
                    }
                    else
                    {
                        RebarPositonMode = RebarPositonModeENUM.Top;
                    }
                    // Parent falls back to 0 when absent or non-numeric.
                    if(int.TryParse(fi.ReadSchemaPFromElement("Parent"),out tempInt))
                    {
                        Parent = tempInt;
                    }
                    else
                    {
                        Parent = 0;
                    }

                    // Each flag falls back to false when its text does not parse.
                    if(bool.TryParse(fi.ReadSchemaPFromElement("IsSameTo_Top"),out bool tempB))
                    {
                        IsSameTo_Top = tempB;
                    }
                    else
                    {
                        IsSameTo_Top = false;
                    }

                    if (bool.TryParse(fi.ReadSchemaPFromElement("IsSameTo_Bottom"), out bool tempBa))
                    {
                        IsSameTo_Bottom = tempBa;
                    }
                    else
                    {
                        IsSameTo_Bottom = false;
                    }

                    // Inverts the creation rotation by subtracting the host's hand angle from the
                    // angle between -X and this instance's hand direction. This relies on the host
                    // being a FamilyInstance.
                    this.GlobalAngle = (-XYZ.BasisX).AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ)
                        - XYZ.BasisX.AngleOnPlaneTo((fi.Host as FamilyInstance).HandOrientation, XYZ.BasisZ);
                }
            }

            /// <summary>
            /// Only a horizontal mirror at PI/2 modulo PI changes anything. For an angle of -PI/2,
            /// Abs(-PI/2 % PI) is PI/2, so it applies. It swaps the hook lengths and IsSameTo flags
            /// between top and bottom and remaps modes 3, 4, 5 and 6, leaving GlobalAngle
            /// untouched.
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

                    if(Mode ==3)
                    {
                        Mode = 5;
                    }
                    else if(Mode == 5)
                    {
                        Mode = 3;
                    }

                    else if(Mode == 4)
                    {
                        Mode = 6;
                    }
                    else if(Mode == 6)
                    {
                        Mode = 4;
                    }
                }
            }

            /// <summary>
            /// Creates a fresh object through the parameterless constructor and assigns the listed
            /// settings.
            /// </summary>
            public override IComponentInstanceCreator GetCopy()
            {
                return new BeePCComponentInstance_BalconyFloor_Rebar_Single()
                {
                    Mode = Mode,
                    Length = Length,
                    Diameter = Diameter,
                    HookLength_Top = HookLength_Top,
                    HookLength_Bottom = HookLength_Bottom,
                    RebarPositonMode = RebarPositonMode,
                    IsSameTo_Top = IsSameTo_Top,
                    IsSameTo_Bottom = IsSameTo_Bottom
                };
            }
        }
    }
}
