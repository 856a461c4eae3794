/*
 * Builds the parts of an unholed wall family symbol as child entities: dimension annotations for
 * two views, horizontal hoop bars (3E, 3F), sleeves over the vertical 3A bars, four straight 3C
 * bars, and lacing bars (3La, 3Lb). Everything is computed from the symbol's numeric parameters in
 * local coordinates. X runs along the length from 0 to L, Y runs across the thickness centred on
 * 0, and Z runs from 0 at the top down to -H. The lacing builders place their bars against bars
 * made by other builders (3C, 3D, 3A), so they call those builders first and set their own ID base
 * afterwards. GetLacingRaber3La also writes the row and column counts to Brace3laRowCount and
 * Brace3laColCount as a side effect.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;

namespace BeePC_Model.ParamModel
{
    public partial class WallFamilySymbolEnt_UnHole : WallFamilySymbolEnt, BeePC_Model.ParamModel.IBeePCHost_Wall_UnHole
    {
        /// <summary>
        /// Returns four dimensions for the view at Z = 0: thickness, length, groove width and
        /// groove thickness. Each dimension is given its two end points, an offset, the property it
        /// edits, the current value and a text side.
        /// </summary>
        public List<BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension> GetFushiDimension () {
            List<BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension> list = new List<BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension>();
            // Thickness is measured across Y at X = 0, from the face at -Thickness/2 to the face
            // at +Thickness/2.
            BeePCChildEnt_Dimension beePcChildEntDimension = new BeePCChildEnt_Dimension((BeePC_Model.ParamModel.Interface.IBeePCHost)this, XYZ.Zero - XYZ.BasisY * this.Thickness / 2.0, new XYZ(0.0, this.Thickness / 2.0, 0.0), 0.5, thicknessProperty, (object)this.Thickness, DimensionTextLocationModeENUM.Left);
            list.Add((BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension)beePcChildEntDimension);
            // Length runs along the -Y face from X = 0 to X = L, with the text below.
            beePcChildEntDimension = new BeePCChildEnt_Dimension((BeePC_Model.ParamModel.Interface.IBeePCHost)this, XYZ.Zero - XYZ.BasisY * this.Thickness / 2.0, new XYZ(this.L, -this.Thickness / 2.0, 0.0), 0.5, LengthProperty, (object)this.L, DimensionTextLocationModeENUM.Bottom);
            list.Add((BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension)beePcChildEntDimension);
            // Groove width is measured on the +Y face, starting at X = 0 and running GrooveWidth
            // along X. Its smaller offset of 0.1 keeps it close to the face.
            beePcChildEntDimension = new BeePCChildEnt_Dimension((BeePC_Model.ParamModel.Interface.IBeePCHost)this, XYZ.Zero + XYZ.BasisY * this.Thickness / 2.0, XYZ.Zero + XYZ.BasisY * this.Thickness / 2.0 + XYZ.BasisX * this.GrooveWidth, 0.1, LeftGrooveWidthProperty, (object)this.GrooveWidth, DimensionTextLocationModeENUM.Top);
            list.Add((BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension)beePcChildEntDimension);
            // Groove thickness runs inward in Y from the +Y face, at X = 0. For Thickness 200 and
            // GrooveThickness 20, it spans Y = 100 to Y = 80.
            beePcChildEntDimension = new BeePCChildEnt_Dimension((BeePC_Model.ParamModel.Interface.IBeePCHost)this, XYZ.Zero + XYZ.BasisY * this.Thickness / 2.0, XYZ.Zero + XYZ.BasisY * (this.Thickness / 2.0 - this.GrooveThickness), 0.1, LeftGrooveThicknessProperty, (object)this.GrooveThickness, DimensionTextLocationModeENUM.Left);
            list.Add((BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension)beePcChildEntDimension);
            return list;
        }

        /// <summary>
        /// Returns the dimensions for the end view in the YZ plane at X = 0. The list is built from
        /// fixed dimensions plus ones that depend on WallTopType, IsKeySlot and IsThroughKeySlot.
        /// </summary>
        public List<BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension> GetLeftDimension () {
            List<BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension> list = new List<BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension>();
            // Thickness is measured at the bottom face (Z = -H) here, so it sits at the bottom of
            // the view and does not clash with the top-level dimensions.
            BeePCChildEnt_Dimension beePcChildEntDimension1 = new BeePCChildEnt_Dimension((BeePC_Model.ParamModel.Interface.IBeePCHost)this, XYZ.Zero - XYZ.BasisY * this.Thickness / 2.0 - XYZ.BasisZ * this.H, new XYZ(0.0, this.Thickness / 2.0, -this.H), 0.5, thicknessProperty, (object)this.Thickness, DimensionTextLocationModeENUM.Bottom);
            list.Add((BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension)beePcChildEntDimension1);
            // The span from Z = -(TopDis1 + TopDis2) down to the pedestal top has no named
            // property, so it carries only the computed value H - PedestalThickness - TopDis1 -
            // TopDis2. That value equals the drawn length, for example 3000 - 200 - 50 - 100 =
            // 2650.
            beePcChildEntDimension1 = new BeePCChildEnt_Dimension((BeePC_Model.ParamModel.Interface.IBeePCHost)this, XYZ.Zero - XYZ.BasisZ * (this.TopDis2 + this.TopDis1), new XYZ(0.0, 0.0, -(this.H - this.PedestalThickness)), 0.5, RevitParamProperty.Register((string)null, typeof(double), null), (object)(this.H - this.PedestalThickness - this.TopDis1 - this.TopDis2), DimensionTextLocationModeENUM.Left);
            list.Add((BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension)beePcChildEntDimension1);
            // The pedestal thickness dimension starts where the previous one ends, so together
            // they stack down to Z = -H.
            beePcChildEntDimension1 = new BeePCChildEnt_Dimension((BeePC_Model.ParamModel.Interface.IBeePCHost)this, new XYZ(0.0, 0.0, -(this.H - this.PedestalThickness)), new XYZ(0.0, 0.0, -this.H), 0.5, PedestalThicknessProperty, (object)this.PedestalThickness, DimensionTextLocationModeENUM.Left);
            list.Add((BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension)beePcChildEntDimension1);
            // WallTopType 0 shows a single vertical-bar projection, RebarV_OutLength. Any other
            // value shows the Top variant, and type 3 also adds the Bottom variant. All of them
            // start at Z = -BanThickness and extend upward by the projection length.
            if (this.WallTopType == 0)
            {
                BeePCChildEnt_Dimension beePcChildEntDimension2 = new BeePCChildEnt_Dimension((BeePC_Model.ParamModel.Interface.IBeePCHost)this, XYZ.Zero - XYZ.BasisZ * this.BanThickness, XYZ.Zero - XYZ.BasisZ * (this.BanThickness - this.RebarV_OutLength), 0.5, RevitParamProperty.Register_Double("RebarV_OutLength", (string)null, -100000.0, 100000.0), (object)this.RebarV_OutLength, DimensionTextLocationModeENUM.Left);
                beePcChildEntDimension2.Prefix = "";
                list.Add((BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension)beePcChildEntDimension2);
            }
            else
            {
                BeePCChildEnt_Dimension beePcChildEntDimension3 = new BeePCChildEnt_Dimension((BeePC_Model.ParamModel.Interface.IBeePCHost)this, XYZ.Zero - XYZ.BasisZ * this.BanThickness, XYZ.Zero - XYZ.BasisZ * (this.BanThickness - this.RebarV_OutLength_Top), 0.5, RevitParamProperty.Register_Double("RebarV_OutLength_Top", (string)null, -100000.0, 100000.0), (object)this.RebarV_OutLength_Top, DimensionTextLocationModeENUM.Left);
                beePcChildEntDimension3.Prefix = "";
                list.Add((BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension)beePcChildEntDimension3);
                // For type 3 both projections start at the same point, so the Bottom one puts its
                // text on the Right to avoid overlapping the Top one on the Left.
                if (this.WallTopType == 3)
                {
                    BeePCChildEnt_Dimension beePcChildEntDimension4 = new BeePCChildEnt_Dimension((BeePC_Model.ParamModel.Interface.IBeePCHost)this, XYZ.Zero - XYZ.BasisZ * this.BanThickness, XYZ.Zero - XYZ.BasisZ * (this.BanThickness - this.RebarV_OutLength_Bottom), 0.5, RevitParamProperty.Register_Double("RebarV_OutLength_Bottom", (string)null, -100000.0, 100000.0), (object)this.RebarV_OutLength_Bottom, DimensionTextLocationModeENUM.Right);
                    beePcChildEntDimension4.Prefix = "";
                    list.Add((BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension)beePcChildEntDimension4);
                }
            }
            // The key slot width is drawn on the bottom face only for a key slot that is not a
            // through slot. It is centred on Y = 0 and spans ±KeySlotWidth/2.
            if (this.IsKeySlot == 1 && this.IsThroughKeySlot == 0)
            {
                BeePCChildEnt_Dimension beePcChildEntDimension5 = new BeePCChildEnt_Dimension((BeePC_Model.ParamModel.Interface.IBeePCHost)this, XYZ.Zero - XYZ.BasisY * this.KeySlotWidth / 2.0 - XYZ.BasisZ * this.H, XYZ.Zero + XYZ.BasisY * this.KeySlotWidth / 2.0 - XYZ.BasisZ * this.H, 0.25, KeySlotWidthProperty, (object)this.KeySlotWidth, DimensionTextLocationModeENUM.Bottom);
                list.Add((BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension)beePcChildEntDimension5);
            }
            // Any key slot gets three dimensions stacked upward from the pedestal top along the -Y
            // face: FactBottomDis, then KeySlotHeight, then the step. Each one starts where the
            // previous one ends.
            if (this.IsKeySlot == 1)
            {
                BeePCChildEnt_Dimension beePcChildEntDimension5 = new BeePCChildEnt_Dimension((BeePC_Model.ParamModel.Interface.IBeePCHost)this, XYZ.Zero - XYZ.BasisY * this.Thickness / 2.0 - XYZ.BasisZ * (this.H - this.PedestalThickness), XYZ.Zero - XYZ.BasisY * this.Thickness / 2.0 - XYZ.BasisZ * (this.H - this.FactBottomDis - this.PedestalThickness), 0.1, RevitParamProperty.Register_Double("FactBottomDis", (string)null, -100000.0, 100000.0), (object)this.FactBottomDis, DimensionTextLocationModeENUM.Left);
                list.Add((BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension)beePcChildEntDimension5);
                beePcChildEntDimension5 = new BeePCChildEnt_Dimension((BeePC_Model.ParamModel.Interface.IBeePCHost)this, XYZ.Zero - XYZ.BasisY * this.Thickness / 2.0 - XYZ.BasisZ * (this.H - this.FactBottomDis - this.PedestalThickness), XYZ.Zero - XYZ.BasisY * this.Thickness / 2.0 - XYZ.BasisZ * (this.H - this.KeySlotHeight - this.FactBottomDis - this.PedestalThickness), 0.1, KeySlotHeightProperty, (object)this.KeySlotHeight, DimensionTextLocationModeENUM.Left);
                list.Add((BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension)beePcChildEntDimension5);
                // The end Z simplifies to -(H - FactBottomDis - KeySlotStepDis -
                // PedestalThickness), so the drawn step spans KeySlotStepDis - KeySlotHeight. For
                // example, 300 - 50 gives 250. The value passed is FactStepDis.
                beePcChildEntDimension5 = new BeePCChildEnt_Dimension((BeePC_Model.ParamModel.Interface.IBeePCHost)this, XYZ.Zero - XYZ.BasisY * this.Thickness / 2.0 - XYZ.BasisZ * (this.H - this.KeySlotHeight - this.FactBottomDis - this.PedestalThickness), XYZ.Zero - XYZ.BasisY * this.Thickness / 2.0 - XYZ.BasisZ * (this.H - this.KeySlotHeight - this.FactBottomDis - this.KeySlotStepDis + this.KeySlotHeight - this.PedestalThickness), 0.1, RevitParamProperty.Register_Double("FactStepDis", (string)null, -100000.0, 100000.0), (object)this.FactStepDis, DimensionTextLocationModeENUM.Left);
                list.Add((BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension)beePcChildEntDimension5);
            }
            // Hook length dimensions exist only when WallTopType is above 0. Both are placed at Z
            // = -TopDis1 - TopDis2 plus the matching out length.
            if (this.WallTopType > 0)
            {
                // The bottom hook starts at the +Y edge of the bar near the -Y face (position
                // -Thickness/2 + Rebar_Position_3a + radius) and runs HookLength_RebarV_Bottom
                // toward -Y.
                list.Add((BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension)new BeePCChildEnt_Dimension((BeePC_Model.ParamModel.Interface.IBeePCHost)this, new XYZ(0.0, -this.Thickness / 2.0 + this.Rebar_Position_3a + this.Rebar_Diameter_3a / 2.0 - this.HookLength_RebarV_Bottom, -this.TopDis1 - this.TopDis2 + this.RebarV_OutLength_Bottom), new XYZ(0.0, -this.Thickness / 2.0 + this.Rebar_Position_3a + this.Rebar_Diameter_3a / 2.0, -this.TopDis1 - this.TopDis2 + this.RebarV_OutLength_Bottom), 0.2, RevitParamProperty.Register_Double("HookLength_RebarV_Bottom", (string)null, -100000.0, 100000.0), (object)this.HookLength_RebarV_Bottom, DimensionTextLocationModeENUM.Top));
                // SetLock acts on list.Last, so it must come right after the Add of the dimension
                // it belongs to.
                list.Last<BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension>().SetLock("IsLock_HookLength_RebarV_Bottom", "HookLength_RebarV_Bottom", "HookLength_RebarV_Bottom_Locked");
                // The top bar sits at Thickness/2 - Rebar_Position_3a. For type 1 the hook runs
                // from the bar's -Y edge toward +Y with offset 0.2. For other types it runs from
                // the +Y edge toward -Y with offset 0.4.
                list.Add((BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension)new BeePCChildEnt_Dimension((BeePC_Model.ParamModel.Interface.IBeePCHost)this, new XYZ(0.0, this.Thickness / 2.0 - this.Rebar_Position_3a + (this.WallTopType == 1 ? -this.Rebar_Diameter_3a / 2.0 + this.HookLength_RebarV_Top : this.Rebar_Diameter_3a / 2.0 - this.HookLength_RebarV_Top), -this.TopDis1 - this.TopDis2 + this.RebarV_OutLength_Top), new XYZ(0.0, this.Thickness / 2.0 - this.Rebar_Position_3a + (this.WallTopType == 1 ? -this.Rebar_Diameter_3a / 2.0 : this.Rebar_Diameter_3a / 2.0), -this.TopDis1 - this.TopDis2 + this.RebarV_OutLength_Top), this.WallTopType == 1 ? 0.2 : 0.4, RevitParamProperty.Register_Double("HookLength_RebarV_Top", (string)null, -100000.0, 100000.0), (object)this.HookLength_RebarV_Top, DimensionTextLocationModeENUM.Top));
                list.Last<BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension>().SetLock("IsLock_HookLength_RebarV_Top", "HookLength_RebarV_Top", "HookLength_RebarV_Top_Locked");
            }
            return list;
        }

        /// <summary>
        /// Returns exactly two 3F hoops of diameter Rebar_Diameter_3e, each given as two opposite
        /// corners of a box. The second hoop is raised by Rebar_Dis_3d above the first.
        /// </summary>
        public List<BeePC_Model.ParamModel.Interface.IBeePCChild_Hooping_Wall> GetHorizontalRaber_3F () {
            // IDCreator is a shared static counter. Each builder resets it to its own base (150,
            // 250, 300, 350, 400), so child IDs are the same on every call. A builder that calls
            // another builder, such as GetLacingRaber3Lb calling 3C and 3D, sets its own base
            // after those calls.
            BeePCChildEnt_Base_HaveID.IDCreator = 300;
            List<BeePC_Model.ParamModel.Interface.IBeePCChild_Hooping_Wall> list = new List<BeePC_Model.ParamModel.Interface.IBeePCChild_Hooping_Wall>();
            XYZ xyz1 = XYZ.Zero;
            // p0 is only a base point: Z is the height above the bottom, and X starts 2.5 bar
            // diameters left of DisLeft3C.
            XYZ p0 = xyz1 - XYZ.BasisZ * (this.H - this.PedestalThickness - this.Rebar_Dis_3e_Bottom - this.Dis3dto3e) - XYZ.BasisY * this.Rebar_Dis3e_a2 / 2.0 + XYZ.BasisX * (this.DisLeft3C - 2.5 * this.Rebar_Diameter_3e);
            // The first hoop sits half a 3d spacing above the base point.
            XYZ xyz2 = p0 + XYZ.BasisZ * this.Rebar_Dis_3d / 2.0;
            // The opposite corner spans L - DisLeft3C - DisRight3C + 5 diameters in X and
            // Rebar_Dis3e_a2 in Y. For L 2000, side distances 100 and diameter 8, the hoop runs
            // from X 80 to 1920, which is 1840 long.
            XYZ p1 = xyz2 + XYZ.BasisX * (this.L - this.DisLeft3C - this.DisRight3C + 5.0 * this.Rebar_Diameter_3e) + XYZ.BasisY * this.Rebar_Dis3e_a2;
            BeePC_Model.ParamModel.Interface.IBeePCChild_Hooping_Wall hoopingRebarWall = (BeePC_Model.ParamModel.Interface.IBeePCChild_Hooping_Wall)new BeePCChildEnt_Hooping_Wall((BeePC_Model.ParamModel.Interface.IBeePCHost)this, this.Rebar_Diameter_3e, this.Rebar_Diameter_3e * 2.5, xyz2, p1, 1, 1, 0.0);
            list.Add(hoopingRebarWall);
            // The hoop corner is moved up by a full Rebar_Dis_3d, and the far corner is rebuilt
            // from it with the same X and Y extents.
            xyz2 = xyz2 + XYZ.BasisZ * this.Rebar_Dis_3d;
            XYZ p0_1 = xyz2 + XYZ.BasisX * (this.L - this.DisLeft3C - this.DisRight3C + 5.0 * this.Rebar_Diameter_3e) + XYZ.BasisY * this.Rebar_Dis3e_a2;
            hoopingRebarWall = (BeePC_Model.ParamModel.Interface.IBeePCChild_Hooping_Wall)new BeePCChildEnt_Hooping_Wall((BeePC_Model.ParamModel.Interface.IBeePCHost)this, this.Rebar_Diameter_3e, this.Rebar_Diameter_3e * 2.5, xyz2, p0_1, 1, 1, 0.0);
            list.Add(hoopingRebarWall);
            return list;
        }

        /// <summary>
        /// Returns one to four 3E hoops, depending on Rebar3eCount. A count of 0 or less still
        /// gives one hoop, and a count above 4 still gives four. Each hoop is made by
        /// GetSingleHoopingRebarEx from a corner, the width Rebar_dis3e_a2_1 and the diameter.
        /// </summary>
        public List<BeePC_Model.ParamModel.Interface.IBeePCChild_Hooping_Ex> GetHorizontalRaber_3E () {
            BeePCChildEnt_Base_HaveID.IDCreator = 250;
            List<BeePC_Model.ParamModel.Interface.IBeePCChild_Hooping_Ex> list = new List<BeePC_Model.ParamModel.Interface.IBeePCChild_Hooping_Ex>();
            XYZ xyz1 = XYZ.Zero;
            // The corner lies Rebar_3DB2_Length_Left to the left of X = 0, centred in Y, at
            // Rebar_Dis_3e_Bottom above the pedestal top.
            XYZ p0 = xyz1 - XYZ.BasisZ * (this.H - this.PedestalThickness - this.Rebar_Dis_3e_Bottom) - XYZ.BasisY * this.Rebar_dis3e_a2_1 / 2.0 - XYZ.BasisX * this.Rebar_3DB2_Length_Left;
            BeePC_Model.ParamModel.Interface.IBeePCChild_Hooping_Ex hoopingRebarEx = this.GetSingleHoopingRebarEx(p0, this.Rebar_dis3e_a2_1, this.Rebar_Diameter_3e);
            list.Add(hoopingRebarEx);
            // Dis3eto3e, Dis3eto3e1 and Dis3eto3e2 are each measured from the first hoop p0, not
            // from the previous hoop. They are therefore total offsets rather than spacings.
            if (this.Rebar3eCount > 1)
            {
                XYZ xyz2 = p0 + XYZ.BasisZ * this.Dis3eto3e;
                hoopingRebarEx = this.GetSingleHoopingRebarEx(xyz2, this.Rebar_dis3e_a2_1, this.Rebar_Diameter_3e);
                list.Add(hoopingRebarEx);
            }
            if (this.Rebar3eCount > 2)
            {
                XYZ xyz2 = p0 + XYZ.BasisZ * this.Dis3eto3e1;
                hoopingRebarEx = this.GetSingleHoopingRebarEx(xyz2, this.Rebar_dis3e_a2_1, this.Rebar_Diameter_3e);
                list.Add(hoopingRebarEx);
            }
            if (this.Rebar3eCount > 3)
            {
                XYZ xyz2 = p0 + XYZ.BasisZ * this.Dis3eto3e2;
                hoopingRebarEx = this.GetSingleHoopingRebarEx(xyz2, this.Rebar_dis3e_a2_1, this.Rebar_Diameter_3e);
                list.Add(hoopingRebarEx);
            }
            return list;
        }

        /// <summary>
        /// Returns one sleeve box per vertical 3A bar, in the same order as the bars, or an empty
        /// list if there are none. The sleeve keeps the bar's Y and is centred on the bar's X.
        /// </summary>
        public List<BeePC_Model.ParamModel.Interface.IBeePCChild_TaoTong_Wall> GetTaoTongS () {
            List<BeePC_Model.ParamModel.Interface.IBeePCChild_TaoTong_Wall> list = new List<BeePC_Model.ParamModel.Interface.IBeePCChild_TaoTong_Wall>();
            foreach (BeePC_Model.ParamModel.Interface.IBeePCChild_RebarV_Wall rebarVWall in this.GetVerticalRaber_3A())
            {
                // XYZ1 of the bar line is the reference point. The box bottom is Sleeve_Height -
                // Sleeve_Depth_L2 below it, and the box starts half the outside diameter to the
                // left.
                XYZ p0 = rebarVWall.BeePCLine.XYZ1 - XYZ.BasisZ * (this.Sleeve_Height - this.Sleeve_Depth_L2) - XYZ.BasisX * this.Sleeve_OutSideDiameter / 2.0;
                // The opposite corner adds the full height and diameter. For Sleeve_Height 250 and
                // Sleeve_Depth_L2 200, the box spans from 50 below XYZ1 to 200 above it.
                XYZ p1 = p0 + XYZ.BasisZ * this.Sleeve_Height + XYZ.BasisX * this.Sleeve_OutSideDiameter;
                BeePC_Model.ParamModel.Interface.IBeePCChild_TaoTong_Wall taoTongWall = (BeePC_Model.ParamModel.Interface.IBeePCChild_TaoTong_Wall)new BeePCChildEnt_TaoTong_Wall((BeePC_Model.ParamModel.Interface.IBeePCHost)this, p0, p1);
                list.Add(taoTongWall);
            }
            return list;
        }

        /// <summary>
        /// Returns four vertical straight 3C bars of length Rebar_3CL at the corners of a
        /// rectangle. The order is left -Y, left +Y, right +Y, right -Y, and GetLacingRaber3Lb
        /// relies on index 0 being on the left and index 3 on the right.
        /// </summary>
        public List<BeePC_Model.ParamModel.Interface.IBeePCChild_Rebar> GetHorizontalRaber_3C()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 150;
            List<BeePC_Model.ParamModel.Interface.IBeePCChild_Rebar> list = new List<BeePC_Model.ParamModel.Interface.IBeePCChild_Rebar>();
            XYZ location = this.Cube.Location;
            double num = this.Rebar_dis3c / 2.0;
            // The positions are offset from Cube.Location. The bar top is lowered by TopDis1 +
            // TopDis2 plus Hq - Rebar_3CL - RebarDisXAxisToBottom, so the bar's lower end lies
            // RebarDisXAxisToBottom above the Hq level.
            XYZ xyz1 = location.Add(-XYZ.BasisY * num + XYZ.BasisX * this.DisLeft3C + XYZ.BasisZ * (-this.TopDis1 - this.TopDis2 - (this.Hq - this.Rebar_3CL - this.RebarDisXAxisToBottom)));
            XYZ xyz2 = xyz1 - XYZ.BasisZ * this.Rebar_3CL;
            BeePC_Model.ParamModel.Interface.IBeePCChild_Rebar beePcChildRebar = (BeePC_Model.ParamModel.Interface.IBeePCChild_Rebar)new BeePCChildEnt_Rebar((BeePC_Model.ParamModel.Interface.IBeePCHost)this, this.Rebar_Diameter_3c, xyz1, xyz2, false, false);
            list.Add(beePcChildRebar);
            // The second bar is moved across Y by the full Rebar_dis3c, to +Rebar_dis3c/2.
            XYZ p0_1 = xyz1 + XYZ.BasisY * this.Rebar_dis3c;
            XYZ p1_1 = p0_1 - XYZ.BasisZ * this.Rebar_3CL;
            beePcChildRebar = (BeePC_Model.ParamModel.Interface.IBeePCChild_Rebar)new BeePCChildEnt_Rebar((BeePC_Model.ParamModel.Interface.IBeePCHost)this, this.Rebar_Diameter_3c, p0_1, p1_1, false, false);
            list.Add(beePcChildRebar);
            // The third bar is moved along X by the distance between DisLeft3C and L - DisRight3C.
            XYZ p0_2 = p0_1 + (XYZ.BasisX * (this.L - this.DisLeft3C - this.DisRight3C));
            XYZ p1_2 = p0_2 - XYZ.BasisZ * this.Rebar_3CL;
            beePcChildRebar = (BeePC_Model.ParamModel.Interface.IBeePCChild_Rebar)new BeePCChildEnt_Rebar((BeePC_Model.ParamModel.Interface.IBeePCHost)this, this.Rebar_Diameter_3c, p0_2, p1_2, false, false);
            list.Add(beePcChildRebar);
            // The fourth bar comes back across Y, which closes the rectangle in the order that
            // index 3 relies on.
            XYZ p0_3 = p0_2 - XYZ.BasisY * this.Rebar_dis3c;
            XYZ p1_3 = p0_3 - XYZ.BasisZ * this.Rebar_3CL;
            beePcChildRebar = (BeePC_Model.ParamModel.Interface.IBeePCChild_Rebar)new BeePCChildEnt_Rebar((BeePC_Model.ParamModel.Interface.IBeePCHost)this, this.Rebar_Diameter_3c, p0_3, p1_3, false, false);
            list.Add(beePcChildRebar);
            return list;
        }

        /// <summary>
        /// Builds two lacing bars along Y per 3D hoop, one just outside the left 3C bars and one
        /// just outside the right 3C bars, listed as a left and right pair for each hoop. It needs
        /// at least one 3D hoop and four 3C bars, because it reads index 0 and index 3.
        /// </summary>
        public List<BeePC_Model.ParamModel.Interface.IBeePCChild_Lacing> GetLacingRaber3Lb () {
            List<BeePC_Model.ParamModel.Interface.IBeePCChild_Lacing> list = new List<BeePC_Model.ParamModel.Interface.IBeePCChild_Lacing>();
            List<BeePC_Model.ParamModel.Interface.IBeePCChild_Rebar> horizontalRaber3C = this.GetHorizontalRaber_3C();
            List<BeePC_Model.ParamModel.Interface.IBeePCChild_Hooping_Ex> horizontalRaber3D = this.GetHorizontalRaber_3D();
            // This is set after the calls above, because those builders reset IDCreator to their
            // own bases.
            BeePCChildEnt_Base_HaveID.IDCreator = 400;
            BeePC_Model.ParamModel.Interface.IBeePCChild_Hooping_Ex hoopingExDown = horizontalRaber3D[0];
            // The Y range comes from the first hoop's outer faces, pulled inward by two lacing
            // diameters on each side. For Min.Y -100, 3d diameter 10 and 3Lb diameter 6, the start
            // is -100 - 5 + 12 = -93.
            double num1 = hoopingExDown.Min.Y - this.Rebar_Diameter_3d / 2.0 + this.Rebar_Diameter_3Lb * 2.0;
            double num2 = hoopingExDown.Max.Y + this.Rebar_Diameter_3d / 2.0 - this.Rebar_Diameter_3Lb * 2.0;
            // This lift puts the lacing centre right on top of the hoop bar, one hoop radius plus
            // one lacing radius above Min.Z.
            double num3 = this.Rebar_Diameter_3d / 2.0 + this.Rebar_Diameter_3Lb / 2.0;
            // Only the X values of these two points are used later. Each X is set off from its 3C
            // bar by the 3C radius plus the lacing radius.
            XYZ xyz1 = new XYZ(horizontalRaber3C[0].BeePCLine.XYZ1.X - this.Rebar_Diameter_3c / 2.0 - this.Rebar_Diameter_3Lb / 2.0, 0.0, hoopingExDown.Min.Z + num3);
            XYZ p1 = new XYZ(horizontalRaber3C[3].BeePCLine.XYZ1.X + this.Rebar_Diameter_3c / 2.0 + this.Rebar_Diameter_3Lb / 2.0, 0.0, hoopingExDown.Min.Z + num3);
            foreach (BeePC_Model.ParamModel.Interface.IBeePCChild_Hooping_Ex hoopingExUp in horizontalRaber3D)
            {
                XYZ p0_1 = new XYZ(xyz1.X, num1, hoopingExUp.Min.Z + num3);
                XYZ p1_1 = new XYZ(xyz1.X, num2, hoopingExUp.Min.Z + num3);
                BeePC_Model.ParamModel.Interface.IBeePCChild_Lacing beePcChildLacing = (BeePC_Model.ParamModel.Interface.IBeePCChild_Lacing)new BeePCChildEnt_Lacing((BeePC_Model.ParamModel.Interface.IBeePCHost)this, p0_1, p1_1, this.Rebar_Diameter_3Lb, 5.0 * this.Rebar_Diameter_3Lb, false);
                list.Add(beePcChildLacing);
                XYZ p0_2 = new XYZ(p1.X, num1, hoopingExUp.Min.Z + num3);
                XYZ p1_2 = new XYZ(p1.X, num2, hoopingExUp.Min.Z + num3);
                // The right-hand bar differs from the left one only in X and in the last flag
                // passed, which is true.
                BeePC_Model.ParamModel.Interface.IBeePCChild_Lacing lacingRebarHorizon = (BeePC_Model.ParamModel.Interface.IBeePCChild_Lacing)new BeePCChildEnt_Lacing((BeePC_Model.ParamModel.Interface.IBeePCHost)this, p0_2, p1_2, this.Rebar_Diameter_3Lb, 5.0 * this.Rebar_Diameter_3Lb, true);
                list.Add(lacingRebarHorizon);
            }
            return list;
        }

        /// <summary>
        /// Places 3La lacing bars along Y in a grid. Rows are 3D hoops chosen more than 600 apart,
        /// and columns are 3A bars chosen more than 600 apart along X. It needs at least one 3D
        /// hoop.
        /// </summary>
        public List<BeePC_Model.ParamModel.Interface.IBeePCChild_Lacing> GetLacingRaber3La () {
            BeePCChildEnt_Base_HaveID.IDCreator = 350;
            // The counters are reset here and then filled during the loop below, so they describe
            // only the latest call.
            this.Brace3laRowCount = 0;
            this.Brace3laColCount = 0;
            List<BeePC_Model.ParamModel.Interface.IBeePCChild_Lacing> list = new List<BeePC_Model.ParamModel.Interface.IBeePCChild_Lacing>();
            List<BeePC_Model.ParamModel.Interface.IBeePCChild_Hooping_Ex> horizontalRaber3D = this.GetHorizontalRaber_3D();
            List<BeePC_Model.ParamModel.Interface.IBeePCChild_RebarV_Wall> verticalRaber3A = this.GetVerticalRaber_3A();
            BeePC_Model.ParamModel.Interface.IBeePCChild_Hooping_Ex hoopingExDown = horizontalRaber3D[0];
            // Unlike 3Lb, the far end of the range also adds the 3b diameter.
            double num1 = hoopingExDown.Min.Y - this.Rebar_Diameter_3d / 2.0 + this.Rebar_Diameter_3La * 2.0;
            // num3 holds the depth of the last row that was chosen.
            double num2 = hoopingExDown.Max.Y + this.Rebar_Diameter_3d / 2.0 + this.Rebar_Diameter_3b - this.Rebar_Diameter_3La * 2.0;
            double num3 = 0.0;
            // The hoops are walked from the last index to the first, and the first one visited
            // always becomes a row.
            for (int index = horizontalRaber3D.Count - 1; index >= 0; --index)
            {
                BeePC_Model.ParamModel.Interface.IBeePCChild_Hooping_Ex hoopingExUp = horizontalRaber3D[index];
                bool flag = false;
                // num4 is the hoop depth below the level TopDis1 + TopDis2 + Rebar_Dis_3d_top.
                double num4 = -(this.TopDis1 + this.TopDis2 + this.Rebar_Dis_3d_top) - hoopingExUp.Min.Z;
                // A later hoop becomes a row when its depth plus one 3d spacing is more than 600
                // past the last chosen row. With a spacing of 200 and a last row at 100, a depth
                // of 500 gives 600 and is skipped, while a depth of 700 gives 800 and is chosen.
                if (index == horizontalRaber3D.Count - 1 || num4 + this.Rebar_Dis_3d - num3 > 600.0)
                {
                    num3 = num4;
                    flag = true;
                }
                if (flag)
                {
                    ++this.Brace3laRowCount;
                    // The column test restarts from DisLeft3C in every row, so every row picks the
                    // same bars.
                    double num5 = this.DisLeft3C;
                    // The lacing rests on top of the hoop bar: its Z is Min.Z plus the hoop radius
                    // plus the lacing radius.
                    double num6 = hoopingExUp.Min.Z + this.Rebar_Diameter_3d / 2.0 + this.Rebar_Diameter_3La / 2.0;
                    for (int index1 = 0; index1 < verticalRaber3A.Count; ++index1)
                    {
                        BeePC_Model.ParamModel.Interface.IBeePCChild_RebarV_Wall rebarVWall = verticalRaber3A[index1];
                        // A bar becomes a column when its X plus Rebar_Dis_YAxis is more than 600
                        // beyond the last chosen column, which starts at DisLeft3C.
                        if (rebarVWall.BeePCLine.XYZ1.X + this.Rebar_Dis_YAxis - num5 > 600.0)
                        {
                            // Columns are counted only in the first row, since later rows repeat
                            // the same choice.
                            if (this.Brace3laRowCount == 1)
                                ++this.Brace3laColCount;
                            num5 = rebarVWall.BeePCLine.XYZ1.X;
                            // The lacing is placed just left of the bar, set off by the 3A radius
                            // plus the 3La radius.
                            double num7 = rebarVWall.BeePCLine.XYZ1.X - this.Rebar_Diameter_3a / 2.0 - this.Rebar_Diameter_3La / 2.0;
                            XYZ p0_1 = new XYZ(num7, num1, num6);
                            XYZ p1_1 = new XYZ(num7, num2, num6);
                            BeePC_Model.ParamModel.Interface.IBeePCChild_Lacing lacingRebarVertical = (BeePC_Model.ParamModel.Interface.IBeePCChild_Lacing)new BeePCChildEnt_Lacing((BeePC_Model.ParamModel.Interface.IBeePCHost)this, p0_1, p1_1, this.Rebar_Diameter_3La, 5.0 * this.Rebar_Diameter_3La, false);
                            list.Add(lacingRebarVertical);
                        }
                    }
                }
            }
            return list;
        }
    }
}
