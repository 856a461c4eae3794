/*
 * Exposes a precast column's design data, held in millimetres by a ColumnFamilySymbolEnt, as
 * feet-based values and world-space geometry for its rebars, hoops, lacings, sleeves, key slots,
 * vent, hoses and hoist points. The constructor passes the Revit FamilyInstance and the symbol
 * entity to PCBaseModel, reads an optional instance parameter into ThunderTagVisible, converts the
 * beam height and then builds the plan bound and diagonal centre line. Most properties read the
 * symbol entity on demand, convert lengths with MMToFeet and map points through TransfromPt or
 * TransfromCurve, which add a half-length and half-width shift to the inherited transform. Nothing
 * is cached, so each read of a list property builds a new list. Compare and GetPCProfile serve the
 * serial-number and profile interfaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_BaseModel.CommonInterface.Serial;
using BeePC_BaseModel.CommonModel;
using BeePC_ResourceLibrary.RevitLibrary;
using BeePC_Model.ParamModel.Interface;
using BeePC_Model.ParamModel;
using BeePC_BaseModel.Enum;
using BeePC_Model.PCDataModel.BaseRaberData;
using BeePC_Model.PCDataModel.GjDataModel;
using BeePC_Model.PCDataModel.Interface;

namespace BeePC_Model.PCDataModel
{
    /// <summary>
    /// Dimensions _dwidth, _dlength, _dheight, the axes _vecX and _vecY, _basePt, _boundBox and the
    /// base transforms are inherited from PCBaseModel; this class only adds the column-specific
    /// parameter mapping and the plan-centre shift.
    /// </summary>
    public class ColumnDataModel : PCBaseModel,IPCSerialNum<ColumnDataModel>,IOrderpcData,IProfile
    {
        /// <summary>
        /// Source of every column parameter read below; its lengths are in millimetres and are
        /// converted to feet on each read, so changes to the entity show up on the next property
        /// access.
        /// </summary>
        ColumnFamilySymbolEnt _columnSymbolEnt;
        /// <summary>
        /// Beam height in feet, fixed at construction; it lowers the bottom of the bound box below
        /// the base point.
        /// </summary>
        readonly double _beamHeight;
        /// <summary>
        /// Diagonal of the plan bound from its LBpoint to its RTpoint, built in BoundBoxIni;
        /// CenterP is its midpoint.
        /// </summary>
        Line _cenLine;
        Bound _bound;

        /// <summary>
        /// Each length getter in this block converts the symbol's millimetre value to feet when
        /// read, e.g. a 300 mm pedestal thickness returns about 0.984 ft.
        /// </summary>
        public double ThinknessPedestal 
        {
            get
            {
                return _columnSymbolEnt.Thinkness_Pedestal.MMToFeet();
            }
        }

        /// <summary>
        /// These three return the inherited dimensions unchanged, already in feet, unlike the
        /// symbol-based getters that convert from millimetres.
        /// </summary>
        public double ColumnWidth
        {
            get { return _dwidth; }
        }
        public double ColumnLength
        {
            get { return _dlength; }
        }
        public double ColumnHeight
        {
            get { return _dheight; }
        }
        public double BeamHeight
        {
            get { return _beamHeight; }
        }
        
        public double HoopDia
        {
            get
            {
                return _columnSymbolEnt.Hooping_Diameter.MMToFeet();
            }
        }
        public double CornerRebarDia 
        {
            get 
            {
                return _columnSymbolEnt.Corner_Rebar_Diameter_Up.MMToFeet();
            }
        }
        public double BRebarDia 
        {
            get 
            {
                return _columnSymbolEnt.B_Rebar_Diameter_Up.MMToFeet();
            }
        }
        public double HRebarDia
        {
            get
            {
                return _columnSymbolEnt.H_Rebar_Diameter_Up.MMToFeet();
            }
        }
        public double CornerEndOutLength
        {
            get
            {
                return _columnSymbolEnt.Corner_Depth_L2.MMToFeet();
            }
        }
        public double CornerStartOutLength
        {
            get
            {
                return _columnSymbolEnt.Corner_Depth_L1.MMToFeet();
            }
        }
        public double BRebarEndOutLength
        {
            get
            {
                return _columnSymbolEnt.B_Depth_L2.MMToFeet();
            }
        }
        public double BRebarStartOutLength
        {
            get 
            {
                return _columnSymbolEnt.B_Depth_L1.MMToFeet();
            }
        }
        public double HRebarEndOutLength
        {
            get 
            {
                return _columnSymbolEnt.H_Depth_L2.MMToFeet();
            }
        }
        public double HRebarStartOutLength
        {
            get 
            {
                return _columnSymbolEnt.H_Depth_L1.MMToFeet();
            }
        }

        /// <summary>
        /// Hoop counts are passed through without unit conversion, only widened to double.
        /// </summary>
        public double BHoopCount 
        {
            get
            {
                return _columnSymbolEnt.B_Hooping_Count;
            }
        }
        public double HHoopCount
        {
            get
            {
                return _columnSymbolEnt.H_Hooping_Count;
            }
        }

        /// <summary>
        /// Visibility values here are raw integer flags from the symbol entity; other members in
        /// this class treat the value 1 as visible.
        /// </summary>
        public int BBraceVisible
        {
            get
            {
                return _columnSymbolEnt.B_Lacing_IsVisible;
            }
        }
        public int HBraceVisible
        {
            get
            {
                return _columnSymbolEnt.H_Lacing_IsVisible;
            }
        }

        /// <summary>
        /// Set only in the constructor; it stays false when the instance lacks the parameter it is
        /// read from.
        /// </summary>
        public bool ThunderTagVisible { get; private set; }

        public int RoughIsVisible
        {
            get
            {
                return _columnSymbolEnt.Rough_IsVisible;
            }
        }

        public double HornRebarDisSide
        {
            get
            {
                return _columnSymbolEnt.Corner_DistanceToEdge.MMToFeet();
            }
        }
        public double HornSleeveDia
        {
            get
            {
                return _columnSymbolEnt.Corner_Sleeve_OutSideDiameter.MMToFeet();
            }
        }
        public double BSideSleeveDia
        {
            get
            {
                return _columnSymbolEnt.B_Sleeve_OutSideDiameter.MMToFeet();
            }
        }
        public double HSideSleeveDia
        {
            get
            {
                return _columnSymbolEnt.H_Sleeve_OutSideDiameter.MMToFeet();
            }
        }

        /// <summary>
        /// Hoop spacings for the lower densified, upper densified and ordinary zones of the corner
        /// rebars, each converted from millimetres to feet.
        /// </summary>
        public double HoopRebarEncryptDownDis
        {
            get
            {
                return _columnSymbolEnt.Corner_Hooping_Rebar_Distance_EncryptionDown.MMToFeet();
            }
        }
        public double HoopRebarEncryptUpDis
        {
            get
            {
                return _columnSymbolEnt.Corner_Hooping_Rebar_Distance_EncryptionUp.MMToFeet();
            }
        }
        public double HoopRebarUnEncryptDis
        {
            get
            {
                return _columnSymbolEnt.Corner_Hooping_Rebar_Distance_EncryptionUn.MMToFeet();
            }
        }
        public int SleeveBottomHoopRebarVisible
        {
            get
            {
                return _columnSymbolEnt.Corner_Hooping_IsBottomVisible;
            }
        }

   
        /// <summary>
        /// Maps the bottom-hoop flag to an index: exactly 1 gives 1, any other value (0, 2, -1)
        /// gives 0.
        /// </summary>
        public int SleeveHoopRebarPMindex
        {
            get
            {
                if (SleeveBottomHoopRebarVisible == 1)
                    return 1;
                return 0;
            }
        }
        /// <summary>
        /// Builds the same HoopRebar shape as HoopRebarSet, but for the corner sleeve hoops,
        /// inline; corners are transformed to world space while sizes are plain differences of the
        /// local millimetre coordinates.
        /// </summary>
        public List<HoopRebar> HoopRebarsSleeveAbroad
        {
            get
            {
                List<HoopRebar> hoopRebars = new List<HoopRebar>();
                foreach (var item in _columnSymbolEnt.GetHoopings_Corner_Sleeve())
                {
                    HoopRebar hoopLine = new HoopRebar();
                    hoopLine.MinPt = TransfromPt(item.Min);
                    hoopLine.MaxPt = TransfromPt(item.Max);
                    // Width is the hoop's local X extent and Height its local Y extent, e.g. Min
                    // (50, 50) and Max (550, 350) give 500 mm and 300 mm, about 1.640 ft and 0.984
                    // ft.
                    hoopLine.Width = (item.Max.X - item.Min.X).MMToFeet();
                    hoopLine.Height = (item.Max.Y - item.Min.Y).MMToFeet();
                    hoopLine.WgLength = item.EndLength.MMToFeet();
                    hoopLine.Radtrun = item.TurnDiameter.MMToFeet();
                    hoopLine.Dia = item.Diameter.MMToFeet();
                    hoopRebars.Add(hoopLine); 
                }
                return hoopRebars;
            }
            
        }
        /// <summary>
        /// The three densified and ordinary hoop lists all come from the same corner rebar hoops
        /// and differ only by the HoopingType filter in ChangeHoopDataModel; a type with no hoops
        /// yields an empty list.
        /// </summary>
        public List<HoopRebar> HoopRebarsVRebarsEncryptDown
        {
            get
            {
                var sleeveHoops = _columnSymbolEnt.GetHoopings_Corner_Rebar();
                return ChangeHoopDataModel(Column_HoopingTypeENUM.Rebar_EncryptionDown, sleeveHoops);
            }
        }
        public List<HoopRebar> HoopRebarsVRebarsUnEncrypt
        {
            get
            {
                var sleeveHoops = _columnSymbolEnt.GetHoopings_Corner_Rebar();
                return ChangeHoopDataModel(Column_HoopingTypeENUM.Rebar_EncryptionUn, sleeveHoops);
            }
        }
        public List<HoopRebar> HoopRebarsVRebarsEncryptUp
        {
            get
            {
                var sleeveHoops = _columnSymbolEnt.GetHoopings_Corner_Rebar();
                return ChangeHoopDataModel(Column_HoopingTypeENUM.Rebar_EncryptionUp, sleeveHoops);
            }
        }
        /// <summary>
        /// Side hoops for the B and H faces are converted without filtering by hooping type.
        /// </summary>
        public List<HoopRebar> HoopRebarsBSleeve
        {
            get
            {
                List<IBeePCChild_Hooping_Column> sleeveHoops = _columnSymbolEnt.GetHoopings_B_Sleeve().ToList();
                return HoopRebarSet(sleeveHoops);
            }
        }
        public List<HoopRebar> HoopRebarsBRebar
        {
            get
            {
                List<IBeePCChild_Hooping_Column> sleeveHoops = _columnSymbolEnt.GetHoopings_B_Rebar().ToList();
                return HoopRebarSet(sleeveHoops);
            }
        }
        public List<HoopRebar> HoopRebarsHSleeve
        {
            get
            {
                List<IBeePCChild_Hooping_Column> sleeveHoops = _columnSymbolEnt.GetHoopings_H_Sleeve().ToList();
                return HoopRebarSet(sleeveHoops);
            }
        }
        public List<HoopRebar> HoopRebarsHRebar
        {
            get
            {
                List<IBeePCChild_Hooping_Column> sleeveHoops = _columnSymbolEnt.GetHoopings_H_Rebar().ToList();
                return HoopRebarSet(sleeveHoops);
            }
        }

        /// <summary>
        /// Each corner rebar becomes a LineRaber whose start and end are the rebar line's two
        /// points mapped through TransfromPt.
        /// </summary>
        public List<LineRaber> VHornLineRebars
        {
            get
            {
                List<LineRaber> lineRabers = new List<LineRaber>();
                foreach (var item in _columnSymbolEnt.GetRebars_Corner())
                {
                    LineRaber lineRaber = new LineRaber();
                    lineRaber.RaberSp = TransfromPt(item.BeePCLine.XYZ1);
                    lineRaber.RaberEp = TransfromPt(item.BeePCLine.XYZ2);
                    lineRabers.Add(lineRaber);
                }
                return lineRabers;
            }
        }
        /// <summary>
        /// Combines the B-side rebars top first, then bottom; its count sets the B sleeve count and
        /// the B cap count.
        /// </summary>
        public List<LineRaber> VBHornLineRebars
        {
            get
            {
                List<LineRaber> lineRabers = new List<LineRaber>();
                List<IBeePCChild_Rebar> bHorns = _columnSymbolEnt.GetRebars_B_Top().ToList();
                bHorns.AddRange(_columnSymbolEnt.GetRebars_B_Bottom());
                foreach (var item in bHorns)
                {
                    LineRaber lineRaber = new LineRaber();
                    lineRaber.RaberSp = TransfromPt(item.BeePCLine.XYZ1);
                    lineRaber.RaberEp = TransfromPt(item.BeePCLine.XYZ2);
                    lineRabers.Add(lineRaber);
                }
                return lineRabers;
            }
        }
        /// <summary>
        /// Combines the H-side rebars left first, then right; its count sets the H sleeve count and
        /// the H cap count.
        /// </summary>
        public List<LineRaber> VHHornLineRebars
        {
            get
            {
                List<LineRaber> lineRabers = new List<LineRaber>();
                List<IBeePCChild_Rebar> bHorns = _columnSymbolEnt.GetRebars_H_Left().ToList();
                bHorns.AddRange(_columnSymbolEnt.GetRebars_H_Right());
                foreach (var item in bHorns)
                {
                    LineRaber lineRaber = new LineRaber();
                    lineRaber.RaberSp = TransfromPt(item.BeePCLine.XYZ1);
                    lineRaber.RaberEp = TransfromPt(item.BeePCLine.XYZ2);
                    lineRabers.Add(lineRaber);
                }
                return lineRabers;
            }
        }

        /// <summary>
        /// The four lacing lists differ only in the side (B or H) and in whether they come from the
        /// sleeve or the rebar lacings; all go through GetInstanceBraceRebars.
        /// </summary>
        public List<BraceRebar> BBraceSleeveRabers
        {
            get
            {
                return GetInstanceBraceRebars(_columnSymbolEnt.GetLacings_B_Sleeve());
            }
        }
        public List<BraceRebar> BBraceVRRabers
        {
            get
            {
                return GetInstanceBraceRebars(_columnSymbolEnt.GetLacings_B_Rebar());
            }
        }
        public List<BraceRebar> HBraceSleeveRabers
        {
            get
            {
                return GetInstanceBraceRebars(_columnSymbolEnt.GetLacings_H_Sleeve());
            }
        }
        public List<BraceRebar> HBraceVRRabers
        {
            get
            {
                return GetInstanceBraceRebars(_columnSymbolEnt.GetLacings_H_Rebar());
            }
        }


        /// <summary>
        /// Converts each lacing to a BraceRebar: diameter, end length and turn diameter go from
        /// millimetres to feet and both end points are mapped to world space; an empty input gives
        /// an empty list.
        /// </summary>
        private List<BraceRebar> GetInstanceBraceRebars(IEnumerable<IBeePCChild_Lacing_Column> bracerebars)
        {
            List<BraceRebar> braceRebars = new List<BraceRebar>();
            foreach (var item in bracerebars)
            {
                BraceRebar brace = new BraceRebar();
                brace.Dia = item.Diameter.MMToFeet();
                brace.RaberSp = TransfromPt(item.XYZ1);
                brace.RaberEp = TransfromPt(item.XYZ2);
                brace.EndLength = item.EndLength.MMToFeet();
                brace.Radturn = item.TurnDiameter.MMToFeet();
                braceRebars.Add(brace);
            }

            return braceRebars;
        }


        /// <summary>
        /// Applies the inherited transform first, then shifts the result by half the length along
        /// _vecX and half the width along _vecY, so symbol coordinates line up with the column's
        /// plan footprint.
        /// </summary>
        protected override XYZ TransfromPt(XYZ xyz)
        {
            xyz = base.TransfromPt(xyz);
            // Example: a 600 mm by 400 mm column adds about 0.984 ft along _vecX and 0.656 ft
            // along _vecY to every transformed point.
            xyz += _vecX * _dlength / 2;
            xyz += _vecY * _dwidth / 2;
            return xyz;
        }

        /// <summary>
        /// Curve counterpart of TransfromPt: the inherited curve transform followed by one
        /// translation of the same half-length plus half-width offset, so curves and points stay
        /// aligned.
        /// </summary>
        protected Curve TransfromCurve(Curve curve)
        {
            curve = base.TransfromCurve(curve);
            XYZ viewDir1 = _vecX * _dlength / 2;
            XYZ viewDir2 = _vecY * _dwidth / 2;
            Transform transform = Transform.CreateTranslation(viewDir1 + viewDir2);
            curve = curve.CreateTransformed(transform);
            return curve;
        }


        /// <summary>
        /// Per-face rebar lists; VBHornLineRebars and VHHornLineRebars combine these same sources
        /// in a fixed order.
        /// </summary>
        public List<LineRaber> VBTLineRebars
        {
            get
            {
                List<LineRaber> lineRabers = new List<LineRaber>();
                foreach (var item in _columnSymbolEnt.GetRebars_B_Top())
                {
                    LineRaber lineRaber = new LineRaber();
                    lineRaber.RaberSp = TransfromPt(item.BeePCLine.XYZ1);
                    lineRaber.RaberEp = TransfromPt(item.BeePCLine.XYZ2);
                    lineRabers.Add(lineRaber);
                }
                return lineRabers;
            }
        }
        public List<LineRaber> VBBLineRebars
        {
            get
            {
                List<LineRaber> lineRabers = new List<LineRaber>();
                foreach (var item in _columnSymbolEnt.GetRebars_B_Bottom())
                {
                    LineRaber lineRaber = new LineRaber();
                    lineRaber.RaberSp = TransfromPt(item.BeePCLine.XYZ1);
                    lineRaber.RaberEp = TransfromPt(item.BeePCLine.XYZ2);
                    lineRabers.Add(lineRaber);
                }
                return lineRabers;
            }
        }
        public List<LineRaber> VHLLineRebars
        {
            get
            {
                List<LineRaber> lineRabers = new List<LineRaber>();
                foreach (var item in _columnSymbolEnt.GetRebars_H_Left())
                {
                    LineRaber lineRaber = new LineRaber();
                    lineRaber.RaberSp = TransfromPt(item.BeePCLine.XYZ1);
                    lineRaber.RaberEp = TransfromPt(item.BeePCLine.XYZ2);
                    lineRabers.Add(lineRaber);
                }
                return lineRabers;
            }
        }
        public List<LineRaber> VHRLineRebars
        {
            get
            {
                List<LineRaber> lineRabers = new List<LineRaber>();
                foreach (var item in _columnSymbolEnt.GetRebars_H_Right())
                {
                    LineRaber lineRaber = new LineRaber();
                    lineRaber.RaberSp = TransfromPt(item.BeePCLine.XYZ1);
                    lineRaber.RaberEp = TransfromPt(item.BeePCLine.XYZ2);
                    lineRabers.Add(lineRaber);
                }
                return lineRabers;
            }
        }

        public KeySlot KeySlot
        {
            get
            {
                IBeePCChild_KeySlot_Column keySlot = _columnSymbolEnt.GetKeySlot();
                // Unlike the hoops, Width here is the local Y extent and Length the local X
                // extent; a null key slot from the entity makes this getter throw a
                // NullReferenceException.
                return new KeySlot()
                {
                    Width = (keySlot.Max.Y - keySlot.Min.Y).MMToFeet(),
                    Length =( keySlot.Max.X - keySlot.Min.X).MMToFeet(),
                    MinXYZ = TransfromPt(keySlot.Min),
                    MaxXYZ = TransfromPt(keySlot.Max),
                    Depth = keySlot.Depth.MMToFeet(),
                    Distance = keySlot.Distance.MMToFeet()
                };
            }
        }
        /// <summary>
        /// Raw flag for the top key slot; KeySlotTop below does not consult it and always builds a
        /// slot from GetKeySlot_Top.
        /// </summary>
        public int KeySlotIsNeedTop
        {
            get
            {
                return _columnSymbolEnt.KeyPlot_IsNeed_Top;
            }
        }
        public KeySlot KeySlotTop
        {
            get
            {
                IBeePCChild_KeySlot_Column keySlot = _columnSymbolEnt.GetKeySlot_Top();
                return new KeySlot()
                {
                    Width = (keySlot.Max.Y - keySlot.Min.Y).MMToFeet(),
                    Length = (keySlot.Max.X - keySlot.Min.X).MMToFeet(),
                    MinXYZ = TransfromPt(keySlot.Min),
                    MaxXYZ = TransfromPt(keySlot.Max),
                    Depth = keySlot.Depth.MMToFeet(),
                    Distance = keySlot.Distance.MMToFeet()
                };

            }
        }

        /// <summary>
        /// Replaces each vent curve in the list with its translated copy, keeping order and count.
        /// </summary>
        public List<Curve> VectCurves
        {
            get
            {
                List<Curve> curves = _columnSymbolEnt.GetVent().Curves.GetCurves();
                for (int i = 0; i < curves.Count; i++)
                {
                    curves[i] = TransfromCurve(curves[i]);
                }
                return curves;
            }
        }
        public double VentDia
        {
            get
            {
                return _columnSymbolEnt.Vent_OutSideDiameter.MMToFeet();
            }
        }
        /// <summary>
        /// Returns one curve list per hose; each list is transformed like the vent curves and only
        /// its first curve is trimmed at the sleeve.
        /// </summary>
        public List<List<Curve>> HoseCurveS
        {
            get
            {
                List<List<Curve>> listCurves = new List<List<Curve>>();
                foreach (var item in _columnSymbolEnt.GetHoses())
                {

                    List<Curve> curves = item.Curves.GetCurves();
                    // The sleeve diameter is chosen from the hose's first length parameter name:
                    // containing "h" (checked first, case-sensitive) picks the H-side sleeve,
                    // otherwise containing "b" picks the B side, otherwise the corner sleeve is
                    // kept; a name with both letters picks H.
                    double xbtsleeve = HornSleeveDia;
                    if (item.Ent.Length_FirstProperty.RevitParamName.IndexOf("h")>-1)
                        xbtsleeve = HSideSleeveDia;
                    else if (item.Ent.Length_FirstProperty.RevitParamName.IndexOf("b") > -1)
                        xbtsleeve = BSideSleeveDia;

                    for (int i = 0; i < curves.Count; i++)
                    {
                        curves[i] = TransfromCurve(curves[i]);
                        // Only the first curve is passed to Extend_BeePC with minus half the
                        // sleeve diameter and 0, e.g. a 48 mm sleeve gives -24 mm, about -0.0787
                        // ft.
                        if (i == 0)
                            curves[i] = curves[i].Extend_BeePC(-xbtsleeve / 2, 0);
                    }
                    listCurves.Add(curves);
                }
                return listCurves;
            }
        }
        public double HoseDia
        {
            get
            {
                return _columnSymbolEnt.Hose_Diameter.MMToFeet();
            }
        }

        /// <summary>
        /// Rebar grade strings are passed through from the symbol entity unchanged.
        /// </summary>
        public string CornerRebarLevel
        {
            get
            {
                return _columnSymbolEnt.Level_Corner;
            }
        }
        public string RebarBLevel
        {
            get
            {
                return _columnSymbolEnt.Level_B;
            }
        }
        public string RebarHLevel
        {
            get
            {
                return _columnSymbolEnt.Level_H;
            }
        }
        public string BraceLevel
        {
            get
            {
                return _columnSymbolEnt.Level_Lacing;
            }
        }
        public string HoopRebarLevel
        {
            get
            {
                return _columnSymbolEnt.Level_Hooping;
            }
        }
        public string SleeveType
        {
            get
            {
                return _columnSymbolEnt.Sleeve_Type;
            }
        }

        /// <summary>
        /// Anchor-head flag; GetSColumnCaps returns caps only when it equals 1.
        /// </summary>
        public int ColumnCapVisible
        {
            get
            {
                return _columnSymbolEnt.AnchorHead_IsVisible;
            }
        }
        /// <summary>
        /// Returns no caps unless anchor heads are visible (flag equals 1). Groups with no rebars
        /// are skipped. Diameters are converted back to millimetres and rounded to the nearest
        /// whole millimetre.
        /// </summary>
        public List<SameColumnCap> GetSColumnCaps()
        {
            // Caps are added in the order corner, B side, H side, one entry per group that has
            // rebars.
            List<SameColumnCap> sreplateHorns = new List<SameColumnCap>();
            if (ColumnCapVisible == 1)
            {
                if(VHornLineRebars.Count > 0)
                {
                    SameColumnCap columnHorn = new SameColumnCap();
                    // CornerRebarDia is in feet, so it is converted back; rounding absorbs the
                    // round-trip error, e.g. 25 mm giving 24.9999... still yields 25.
                    columnHorn.Dia = (int)Math.Round(CornerRebarDia.FeetToMM());
                    columnHorn.Count = VHornLineRebars.Count;
                    sreplateHorns.Add(columnHorn);
                }
                if (VBHornLineRebars.Count > 0)
                {
                    SameColumnCap replateBHorn = new SameColumnCap();
                    replateBHorn.Dia = (int)Math.Round(BRebarDia.FeetToMM());
                    replateBHorn.Count = VBHornLineRebars.Count;
                    sreplateHorns.Add(replateBHorn);
                }
                if (VHHornLineRebars.Count > 0)
                {
                    SameColumnCap replateHHorn = new SameColumnCap();
                    replateHHorn.Dia = (int)Math.Round(HRebarDia.FeetToMM());
                    replateHHorn.Count = VHHornLineRebars.Count;
                    sreplateHorns.Add(replateHHorn);
                }
            }
            return sreplateHorns;
        }

        /// <summary>
        /// Sleeve entries follow the order corner, H, B, each added only when its sleeve product is
        /// set; with no products the list is empty.
        /// </summary>
        public List<SleeveInfo> Sleeves
        {
            get
            {
                List<SleeveInfo> listSleeveInfos = new List<SleeveInfo>();
                if(_columnSymbolEnt.Corner_SleeveProduct!=null)
                {
                    SleeveInfo conreSleeve = new SleeveInfo();
                    SetSleeveInfo(ref conreSleeve, _columnSymbolEnt.Corner_SleeveProduct);
                    // The corner sleeve count is fixed at 4 and BorH is left at its default,
                    // unlike the H and B entries.
                    conreSleeve.Count = 4;
                    listSleeveInfos.Add(conreSleeve);
                }
            
                if (_columnSymbolEnt.H_SleeveProduct != null)
                {
                    SleeveInfo conreSleeve = new SleeveInfo();
                    SetSleeveInfo(ref conreSleeve, _columnSymbolEnt.H_SleeveProduct);
                    // The H sleeve count equals the number of H-side rebars (left plus right);
                    // BorH 2 marks the H side and 1 the B side below.
                    conreSleeve.Count = VHHornLineRebars.Count();
                    conreSleeve.BorH = 2;
                    listSleeveInfos.Add(conreSleeve);
                }
                if (_columnSymbolEnt.B_SleeveProduct != null)
                {
                    SleeveInfo conreSleeve = new SleeveInfo();
                    SetSleeveInfo(ref conreSleeve, _columnSymbolEnt.B_SleeveProduct);
                    conreSleeve.Count = VBHornLineRebars.Count();
                    conreSleeve.BorH = 1;
                    listSleeveInfos.Add(conreSleeve);
                }
                return listSleeveInfos;
            }
        }


        /// <summary>
        /// Passes the hoists and the ring setting to the inherited ChangeVHoistToDicHoist to build
        /// the hoist list.
        /// </summary>
        public List<HoistModel> LsHoist
        {
            get
            {
                return ChangeVHoistToDicHoist(_columnSymbolEnt.GetHoists(), _columnSymbolEnt.GetHoist_RingSetting());
            }
        }
        public string DHRebarLevel
        {
           get
            {
                return _columnSymbolEnt.Ring_SelectedLevel;
            }
        }
        public double DHDiameter
        {
            get
            {
                return _columnSymbolEnt.Ring_Diameter.MMToFeet();
            }
        }
        /// <summary>
        /// Keeps only hoops whose HoopingType equals hoopType, then converts them with
        /// HoopRebarSet.
        /// </summary>
        private List<HoopRebar> ChangeHoopDataModel(Column_HoopingTypeENUM hoopType, IEnumerable<IBeePCChild_Hooping_Column> sleeveHoops)
        {
            List<IBeePCChild_Hooping_Column> hoops = sleeveHoops.ToList().FindAll(x => x.HoopingType == hoopType);
            return HoopRebarSet(hoops);
        }

        /// <summary>
        /// Per hoop, corners are mapped to world space and Width and Height are the local X and Y
        /// extents; end length, diameter and turn diameter go from millimetres to feet.
        /// </summary>
        private List<HoopRebar> HoopRebarSet(List<IBeePCChild_Hooping_Column> hoops)
        {
            List<HoopRebar> hoopRebars = new List<HoopRebar>();

            foreach (var item in hoops)
            {
                HoopRebar hoopLine = new HoopRebar();
                hoopLine.MinPt = TransfromPt(item.Min);
                hoopLine.MaxPt = TransfromPt(item.Max);
                hoopLine.Width = (item.Max.X - item.Min.X).MMToFeet();
                hoopLine.Height = (item.Max.Y - item.Min.Y).MMToFeet();
                hoopLine.WgLength = item.EndLength.MMToFeet();
                hoopLine.Dia = item.Diameter.MMToFeet();
                hoopLine.Radtrun = item.TurnDiameter.MMToFeet();
                hoopRebars.Add(hoopLine);
            }
            return hoopRebars;
        }


        /// <summary>
        /// The base constructor runs first with FMode.Column; the symbol entity is then kept for
        /// all later reads.
        /// </summary>
        public ColumnDataModel(FamilyInstance column, ColumnFamilySymbolEnt viewModel):
            base(column,FMode.Column, viewModel)
        {  
            _columnSymbolEnt = viewModel;
            // GetParameters returns every parameter with this name, so the first is taken; when it
            // is absent ThunderTagVisible stays false, and any nonzero integer becomes true.
            var param = column.GetParameters("是否需要避雷符号").FirstOrDefault();
            if (param != null)
                ThunderTagVisible = Convert.ToBoolean(param.AsInteger());
            // Must come before BoundBoxIni, which reads _beamHeight to place the bottom of the
            // box.
            _beamHeight =_columnSymbolEnt.BeamHeight.MMToFeet();
            BoundBoxIni();
        }
        
        /// <summary>
        /// Builds the plan rectangle, the bound box and the centre diagonal; CenterP,
        /// ColumnBoundBox, CenLine and XYBound rely on it.
        /// </summary>
        private void BoundBoxIni()
        {
            // The base point is treated as the plan centre at the top: the bottom lies column
            // height plus beam height below it, e.g. base z 10 ft, height 9 ft and beam 1 ft put
            // the bottom at z 0.
            var leftBottom = _basePt - XYZ.BasisZ * (_dheight + _beamHeight) - _vecY * _dwidth / 2 - _vecX * _dlength / 2;
            var rightBottom = leftBottom + _vecX * (_dlength);
            var rightUp = rightBottom + _vecY * (_dwidth);
            var leftUp = rightUp - _vecX * (_dlength);
            // Corners go counter-clockwise from leftBottom; the height passed is _dheight alone,
            // so the beam height only lowers the base of the box.
            _boundBox = new ModelBoundBox(
                leftBottom,
                rightBottom,
                rightUp,
                leftUp,
                _dheight,
                XYZ.BasisZ
                );
            // The plan bound is taken from four corner points of the box, and the centre line runs
            // between two of its opposite corners.
            _bound = new Bound(_boundBox.TLUPt, _boundBox.TLDPt, _boundBox.TRUPt, _boundBox.TRDPt);
            // Revit's Line.CreateBound rejects points closer than its short-curve tolerance, so a
            // zero-size column would throw here.
            _cenLine = Line.CreateBound(_bound.LBpoint, _bound.RTpoint);
        }

        public ModelBoundBox ColumnBoundBox
        {
            get
            {
                return _boundBox;
            }
        }
        public Line CenLine
        {
            get
            {
                return _cenLine;
            }
        }
        /// <summary>
        /// Evaluate with normalized parameter 0.5 gives the midpoint of the plan diagonal, which is
        /// the rectangle's centre.
        /// </summary>
        public XYZ CenterP
        {
            get
            {
                return _cenLine.Evaluate(0.5, true);
            }
        }

        #region Order
        /// <summary>
        /// Hoist type for the single hoist group; DDType1 supplies 0 for the second.
        /// </summary>
        public int DDType
        {
            get
            {
                return _columnSymbolEnt.Hoist_Type;
            }
        }
        /// <summary>
        /// 柱只有一组吊点，第二组为 0
        /// </summary>
        public int DDType1 => 0;
        public int MJCount1 => 0;
        public string GjName
        {
            get
            {
                return GJName;
            }
        }
        /// <summary>
        /// Fixed at 2 for columns, while the second-group count MJCount1 is 0.
        /// </summary>
        public int MJCount
        {
            get
            {
                return 2;
            }
        }
        public ElementId PCEleId
        {
            get
            {
                return Id;
            }
        }
        public Bound XYBound
        {
            get { return _bound; }
        }
        #endregion 
        #region Serial


        /// <summary>
        /// Two columns match only when their symbol type ids and FsGj counts are equal and every
        /// item of Model.FsGj finds an equal item in this.FsGj.
        /// </summary>
        public bool Compare(ColumnDataModel Model)
        {
            if (Model.SymbolTypeID() == this.SymbolTypeID())
            {
                if (Model.FsGj.Count == this.FsGj.Count)
                {
                    int count = 0;
                    // A match in this.FsGj can be reused, so the check is not one-to-one: Model
                    // [a, a] against this [a, b] counts 2 and returns true.
                    foreach (var item in Model.FsGj)
                    {
                        foreach (var item1 in this.FsGj)
                        {
                            // Break stops at the first equal item, so each Model item adds at most
                            // 1 to count.
                            if (item.Compare(item1))
                            {
                                count++;
                                break;
                            }
                        }
                    }
                    if (count == Model.FsGj.Count)
                        return true;
                    return false;
                }

                return false;
            }
            return false;
        }
        /// <summary>
        /// Picks the profile curves for a view style: front-style views use GetFSProfile, the
        /// listed L views GetLeftProfile, and top and bottom views GetFrontProfile.
        /// </summary>
        public List<Curve> GetPCProfile(AtlaViewStyle atlaVStyle)
        {
            List<Curve> listCurves = new List<Curve>();

            // Any style not listed leaves listCurves empty, so the method returns an empty list
            // rather than null.
            switch (atlaVStyle)
            {
                case AtlaViewStyle.ColumnBindLeftF:
                case AtlaViewStyle.ColumnEleftF:
                case AtlaViewStyle.ColumnElevationF:
                case AtlaViewStyle.ColumnRightF:
                case AtlaViewStyle.ColumnOrderF:
                    listCurves = GetFSProfile();
                    break;
                case AtlaViewStyle.ColumnBindBottomL:
                case AtlaViewStyle.ColumnRightL:
                case AtlaViewStyle.ColumnOrderL:
                    listCurves = GetLeftProfile();
                    break;
                case AtlaViewStyle.ColumnBindTopF:
                case AtlaViewStyle.ColumnTopF:
                case AtlaViewStyle.ColumnBottomF:
                    listCurves = GetFrontProfile();
                    break;
            }
            return listCurves;
        }

      
        #endregion

    }
}
