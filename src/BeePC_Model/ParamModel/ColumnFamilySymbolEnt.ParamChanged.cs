/*
 * Keeps a column family symbol's dependent parameters consistent whenever one of its parameters
 * changes. OnPC_ParamChanged receives the changed parameter's name and runs every block whose test
 * matches, so one change can run several blocks in source order. Those blocks write derived values
 * through SetValue, raise PropertyChanged for computed properties, or call the LinkSet_ helpers
 * below. The helpers cover rebar positions and spacings, hoist points, hook length, densified hoop
 * spacing and corner sleeve hoop spacing. They read only current property values, so each helper's
 * result depends on what earlier steps in the same call have already written.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Windows;
using Application = Autodesk.Revit.ApplicationServices.Application;

namespace BeePC_Model.ParamModel
{
    public partial class ColumnFamilySymbolEnt : BeePCFamilySymbolEnt_Sleeve_Hoist<ColumnFamilyEnt>, IBeePCHost_Column, IBeePCHost
    {
        /// <summary>
        /// The tests are independent ifs, not else-ifs, so a name listed in several blocks runs
        /// each of them in order. For example, Thinkness_Maskant runs the rebar-position block and
        /// the later distances block, and Sleeve_Type runs four blocks. LinkSetBeamName at the end
        /// runs for every change, including names that match no block.
        /// </summary>
        protected override void OnPC_ParamChanged(ParamChangedEventArgs e)
        {
            // These parameters all feed the edge-distance formula in LinkSet_Rebar_Position, so a
            // change to any of them recomputes B_DistanceToEdge and H_DistanceToEdge.
            if (e.RevitParamProperty.ParamName == nameof(Rebar_AlignmentType) ||
                e.RevitParamProperty.ParamName == nameof(Corner_Sleeve_OutSideDiameter) ||
                e.RevitParamProperty.ParamName == nameof(B_Sleeve_OutSideDiameter) ||
                e.RevitParamProperty.ParamName == nameof(H_Sleeve_OutSideDiameter) ||
                e.RevitParamProperty.ParamName == nameof(Thinkness_Maskant))
            {
                LinkSet_Rebar_Position();
            }
            if (e.RevitParamProperty.ParamName == nameof(BeamHeight) ||
                e.RevitParamProperty.ParamName == nameof(ColumnHeight))
            {
                // Corner rebar height is the column height less the sleeve height, plus both
                // anchorage depths, the beam height and the pedestal thickness. For example, 3000
                // − 300 + 400 + 600 + 200 + 20 = 3920. It is recomputed on every BeamHeight or
                // ColumnHeight change, while the B and H heights below are recomputed only when
                // IsTopColumn is 0.
                SetValue(Corner_Rebar_HeightProperty, ColumnHeight - Corner_Sleeve_Height + Corner_Depth_L2 + BeamHeight + Corner_Depth_L1_Calc + Thinkness_Pedestal);
                if (IsTopColumn == 0)
                {
                    SetValue(B_Rebar_HeightProperty, ColumnHeight - B_Sleeve_Height + B_Depth_L2 + BeamHeight + B_Depth_L1_Calc);
                    SetValue(H_Rebar_HeightProperty, ColumnHeight - H_Sleeve_Height + H_Depth_L2 + BeamHeight + H_Depth_L1_Calc);
                }
                // Inside this block the name is BeamHeight or ColumnHeight, so the argument passed
                // here is always false.
                LinkSet_IsTopColumn(e.RevitParamProperty.ParamName == nameof(IsTopColumn));
            }
            if (e.RevitParamProperty.ParamName == nameof(Hooping_HookLengthType) ||
                e.RevitParamProperty.ParamName == Hooping_DiameterProperty.ParamName)
            {
                // The hook length depends on both the length rule and the hoop diameter. This test
                // compares against the property's ParamName rather than nameof.
                LinkSet_HookLength();
            }
            if (e.RevitParamProperty.ParamName == nameof(IsAllEncryption) ||
                e.RevitParamProperty.ParamName == nameof(Corner_Hooping_Rebar_Distance_EncryptionUp) ||
                e.RevitParamProperty.ParamName == nameof(Corner_Hooping_Rebar_Distance_EncryptionDown))
            {
                // A change to the lower spacing copies it into the upper spacing. A change to the
                // other two parameters goes through LinkSet_Encryption, which copies the upper
                // spacing downward.
                if (e.RevitParamProperty.ParamName == nameof(Corner_Hooping_Rebar_Distance_EncryptionDown))
                {
                    SetValue(Corner_Hooping_Rebar_Distance_EncryptionUpProperty, Corner_Hooping_Rebar_Distance_EncryptionDown);
                }
                else
                {
                    LinkSet_Encryption();
                }
            }
            if (e.RevitParamProperty.ParamName == nameof(B))
            {
                // A width change redistributes the B-side rebar spacings, refreshes the B hoop
                // composite type (code 1) and recomputes the hoist points, which scale with B.
                LinkSet_B_Distances();
                LinkSet_BH_HoopingCompositeType(1);
                LinkSet_HoistLayout();
            }
            if (e.RevitParamProperty.ParamName == nameof(H))
            {
                LinkSet_H_Distances();
                LinkSet_BH_HoopingCompositeType(2);
                LinkSet_HoistLayout();
            }
            // The protective layer thickness shifts the usable width on both sides, so both
            // spacing sets are rebuilt and code 3 is passed.
            if (e.RevitParamProperty.ParamName == nameof(Thinkness_Maskant))
            {
                LinkSet_B_Distances();
                LinkSet_H_Distances();
                LinkSet_BH_HoopingCompositeType(3);
            }
            if (e.RevitParamProperty.ParamName == nameof(Corner_Hooping_Sleeve_Count))
            {
                LinkSet_Corner_Sleeve_Hooping_Distance();
            }
            if (e.RevitParamProperty.ParamName == nameof(B_HoopingCompositeType) ||
                e.RevitParamProperty.ParamName == nameof(H_HoopingCompositeType) ||
                e.RevitParamProperty.ParamName == nameof(B_Rebar_Count) ||
                e.RevitParamProperty.ParamName == nameof(H_Rebar_Count))
            {
                // The side code comes from the name. B_HoopingCompositeType and B_Rebar_Count
                // contain an uppercase "B" and give 1, while the H names contain none and give 2.
                // The second argument is true only for the two rebar count names.
                LinkSet_BH_HoopingCompositeType(e.RevitParamProperty.ParamName.Contains("B") ? 1 : 2, e.RevitParamProperty.ParamName.Contains("Count"));
            }
            if (e.RevitParamProperty.ParamName == nameof(IsTopColumn) ||
                e.RevitParamProperty.ParamName == nameof(Corner_Rebar_Height))
            {
                // Passes true only when IsTopColumn itself changed, and false when
                // Corner_Rebar_Height changed.
                LinkSet_IsTopColumn(e.RevitParamProperty.ParamName == nameof(IsTopColumn));
            }
            if (e.RevitParamProperty.ParamName == nameof(Thinkness_Pedestal))
            {
                LinkSet_Rebar_Depth_L1();
            }
            if (e.RevitParamProperty.ParamName == nameof(Level_Hooping))
            {
                // The lacing bar's level and material follow the hoop's, so these two blocks
                // mirror each value one-way.
                SetValue(Level_LacingProperty, Level_Hooping);
            }
            if (e.RevitParamProperty.ParamName == nameof(Material_Hooping))
            {
                SetValue(Material_LacingProperty, Material_Hooping);
            }
            if (e.RevitParamProperty.ParamName == nameof(Sleeve_Type))
            {
                // These notifications come before the three re-selection blocks below, which also
                // match Sleeve_Type and read these lists.
                OnPropertyChanged(nameof(SleeveProductEnts_B));
                OnPropertyChanged(nameof(SleeveProductEnts_B_Up));
                OnPropertyChanged(nameof(SleeveProductEnts_H));
                OnPropertyChanged(nameof(SleeveProductEnts_H_Up));
                OnPropertyChanged(nameof(SleeveProductEnts_Corner));
                OnPropertyChanged(nameof(SleeveProductEnts_Corner_Up));
            }
            if (e.RevitParamProperty.ParamName == nameof(B_Rebar_Diameter_Up) ||
                e.RevitParamProperty.ParamName == nameof(Sleeve_Type))
            {
                // Picks the first B-side sleeve whose SelProductInfo.ColumnValue2 contains "⌀"
                // followed by the diameter. For diameter 20 it searches for "⌀20", so a value such
                // as "⌀20/⌀22" also matches. With no match, B_Sleeve_Type is set to the empty
                // string.
                B_SleeveProduct = SleeveProductEnts_B.FirstOrDefault(p => p.SelProductInfo.ColumnValue2.Contains("⌀" + B_Rebar_Diameter_Up));
                SetValue(B_Sleeve_TypeProperty, B_SleeveProduct == null ? "" : B_SleeveProduct.Name);
                OnPropertyChanged(nameof(B_Sleeve_Type));
                LinkSet_SleeveProduct_B();
                LinkSet_Rebar_Position();
                // The upper sleeve is matched on ColumnValue3 when Sleeve_Type is "半灌浆" and on
                // ColumnValue2 when it is "全灌浆". For any other Sleeve_Type, neither clause can
                // match, so the result is null and the name becomes "".
                B_SleeveProduct_Up = SleeveProductEnts_B_Up.FirstOrDefault(p =>
                    (p.ProductInfo.ColumnValue3.Contains("⌀" + B_Rebar_Diameter_Up) && Sleeve_Type == "半灌浆") ||
                    (p.ProductInfo.ColumnValue2.Contains("⌀" + B_Rebar_Diameter_Up) && Sleeve_Type == "全灌浆"));
                SetValue(B_Sleeve_Type_UpProperty, B_SleeveProduct_Up == null ? "" : B_SleeveProduct_Up.Name);
                OnPropertyChanged(nameof(B_Sleeve_Type_Up));
                LinkSet_SleeveProduct_B_Up();
            }
            if (e.RevitParamProperty.ParamName == nameof(H_Rebar_Diameter_Up) ||
                e.RevitParamProperty.ParamName == nameof(Sleeve_Type))
            {
                // Same selection as the B side, driven by H_Rebar_Diameter_Up and the H product
                // lists.
                H_SleeveProduct = SleeveProductEnts_H.FirstOrDefault(p => p.SelProductInfo.ColumnValue2.Contains("⌀" + H_Rebar_Diameter_Up));
                SetValue(H_Sleeve_TypeProperty, H_SleeveProduct == null ? "" : H_SleeveProduct.Name);
                OnPropertyChanged(nameof(H_Sleeve_Type));
                LinkSet_SleeveProduct_H();
                LinkSet_Rebar_Position();
                H_SleeveProduct_Up = SleeveProductEnts_H_Up.FirstOrDefault(p =>
                    (p.ProductInfo.ColumnValue3.Contains("⌀" + H_Rebar_Diameter_Up) && Sleeve_Type == "半灌浆") ||
                    (p.ProductInfo.ColumnValue2.Contains("⌀" + H_Rebar_Diameter_Up) && Sleeve_Type == "全灌浆"));
                SetValue(H_Sleeve_Type_UpProperty, H_SleeveProduct_Up == null ? "" : H_SleeveProduct_Up.Name);
                OnPropertyChanged(nameof(H_Sleeve_Type_Up));
                LinkSet_SleeveProduct_H_Up();
            }
            if (e.RevitParamProperty.ParamName == nameof(Corner_Rebar_Diameter_Up) ||
                e.RevitParamProperty.ParamName == nameof(Sleeve_Type))
            {
                // Same selection again for the corner sleeves, driven by Corner_Rebar_Diameter_Up.
                Corner_SleeveProduct = SleeveProductEnts_Corner.FirstOrDefault(p => p.SelProductInfo.ColumnValue2.Contains("⌀" + Corner_Rebar_Diameter_Up));
                SetValue(Corner_Sleeve_TypeProperty, Corner_SleeveProduct == null ? "" : Corner_SleeveProduct.Name);
                OnPropertyChanged(nameof(Corner_Sleeve_Type));
                LinkSet_SleeveProduct_Corner();
                LinkSet_Rebar_Position();
                Corner_SleeveProduct_Up = SleeveProductEnts_Corner_Up.FirstOrDefault(p =>
                    (p.ProductInfo.ColumnValue3.Contains("⌀" + Corner_Rebar_Diameter_Up) && Sleeve_Type == "半灌浆") ||
                    (p.ProductInfo.ColumnValue2.Contains("⌀" + Corner_Rebar_Diameter_Up) && Sleeve_Type == "全灌浆"));
                SetValue(Corner_Sleeve_Type_UpProperty, Corner_SleeveProduct_Up == null ? "" : Corner_SleeveProduct_Up.Name);
                OnPropertyChanged(nameof(Corner_Sleeve_Type_Up));
                LinkSet_SleeveProduct_Corner_Up();
            }
            if (e.RevitParamProperty.ParamName == nameof(B_Sleeve_Type))
            {
                // Choosing a sleeve name directly looks the product up by exact Name. An unknown
                // name leaves the product null before the dependent values are relinked.
                B_SleeveProduct = SleeveProductEnts_B.FirstOrDefault(p => p.Name == B_Sleeve_Type);
                LinkSet_SleeveProduct_B();
                LinkSet_Rebar_Position();
            }
            if (e.RevitParamProperty.ParamName == nameof(H_Sleeve_Type))
            {
                H_SleeveProduct = SleeveProductEnts_H.FirstOrDefault(p => p.Name == H_Sleeve_Type);
                LinkSet_SleeveProduct_H();
                LinkSet_Rebar_Position();
            }
            if (e.RevitParamProperty.ParamName == nameof(Corner_Sleeve_Type))
            {
                Corner_SleeveProduct = SleeveProductEnts_Corner.FirstOrDefault(p => p.Name == Corner_Sleeve_Type);
                LinkSet_SleeveProduct_Corner();
                LinkSet_Rebar_Position();
            }
            if (e.RevitParamProperty.ParamName == nameof(B_Sleeve_Type_Up))
            {
                B_SleeveProduct_Up = SleeveProductEnts_B_Up.FirstOrDefault(p => p.Name == B_Sleeve_Type_Up);
                LinkSet_SleeveProduct_B_Up();
            }
            if (e.RevitParamProperty.ParamName == nameof(H_Sleeve_Type_Up))
            {
                H_SleeveProduct_Up = SleeveProductEnts_H_Up.FirstOrDefault(p => p.Name == H_Sleeve_Type_Up);
                LinkSet_SleeveProduct_H_Up();
            }
            if (e.RevitParamProperty.ParamName == nameof(Corner_Sleeve_Type_Up))
            {
                Corner_SleeveProduct_Up = SleeveProductEnts_Corner_Up.FirstOrDefault(p => p.Name == Corner_Sleeve_Type_Up);
                LinkSet_SleeveProduct_Corner_Up();
            }
            if (e.RevitParamProperty.ParamName == nameof(Hoist_Type))
            {
                // Hoist type 1 sets both angles to 90; every other type sets them to 0.
                if (Hoist_Type == 1)
                {
                    SetValue(Hoist_Angle1Property, 90d);
                    SetValue(Hoist_Angle2Property, 90d);
                }
                else
                {
                    SetValue(Hoist_Angle1Property, 0d);
                    SetValue(Hoist_Angle2Property, 0d);
                }
                if (Hoist_Type == 2)
                {
                    // For type 2, Hoist_Qr is read from the hoist product whose family symbol Id
                    // equals Sling_ElementId. Products with a null Fs are skipped, and Hoist_Qr is
                    // left as it was when nothing matches.
                    var hpp = FamilyEnt.ColumnViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == Sling_ElementId);
                    if (hpp != null)
                    {
                        SetValue(Hoist_QrProperty, Convert.ToDouble(hpp.ProductInfo.ColumnValue6));
                    }
                }
                OnPropertyChanged(nameof(Hoist_IsRotated));
            }
            if (e.RevitParamProperty.ParamName == nameof(Hoist_LayoutType) ||
                e.RevitParamProperty.ParamName == nameof(Hoist_Distance_ToLeft1) ||
                e.RevitParamProperty.ParamName == nameof(Hoist_Distance_ToBottom1))
            {
                LinkSet_HoistLayout();
            }
            if (e.RevitParamProperty.ParamName == nameof(Ring_Diameter) ||
                e.RevitParamProperty.ParamName == nameof(Ring_SelectedLevel) ||
                e.RevitParamProperty.ParamName == nameof(Ring_AdjustRatio))
            {
                if (e.RevitParamProperty.ParamName == nameof(Ring_Diameter))
                {
                    OnPropertyChanged(nameof(Ring_Levels));
                    // After a diameter change, a selected level that is no longer offered is
                    // replaced by the first entry, so Ring_Levels must not be empty here.
                    if (!Ring_Levels.Contains(Ring_SelectedLevel))
                    {
                        SetValue(Ring_SelectedLevelProperty, Ring_Levels.First());
                    }
                    OnPropertyChanged(nameof(Ring_SelectedLevel));
                }
                OnPropertyChanged(nameof(Ring_Weight));
                OnPropertyChanged(nameof(Ring_WeightCalc));
            }
            if (e.RevitParamProperty.ParamName == nameof(Ring_SelectedType))
            {
                // Reads the candidate values of the family type parameter "吊环类型" and keeps only
                // the nested family type references. The assigned rings field holds a deferred
                // LINQ query, so it is re-evaluated against the document each time it is
                // enumerated.
                rings = Fs.Family
                    .GetFamilyTypeParameterValues(Fs.GetParameters("吊环类型").First().Id)
                    .Select(p => Fs.Document.GetElement(p)).Where(p => p is NestedFamilyTypeReference)
                    .Select(p => p as NestedFamilyTypeReference);
                // Ring type 1 selects the family named "吊环-1", and any other value selects "吊环-2".
                // Ring_ElementId changes only when that family is found.
                var ring = rings.FirstOrDefault(p => p.FamilyName == (Ring_SelectedType == 1 ? "吊环-1" : "吊环-2"));
                if (ring != null)
                {
                    SetValue(Ring_ElementIdProperty, ring.Id);
                }
            }
            if (e.RevitParamProperty.ParamName == nameof(Nut_ElementId) ||
                e.RevitParamProperty.ParamName == nameof(Nut_AdjustRatio))
            {
                OnPropertyChanged(nameof(Nut_Weight));
                OnPropertyChanged(nameof(Nut_WeightCalc));
            }
            if (e.RevitParamProperty.ParamName == nameof(Sling_ElementId) ||
                e.RevitParamProperty.ParamName == nameof(Sling_AdjustRatio))
            {
                OnPropertyChanged(nameof(Sling_Weight));
                OnPropertyChanged(nameof(Sling_WeightCalc));
            }
            if (e.RevitParamProperty.ParamName == nameof(B) ||
                e.RevitParamProperty.ParamName == nameof(H) ||
                e.RevitParamProperty.ParamName == nameof(ColumnHeight))
            {
                // Section size and height change the column's weight, so the total and each
                // accessory's calculated weight are refreshed.
                OnPropertyChanged(nameof(Weight));
                OnPropertyChanged(nameof(Ring_WeightCalc));
                OnPropertyChanged(nameof(Nut_WeightCalc));
                OnPropertyChanged(nameof(Sling_WeightCalc));
            }
            ///钥匙坑长度和两侧位置调整
            if (e.RevitParamProperty.ParamName == nameof(KeyPlot_Depth))
            {
                // The distance is the depth divided by √2. For example, a depth of 20 gives about
                // 14.14.
                SetValue(KeyPlot_DistanceProperty, KeyPlot_Depth / Math.Sqrt(2));
            }
            if (e.RevitParamProperty.ParamName == nameof(KeyPlot_Depth_Top))
            {
                SetValue(KeyPlot_Distance_TopProperty, KeyPlot_Depth_Top / Math.Sqrt(2));
            }
            LinkSetBeamName();
        }

        /// <summary>
        /// Alignment type 0 puts the B and H rebar at the corner rebar's edge distance. Type 1
        /// moves them by half the difference in sleeve outside diameter. For example, with a corner
        /// distance of 50, a corner sleeve of 40 and a B sleeve of 32, the result is 50 − (40 −
        /// 32)/2 = 46. Other type values leave both distances unchanged.
        /// </summary>
        public void LinkSet_Rebar_Position()
        {
            if (Rebar_AlignmentType == 0)
            {
                SetValue(B_DistanceToEdgeProperty, Corner_DistanceToEdge);
                SetValue(H_DistanceToEdgeProperty, Corner_DistanceToEdge);
            }
            else if (Rebar_AlignmentType == 1)
            {
                SetValue(B_DistanceToEdgeProperty, Corner_DistanceToEdge - (Corner_Sleeve_OutSideDiameter - B_Sleeve_OutSideDiameter) / 2);
                SetValue(H_DistanceToEdgeProperty, Corner_DistanceToEdge - (Corner_Sleeve_OutSideDiameter - H_Sleeve_OutSideDiameter) / 2);
            }

        }

        /// <summary>
        /// Splits the width left between the two corner bars into B_Rebar_Count + 1 equal gaps and
        /// writes that gap into the first Count slots, zeroing the rest. For example, B = 600, a
        /// corner distance of 50 and a count of 3 give (600 − 100)/4 = 125 in B1–B3 and 0 in
        /// B4–B11. Only eleven slots exist, so counts above 11 fill all of them.
        /// </summary>
        public void LinkSet_B_Distances()
        {
            var distance = (B - Corner_DistanceToEdge * 2) / (B_Rebar_Count + 1);
            var props = new List<RevitParamProperty>() { B1Property, B2Property, B3Property, B4Property, B5Property, B6Property, B7Property, B8Property, B9Property, B10Property, B11Property };
            for (int i = 0; i < 11; i++)
            {
                if (i < B_Rebar_Count)
                {
                    SetValue(props[i], distance);
                }
                else
                {
                    SetValue(props[i], 0.0);
                }
            }
        }
        /// <summary>
        /// Same spacing rule as LinkSet_B_Distances, applied to H with H_Rebar_Count and the eleven
        /// H slots.
        /// </summary>
        public void LinkSet_H_Distances()
        {
            var distance = (H - Corner_DistanceToEdge * 2) / (H_Rebar_Count + 1);
            var props = new List<RevitParamProperty>() { H1Property, H2Property, H3Property, H4Property, H5Property, H6Property, H7Property, H8Property, H9Property, H10Property, H11Property };
            for (int i = 0; i < 11; i++)
            {
                if (i < H_Rebar_Count)
                {
                    SetValue(props[i], distance);
                }
                else
                {
                    SetValue(props[i], 0.0);
                }
            }
        }
        /// <summary>
        /// Places two hoist points in left/bottom offsets across the B × H section. Left offsets
        /// that are equal within 0.00328 are treated as unset and reset to quarter points.
        /// Otherwise the second point mirrors the first across the centre: B = 600 and Left1 = 100
        /// give Left2 = 500. Layout values other than 1 to 4 change nothing.
        /// </summary>
        public void LinkSet_HoistLayout()
        {
            if (Hoist_LayoutType == 1)
            {
                // Layout 1 keeps both points on the horizontal mid-line at H/2 and places them
                // along B.
                SetValue(Hoist_Distance_ToBottom1Property, H / 2);
                SetValue(Hoist_Distance_ToBottom2Property, H / 2);
                if (Hoist_Distance_ToLeft1.IsAlmostEqualTo(Hoist_Distance_ToLeft2, 0.00328))
                {
                    SetValue(Hoist_Distance_ToLeft1Property, B / 4);
                    SetValue(Hoist_Distance_ToLeft2Property, B / 4 * 3);
                }
                else
                {
                    SetValue(Hoist_Distance_ToLeft2Property, B - Hoist_Distance_ToLeft1);
                }
            }
            else if (Hoist_LayoutType == 2)
            {
                // Layout 2 is the transpose of layout 1: both points sit on the vertical mid-line
                // at B/2 and are placed along H.
                SetValue(Hoist_Distance_ToLeft1Property, B / 2);
                SetValue(Hoist_Distance_ToLeft2Property, B / 2);
                if (Hoist_Distance_ToBottom1.IsAlmostEqualTo(Hoist_Distance_ToBottom2, 0.00328))
                {
                    SetValue(Hoist_Distance_ToBottom1Property, H / 4);
                    SetValue(Hoist_Distance_ToBottom2Property, H / 4 * 3);
                }
                else
                {
                    SetValue(Hoist_Distance_ToBottom2Property, H - Hoist_Distance_ToBottom1);
                }
            }
            else if (Hoist_LayoutType == 3)
            {
                if (Hoist_Distance_ToLeft1.IsAlmostEqualTo(Hoist_Distance_ToLeft2, 0.00328))
                {
                    SetValue(Hoist_Distance_ToLeft1Property, B / 4);
                    SetValue(Hoist_Distance_ToLeft2Property, B / 4 * 3);
                }
                else
                {
                    SetValue(Hoist_Distance_ToLeft2Property, B - Hoist_Distance_ToLeft1);
                }
                // Layout 3 puts the points on the diagonal from (0, H) to (B, 0). For example, B =
                // 600, H = 400 and Left1 = 150 give Bottom1 = 400 − 150·400/600 = 300. This uses
                // the left offsets just written above.
                SetValue(Hoist_Distance_ToBottom1Property, H - Hoist_Distance_ToLeft1 * H / B);
                SetValue(Hoist_Distance_ToBottom2Property, H - Hoist_Distance_ToLeft2 * H / B);
            }
            else if (Hoist_LayoutType == 4)
            {
                if (Hoist_Distance_ToLeft1.IsAlmostEqualTo(Hoist_Distance_ToLeft2, 0.00328))
                {
                    SetValue(Hoist_Distance_ToLeft1Property, B / 4);
                    SetValue(Hoist_Distance_ToLeft2Property, B / 4 * 3);
                }
                else
                {
                    SetValue(Hoist_Distance_ToLeft2Property, B - Hoist_Distance_ToLeft1);
                }
                // Layout 4 uses the other diagonal, from (0, 0) to (B, H). With the same numbers,
                // Bottom1 = 150·400/600 = 100.
                SetValue(Hoist_Distance_ToBottom1Property, Hoist_Distance_ToLeft1 * H / B);
                SetValue(Hoist_Distance_ToBottom2Property, Hoist_Distance_ToLeft2 * H / B);
            }
        }
        /// <summary>
        /// Hook length type 0 gives five hoop diameters. Type 1 gives ten diameters with a floor of
        /// 75, so diameter 8 gives 80 and diameter 6 gives 75. Other type values leave the hook
        /// length unchanged.
        /// </summary>
        public void LinkSet_HookLength()
        {
            if (Hooping_HookLengthType == 0)
            {
                SetValue(Corner_Hooping_HookLengthProperty, 5 * Hooping_Diameter);
            }
            else if (Hooping_HookLengthType == 1)
            {
                SetValue(Corner_Hooping_HookLengthProperty, Math.Max(10 * Hooping_Diameter, 75));
            }
        }
        public void LinkSet_Encryption()
        {
            // Both branches copy the upper densified spacing into the lower one. Only full
            // densification (value 1) also copies it into
            // Corner_Hooping_Rebar_Distance_EncryptionUn.
            if (IsAllEncryption == 1)
            {
                SetValue(Corner_Hooping_Rebar_Distance_EncryptionDownProperty, Corner_Hooping_Rebar_Distance_EncryptionUp);
                SetValue(Corner_Hooping_Rebar_Distance_EncryptionUnProperty, Corner_Hooping_Rebar_Distance_EncryptionUp);
            }
            else
            {
                SetValue(Corner_Hooping_Rebar_Distance_EncryptionDownProperty, Corner_Hooping_Rebar_Distance_EncryptionUp);
            }
        }
        public void LinkSet_Corner_Sleeve_Hooping_Distance()
        {
            if (Corner_Hooping_Sleeve_Count >= 3)
            {
                // The sleeve height left after the top edge distance and the first hoop's bottom
                // offset is split into Count − 1 equal gaps. For example, height 500, edge 50,
                // bottom 50 and count 3 give 400/2 = 200. The count check ensures the divisor is
                // at least 2.
                var distance = (Corner_Sleeve_Height - Corner_Hooping_Sleeve_DistanceToEdge - Corner_Hooping_Sleeve_Distance_1ToBottom) / (Corner_Hooping_Sleeve_Count - 1);
                var props = new List<RevitParamProperty>() { Corner_Hooping_Sleeve_Distance_2To1Property, Corner_Hooping_Sleeve_Distance_3To2Property, Corner_Hooping_Sleeve_Distance_4To3Property, Corner_Hooping_Sleeve_Distance_5To4Property };
                // Writes Count - 1 spacings, starting at 2To1, up to the four properties in the
                // list; the rest are zeroed. Counts below 3 skip the whole block.
                for (int i = 0; i < props.Count; i++)
                {
                    if (i < Corner_Hooping_Sleeve_Count - 1)
                    {
                        SetValue(props[i], distance);
                    }
                    else
                    {
                        SetValue(props[i], 0.0);
                    }
                }
            }
        }
    }
}
