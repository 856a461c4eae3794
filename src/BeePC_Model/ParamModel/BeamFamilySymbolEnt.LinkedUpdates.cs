/*
 * Keeps a beam type's dependent parameters consistent and builds the reinforcement objects derived
 * from them. The Link* routines run when a parameter changes: they recompute hook lengths,
 * waist-bar rows, bottom-bar spacings, key slots, hanging points, materials and the type's name
 * suffix, all through SetValue on this entity or its rows. The Cube property sizes the bounding
 * box, stretching its X extents to the furthest-protruding bottom or waist bar. GetHoopings lays
 * out stirrups along the beam. Each GetLacings method rebuilds that stirrup list and places lacing
 * bars on it at one waist-bar row height.
 */
using BeePC_Model.ParamModel.Base;
using BeePC_ResourceLibrary.CommonLibrary;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using System.Windows.Media.Media3D;
using System.Collections.Generic;
using BeePC_Model.ParamModel.Interface;
using System;
using System.Windows.Forms;
using BeePC_BaseModel;

namespace BeePC_Model.ParamModel
{
    public partial class BeamFamilySymbolEnt : BeePCFamilySymbolEnt_Hoist<BeamFamilyEnt, BeamFamilyInstanceEnt>,
        IBeePCHost_Beam, IBeePCHost, IBeam_Host
    {
        #region 事件链接
        /// <summary>
        /// 选中某个单体钢筋后，调整和它相同直径的钢筋的弯钩长度
        /// </summary>
        /// <param name="rebar"></param>
        void LinkSetRightOutLength(RebarBottomEnt rebar)
        {
            // Candidates are the other bars in the same row whose diameter matches within
            // tolerance and whose RightOutLengthMode is 1; the edited bar itself is excluded.
            List<RebarBottomEnt> list = rebar.RebarBottomRowEnt.Reber_Bottoms.Where(p => p != rebar && p.Diameter.IsAlmostEqualTo(rebar.Diameter) && p.RightOutLengthMode == 1).ToList();
            // The question dialog only appears when there is at least one candidate, because the
            // count test short-circuits; answering anything but Yes leaves the other bars
            // unchanged.
            if (list.Count > 0 && BeePCMessageBox.ShowQuestion("是否需要同时修改同一行相同直径的钢筋？") == DialogResult.Yes)
            {
                list.ForEach(p =>
                {
                    // Copies the edited bar's Right_Length onto each matching bar.
                    p.SetValue(p.Right_LengthProperty, rebar.Right_Length, true);
                });
            }
        }


        #region 关联
        /// <summary>
        /// 根据封头类型，设置相应的值，1表示135°，
        /// </summary>
        void LinkSetHookLiner()
        {
            //如果封头类型是135°
            if (Hooping_Branch_LengthType == 1)
            {
                // A 135° hook is ten bar diameters long, but never less than 75; for example,
                // diameter 8 gives 80, while diameter 6 gives 60, which is raised to 75.
                SetValue(Hooping_Branch_LengthProperty, Math.Max(10 * Hooping_Diameter, 75));
                SetValue(Lacing_Length_HookLinerProperty, Math.Max(10 * Lacing_Diameter, 75));
            }
            //如果是直角
            else if (Hooping_Branch_LengthType == 0)
            {
                // A right-angle hook is five diameters with no minimum; any type other than 0 or 1
                // leaves both lengths as they are.
                SetValue(Hooping_Branch_LengthProperty, 5 * Hooping_Diameter);
                SetValue(Lacing_Length_HookLinerProperty, 5 * Lacing_Diameter);
            }
        }

        /// <summary>
        /// Derives the number of waist-bar rows and their spacing from the clear height, but only
        /// when IsLumbarRule is 1.
        /// </summary>
        void LinkSetRebar_Lumbar_Height()
        {
            // Needs at least one waist-bar row containing at least one bar, because the first
            // row's first bar supplies the diameter below.
            if (IsLumbarRule == 1)
            {
                // Net depth minus the bottom cover minus half the total bottom-row spread.
                // Example: Height 800, FloorThickness 120, ModifyHeight 0, Row0ToBottom 40, two
                // bottom rows 50 apart gives 800-120-0-40-25 = 615.
                double averageHeight = Height - FloorThickness - ModifyHeight - Rebar_Bottom_Distance_Row0ToBottom - (Rebar_Bottom_RowCount - 1) * Rebar_Bottom_RowDistance / 2;
                // The first waist row sits at the stirrup cover plus half the stirrup diameter
                // plus half the waist-bar diameter.
                SetValue(Rebar_Lumbar_Distance_Row0ToTopProperty, Hooping_Distance_Bottom + Hooping_Diameter / 2 + Rebar_Lumbar_Rows[0].Reber_Lumbars[0].Diameter / 2, true, true);
                int count = 1;
                // Below 450 a single row is kept; from 450 up there is one row per full 200, so
                // 615 gives floor(3.075) = 3 rows.
                if (averageHeight > 450 || averageHeight.IsAlmostEqualTo(450))
                {
                    count = (int)Math.Floor(averageHeight / 200);
                }
                SetValue(Rebar_Lumbar_RowCountProperty, count);
                // Only the spacings of rows 1 to 4 are set to 200; when the count exceeds 5, which
                // needs an average height of 1200 or more, no further spacings are written here.
                if (count >= 2)
                {
                    SetValue(Rebar_Lumbar_Distance_Row1To0Property, 200d);
                }
                if (count >= 3)
                {
                    SetValue(Rebar_Lumbar_Distance_Row2To1Property, 200d);
                }
                if (count >= 4)
                {
                    SetValue(Rebar_Lumbar_Distance_Row3To2Property, 200d);
                }
                if (count >= 5)
                {
                    SetValue(Rebar_Lumbar_Distance_Row4To3Property, 200d);
                }
                // Raises the row-count notification explicitly after the spacings have been
                // written.
                OnPropertyChanged(nameof(Rebar_Lumbar_RowCount));

            }
        }



        /// <summary>
        /// When one bottom-bar spacing in a row is edited, the next spacing absorbs the difference
        /// so the spacings still sum to the span between the outer bars. The property must be one
        /// of the nine spacing properties and must have a following spacing in the list.
        /// </summary>
        void LinkSetRebar_Bottoms_Distance(RebarBottomRowEnt row, RevitParamProperty property)
        {
            // The left offset reuses Rebar_Bottom_Distance_Row0ToBottom; the right offset is the
            // stirrup cover plus half the stirrup diameter plus half the diameter of this row's
            // last bar.
            double leftDis = Rebar_Bottom_Distance_Row0ToBottom;
            double rightDis = Hooping_Distance_Bottom + Hooping_Diameter / 2 + row.Reber_Bottoms[row.Rebar_Bottom_Row_ColumnCount - 1].Diameter / 2;
            double positiveDis = Width - leftDis - rightDis;
            List<RevitParamProperty> disProperties = new List<RevitParamProperty>()
            {
                row.Rebar_Bottom_Row_Distance01Property,
                row.Rebar_Bottom_Row_Distance12Property,
                row.Rebar_Bottom_Row_Distance23Property,
                row.Rebar_Bottom_Row_Distance34Property,
                row.Rebar_Bottom_Row_Distance45Property,
                row.Rebar_Bottom_Row_Distance56Property,
                row.Rebar_Bottom_Row_Distance67Property,
                row.Rebar_Bottom_Row_Distance78Property,
                row.Rebar_Bottom_Row_Distance89Property
            };
            // Position of the edited spacing: 0 for Distance01, 1 for Distance12, and so on.
            int index = disProperties.IndexOf(property);
            double disSum_Left = 0;
            double disSum_Right = 0;
            // Only the ColumnCount - 1 spacings actually in use are summed; the edited spacing and
            // the one after it are skipped. Example: four bars, span 300, Distance01 edited to
            // 120, Distance23 is 90, so Distance12 becomes 300 - 0 - 90 - 120 = 90.
            for (int i = 0; i < row.Rebar_Bottom_Row_ColumnCount - 1; i++)
            {
                if (i < index)
                {
                    disSum_Left += (double)row.GetValue(disProperties[i]);
                }
                if (i > index + 1)
                {
                    disSum_Right += (double)row.GetValue(disProperties[i]);
                }
            }
            row.SetValue(disProperties[index + 1], positiveDis - disSum_Left - disSum_Right - (double)row.GetValue(disProperties[index]));
        }

        /// <summary>
        /// When the first or last bar of a row is edited, the outermost spacing of every bottom row
        /// is recomputed so that each row still fills the span. The right offset always comes from
        /// row 0's last bar, even for other rows.
        /// </summary>
        void LinkSetRebar_Bottoms_Distance(RebarBottomEnt rebar)
        {
            // First bar: Distance01 takes whatever remains after spacings 1 through ColumnCount-2.
            if (rebar.RebarBottomRowEnt.Reber_Bottoms.IndexOf(rebar) == 0)
            {
                foreach (RebarBottomRowEnt item in Rebar_Bottom_Rows)
                {
                    double leftDis = Rebar_Bottom_Distance_Row0ToBottom;
                    double rightDis = Hooping_Distance_Bottom + Hooping_Diameter / 2 + Rebar_Bottom_Rows[0].Reber_Bottoms[Rebar_Bottom_Rows[0].Rebar_Bottom_Row_ColumnCount - 1].Diameter / 2;
                    double positiveDis = Width - leftDis - rightDis;
                    List<RevitParamProperty> disProperties = new List<RevitParamProperty>()
                    {
                        item.Rebar_Bottom_Row_Distance01Property,
                        item.Rebar_Bottom_Row_Distance12Property,
                        item.Rebar_Bottom_Row_Distance23Property,
                        item.Rebar_Bottom_Row_Distance34Property,
                        item.Rebar_Bottom_Row_Distance45Property,
                        item.Rebar_Bottom_Row_Distance56Property,
                        item.Rebar_Bottom_Row_Distance67Property,
                        item.Rebar_Bottom_Row_Distance78Property,
                        item.Rebar_Bottom_Row_Distance89Property
                    };
                    double disSum = 0;
                    for (int i = 1; i < item.Rebar_Bottom_Row_ColumnCount - 1; i++)
                    {
                        disSum += (double)item.GetValue(disProperties[i]);
                    }
                    item.SetValue(disProperties[0], positiveDis - disSum);
                }
            }
            // Last bar: the last spacing in use, at index ColumnCount-2, takes whatever remains
            // after all the spacings before it.
            if (rebar.RebarBottomRowEnt.Reber_Bottoms.IndexOf(rebar) == rebar.RebarBottomRowEnt.Rebar_Bottom_Row_ColumnCount - 1)
            {
                foreach (RebarBottomRowEnt item in Rebar_Bottom_Rows)
                {
                    double leftDis = Rebar_Bottom_Distance_Row0ToBottom;
                    double rightDis = Hooping_Distance_Bottom + Hooping_Diameter / 2 + Rebar_Bottom_Rows[0].Reber_Bottoms[Rebar_Bottom_Rows[0].Rebar_Bottom_Row_ColumnCount - 1].Diameter / 2;
                    double positiveDis = Width - leftDis - rightDis;
                    List<RevitParamProperty> disProperties = new List<RevitParamProperty>()
                    {
                        item.Rebar_Bottom_Row_Distance01Property,
                        item.Rebar_Bottom_Row_Distance12Property,
                        item.Rebar_Bottom_Row_Distance23Property,
                        item.Rebar_Bottom_Row_Distance34Property,
                        item.Rebar_Bottom_Row_Distance45Property,
                        item.Rebar_Bottom_Row_Distance56Property,
                        item.Rebar_Bottom_Row_Distance67Property,
                        item.Rebar_Bottom_Row_Distance78Property,
                        item.Rebar_Bottom_Row_Distance89Property
                    };
                    double disSum = 0;
                    for (int i = 0; i < item.Rebar_Bottom_Row_ColumnCount - 2; i++)
                    {
                        disSum += (double)item.GetValue(disProperties[i]);
                    }
                    item.SetValue(disProperties[item.Rebar_Bottom_Row_ColumnCount - 2], positiveDis - disSum);
                }
            }
        }

        /// <summary>
        /// Resets every bottom row's spacings by handing each row to InitRebar_Bottom_Distance.
        /// </summary>
        void LinkSetRebar_Bottoms_Distance()
        {
            foreach (RebarBottomRowEnt item in Rebar_Bottom_Rows)
            {
                InitRebar_Bottom_Distance(item);
            }
        }

        /// <summary>
        /// Sets the number of left key slots from the clear height, then recomputes their pitch
        /// unless the user has defined it and the height is unchanged.
        /// </summary>
        void LinkSetKeySlot_Left(bool isHeightChanged)
        {
            // Clear height of the section below the floor slab and the modified height.
            double h = Height - FloorThickness - ModifyHeight;
            // A clear height at or below KeySlotCountJudgeValue gives one slot; anything higher
            // gives two.
            if (h < KeySlotCountJudgeValue || h.IsAlmostEqualTo(KeySlotCountJudgeValue))
            {
                SetValue(KeySlot_Count_LeftProperty, 1);
            }
            else
            {
                SetValue(KeySlot_Count_LeftProperty, 2);
            }

            // A height change always overrides a user-defined pitch.
            if (keySlot_IsUserDefine == 0 || isHeightChanged)
            {
                // Reads back the count that was just set. One slot gives (h - CD + 17) / 2; two
                // give (h - CD + 51) / 4. Example: h 600, CD 100, two slots gives 551 / 4 =
                // 137.75, so CH_34 is 103.75.
                SetValue(KeySlot_CH_LeftProperty, (h - KeySlot_CD_Left + (KeySlot_Count_Left == 1 ? 17 : 51)) / (KeySlot_Count_Left == 1 ? 2 : 4));
                SetValue(KeySlot_CH_34_LeftProperty, KeySlot_CH_Left - 34);
            }
        }

        /// <summary>
        /// Same rule as the left side, applied to the right key-slot count, pitch and CD.
        /// </summary>
        void LinkSetKeySlot_Right(bool isHeightChanged)
        {
            double h = Height - FloorThickness - ModifyHeight;

            if (h < KeySlotCountJudgeValue || h.IsAlmostEqualTo(KeySlotCountJudgeValue))
            {
                SetValue(KeySlot_Count_RightProperty, 1);
            }
            else
            {
                SetValue(KeySlot_Count_RightProperty, 2);
            }

            if (keySlot_IsUserDefine == 0 || isHeightChanged)
            {
                SetValue(KeySlot_CH_RightProperty, (h - KeySlot_CD_Right + (KeySlot_Count_Right == 1 ? 17 : 51)) / (KeySlot_Count_Right == 1 ? 2 : 4));
                SetValue(KeySlot_CH_34_RightProperty, KeySlot_CH_Right - 34);
            }
        }

        /// <summary>
        /// Picks the hook type from the beam kind and then applies the matching hook lengths.
        /// </summary>
        void LinkSetHooping_Branch_LengthType()
        {
            // Raises a notification for the list of hook-type options before the selection itself
            // is decided.
            OnPropertyChanged(nameof(Hooping_Branch_LengthTypes));
            // The 135° type goes to ordinary beams with cast-in-place construction and to precast
            // beams with TorsionType 1; every other beam gets the right-angle type.
            if (BeamType == (int)BeamTypeEnum.OrdinaryBeamWithConstructCast || (BeamType == (int)BeamTypeEnum.PrecastBeam && TorsionType == 1))
            {
                // Writes the backing field directly rather than calling SetValue; the lengths are
                // applied next and the notification is raised by hand afterwards.
                hooping_Branch_LengthType = 1;
            }
            else
            {
                hooping_Branch_LengthType = 0;
            }
            LinkSetHooping_Branch_Length();
            OnPropertyChanged(nameof(Hooping_Branch_LengthType));
        }

        /// <summary>
        /// Applies the same hook-length rule as LinkSetHookLiner for the current type: 5d for type
        /// 0, max(10d, 75) for type 1, and nothing for other values.
        /// </summary>
        void LinkSetHooping_Branch_Length()
        {
            switch (Hooping_Branch_LengthType)
            {
                case 0:
                    SetValue(Hooping_Branch_LengthProperty, 5 * Hooping_Diameter);
                    SetValue(Lacing_Length_HookLinerProperty, 5 * Lacing_Diameter);
                    break;
                case 1:
                    SetValue(Hooping_Branch_LengthProperty, Math.Max(10 * Hooping_Diameter, 75));
                    SetValue(Lacing_Length_HookLinerProperty, Math.Max(10 * Lacing_Diameter, 75));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The protruding head and the protruding bar both take the bottom-bar material.
        /// </summary>
        void LinkSetRebar_Bottom_OutMaterial()
        {
            SetValue(Rebar_Bottom_OutHead_MaterialProperty, Rebar_Bottom_Material, true);
            SetValue(Rebar_Bottom_OutRebar_MaterialProperty, Rebar_Bottom_Material, true);
        }
        /// <summary>
        /// Stirrups 2 and 3 and the stirrup tie wire all follow the material of stirrup 1.
        /// </summary>
        void LinkSetHooping_Material()
        {
            SetValue(Hooping_2_MaterialProperty, Hooping_1_Material, true);
            SetValue(Hooping_3_MaterialProperty, Hooping_1_Material, true);
            SetValue(Hooping_Wire_MaterialProperty, Hooping_1_Material, true);
        }
        #region 吊点距离
        /// <summary>
        /// 修复一系列关于吊点距离的计算
        /// </summary>
        void LinkSetHangingPoint_Distance()
        {
            // The outer lifting points sit one fifth of the overall length in from each end,
            // rounded down to a multiple of 50. Example: an overall length of 6200 gives 1240, and
            // 1240 % 50 = 40, so the result is 1200.
            double des2 = (Length + LeftAside + RightAside) / 5;
            double des = des2 % 50;
            des2 = des2 - des;
            SetValue(HangingPoint_Distance_Left1Property, des2);
            SetValue(HangingPoint_Distance_Right1Property, des2);
            // With three points, the middle one sits at half of what remains between the outer
            // points, also rounded down to 50: (6200 - 2400) / 2 = 1900.
            if (HangingPoint_Count == 3)
            {
                des2 = (Length + LeftAside + RightAside - des2 * 2) / 2;
                des = des2 % 50;
                des2 = des2 - des;
                SetValue(HangingPoint_Distance_Left2Property, des2);
            }
            // With four points, the inner pair reuses the outer distance computed above, so 1200
            // in the example.
            if (HangingPoint_Count == 4)
            {
                SetValue(HangingPoint_Distance_Left2Property, des2);
                SetValue(HangingPoint_Distance_Right2Property, des2);
            }
        }
        #endregion

        #region 钢筋行加减时，联动行对象的属性
        /// <summary>
        /// 当行数发生变化时，默认联动的列数
        /// </summary>
        void LinkSetRebar_Bottom_Row_ColumnCount()
        {
            // Only rows at or beyond Rebar_Bottom_RowCount are reset to two bars; the active rows
            // keep their column counts.
            for (int i = Rebar_Bottom_RowCount; i < Rebar_Bottom_Rows.Count; i++)
            {
                Rebar_Bottom_Rows[i].SetValue(Rebar_Bottom_Rows[i].Rebar_Bottom_Row_ColumnCountProperty, 2);
            }
        }
        #endregion
        /// <summary>
        /// Chooses the name suffix. A sibling type in the same family with the same prefix that
        /// IsSameTo matches lends its suffix. Otherwise the first free suffix in the sequence J01,
        /// J02, … is taken.
        /// </summary>
        void LinkSetBeamName()
        {
            string namePrefix = BeamNamePrefix;
            BeamFamilySymbolEnt beam = FamilyEnt.FirstOrDefault(p => p != this && p.BeamNamePrefix == namePrefix && IsSameTo(p));
            if (beam != null)
            {
                BeamNameSuffix = beam.BeamNameSuffix;
            }
            else
            {
                // Collects the suffixes of siblings that share the prefix but differ in content,
                // then sorts them and removes duplicates, so that position i can be compared with
                // the expected J(i+1).
                List<string> beamNameSuffixs = FamilyEnt.Where(p => p != this && p.BeamNamePrefix == namePrefix && !IsSameTo(p)).Select(p => p.BeamNameSuffix).ToList();
                beamNameSuffixs.Sort();
                beamNameSuffixs = beamNameSuffixs.Distinct().ToList();
                string suffix = "J01";
                // The first position where the sorted list stops matching J01, J02, … is a gap.
                // Example: J01, J02 and J04 yield J03, and J01 and J02 yield J03 through the
                // end-of-list test. The count test comes first, so indexing never passes the end.
                for (int i = 0; i < 100; i++)
                {
                    string suffixIndex = "J" + (i + 1).ToString("D2");
                    if (i == beamNameSuffixs.Count)
                    {
                        suffix = suffixIndex;
                        break;
                    }
                    if (suffixIndex != beamNameSuffixs[i])
                    {
                        suffix = suffixIndex;
                        break;
                    }
                }
                BeamNameSuffix = suffix;
            }
            //更改了配筋，这个需要NULL让其重新创建
            Name = null;

        }

        #endregion
        /// <summary>
        /// Returns null for a null Revit instance; otherwise returns a new wrapper bound to this
        /// type.
        /// </summary>
        public override BeamFamilyInstanceEnt GreateFamilyInstanceEnt(Autodesk.Revit.DB.FamilyInstance fi)
        {
            if (fi == null)
            {
                return null;
            }
            return new BeamFamilyInstanceEnt(fi, this);
        }
        public override BeePCHostModeEnum BeePCHostMode
        {
            get
            {
                return BeePCHostModeEnum.Beam;
            }
        }
        /// <summary>
        /// The box spans from -LeftAside to Length + RightAside along the beam, ±Width/2 across it,
        /// and from -Height up to the underside of the slab and modified height.
        /// </summary>
        public override BeePCCube Cube
        {
            get
            {
                BeePCCube cube = new BeePCCube(-LeftAside, -Width / 2, -Height, Length + RightAside, Width / 2, -FloorThickness - ModifyHeight);
                // The upward extent covers the slab and the modified height above the beam top.
                cube.ZPositive = FloorThickness + ModifyHeight;
                // Only active rows and their active columns are scanned. Each bar can only widen
                // XNegative or XPositive, never shrink them.
                for (int i = 0; i < Rebar_Bottom_RowCount; i++)
                {
                    RebarBottomRowEnt row = Rebar_Bottom_Rows[i];
                    for (int j = 0; j < row.Rebar_Bottom_Row_ColumnCount; j++)
                    {
                        RebarBottomEnt rebar = row.Reber_Bottoms[j];
                        // End types of 4 or more add three diameters to the protrusion; for
                        // example, Left_Length 300, diameter 20 and type 4 give 360.
                        double outLength_Left = rebar.Left_Length + (rebar.Left_Type >= 4 ? 3 * rebar.Diameter : 0);
                        double outLength_Right = rebar.Right_Length + (rebar.Right_Type >= 4 ? 3 * rebar.Diameter : 0);
                        cube.XNegative = outLength_Left > cube.XNegative ? outLength_Left : cube.XNegative;
                        cube.XPositive = outLength_Right > cube.XPositive ? outLength_Right : cube.XPositive;
                    }
                }
                // Waist bars widen the box in the same way; every bar in each active waist row is
                // checked.
                for (int i = 0; i < Rebar_Lumbar_RowCount; i++)
                {
                    foreach (RebarLumbarEnt rebar in Rebar_Lumbar_Rows[i].Reber_Lumbars)
                    {
                        double outLength_Left = rebar.Left_Length + (rebar.Left_Type >= 4 ? 3 * rebar.Diameter : 0);
                        double outLength_Right = rebar.Right_Length + (rebar.Right_Type >= 4 ? 3 * rebar.Diameter : 0);
                        cube.XNegative = outLength_Left > cube.XNegative ? outLength_Left : cube.XNegative;
                        cube.XPositive = outLength_Right > cube.XPositive ? outLength_Right : cube.XPositive;
                    }
                }
                return cube;
            }
        }

        #endregion

        #region 交互接口的实现


        /// <summary>
        /// 获得吊筋
        /// </summary>
        /// <returns></returns>
        public IBeePCChild_Hoist_RingSetting GetHoist_RingSetting()
        {
            // Builds the lifting-ring view over this entity, bound to the ring property
            // descriptors so that edits go back to these parameters.
            BeePCChildEnt_Hoist_RingSetting result = new BeePCChildEnt_Hoist_RingSetting(this, this,
                Ring_SelectedTypeProperty, Ring_DiameterProperty,
                Ring_Length_HProperty, Ring_Height_TopProperty,
                Ring_Height_BottomProperty, Ring_TurnDiameterProperty,
                Ring_TurnDiameter_BottomProperty, Ring_HookLength_BottomProperty);
            // Attaches the reinforcing bar's diameter, spacing, grade and visibility properties to
            // the same ring object.
            result.SetStrongRebar(RingStrongRebar_DiameterProperty,
                RingStrongRebar_DistanceProperty, RingStrongRebar_SelectedLevelProperty,
                RingStrongRebar_IsVisibleProperty);
            return result;
        }

        /// <summary>
        /// Lays out stirrups from left to right. Dense zones at the left (type 1 or 3) and right
        /// (type 2 or 3) use half their nominal spacing; the middle uses Hooping_Distance when type
        /// is 0, otherwise the undense spacing. Right-zone stirrups are built separately and
        /// appended last.
        /// </summary>
        public IEnumerable<IBeePCChild_Hooping_Beam> GetHoopings()
        {
            List<IBeePCChild_Hooping_Beam> beePCChild_Hooping_Beams_Right = new List<IBeePCChild_Hooping_Beam>();
            List<IBeePCChild_Hooping_Beam> beePCChild_Hooping_Beams = new List<IBeePCChild_Hooping_Beam>();
            double xLeft = Hooping_DistanceToLeft;
            double xRight = Hooping_DistanceToRight;
            // Front and back covers both use Hooping_Distance_Bottom.
            double yFront = Hooping_Distance_Bottom;
            double yBack = Hooping_Distance_Bottom;
            double branchDis1 = 0;
            double branchDis2 = 0;
            // Branch distances are passed only for three or four branches; any other count passes
            // zeros.
            if (Hooping_Branch_Count == 3)
            {
                branchDis1 = Hooping_Branch_Distance3;
            }
            if (Hooping_Branch_Count == 4)
            {
                branchDis1 = Hooping_Branch_Distance4_Left;
                branchDis2 = Hooping_Branch_Distance4_Right;
            }
            // These parameter wrappers are created once and shared by every stirrup produced
            // below.
            BeePC_Param d3_param = new BeePC_Param(this, Hooping_Branch_Distance3Property, Hooping_Branch_Distance3);
            BeePC_Param d4l_param = new BeePC_Param(this, Hooping_Branch_Distance4_LeftProperty, Hooping_Branch_Distance4_Left);
            BeePC_Param d4r_param = new BeePC_Param(this, Hooping_Branch_Distance4_RightProperty, Hooping_Branch_Distance4_Right);
            BeePC_Param branch3Direction_param = new BeePC_Param(this, Hooping_Branch3_DirectionProperty, Hooping_Branch3_Direction);
            //从左边开始绘制加密箍筋
            if (Hooping_Encryption_Type == 1 || Hooping_Encryption_Type == 3)
            {
                // Resets the shared static IDCreator to 100 before the left dense group; the right
                // group and the middle use 200 and 300.
                BeePCChildEnt_Base_HaveID.IDCreator = 100;
                //从左边开始绘制加密箍筋
                int count_L = (int)Math.Ceiling((Hooping_Encryption_Length_Left - Hooping_DistanceToLeft) / (Hooping_Encryption_Distance_Left / 2));
                for (int i = 0; i <= count_L; i++)
                {
                    beePCChild_Hooping_Beams.Add(new BeePCChildEnt_Hooping_Beam(this, Hooping_Diameter, new Autodesk.Revit.DB.XYZ(xLeft + i * Hooping_Encryption_Distance_Left / 2, -Width / 2 + yFront, -Height + Hooping_Distance_Bottom), new Autodesk.Revit.DB.XYZ(xLeft + i * Hooping_Encryption_Distance_Left / 2, Width / 2 - yBack, -Height + Hooping_Distance_Bottom + Hooping_Height), Hooping_Encryption_Branch_Type, 135, Hooping_Branch_Length, Hooping_Branch_Count, branchDis1, branchDis2)
                    {
                        Hooping_Branch_Distance3 = d3_param,
                        Hooping_Branch_Distance4_Left = d4l_param,
                        Hooping_Branch_Distance4_Right = d4r_param,
                        Hooping_Branch3_Direction = branch3Direction_param,
                    });
                }
                // xLeft now marks the last dense stirrup (950 in the example), where the middle
                // zone begins.
                xLeft += count_L * (Hooping_Encryption_Distance_Left / 2);
            }

            //从右边开始绘制加密箍筋
            if (Hooping_Encryption_Type == 2 || Hooping_Encryption_Type == 3)
            {
                BeePCChildEnt_Base_HaveID.IDCreator = 200;
                // The right zone is built from Length - xRight inwards with the same half-spacing
                // rule.
                int count_R = (int)Math.Ceiling((Hooping_Encryption_Length_Right - Hooping_DistanceToRight) / (Hooping_Encryption_Distance_Right / 2));
                for (int i = 0; i <= count_R; i++)
                {
                    beePCChild_Hooping_Beams_Right.Add(new BeePCChildEnt_Hooping_Beam(this, Hooping_Diameter, new Autodesk.Revit.DB.XYZ(Length - xRight - i * Hooping_Encryption_Distance_Right / 2, -Width / 2 + yFront, -Height + Hooping_Distance_Bottom), new Autodesk.Revit.DB.XYZ(Length - xRight - i * Hooping_Encryption_Distance_Right / 2, Width / 2 - yBack, -Height + Hooping_Distance_Bottom + Hooping_Height), Hooping_Encryption_Branch_Type, 135, Hooping_Branch_Length, Hooping_Branch_Count, branchDis1, branchDis2)
                    {
                        Hooping_Branch_Distance3 = d3_param,
                        Hooping_Branch_Distance4_Left = d4l_param,
                        Hooping_Branch_Distance4_Right = d4r_param,
                        Hooping_Branch3_Direction = branch3Direction_param,
                    });
                }
                // After this, Length - xRight marks the innermost right dense stirrup.
                xRight += count_R * (Hooping_Encryption_Distance_Right / 2);
                // Reversed so the right group runs left to right like the rest of the list.
                beePCChild_Hooping_Beams_Right.Reverse();
            }

            BeePCChildEnt_Base_HaveID.IDCreator = 300;
            //根据情况计算加密部分占用的非加密区距离
            double distance = Hooping_Encryption_Type == 0 ? Hooping_Distance : Hooping_Encryption_Distance_Un;
            // Number of whole spacings between the two zone boundaries, with the leftover in last.
            int count = (int)Math.Floor((Length - xLeft - xRight) / distance);
            double last = Length - xLeft - xRight - count * distance;
            if (!last.IsAlmostEqualTo(0))
            {
                // A nonzero leftover is merged with one full spacing and split into two equal
                // gaps. Example: span 4100 at 200 leaves 100, so last is 150, and the final two
                // gaps are 150 each.
                last = (last + distance) / 2;
            }
            // The boundary stirrup at xLeft is added only when no left dense zone exists, because
            // otherwise that dense group already placed it.
            if (Hooping_Encryption_Type == 0 || Hooping_Encryption_Type == 2)
            {
                beePCChild_Hooping_Beams.Add(new BeePCChildEnt_Hooping_Beam(this, Hooping_Diameter, new Autodesk.Revit.DB.XYZ(xLeft, -Width / 2 + yFront, -Height + Hooping_Distance_Bottom), new Autodesk.Revit.DB.XYZ(xLeft, Width / 2 - yBack, -Height + Hooping_Distance_Bottom + Hooping_Height), Hooping_UnEncryption_Branch_Type, 135, Hooping_Branch_Length, Hooping_Branch_Count, branchDis1, branchDis2)
                {
                    Hooping_Branch_Distance3 = d3_param,
                    Hooping_Branch_Distance4_Left = d4l_param,
                    Hooping_Branch_Distance4_Right = d4r_param,
                    Hooping_Branch3_Direction = branch3Direction_param,
                });
            }

            // Starts at 1 because the xLeft position is handled by the step above; with a
            // leftover, the stirrup that would sit at count * distance is replaced by the one at
            // Length - xRight - last.
            for (int i = 1; i < count; i++)
            {
                beePCChild_Hooping_Beams.Add(new BeePCChildEnt_Hooping_Beam(this, Hooping_Diameter, new Autodesk.Revit.DB.XYZ(xLeft + i * distance, -Width / 2 + yFront, -Height + Hooping_Distance_Bottom), new Autodesk.Revit.DB.XYZ(xLeft + i * distance, Width / 2 - yBack, -Height + Hooping_Distance_Bottom + Hooping_Height), Hooping_UnEncryption_Branch_Type, 135, Hooping_Branch_Length, Hooping_Branch_Count, branchDis1, branchDis2)
                {
                    Hooping_Branch_Distance3 = d3_param,
                    Hooping_Branch_Distance4_Left = d4l_param,
                    Hooping_Branch_Distance4_Right = d4r_param,
                    Hooping_Branch3_Direction = branch3Direction_param,
                });
            }

            // Extra stirrup placed so the leftover is shared between the last two gaps.
            if (!last.IsAlmostEqualTo(0))
            {
                beePCChild_Hooping_Beams.Add(new BeePCChildEnt_Hooping_Beam(this, Hooping_Diameter, new Autodesk.Revit.DB.XYZ(Length - xRight - last, -Width / 2 + yFront, -Height + Hooping_Distance_Bottom), new Autodesk.Revit.DB.XYZ(Length - xRight - last, Width / 2 - yBack, -Height + Hooping_Distance_Bottom + Hooping_Height), Hooping_UnEncryption_Branch_Type, 135, Hooping_Branch_Length, Hooping_Branch_Count, branchDis1, branchDis2)
                {
                    Hooping_Branch_Distance3 = d3_param,
                    Hooping_Branch_Distance4_Left = d4l_param,
                    Hooping_Branch_Distance4_Right = d4r_param,
                    Hooping_Branch3_Direction = branch3Direction_param,
                });
            }

            // The closing stirrup at Length - xRight is added only without a right dense zone,
            // because otherwise the right group supplies it.
            if (Hooping_Encryption_Type == 0 || Hooping_Encryption_Type == 1)
            {
                beePCChild_Hooping_Beams.Add(new BeePCChildEnt_Hooping_Beam(this, Hooping_Diameter, new Autodesk.Revit.DB.XYZ(Length - xRight, -Width / 2 + yFront, -Height + Hooping_Distance_Bottom), new Autodesk.Revit.DB.XYZ(Length - xRight, Width / 2 - yBack, -Height + Hooping_Distance_Bottom + Hooping_Height), Hooping_UnEncryption_Branch_Type, 135, Hooping_Branch_Length, Hooping_Branch_Count, branchDis1, branchDis2)
                {
                    Hooping_Branch_Distance3 = d3_param,
                    Hooping_Branch_Distance4_Left = d4l_param,
                    Hooping_Branch_Distance4_Right = d4r_param,
                    Hooping_Branch3_Direction = branch3Direction_param,
                });
            }



            beePCChild_Hooping_Beams.AddRange(beePCChild_Hooping_Beams_Right);
            return beePCChild_Hooping_Beams;




        }

        /// <summary>
        /// Upper bars are not generated here; the list is always empty.
        /// </summary>
        public IEnumerable<IBeePCChild_Rebar> GetRebars_Up()
        {
            List<BeePCChildEnt_Rebar> result = new List<BeePCChildEnt_Rebar>();
            return result;
        }
        /// <summary>
        /// 所有的拉结筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Lacing> GetLacingsAll()
        {
            // Combines lacing rows 0 to 4 in that order. Each row rebuilds the stirrup list on its
            // own through GetHoopings.
            List<IBeePCChild_Lacing> lacings = new List<IBeePCChild_Lacing>();
            lacings.AddRange(GetLacings0());
            lacings.AddRange(GetLacings1());
            lacings.AddRange(GetLacings2());
            lacings.AddRange(GetLacings3());
            lacings.AddRange(GetLacings4());
            return lacings;
        }
        /// <summary>
        /// 第一排腰筋的拉结筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Lacing> GetLacings0()
        {
            // Runs without a row-count check, so it needs waist row 0 with at least one bar. The
            // last argument is 0 when there is no left dense zone (types 0 and 2) and 1 otherwise.
            double zHeight = -FloorThickness - ModifyHeight - Rebar_Lumbar_Distance_Row0ToTop + Rebar_Lumbar_Rows[0].Reber_Lumbars.First().Diameter / 2 + Lacing_Diameter / 2;//拉结筋中心点到底边的距离，等于钢筋行距的一半加上钢筋直径的一半
            return GetLacings(GetHoopings().ToList(), zHeight, Hooping_Encryption_Type == 0 || Hooping_Encryption_Type == 2 ? 0 : 1);
        }

        public IEnumerable<IBeePCChild_Lacing> GetLacings1()
        {
            //拉结筋中心点到柱顶的距离，等于(钢筋行距+钢筋直径的一半+拉结筋直径的一半)
            double zHeight = -FloorThickness - ModifyHeight - Rebar_Lumbar_Distance_Row0ToTop - Rebar_Lumbar_Distance_Row1To0 + Rebar_Lumbar_Rows[0].Reber_Lumbars.First().Diameter / 2 + Lacing_Diameter / 2;
            // The height is computed even when the row is absent; a single waist row yields no
            // lacings.
            if (Rebar_Lumbar_RowCount >= 2)
            {
                // Built on a freshly generated stirrup list, which also resets IDCreator again.
                return GetLacings(GetHoopings().ToList(), zHeight, 4);//平放一排加三根拉结筋
            }
            else
            {
                return new List<IBeePCChild_Lacing>();
            }
        }

        /// <summary>
        /// The height of the third row stacks the two spacings below it; the diameter still comes
        /// from row 0's first bar.
        /// </summary>
        public IEnumerable<IBeePCChild_Lacing> GetLacings2()
        {
            //拉结筋中心点到柱顶的距离，等于（钢筋行距+钢筋直径的一半+拉结筋直径的一半）
            double zHeight = -FloorThickness - ModifyHeight - Rebar_Lumbar_Distance_Row0ToTop - Rebar_Lumbar_Distance_Row1To0 - Rebar_Lumbar_Distance_Row2To1 + Rebar_Lumbar_Rows[0].Reber_Lumbars.First().Diameter / 2 + Lacing_Diameter / 2;
            // Needs at least three waist rows and uses the same 0/1 choice as row 0.
            if (Rebar_Lumbar_RowCount >= 3)
            {
                return GetLacings(GetHoopings().ToList(), zHeight, Hooping_Encryption_Type == 0 || Hooping_Encryption_Type == 2 ? 0 : 1);
            }
            else
            {
                return new List<IBeePCChild_Lacing>();
            }
        }
        #endregion
    }
}
