/*
 * Builds the front-elevation annotations for a framed beam type as child entities. These cover
 * dimensions for the overall length, the stirrup encryption zones and spacings, the end asides and
 * cube extents, the heights, the rebar distances and the end key slots. It also provides a
 * parameter set for a bottom rebar row's column count, a structure-level marker, a direction flag
 * and validation tips. All points use the beam's local frame: x runs from 0 to Length along the
 * span, y is centred on the width, and z falls from 0 at the top to -Height. Each Get method
 * builds new objects from the current property values, so callers must query again after
 * parameters change.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 框架梁族类型
    /// </summary>
    public partial class BeamFamilySymbolEnt: BeePCFamilySymbolEnt_Hoist<BeamFamilyEnt, BeamFamilyInstanceEnt>, IBeePCHost_Beam
    {
        #region ===== 方法 =====

        #region --标注子实体--

        /// <summary>
        /// 标注子实体_从(正)前面看
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimension_FromFront()
        {
            var result = new List<IBeePCChild_Dimension>();
            var cube=this.Cube;
            // Every horizontal dimension here offsets its line by 50 plus this half width, so the
            // offset grows as the beam gets wider.
            var cubeHalfWidth = this.Width / 2;
            #region --长标注--

            // The overall dimension spans both asides and the span. For example, LeftAside 100,
            // Length 6000 and RightAside 100 give 6200. It is read-only because its value is
            // derived, and it gets a property registered with a null name.
            result.Add(new BeePCChildEnt_Dimension(this, new XYZ(-LeftAside, 0, 0),
                new XYZ(Length + RightAside, 0, 0), 0.5, RevitParamProperty.Register(null, typeof(double)),
                Length + RightAside + LeftAside, DimensionTextLocationModeENUM.Top)
            { IsEditable = false, Distance_First = 50 + cubeHalfWidth });

            #endregion

            #region --箍筋位置标注--

            // Hooping_Encryption_Type 0 adds one read-only dimension over the whole span. Type 1
            // adds a left zone of Hooping_Encryption_Length_Left plus the rest, type 2 does the
            // same on the right, and type 3 adds both zones plus the stretch between them. Any
            // other value adds no zone dimensions.
            if (Hooping_Encryption_Type == 0)
            {
                result.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, Width / 2, 0), new XYZ(Length, Width / 2, 0), 0.3,
                    RevitParamProperty.Register(null, typeof(double)), Length, DimensionTextLocationModeENUM.Top)
                { IsEditable = false, Distance_First = 50 + cubeHalfWidth });
            }
            else if (Hooping_Encryption_Type == 1)
            {
                // This runs from the zone boundary back to 0. It is editable because it is bound
                // to Hooping_Encryption_Length_LeftProperty, unlike the derived remainder that
                // follows.
                result.Add(new BeePCChildEnt_Dimension(this, new XYZ(Hooping_Encryption_Length_Left, Width / 2, 0), new XYZ(0, Width / 2, 0), 0.3,
                    Hooping_Encryption_Length_LeftProperty, Hooping_Encryption_Length_Left, DimensionTextLocationModeENUM.Top)
                { Distance_First = 50 + cubeHalfWidth });
                result.Add(new BeePCChildEnt_Dimension(this, new XYZ(Hooping_Encryption_Length_Left, Width / 2, 0), new XYZ(Length, Width / 2, 0), 0.3,
                    RevitParamProperty.Register(null, typeof(double)), Length - Hooping_Encryption_Length_Left, DimensionTextLocationModeENUM.Top)
                { IsEditable = false, Distance_First = 50 + cubeHalfWidth });
            }
            else if (Hooping_Encryption_Type == 2)
            {
                result.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, Width / 2, 0), new XYZ(Length - Hooping_Encryption_Length_Right, Width / 2, 0), 0.3,
                    RevitParamProperty.Register(null, typeof(double)), Length - Hooping_Encryption_Length_Right, DimensionTextLocationModeENUM.Top)
                { IsEditable = false, Distance_First = 50 + cubeHalfWidth });
                result.Add(new BeePCChildEnt_Dimension(this, new XYZ(Length- Hooping_Encryption_Length_Right, Width / 2, 0), new XYZ(Length, Width / 2, 0), 0.3,
                    Hooping_Encryption_Length_RightProperty, Hooping_Encryption_Length_Right, DimensionTextLocationModeENUM.Top)
                { Distance_First = 50 + cubeHalfWidth });
            }
            else if (Hooping_Encryption_Type == 3)
            {
                result.Add(new BeePCChildEnt_Dimension(this, new XYZ(Hooping_Encryption_Length_Left, Width / 2, 0), new XYZ(0, Width / 2, 0), 0.3,
                    Hooping_Encryption_Length_LeftProperty, Hooping_Encryption_Length_Left, DimensionTextLocationModeENUM.Top)
                { Distance_First = 50 + cubeHalfWidth });
                // The middle stretch is derived. For example, Length 6000 with zones of 900 on
                // each side gives 4200.
                result.Add(new BeePCChildEnt_Dimension(this, new XYZ(Hooping_Encryption_Length_Left, Width / 2, 0), new XYZ(Length - Hooping_Encryption_Length_Right, Width / 2, 0), 0.3,
                    RevitParamProperty.Register(null, typeof(double)), Length - Hooping_Encryption_Length_Left - Hooping_Encryption_Length_Right, DimensionTextLocationModeENUM.Top)
                { IsEditable = false, Distance_First = 50 + cubeHalfWidth });
                result.Add(new BeePCChildEnt_Dimension(this, new XYZ(Length- Hooping_Encryption_Length_Right, Width / 2, 0), new XYZ(Length, Width / 2, 0), 0.3,
                    Hooping_Encryption_Length_RightProperty, Hooping_Encryption_Length_Right, DimensionTextLocationModeENUM.Top)
                { Distance_First = 50 + cubeHalfWidth });
            }


            // These hold the running x reached by stirrups from each end. They start at the end
            // offset and grow by the zone spacings when that side has a zone. They then bound the
            // middle spacing dimensions; a side without a zone keeps only its end offset.
            var leftKeySlotLengthSum = Hooping_DistanceToLeft;
            var rightKeySlotLengthSum = Hooping_DistanceToRight;
            int leftKeySlotCount;
            if (Hooping_Encryption_Type == 1 || Hooping_Encryption_Type == 3)
            {
                // Zone spacings are counted to reach past the zone length, rounded up. For
                // example, Length_Left 500, DistanceToLeft 50 and Distance_Left_Half 100 give
                // ceil(4.5)=5. That yields a sum of 550, prefix "5*" and suffix "=500".
                leftKeySlotCount = (int)Math.Ceiling((Hooping_Encryption_Length_Left - Hooping_DistanceToLeft) / Hooping_Encryption_Distance_Left_Half);
                leftKeySlotLengthSum += leftKeySlotCount * Hooping_Encryption_Distance_Left_Half;
                result.Add(new BeePCChildEnt_Dimension(this, new XYZ(Hooping_DistanceToLeft, Width / 2, 0),
                    new XYZ(leftKeySlotLengthSum, Width / 2, 0), 0.1, RevitParamProperty.Register(nameof(Hooping_Encryption_Distance_Left_Half), typeof(double)),
                    Hooping_Encryption_Distance_Left_Half, DimensionTextLocationModeENUM.Top)
                { Distance_First = 50 + cubeHalfWidth, Prefix = $"{leftKeySlotCount}*", Suffix = $"={leftKeySlotLengthSum - Hooping_DistanceToLeft}" });
            }
            int rightKeySlotCount;
            if (Hooping_Encryption_Type == 2 || Hooping_Encryption_Type == 3)
            {
                // This mirrors the left zone count, measured leftwards from Length, so the
                // dimension runs from Length - DistanceToRight toward Length -
                // rightKeySlotLengthSum.
                rightKeySlotCount = (int)Math.Ceiling((Hooping_Encryption_Length_Right - Hooping_DistanceToRight) / Hooping_Encryption_Distance_Right_Half);
                rightKeySlotLengthSum += rightKeySlotCount * Hooping_Encryption_Distance_Right_Half;
                result.Add(new BeePCChildEnt_Dimension(this, new XYZ(Length - Hooping_DistanceToRight, Width / 2, 0),
                    new XYZ(Length - rightKeySlotLengthSum, Width / 2, 0), 0.1, RevitParamProperty.Register(nameof(Hooping_Encryption_Distance_Right_Half), typeof(double)),
                    Hooping_Encryption_Distance_Right_Half, DimensionTextLocationModeENUM.Top)
                { Distance_First = 50 + cubeHalfWidth, Prefix = $"{rightKeySlotCount}*", Suffix = $"={rightKeySlotLengthSum - Hooping_DistanceToRight}" });
            }
            // Middle stirrups use Hooping_Distance when there are no zones and
            // Hooping_Encryption_Distance_Un otherwise. The count of whole spacings that fit is
            // floored, and the leftover length is kept.
            var tempDistance = Hooping_Encryption_Type == 0 ? Hooping_Distance : Hooping_Encryption_Distance_Un;
            var tempKetSlotCount = (int)Math.Floor((Length - leftKeySlotLengthSum - rightKeySlotLengthSum) / tempDistance);
            var tempHalfDistance = Length - leftKeySlotLengthSum - rightKeySlotLengthSum - tempKetSlotCount * tempDistance;
            // A non-zero leftover is merged with one regular spacing and split into two equal
            // closing gaps. For example, a 4900 middle with spacing 200 gives 24 spacings and a
            // leftover of 100. That makes two gaps of (100+200)/2=150, so the dimensions read
            // 23*200=4600, then 150 and 150.
            if (!tempHalfDistance.IsAlmostEqualTo(0))
            {
                tempHalfDistance = (tempHalfDistance + tempDistance) / 2;
            }
            if (!tempHalfDistance.IsAlmostEqualTo(0))
            {
                // This dimension runs from leftKeySlotLengthSum to just before the two closing
                // gaps, with one fewer spacing in the prefix. The two that follow split the last
                // 2*tempHalfDistance before Length - rightKeySlotLengthSum.
                result.Add(new BeePCChildEnt_Dimension(this, new XYZ(Length - rightKeySlotLengthSum - tempHalfDistance * 2, Width / 2, 0),
                    new XYZ(leftKeySlotLengthSum, Width / 2, 0), 0.1, Hooping_Encryption_Type == 0 ? Hooping_DistanceProperty : Hooping_Encryption_Distance_UnProperty,
                    tempDistance, DimensionTextLocationModeENUM.Top)
                {
                    Distance_First = 50 + cubeHalfWidth, Prefix = $"{tempKetSlotCount - 1}*",
                    Suffix = $"={Length - leftKeySlotLengthSum - rightKeySlotLengthSum - tempHalfDistance * 2}"
                });
                result.Add(new BeePCChildEnt_Dimension(this, new XYZ(Length - rightKeySlotLengthSum - tempHalfDistance * 2, Width / 2, 0),
                    new XYZ(Length - rightKeySlotLengthSum - tempHalfDistance, Width / 2, 0), 0.1, RevitParamProperty.Register_Double(null),
                    tempHalfDistance, DimensionTextLocationModeENUM.Top)
                { Distance_First = 50 + cubeHalfWidth });
                result.Add(new BeePCChildEnt_Dimension(this, new XYZ(Length - rightKeySlotLengthSum - tempHalfDistance, Width / 2, 0),
                    new XYZ(Length - rightKeySlotLengthSum, Width / 2, 0), 0.1, RevitParamProperty.Register_Double(null),
                    tempHalfDistance, DimensionTextLocationModeENUM.Top)
                { Distance_First = 50 + cubeHalfWidth });
            }
            else
            {
                // Here the leftover was zero, so tempHalfDistance is about zero. The dimension
                // covers the whole middle with all tempKetSlotCount spacings.
                result.Add(new BeePCChildEnt_Dimension(this, new XYZ(Length - rightKeySlotLengthSum - tempHalfDistance * 2, Width / 2, 0),
                    new XYZ(leftKeySlotLengthSum, Width / 2, 0), 0.1, Hooping_Encryption_Type == 0 ? Hooping_DistanceProperty : Hooping_Encryption_Distance_UnProperty,
                    tempDistance, DimensionTextLocationModeENUM.Top)
                {
                    Distance_First = 50 + cubeHalfWidth,
                    Prefix = $"{tempKetSlotCount}*",
                    Suffix = $"={Length - leftKeySlotLengthSum - rightKeySlotLengthSum - tempHalfDistance * 2}"
                });
            }
            // These are the end offsets to the first stirrup at each end. Both are editable
            // through their distance properties.
            result.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, Width / 2, 0), new XYZ(Hooping_DistanceToLeft, Width / 2, 0), 0.1,
                    Hooping_DistanceToLeftProperty, Hooping_DistanceToLeft, DimensionTextLocationModeENUM.Top)
            { Distance_First = 50 + cubeHalfWidth });
            result.Add(new BeePCChildEnt_Dimension(this, new XYZ(Length, Width / 2, 0), new XYZ(Length - Hooping_DistanceToRight, Width / 2, 0), 0.1,
                    Hooping_DistanceToRightProperty, Hooping_DistanceToRight, DimensionTextLocationModeENUM.Top)
            { Distance_First = 50 + cubeHalfWidth });
            #endregion

            #region -- 右下部带值位置标注--

            // The bottom chain sits along the lower edge at y -Width/2 and z -Height, holding the
            // editable Length, LeftAside and RightAside values.
            result.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, -Width / 2, -Height), new XYZ(Length, -Width / 2, -Height), 0.4,
                LengthProperty, Length, DimensionTextLocationModeENUM.Bottom)
            { Distance_First = 50 + cubeHalfWidth });
            result.Add(new BeePCChildEnt_Dimension(this, new XYZ(-LeftAside, -Width / 2, -Height), new XYZ(0, -Width / 2, -Height), 0.4,
                 LeftAsideProperty, LeftAside, DimensionTextLocationModeENUM.Bottom)
            { Distance_First = 50 + cubeHalfWidth });
            result.Add(new BeePCChildEnt_Dimension(this, new XYZ(Length, -Width / 2, -Height), new XYZ(Length + RightAside, -Width / 2, -Height), 0.4,
                 RightAsideProperty, RightAside, DimensionTextLocationModeENUM.Bottom)
            { Distance_First = 50 + cubeHalfWidth });
            // These show how far the cube extends past each end of the span, the distance
            // between their end points.
            result.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, -Width / 2, -Height), new XYZ(-cube.XNegative, -Width / 2, -Height), 0.4,
                RevitParamProperty.Register(null, typeof(double)), cube.XNegative, DimensionTextLocationModeENUM.Bottom)
                { Distance_First = 50 + cubeHalfWidth });
            // The right cube extent runs from Length outward by cube.XPositive, mirroring the left
            // one that runs from 0 to -cube.XNegative.
            result.Add(new BeePCChildEnt_Dimension(this, new XYZ(Length, -Width / 2, -Height), new XYZ(Length + cube.XPositive, -Width / 2, -Height), 0.4,
                RevitParamProperty.Register(null, typeof(double)), cube.XPositive, DimensionTextLocationModeENUM.Bottom)
                { Distance_First = 50 + cubeHalfWidth });
            #endregion

            #region --右侧带值位置标注--
            // The vertical dimensions stand at x = -LeftAside - cube.XNegative. These first two
            // split the height at z = -FloorThickness - ModifyHeight. For example, Height 800,
            // FloorThickness 120 and ModifyHeight 0 give 680 below and 120 above.
            result.Add(new BeePCChildEnt_Dimension(this, new XYZ(-LeftAside - cube.XNegative, 0, -Height), new XYZ(-LeftAside - cube.XNegative, 0, -FloorThickness - ModifyHeight), 1.5,
                RevitParamProperty.Register(null, typeof(double)), Height - FloorThickness - ModifyHeight, DimensionTextLocationModeENUM.Left)
                { Distance_First = -cube.XNegative / 2 + 50 });
            result.Add(new BeePCChildEnt_Dimension(this, new XYZ(-LeftAside - cube.XNegative, 0, 0), new XYZ(-LeftAside - cube.XNegative, 0, -FloorThickness - ModifyHeight), 1.5,
                RevitParamProperty.Register(null, typeof(double)), FloorThickness + ModifyHeight, DimensionTextLocationModeENUM.Left)
                { Distance_First = -cube.XNegative / 2 + 50 });
            // This inner chain uses offset 100 instead of 50. It shows the bottom rebar distance
            // from the underside, Rebar_Lumbar_Distance_Row0ToTop below the split level, and the
            // gap between them. For example, 680 - 60 - 50 leaves 570.
            result.Add(new BeePCChildEnt_Dimension(this, new XYZ(-LeftAside - cube.XNegative, 0, -Height),
                new XYZ(-LeftAside - cube.XNegative, 0, -Height + Rebar_Bottom_Distance_Row0ToBottom), 0.9,
                RevitParamProperty.Register(null, typeof(double)), Rebar_Bottom_Distance_Row0ToBottom, DimensionTextLocationModeENUM.Left)
            { Distance_First = -cube.XNegative / 2 + 100 });
            result.Add(new BeePCChildEnt_Dimension(this, new XYZ(-LeftAside - cube.XNegative, 0, -FloorThickness - ModifyHeight - Rebar_Lumbar_Distance_Row0ToTop),
                new XYZ(-LeftAside - cube.XNegative, 0, -FloorThickness - ModifyHeight), 0.9,
                RevitParamProperty.Register(null, typeof(double)), Rebar_Lumbar_Distance_Row0ToTop, DimensionTextLocationModeENUM.Left)
            { Distance_First = -cube.XNegative / 2 + 100 });
            result.Add(new BeePCChildEnt_Dimension(this, new XYZ(-LeftAside - cube.XNegative, 0, -FloorThickness - ModifyHeight - Rebar_Lumbar_Distance_Row0ToTop),
                new XYZ(-LeftAside - cube.XNegative, 0, -Height + Rebar_Bottom_Distance_Row0ToBottom), 0.9,
                RevitParamProperty.Register(null, typeof(double)), Height - FloorThickness - ModifyHeight - Rebar_Lumbar_Distance_Row0ToTop - Rebar_Bottom_Distance_Row0ToBottom, DimensionTextLocationModeENUM.Left)
            { Distance_First = -cube.XNegative / 2 + 100 });
            #endregion

            #region --键槽位置标注--
            // This is the key slot depth at each end face, placed at the slot's mid-height
            // (-Height + CD + CH/2). Distance_Second is a fixed 50 because
            // IsDistance_Second_Percent is false. The right one runs inward from Length +
            // RightAside.
            result.Add(new BeePCChildEnt_Dimension(this, new XYZ(-LeftAside, -Width / 2, -Height + KeySlot_CD_Left+KeySlot_CH_Left/2),
                new XYZ(-LeftAside+KeySlot_Depth_Left, -Width / 2, -Height + KeySlot_CD_Left + KeySlot_CH_Left/2), 0.4,
                KeySlot_Depth_LeftProperty, KeySlot_Depth_Left, DimensionTextLocationModeENUM.Bottom)
            { Distance_First = -50,IsDistance_Second_Percent=false,Distance_Second = 50 });
            result.Add(new BeePCChildEnt_Dimension(this, new XYZ(Length+ RightAside, -Width / 2, -Height + KeySlot_CD_Right + KeySlot_CH_Right/2),
                new XYZ(Length + RightAside-KeySlot_Depth_Right, -Width / 2, -Height + KeySlot_CD_Right + KeySlot_CH_Right/2), 0.4,
                KeySlot_Depth_RightProperty, KeySlot_Depth_Right, DimensionTextLocationModeENUM.Bottom)
            { Distance_First = -50, IsDistance_Second_Percent = false, Distance_Second = 50 });
            #endregion

            return result;
        }
        /// <summary>
        /// 标注子实体_从(正)前面看_左侧部分
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimension_FromFront_LeftPart(double y)
        {
            var result = new List<IBeePCChild_Dimension>();
            return result;
        }

        /// <summary>
        /// 根据Y值得到特定下部纵筋
        /// </summary>
        private List<Tuple<RebarBottomEnt, XYZ>> GetRebar_Bottoms_Column(double y)
        {
            // Each bottom rebar row is walked across the width. The position starts at -Width/2 +
            // Rebar_Bottom_Distance_Row0ToBottom and adds the row's spacings in order (Distance01,
            // Distance12, ...). The first column matching y within tolerance is kept, so each row
            // yields at most one entry.
            var result = new List<Tuple<RebarBottomEnt, XYZ>>();
            foreach (var rebarBottomRow in Rebar_Bottom_Rows)
            {
                var sumY = -Width / 2 + Rebar_Bottom_Distance_Row0ToBottom;
                var paramList = new List<RevitParamProperty>()
                {
                    rebarBottomRow.Rebar_Bottom_Row_Distance01Property,
                    rebarBottomRow.Rebar_Bottom_Row_Distance12Property,
                    rebarBottomRow.Rebar_Bottom_Row_Distance23Property,
                    rebarBottomRow.Rebar_Bottom_Row_Distance34Property,
                    rebarBottomRow.Rebar_Bottom_Row_Distance45Property,
                    rebarBottomRow.Rebar_Bottom_Row_Distance56Property,
                    rebarBottomRow.Rebar_Bottom_Row_Distance67Property,
                    rebarBottomRow.Rebar_Bottom_Row_Distance78Property,
                    rebarBottomRow.Rebar_Bottom_Row_Distance89Property
                };
                for (int i = 0; i < rebarBottomRow.Rebar_Bottom_Row_ColumnCount - 1; i++)
                {
                    // Column 0 sits at the start position. Column i adds spacing i-1 read from the
                    // row through its property, cast to double.
                    if (i != 0)
                    {
                        sumY += (double)rebarBottomRow.GetValue(paramList[i - 1]);
                    }
                    if (sumY.IsAlmostEqualTo(y))
                    {
                        // The point's x lies left of -LeftAside by the rebar's Left_Length, and
                        // its y is the matched column. Its z rises from -Height by the first-row
                        // distance plus the row index times Rebar_Bottom_RowDistance. For example,
                        // row 1 with Height 800, 50 and 40 gives -710.
                        result.Add(new Tuple<RebarBottomEnt, XYZ>(rebarBottomRow.Reber_Bottoms[i], new XYZ(-LeftAside - rebarBottomRow.Reber_Bottoms[i].Left_Length,
                            sumY, -Height + Rebar_Bottom_Distance_Row0ToBottom + Rebar_Bottom_Rows.IndexOf(rebarBottomRow) * Rebar_Bottom_RowDistance)));
                        break;
                    }
                }
            }
            return result;
        }

        #endregion

        #region --参数子实体--
        /// <summary>
        /// 下部纵筋列数
        /// </summary>
        /// <param name="rowIndex">行索引</param>
        /// <returns></returns>
        public IBeePCChild_ParamSet GetParam_Rebar_Bottom_ColumnCount(int rowIndex)
        {
            // An index at or past Rebar_Bottom_RowCount returns null. Target carries the row, so
            // an edit applies to that row's column count.
            if (rowIndex >= Rebar_Bottom_RowCount)
            {
                return null;
            }
            var row = Rebar_Bottom_Rows[rowIndex];
            return new BeePCChildEnt_ParamSet(this, row.Rebar_Bottom_Row_ColumnCountProperty, row.Rebar_Bottom_Row_ColumnCount, "列数：") { Target = row };
        }

        #endregion

        #region --位置子实体--

        /// <summary>
        /// 得到结构板顶标高位置
        /// </summary>
        public IBeePCChild_StructureLevel GetStructureLevel()
        {
            // The level marker sits at z 0, which is the beam's top in this frame.
            return new BeePCChildEnt_StructureLevel(this, 0, "Hi结构板顶标高");
        }

        #endregion

        #region --辅助子实体--

        /// <summary>
        /// 得到方向子实体
        /// </summary>
        public IBeePCChild_Flag_Direction GetFlag_Direction()
        {
            // The flag sits mid-span at the top of the y = -Width/2 side, pointing Up.
            return new BeePCChildEnt_Flag_Direction_Beam(this, new XYZ(Length / 2, -Width / 2, 0), DirectionFlagModeENUM.Up);
        }

        #endregion

        #region --Tips--
        /// <summary>
        /// 得到Tips
        /// </summary>
        public IList<string> GetTips()
        {
            var result = new List<string>();

            // The height below z = -FloorThickness - ModifyHeight decides how many left key slots
            // must fit. At or below KeySlotCountJudgeValue, one slot (CH + CD) must fit; otherwise
            // two slots plus CH_34 must fit. For example, remain 680, judge 700, CH 200 and CD 500
            // give 700 > 680, which adds the tip.
            var remain = Height - FloorThickness - ModifyHeight;
            if (remain < KeySlotCountJudgeValue || remain.IsAlmostEqualTo(KeySlotCountJudgeValue))
            {
                if (KeySlot_CH_Left + KeySlot_CD_Left > remain)
                {
                    result.Add("键槽位置不合理");
                }
            }
            else
            {
                if (KeySlot_CH_Left*2+KeySlot_CH_34_Left+KeySlot_CD_Left> remain)
                {
                    result.Add("键槽位置不合理");
                }
            }

            // The list is empty when the key slots fit and holds a single tip otherwise.
            return result;
        }

        #endregion

        #endregion
    }
}
