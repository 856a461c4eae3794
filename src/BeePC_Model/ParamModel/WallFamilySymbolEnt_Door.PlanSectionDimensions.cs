/*
 * Builds the dimension lines that a door-type wall component shows in its top, right-side,
 * left-side and right-section drawings. Each dimension is a BeePCChildEnt_Dimension built from two
 * XYZ end points, an offset, a parameter descriptor with its value, and a text placement mode.
 * Every coordinate comes from the component's own size and rebar properties. Y runs across the
 * thickness, centred on zero, so the faces sit at ±Thickness/2, and heights are negative z values
 * such as -Height_All. The side views choose their segments from WallBodyType, WallTopType and the
 * key-slot flags. The section view reads bar heights from GetRebarHs_1Za and GetRebarHs_1Zb. The
 * file also collects every rebar flag and every rebar into one list each, and supplies the hoist
 * ring setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BeePC_ResourceLibrary;

using BeePC_Model.ParamModel.Interface;


namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 构件族实例 （含Revit参数入口）- 墙门结构
    /// </summary>
    public partial class WallFamilySymbolEnt_Door : WallFamilySymbolEnt, IBeePCHost_Wall_Door
    {
        #region == 方法 ==

        #region 标注线

        /// <summary>
        /// 标注线 - 从顶部方向__________
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimensions_FromTop()
        {
            /// 初始化
            List<IBeePCChild_Dimension> dimensions = new List<IBeePCChild_Dimension>();


            /// 水平__右侧_______
            double distance1 = HoopingH_b2_Left;
            // Segments 1 and 2 take their second offset from these two values, so the thickness
            // text sits 100 further out than the groove-thickness text. For example,
            // HoopingH_b2_Left = 50 gives 150 for segment 1 and 50 for segment 2.
            double distance2 = HoopingH_b2_Left + 100;

            #region 第 1 个标注段

            /// 标注起始坐标
            XYZ xyzStart = new XYZ(0, -Thickness / 2, 0);
            /// 标注结束坐标
            XYZ xyzEnd = new XYZ(0, Thickness / 2, 0);
            /// 标注偏移距离
            double distanceOffset = 0;
            /// 构件参数
            RevitParamProperty field = ThicknessProperty;
            /// 构件参数 — 参数值
            object fieldValue = Thickness;
            /// 标注文字位置方式
            DimensionTextLocationModeENUM textLocationMode = DimensionTextLocationModeENUM.Left;

            // Only the first two segments set Distance_Second, through the object initializer.
            // Segments 3 and 4 leave it at whatever the constructor gives.
            IBeePCChild_Dimension dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset, field, fieldValue, textLocationMode)
            {
                // 是否以百分比方式设定偏移距离
                IsDistance_Second_Percent = false,
                // 偏移距离（参照文字对齐方式）
                Distance_Second = distance2
            };

            dimensions.Add(dimension);

            #endregion

            #region 第 2 个标注段

            // The groove depth is measured inward from the +Y face. With Thickness 200 and
            // GrooveThickness 30, y runs from 70 to 100.
            xyzStart = new XYZ(0, Thickness / 2 - GrooveThickness, 0);
            xyzEnd = new XYZ(0, Thickness / 2, 0);

            // This segment builds its descriptor from the property name through Register_Double,
            // instead of using a stored ...Property field as segment 1 does with
            // ThicknessProperty.
            field = RevitParamProperty.Register_Double(nameof(GrooveThickness), null);
            fieldValue = GrooveThickness;

            // distanceOffset is still 0 from segment 1 and textLocationMode is still Left, so this
            // segment differs from segment 1 only in its points, its parameter and its second
            // offset.
            dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset, field, fieldValue, textLocationMode)
            {
                // 是否以百分比方式设定偏移距离
                IsDistance_Second_Percent = false,
                // 偏移距离（参照文字对齐方式）
                Distance_Second = distance1
            };

            dimensions.Add(dimension);

            #endregion


            #region 第 3 个标注段

            // Groove width runs along X from the origin on the +Y face. The offset and text mode
            // are reassigned here because segment 4 reuses the same variables.
            xyzStart = new XYZ(0, Thickness / 2, 0);
            xyzEnd = new XYZ(GrooveWidth, Thickness / 2, 0);
            distanceOffset = 0.3;

            field = RevitParamProperty.Register_Double(nameof(GrooveWidth), null);
            fieldValue = GrooveWidth;
            textLocationMode = DimensionTextLocationModeENUM.Top;

            dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset, field, fieldValue, textLocationMode);
            dimensions.Add(dimension);

            #endregion

            #region 第 4 个标注段

            // Wall width runs along X on the opposite (-Y) face, with a larger offset (0.5) than
            // the groove width (0.3) and the text below.
            xyzStart = new XYZ(0, -Thickness / 2, 0);
            xyzEnd = new XYZ(Width_Wall, -Thickness / 2, 0);
            distanceOffset = 0.5;

            // No name is passed to Register_Double, so this segment's descriptor is built without
            // a property name, unlike the groove segments.
            field = RevitParamProperty.Register_Double();
            fieldValue = Width_Wall;
            textLocationMode = DimensionTextLocationModeENUM.Bottom;

            dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset, field, fieldValue, textLocationMode);
            dimensions.Add(dimension);

            #endregion

            // The list order is thickness, groove thickness, groove width, wall width.
            return dimensions;
        }
        /// <summary>
        /// 标注线 - 从右侧方向__________
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimensions_FromRight()
        {
            /// 初始化
            List<IBeePCChild_Dimension> dimensions = new List<IBeePCChild_Dimension>();
            /// 标注 非推行单位的Z单位
            double z = WallBodyType == 5 ? -Height_All + Height_Pedestal + Height_Door : -Height_All + Height_Pedestal;
            // z is the base height for the key-slot segments. Body type 5 raises it by
            // Height_Door. With Height_All 3000, Height_Pedestal 100 and Height_Door 2000, z is
            // -900 for type 5 and -2900 for any other type. distanceOffset2 (0.1) is used by the
            // key-slot segments and distanceOffset3 (0.3) by the wall segments.
            double distanceOffset;
            double distanceOffset2 = 0.1;
            double distanceOffset3 = 0.3;


            #region 左侧和底侧足配筋时：★先标注 钥匙槽的尺寸

            // Adds three stacked segments on the -Y face, each starting where the previous one
            // ends: gap below the slot, slot height, gap above. With z = -2900, ToBottom 200,
            // KeySlot_Height 300 and KeySlot_Distance_User 400, the ends fall at -2900, -2700,
            // -2400 and -2000. Because they are added first, they lead the returned list.
            if (this.KeySlot_IsNeed == 1)
            {
                BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension dim;
                dim = new BeePCChildEnt_Dimension(this, new XYZ(0, -Thickness / 2, z), new XYZ(0, -Thickness / 2, z + this.KeySlot_Distance_ToBottom_Right_User), distanceOffset2,
                    RevitParamProperty.Register_Double("KeySlot_Distance_ToBottom_Right_User"), this.KeySlot_Distance_ToBottom_Right_User, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Left);
                dimensions.Add(dim);
                dim = new BeePCChildEnt_Dimension(this, new XYZ(0, -Thickness / 2, z + this.KeySlot_Distance_ToBottom_Right_User), new XYZ(0, -Thickness / 2, z + this.KeySlot_Distance_ToBottom_Right_User + this.KeySlot_Height),
                    distanceOffset2, KeySlot_HeightProperty, this.KeySlot_Height, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Left);
                dimensions.Add(dim);
                dim = new BeePCChildEnt_Dimension(this, new XYZ(0, -Thickness / 2, z + this.KeySlot_Distance_ToBottom_Right_User + this.KeySlot_Height),
                    new XYZ(0, -Thickness / 2, z + this.KeySlot_Distance_ToBottom_Right_User + this.KeySlot_Height + this.KeySlot_Distance_User), distanceOffset2,
                    RevitParamProperty.Register_Double("KeySlot_Distance_User"), this.KeySlot_Distance_User, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Left);
                dimensions.Add(dim);
            }

            #endregion

            // Body type 5 skips the pedestal, wall-height and top-outstand segments here. Key-slot
            // segments still appear for it, measured from the raised z above.
            if (this.WallBodyType != 5)     // 非F形墙（右外）__右侧________
            {

                #region 第 1 个标注段

                // 标注起始坐标
                XYZ xyzStart = new XYZ(0, -Thickness / 2, -Height_All);
                // 标注结束坐标
                XYZ xyzEnd = new XYZ(0, -Thickness / 2, -Height_All + Height_Pedestal);
                /// 构件参数
                RevitParamProperty field;
                /// 构件参数 — 参数值
                object fieldValue;
                /// 标注文字位置方式
                DimensionTextLocationModeENUM textLocationMode = DimensionTextLocationModeENUM.Left;

                // The pedestal segment runs on the -Y face from the bottom (-Height_All) up by
                // Height_Pedestal. Every segment inside this branch shares the 0.3 offset and the
                // Left text set here.
                distanceOffset = distanceOffset3;
                field = Height_PedestalProperty;
                fieldValue = Height_Pedestal;
                BeePCChildEnt_Dimension dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset, field, fieldValue, textLocationMode);
                dimensions.Add(dimension);

                #endregion

                #region 第 2 个标注段

                xyzStart = new XYZ(0, -Thickness / 2, -Height_All + Height_Pedestal);
                xyzEnd = new XYZ(0, -Thickness / 2, -Height_All + Height_Pedestal + this.Height_Wall);

                // Register_Double is called with no name, as for Width_Wall in the top view.
                field = RevitParamProperty.Register_Double();
                fieldValue = Height_Wall;

                dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset, field, fieldValue, textLocationMode);
                dimensions.Add(dimension);

                #endregion

                // Top types 0 and 1 get one outstand segment, measured upward from -Height_Floor -
                // Height_Modify by RebarV_OutLength. Every other type gets separate bottom and top
                // lengths, one on each face.
                if (this.WallTopType == 0 || this.WallTopType == 1)     // 0-外侧顶面外伸，1-两侧顶面外伸__右侧__________
                {
                    #region 第 3 个标注段

                    xyzStart = new XYZ(0, -Thickness / 2, -Height_Floor - Height_Modify);
                    xyzEnd = new XYZ(0, -Thickness / 2, -Height_Floor - Height_Modify + RebarV_OutLength);

                    field = RevitParamProperty.Register_Double(nameof(RebarV_OutLength));
                    fieldValue = RebarV_OutLength;

                    dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset, field, fieldValue, textLocationMode);
                    dimensions.Add(dimension);

                    #endregion
                }
                else  // 2-右侧外伸，3-右侧做泛水，4-左侧外伸，5-左侧做泛水
                {
                    #region 第 3 个标注段（左侧外伸长度）

                    // This segment uses the bottom length on the -Y face with Left text. The next
                    // segment uses the top length on the +Y face with Right text, so the two
                    // labels sit on opposite sides.
                    xyzStart = new XYZ(0, -Thickness / 2, -Height_Floor - Height_Modify);
                    xyzEnd = new XYZ(0, -Thickness / 2, -Height_Floor - Height_Modify + RebarV_OutLength_Bottom);

                    field = RevitParamProperty.Register_Double(nameof(RebarV_OutLength_Bottom));
                    fieldValue = RebarV_OutLength_Bottom;

                    dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset, field, fieldValue, DimensionTextLocationModeENUM.Left);
                    dimensions.Add(dimension);

                    #endregion

                    #region 第 4 个标注段（左侧外伸长度）

                    xyzStart = new XYZ(0, Thickness / 2, -Height_Floor - Height_Modify);
                    xyzEnd = new XYZ(0, Thickness / 2, -Height_Floor - Height_Modify + RebarV_OutLength_Top);

                    field = RevitParamProperty.Register_Double(nameof(RebarV_OutLength_Top));
                    fieldValue = RebarV_OutLength_Top;

                    dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset, field, fieldValue, DimensionTextLocationModeENUM.Right);
                    dimensions.Add(dimension);

                    #endregion
                }
            }

            #region 第 5 个标注段

            // The slot width is dimensioned only when a slot exists and KeySlot_IsThrough is 0. It
            // spans from +KeySlot_Width/2 to -KeySlot_Width/2 at height z, centred on y = 0, with
            // its text below.
            if (this.KeySlot_IsNeed == 1 && this.KeySlot_IsThrough == 0)   // 左侧和底侧足配筋时：标注钥匙槽的宽度__右侧________
            {
                // 标注起始坐标
                XYZ xyzStart = new XYZ(0, KeySlot_Width / 2, z);
                // 标注结束坐标
                XYZ xyzEnd = new XYZ(0, -KeySlot_Width / 2, z);

                distanceOffset = distanceOffset2;
                RevitParamProperty field = KeySlot_WidthProperty;
                object fieldValue = KeySlot_Width;
                DimensionTextLocationModeENUM textLocationMode = DimensionTextLocationModeENUM.Bottom;
                BeePCChildEnt_Dimension dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset, field, fieldValue, textLocationMode);
                dimensions.Add(dimension);
            }

            #endregion

            #region 构件四周足配筋时：标注 左侧 + 顶侧 + 里侧封口筋（左侧和底侧不足配筋时：标注 左侧 + 顶侧）__右侧________

            // Hook lengths are added here only for a top type above 0 on a body type other than 5.
            // FromLeft adds the same segments only when the body type is 5, so for any top type
            // above 0 exactly one of the two views carries them.
            if (this.WallTopType > 0 && this.WallBodyType != 5) // F形构件（右外）
            {

                #region 第 1 个标注段

                // 标注起始坐标
                XYZ xyzStart = new XYZ(0, -Thickness / 2 + RebarV_2ZaL_Distance_ToEdge + RebarV_2ZaL_Diameter / 2 - HookLength_RebarV_Bottom, -Height_Floor - Height_Modify + RebarV_OutLength_Bottom);
                // The end point sits on the bar centre, which lies ToEdge plus half a diameter in
                // from the -Y face. The start point is one hook length further toward -Y. With
                // Thickness 200, ToEdge 30, diameter 12 and hook 80, the end is at y = -64 and the
                // start at -144, both at the top of the bottom outstand.
                XYZ xyzEnd = new XYZ(0, -Thickness / 2 + RebarV_2ZaL_Distance_ToEdge + RebarV_2ZaL_Diameter / 2, -Height_Floor - Height_Modify + RebarV_OutLength_Bottom);
                distanceOffset = 0.2;

                RevitParamProperty field = RevitParamProperty.Register_Double(nameof(HookLength_RebarV_Bottom));     // 参数
                object fieldValue = HookLength_RebarV_Bottom;
                DimensionTextLocationModeENUM textLocationMode = DimensionTextLocationModeENUM.Top;
                BeePCChildEnt_Dimension dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset, field, fieldValue, textLocationMode);
                // dimensions.Last() on the next line is this segment. It receives the lock flag
                // name, the value name and the locked-value name for the bottom hook length.
                dimensions.Add(dimension);

                // 锁定 参数
                dimensions.Last().SetLock(nameof(IsLock_HookLength_RebarV_Bottom), nameof(HookLength_RebarV_Bottom), nameof(HookLength_RebarV_Bottom_Locked));

                #endregion

                #region 第 2 个标注段

                // Top type 1 uses offset 0.2. Every other top type that reaches here uses 0.4.
                double distanceOffsetTemp = WallTopType == 1 ? 0.2 : 0.4;

                // The end point is on the near side of the bar from the +Y face for type 1 and on
                // the far side otherwise, and the hook runs from it in opposite directions. With
                // Thickness 200, ToEdge 30, diameter 12 and hook 80: type 1 ends at 64 and starts
                // at 144, while other types end at 76 and start at -4.
                xyzStart = new XYZ(0, Thickness / 2 - RebarV_2ZaL_Distance_ToEdge + (WallTopType == 1 ? -RebarV_2ZaL_Diameter / 2 + HookLength_RebarV_Top : RebarV_2ZaL_Diameter / 2 - HookLength_RebarV_Top), -Height_Floor - Height_Modify + RebarV_OutLength_Top);
                xyzEnd = new XYZ(0, Thickness / 2 - RebarV_2ZaL_Distance_ToEdge + (WallTopType == 1 ? -RebarV_2ZaL_Diameter / 2 : RebarV_2ZaL_Diameter / 2), -Height_Floor - Height_Modify + RebarV_OutLength_Top);

                field = RevitParamProperty.Register_Double(nameof(HookLength_RebarV_Top));     // 参数
                fieldValue = HookLength_RebarV_Top;
                textLocationMode = DimensionTextLocationModeENUM.Top;
                // distanceOffsetTemp is passed here instead of the 0.2 set for the bottom hook.
                dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffsetTemp, field, fieldValue, textLocationMode);
                dimensions.Add(dimension);

                // 锁定 参数
                dimensions.Last().SetLock(nameof(IsLock_HookLength_RebarV_Top), nameof(HookLength_RebarV_Top), nameof(HookLength_RebarV_Top_Locked));

                #endregion

            }

            #endregion

            // Returns the key-slot segments first. The wall segments, the slot width and the hook
            // segments follow, each only when its condition held.
            return dimensions;
        }
        /// <summary>
        /// 标注线 - 从左侧方向__________
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimensions_FromLeft()
        {
            /// 初始化
            List<IBeePCChild_Dimension> dimensions = new List<IBeePCChild_Dimension>();
            /// 标注 非推行单位的Z单位
            double z = WallBodyType == 6 ? -Height_All + Height_Pedestal + Height_Door : -Height_All + Height_Pedestal;

            // Mirrors FromRight, except that body type 6 raises z by Height_Door here and the
            // key-slot segments sit on the +Y face.
            double distanceOffset;
            double distanceOffset2 = 0.1;
            double distanceOffset3 = 0.3;


            #region 左侧和底侧足配筋时：★先标注 钥匙槽的尺寸

            // Same three stacked key-slot segments as FromRight, but measured from
            // KeySlot_Distance_ToBottom_Left_User on the +Y face. KeySlot_Distance_User is shared
            // by both views.
            if (this.KeySlot_IsNeed == 1)
            {
                BeePC_Model.ParamModel.Interface.IBeePCChild_Dimension dim;
                dim = new BeePCChildEnt_Dimension(this, new XYZ(0, Thickness / 2, z), new XYZ(0, Thickness / 2, z + this.KeySlot_Distance_ToBottom_Left_User), distanceOffset2,
                    RevitParamProperty.Register_Double("KeySlot_Distance_ToBottom_Left_User"), this.KeySlot_Distance_ToBottom_Left_User, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Left);
                dimensions.Add(dim);
                dim = new BeePCChildEnt_Dimension(this, new XYZ(0, Thickness / 2, z + this.KeySlot_Distance_ToBottom_Left_User), new XYZ(0, Thickness / 2, z + this.KeySlot_Distance_ToBottom_Left_User + this.KeySlot_Height),
                    distanceOffset2, KeySlot_HeightProperty, this.KeySlot_Height, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Left);
                dimensions.Add(dim);
                dim = new BeePCChildEnt_Dimension(this, new XYZ(0, Thickness / 2, z + this.KeySlot_Distance_ToBottom_Left_User + this.KeySlot_Height),
                    new XYZ(0, Thickness / 2, z + this.KeySlot_Distance_ToBottom_Left_User + this.KeySlot_Height + this.KeySlot_Distance_User), distanceOffset2,
                    RevitParamProperty.Register_Double("KeySlot_Distance_User"), this.KeySlot_Distance_User, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Left);
                dimensions.Add(dim);
            }

            #endregion

            // Body type 6 skips the wall segments in this view, as type 5 does in FromRight.
            if (this.WallBodyType != 6) // 非F形墙（左外）__左侧________
            {

                #region 第 1 个标注段

                // 标注起始坐标
                XYZ xyzStart = new XYZ(0, Thickness / 2, -Height_All);
                // 标注结束坐标
                XYZ xyzEnd = new XYZ(0, Thickness / 2, -Height_All + Height_Pedestal);
                /// 构件参数
                RevitParamProperty field;
                /// 构件参数 — 参数值
                object fieldValue;
                /// 标注文字位置方式
                DimensionTextLocationModeENUM textLocationMode = DimensionTextLocationModeENUM.Left;

                // The pedestal and wall-height segments run on the +Y face with the 0.3 offset and
                // Left text.
                distanceOffset = distanceOffset3;
                field = Height_PedestalProperty;
                fieldValue = Height_Pedestal;
                BeePCChildEnt_Dimension dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset, field, fieldValue, textLocationMode);
                dimensions.Add(dimension);

                #endregion

                #region 第 2 个标注段

                xyzStart = new XYZ(0, Thickness / 2, -Height_All + Height_Pedestal);
                xyzEnd = new XYZ(0, Thickness / 2, -Height_All + Height_Pedestal + this.Height_Wall);

                field = RevitParamProperty.Register_Double();
                fieldValue = Height_Wall;

                dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset, field, fieldValue, textLocationMode);
                dimensions.Add(dimension);

                #endregion

                if (this.WallTopType == 0 || this.WallTopType == 1)     // 0-外侧顶面外伸，1-两侧顶面外伸__左侧__________
                {
                    #region 第 3 个标注段

                    xyzStart = new XYZ(0, Thickness / 2, -Height_Floor - Height_Modify);
                    xyzEnd = new XYZ(0, Thickness / 2, -Height_Floor - Height_Modify + RebarV_OutLength);

                    field = RevitParamProperty.Register_Double(nameof(RebarV_OutLength));
                    fieldValue = RebarV_OutLength;

                    dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset, field, fieldValue, textLocationMode);
                    dimensions.Add(dimension);

                    #endregion
                }
                else  // 2-右侧外伸，3-右侧做泛水，4-左侧外伸，5-左侧做泛水
                {
                    #region 第 3 个标注段（右侧外伸长度）

                    // The bottom outstand stays on the -Y face but takes Right text here. The top
                    // outstand below keeps the shared Left text, which is the reverse of
                    // FromRight.
                    xyzStart = new XYZ(0, -Thickness / 2, -Height_Floor - Height_Modify);
                    xyzEnd = new XYZ(0, -Thickness / 2, -Height_Floor - Height_Modify + RebarV_OutLength_Bottom);

                    field = RevitParamProperty.Register_Double(nameof(RebarV_OutLength_Bottom));
                    fieldValue = RebarV_OutLength_Bottom;

                    dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset, field, fieldValue, DimensionTextLocationModeENUM.Right);
                    dimensions.Add(dimension);

                    #endregion

                    #region 第 4 个标注段（右侧外伸长度）

                    xyzStart = new XYZ(0, Thickness / 2, -Height_Floor - Height_Modify);
                    xyzEnd = new XYZ(0, Thickness / 2, -Height_Floor - Height_Modify + RebarV_OutLength_Top);

                    field = RevitParamProperty.Register_Double(nameof(RebarV_OutLength_Top));
                    fieldValue = RebarV_OutLength_Top;

                    dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset, field, fieldValue, textLocationMode);
                    dimensions.Add(dimension);

                    #endregion
                }
            }

            #region 第 5 个标注段

            // The slot width is placed exactly as in FromRight, from +W/2 to -W/2 at this view's
            // z.
            if (this.KeySlot_IsNeed == 1 && this.KeySlot_IsThrough == 0)   // 左侧和底侧足配筋时：标注钥匙槽的宽度__左侧________
            {
                // 标注起始坐标
                XYZ xyzStart = new XYZ(0, KeySlot_Width / 2, z);
                // 标注结束坐标
                XYZ xyzEnd = new XYZ(0, -KeySlot_Width / 2, z);

                distanceOffset = distanceOffset2;
                RevitParamProperty field = KeySlot_WidthProperty;
                object fieldValue = KeySlot_Width;
                DimensionTextLocationModeENUM textLocationMode = DimensionTextLocationModeENUM.Bottom;
                BeePCChildEnt_Dimension dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset, field, fieldValue, textLocationMode);
                dimensions.Add(dimension);
            }

            #endregion

            #region 构件四周足配筋时：标注 左侧 + 顶侧 + 里侧封口筋（左侧和底侧不足配筋时：标注 左侧 + 顶侧）__左侧________

            // The geometry matches the hook block in FromRight, but the condition selects body
            // type 5 rather than excluding it.
            if (this.WallTopType > 0 && this.WallBodyType == 5) // F形构件（右外）
            {

                #region 第 1 个标注段

                // 标注起始坐标
                XYZ xyzStart = new XYZ(0, -Thickness / 2 + RebarV_2ZaL_Distance_ToEdge + RebarV_2ZaL_Diameter / 2 - HookLength_RebarV_Bottom, -Height_Floor - Height_Modify + RebarV_OutLength_Bottom);
                XYZ xyzEnd = new XYZ(0, -Thickness / 2 + RebarV_2ZaL_Distance_ToEdge + RebarV_2ZaL_Diameter / 2, -Height_Floor - Height_Modify + RebarV_OutLength_Bottom);
                /// 标注线偏移距离
                double distanceOffsetTemp;

                // The bottom hook uses offset 0.2, and the top hook reuses the variable with the
                // 0.2/0.4 rule.
                distanceOffsetTemp = 0.2;

                RevitParamProperty field = RevitParamProperty.Register_Double(nameof(HookLength_RebarV_Bottom));     // 参数
                object fieldValue = HookLength_RebarV_Bottom;
                /// 标注文字位置方式
                DimensionTextLocationModeENUM textLocationMode = DimensionTextLocationModeENUM.Top;
                BeePCChildEnt_Dimension dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffsetTemp, field, fieldValue, textLocationMode);
                // As in FromRight, the Last() call after this Add locks the bottom hook length on
                // this same segment.
                dimensions.Add(dimension);

                // 锁定 参数
                dimensions.Last().SetLock(nameof(IsLock_HookLength_RebarV_Bottom), nameof(HookLength_RebarV_Bottom), nameof(HookLength_RebarV_Bottom_Locked));

                #endregion

                #region 第 2 个标注段

                // Same rule as FromRight: 0.2 for top type 1, 0.4 otherwise.
                distanceOffsetTemp = WallTopType == 1 ? 0.2 : 0.4;

                xyzStart = new XYZ(0, Thickness / 2 - RebarV_2ZaL_Distance_ToEdge + (WallTopType == 1 ? -RebarV_2ZaL_Diameter / 2 + HookLength_RebarV_Top : RebarV_2ZaL_Diameter / 2 - HookLength_RebarV_Top), -Height_Floor - Height_Modify + RebarV_OutLength_Top);
                xyzEnd = new XYZ(0, Thickness / 2 - RebarV_2ZaL_Distance_ToEdge + (WallTopType == 1 ? -RebarV_2ZaL_Diameter / 2 : RebarV_2ZaL_Diameter / 2), -Height_Floor - Height_Modify + RebarV_OutLength_Top);

                field = RevitParamProperty.Register_Double(nameof(HookLength_RebarV_Top));     // 参数
                fieldValue = HookLength_RebarV_Top;
                textLocationMode = DimensionTextLocationModeENUM.Top;
                dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffsetTemp, field, fieldValue, textLocationMode);
                // The top hook end points follow the same type-1 branch as in FromRight, so the
                // worked numbers there apply unchanged.
                dimensions.Add(dimension);

                // 锁定 参数
                dimensions.Last().SetLock(nameof(IsLock_HookLength_RebarV_Top), nameof(HookLength_RebarV_Top), nameof(HookLength_RebarV_Top_Locked));

                #endregion

            }

            #endregion

            return dimensions;
        }

        #region -断面图__右侧__ (根据 上面水平方向 + 垂直方向 拟合一个 右侧断面 标注线)

        /// <summary>
        /// 标注线 - 从右侧方向的断面方向__________
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimensions_FromRightSection()
        {
            /// 初始化
            List<IBeePCChild_Dimension> dimensions = new List<IBeePCChild_Dimension>();
            // Segments 1 to 3 use 0.2, segments 4 and 5 use 0.5, and the thickness segment uses
            // 0.3. Every segment except the thickness one is placed on the +Y face.
            double distanceOffset = 0.2;
            double distanceOffset2 = 0.5;

            #region 第 1 个标注段 -- H 箍筋_Za

            /// 标注起始坐标
            XYZ xyzStart = new XYZ(0, this.Thickness / 2, -Height_All + Height_Pedestal + Height_Door);
            /// 标注结束坐标
            XYZ xyzEnd = new XYZ(0, this.Thickness / 2, -Height_All + Height_Pedestal + Height_Door + this.RebarH_1Za_Distance_ToBottom);
            /// 构件参数
            RevitParamProperty field = RebarH_1Za_Distance_ToBottomProperty;
            /// 构件参数 — 参数值
            object fieldValue = RebarH_1Za_Distance_ToBottom;
            /// 标注文字位置方式
            DimensionTextLocationModeENUM textLocationMode = DimensionTextLocationModeENUM.Right;

            // The first segment runs from the door top (-Height_All + Height_Pedestal +
            // Height_Door) up by the Za bar's distance to bottom, with its text on the right.
            BeePCChildEnt_Dimension dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset, field, fieldValue, textLocationMode);
            dimensions.Add(dimension);

            #endregion

            #region 第 2 个标注段 -- H 箍筋_Zb 距顶距离

            // The second segment runs from the top level -Height_Floor - Height_Modify down by the
            // Zb bar's distance to top.
            xyzStart = new XYZ(0, this.Thickness / 2, -Height_Floor - Height_Modify - this.RebarH_1Zb_Distance_ToTop);
            xyzEnd = new XYZ(0, this.Thickness / 2, -Height_Floor - Height_Modify);

            field = RebarH_1Zb_Distance_ToTopProperty;
            fieldValue = RebarH_1Zb_Distance_ToTop;
            textLocationMode = DimensionTextLocationModeENUM.Right;

            dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset, field, fieldValue, textLocationMode);
            dimensions.Add(dimension);

            #endregion

            #region 第 3 个标注段 -- H 箍筋_Zb 高度

            // Only every second Zb bar is dimensioned (indices 0, 2, 4…), and each segment links
            // it to the previous even-indexed bar.
            List<IBeePCChild_RebarH_Wall> bs = GetRebarHs_1Zb().ToList();

            for (int i = 0; i < bs.Count; i += 2)
            {
                if (i == 0)     // 距基础顶面的距离
                {
                    // The first segment runs from the first Za bar's start Z to the first Zb bar.
                    // First() throws when GetRebarHs_1Za returns nothing, so at least one Za bar
                    // is required.
                    xyzStart = new XYZ(0, Thickness / 2, GetRebarHs_1Za().First().BeePCLine.XYZ1.Z);
                    xyzEnd = new XYZ(0, Thickness / 2, bs[i].BeePCLine.XYZ1.Z);
                    field = RebarH_1Zb_DistanceProperty;
                    fieldValue = RebarH_1Zb_Distance;

                    dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset, field, fieldValue, textLocationMode);
                    dimensions.Add(dimension);
                }
                else if (i == bs.Count() - 1)   // 距楼板底面的距离
                {
                    xyzStart = new XYZ(0, Thickness / 2, bs[i - 2].BeePCLine.XYZ1.Z);
                    xyzEnd = new XYZ(0, Thickness / 2, bs[i].BeePCLine.XYZ1.Z);
                    field = RebarH_1Zb_Distance_ToTopProperty;
                    fieldValue = RebarH_1Zb_Distance_ToTop;

                    dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset, field, fieldValue, textLocationMode);
                    dimensions.Add(dimension);
                }
                else    // 标注间距
                {
                    xyzStart = new XYZ(0, Thickness / 2, bs[i - 2].BeePCLine.XYZ1.Z);
                    xyzEnd = new XYZ(0, Thickness / 2, bs[i].BeePCLine.XYZ1.Z);
                    field = RevitParamProperty.Register_Double();
                    // For a middle segment, the value shown is the measured Z difference rather
                    // than a stored property. Bars at -2000 and -1800 give 200.
                    fieldValue = bs[i].BeePCLine.XYZ1.Z - bs[i - 2].BeePCLine.XYZ1.Z;

                    dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset, field, fieldValue, textLocationMode);
                    dimensions.Add(dimension);
                }
            }

            #endregion

            #region 第 4 个标注段 -- 竖向筋(根数L)_2ZaL(外侧筋) 高度

            xyzStart = new XYZ(0, Thickness / 2, -Height_Floor - Height_Modify);
            // This segment runs downward from the top level by Height_Wall - Height_Door, which
            // matches the value shown.
            xyzEnd = new XYZ(0, Thickness / 2, -Height_Floor - Height_Modify - Height_Wall + Height_Door);
            distanceOffset2 = 0.5;

            field = RevitParamProperty.Register_Double();
            fieldValue = Height_Wall - Height_Door;

            dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset2, field, fieldValue, textLocationMode);
            dimensions.Add(dimension);

            #endregion

            #region 第 5 个标注段 -- 竖向箍筋_1G(外侧筋)(边距1)

            xyzStart = new XYZ(0, Thickness / 2, -Height_Floor - Height_Modify);
            // The hooping edge distance is measured upward from the same top level and shares the
            // 0.5 offset with segment 4.
            xyzEnd = new XYZ(0, Thickness / 2, -Height_Floor - Height_Modify + HoopingV_1G_b2);

            field = HoopingV_1G_b2Property;
            fieldValue = HoopingV_1G_b2;

            dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset2, field, fieldValue, textLocationMode);
            dimensions.Add(dimension);

            #endregion

            #region 第 6 个标注段 -- 墙宽度（墙厚度）

            // Thickness is dimensioned across both faces at the door-top height, with its text
            // below.
            xyzStart = new XYZ(0, -Thickness / 2, -Height_All + Height_Pedestal + Height_Door);
            xyzEnd = new XYZ(0, Thickness / 2, -Height_All + Height_Pedestal + Height_Door);
            double distanceOffset3 = 0.3;

            field = ThicknessProperty;
            fieldValue = Thickness;
            textLocationMode = DimensionTextLocationModeENUM.Bottom;

            dimension = new BeePCChildEnt_Dimension(this, xyzStart, xyzEnd, distanceOffset3, field, fieldValue, textLocationMode);
            dimensions.Add(dimension);

            #endregion

            return dimensions;
        }
        #endregion

        #endregion

        // 构件墨线标记 → Revit 自定义钢筋注释文字
        public IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_All()
        {
            // Front, top and right flags are concatenated in that order into one new list.
            List<IBeePCChild_RebarFlag> flags = new List<IBeePCChild_RebarFlag>();

            flags.AddRange(GetRebarFlags_Front());
            flags.AddRange(GetRebarFlags_Top());
            flags.AddRange(GetRebarFlags_Right());

            return flags;
        }

        // 所有钢筋
        public IEnumerable<IBeePCChild_HaveID> GetRebars_All()
        {
            // Adds the bar groups in a fixed order: H bars, vertical hooping, lacing, then
            // left-side and right-side vertical bars, horizontal bars and lacing.
            List<IBeePCChild_HaveID> rebars = new List<IBeePCChild_HaveID>();

            rebars.AddRange(GetRebarHs_1Za());       // H箍筋_Za
            rebars.AddRange(GetRebarHs_1Zb());       // H箍筋_Zb
            rebars.AddRange(GetHoopingVs_1G());     // 竖向箍筋_1G(外侧筋)(边距1)
            rebars.AddRange(GetLacings_1L());   // 横向构造筋（1L）
            rebars.AddRange(GetRebarVs_Left());     // 竖向筋_2ZaL(外侧筋)
            rebars.AddRange(GetHoopingHs_Left());   // 水平向筋(2L封口筋)
            rebars.AddRange(GetLacings_Left());   // 横向构造筋（L封口筋）
            rebars.AddRange(GetRebarVs_Right());    // 竖向筋_2ZaL(外侧筋)
            rebars.AddRange(GetHoopingHs_Right());  // 水平向筋(2L封口筋)
            rebars.AddRange(GetLacings_Right());  // 横向构造筋（L封口筋）

            return rebars;
        }

        #region 重写方法

        public override IBeePCChild_Hoist_RingSetting GetHoist_RingSetting()
        {
            // Passes this instance twice, the constant 1, and the ring diameter, length, height,
            // turn-diameter and hook descriptors to a new ring setting.
            return new BeePCChildEnt_Hoist_RingSetting(this, this, 1, Ring_DiameterProperty, Ring_Length_HProperty, Ring_Height_TopProperty, Ring_Height_BottomProperty, Ring_TurnDiameterProperty, Ring_TurnDiameter_BottomProperty, Ring_HookLength_BottomProperty);
        }

        #endregion

        #endregion
    }
}
