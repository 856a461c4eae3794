using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    public partial class FloorFamilySymbolEnt : BeePCFamilySymbolEnt<FloorFamilyEnt, FloorFamilyInstanceEnt>, IBeePCHost_Floor, IBeePCHost
    {
        #region 功能参数——2级钢筋
        /// <summary>
        /// D（角度）
        /// </summary>
        public double Level2_HookAngle_Right
        {
            get { return (double)GetValue(Level2_HookAngle_RightProperty); }
            // Unlike the other level-2 setters in this region, changing the hook angle leaves Name
            // as it is.
            set { SetValue(Level2_HookAngle_RightProperty, value, true, true); }
        }
        /// <summary>
        /// A-伸出端配置类型
        /// </summary>
        public int Level2_Type
        {
            get { return (int)GetValue(Level2_TypeProperty); }
            set
            {
                // Changing the extension type also changes which stored or derived value
                // Level2_LeftOut and Level2_RightOut read.
                SetValue(Level2_TypeProperty, value, true, true);
                Name = "";
            }
        }
        /// <summary>
        /// B1
        /// </summary>
        public double Level2_SLeft
        {
            get { return (double)GetValue(Level2_SLeftProperty); }
            set { SetValue(Level2_SLeftProperty, value, true, true); Name = ""; }
        }
        /// <summary>
        /// B2
        /// </summary>
        public double Level2_SRight
        {
            get { return (double)GetValue(Level2_SRightProperty); }
            set { SetValue(Level2_SRightProperty, value, true, true); Name = ""; }
        }
        /// <summary>
        /// C1
        /// </summary>
        public double Level2_DLeft
        {
            get { return (double)GetValue(Level2_DLeftProperty); }
            set { SetValue(Level2_DLeftProperty, value, true, true); Name = ""; }
        }
        /// <summary>
        /// C2
        /// </summary>
        public double Level2_DRight
        {
            get { return (double)GetValue(Level2_DRightProperty); }
            set { SetValue(Level2_DRightProperty, value, true, true); Name = ""; }
        }
        /// <summary>
        /// C1
        /// </summary>
        public double Level2_CiGeMa1
        {
            get { return (double)GetValue(Level2_CiGeMa1Property); }
            set 
            { 
                // Level2_LeftOut and Level2_RightOut write back through this setter and the next
                // one for their derived types, so the Name reset also happens on those paths.
                SetValue(Level2_CiGeMa1Property, value, true, true);
                Name = "";
            }
        }
        /// <summary>
        /// C2
        /// </summary>
        public double Level2_CiGeMa2
        {
            get { return (double)GetValue(Level2_CiGeMa2Property); }
            set 
            { 
                SetValue(Level2_CiGeMa2Property, value, true, true); 
                Name = "";
            }
        }
        /// <summary>
        /// 左伸出钢筋（A-然伸配置=1）
        /// </summary>
        public double Level2_LeftOut
        {
            get
            {
                // Type 0 reads Level2_SLeft and type 2 reads Level2_DLeft directly. Type 1 and any
                // other value derive 35 × Level2_Diameter + 10 + Level2_CiGeMa1, for example
                // diameter 8 and CiGeMa1 20 give 280 + 10 + 20 = 310.
                if (Level2_Type == 0)
                {
                    return Level2_SLeft;
                }
                else if (Level2_Type == 1)
                {
                    return 35d * Level2_Diameter + 10d + Level2_CiGeMa1;
                }
                else if (Level2_Type == 2)
                {
                    return Level2_DLeft;
                }
                else
                {
                    return 35d * Level2_Diameter + 10d + Level2_CiGeMa1;
                }
            }
            set
            {
                // Inverse of the getter: for the derived types the value is turned back into
                // Level2_CiGeMa1, so writing 310 with diameter 8 stores 310 − 290 = 20. Types 0
                // and 2 store the value directly through SetValue instead of through the
                // Level2_SLeft or Level2_DLeft setters.
                if (Level2_Type == 0)
                {
                    SetValue(Level2_SLeftProperty, value, true, true);
                }
                else if (Level2_Type == 1)
                {
                    Level2_CiGeMa1 = value - (35d * Level2_Diameter + 10d);
                }
                else if (Level2_Type == 2)
                {
                    SetValue(Level2_DLeftProperty, value, true, true);
                }
                else
                {
                    Level2_CiGeMa1 = value - (35d * Level2_Diameter + 10d);
                }
                // Name is cleared once more here because the direct SetValue branches above do not
                // clear it themselves.
                Name = "";
            }
        }
        /// <summary>
        /// 右伸出钢筋（A-然伸配置=1）
        /// </summary>
        public double Level2_RightOut
        {
            get
            {
                // Mirrors Level2_LeftOut with the derived case moved: 0 reads Level2_SRight, 1
                // reads Level2_DRight, and 2 or any other value derives 35 × Level2_Diameter + 10
                // + Level2_CiGeMa2. So for type 1 the left side is derived while the right is
                // stored, and for type 2 the reverse.
                if (Level2_Type == 0)
                {
                    return Level2_SRight;
                }
                else if (Level2_Type == 1)
                {
                    return Level2_DRight;
                }
                else if (Level2_Type == 2)
                {
                    return 35d * Level2_Diameter + 10d + Level2_CiGeMa2;
                }
                else
                {
                    return 35d * Level2_Diameter + 10d + Level2_CiGeMa2;//暴露后续没有考虑的情况
                }
            }
            // Inverse of the getter: for type 2 and unknown types the value becomes Level2_CiGeMa2
            // after subtracting 35 × diameter + 10, e.g. 300 with diameter 8 stores 10. Types 0
            // and 1 store it as given.
            set
            {
                if (Level2_Type == 0)
                {
                    SetValue(Level2_SRightProperty, value, true, true);
                }
                else if (Level2_Type == 1)
                {
                    SetValue(Level2_DRightProperty, value, true, true);
                }
                else if (Level2_Type == 2)
                {
                    Level2_CiGeMa2 = value - (35d * Level2_Diameter + 10d);
                }
                else
                {
                    Level2_CiGeMa2 = value - (35d * Level2_Diameter + 10d);
                }
                Name = "";
            }
        }
        #endregion

        #region 功能参数——2级钢筋——两端锚固长度
        /// <summary>
        /// Multiple of bar diameter implied by each side's hook length type: 0 gives 5, and any
        /// other value, including 1, 2 and the unset -1, gives 12.
        /// </summary>
        public int HookLength_Multiple_Top { get => HookLengthType_Top == 0 ? 5 : 12; }
        public int HookLength_Multiple_Bottom { get => HookLengthType_Bottom == 0 ? 5 : 12; }
        public int HookLength_Multiple_Left { get => HookLengthType_Left == 0 ? 5 : 12; }
        public int HookLength_Multiple_Right { get => HookLengthType_Right == 0 ? 5 : 12; }

        /// <summary>
        /// 锚固长度——左
        /// </summary>
        public double HookLength_Left
        {
            // The four stored hook lengths are what InitHookLenght compares against the bar
            // diameters to classify each side.
            get { return (double)GetValue(HookLength_LeftProperty); }
            set { SetValue(HookLength_LeftProperty, value, true, true); }
        }
        /// <summary>
        /// 锚固长度——右
        /// </summary>
        public double HookLength_Right
        {
            get { return (double)GetValue(HookLength_RightProperty); }
            set { SetValue(HookLength_RightProperty, value, true, true); }
        }
        /// <summary>
        /// 锚固长度——上
        /// </summary>
        public double HookLength_Top
        {
            get { return (double)GetValue(HookLength_TopProperty); }
            set { SetValue(HookLength_TopProperty, value, true, true); }
        }
        /// <summary>
        /// 锚固长度——下
        /// </summary>
        public double HookLength_Bottom
        {
            get { return (double)GetValue(HookLength_BottomProperty); }
            set { SetValue(HookLength_BottomProperty, value, true, true); }
        }
        /// <summary>
        /// 锚固长度选择方式——上
        /// </summary>
        public int HookLengthType_Top
        {
            get { return (int)GetValue(HookLengthType_TopProperty); }
            set
            {
                // A type set here is stored as given; InitHookLenght only fills a side whose type
                // is still -1.
                SetValue(HookLengthType_TopProperty, value, true, true);
            }
        }
        /// <summary>
        /// 锚固长度选择方式——下
        /// </summary>
        public int HookLengthType_Bottom
        {
            get { return (int)GetValue(HookLengthType_BottomProperty); }
            set
            {
                SetValue(HookLengthType_BottomProperty, value, true, true);
            }
        }
        /// <summary>
        /// 锚固长度选择方式——左
        /// </summary>
        public int HookLengthType_Left
        {
            get { return (int)GetValue(HookLengthType_LeftProperty); }
            set
            {
                SetValue(HookLengthType_LeftProperty, value, true, true);
            }
        }
        /// <summary>
        /// 锚固长度选择方式——右
        /// </summary>
        public int HookLengthType_Right
        {
            get { return (int)GetValue(HookLengthType_RightProperty); }
            set
            {
                SetValue(HookLengthType_RightProperty, value, true, true);
            }
        }
        /// <summary>
        /// Classifies each side still at -1 by comparing its stored length with 5 and 12 times the
        /// bar diameter within a fixed tolerance: a 5× match gives 0, a 12× match gives 1, and
        /// anything else gives 2. Sides already set are skipped, so a second call changes nothing.
        /// </summary>
        public void InitHookLenght()
        {
            if (HookLengthType_Top == -1)//是-1表示没有赋值过
            {
                // Top and bottom compare against Level1_Diameter, while left and right below use
                // Level2_Diameter. Example: Level1_Diameter 10 and HookLength_Top 120 match 12 ×
                // 10, so the top type becomes 1.
                if (HookLength_Top.IsAlmostEqualTo(Level1_Diameter * 5, 0.00328))
                {
                    // Classification writes with both flags false, unlike the public
                    // HookLengthType setters, which pass true.
                    SetValue(HookLengthType_TopProperty, 0, false, false);
                }
                else if (HookLength_Top.IsAlmostEqualTo(Level1_Diameter * 12, 0.00328))
                {
                    SetValue(HookLengthType_TopProperty, 1, false, false);
                }
                else
                {
                    SetValue(HookLengthType_TopProperty, 2, false, false);
                }
            }
            if (HookLengthType_Bottom == -1)
            {
                if (HookLength_Bottom.IsAlmostEqualTo(Level1_Diameter * 5, 0.00328))
                {
                    SetValue(HookLengthType_BottomProperty, 0, false, false);
                }
                else if (HookLength_Bottom.IsAlmostEqualTo(Level1_Diameter * 12, 0.00328))
                {
                    SetValue(HookLengthType_BottomProperty, 1, false, false);
                }
                else
                {
                    SetValue(HookLengthType_BottomProperty, 2, false, false);
                }
            }
            if (HookLengthType_Left == -1)
            {
                if (HookLength_Left.IsAlmostEqualTo(Level2_Diameter * 5, 0.00328))
                {
                    SetValue(HookLengthType_LeftProperty, 0, false, false);
                }
                else if (HookLength_Left.IsAlmostEqualTo(Level2_Diameter * 12, 0.00328))
                {
                    SetValue(HookLengthType_LeftProperty, 1, false, false);
                }
                else
                {
                    SetValue(HookLengthType_LeftProperty, 2, false, false);
                }
            }
            if (HookLengthType_Right == -1)
            {
                if (HookLength_Right.IsAlmostEqualTo(Level2_Diameter * 5, 0.00328))
                {
                    SetValue(HookLengthType_RightProperty, 0, false, false);
                }
                else if (HookLength_Right.IsAlmostEqualTo(Level2_Diameter * 12, 0.00328))
                {
                    SetValue(HookLengthType_RightProperty, 1, false, false);
                }
                else
                {
                    SetValue(HookLengthType_RightProperty, 2, false, false);
                }
            }
        }
        #endregion

        #region 功能参数——点筋
        /// <summary>
        /// 定位方式
        /// </summary>
        public int Point_Type
        {
            get { return (int)GetValue(Point_TypeProperty); }
            set { SetValue(Point_TypeProperty, value, true, true); }
        }
        /// <summary>
        /// 文本类型：点的个数
        /// </summary>
        public int PointCount
        {
            get { return (int)GetValue(PointCountProperty); }
            set { SetValue(PointCountProperty, value, true, true); }
        }
        /// <summary>
        /// 成倍字符串
        /// </summary>
        public int PointMultiple
        {
            // Used as the divisor of ActualSpan when Point_LocationMode switches to 2.
            get { return (int)GetValue(PointMultipleProperty); }
            set { SetValue(PointMultipleProperty, value, true, true); }
        }
        /// <summary>
        /// 第一个点距左侧距离
        /// </summary>
        public double PointDistanceToLeft
        {
            // Overwritten when Point_LocationMode switches to 2.
            get { return (double)GetValue(PointDistanceToLeftProperty); }
            set { SetValue(PointDistanceToLeftProperty, value, true, true); }
        }
        /// <summary>
        /// 手动自动
        /// </summary>
        public int Point_LocationMode
        {
            get { return (int)GetValue(Point_LocationModeProperty); }
            set
            {
                // Every switch first empties Points_Auto and re-serializes the empty list, so
                // leaving mode 3 discards the auto points whatever the new mode is.
                WantToModify(() =>
                {
                    Points_Auto.Clear();
                    Transform_PointAutoString();//没点了转成字符串

                    // Mode 2 computes the first point's distance using the mode being left,
                    // because the new Point_LocationMode is only stored at the end of this block.
                    if (value == 2)
                    {
                        double span = ActualSpan;
                        int multiple = PointMultiple;
                        double length = PointDistanceToLeft;
                        if (Point_LocationMode == 0)
                        {
                            // From mode 0 the distance is snapped to a 200 grid starting at
                            // Truss_Distance_Left1: whole steps are counted, then one more is
                            // added when the remainder is 100 or more. Example: span 6000,
                            // multiple 2 and Truss_Distance_Left1 150 give 2850 / 200 → 14 with
                            // remainder 50, so length = 14 × 200 + 150 = 2950. A remainder of 150
                            // would give 15 steps instead.
                            var cycle = (int)Math.Floor((span / multiple - Truss_Distance_Left1) / 200d);
                            cycle = span / multiple - Truss_Distance_Left1 - cycle * 200 < 100 ? cycle : cycle + 1;
                            //第一个位置 = 1个周期 * 200 + 起始位置  周期数 = floor((总跨度 / 待布置的根数 - 起始位置)/200)
                            length = cycle * 200 + Truss_Distance_Left1;
                        }
                        else if (Point_LocationMode == 1)
                        {
                            // From mode 1 the distance is span / multiple rounded down, e.g. 6000
                            // / 4 = 1500. From any other mode the current PointDistanceToLeft is
                            // written back unchanged.
                            length = Math.Floor(span / multiple);
                        }
                        // Written with both flags false, bypassing the PointDistanceToLeft setter.
                        SetValue(PointDistanceToLeftProperty, length, false, false);
                    }
                    else if (value == 3)
                    {
                        // Mode 3 turns every hanging point into an auto point, numbered from 100
                        // in list order and linked to a truss.
                        var pointlist = GetHangingPoints().ToList();
                        var trusslist = GetTrusses();
                        // Links a point to the first truss whose start Y equals the point's Y
                        // exactly, with no tolerance; 0 stands for no matching truss.
                        Func<IBeePCChild_HangingPoint_Floor, int> FindId = (point =>
                        {
                            var Y = point.BeePCXYZ.Y;
                            var truss = trusslist.Where(item => item.BeePCLine.XYZ1.Y == Y).ToList().FirstOrDefault();
                            if (truss == null)
                                return 0;
                            return truss.ID;
                        });
                        foreach (var item in pointlist)
                        {
                            var index = pointlist.IndexOf(item);
                            var trussID = FindId(item);
                            // The hanging point's X and Y become the new point's distance to the
                            // left and to the bottom, the same argument order the count setter
                            // uses.
                            Points_Auto.Add(new PointEntTemp(this, 100 + index, item.BeePCXYZ.XYZ.X, item.BeePCXYZ.XYZ.Y, trussID));
                        }

                        Transform_PointAutoString();
                    }
                    // The new mode is stored last, after the point list and its string already
                    // reflect it.
                    SetValue(Point_LocationModeProperty, value, false, false);
                });
            }
        }
        /// <summary>
        /// 自动生成的点的字符串
        /// </summary>
        public string Points_AutoString
        {
            get { return (string)GetValue(Points_AutoStringProperty); }
            set { SetValue(Points_AutoStringProperty, value, true, true); }
        }
        /// <summary>
        /// 绑定动态改变的值
        /// </summary>
        public int PointCount_Auto
        {
            // Not stored: the count is read live from Points_Auto, which is why
            // Transform_PointAutoString raises the change notice for it.
            get
            {
                return Points_Auto.Count;
            }
            set
            {
                // Counts below 2 leave the list unchanged but still re-serialize; outside mode 3
                // the setter returns before re-serializing.
                if (value >= 2)
                {
                    if (Point_LocationMode != 3)
                        return;

                    var changedNumber = Math.Abs(value - PointCount_Auto);
                    // Growing needs at least one existing point: each new one takes the current
                    // last point's Id plus one and copies its bottom distance and truss link.
                    if (value > PointCount_Auto)
                    {
                        var lastDistance = Points_Auto.Last().DistanceToLeft;
                        for (int i = 0; i < changedNumber; i++)
                        {
                            // New points share the remaining span beyond the last point evenly, in
                            // rounded steps. Example: last point at 1000, span 3000, two added
                            // give 1000 + round(2000 / 3 * 1) = 1667, then 1000 + round(2000 / 3 *
                            // 2) = 2333. Each step measures from the last point before adding.
                            Points_Auto.Add(new PointEntTemp(this,
                                                                Points_Auto.Last().Id + 1,
                                                                lastDistance + Math.Round((ActualSpan - lastDistance) / (changedNumber + 1) * (i + 1)),
                                                                Points_Auto.Last().DistanceToBottom,
                                                                Points_Auto.Last().TrussId
                                                            ));
                        }
                    }
                    else if (value < PointCount_Auto)
                    {
                        // Shrinking drops points from the end, e.g. setting 5 points to 3 removes
                        // the last two.
                        for (int i = 0; i < changedNumber; i++)
                        {
                            Points_Auto.RemoveAt(Points_Auto.Count - 1);
                        }
                    }
                }
                // Re-serializes after any count change so Points_AutoString and the count notice
                // follow the list.
                Transform_PointAutoString();
            }
        }
        /// <summary>
        /// Joins every auto point's ToString with '|' and trims the trailing separator, so points a
        /// and b give "a|b" and an empty list gives an empty string. The result goes through the
        /// Points_AutoString setter, after which PointCount_Auto is announced as changed.
        /// </summary>
        public void Transform_PointAutoString()
        {
            var stemp = "";
            if (Points_Auto.Count > 0)
            {
                foreach (var item in Points_Auto)
                {
                    stemp += item.ToString() + "|";
                }
                stemp = stemp.Substring(0, stemp.Count() - 1);
            }
            Points_AutoString = stemp;
            OnPropertyChanged("PointCount_Auto");
        }
        /// <summary>
        /// 加强筋直径
        /// </summary>
        public double PointStrongRebar_Diameter
        {
            get { return (double)GetValue(PointStrongRebar_DiameterProperty); }
            set { SetValue(PointStrongRebar_DiameterProperty, value, true, true); }
        }
        /// <summary>
        /// 加强筋级别
        /// </summary>
        public string PointStrongRebar_Level
        {
            get { return (string)GetValue(PointStrongRebar_LevelProperty); }
            set { SetValue(PointStrongRebar_LevelProperty, value, true, true); }
        }
        /// <summary>
        /// 加强筋长度
        /// </summary>
        public double PointStrongRebar_Length
        {
            get { return (double)GetValue(PointStrongRebar_LengthProperty); }
            set { SetValue(PointStrongRebar_LengthProperty, value, true, true); }
        }
        #endregion

        #region 功能参数——环筋
        /// <summary>
        /// 距上端距离
        /// </summary>
        public double Ring_DistanceToUp
        {
            get { return (double)GetValue(Ring_DistanceToUpProperty); }
            set { SetValue(Ring_DistanceToUpProperty, value, true, true); }
        }
        /// <summary>
        /// 距下端距离
        /// </summary>
        public double Ring_DistanceToDown
        {
            get { return (double)GetValue(Ring_DistanceToDownProperty); }
            set { SetValue(Ring_DistanceToDownProperty, value, true, true); }
        }
        /// <summary>
        /// 距左端距离
        /// </summary>
        public double Ring_DistanceToLeft
        {
            get { return (double)GetValue(Ring_DistanceToLeftProperty); }
            set { SetValue(Ring_DistanceToLeftProperty, value, true, true); }
        }
        /// <summary>
        /// 距右端距离
        /// </summary>
        public double Ring_DistanceToRight
        {
            get { return (double)GetValue(Ring_DistanceToRightProperty); }
            set { SetValue(Ring_DistanceToRightProperty, value, true, true); }
        }
        /// <summary>
        /// 距中缝
        /// </summary>
        public double Ring_DistanceToLeft_Middle
        {
            get { return (double)GetValue(Ring_DistanceToLeft_MiddleProperty); }
            set { SetValue(Ring_DistanceToLeft_MiddleProperty, value, true, true); }
        }
        /// <summary>
        /// 距上端
        /// </summary>
        public double Ring_DistanceToUp_Middle
        {
            get { return (double)GetValue(Ring_DistanceToUp_MiddleProperty); }
            set { SetValue(Ring_DistanceToUp_MiddleProperty, value, true, true); }
        }
        /// <summary>
        /// 加强筋直径
        /// </summary>
        public double Ring_Diameter
        {
            get { return (double)GetValue(Ring_DiameterProperty); }
            set { SetValue(Ring_DiameterProperty, value, true, true); }
        }
        #endregion

        #region 功能参数——钢桁架
        /// <summary>
        /// 上层第1个方框管高度
        /// </summary>
        public double Truss_Hollow1UP
        {
            // The six hollow heights are filled by CalcTruss_Hollow, which resets all of them
            // first, so a value set here directly is replaced the next time it runs.
            get { return (double)GetValue(Truss_Hollow1UPProperty); }
            set { SetValue(Truss_Hollow1UPProperty, value, true, true); }
        }
        /// <summary>
        /// 上层第2个方框管高度
        /// </summary>
        public double Truss_Hollow2UP
        {
            get { return (double)GetValue(Truss_Hollow2UPProperty); }
            set { SetValue(Truss_Hollow2UPProperty, value, true, true); }
        }
        /// <summary>
        /// 上层第3个方框管高度
        /// </summary>
        public double Truss_Hollow3UP
        {
            get { return (double)GetValue(Truss_Hollow3UPProperty); }
            set { SetValue(Truss_Hollow3UPProperty, value, true, true); }
        }
        /// <summary>
        /// 下层第1个方框管高度
        /// </summary>
        public double Truss_Hollow1Down
        {
            get { return (double)GetValue(Truss_Hollow1DownProperty); }
            set { SetValue(Truss_Hollow1DownProperty, value, true, true); }
        }
        /// <summary>
        /// 下层第2个方框管高度
        /// </summary>
        public double Truss_Hollow2Down
        {
            get { return (double)GetValue(Truss_Hollow2DownProperty); }
            set { SetValue(Truss_Hollow2DownProperty, value, true, true); }
        }
        /// <summary>
        /// 下层第3个方框管高度
        /// </summary>
        public double Truss_Hollow3Down
        {
            get { return (double)GetValue(Truss_Hollow3DownProperty); }
            set { SetValue(Truss_Hollow3DownProperty, value, true, true); }
        }
        /// <summary>
        /// 桁架筋 层范围随钢筋 是否复选
        /// </summary>
        public bool IsTrussReplaceRangeLevel2
        {
            // Stored as an int; only 1 reads as true.
            get { return (int)GetValue(IsTrussReplaceRangeLevel2Property) == 1; }
            set
            {
                // Turning the range option on also sets IsTrussReplaceLevel2 to 1, while turning
                // it off leaves that setting as it was. Either way the hollow heights are
                // recomputed, and CalcTruss_Hollow checks the range option before the replace
                // option.
                WantToModify(() =>
                {
                    SetValue(IsTrussReplaceRangeLevel2Property, value ? 1 : 0, false, false);
                    if (value)
                    {
                        SetValue(IsTrussReplaceLevel2Property, 1, false, true);//1-启用替换 0-关闭替换
                    }
                    OnPropertyChanged("IsCanTrussReplaceLevel2");
                    CalcTruss_Hollow();
                });
                OnPropertyChanged("IsTrussReplaceRangeLevel2");
            }
        }
        /// <summary>
        /// 桁架弯弧高度替代2层钢筋
        /// </summary>
        public void CalcTruss_Hollow()
        {
            // Works out the six hollow heights from the Y positions of the level-2 bars. Each
            // height starts at the level-2 diameter, and then up to six trusses, counted back from
            // the highest ID, are adjusted.
            var list = GetTrusses();
            var o2_diameter = Level2_Diameter;
            // Number of spacing steps above B1 that fit below the top cover, rounded up. Example:
            // ActualWidth 1200, B1 100, Level4_Distance_Top 50 and Level2_Distance 200 give
            // ceil(1050 / 200) = 6.
            var count = (int)Math.Ceiling((ActualWidth - B1 - Level4_Distance_Top) / (Level2_Distance));
            List<double> Level2_YList = new List<double>();
            // Runs from -1 to count, giving count + 2 positions. With the example above, i = 0 to
            // 5 give 100 to 1100 in steps of 200. i = -1 gives Level4_Distance_Bottom when the
            // bottom bar is visible and -100 otherwise. i = 6 gives 1150 when the top bar is
            // visible and 1300 otherwise.
            for (int i = -1; i <= count; i++)
            {
                double midY;
                if (i == -1 && Level2_Visible_Down == 1)
                {
                    midY = Level4_Distance_Bottom;
                }
                else if (i == count && Level2_Visible_Up == 1)
                {
                    midY = ActualWidth - Level4_Distance_Top;
                }
                else
                {
                    midY = B1 + Level2_Distance * i;
                }
                Level2_YList.Add(midY);
            }
            // Resets all six heights to the level-2 diameter, the value a truss keeps when no bar
            // lies near it.
            Action initAll = () =>
            {
                SetValue(Truss_Hollow1DownProperty, o2_diameter, false, false);
                SetValue(Truss_Hollow2DownProperty, o2_diameter, false, false);
                SetValue(Truss_Hollow3DownProperty, o2_diameter, false, false);
                SetValue(Truss_Hollow1UPProperty, o2_diameter, false, false);
                SetValue(Truss_Hollow2UPProperty, o2_diameter, false, false);
                SetValue(Truss_Hollow3UPProperty, o2_diameter, false, false);
            };
            // Range mode looks for bars centred within half the truss width plus half a bar
            // diameter of the truss line, and sizes the hollow from the bar farthest from that
            // line; with none in range the diameter stays.
            Action<RevitParamProperty, IBeePCChild_Truss> setTrussForLevel2Range = (porp, truss) => {
                var trussY = truss.BeePCLine.XYZ1.Y;
                var Truss_Hollow = o2_diameter;
                var up = trussY + TrussWidth / 2 + o2_diameter / 2;
                var down = trussY - TrussWidth / 2 - o2_diameter / 2;
                var nearList = Level2_YList.Where(y => down <= y && y <= up).ToList();
                if (nearList.Count > 0)
                {
                    var distance = nearList.Max(y => Math.Abs(y - trussY));
                    // Example with TrussWidth 80 and diameter 8: a farthest bar at 42 lies past
                    // the truss edge and gives 80 − (4 − 2) = 78. At 38, within half a diameter
                    // inside the edge, it gives 38 × 2 + 8 = 84. At 10 it gives 80.
                    if (distance > TrussWidth / 2)
                    {
                        Truss_Hollow = TrussWidth - (o2_diameter / 2 - (distance - (TrussWidth / 2)));
                    }
                    else if ((TrussWidth / 2 - o2_diameter / 2) <= distance && distance <= TrussWidth / 2)
                    {
                        Truss_Hollow = distance * 2 + o2_diameter;
                    }
                    else
                    {
                        Truss_Hollow = TrussWidth;
                    }
                }
                SetValue(porp, Truss_Hollow, false, false);
            };
            // Replace mode counts only bars within half a diameter of the truss line. If the
            // farthest of them is off the line at all, the height drops to 0; a bar exactly on the
            // line, or no bar, keeps the diameter.
            Action<RevitParamProperty, IBeePCChild_Truss> setTrussForLevel2Replace = (porp, truss) => {
                var trussY = truss.BeePCLine.XYZ1.Y;
                var up = trussY + o2_diameter / 2;
                var down = trussY - o2_diameter / 2;
                var nearList = Level2_YList.Where(y => down <= y && y <= up).ToList();
                if (nearList.Count > 0)
                {
                    var distance = nearList.Max(y => Math.Abs(y - trussY));
                    if (distance != 0)
                    {
                        SetValue(porp, 0d, false, false);
                    }
                }
            };
            // Heights are reset before either mode runs, so any truss not adjusted below keeps the
            // diameter.
            initAll();
            // Trusses are looked up by IDs counted back from Truss_ID_Start + Truss_Count − 1,
            // where the start is the ID of the first truss GetTrusses returns; First needs at
            // least one truss.
            int Truss_ID_Start = list.Select(item => item.ID).First();
            int Truss_Count = this.Truss_Count;
            // The range option wins: when it is set this branch returns, and replace mode is
            // skipped even if IsTrussReplaceLevel2 is 1.
            if (IsTrussReplaceRangeLevel2)
            {
                //给下侧的6个
                if (Truss_Count >= 2)
                {
                    // Heights are assigned from the last ID backwards: Down1, Up1, Down2, Up2,
                    // Down3, Up3. Example: start 1 with 3 trusses maps ID 3 to Hollow1Down, ID 2
                    // to Hollow1UP and ID 1 to Hollow2Down; with fewer than 2 trusses nothing is
                    // adjusted.
                    setTrussForLevel2Range(Truss_Hollow1DownProperty, list.FirstOrDefault(it => it.ID == Truss_ID_Start + Truss_Count - 1));
                    setTrussForLevel2Range(Truss_Hollow1UPProperty, list.FirstOrDefault(it => it.ID == Truss_ID_Start + Truss_Count - 2));
                }
                if (Truss_Count >= 3)
                {
                    setTrussForLevel2Range(Truss_Hollow2DownProperty, list.FirstOrDefault(it => it.ID == Truss_ID_Start + Truss_Count - 3));
                }
                if (Truss_Count >= 4)
                {
                    setTrussForLevel2Range(Truss_Hollow2UPProperty, list.FirstOrDefault(it => it.ID == Truss_ID_Start + Truss_Count - 4));
                }
                if (Truss_Count >= 5)
                {
                    setTrussForLevel2Range(Truss_Hollow3DownProperty, list.FirstOrDefault(it => it.ID == Truss_ID_Start + Truss_Count - 5));
                }
                if (Truss_Count >= 6)
                {
                    setTrussForLevel2Range(Truss_Hollow3UPProperty, list.FirstOrDefault(it => it.ID == Truss_ID_Start + Truss_Count - 6));
                }
                return;
            }
            // Replace mode uses the same ID-to-height mapping as the range branch above.
            if (IsTrussReplaceLevel2 == 1)
            {
                if (Truss_Count >= 2)
                {
                    setTrussForLevel2Replace(Truss_Hollow1DownProperty, list.FirstOrDefault(it => it.ID == Truss_ID_Start + Truss_Count - 1));
                    setTrussForLevel2Replace(Truss_Hollow1UPProperty, list.FirstOrDefault(it => it.ID == Truss_ID_Start + Truss_Count - 2));
                }
                if (Truss_Count >= 3)
                {
                    setTrussForLevel2Replace(Truss_Hollow2DownProperty, list.FirstOrDefault(it => it.ID == Truss_ID_Start + Truss_Count - 3));
                }
                if (Truss_Count >= 4)
                {
                    setTrussForLevel2Replace(Truss_Hollow2UPProperty, list.FirstOrDefault(it => it.ID == Truss_ID_Start + Truss_Count - 4));
                }
                if (Truss_Count >= 5)
                {
                    setTrussForLevel2Replace(Truss_Hollow3DownProperty, list.FirstOrDefault(it => it.ID == Truss_ID_Start + Truss_Count - 5));
                }
                if (Truss_Count >= 6)
                {
                    setTrussForLevel2Replace(Truss_Hollow3UPProperty, list.FirstOrDefault(it => it.ID == Truss_ID_Start + Truss_Count - 6));
                }
            }
        }
        /// <summary>
        /// 根据桁架的疏密以及上下是否对称来初始化两个参数
        /// </summary>
        private void InitTrussLocation()
        {
            // isSymmetrical compares the upper and lower distances of the first truss, and with
            // four or more trusses those of the second as well, using the same tolerance as the
            // hook length checks.
            if (Truss_Count >= 4)
            {
                isSymmetrical = Truss_Distance1Up.IsAlmostEqualTo(Truss_Distance1Down, 0.00328) && Truss_Distance2Up.IsAlmostEqualTo(Truss_Distance2Down, 0.00328);
            }
            else
            {
                isSymmetrical = Truss_Distance1Up.IsAlmostEqualTo(Truss_Distance1Down, 0.00328);
            }
        }
        /// <summary>
        /// 桁架个数
        /// </summary>
        public int Truss_Count
        {
            get { return (int)GetValue(Truss_CountProperty); }
            set
            {
                // Changing the count first clears beePCChildEntTrussDic and drops every auto
                // point's truss link, then stores the new value.
                beePCChildEntTrussDic.Clear();
                // Iterates over a copy of Points_Auto; the points keep their positions and Ids and
                // only lose TrussId.
                Points_Auto.ToList().ForEach(item => item.TrussId = null);
                SetValue(Truss_CountProperty, value, true, true);
            }
        }
        /// <summary>
        /// 左侧第一根钢桁架与构件的下侧距离，不包含保护层
        /// </summary>
        public double Truss_Distance1Down
        {
            get { return (double)GetValue(Truss_Distance1DownProperty); }
            set { SetValue(Truss_Distance1DownProperty, value, true, true); }
        }
        /// <summary>
        /// 左侧第二根钢桁架与构件的下侧距离，不包含保护层
        /// </summary>
        public double Truss_Distance2Down
        {
            // Not read by InitTrussLocation; only the first and second distances decide symmetry.
            get { return (double)GetValue(Truss_Distance2DownProperty); }
            set { SetValue(Truss_Distance2DownProperty, value, true, true); }
        }
        /// <summary>
        /// 左侧第三根钢桁架与构件的下侧距离，不包含保护层
        /// </summary>
        public double Truss_Distance3Down
        {
            get { return (double)GetValue(Truss_Distance3DownProperty); }
            set { SetValue(Truss_Distance3DownProperty, value, true, true); }
        }
        /// <summary>
        /// 左侧第三根钢桁架与构件的上侧距离，不包含保护层
        /// </summary>
        public double Truss_Distance3Up
        {
            get { return (double)GetValue(Truss_Distance3UpProperty); }
            set { SetValue(Truss_Distance3UpProperty, value, true, true); }
        }
        /// <summary>
        /// 左侧第一根钢桁架与构件的上侧距离，不包含保护层
        /// </summary>
        public double Truss_Distance1Up
        {
            // Truss_Distance1Up and Truss_Distance1Down are the pair InitTrussLocation always
            // compares to decide isSymmetrical.
            get { return (double)GetValue(Truss_Distance1UpProperty); }
            set { SetValue(Truss_Distance1UpProperty, value, true, true); }
        }
        #endregion
    }
}
