/*
 * Builds the dimension annotations for a column family symbol, and validates and applies edits to
 * the spacing of its intermediate bars. GetDimension_FromRight lays out three vertical chains plus
 * two standalone dimensions in the Y1/Z plane at X = 0. GetDimension_FromTop_Rebar lays out plan
 * dimensions at height 0. In the plan view, each span between two bars is registered under a
 * "B{n}_Calc" or "H{n}_Calc" name, and those names match the properties further down. The
 * B1_Calc…B10_Calc and H1_Calc…H10_Calc setters send edits through SetDistance_B_H, which rejects
 * a span that is too large or else writes the edited span and, where there is one, the span after
 * it.
 */
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel
{
    public partial class ColumnFamilySymbolEnt : BeePCFamilySymbolEnt_Sleeve_Hoist<ColumnFamilyEnt>, IBeePCHost_Column
    {
		 #region IBeePCHost
		/// <summary>
		/// Returns a fresh list on each call. Dimensions are built as chains that run upward from
		/// the underside of the pedestal, and each chain is tracked by its own running Z variable
		/// (Z1/Z2, Z and Z11).
		/// </summary>
		public IEnumerable<IBeePCChild_Dimension> GetDimension_FromRight()
        {
			List<BeePCChildEnt_Dimension> listDimension = new List<BeePCChildEnt_Dimension>();
			//标记尺寸的编号
			//距上距离
			var i = 0.2;
			// Each chain below passes one of i (0.2), i2 (0.5) or dimTextVecOffset (0.8) as the
			// fourth constructor argument. Dimensions in one chain share that value, and the three
			// chains differ by it.
			var i2 = 0.5;
			//文字的偏移量
			var dimTextVecOffset = 0.8;
			//标记尺寸的x位置
			var X = 0.0;
			//标记尺寸的y上下起始位置
			var Y1 = -this.H/2;
			// Y2 is used only by the standalone distance-to-bottom dimension and the end of the
			// overall dimension. Every chained dimension sits at Y1.
			var Y2 = -Y1;
			// The lowest level: BeamHeight, ColumnHeight and Thinkness_Pedestal, all taken below
			// zero. The second and third chains also restart from this same value.
			var Z1 = -this.BeamHeight - this.ColumnHeight - this.Thinkness_Pedestal;
			// C# evaluates arguments left to right, so the start point is built from Z1 before "Z1
			// +=" in the end point advances it. Each dimension therefore starts where the previous
			// one ended, and Z1 is left at the new end.
			listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X, Y1, Z1), new Autodesk.Revit.DB.XYZ(X, Y1, Z1+=this.Thinkness_Pedestal), i, Thinkness_PedestalProperty, this.Thinkness_Pedestal, DimensionTextLocationModeENUM.Left) 
            {
                DimensionTextOffsetMode = DimensionTextOffsetModeENUM.Right,
                MinFontSize=25
            });
            // Only when the flag equals 1. Otherwise the chain goes from the top of the pedestal
            // straight to the first sleeve distance.
            if (this.Corner_Hooping_IsBottomVisible == 1)
            {
                listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X, Y1, Z1), new Autodesk.Revit.DB.XYZ(X, Y1, Z1 += this.Corner_Hooping_Sleeve_Distance_SingleToBottom), i, Corner_Hooping_Sleeve_Distance_SingleToBottomProperty, this.Corner_Hooping_Sleeve_Distance_SingleToBottom, DimensionTextLocationModeENUM.Left)
                {
                    MinFontSize = 25
                });
            }
            // The thresholds add segments by sleeve count, but the Top-to-X segment (threshold 2)
            // is added last. With a count of 4 the chain is 1ToBottom, 2To1, 3To2 and then TopToX.
            // With a count of 1 only 1ToBottom is added.
            if (this.Corner_Hooping_Sleeve_Count >= 1)
            {
                // This property is registered on the spot by name, rather than through a stored
                // property object.
                listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X, Y1, Z1), new Autodesk.Revit.DB.XYZ(X, Y1, Z1 += this.User_Corner_Hooping_Sleeve_Distance_1ToBottom), i, RevitParamProperty.Register_Double(nameof(User_Corner_Hooping_Sleeve_Distance_1ToBottom),"箍筋距底",-100000,100000), this.User_Corner_Hooping_Sleeve_Distance_1ToBottom, DimensionTextLocationModeENUM.Left) 
                {
                    MinFontSize=25
                });
            }
            if (this.Corner_Hooping_Sleeve_Count >= 3)
            {
                listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X, Y1,Z1), new Autodesk.Revit.DB.XYZ(X, Y1, Z1 += this.Corner_Hooping_Sleeve_Distance_2To1), i, Corner_Hooping_Sleeve_Distance_2To1Property, this.Corner_Hooping_Sleeve_Distance_2To1, DimensionTextLocationModeENUM.Left));
            }
            if (this.Corner_Hooping_Sleeve_Count >= 4)
            {
                listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X, Y1, Z1), new Autodesk.Revit.DB.XYZ(X, Y1, Z1 += this.Corner_Hooping_Sleeve_Distance_3To2), i, Corner_Hooping_Sleeve_Distance_3To2Property, this.Corner_Hooping_Sleeve_Distance_3To2, DimensionTextLocationModeENUM.Left));
            }
            if (this.Corner_Hooping_Sleeve_Count >= 5)
            {
                listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X, Y1, Z1), new Autodesk.Revit.DB.XYZ(X, Y1, Z1 += this.Corner_Hooping_Sleeve_Distance_4To3), i, Corner_Hooping_Sleeve_Distance_4To3Property, this.Corner_Hooping_Sleeve_Distance_4To3, DimensionTextLocationModeENUM.Left));
            }
            if (this.Corner_Hooping_Sleeve_Count >= 6)
            {
                listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X, Y1, Z1), new Autodesk.Revit.DB.XYZ(X, Y1, Z1 += this.Corner_Hooping_Sleeve_Distance_5To4), i, Corner_Hooping_Sleeve_Distance_5To4Property, this.Corner_Hooping_Sleeve_Distance_5To4, DimensionTextLocationModeENUM.Left));
            }
            if (this.Corner_Hooping_Sleeve_Count >= 2)
            {
                listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X, Y1, Z1), new Autodesk.Revit.DB.XYZ(X, Y1, Z1 += this.Corner_Hooping_Sleeve_Distance_TopToX), i, RevitParamProperty.Register_Double(nameof(Corner_Hooping_Sleeve_Distance_TopToX), null, -100000, 100000), this.Corner_Hooping_Sleeve_Distance_TopToX, DimensionTextLocationModeENUM.Left));
            }
            // Closes the chain from wherever the sleeve segments ended up to the first hoop level,
            // so the sum stays correct for any sleeve count. Example: BeamHeight 500, ColumnHeight
            // 3000, pedestal 20, Corner_Sleeve_Height 300, ToBottom 50, sleeve segments totalling
            // 250. Z1 is -3250 and the target is -3150, so bottomDistance = 100.
            var bottomDistance = -this.BeamHeight - this.ColumnHeight + this.Corner_Sleeve_Height + this.Corner_Hooping_Rebar_Distance_ToBottom - Z1;
            // The value is computed rather than stored, so it is registered with no name.
            listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X, Y1, Z1), new Autodesk.Revit.DB.XYZ(X, Y1, Z1 += bottomDistance), i, RevitParamProperty.Register_Double(null,null,-100000,100000), bottomDistance,  DimensionTextLocationModeENUM.Left)); //底距离
            // The hoop chain continues from the first hoop level in its own variable, Z2, so Z1 is
            // not changed further.
            var Z2 = Z1;

            // A zone of n hoops spans n-1 gaps. With count 5 and distance 100, the span is 400 and
            // the text reads "4*" … "=400" around the spacing value.
            listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X, Y1, Z2), new Autodesk.Revit.DB.XYZ(X, Y1, Z2 = Z2 + (this.Corner_Hooping_Rebar_Count_EncryptionDown - 1) * this.Corner_Hooping_Rebar_Distance_EncryptionDown), i, Corner_Hooping_Rebar_Distance_EncryptionDownProperty, this.Corner_Hooping_Rebar_Distance_EncryptionDown, DimensionTextLocationModeENUM.Left)
            {
                Prefix = (this.Corner_Hooping_Rebar_Count_EncryptionDown - 1) + "*",//文字前后缀
                Suffix = ("=" + (this.Corner_Hooping_Rebar_Count_EncryptionDown - 1) * this.Corner_Hooping_Rebar_Distance_EncryptionDown),
            });//加密区1
            // The tolerance comparison avoids adding gap dimensions for floating-point noise. When
            // the actual height matches count × distance, the middle span follows the lower zone
            // directly.
            if (!this.Corner_Hooping_Rebar_ActualHeight_EncryptionUn.IsAlmostEqualTo(this.Corner_Hooping_Rebar_Distance_EncryptionUn * this.Corner_Hooping_Rebar_Count_EncryptionUn))
            {
                // Half of the difference between actual height and count × distance. Example:
                // actual 1050, distance 200, count 5 gives (1050 - 1000) / 2 = 25.
                double void_distance = (this.Corner_Hooping_Rebar_ActualHeight_EncryptionUn - this.Corner_Hooping_Rebar_Distance_EncryptionUn * this.Corner_Hooping_Rebar_Count_EncryptionUn) / 2;//空隙的值
                listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X, Y1, Z2), new Autodesk.Revit.DB.XYZ(X, Y1, Z2 += void_distance), i, RevitParamProperty.Register_Double(null,null,-100000,100000),void_distance,  DimensionTextLocationModeENUM.Left));
                // Both half-gaps are chained one after the other, so the middle span that follows
                // starts two half-gaps above the end of the lower zone.
                listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X, Y1, Z2), new Autodesk.Revit.DB.XYZ(X, Y1, Z2 = Z2 + void_distance), i, RevitParamProperty.Register_Double(null,null,-100000,100000),void_distance,  DimensionTextLocationModeENUM.Left));
            }//空隙

            // Unlike the two outer zones, this span uses the full count, not count-1. With count 5
            // and distance 200 it spans 1000 and reads "5*" … "=1000".
            listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X, Y1, Z2), new Autodesk.Revit.DB.XYZ(X, Y1, Z2 = Z2 + this.Corner_Hooping_Rebar_Count_EncryptionUn * this.Corner_Hooping_Rebar_Distance_EncryptionUn), i, Corner_Hooping_Rebar_Distance_EncryptionUnProperty, this.Corner_Hooping_Rebar_Distance_EncryptionUn, DimensionTextLocationModeENUM.Left)
            {
                Prefix = (this.Corner_Hooping_Rebar_Count_EncryptionUn) + "*",//文字前后缀
                Suffix = ("=" + this.Corner_Hooping_Rebar_Count_EncryptionUn* this.Corner_Hooping_Rebar_Distance_EncryptionUn),
            });//加密区2

            listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X, Y1, Z2), new Autodesk.Revit.DB.XYZ(X, Y1, Z2 = Z2 + (this.Corner_Hooping_Rebar_Count_EncryptionUp - 1) * this.Corner_Hooping_Rebar_Distance_EncryptionUp), i, Corner_Hooping_Rebar_Distance_EncryptionUpProperty, this.Corner_Hooping_Rebar_Distance_EncryptionUp, DimensionTextLocationModeENUM.Left)
            {
                Prefix = (this.Corner_Hooping_Rebar_Count_EncryptionUp - 1) + "*",//文字前后缀
                Suffix = ("=" + (this.Corner_Hooping_Rebar_Count_EncryptionUp - 1) * this.Corner_Hooping_Rebar_Distance_EncryptionUp),
            });//加密区3
            // Last segment of the hoop chain, from the top of the upper zone.
            listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X, Y1, Z2), new Autodesk.Revit.DB.XYZ(X, Y1, Z2 = Z2 + Corner_Hooping_Rebar_Distance_ToTop), i, Corner_Hooping_Rebar_Distance_ToTopProperty,this.Corner_Hooping_Rebar_Distance_ToTop,  DimensionTextLocationModeENUM.Left));//顶距离
            // Second chain, on row i2, restarts at the underside of the pedestal.
            var Z = -this.BeamHeight - this.ColumnHeight -this.Thinkness_Pedestal;

            // When IsAllEncryption is 1, no zone-height dimensions are drawn. Z is still advanced
            // by the same three heights, so the dimension after the beam starts at the same level
            // in both cases.
            if (this.IsAllEncryption == 1)
            {
                Z = Z + this.Corner_Hooping_Rebar_Height_EncryptionUn+this.Corner_Hooping_Rebar_Height_EncryptionDown_Calc+ this.Corner_Hooping_Rebar_Height_EncryptionUp;
            }
            else
            { 
                listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X, Y1, Z), new Autodesk.Revit.DB.XYZ(X, Y1, Z = Z + this.Corner_Hooping_Rebar_Height_EncryptionDown_Calc), i2, RevitParamProperty.Register_Double(nameof(Corner_Hooping_Rebar_Height_EncryptionDown_Calc),"加密区高度下",-100000,100000), this.Corner_Hooping_Rebar_Height_EncryptionDown_Calc, DimensionTextLocationModeENUM.Left));//加密区1

                listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X, Y1, Z), new Autodesk.Revit.DB.XYZ(X, Y1, Z = Z + this.Corner_Hooping_Rebar_Height_EncryptionUn), i2, RevitParamProperty.Register_Double(null,"非加密区高度",-100000,100000), this.Corner_Hooping_Rebar_Height_EncryptionUn, DimensionTextLocationModeENUM.Left));//非加密区

                listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X, Y1, Z), new Autodesk.Revit.DB.XYZ(X, Y1, Z = Z + this.Corner_Hooping_Rebar_Height_EncryptionUp), i2, Corner_Hooping_Rebar_Height_EncryptionUpProperty, this.Corner_Hooping_Rebar_Height_EncryptionUp, DimensionTextLocationModeENUM.Left));/////加密区2
            }
            // Steps over the beam height without drawing a dimension for it. The beam gets its own
            // dimension in the third chain.
            Z += this.BeamHeight;
            // Added only when IsTopColumn is 0. Its value is the sum of H_Depth_L1_Calc and the
            // pedestal thickness, it is registered under the H_Depth_L1_Calc name, and it is
            // marked not editable.
            if (this.IsTopColumn == 0)
            {
                listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X, Y1, Z), new Autodesk.Revit.DB.XYZ(X, Y1, Z = Z + this.H_Depth_L1_Calc + this.Thinkness_Pedestal), i2, RevitParamProperty.Register_Double(nameof(H_Depth_L1_Calc),null,-100000,100000), this.H_Depth_L1_Calc + this.Thinkness_Pedestal, DimensionTextLocationModeENUM.Left)
                {
                    IsEditable=false,
                });//垫板+棱台标注
            }

            // Third chain, on row dimTextVecOffset. It goes from the underside of the pedestal
            // past the column, then the beam, then the depth above the beam.
            var Z11 = -this.BeamHeight - this.ColumnHeight - this.Thinkness_Pedestal;
            listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X, Y1, Z11), new Autodesk.Revit.DB.XYZ(X, Y1, Z11 = Z11 + this.Thinkness_Pedestal + this.ColumnHeight), dimTextVecOffset, RevitParamProperty.Register_Double(null,null,-100000,100000), this.Thinkness_Pedestal + this.ColumnHeight, DimensionTextLocationModeENUM.Left));//1标注
            listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X, Y1, Z11), new Autodesk.Revit.DB.XYZ(X, Y1, Z11 += this.BeamHeight), dimTextVecOffset, BeamHeightProperty, this.BeamHeight, DimensionTextLocationModeENUM.Left));//梁标注
            // Editable only when IsTopColumn is 1, which is exactly the case in which the
            // non-editable depth dimension of the second chain is left out.
            listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X, Y1, Z11), new Autodesk.Revit.DB.XYZ(X, Y1, Z11 += this.Corner_Depth_L1_Calc + this.Thinkness_Pedestal), dimTextVecOffset, RevitParamProperty.Register_Double(nameof(Corner_Depth_L1_Calc),null,-100000,100000), this.Corner_Depth_L1_Calc + this.Thinkness_Pedestal, DimensionTextLocationModeENUM.Left) { IsEditable = (this.IsTopColumn == 1) });//深度①标注

            #region 下方尺寸
            // Standalone dimension on the Y2 side. It runs from the sleeve height up by ToBottom,
            // which is the same level that bottomDistance closes to on the Y1 side.
            listDimension.Add(new BeePCChildEnt_Dimension(this, 
                new Autodesk.Revit.DB.XYZ(X, Y2, -this.ColumnHeight - this.BeamHeight + this.Corner_Sleeve_Height), 
                new Autodesk.Revit.DB.XYZ(X, Y2, -this.ColumnHeight - this.BeamHeight + this.Corner_Sleeve_Height + this.Corner_Hooping_Rebar_Distance_ToBottom), i, Corner_Hooping_Rebar_Distance_ToBottomProperty, this.Corner_Hooping_Rebar_Distance_ToBottom, DimensionTextLocationModeENUM.Right));//距底

            // Runs horizontally from Y1 to Y2 at level -BeamHeight - ColumnHeight with a fixed
            // value of 0.35 as the fourth argument. Its value is H.
            listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X, Y1, -this.BeamHeight-this.ColumnHeight), 
                new Autodesk.Revit.DB.XYZ(X, Y2, -this.BeamHeight - this.ColumnHeight), 0.35, HProperty, this.H, DimensionTextLocationModeENUM.Bottom));//上下总尺寸
            #endregion
            return listDimension;
        }
		/// <summary>
		/// Builds the plan dimensions. The bottom edge gets the corner-bar offsets, the
		/// intermediate bar spans and the overall B. The right edge does the same with H. Two hoop
		/// offsets are placed at the top-left corner.
		/// </summary>
		public IEnumerable<IBeePCChild_Dimension> GetDimension_FromTop_Rebar()
        {
            List<BeePCChildEnt_Dimension> listDimension = new List<BeePCChildEnt_Dimension>();
            //标记尺寸的编号
            //底边距
            var i = 0.3;
            //右边距
            var i2 = 0.6;
            //左边距
            var i3 = 0.3;
            //右左边距
            var i4 = 0.6;
            //标记尺寸的x左右边位置
            var X1 = -this.B / 2;
            var X2 = -X1;
            // Y1 is passed as the third (Z) coordinate of every point, so all plan dimensions lie
            // at height 0.
            var Y1 = 0.0;
            var Y2 = -this.H / 2;
            var Y3 = -Y2;
            // One corner offset is measured from each end of the bottom edge. The one from X2 runs
            // leftward, so both sit inside the section.
            listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X1, Y2, Y1), new Autodesk.Revit.DB.XYZ(X1 + this.Corner_DistanceToEdge, Y2, Y1), i, RevitParamProperty.Register_Double(null,"角筋位置",-100000,100000), this.Corner_DistanceToEdge, DimensionTextLocationModeENUM.Bottom));
            listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X2, Y2, Y1), new Autodesk.Revit.DB.XYZ(X2 - this.Corner_DistanceToEdge, Y2, Y1), i, RevitParamProperty.Register_Double(null,"角筋位置",-100000,100000), this.Corner_DistanceToEdge, DimensionTextLocationModeENUM.Bottom));
            // The overall dimension uses i2, which differs from the i used by the corner offsets
            // and spans.
            listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X1, Y2, Y1), new Autodesk.Revit.DB.XYZ(X2, Y2, Y1), i2, BProperty, this.B, DimensionTextLocationModeENUM.Bottom));
            // Read once into a local. Entries are treated as positions measured from the left
            // corner bar, so each span is the difference of neighbouring entries.
            var _B_Rebar_Distances_ToLeft = this.B_Rebar_Distances_ToLeft;
            // The loop is inclusive, so it adds B_Rebar_Count + 1 spans. Example: B 600, corner
            // distance 50, count 2, distances [150, 300] give spans of 150, 150 and 600 - 300 -
            // 100 = 200, running from -250 to 250.
            for (int g = 0; g <= this.B_Rebar_Count; g++)
            {
                // The g != B_Rebar_Count guard sends the case with no intermediate bar to the
                // closing branch, so index 0 is never read when the list may be empty.
                if (g == 0 && g != this.B_Rebar_Count)
                {
                    // The names "B1_Calc", "B2_Calc", … match the properties below, so this span
                    // is tied to B{g+1}_Calc.
                    listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X1 + this.Corner_DistanceToEdge, Y2, Y1), new Autodesk.Revit.DB.XYZ(X1 + this.Corner_DistanceToEdge + _B_Rebar_Distances_ToLeft[g], Y2, Y1), i, RevitParamProperty.Register_Double("B" + (g + 1) + "_Calc","b"+(g+1),-100000,100000), _B_Rebar_Distances_ToLeft[g], DimensionTextLocationModeENUM.Bottom));
                }
                else if (g == this.B_Rebar_Count)
                {
                    // The last span closes to the opposite corner bar. It is derived from B, so it
                    // is registered without a name and is not tied to an editable parameter. With
                    // no intermediate bar it is the only span, from corner bar to corner bar.
                    listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X1 + this.Corner_DistanceToEdge + (g == 0 ? 0 : _B_Rebar_Distances_ToLeft[g - 1]), Y2, Y1), new Autodesk.Revit.DB.XYZ(X2 - this.Corner_DistanceToEdge, Y2, Y1), i, RevitParamProperty.Register_Double(null,null,-100000,100000), (this.B - (g == 0 ? 0 : _B_Rebar_Distances_ToLeft[g - 1]) - this.Corner_DistanceToEdge * 2), DimensionTextLocationModeENUM.Bottom));
                }
                else
                {
                    // A middle span: the distance between bar g-1 and bar g, registered under
                    // B{g+1}_Calc.
                    listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X1 + this.Corner_DistanceToEdge + _B_Rebar_Distances_ToLeft[g - 1], Y2, Y1), new Autodesk.Revit.DB.XYZ(X1 + this.Corner_DistanceToEdge + _B_Rebar_Distances_ToLeft[g], Y2, Y1), i, RevitParamProperty.Register_Double("B" + (g + 1) + "_Calc","b"+(g+1),-100000,100000), (_B_Rebar_Distances_ToLeft[g] - _B_Rebar_Distances_ToLeft[g - 1]), DimensionTextLocationModeENUM.Bottom));
                }

            }
            #region 右侧尺寸
            // The right edge mirrors the bottom edge: corner offsets on row i3 from both ends, and
            // the overall H on row i4.
            listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X2, Y2, Y1), new Autodesk.Revit.DB.XYZ(X2, Y2 + this.Corner_DistanceToEdge, Y1), i3, RevitParamProperty.Register_Double(null,"角筋位置",-100000,100000), this.Corner_DistanceToEdge, DimensionTextLocationModeENUM.Right));
            listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X2, Y3, Y1), new Autodesk.Revit.DB.XYZ(X2, Y3 - this.Corner_DistanceToEdge, Y1), i3, RevitParamProperty.Register_Double(null,"角筋位置",-100000,100000), this.Corner_DistanceToEdge, DimensionTextLocationModeENUM.Right));
            listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X2, Y3, Y1), new Autodesk.Revit.DB.XYZ(X2, Y2, Y1), i4, HProperty, this.H, DimensionTextLocationModeENUM.Right));
            #endregion

            var _H_Rebar_Distances_ToBottom = this.H_Rebar_Distances_ToBottom;
            // Same inclusive loop as for B, using H_Rebar_Distances_ToBottom measured upward from
            // the lower corner bar. The closing span is computed from H and is not named.
            for (int p = 0; p <= this.H_Rebar_Count; p++)
            {
                if (p == 0 && p != this.H_Rebar_Count)
                {
                    listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X2, Y2 + this.Corner_DistanceToEdge, Y1), new Autodesk.Revit.DB.XYZ(X2, Y2 + this.Corner_DistanceToEdge + _H_Rebar_Distances_ToBottom[p], Y1), i3, RevitParamProperty.Register_Double("H" + (p + 1) + "_Calc","h"+(p+1),-100000,100000), _H_Rebar_Distances_ToBottom[p], DimensionTextLocationModeENUM.Right));

                }
                else if (p == this.H_Rebar_Count)
                {
                    // With no intermediate bar (p == 0), this single span runs from corner bar to
                    // corner bar, with a value of H - 2 × Corner_DistanceToEdge.
                    listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X2, Y2 + this.Corner_DistanceToEdge + (p == 0 ? 0 : _H_Rebar_Distances_ToBottom[p - 1]), Y1), new Autodesk.Revit.DB.XYZ(X2, Y3 - this.Corner_DistanceToEdge, Y1), i3, RevitParamProperty.Register_Double(null,null,-100000,100000), (this.H - (p == 0 ? 0 : _H_Rebar_Distances_ToBottom[p - 1]) - this.Corner_DistanceToEdge * 2), DimensionTextLocationModeENUM.Right));
                }
                else
                {
                    listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X2, Y2 + this.Corner_DistanceToEdge + _H_Rebar_Distances_ToBottom[p - 1], Y1), new Autodesk.Revit.DB.XYZ(X2, Y2 + this.Corner_DistanceToEdge + _H_Rebar_Distances_ToBottom[p], Y1), i3, RevitParamProperty.Register_Double("H" + (p + 1) + "_Calc","h"+(p+1),-100000,100000), (_H_Rebar_Distances_ToBottom[p] - _H_Rebar_Distances_ToBottom[p - 1]), DimensionTextLocationModeENUM.Right));
                }

            }

            //双边
            {
                // The horizontal and vertical offsets at the top-left corner both measure
                // Corner_Hooping_Rebar_DistanceToEdge less half of Hooping_Diameter. For example,
                // 40 and 10 give 35. Neither is tied to a named property.
                listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X1, Y3, Y1), new Autodesk.Revit.DB.XYZ(X1 + this.Corner_Hooping_Rebar_DistanceToEdge-this.Hooping_Diameter/2, Y3, Y1), i, RevitParamProperty.Register_Double(null,null,-100000,100000), this.Corner_Hooping_Rebar_DistanceToEdge - this.Hooping_Diameter / 2, DimensionTextLocationModeENUM.Top));
                // The vertical one uses row i3 and Left text, while the horizontal one uses row i
                // and Top text.
                listDimension.Add(new BeePCChildEnt_Dimension(this, new Autodesk.Revit.DB.XYZ(X1, Y3, Y1), new Autodesk.Revit.DB.XYZ(X1, Y3 - this.Corner_Hooping_Rebar_DistanceToEdge + this.Hooping_Diameter/ 2, Y1), i3, RevitParamProperty.Register_Double(null,null,-100000,100000), this.Corner_Hooping_Rebar_DistanceToEdge-this.Hooping_Diameter/2, DimensionTextLocationModeENUM.Left));
            }

            return listDimension;
        }
        /// <summary>
        /// B1_Calc through B10_Calc all follow one pattern. The getter returns the stored span
        /// unchanged. The setter passes the new value, this span, the next span, the room left
        /// after this bar's position in B_Rebar_Distances_ToLeft, B_Rebar_Count and this span's
        /// number to SetDistance_B_H.
        /// </summary>
        [PropertyChanged]
        public double B1_Calc
        {
            get => B1;
            // Reading B_Rebar_Distances_ToLeft[1] happens on every set, before SetDistance_B_H
            // decides whether that room is used.
            set => SetDistance_B_H(value, B1, B2, B - Corner_DistanceToEdge * 2 - B_Rebar_Distances_ToLeft[1], B_Rebar_Count, 1, B1Property, B2Property);
        }
        [PropertyChanged]
        public double B2_Calc
        {
            get => B2;
            set => SetDistance_B_H(value, B2, B3, B - Corner_DistanceToEdge * 2 - B_Rebar_Distances_ToLeft[2], B_Rebar_Count, 2, B2Property, B3Property);
        }
        [PropertyChanged]
        public double B3_Calc
        {
            get => B3;
            set => SetDistance_B_H(value, B3, B4, B - Corner_DistanceToEdge * 2 - B_Rebar_Distances_ToLeft[3], B_Rebar_Count, 3, B3Property, B4Property);
        }
        [PropertyChanged]
        public double B4_Calc
        {
            get => B4;
            set => SetDistance_B_H(value, B4, B5, B - Corner_DistanceToEdge * 2 - B_Rebar_Distances_ToLeft[4], B_Rebar_Count,4, B4Property, B5Property);
        }
        [PropertyChanged]
        public double B5_Calc
        {
            get => B5;
            set => SetDistance_B_H(value, B5, B6, B - Corner_DistanceToEdge * 2 - B_Rebar_Distances_ToLeft[5], B_Rebar_Count, 5, B5Property, B6Property);
        }
        [PropertyChanged]
        public double B6_Calc
        {
            get => B6;
            set => SetDistance_B_H(value, B6, B7, B - Corner_DistanceToEdge * 2 - B_Rebar_Distances_ToLeft[6], B_Rebar_Count,6, B6Property, B7Property);
        }
        [PropertyChanged]
        public double B7_Calc
        {
            get => B7;
            set => SetDistance_B_H(value, B7, B8, B - Corner_DistanceToEdge * 2 - B_Rebar_Distances_ToLeft[7], B_Rebar_Count, 7, B7Property, B8Property);
        }
        [PropertyChanged]
        public double B8_Calc
        {
            get => B8;
            set => SetDistance_B_H(value, B8, B9, B - Corner_DistanceToEdge * 2 - B_Rebar_Distances_ToLeft[8], B_Rebar_Count, 8, B8Property,B9Property);
        }
        [PropertyChanged]
        public double B9_Calc
        {
            get => B9;
            set => SetDistance_B_H(value, B9, B10, B - Corner_DistanceToEdge * 2 - B_Rebar_Distances_ToLeft[9], B_Rebar_Count, 9, B9Property, B10Property);
        }
        [PropertyChanged]
        public double B10_Calc
        {
            get => B10;
            set => SetDistance_B_H(value, B10, B11, B - Corner_DistanceToEdge * 2 - B_Rebar_Distances_ToLeft[10], B_Rebar_Count, 10, B10Property, B11Property);
        }
        [PropertyChanged]
        public double B11_Calc
        {
            get => B11;
            set
            {
                // leftover + B11 simplifies to B minus both corner distances, so the check below
                // rejects only a span wider than the whole space between the corner bars.
                var leftover = B - Corner_DistanceToEdge * 2 - B11;
                if (value > leftover + B11 && !value.IsAlmostEqualTo(leftover + B11))
                {
                    // A rejected value shows the message and returns before WantToModify, so no
                    // property is written.
                    BeePCMessageBox.Show("间距设置过大");
                    return;
                }
                base.WantToModify(() =>
                {
                    this.SetValue(B11Property, this.B11, false);
                });
            }
        }
        /// <summary>
        /// H1_Calc through H10_Calc mirror the B setters, using H, H_Rebar_Distances_ToBottom and
        /// H_Rebar_Count.
        /// </summary>
        [PropertyChanged]
        public double H1_Calc
        {
            get => H1;
            set => SetDistance_B_H(value, H1, H2, H - Corner_DistanceToEdge * 2 - H_Rebar_Distances_ToBottom[1], H_Rebar_Count, 1, H1Property, H2Property);
        }
        [PropertyChanged]
        public double H2_Calc
        {
            get => H2;
            set => SetDistance_B_H(value, H2, H3, H - Corner_DistanceToEdge * 2 - H_Rebar_Distances_ToBottom[2], H_Rebar_Count, 2, H2Property, H3Property);
        }
        [PropertyChanged]
        public double H3_Calc
        {
            get => H3;
            set => SetDistance_B_H(value, H3, H4, H - Corner_DistanceToEdge * 2 - H_Rebar_Distances_ToBottom[3], H_Rebar_Count, 3, H3Property, H4Property);
        }
        [PropertyChanged]
        public double H4_Calc
        {
            get => H4;
            set => SetDistance_B_H(value, H4, H5, H - Corner_DistanceToEdge * 2 - H_Rebar_Distances_ToBottom[4], H_Rebar_Count, 4, H4Property, H5Property);
        }
        [PropertyChanged]
        public double H5_Calc
        {
            get => H5;
            set => SetDistance_B_H(value, H5, H6, H - Corner_DistanceToEdge * 2 - H_Rebar_Distances_ToBottom[5], H_Rebar_Count, 5, H5Property, H6Property);
        }
        [PropertyChanged]
        public double H6_Calc
        {
            get => H6;
            set => SetDistance_B_H(value, H6, H7, H - Corner_DistanceToEdge * 2 - H_Rebar_Distances_ToBottom[6], H_Rebar_Count, 6, H6Property, H7Property);
        }
        [PropertyChanged]
        public double H7_Calc
        {
            get => H7;
            set => SetDistance_B_H(value, H7, H8, H - Corner_DistanceToEdge * 2 - H_Rebar_Distances_ToBottom[7], H_Rebar_Count, 7, H7Property, H8Property);
        }
        [PropertyChanged]
        public double H8_Calc
        {
            get => H8;
            set => SetDistance_B_H(value, H8, H9, H - Corner_DistanceToEdge * 2 - H_Rebar_Distances_ToBottom[8], H_Rebar_Count, 8, H8Property, H9Property);
        }
        [PropertyChanged]
        public double H9_Calc
        {
            get => H9;
            set => SetDistance_B_H(value, H9, H10, H - Corner_DistanceToEdge * 2 - H_Rebar_Distances_ToBottom[9], H_Rebar_Count, 9, H9Property, H10Property);
        }
        [PropertyChanged]
        public double H10_Calc
        {
            get => H10;
            set => SetDistance_B_H(value, H10, H11, H - Corner_DistanceToEdge * 2 - H_Rebar_Distances_ToBottom[10], H_Rebar_Count, 10, H10Property, H11Property);
        }
        [PropertyChanged]
        public double H11_Calc
        {
            get => H11;
            set
            {
                // As for B11, the limit works out to H minus both corner distances.
                var leftover = H - Corner_DistanceToEdge * 2 - H11;
                if (value > leftover + H11&&!value.IsAlmostEqualTo(leftover+H11))
                {
                    BeePCMessageBox.Show("间距设置过大");
                    return;
                }
                base.WantToModify(() =>
                {
                    this.SetValue(H11Property, this.H11, false);
                });
            }
        }

        #region 标注间距
        /// <summary>
        /// Validates one edited span and writes it. value is the new span, value1 the current span,
        /// value2 the next span, value_Dis the room used when this is the last intermediate bar,
        /// allCount the bar count and nowCount this span's number.
        /// </summary>
        public void SetDistance_B_H(double value,  double value1, double value2, double value_Dis,int allCount,int nowCount, RevitParamProperty property1, RevitParamProperty property2)
        {
            double compareValue = 0;
            // For the last intermediate bar, the span after it is the closing span that is
            // computed from B or H, so the room in value_Dis is the limit. Otherwise the next
            // stored span is.
            if (allCount == nowCount)
            {
                compareValue = value_Dis;
            }
            else
            {
                compareValue = value2;
            }
            // The new span may grow only by what it can take from its neighbour. Example: B2 = 100
            // and B3 = 150 allow up to 250, so 260 is rejected. Values within IsAlmostEqualTo of
            // the limit are accepted.
            if (value > value1+ compareValue  && !value.IsAlmostEqualTo(value1 + compareValue))
            {
                BeePCMessageBox.Show("间距设置过大");
                return;
            }
            base.WantToModify(() =>
            {
                // Not the last bar: the next span takes back the difference, so the two spans keep
                // their sum and the bar after them stays put. Setting B2 from 100 to 180 with B3 =
                // 150 makes B3 = 70.
                if (allCount != nowCount)
                {
                    this.SetValue(property2, value1 + value2 - value, false);
                }
                // For the last bar, only this span is written, and no second property changes. The
                // writes run inside the delegate passed to base.WantToModify, with property2
                // written before property1.
                this.SetValue(property1, value, false);
            });
        }
        #endregion
        #endregion
    }
}
