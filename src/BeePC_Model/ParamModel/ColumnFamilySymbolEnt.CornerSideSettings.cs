using Autodesk.Revit.DB.ExtensibleStorage;
using System;
using System.Collections.Generic;
using System.Linq;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System.Windows;
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using Autodesk.Revit.DB.Structure;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 结构柱类
    /// </summary>
    public partial class ColumnFamilySymbolEnt :
        BeePCFamilySymbolEnt_Sleeve_Hoist<ColumnFamilyEnt>,
        IBeePCHost_Column
    {
        #region 转角处参数设置

        #region 箍筋套筒相关参数

        /// <summary>
        /// 从箍筋套筒位置2起，箍筋相对于距柱顶距离
        /// </summary>
        public double Corner_Hooping_Sleeve_Distance_TopToX
        {
            // The gap between the highest numbered sleeve and the top, found as the sleeve height
            // minus every listed gap including the top distance. Counts outside 1 to 6 read as 0.
            // Count 1 subtracts only the bottom gap, so it does not match the setter, which
            // rejects count 1.
            get
            {
                if (Corner_Hooping_Sleeve_Count == 1)
                    return Corner_Sleeve_Height - Corner_Hooping_Sleeve_Distance_1ToBottom;
                else if (Corner_Hooping_Sleeve_Count == 2)
                    return Corner_Sleeve_Height - Corner_Hooping_Sleeve_Distance_1ToBottom -
                        Corner_Hooping_Sleeve_Distance_ToTop;
                else if (Corner_Hooping_Sleeve_Count == 3)
                    return Corner_Sleeve_Height - Corner_Hooping_Sleeve_Distance_1ToBottom -
                        Corner_Hooping_Sleeve_Distance_2To1 - Corner_Hooping_Sleeve_Distance_ToTop;
                else if (Corner_Hooping_Sleeve_Count == 4)
                    return Corner_Sleeve_Height - Corner_Hooping_Sleeve_Distance_1ToBottom -
                        Corner_Hooping_Sleeve_Distance_2To1 - Corner_Hooping_Sleeve_Distance_3To2
                        - Corner_Hooping_Sleeve_Distance_ToTop;
                else if (Corner_Hooping_Sleeve_Count == 5)
                    return Corner_Sleeve_Height - Corner_Hooping_Sleeve_Distance_1ToBottom -
                        Corner_Hooping_Sleeve_Distance_2To1 - Corner_Hooping_Sleeve_Distance_3To2
                        - Corner_Hooping_Sleeve_Distance_4To3 - Corner_Hooping_Sleeve_Distance_ToTop;
                else if (Corner_Hooping_Sleeve_Count == 6)
                    return Corner_Sleeve_Height - Corner_Hooping_Sleeve_Distance_1ToBottom -
                        Corner_Hooping_Sleeve_Distance_2To1 - Corner_Hooping_Sleeve_Distance_3To2
                        - Corner_Hooping_Sleeve_Distance_4To3 - Corner_Hooping_Sleeve_Distance_5To4 - Corner_Hooping_Sleeve_Distance_ToTop;
                else return 0;
            }
            // Writing the top distance is done by solving for
            // Corner_Hooping_Sleeve_Distance_ToTop: the value given is the gap from the highest
            // numbered sleeve to the top, and the remainder of the sleeve height after all listed
            // gaps becomes the new top distance. Example with count 3, height 300, 1ToBottom 50,
            // 2To1 100 and value 80: the top distance becomes 70.
            set
            {
                double result = 0;
                // Count 1 has no writable gap, so it falls to the else branch along with counts
                // below 1 or above 6; result is then -1 and only the warning is shown.
                if (Corner_Hooping_Sleeve_Count == 2)
                    result = Corner_Sleeve_Height - Corner_Hooping_Sleeve_Distance_1ToBottom - value;
                else if (Corner_Hooping_Sleeve_Count == 3)
                    result = Corner_Sleeve_Height - Corner_Hooping_Sleeve_Distance_1ToBottom - Corner_Hooping_Sleeve_Distance_2To1 - value;
                else if (Corner_Hooping_Sleeve_Count == 4)
                    result = Corner_Sleeve_Height - Corner_Hooping_Sleeve_Distance_1ToBottom -
                        Corner_Hooping_Sleeve_Distance_2To1 - Corner_Hooping_Sleeve_Distance_3To2 - value;
                else if (Corner_Hooping_Sleeve_Count == 5)
                    result = Corner_Sleeve_Height - Corner_Hooping_Sleeve_Distance_1ToBottom -
                        Corner_Hooping_Sleeve_Distance_2To1 - Corner_Hooping_Sleeve_Distance_3To2
                        - Corner_Hooping_Sleeve_Distance_4To3 - value;
                else if (Corner_Hooping_Sleeve_Count == 6)
                    result = Corner_Sleeve_Height - Corner_Hooping_Sleeve_Distance_1ToBottom -
                        Corner_Hooping_Sleeve_Distance_2To1 - Corner_Hooping_Sleeve_Distance_3To2
                        - Corner_Hooping_Sleeve_Distance_4To3 - Corner_Hooping_Sleeve_Distance_5To4 - value;
                else result = -1;

                // A zero or negative remainder means the gaps no longer fit inside the sleeve
                // height; the stored value is left unchanged and the user is only warned, so a
                // caller cannot rely on the write having taken effect.
                if (result <= 0)
                {
                    BeePCMessageBox.Show("参数设置过大");
                }
                else
                    Corner_Hooping_Sleeve_Distance_ToTop = result;
            }
        }

        /// <summary>
        /// XY方向转角处预留箍筋距离柱边
        /// </summary>
        public double Corner_Hooping_Sleeve_DistanceToEdge
        {
            get
            {
                // Cover thickness plus half the hoop diameter gives the distance from the edge to
                // the hoop centre line.
                return Thinkness_Maskant + Hooping_Diameter / 2;
            }
        }

        /// <summary>
        /// 箍筋弯曲直径
        /// </summary>
        public double Corner_Hooping_Sleeve_TurnDiameter
        {
            get
            {
                // The bend diameter is the larger of half the sleeve diameter plus half the hoop
                // diameter, and 2.5 hoop diameters. Example: sleeve 40 and hoop 10 give max(25,
                // 25) = 25.
                return Math.Max(Corner_Sleeve_OutSideDiameter / 2 + Hooping_Diameter / 2, 2.5 * Hooping_Diameter);
            }
        }

        #endregion

        #region 箍筋相关参数

        /// <summary>
        /// XY方向转角处箍筋距柱顶距离
        /// </summary>
        public double Corner_Hooping_Rebar_Distance_ToTop
        {
            get { return (double)GetValue(Corner_Hooping_Rebar_Distance_ToTopProperty); }
            set { SetValue(Corner_Hooping_Rebar_Distance_ToTopProperty, value, true, true); }
        }

        /// <summary>
        /// XY方向转角处箍筋距柱脚距离
        /// </summary>
        public double Corner_Hooping_Rebar_Distance_ToBottom
        {
            get { return (double)GetValue(Corner_Hooping_Rebar_Distance_ToBottomProperty); }
            set { SetValue(Corner_Hooping_Rebar_Distance_ToBottomProperty, value, true, true); }
        }

        /// <summary>
        /// XY方向转角处箍筋加密区距柱顶距离
        /// </summary>
        public double Corner_Hooping_Rebar_Distance_EncryptionUp
        {
            get { return (double)GetValue(Corner_Hooping_Rebar_Distance_EncryptionUpProperty); }
            set { SetValue(Corner_Hooping_Rebar_Distance_EncryptionUpProperty, value, true, true); }
        }

        /// <summary>
        /// XY方向转角处箍筋加密区距柱脚距离
        /// </summary>
        public double Corner_Hooping_Rebar_Distance_EncryptionDown
        {
            get { return (double)GetValue(Corner_Hooping_Rebar_Distance_EncryptionDownProperty); }
            set { SetValue(Corner_Hooping_Rebar_Distance_EncryptionDownProperty, value, true, true); }
        }

        /// <summary>
        /// XY方向转角处箍筋非加密区距离
        /// </summary>
        public double Corner_Hooping_Rebar_Distance_EncryptionUn
        {
            get { return (double)GetValue(Corner_Hooping_Rebar_Distance_EncryptionUnProperty); }
            set { SetValue(Corner_Hooping_Rebar_Distance_EncryptionUnProperty, value, true, true); }
        }

        /// <summary>
        /// XY方向转角处箍筋上部加密区总长度
        /// </summary>
        public double Corner_Hooping_Rebar_Height_EncryptionUp
        {
            get { return (double)GetValue(Corner_Hooping_Rebar_Height_EncryptionUpProperty); }
            set { SetValue(Corner_Hooping_Rebar_Height_EncryptionUpProperty, value, true, true); }
        }


        /// <summary>
        /// XY方向转角处箍筋底部加密区总长度
        /// </summary>
        public double Corner_Hooping_Rebar_Height_EncryptionDown
        {
            get { return (double)GetValue(Corner_Hooping_Rebar_Height_EncryptionDownProperty); }
            set { SetValue(Corner_Hooping_Rebar_Height_EncryptionDownProperty, value, true, true); }
        }

        /// <summary>
        /// XY方向转角处箍筋底部加密区总长度计算值
        /// </summary>
        public double Corner_Hooping_Rebar_Height_EncryptionDown_Calc
        {
            // The lower zone height measured from the pedestal bottom, which adds the pedestal
            // thickness and the sleeve height to the stored zone height. The setter takes the same
            // two amounts back off, so a round trip returns the value written.
            get { return Thinkness_Pedestal + Corner_Sleeve_Height + Corner_Hooping_Rebar_Height_EncryptionDown; }
            set { Corner_Hooping_Rebar_Height_EncryptionDown = value - Thinkness_Pedestal - Corner_Sleeve_Height; }
        }


        /// <summary>
        /// Reading returns only the non-encrypted spacing. Writing sets the upper, lower and
        /// non-encrypted spacings together to one value inside one WantToModify call. The false
        /// flags on SetValue differ from the single setters, which pass true.
        /// </summary>
        public double Corner_Hooping_Rebar_Distance_Encryption_Calc
        {
            get { return Corner_Hooping_Rebar_Distance_EncryptionUn; }
            set
            {
                WantToModify(() =>
                {
                    SetValue(Corner_Hooping_Rebar_Distance_EncryptionDownProperty, value, false, false);
                    SetValue(Corner_Hooping_Rebar_Distance_EncryptionUpProperty, value, false, false);
                    SetValue(Corner_Hooping_Rebar_Distance_EncryptionUnProperty, value, false, false);
                }
                );
            }
        }


        /// <summary>
        /// XY方向转角处箍筋上部加密区个数
        /// </summary>
        public int Corner_Hooping_Rebar_Count_EncryptionUp
        {
            // Ceiling rounds the zone up to whole spacings, and the +1 counts the bar at the start
            // of the zone. Example: height 500, top distance 50, spacing 100 gives ceil(4.5) + 1 =
            // 6 bars. A spacing of zero divides to infinity or NaN before the cast to int, so the
            // spacing must be positive.
            get { return (int)Math.Ceiling((Corner_Hooping_Rebar_Height_EncryptionUp - Corner_Hooping_Rebar_Distance_ToTop) / Corner_Hooping_Rebar_Distance_EncryptionUp) + 1; }
        }

        /// <summary>
        /// XY方向转角处箍筋下部加密区个数
        /// </summary>
        public int Corner_Hooping_Rebar_Count_EncryptionDown
        {
            // Same rounding as the upper zone, measured from the foot. Example: height 600, bottom
            // distance 50, spacing 100 gives ceil(5.5) + 1 = 7 bars.
            get { return (int)Math.Ceiling((Corner_Hooping_Rebar_Height_EncryptionDown - Corner_Hooping_Rebar_Distance_ToBottom) / Corner_Hooping_Rebar_Distance_EncryptionDown) + 1; }
        }

        /// <summary>
        /// XY方向转角处箍筋上部加密区实际总长度
        /// </summary>
        public double Corner_Hooping_Rebar_ActualHeight_EncryptionUp
        {
            // The length the upper bars actually occupy after rounding up the count, so it can be
            // longer than the entered zone height. Example: 6 bars at 100 plus 50 gives 550
            // against an entered 500.
            get { return (Corner_Hooping_Rebar_Count_EncryptionUp - 1) * Corner_Hooping_Rebar_Distance_EncryptionUp + Corner_Hooping_Rebar_Distance_ToTop; }
        }

        /// <summary>
        /// XY方向转角处箍筋下部加密区实际总长度
        /// </summary>
        public double Corner_Hooping_Rebar_ActualHeight_EncryptionDown
        {
            get { return (Corner_Hooping_Rebar_Count_EncryptionDown - 1) * Corner_Hooping_Rebar_Distance_EncryptionDown + Corner_Hooping_Rebar_Distance_ToBottom; }
        }
        /// <summary>
        /// XY方向转角处箍筋非加密区实际总长度
        /// </summary>
        public double Corner_Hooping_Rebar_ActualHeight_EncryptionUn
        {
            // What remains of the column height for the non-encrypted zone once the rounded-up
            // encrypted zones and the sleeve height are removed. It can go negative when the
            // encrypted zones are too long.
            get { return ColumnHeight - Corner_Hooping_Rebar_ActualHeight_EncryptionUp - Corner_Hooping_Rebar_ActualHeight_EncryptionDown - Corner_Sleeve_Height; }
        }

        /// <summary>
        /// XY方向转角处箍筋非加密区个数
        /// </summary>
        public int Corner_Hooping_Rebar_Count_EncryptionUn
        {
            get
            {
                // If floor and ceiling of height/spacing agree within 0.00328 the height is
                // treated as an exact multiple, so one more bar is dropped (floor - 2) than
                // otherwise (floor - 1); both ends of the non-encrypted zone are already occupied
                // by the last bars of the encrypted zones. Example: 1500/100 gives 15 - 2 = 13
                // bars; 1550/100 gives 15 - 1 = 14 bars.
                if ((Math.Floor(Corner_Hooping_Rebar_ActualHeight_EncryptionUn / Corner_Hooping_Rebar_Distance_EncryptionUn))
                    .IsAlmostEqualTo((Math.Ceiling(Corner_Hooping_Rebar_ActualHeight_EncryptionUn / Corner_Hooping_Rebar_Distance_EncryptionUn)), 0.00328))
                    return (int)Math.Floor(Corner_Hooping_Rebar_ActualHeight_EncryptionUn / Corner_Hooping_Rebar_Distance_EncryptionUn) - 2;
                else
                    return (int)Math.Floor(Corner_Hooping_Rebar_ActualHeight_EncryptionUn / Corner_Hooping_Rebar_Distance_EncryptionUn) - 1;
            }
        }

        /// <summary>
        /// XY方向转角处箍筋弯曲直径
        /// </summary>
        public double Corner_Hooping_Rebar_TurnDiameter
        {
            get
            {
                return Math.Max(Corner_Rebar_Diameter_Up / 2 + Hooping_Diameter / 2, 2.5 * Hooping_Diameter);
            }
        }

        /// <summary>
        /// XY方向转角处箍筋距离柱边距离
        /// </summary>
        public double Corner_Hooping_Rebar_DistanceToEdge
        {
            get
            {
                // Projects the corner edge distance onto the 45 degree diagonal, adjusts it there
                // by the bar radii and bend diameter, and projects it back to one face.
                return (Corner_DistanceToEdge * Math.Sqrt(2) - Hooping_Diameter / 2 - Corner_Rebar_Diameter_Up / 2 + Corner_Hooping_Rebar_TurnDiameter)
                    / Math.Sqrt(2) - Hooping_Diameter / 2 - Corner_Hooping_Rebar_TurnDiameter + Hooping_Diameter / 2;
            }
        }

        /// <summary>
        /// XY方向转角处箍筋非加密区总长度
        /// </summary>
        public double Corner_Hooping_Rebar_Height_EncryptionUn
        {
            // Uses the entered zone heights, not the rounded-up actual ones, so it can differ from
            // Corner_Hooping_Rebar_ActualHeight_EncryptionUn.
            get { return ColumnHeight - Corner_Hooping_Rebar_Height_EncryptionUp - Corner_Hooping_Rebar_Height_EncryptionDown - Corner_Sleeve_Height; }
        }

        #endregion

        #endregion

        #region B边参数设置

        /// <summary>
        /// B边首个箍筋/箍筋套筒距离柱边距
        /// </summary>
        public double B_DistanceToEdge
        {
            get { return (double)GetValue(B_DistanceToEdgeProperty); }
            set { SetValue(B_DistanceToEdgeProperty, value, true, true); }
        }

        /// <summary>
        /// B边箍筋/箍筋套筒个数
        /// </summary>
        public int B_Rebar_Count
        {
            get { return (int)GetValue(B_Rebar_CountProperty); }
            set { SetValue(B_Rebar_CountProperty, value, true, true); }
        }

        /// <summary>
        /// B边箍筋/箍筋套筒外直径
        /// </summary>
        public double B_Sleeve_OutSideDiameter
        {
            get { return (double)GetValue(B_Sleeve_OutSideDiameterProperty); }
            set
            {
                SetValue(B_Sleeve_OutSideDiameterProperty, value, true, true);
            }
        }

        /// <summary>
        /// B边箍筋/箍筋套筒高度
        /// </summary>
        public double B_Sleeve_Height
        {
            get { return (double)GetValue(B_Sleeve_HeightProperty); }
            set
            {
                SetValue(B_Sleeve_HeightProperty, value, true, true);
            }
        }

        /// <summary>
        /// B边箍筋高度
        /// </summary>
        public double B_Rebar_Height
        {
            get { return (double)GetValue(B_Rebar_HeightProperty); }
            set
            {
                SetValue(B_Rebar_HeightProperty, value, true, true);
            }
        }

        /// <summary>
        /// 从顶部套筒起，第一段箍筋距离套筒距离
        /// </summary>
        public double B_Depth_L2
        {
            get { return (double)GetValue(B_Depth_L2Property); }
            set { SetValue(B_Depth_L2Property, value, true, true); }
        }

        /// <summary>
        /// B边上部箍筋直径
        /// </summary>
        public double B_Rebar_Diameter_Up
        {
            get { return (double)GetValue(B_Rebar_Diameter_UpProperty); }
            set { SetValue(B_Rebar_Diameter_UpProperty, value, true, true); }
        }

        /// <summary>
        /// B边下部箍筋直径
        /// </summary>
        public double B_Rebar_Diameter_Down
        {
            get { return (double)GetValue(B_Rebar_Diameter_DownProperty); }
            set { SetValue(B_Rebar_Diameter_DownProperty, value, true, true); }
        }

        /// <summary>
        /// B边箍筋锚入套筒长度
        /// </summary>
        public double B_Sleeve_OutLength
        {
            get { return (double)GetValue(B_Sleeve_OutLengthProperty); }
            set { SetValue(B_Sleeve_OutLengthProperty, value, true, true); }
        }

        /// <summary>
        /// B边箍筋转折平段距离下侧套筒的距离
        /// </summary>
        public double B_Sleeve_InputPosition_Bottom
        {
            get { return (double)GetValue(B_Sleeve_InputPosition_BottomProperty); }
            set { SetValue(B_Sleeve_InputPosition_BottomProperty, value, true, true); }
        }

        /// <summary>
        /// B边箍筋转折平段距离上侧套筒的距离
        /// </summary>
        public double B_Sleeve_InputPosition_Top
        {
            get { return (double)GetValue(B_Sleeve_InputPosition_TopProperty); }
            set { SetValue(B_Sleeve_InputPosition_TopProperty, value, true, true); }
        }

        /// <summary>
        /// 自动计算B边距离L1
        /// </summary>
        public double B_Depth_L1
        {
            // L1 is the part of the rebar height left after the column height less the sleeve
            // height plus L2. It is not read from storage, so it changes whenever any of those
            // inputs change.
            get { return B_Rebar_Height - (ColumnHeight - B_Sleeve_Height + B_Depth_L2); }

        }

        /// <summary>
        /// The stored L1 value has the pedestal thickness removed. The rebar height is then rebuilt
        /// from column height, sleeve height, L2, beam height, the raw value and the pedestal
        /// thickness, so B_Rebar_Height follows every write of L1.
        /// </summary>
        public double B_Depth_L1_Calc
        {
            get { return (double)GetValue(B_Depth_L1_CalcProperty); }
            set
            {
                WantToModify(() =>
                {
                    SetValue(B_Depth_L1_CalcProperty, value - Thinkness_Pedestal, false, false);
                    SetValue(B_Rebar_HeightProperty,
                        ColumnHeight - B_Sleeve_Height + B_Depth_L2 + BeamHeight + value + Thinkness_Pedestal, true, true);
                }
                );
            }
        }

        /// <summary>
        /// B边箍筋距上侧套筒中线沿边长方向距离
        /// </summary>
        public double B1
        {
            get { return (double)GetValue(B1Property); }
            set { SetValue(B1Property, value, true, true); }
        }
        public double B2
        {
            get { return (double)GetValue(B2Property); }
            set { SetValue(B2Property, value, true, true); }
        }
        public double B3
        {
            get { return (double)GetValue(B3Property); }
            set { SetValue(B3Property, value, true, true); }
        }
        public double B4
        {
            get { return (double)GetValue(B4Property); }
            set { SetValue(B4Property, value, true, true); }
        }
        public double B5
        {
            get { return (double)GetValue(B5Property); }
            set { SetValue(B5Property, value, true, true); }
        }
        public double B6
        {
            get { return (double)GetValue(B6Property); }
            set { SetValue(B6Property, value, true, true); }
        }
        public double B7
        {
            get { return (double)GetValue(B7Property); }
            set { SetValue(B7Property, value, true, true); }
        }
        public double B8
        {
            get { return (double)GetValue(B8Property); }
            set { SetValue(B8Property, value, true, true); }
        }
        public double B9
        {
            get { return (double)GetValue(B9Property); }
            set { SetValue(B9Property, value, true, true); }
        }
        public double B10
        {
            get { return (double)GetValue(B10Property); }
            set { SetValue(B10Property, value, true, true); }
        }
        public double B11
        {
            get { return (double)GetValue(B11Property); }
            set { SetValue(B11Property, value, true, true); }
        }
        /// <summary>
        /// Running totals of B1 to B11, so each entry is a distance from the left. All eleven
        /// entries are always returned whatever B_Rebar_Count is. Example: B1 50 and B2 100 give 50
        /// and 150.
        /// </summary>
        public List<double> B_Rebar_Distances_ToLeft
        {
            get
            {
                List<double> l = new List<double>();
                double t = 0;
                l.Add(t += B1);
                l.Add(t += B2);
                l.Add(t += B3);
                l.Add(t += B4);
                l.Add(t += B5);
                l.Add(t += B6);
                l.Add(t += B7);
                l.Add(t += B8);
                l.Add(t += B9);
                l.Add(t += B10);
                l.Add(t += B11);
                return l;
            }
        }


        /// <summary>
        /// 箍筋10d或箍筋检测参考值4
        /// </summary>
        public double B_Hooping_HookLength
        {
            // B, H and lacing hook lengths all share Corner_Hooping_HookLength; a write to any of
            // them changes them all.
            get { return Corner_Hooping_HookLength; }
            set { Corner_Hooping_HookLength = value; }
        }


        /// <summary>
        /// B边箍筋个数
        /// </summary>
        public int B_Hooping_Count
        {
            get { return (int)GetValue(B_Hooping_CountProperty); }
            set { SetValue(B_Hooping_CountProperty, value, true, true); }
        }

        /// <summary>
        /// B边1号箍筋套筒距离左侧的距离
        /// </summary>
        public double B_Hooping_Distance_1ToLeft_Sleeve
        {
            get { return (double)GetValue(B_Hooping_Distance_1ToLeft_SleeveProperty); }
            set { SetValue(B_Hooping_Distance_1ToLeft_SleeveProperty, value, true, true); }
        }

        /// <summary>
        /// B边2号箍筋套筒距离1号的距离
        /// </summary>
        public double B_Hooping_Distance_2To1
        {
            get { return (double)GetValue(B_Hooping_Distance_2To1Property); }
            set { SetValue(B_Hooping_Distance_2To1Property, value, true, true); }
        }

        /// <summary>
        /// B边3号箍筋套筒距离2号的距离
        /// </summary>
        public double B_Hooping_Distance_3To2
        {
            get { return (double)GetValue(B_Hooping_Distance_3To2Property); }
            set { SetValue(B_Hooping_Distance_3To2Property, value, true, true); }
        }

        /// <summary>
        /// B边箍筋1沿边长方向，第1侧套筒内侧距离
        /// </summary>
        public double B_Hooping_Sleeve_Width_1
        {
            get { return (double)GetValue(B_Hooping_Sleeve_Width_1Property); }
            set { SetValue(B_Hooping_Sleeve_Width_1Property, value, true, true); }
        }

        /// <summary>
        /// B边箍筋2沿边长方向，第1侧套筒内侧距离
        /// </summary>
        public double B_Hooping_Sleeve_Width_2
        {
            get { return (double)GetValue(B_Hooping_Sleeve_Width_2Property); }
            set { SetValue(B_Hooping_Sleeve_Width_2Property, value, true, true); }
        }

        /// <summary>
        /// B边箍筋3沿边长方向，第1侧套筒内侧距离
        /// </summary>
        public double B_Hooping_Sleeve_Width_3
        {
            get { return (double)GetValue(B_Hooping_Sleeve_Width_3Property); }
            set { SetValue(B_Hooping_Sleeve_Width_3Property, value, true, true); }
        }
        /// <summary>
        /// B边箍筋弯曲直径
        /// </summary>
        public double B_Hooping_Sleeve_TurnDiameter
        {
            get
            {
                return Math.Max(B_Sleeve_OutSideDiameter / 2 + Hooping_Diameter / 2, 2.5 * Hooping_Diameter);
            }
        }

        /// <summary>
        /// B边箍筋弯曲直径
        /// </summary>
        public double B_Hooping_Rebar_TurnDiameter
        {
            get
            {
                return Math.Max(B_Rebar_Diameter_Up / 2 + Hooping_Diameter / 2, 2.5 * Hooping_Diameter);
            }
        }

        /// <summary>
        /// B边弯曲从原点到套筒位置距离
        /// </summary>
        public double B_Hooping_Location_Sleeve
        {
            get
            {
                // The bend offset on the diagonal divided by the square root of 2 gives the offset
                // along one face. The sleeve and rebar versions differ only in the diameter used,
                // and their difference shifts the rebar positions below.
                return (B_Hooping_Sleeve_TurnDiameter * Math.Sqrt(2) - B_Hooping_Sleeve_TurnDiameter
                    + Hooping_Diameter / 2 + B_Sleeve_OutSideDiameter / 2) / Math.Sqrt(2);
            }
        }

        /// <summary>
        /// B边弯曲从原点到箍筋位置距离
        /// </summary>
        public double B_Hooping_Location_Rebar
        {
            get
            {
                return (B_Hooping_Rebar_TurnDiameter * Math.Sqrt(2) - B_Hooping_Rebar_TurnDiameter
                    + Hooping_Diameter / 2 + B_Rebar_Diameter_Up / 2) / Math.Sqrt(2);
            }
        }

        /// <summary>
        /// B边1号箍筋距离左侧的距离
        /// </summary>
        public double B_Hooping_Distance_1ToLeft_Rebar
        {
            get
            {
                // The rebar sits further in than the sleeve by the difference of the two bend
                // offsets.
                return B_Hooping_Distance_1ToLeft_Sleeve + (B_Hooping_Location_Sleeve - B_Hooping_Location_Rebar);
            }
        }

        /// <summary>
        /// B边1号箍筋沿边方向最小宽
        /// </summary>
        public double B_Hooping_Rebar_Width_1
        {
            get
            {
                // The width shrinks by the offset difference on both sides, hence the factor 2.
                return B_Hooping_Sleeve_Width_1 - (B_Hooping_Location_Sleeve - B_Hooping_Location_Rebar) * 2;
            }
        }

        /// <summary>
        /// B边2号箍筋沿边方向最小宽
        /// </summary>
        public double B_Hooping_Rebar_Width_2
        {
            get
            {
                return B_Hooping_Sleeve_Width_2 - (B_Hooping_Location_Sleeve - B_Hooping_Location_Rebar) * 2;
            }
        }

        /// <summary>
        /// B边3号箍筋沿边方向最小宽
        /// </summary>
        public double B_Hooping_Rebar_Width_3
        {
            get
            {
                return B_Hooping_Sleeve_Width_3 - (B_Hooping_Location_Sleeve - B_Hooping_Location_Rebar) * 2;
            }
        }

        /// <summary>
        /// B边套筒中线距底部距离
        /// </summary>
        public double B_Hooping_Sleeve_DistanceToBottom
        {
            get
            {
                // 1/sin(45°) - 1 equals sqrt(2) - 1, so this matches the location formula scaled
                // back by sin(45°) and taken from the edge distance.
                return B_DistanceToEdge - (B_Hooping_Sleeve_TurnDiameter * (1 / Math.Sin(Math.PI / 4) - 1) +
                    Hooping_Diameter / 2 + B_Sleeve_OutSideDiameter / 2) * Math.Sin(Math.PI / 4);
            }
        }

        /// <summary>
        /// B边箍筋延伸屈弯曲弧线围成的矩形长边线中线距底部距离
        /// </summary>
        public double B_Hooping_Rebar_DistanceToBottom
        {
            get
            {
                return B_DistanceToEdge - (B_Hooping_Rebar_TurnDiameter * (1 / Math.Sin(Math.PI / 4) - 1) +
                    Hooping_Diameter / 2 + B_Rebar_Diameter_Up / 2) * Math.Sin(Math.PI / 4);
            }
        }

        #endregion

        #region B边拉筋参数设置

        /// <summary>
        /// 拉筋是否可见
        /// </summary>
        public int B_Lacing_IsVisible
        {
            get { return (int)GetValue(B_Lacing_IsVisibleProperty); }
            set { SetValue(B_Lacing_IsVisibleProperty, value, true, true); }
        }

        /// <summary>
        /// 拉筋距套筒到柱边距离
        /// </summary>
        public double B_Lacing_Distance_ToLeft_Sleeve
        {
            get { return (double)GetValue(B_Lacing_Distance_ToLeft_SleeveProperty); }
            set { SetValue(B_Lacing_Distance_ToLeft_SleeveProperty, value, true, true); }
        }

        /// <summary>
        /// 拉筋弯折长度，与箍筋弯折长度相同
        /// </summary>
        public double B_Lacing_HookLength
        {
            get { return Corner_Hooping_HookLength; }
            set { Corner_Hooping_HookLength = value; }
        }

        /// <summary>
        /// 拉筋距箍筋左侧距离
        /// </summary>
        public double B_Lacing_Distance_ToLeft_Rebar
        {
            get
            {
                // Shifts by the difference of the bend diameters themselves, not by the Location
                // offsets used for the hoops.
                return B_Lacing_Distance_ToLeft_Sleeve - (B_Hooping_Sleeve_TurnDiameter - B_Hooping_Rebar_TurnDiameter);
            }
        }

        #endregion

        #region H边参数设置

        /// <summary>
        /// H边首个箍筋/箍筋套筒距离柱边距
        /// </summary>
        public double H_DistanceToEdge
        {
            get { return (double)GetValue(H_DistanceToEdgeProperty); }
            set { SetValue(H_DistanceToEdgeProperty, value, true, true); }
        }

        /// <summary>
        /// H边箍筋/箍筋套筒个数
        /// </summary>
        public int H_Rebar_Count
        {
            get { return (int)GetValue(H_Rebar_CountProperty); }
            set { SetValue(H_Rebar_CountProperty, value, true, true); }
        }

        /// <summary>
        /// H边箍筋/箍筋套筒外直径
        /// </summary>
        public double H_Sleeve_OutSideDiameter
        {
            get { return (double)GetValue(H_Sleeve_OutSideDiameterProperty); }
            set
            {
                SetValue(H_Sleeve_OutSideDiameterProperty, value, true, true);
            }
        }

        /// <summary>
        /// H边箍筋/箍筋套筒高度
        /// </summary>
        public double H_Sleeve_Height
        {
            get { return (double)GetValue(H_Sleeve_HeightProperty); }
            set
            {
                SetValue(H_Sleeve_HeightProperty, value, true, true);
            }
        }

        /// <summary>
        /// H边箍筋高度
        /// </summary>
        public double H_Rebar_Height
        {
            get { return (double)GetValue(H_Rebar_HeightProperty); }
            set
            {
                SetValue(H_Rebar_HeightProperty, value, true, true);
            }
        }

        /// <summary>
        /// 从顶部套筒起，第一段箍筋距离套筒距离
        /// </summary>
        public double H_Depth_L2
        {
            get { return (double)GetValue(H_Depth_L2Property); }
            set { SetValue(H_Depth_L2Property, value, true, true); }
        }

        /// <summary>
        /// H边上部箍筋直径
        /// </summary>
        public double H_Rebar_Diameter_Up
        {
            get { return (double)GetValue(H_Rebar_Diameter_UpProperty); }
            set { SetValue(H_Rebar_Diameter_UpProperty, value, true, true); }
        }

        /// <summary>
        /// H边下部箍筋直径
        /// </summary>
        public double H_Rebar_Diameter_Down
        {
            get { return (double)GetValue(H_Rebar_Diameter_DownProperty); }
            set { SetValue(H_Rebar_Diameter_DownProperty, value, true, true); }
        }

        /// <summary>
        /// H边箍筋锚入套筒长度
        /// </summary>
        public double H_Sleeve_OutLength
        {
            get { return (double)GetValue(H_Sleeve_OutLengthProperty); }
            set { SetValue(H_Sleeve_OutLengthProperty, value, true, true); }
        }

        /// <summary>
        /// H边箍筋转折平段距离下侧套筒的距离
        /// </summary>
        public double H_Sleeve_InputPosition_Bottom
        {
            get { return (double)GetValue(H_Sleeve_InputPosition_BottomProperty); }
            set { SetValue(H_Sleeve_InputPosition_BottomProperty, value, true, true); }
        }

        /// <summary>
        /// H边箍筋转折平段距离上侧套筒的距离
        /// </summary>
        public double H_Sleeve_InputPosition_Top
        {
            get { return (double)GetValue(H_Sleeve_InputPosition_TopProperty); }
            set { SetValue(H_Sleeve_InputPosition_TopProperty, value, true, true); }
        }

        /// <summary>
        /// 自动计算H边箍筋间距
        /// </summary>
        public double H_Distance
        {
            // Spacing that splits H, less the corner edge distance on both sides, into
            // H_Rebar_Count + 1 equal gaps. Example: H 600, edge 50 and 4 bars give 500 / 5 = 100.
            // A count of -1 divides by zero.
            get { return (H - Corner_DistanceToEdge * 2) / (H_Rebar_Count + 1); }
        }

        /// <summary>
        /// 自动计算H边距离L1
        /// </summary>
        public double H_Depth_L1
        {
            get { return H_Rebar_Height - (ColumnHeight - H_Sleeve_Height + H_Depth_L2); }
        }

        /// <summary>
        /// Same scheme as B_Depth_L1_Calc for the H side: the pedestal thickness comes off the
        /// stored value, and H_Rebar_Height is rebuilt from it.
        /// </summary>
        public double H_Depth_L1_Calc
        {
            get { return (double)GetValue(H_Depth_L1_CalcProperty); }
            set
            {
                WantToModify(() =>
                {
                    SetValue(H_Depth_L1_CalcProperty, value - Thinkness_Pedestal, false, false);
                    SetValue(H_Rebar_HeightProperty,
                ColumnHeight - H_Sleeve_Height + H_Depth_L2 + BeamHeight + value + Thinkness_Pedestal, true, true);
                }
                );
            }
        }

        /// <summary>
        /// H边箍筋距上侧套筒中线沿边长方向距离
        /// </summary>
        public double H1
        {
            get { return (double)GetValue(H1Property); }
            set { SetValue(H1Property, value, true, true); }
        }
        public double H2
        {
            get { return (double)GetValue(H2Property); }
            set { SetValue(H2Property, value, true, true); }
        }
        public double H3
        {
            get { return (double)GetValue(H3Property); }
            set { SetValue(H3Property, value, true, true); }
        }
        public double H4
        {
            get { return (double)GetValue(H4Property); }
            set { SetValue(H4Property, value, true, true); }
        }
        public double H5
        {
            get { return (double)GetValue(H5Property); }
            set { SetValue(H5Property, value, true, true); }
        }
        public double H6
        {
            get { return (double)GetValue(H6Property); }
            set { SetValue(H6Property, value, true, true); }
        }
        public double H7
        {
            get { return (double)GetValue(H7Property); }
            set { SetValue(H7Property, value, true, true); }
        }
        public double H8
        {
            get { return (double)GetValue(H8Property); }
            set { SetValue(H8Property, value, true, true); }
        }
        public double H9
        {
            get { return (double)GetValue(H9Property); }
            set { SetValue(H9Property, value, true, true); }
        }
        public double H10
        {
            get { return (double)GetValue(H10Property); }
            set { SetValue(H10Property, value, true, true); }
        }
        public double H11
        {
            get { return (double)GetValue(H11Property); }
            set { SetValue(H11Property, value, true, true); }
        }
        /// <summary>
        /// Running totals of H1 to H11 measured from the bottom. All eleven entries are always
        /// returned, regardless of H_Rebar_Count.
        /// </summary>
        public List<double> H_Rebar_Distances_ToBottom
        {
            get
            {
                List<double> l = new List<double>();
                double t = 0;
                l.Add(t += H1);
                l.Add(t += H2);
                l.Add(t += H3);
                l.Add(t += H4);
                l.Add(t += H5);
                l.Add(t += H6);
                l.Add(t += H7);
                l.Add(t += H8);
                l.Add(t += H9);
                l.Add(t += H10);
                l.Add(t += H11);
                return l;
            }
        }

        /// <summary>
        /// 箍筋10d或箍筋检测参考值5
        /// </summary>
        public double H_Hooping_HookLength
        {
            get { return Corner_Hooping_HookLength; }
            set { Corner_Hooping_HookLength = value; }
        }

        /// <summary>
        /// H边箍筋个数
        /// </summary>
        public int H_Hooping_Count
        {
            get { return (int)GetValue(H_Hooping_CountProperty); }
            set { SetValue(H_Hooping_CountProperty, value, true, true); }
        }

        /// <summary>
        /// H边1号箍筋套筒距离左侧的距离
        /// </summary>
        public double H_Hooping_Distance_1ToLeft_Sleeve
        {
            get { return (double)GetValue(H_Hooping_Distance_1ToLeft_SleeveProperty); }
            set { SetValue(H_Hooping_Distance_1ToLeft_SleeveProperty, value, true, true); }
        }

        /// <summary>
        /// H边2号箍筋套筒距离1号的距离
        /// </summary>
        public double H_Hooping_Distance_2To1
        {
            get { return (double)GetValue(H_Hooping_Distance_2To1Property); }
            set { SetValue(H_Hooping_Distance_2To1Property, value, true, true); }
        }

        /// <summary>
        /// H边3号箍筋套筒距离2号的距离
        /// </summary>
        public double H_Hooping_Distance_3To2
        {
            get { return (double)GetValue(H_Hooping_Distance_3To2Property); }
            set { SetValue(H_Hooping_Distance_3To2Property, value, true, true); }
        }

        /// <summary>
        /// H边箍筋1沿边长方向，第1侧套筒内侧距离
        /// </summary>
        public double H_Hooping_Sleeve_Width_1
        {
            get { return (double)GetValue(H_Hooping_Sleeve_Width_1Property); }
            set { SetValue(H_Hooping_Sleeve_Width_1Property, value, true, true); }
        }

        /// <summary>
        /// H边箍筋2沿边长方向，第1侧套筒内侧距离
        /// </summary>
        public double H_Hooping_Sleeve_Width_2
        {
            get { return (double)GetValue(H_Hooping_Sleeve_Width_2Property); }
            set { SetValue(H_Hooping_Sleeve_Width_2Property, value, true, true); }
        }

        /// <summary>
        /// H边箍筋3沿边长方向，第1侧套筒内侧距离
        /// </summary>
        public double H_Hooping_Sleeve_Width_3
        {
            get { return (double)GetValue(H_Hooping_Sleeve_Width_3Property); }
            set { SetValue(H_Hooping_Sleeve_Width_3Property, value, true, true); }
        }
        /// <summary>
        /// H边箍筋弯曲直径
        /// </summary>
        public double H_Hooping_Sleeve_TurnDiameter
        {
            get
            {
                return Math.Max(H_Sleeve_OutSideDiameter / 2 + Hooping_Diameter / 2, 2.5 * Hooping_Diameter);
            }
        }

        /// <summary>
        /// H边箍筋弯曲直径
        /// </summary>
        public double H_Hooping_Rebar_TurnDiameter
        {
            get
            {
                return Math.Max(H_Rebar_Diameter_Up / 2 + Hooping_Diameter / 2, 2.5 * Hooping_Diameter);
            }
        }

        /// <summary>
        /// H边弯曲从原点到套筒位置距离
        /// </summary>
        public double H_Hooping_Location_Sleeve
        {
            get
            {
                return (H_Hooping_Sleeve_TurnDiameter * Math.Sqrt(2) - H_Hooping_Sleeve_TurnDiameter
                    + Hooping_Diameter / 2 + H_Sleeve_OutSideDiameter / 2) / Math.Sqrt(2);
            }
        }

        /// <summary>
        /// H边弯曲从原点到箍筋位置距离
        /// </summary>
        public double H_Hooping_Location_Rebar
        {
            get
            {
                return (H_Hooping_Rebar_TurnDiameter * Math.Sqrt(2) - H_Hooping_Rebar_TurnDiameter
                    + Hooping_Diameter / 2 + H_Rebar_Diameter_Up / 2) / Math.Sqrt(2);
            }
        }

        /// <summary>
        /// H边1号箍筋距离左侧的距离
        /// </summary>
        public double H_Hooping_Distance_1ToLeft_Rebar
        {
            get
            {
                return H_Hooping_Distance_1ToLeft_Sleeve + (H_Hooping_Location_Sleeve - H_Hooping_Location_Rebar);
            }
        }

        /// <summary>
        /// H边1号箍筋沿边方向最小宽
        /// </summary>
        public double H_Hooping_Rebar_Width_1
        {
            get
            {
                return H_Hooping_Sleeve_Width_1 - (H_Hooping_Location_Sleeve - H_Hooping_Location_Rebar) * 2;
            }
        }

        /// <summary>
        /// H边2号箍筋沿边方向最小宽
        /// </summary>
        public double H_Hooping_Rebar_Width_2
        {
            get
            {
                return H_Hooping_Sleeve_Width_2 - (H_Hooping_Location_Sleeve - H_Hooping_Location_Rebar) * 2;
            }
        }

        /// <summary>
        /// H边3号箍筋沿边方向最小宽
        /// </summary>
        public double H_Hooping_Rebar_Width_3
        {
            get
            {
                return H_Hooping_Sleeve_Width_3 - (H_Hooping_Location_Sleeve - H_Hooping_Location_Rebar) * 2;
            }
        }

        /// <summary>
        /// H边套筒中线距右侧距离
        /// </summary>
        public double H_Hooping_Sleeve_DistanceToRight
        {
            get
            {
                return H_DistanceToEdge - (H_Hooping_Sleeve_TurnDiameter * (1 / Math.Sin(Math.PI / 4) - 1) +
                    Hooping_Diameter / 2 + H_Sleeve_OutSideDiameter / 2) * Math.Sin(Math.PI / 4);
            }
        }

        #endregion

    }
}
