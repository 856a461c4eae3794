/*
 * Models a column's hose run and the free slots for hoses along the column section's faces.
 * HoseEnt keeps nine Revit parameters for one hose: two leg lengths, bend angle, turn radius, a
 * two-digit direction code and up/down-turn settings. InitPropertyValueDic loads them from a
 * family element, and SetValue or WantToSetValue derives them from a start, corner and end point.
 * Both finish with Update, which turns the direction code into a start vector, host side and
 * normal. HoseLayoutManager builds the gaps between sleeves on the chosen faces and totals their
 * MaxCount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_ResourceLibrary.RevitLibrary;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
namespace BeePC_Model.ParamModel
{
    public partial class ColumnFamilySymbolEnt : BeePCFamilySymbolEnt_Sleeve_Hoist<ColumnFamilyEnt>, IBeePCHost_Column
    {
        #region 内部类
        public partial class HoseEnt : BaseElementParamEnt
        {
            /// <summary>
            /// Clears the value table first, so each of the nine properties is added once per call,
            /// then registers them and reads their values.
            /// </summary>
            protected override void InitPropertyValueDic(Element element)
            {
                propertyValueDic.Clear();
                // mark is empty when Prefix contains "h" or "b"; otherwise an extra segment is
                // inserted. It only goes into the angle, direction, need-turn and turn-type
                // parameter names.
                var mark = (Prefix.Contains("h") || Prefix.Contains("b")) ? "" : "套筒";
                #region 参数模型设置
                // The lengths, angle and turn radius are registered with the range 1 to 100000;
                // the two turn positions below allow -100000 to 100000.
                Length_FirstProperty = RevitParamProperty.Register_Double("Length_First", $"{Prefix}软管第一段长度{Suffix}", 1, 100000);
                Length_SecondProperty = RevitParamProperty.Register_Double("Length_Second", $"{Prefix}软管第二段长度{Suffix}", 1, 100000);
                AngleProperty = RevitParamProperty.Register_Double("Angle", $"{Prefix}{mark}软管角度{Suffix}", 1, 100000);
                TurnRadiusProperty = RevitParamProperty.Register_Double("TurnRadius", $"{Prefix}软管转弯半径{Suffix}", 1, 100000);
                DirectionProperty = RevitParamProperty.Register_Int("Direction", $"{Prefix}{mark}软管方向{Suffix}");
                IsNeedTurnProperty = RevitParamProperty.Register_Int("IsNeedTurn", $"{Prefix}{mark}软管是否需要上翻{Suffix}");
                TurnTypeProperty = RevitParamProperty.Register_Int("TurnType", $"{Prefix}{mark}软管上翻方位{Suffix}");
                TurnPosition1Property = RevitParamProperty.Register_Double("TurnPosition1", $"{Prefix}软管上翻位置{Suffix}", -100000, 100000);
                TurnPosition2Property = RevitParamProperty.Register_Double("TurnPosition2", $"{Prefix}软管下翻位置{Suffix}", -100000, 100000);
                var list = new List<RevitParamProperty>();
                list.Add(Length_FirstProperty);
                list.Add(Length_SecondProperty);
                list.Add(AngleProperty);
                list.Add(TurnRadiusProperty);
                list.Add(DirectionProperty);
                list.Add(IsNeedTurnProperty);
                list.Add(TurnTypeProperty);
                list.Add(TurnPosition1Property);
                list.Add(TurnPosition2Property);
                // Each value is read with the getter that matches the property's ValueType. A null
                // element, or a type not listed here, stores a null value.
                foreach (var item in list)
                {
                    object value = null;
                    if (element == null)
                    {
                        value = null;
                    }
                    else if (item.ValueType == typeof(bool))
                    {
                        value = GetParamBool(element, item);
                    }
                    else if (item.ValueType == typeof(int))
                    {
                        value = GetParamInt(element, item);
                    }
                    else if (item.ValueType == typeof(double))
                    {
                        value = GetParamDouble(element, item);
                    }
                    else if (item.ValueType == typeof(string))
                    {
                        value = GetParamString(element, item);
                    }
                    else if (item.ValueType == typeof(ElementId))
                    {
                        value = GetParamElementId(element, item);
                    }
                    else if (item.ValueType == typeof(Element))
                    {
                        value = GetParamElement(element, item);
                    }
                    propertyValueDic.Add(item, new RevitParamValue(value));
                }
                #endregion
                // Runs after loading so StartVector, HostDirectionType and Normal match the
                // Direction just read.
                Update();
            }

            /// <summary>
            /// Same as SetValue, but the work runs inside the owning symbol's WantToModify callback
            /// instead of being called directly.
            /// </summary>
            public void WantToSetValue(XYZ startXYZ, XYZ centerXYZ, XYZ endXYZ, double turnRadius)
            {
                this.ColumnFamilySymbolEnt.WantToModify(() =>
                {
                    SetValue(startXYZ, centerXYZ, endXYZ, turnRadius);
                });
            }
            /// <summary>
            /// Writes the hose parameters from a start point, a corner point and an end point. If
            /// the corner equals the end, there is one straight pipe. Otherwise there is a bend
            /// with the given radius, and the code also decides whether the hose must turn where
            /// its legs cross the key slot outline.
            /// </summary>
            public void SetValue(XYZ startXYZ, XYZ centerXYZ, XYZ endXYZ, double turnRadius)
            {
                // The amount cut from the first leg depends on the sleeve type in the parameter
                // name. "b" is tested before "h", so a name containing both uses the B value.
                var cornerDistance = this.ColumnFamilySymbolEnt.Corner_Sleeve_OutLength;
                if (Length_FirstProperty.RevitParamName.Contains("b"))
                {
                    cornerDistance = this.ColumnFamilySymbolEnt.B_Sleeve_OutLength;
                }
                else if (Length_FirstProperty.RevitParamName.Contains("h"))
                {
                    cornerDistance = this.ColumnFamilySymbolEnt.H_Sleeve_OutLength;
                }
                // With no second leg, Direction is one of the single-digit codes 1 to 4 that
                // Update handles, and all turn settings go to fixed no-turn values.
                if (centerXYZ.IsAlmostEqualTo(endXYZ))
                {
                    //构件只存在一根管,方向只能为1、2、3、4其中之一
                    var vector = (endXYZ - startXYZ).Normalize();
                    // If the pipe is not along one of the four axes, Direction keeps its previous
                    // value, but the length and turn fields are still written.
                    if (vector.IsAlmostEqualTo(XYZ.BasisX)) base.SetValue(DirectionProperty, 1, false, false);
                    else if (vector.IsAlmostEqualTo(-XYZ.BasisY)) base.SetValue(DirectionProperty, 2, false, false);
                    else if (vector.IsAlmostEqualTo(-XYZ.BasisX)) base.SetValue(DirectionProperty, 3, false, false);
                    else if (vector.IsAlmostEqualTo(XYZ.BasisY)) base.SetValue(DirectionProperty, 4, false, false);
                    // No bend, so there is no tangent deduction. For example, start 800 from the
                    // corner with a corner distance of 50 gives 750.0.
                    base.SetValue(Length_FirstProperty, Math.Round(startXYZ.DistanceTo(centerXYZ) - cornerDistance, 1), false, false);
                    base.SetValue(IsNeedTurnProperty, 0, false, false);
                    base.SetValue(TurnTypeProperty, 2, false, false);
                    base.SetValue(TurnPosition1Property, 25d, false, false);
                    base.SetValue(TurnPosition2Property, 25d, false, false);
                    Update();
                    return;
                }
                // Direction is built as begin + end. begin is a tens digit for the quadrant the
                // pipe enters from, and end is 1 or 2 for the side it turns to.
                var begin = 0;
                var end = 2;
                var vector1 = (startXYZ - centerXYZ).Normalize();
                var vector2 = (endXYZ - centerXYZ).Normalize();
                // angle1 is measured counterclockwise about +Z, from +X to the travel direction
                // from start toward the corner, in the range 0 to 2π.
                var angle1 = XYZ.BasisX.AngleOnPlaneTo(-vector1, XYZ.BasisZ);//vector1与XYZ.BasisX夹角弧度
                // angle2 is the unsigned angle between the two legs, 0 to π. A straight-through
                // path is π, and a right-angle bend is π/2.
                var angle2 = Math.Abs(vector2.AngleTo(vector1));//起点向量与终点向量夹角弧度
                // This is the tangent length from the corner to where the arc meets each leg. A
                // 90° bend with radius 150.7 gives tan(π/4)=1, so floor gives 150; a 120° angle
                // with radius 150 gives 150/1.732, so 86.
                var distance = Math.Floor(turnRadius / Math.Tan((angle2 / 2)));//弧线起终点距离管线倒角点距离
                // Rejected, with a message and no values changed, when either leg is shorter than
                // its deduction or the legs meet at less than 90°. Anything within 0.00328 of 90°
                // counts as 90°.
                if (startXYZ.DistanceTo(centerXYZ) - cornerDistance - distance < 0 ||
                    endXYZ.DistanceTo(centerXYZ) - distance < 0 ||
                    (angle2 < Math.PI / 2 && !angle2.IsAlmostEqualTo(Math.PI / 2, 0.00328)))
                {
                    BeePCMessageBox.Show("该位置无法生成");
                    return;
                }
                //计算管线方向,管的长度
                if (angle1 < Math.PI / 2 || angle1.IsAlmostEqualTo(Math.PI / 2, 0.00328)) begin = 10;
                else if (angle1 < Math.PI || angle1.IsAlmostEqualTo(Math.PI, 0.00328)) begin = 20;
                else if (angle1 < Math.PI * 3 / 2 || angle1.IsAlmostEqualTo(Math.PI * 3 / 2, 0.00328)) begin = 30;
                else if (angle1 < Math.PI * 2 || angle1.IsAlmostEqualTo(Math.PI * 2, 0.00328)) begin = 40;
                // end is 1 when rotating vector1 counterclockwise by angle2 lands on vector2.
                // Start west of the corner and end south gives -X to -Y, which is 90°, so 1. End
                // north gives 270°, so 2.
                if (vector1.AngleOnPlaneTo(vector2, XYZ.BasisZ).IsAlmostEqualTo(angle2, 0.00328)) end = 1;//角度情况
                // Bend codes are therefore 11, 12, 21, 22, 31, 32, 41 or 42. Start west and end
                // south, travelling +X, gives 10 + 1 = 11.
                base.SetValue(DirectionProperty, begin + end, false, false);
                base.SetValue(TurnRadiusProperty, turnRadius, false, false);
                // Stored in degrees to one decimal; π/2 becomes 90.0.
                base.SetValue(AngleProperty, Math.Round(angle2 / Math.PI * 180, 1), false, false);
                // First leg: start-to-corner distance minus sleeve corner distance minus tangent
                // length. For example, 500 - 50 - 150 = 300.0.
                base.SetValue(Length_FirstProperty, Math.Round(startXYZ.DistanceTo(centerXYZ) - cornerDistance - distance, 1), false, false);
                // Second leg: only the tangent length is removed. An end 400 from the corner with
                // distance 150 gives 250.0.
                base.SetValue(Length_SecondProperty, Math.Round(endXYZ.DistanceTo(centerXYZ) - distance, 1), false, false);
                // The key slot's Min/Max box is flattened to z=0 and turned into its four edges,
                // so each leg can be tested for crossing the slot outline.
                var keySlot = this.ColumnFamilySymbolEnt.GetKeySlot();
                //修改弯头上翻位置和下翻位置值
                //定义四条线
                var line1 = Autodesk.Revit.DB.Line.CreateBound(new XYZ(keySlot.Min.X, keySlot.Min.Y, 0), new XYZ(keySlot.Min.X, keySlot.Max.Y, 0));
                var line2 = Autodesk.Revit.DB.Line.CreateBound(new XYZ(keySlot.Max.X, keySlot.Min.Y, 0), new XYZ(keySlot.Max.X, keySlot.Max.Y, 0));
                var line3 = Autodesk.Revit.DB.Line.CreateBound(new XYZ(keySlot.Min.X, keySlot.Min.Y, 0), new XYZ(keySlot.Max.X, keySlot.Min.Y, 0));
                var line4 = Autodesk.Revit.DB.Line.CreateBound(new XYZ(keySlot.Min.X, keySlot.Max.Y, 0), new XYZ(keySlot.Max.X, keySlot.Max.Y, 0));
                // The search order is: the Min.X edge, the Max.X edge, the Max.Y edge, then the
                // Min.Y edge. When more than two edges are crossed, this order decides which hits
                // are kept.
                List<Autodesk.Revit.DB.Line> lines = new List<Autodesk.Revit.DB.Line> { line1, line2, line4, line3 };//装在列表里
                // Both legs run toward the corner, so distances along them are measured from the
                // start or end point.
                var startLine = Autodesk.Revit.DB.Line.CreateBound(startXYZ, centerXYZ);
                var endLine = Autodesk.Revit.DB.Line.CreateBound(endXYZ, centerXYZ);
                XYZ startPoint = null;
                XYZ endPoint = null;
                // Collects at most two crossings of the first leg with the slot edges.
                foreach (Autodesk.Revit.DB.Line line in lines)
                {
                    if (startPoint != null && endPoint != null)
                        break;
                    var startLineItem = startLine.Intersect_BeePC(line);
                    if (startLineItem != null)
                    {
                        if (startPoint == null)
                        {
                            startPoint = startLineItem;
                        }
                        else
                        {
                            endPoint = startLineItem;
                        }
                    }
                }
                // When the first leg crosses twice, the hit nearer the start point becomes
                // startPoint, the up-turn place.
                if (startPoint != null && endPoint != null && startPoint.DistanceTo(startXYZ) > endPoint.DistanceTo(startXYZ))
                {
                    //交换位置
                    var temp = startPoint;
                    startPoint = endPoint;
                    endPoint = temp;

                }
                // Fills any still-missing point from the second leg's crossings. If the first leg
                // already gave two points, this loop stops at once.
                foreach (Autodesk.Revit.DB.Line line in lines)
                {
                    if (startPoint != null && endPoint != null)
                        break;
                    var endLineItem = endLine.Intersect_BeePC(line);
                    if (endLineItem != null)
                    {
                        if (startPoint == null)
                        {
                            startPoint = endLineItem;
                        }
                        else
                        {
                            endPoint = endLineItem;
                        }
                    }
                }

                // A turn is written only when two crossing points were found. One crossing or none
                // leaves the hose flat.
                if (startPoint != null && endPoint != null)
                {
                    // The up-turn sits 60 before the first crossing, with a floor of 1. A crossing
                    // 560 from the start gives 500.0; one 40 away gives -20, which becomes 1.
                    base.SetValue(TurnPosition1Property, Math.Max(Math.Round(startPoint.DistanceTo(startXYZ) - 60, 1), 1), false, false);
                    // Only when endPoint lies on the second leg (within 0.00328) is the down-turn
                    // measured from it, clamped to 5 to 25. For example, 100 from the corner with
                    // distance 86 gives 24; 150 gives 25; 70 gives 5.
                    if (endLine.Distance(endPoint) < 0.00328)
                        base.SetValue(TurnPosition2Property, Math.Max(Math.Min(Math.Round(endPoint.DistanceTo(centerXYZ) - distance + 10, 1), 25), 5), false, false);
                    else
                        base.SetValue(TurnPosition2Property, 25d, false, false);

                    base.SetValue(IsNeedTurnProperty, 1, false, false);
                    base.SetValue(TurnTypeProperty, 1, false, false);//下翻
                }
                else
                {
                    // A flat hose goes back to the parameters' default turn positions, unlike the
                    // straight case above, which writes a fixed 25.
                    base.SetValue(IsNeedTurnProperty, 0, false, false);
                    base.SetValue(TurnTypeProperty, 2, false, false);//平滑
                    base.SetValue(TurnPosition1Property, propertyValueDic[TurnPosition1Property].DefaultValue, false, false);
                    base.SetValue(TurnPosition2Property, propertyValueDic[TurnPosition2Property].DefaultValue, false, false);
                }
                Update();
            }

            /// <summary>
            /// Maps Direction to StartVector, HostDirectionType and Normal. The ones digit picks
            /// the branch and the tens digit the quadrant. A Direction whose ones digit is not 1 to
            /// 4 changes nothing, so earlier values stay.
            /// </summary>
            public void Update()
            {
                // Codes ending in 1 (the straight +X code 1 and clockwise bends) get a downward
                // normal unless the case below clears it.
                if (Direction % 10 == 1)
                {
                    Normal = -XYZ.BasisZ;
                    // A tens digit of 0 means straight code 1. Above 4, only Normal is changed,
                    // and StartVector and HostDirectionType keep their old values.
                    var i = Direction / 10;
                    switch (i)
                    {
                        case 0:
                            StartVector = XYZ.BasisX;
                            HostDirectionType = Column_HostDirectionTypeENUM.Right;
                            Normal = XYZ.Zero;//左右两侧均合法
                            break;
                        case 1:
                            StartVector = -XYZ.BasisX;
                            HostDirectionType = Column_HostDirectionTypeENUM.Right;
                            break;
                        case 2:
                            StartVector = -XYZ.BasisY;
                            HostDirectionType = Column_HostDirectionTypeENUM.Top;
                            break;
                        case 3:
                            StartVector = XYZ.BasisX;
                            HostDirectionType = Column_HostDirectionTypeENUM.Left;
                            break;
                        case 4:
                            StartVector = XYZ.BasisY;
                            HostDirectionType = Column_HostDirectionTypeENUM.Bottom;
                            break;
                        default:

                            break;
                    }
                }
                else if (Direction % 10 == 2)
                {
                    // Codes ending in 2 (straight -Y code 2 and counterclockwise bends) get an
                    // upward normal.
                    Normal = XYZ.BasisZ;
                    var i = Direction / 10;
                    switch (i)
                    {
                        case 0:
                            StartVector = -XYZ.BasisY;
                            Normal = XYZ.Zero;//上下两侧均合法
                            HostDirectionType = Column_HostDirectionTypeENUM.Bottom;
                            break;
                        case 1:
                            StartVector = -XYZ.BasisY;
                            HostDirectionType = Column_HostDirectionTypeENUM.Top;
                            break;
                        case 2:
                            StartVector = XYZ.BasisX;
                            HostDirectionType = Column_HostDirectionTypeENUM.Left;
                            break;
                        case 3:
                            StartVector = XYZ.BasisY;
                            HostDirectionType = Column_HostDirectionTypeENUM.Bottom;
                            break;
                        case 4:
                            StartVector = -XYZ.BasisX;
                            HostDirectionType = Column_HostDirectionTypeENUM.Right;
                            break;
                        default:
                            break;
                    }
                }
                else if (Direction % 10 == 3)
                {
                    // Ending in 3 or 4 only happens for the straight codes 3 and 4, so the tens
                    // digit is not checked.
                    StartVector = -XYZ.BasisX;
                    HostDirectionType = Column_HostDirectionTypeENUM.Left;
                    Normal = XYZ.Zero;//左右两侧均合法
                }
                else if (Direction % 10 == 4)
                {
                    StartVector = XYZ.BasisY;
                    HostDirectionType = Column_HostDirectionTypeENUM.Top;
                    Normal = XYZ.Zero;//上下两侧均合法
                }
            }
        }
        public partial class HoseLayoutManager
        {
            /// <summary>
            /// Slots along the section's faces from InitLayoutEnts, ordered as they are walked
            /// around the section.
            /// </summary>
            public List<HoseLayoutEnt> HoseLayoutEnts { get; set; }
            /// <summary>
            /// Total of the MaxCount of every slot, summed in InitLayoutEnts.
            /// </summary>
            public int MaxCount { get; private set; }
            public List<HoseEnt> HoseEnts { get; set; }
            /// <summary>
            /// Number of hoses to place; HoseEnts must be assigned before this is read.
            /// </summary>
            public int NeedCount
            {
                get
                {
                    return HoseEnts.Count;
                }
            }
            public HoseLayoutManager()
            {
                
            }
            /// <summary>
            /// Outlet types 1 to 4 give one face: right, bottom, left or top. Types 5 to 8 give two
            /// adjacent faces, in an order where the first list ends at the shared corner and the
            /// second starts there. Any other value leaves the list empty.
            /// </summary>
            public void InitLayoutEnts(ColumnFamilySymbolEnt ent, int hoseOutType)
            {
                HoseLayoutEnts = new List<HoseLayoutEnt>();
                if (hoseOutType == 1)
                {
                    HoseLayoutEnts.AddRange(GetLayoutEnts_Right(ent));
                }
                if (hoseOutType == 2)
                {
                    HoseLayoutEnts.AddRange(GetLayoutEnts_Bottom(ent));
                }
                if (hoseOutType == 3)
                {
                    HoseLayoutEnts.AddRange(GetLayoutEnts_Left(ent));
                }
                if (hoseOutType == 4)
                {
                    HoseLayoutEnts.AddRange(GetLayoutEnts_Top(ent));
                }
                if (hoseOutType == 5)
                {
                    HoseLayoutEnts.AddRange(GetLayoutEnts_Bottom(ent));
                    HoseLayoutEnts.AddRange(GetLayoutEnts_Right(ent));
                }
                if (hoseOutType == 6)
                {
                    HoseLayoutEnts.AddRange(GetLayoutEnts_Left(ent));
                    HoseLayoutEnts.AddRange(GetLayoutEnts_Bottom(ent));
                }
                if (hoseOutType == 7)
                {
                    HoseLayoutEnts.AddRange(GetLayoutEnts_Top(ent));
                    HoseLayoutEnts.AddRange(GetLayoutEnts_Left(ent));
                }
                if (hoseOutType == 8)
                {
                    HoseLayoutEnts.AddRange(GetLayoutEnts_Right(ent));
                    HoseLayoutEnts.AddRange(GetLayoutEnts_Top(ent));
                }
                
                // Adds each slot's MaxCount onto MaxCount.
                HoseLayoutEnts.ForEach(p => MaxCount += p.MaxCount);
            }
            /// <summary>
            /// This builds the slots between sleeves on the -X face. There is one before each H
            /// rebar and one after the last, running from corner sleeve to corner sleeve. An
            /// H_Rebar_Count of 0 gives one corner-to-corner slot.
            /// </summary>
            private List<HoseLayoutEnt> GetLayoutEnts_Left(ColumnFamilySymbolEnt ent)
            {
                var result = new List<HoseLayoutEnt>();
                for (int i = 0; i < ent.H_Rebar_Count; i++)
                {
                    if (i == 0)
                    {
                        // The rebar position is turned into centred section coordinates. With
                        // H=600, corner distance 50 and a bottom distance of 250, y = 250 + 50 -
                        // 300 = 0.
                        var h_rebar_xDistanceToEdge = ent.H_Rebar_Distances_ToBottom[i] + ent.Corner_DistanceToEdge - ent.H / 2;
                        // The first slot runs from the bottom corner sleeve's upper edge to the
                        // first H sleeve's lower edge. With corner sleeve diameter 40 and H sleeve
                        // diameter 30, that is -230 to -15.
                        result.Add(new HoseLayoutEnt(new XYZ(-ent.B / 2, ent.Corner_DistanceToEdge + ent.Corner_Sleeve_OutSideDiameter / 2 - ent.H / 2, 0), new XYZ(-ent.B / 2, h_rebar_xDistanceToEdge - ent.H_Sleeve_OutSideDiameter / 2, 0), ent.Hose_Diameter));
                    }
                    else
                    {
                        var h_rebar_xDistanceToEdge = ent.H_Rebar_Distances_ToBottom[i] + ent.Corner_DistanceToEdge - ent.H / 2;
                        var pre_h_rebar_xDistanceToEdge = ent.H_Rebar_Distances_ToBottom[i - 1] + ent.Corner_DistanceToEdge - ent.H / 2;
                        // The middle slots run from the previous H sleeve's upper edge to the
                        // current one's lower edge.
                        result.Add(new HoseLayoutEnt(new XYZ(-ent.B / 2, pre_h_rebar_xDistanceToEdge + ent.H_Sleeve_OutSideDiameter / 2, 0), new XYZ(-ent.B / 2, h_rebar_xDistanceToEdge - ent.H_Sleeve_OutSideDiameter / 2, 0), ent.Hose_Diameter));
                    }
                }
                // The last slot runs from the last H sleeve's upper edge, or the bottom corner
                // sleeve if there are none, to the top corner sleeve's lower edge. In the example
                // above it is 15 to 230.
                result.Add(new HoseLayoutEnt(new XYZ(-ent.B / 2, ent.H_Rebar_Count > 0 ? ent.H_Rebar_Distances_ToBottom[ent.H_Rebar_Count - 1] + ent.Corner_DistanceToEdge - ent.H / 2 + ent.H_Sleeve_OutSideDiameter / 2 : ent.Corner_DistanceToEdge + ent.Corner_Sleeve_OutSideDiameter / 2 - ent.H / 2, 0), new XYZ(-ent.B / 2, ent.H / 2 - ent.Corner_DistanceToEdge - ent.Corner_Sleeve_OutSideDiameter / 2, 0), ent.Hose_Diameter));
                // Reversing the list and swapping each slot's ends makes this face run from top to
                // bottom. The walk stays counterclockwise, continuing from the top face and into
                // the bottom face.
                result.Reverse();
                result.ForEach(p =>
                {
                    var temp = p.StartXYZ;
                    p.StartXYZ = p.EndXYZ;
                    p.EndXYZ = temp;
                });
                return result;
            }
            /// <summary>
            /// The same gaps as the left face, on the +X face. They are kept bottom to top, so they
            /// follow the bottom face and lead into the top face.
            /// </summary>
            private List<HoseLayoutEnt> GetLayoutEnts_Right(ColumnFamilySymbolEnt ent)
            {
                var result = new List<HoseLayoutEnt>();
                for (int i = 0; i < ent.H_Rebar_Count; i++)
                {
                    if (i == 0)
                    {
                        var h_rebar_xDistanceToEdge = ent.H_Rebar_Distances_ToBottom[i] + ent.Corner_DistanceToEdge - ent.H / 2;
                        result.Add(new HoseLayoutEnt(new XYZ(ent.B / 2, ent.Corner_DistanceToEdge + ent.Corner_Sleeve_OutSideDiameter / 2 - ent.H / 2, 0), new XYZ(ent.B / 2, h_rebar_xDistanceToEdge - ent.H_Sleeve_OutSideDiameter / 2, 0), ent.Hose_Diameter));
                    }
                    else
                    {
                        var h_rebar_xDistanceToEdge = ent.H_Rebar_Distances_ToBottom[i] + ent.Corner_DistanceToEdge - ent.H / 2;
                        var pre_h_rebar_xDistanceToEdge = ent.H_Rebar_Distances_ToBottom[i - 1] + ent.Corner_DistanceToEdge - ent.H / 2;
                        result.Add(new HoseLayoutEnt(new XYZ(ent.B / 2, pre_h_rebar_xDistanceToEdge + ent.H_Sleeve_OutSideDiameter / 2, 0), new XYZ(ent.B / 2, h_rebar_xDistanceToEdge - ent.H_Sleeve_OutSideDiameter / 2, 0), ent.Hose_Diameter));
                    }
                }
                result.Add(new HoseLayoutEnt(new XYZ(ent.B / 2, ent.H_Rebar_Count > 0 ? ent.H_Rebar_Distances_ToBottom[ent.H_Rebar_Count - 1] + ent.Corner_DistanceToEdge - ent.H / 2 + ent.H_Sleeve_OutSideDiameter / 2 : ent.Corner_DistanceToEdge + ent.Corner_Sleeve_OutSideDiameter / 2 - ent.H / 2, 0), new XYZ(ent.B / 2, ent.H / 2 - ent.Corner_DistanceToEdge - ent.Corner_Sleeve_OutSideDiameter / 2, 0), ent.Hose_Diameter));
                return result;
            }
            /// <summary>
            /// Uses the B rebar distances from the left and the B sleeve diameter on the +Y face.
            /// The reversal and swap below make it run from +X toward -X.
            /// </summary>
            private List<HoseLayoutEnt> GetLayoutEnts_Top(ColumnFamilySymbolEnt ent)
            {
                var result = new List<HoseLayoutEnt>();
                for (int i = 0; i < ent.B_Rebar_Count; i++)
                {
                    if (i == 0)
                    {
                        var h_rebar_xDistanceToEdge = ent.B_Rebar_Distances_ToLeft[i] + ent.Corner_DistanceToEdge - ent.B / 2;
                        result.Add(new HoseLayoutEnt(new XYZ(ent.Corner_DistanceToEdge + ent.Corner_Sleeve_OutSideDiameter / 2 - ent.B / 2, ent.H / 2, 0), new XYZ(h_rebar_xDistanceToEdge - ent.B_Sleeve_OutSideDiameter / 2, ent.H / 2, 0), ent.Hose_Diameter));
                    }
                    else
                    {
                        var h_rebar_xDistanceToEdge = ent.B_Rebar_Distances_ToLeft[i] + ent.Corner_DistanceToEdge - ent.B / 2;
                        var pre_h_rebar_xDistanceToEdge = ent.B_Rebar_Distances_ToLeft[i - 1] + ent.Corner_DistanceToEdge - ent.B / 2;
                        result.Add(new HoseLayoutEnt(new XYZ(pre_h_rebar_xDistanceToEdge + ent.B_Sleeve_OutSideDiameter / 2, ent.H / 2, 0), new XYZ(h_rebar_xDistanceToEdge - ent.B_Sleeve_OutSideDiameter / 2, ent.H / 2, 0), ent.Hose_Diameter));
                    }
                }
                result.Add(new HoseLayoutEnt(new XYZ(ent.B_Rebar_Count > 0 ? ent.B_Rebar_Distances_ToLeft[ent.B_Rebar_Count - 1] + ent.Corner_DistanceToEdge - ent.B / 2 + ent.B_Sleeve_OutSideDiameter / 2 : ent.Corner_DistanceToEdge + ent.Corner_Sleeve_OutSideDiameter / 2 - ent.B / 2, ent.H / 2, 0), new XYZ(ent.B / 2 - ent.Corner_DistanceToEdge - ent.Corner_Sleeve_OutSideDiameter / 2, ent.H / 2, 0), ent.Hose_Diameter));
                result.Reverse();
                result.ForEach(p =>
                {
                    var temp = p.StartXYZ;
                    p.StartXYZ = p.EndXYZ;
                    p.EndXYZ = temp;
                });
                return result;
            }
            /// <summary>
            /// The -Y face, built left to right and not reversed. So it follows the left face and
            /// leads into the right face, with H_Rebar_Count replaced by B_Rebar_Count + 1 slots.
            /// </summary>
            private List<HoseLayoutEnt> GetLayoutEnts_Bottom(ColumnFamilySymbolEnt ent)
            {
                var result = new List<HoseLayoutEnt>();
                for (int i = 0; i < ent.B_Rebar_Count; i++)
                {
                    if (i == 0)
                    {
                        var h_rebar_xDistanceToEdge = ent.B_Rebar_Distances_ToLeft[i] + ent.Corner_DistanceToEdge - ent.B / 2;
                        result.Add(new HoseLayoutEnt(new XYZ(ent.Corner_DistanceToEdge + ent.Corner_Sleeve_OutSideDiameter / 2 - ent.B / 2, -ent.H / 2, 0), new XYZ(h_rebar_xDistanceToEdge - ent.B_Sleeve_OutSideDiameter / 2, -ent.H / 2, 0), ent.Hose_Diameter));
                    }
                    else
                    {
                        var h_rebar_xDistanceToEdge = ent.B_Rebar_Distances_ToLeft[i] + ent.Corner_DistanceToEdge - ent.B / 2;
                        var pre_h_rebar_xDistanceToEdge = ent.B_Rebar_Distances_ToLeft[i - 1] + ent.Corner_DistanceToEdge - ent.B / 2;
                        result.Add(new HoseLayoutEnt(new XYZ(pre_h_rebar_xDistanceToEdge + ent.B_Sleeve_OutSideDiameter / 2, -ent.H / 2, 0), new XYZ(h_rebar_xDistanceToEdge - ent.B_Sleeve_OutSideDiameter / 2, -ent.H / 2, 0), ent.Hose_Diameter));
                    }
                }
                // With no B rebar, this single slot spans from the left corner sleeve to the right
                // one.
                result.Add(new HoseLayoutEnt(new XYZ(ent.B_Rebar_Count > 0 ? ent.B_Rebar_Distances_ToLeft[ent.B_Rebar_Count - 1] + ent.Corner_DistanceToEdge - ent.B / 2 + ent.B_Sleeve_OutSideDiameter / 2 : ent.Corner_DistanceToEdge + ent.Corner_Sleeve_OutSideDiameter / 2 - ent.B / 2, -ent.H / 2, 0), new XYZ(ent.B / 2 - ent.Corner_DistanceToEdge - ent.Corner_Sleeve_OutSideDiameter / 2, -ent.H / 2, 0), ent.Hose_Diameter));
                return result;
            }  
        }
        #endregion
        
    }  
}
