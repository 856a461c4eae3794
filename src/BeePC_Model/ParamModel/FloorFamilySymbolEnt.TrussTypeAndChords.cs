/*
 * Builds the composite floor slab type's truss and rebar data from its stored parameters. The
 * truss end margins and bottom-chord projections are fanned out to six per-truss values, either
 * from one shared input or from a rule that centres the truss on a 200 web-node grid. Truss codes
 * are loaded from a list stored on the family type, or from a built-in A/B series when none is
 * stored. Selecting a code pushes its dimensions into the truss properties, and editing those
 * properties writes back into the selected code. The four rebar getters turn the slab size,
 * spacings, cover and diameters into bar end points in slab coordinates.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 叠合板：桁架参数、桁架型号、1#~4#钢筋与外围
    /// </summary>
    public partial class FloorFamilySymbolEnt : BeePCFamilySymbolEnt<FloorFamilyEnt, FloorFamilyInstanceEnt>, IBeePCHost_Floor, IBeePCHost
    {
        #region 基础属性
        /// <summary>
        /// The slab always reports the Floor host mode, whatever its parameter values.
        /// </summary>
        public override BeePCHostModeEnum BeePCHostMode
        {
            get
            {
                return BeePCHostModeEnum.Floor;
            }
        }

        /// <summary>
        /// 预制板：X 为跨度 0~ActualSpan，Y 为板宽 0~ActualWidth，Z 从板底 -(叠合层厚+预制板厚) 到预制板顶 -叠合层厚；
        /// 叠合层厚记在 ZPositive，1#、2#筋的伸出长度（负值按 0）记在 Y、X 两向的伸出长度上
        /// </summary>
        public override BeePCCube Cube
        {
            get
            {
                // The box runs from the slab bottom up to the precast top. With DHThickness 60 and
                // YZThickness 70, Z runs from -130 to -60 and ZPositive is 60. Projections are
                // clamped, so a Level2_LeftOut of -10 gives XNegative 0.
                return new BeePCCube(0, 0, -DHThickness - YZThickness, ActualSpan, ActualWidth, -DHThickness)
                {
                    ZPositive = DHThickness,
                    XNegative = Math.Max(0, Level2_LeftOut),
                    XPositive = Math.Max(0, Level2_RightOut),
                    YNegative = Math.Max(0, Level1_DownOut),
                    YPositive = Math.Max(0, Level1_UpOut),
                };
            }
        }
        #endregion

        #region 桁架距离
        /// <summary>
        /// 桁条围板边距（右侧共用值）
        /// </summary>
        public double Truss_Distance_Right
        {
            get
            {
                return (double)this.GetValue(Truss_Distance_RightProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    // Same rule as Truss_Distance_Left: a value of zero or below is refused with
                    // a message, a valid one overwrites the six right margins too.
                    if (value > 0 && !value.IsAlmostEqualTo(0, 0.00328))
                    {
                        this.SetValue(Truss_Distance_RightProperty, value);
                        this.SetValue(Truss_Distance_Right1Property, value);
                        this.SetValue(Truss_Distance_Right2Property, value);
                        this.SetValue(Truss_Distance_Right3Property, value);
                        this.SetValue(Truss_Distance_Right4Property, value);
                        this.SetValue(Truss_Distance_Right5Property, value);
                        this.SetValue(Truss_Distance_Right6Property, value);
                    }
                    else
                    {
                        BeePCMessageBox.Show("输入值需大于0");
                    }
                    // This is raised even when the input is refused, so anything listening reads
                    // back the stored value, which has not changed, instead of keeping the
                    // rejected input.
                    OnPropertyChanged(nameof(Truss_Distance_Right));
                });
            }
        }

        /// <summary>
        /// 桁条围板最小边距（左右共用，按规则对称布置时使用）
        /// </summary>
        public double Truss_Distance_Rule
        {
            get
            {
                return (double)this.GetValue(Truss_Distance_RuleProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    // A value is refused if it is zero or negative, or if it lies within the
                    // tolerance of zero.
                    if (value > 0 && !value.IsAlmostEqualTo(0, 0.00328))
                    {
                        this.SetValue(Truss_Distance_RuleProperty, value);
                        // The rule is stored first because SetTrussDistanceRule reads
                        // Truss_Distance_Rule back. A refused value leaves the per-truss margins
                        // untouched.
                        SetTrussDistanceRule();
                    }
                    else
                    {
                        BeePCMessageBox.Show("输入值需大于0");
                    }
                    OnPropertyChanged(nameof(Truss_Distance_Rule));
                });
            }
        }

        /// <summary>
        /// 按规则对称布置桁条两端边距：桁架长度取腹杆节点间距（200）的整数倍，两端边距相等且不小于 Truss_Distance_Rule
        /// </summary>
        private void SetTrussDistanceRule()
        {
            // The web nodes sit every 200 from the truss start (the hanging points snap to that
            // grid in GetHangingPoints), so a symmetric truss is a whole number of node spaces.
            // Example: span 3000, rule 50 gives floor(2900 / 200) = 14 spaces, 2800 long, so 100
            // at each end.
            double nodeSpace = 200;
            // Floor keeps each end margin at or above the rule. For example, span 3100 with rule
            // 50 gives floor(3000 / 200) = 15 spaces and a truss 3000 long, so each margin is
            // exactly 50.
            double trussLength = Math.Floor((ActualSpan - 2 * Truss_Distance_Rule) / nodeSpace) * nodeSpace;
            // The leftover length is split in half, so the truss stays centred on the span.
            double distance = (ActualSpan - trussLength) / 2;
            // All twelve per-truss margins are overwritten here. Values set earlier through
            // Truss_Distance_Right, or one truss at a time, are replaced.
            this.SetValue(Truss_Distance_Left1Property, distance);
            this.SetValue(Truss_Distance_Left2Property, distance);
            this.SetValue(Truss_Distance_Left3Property, distance);
            this.SetValue(Truss_Distance_Left4Property, distance);
            this.SetValue(Truss_Distance_Left5Property, distance);
            this.SetValue(Truss_Distance_Left6Property, distance);
            this.SetValue(Truss_Distance_Right1Property, distance);
            this.SetValue(Truss_Distance_Right2Property, distance);
            this.SetValue(Truss_Distance_Right3Property, distance);
            this.SetValue(Truss_Distance_Right4Property, distance);
            this.SetValue(Truss_Distance_Right5Property, distance);
            this.SetValue(Truss_Distance_Right6Property, distance);
        }
        #endregion

        #region 桁架下弦筋突出
        /// <summary>
        /// 桁架下弦筋是否突出(0 否，1 是)：突出时六根桁架的下弦筋左右突出长度取 C1、C2，否则为 0
        /// </summary>
        public int IsTrussBottom_ChordOut
        {
            get
            {
                return (int)this.GetValue(IsTrussBottom_ChordOutProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    // The flag is stored before the chords are written. Only the value 1 turns the
                    // projection on. Any other stored value, such as 2, gives zero on both sides.
                    this.SetValue(IsTrussBottom_ChordOutProperty, value);
                    SetTrussBottom_Chord_Left(value == 1 ? C1 : 0);
                    SetTrussBottom_Chord_Right(value == 1 ? C2 : 0);
                    OnPropertyChanged(nameof(IsTrussBottom_ChordOut));
                });
            }
        }

        /// <summary>
        /// 下弦筋左侧突出长度（六根桁架共用）
        /// </summary>
        public double C1
        {
            get
            {
                return (double)this.GetValue(C1Property);
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetValue(C1Property, value);
                    // C1 is stored even while the projection is off, so turning the flag on later
                    // copies this value into the six left chords.
                    if (IsTrussBottom_ChordOut == 1)
                    {
                        SetTrussBottom_Chord_Left(value);
                    }
                    OnPropertyChanged(nameof(C1));
                });
            }
        }

        /// <summary>
        /// 下弦筋右侧突出长度（六根桁架共用）
        /// </summary>
        public double C2
        {
            get
            {
                return (double)this.GetValue(C2Property);
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetValue(C2Property, value);
                    // As with C1, the value is kept while the projection is off and is applied
                    // once the flag becomes 1.
                    if (IsTrussBottom_ChordOut == 1)
                    {
                        SetTrussBottom_Chord_Right(value);
                    }
                    OnPropertyChanged(nameof(C2));
                });
            }
        }

        /// <summary>
        /// Gives all six trusses the same left projection. The flag setter calls this, and so does
        /// C1 while the flag is 1.
        /// </summary>
        private void SetTrussBottom_Chord_Left(double value)
        {
            this.SetValue(Truss_Bottom_Chord_Left1Property, value);
            this.SetValue(Truss_Bottom_Chord_Left2Property, value);
            this.SetValue(Truss_Bottom_Chord_Left3Property, value);
            this.SetValue(Truss_Bottom_Chord_Left4Property, value);
            this.SetValue(Truss_Bottom_Chord_Left5Property, value);
            this.SetValue(Truss_Bottom_Chord_Left6Property, value);
        }

        private void SetTrussBottom_Chord_Right(double value)
        {
            this.SetValue(Truss_Bottom_Chord_Right1Property, value);
            this.SetValue(Truss_Bottom_Chord_Right2Property, value);
            this.SetValue(Truss_Bottom_Chord_Right3Property, value);
            this.SetValue(Truss_Bottom_Chord_Right4Property, value);
            this.SetValue(Truss_Bottom_Chord_Right5Property, value);
            this.SetValue(Truss_Bottom_Chord_Right6Property, value);
        }

        /// <summary>
        /// 下弦筋突出长度左1
        /// </summary>
        public double Truss_Bottom_Chord_Left1
        {
            // This writes one truss directly. The next change to IsTrussBottom_ChordOut, or to C1
            // while the flag is on, overwrites it.
            get { return (double)this.GetValue(Truss_Bottom_Chord_Left1Property); }
            set { this.SetValue(Truss_Bottom_Chord_Left1Property, value); }
        }

        /// <summary>
        /// 下弦筋突出长度左2
        /// </summary>
        public double Truss_Bottom_Chord_Left2
        {
            get { return (double)this.GetValue(Truss_Bottom_Chord_Left2Property); }
            set { this.SetValue(Truss_Bottom_Chord_Left2Property, value); }
        }

        /// <summary>
        /// 下弦筋突出长度左3
        /// </summary>
        public double Truss_Bottom_Chord_Left3
        {
            get { return (double)this.GetValue(Truss_Bottom_Chord_Left3Property); }
            set { this.SetValue(Truss_Bottom_Chord_Left3Property, value); }
        }

        /// <summary>
        /// 下弦筋突出长度左4
        /// </summary>
        public double Truss_Bottom_Chord_Left4
        {
            get { return (double)this.GetValue(Truss_Bottom_Chord_Left4Property); }
            set { this.SetValue(Truss_Bottom_Chord_Left4Property, value); }
        }

        /// <summary>
        /// 下弦筋突出长度左5
        /// </summary>
        public double Truss_Bottom_Chord_Left5
        {
            get { return (double)this.GetValue(Truss_Bottom_Chord_Left5Property); }
            set { this.SetValue(Truss_Bottom_Chord_Left5Property, value); }
        }

        /// <summary>
        /// 下弦筋突出长度左6
        /// </summary>
        public double Truss_Bottom_Chord_Left6
        {
            get { return (double)this.GetValue(Truss_Bottom_Chord_Left6Property); }
            set { this.SetValue(Truss_Bottom_Chord_Left6Property, value); }
        }

        /// <summary>
        /// 下弦筋突出长度右1
        /// </summary>
        public double Truss_Bottom_Chord_Right1
        {
            // This writes one truss directly. The next change to IsTrussBottom_ChordOut, or to C2
            // while the flag is on, overwrites it.
            get { return (double)this.GetValue(Truss_Bottom_Chord_Right1Property); }
            set { this.SetValue(Truss_Bottom_Chord_Right1Property, value); }
        }

        /// <summary>
        /// 下弦筋突出长度右2
        /// </summary>
        public double Truss_Bottom_Chord_Right2
        {
            get { return (double)this.GetValue(Truss_Bottom_Chord_Right2Property); }
            set { this.SetValue(Truss_Bottom_Chord_Right2Property, value); }
        }

        /// <summary>
        /// 下弦筋突出长度右3
        /// </summary>
        public double Truss_Bottom_Chord_Right3
        {
            get { return (double)this.GetValue(Truss_Bottom_Chord_Right3Property); }
            set { this.SetValue(Truss_Bottom_Chord_Right3Property, value); }
        }

        /// <summary>
        /// 下弦筋突出长度右4
        /// </summary>
        public double Truss_Bottom_Chord_Right4
        {
            get { return (double)this.GetValue(Truss_Bottom_Chord_Right4Property); }
            set { this.SetValue(Truss_Bottom_Chord_Right4Property, value); }
        }

        /// <summary>
        /// 下弦筋突出长度右5
        /// </summary>
        public double Truss_Bottom_Chord_Right5
        {
            get { return (double)this.GetValue(Truss_Bottom_Chord_Right5Property); }
            set { this.SetValue(Truss_Bottom_Chord_Right5Property, value); }
        }

        /// <summary>
        /// 下弦筋突出长度右6
        /// </summary>
        public double Truss_Bottom_Chord_Right6
        {
            get { return (double)this.GetValue(Truss_Bottom_Chord_Right6Property); }
            set { this.SetValue(Truss_Bottom_Chord_Right6Property, value); }
        }
        #endregion

        #region 桁架型号
        /// <summary>
        /// 桁架上弦钢筋直径
        /// </summary>
        public double TrussRebarDiameter_Top
        {
            get { return (double)GetValue(TrussRebarDiameter_TopProperty); }
            set
            {
                // Edits go through to the selected truss code, so the stored code list keeps the
                // values shown here.
                if (SelectedTrussRebarCodeEnt != null)
                {
                    SelectedTrussRebarCodeEnt.ShangXuanRebarDiameter = value;
                }
                SetValue(TrussRebarDiameter_TopProperty, value, true, true);
            }
        }

        /// <summary>
        /// 桁架下弦钢筋直径
        /// </summary>
        public double TrussRebarDiameter_Bottom
        {
            get { return (double)GetValue(TrussRebarDiameter_BottomProperty); }
            set
            {
                if (SelectedTrussRebarCodeEnt != null)
                {
                    // The selected code is updated before the stored property, so the code list
                    // already holds the new diameter when the property is written.
                    SelectedTrussRebarCodeEnt.XiaXuanRebarDiameter = value;
                }
                SetValue(TrussRebarDiameter_BottomProperty, value, true, true);
            }
        }

        /// <summary>
        /// 桁架腹杆直径
        /// </summary>
        public double TrussFuRebarDiameter
        {
            get { return (double)GetValue(TrussFuRebarDiameterProperty); }
            set
            {
                if (SelectedTrussRebarCodeEnt != null)
                {
                    SelectedTrussRebarCodeEnt.FuRebarDiameter = value;
                }
                SetValue(TrussFuRebarDiameterProperty, value, true, true);
            }
        }

        /// <summary>
        /// 桁架高度
        /// </summary>
        public double TrussHeight
        {
            get { return (double)GetValue(TrussHeightProperty); }
            set
            {
                if (SelectedTrussRebarCodeEnt != null)
                {
                    SelectedTrussRebarCodeEnt.TrussHeight = value;
                }
                SetValue(TrussHeightProperty, value, true, true);
            }
        }

        /// <summary>
        /// 桁架宽度
        /// </summary>
        public double TrussWidth
        {
            get { return (double)GetValue(TrussWidthProperty); }
            set
            {
                if (SelectedTrussRebarCodeEnt != null)
                {
                    SelectedTrussRebarCodeEnt.TrussWidth = value;
                }
                SetValue(TrussWidthProperty, value, true, true);
            }
        }

        /// <summary>
        /// 桁架弦间距b
        /// </summary>
        public double TrussXianSpace
        {
            get { return (double)GetValue(TrussXianSpaceProperty); }
            set
            {
                if (SelectedTrussRebarCodeEnt != null)
                {
                    SelectedTrussRebarCodeEnt.TrussXianSpace = value;
                }
                SetValue(TrussXianSpaceProperty, value, true, true);
            }
        }

        /// <summary>
        /// 桁架类型：读取存储值；设置时选中同名型号，没有则按当前桁架参数新建该型号
        /// </summary>
        public string Truss_Refer
        {
            get { return (string)GetValue(Truss_ReferProperty); }
            set
            {
                // String equality here is exact and case-sensitive. If two codes share a name, the
                // first one in the list is chosen.
                var v = TrussRebarCodeEnts.FirstOrDefault(p => p.CodeName == value);
                if (v == null)
                {
                    // An unknown name becomes a new code that copies the current truss dimensions,
                    // so renaming keeps the geometry. Because it is added to the list,
                    // WriteTrussCode will also store it.
                    v = new TrussRebarCodeEnt { CodeName = value, TrussHeight = TrussHeight, ShangXuanRebarDiameter = TrussRebarDiameter_Top, XiaXuanRebarDiameter = TrussRebarDiameter_Bottom, FuRebarDiameter = TrussFuRebarDiameter, TrussXianSpace = TrussXianSpace, TrussWidth = TrussWidth };
                    TrussRebarCodeEnts.Add(v);
                }
                // Selecting the code writes Truss_ReferProperty, so the getter afterwards returns
                // this name.
                SelectedTrussRebarCodeEnt = v;
            }
        }

        /// <summary>
        /// 桁架型号选中的实体
        /// </summary>
        public TrussRebarCodeEnt SelectedTrussRebarCodeEnt
        {
            get
            {
                return this.selectedTrussRebarCodeEnt;
            }
            set
            {
                // A null selection is ignored. The code's values are written without going back
                // through the setters above, which would write them into the same code again.
                if (value != null)
                {
                    // The field is set before the values are copied, so the dimension setters
                    // above already see this code as selected.
                    this.selectedTrussRebarCodeEnt = value;
                    WantToModify(() =>
                    {
                        this.SetValue(Truss_ReferProperty, value.CodeName, false);
                        this.SetValue(TrussRebarDiameter_TopProperty, value.ShangXuanRebarDiameter, false);
                        this.SetValue(TrussRebarDiameter_BottomProperty, value.XiaXuanRebarDiameter, false);
                        this.SetValue(TrussFuRebarDiameterProperty, value.FuRebarDiameter, false);
                        this.SetValue(TrussXianSpaceProperty, value.TrussXianSpace, false);
                        this.SetValue(TrussHeightProperty, value.TrussHeight, false);
                        this.SetValue(TrussWidthProperty, value.TrussWidth, false);
                    });
                    // The change notice is raised only for a non-null selection, after all seven
                    // values have been written.
                    OnPropertyChanged("SelectedTrussRebarCodeEnt");
                }
            }
        }

        /// <summary>
        /// 桁架型号列表
        /// </summary>
        public ObservableCollection<TrussRebarCodeEnt> TrussRebarCodeEnts { get; private set; }

        /// <summary>
        /// 建立桁架型号列表（族类型上存有则读取，否则取 A、B 两个系列的标准型号），并选中 Truss_Refer 对应的型号
        /// </summary>
        private void InitTruss()
        {
            // A stored list takes priority, and the built-in series is used only when nothing is
            // stored.
            TrussRebarCodeEnts = ReadTrussCode();
            if (TrussRebarCodeEnts == null)
            {
                // Heights 70 to 140 in steps of 10. Series A has an 8 top chord, series B a 10
                // top chord; both have an 8 bottom chord and a 6 web bar.
                TrussRebarCodeEnts = new ObservableCollection<TrussRebarCodeEnt>();
                // This yields sixteen codes, A70 to A140 and B70 to B140. TrussXianSpace and
                // TrussWidth are left unset on them.
                foreach (var series in new[] { new { Name = "A", Top = 8d }, new { Name = "B", Top = 10d } })
                {
                    for (int height = 70; height <= 140; height += 10)
                    {
                        TrussRebarCodeEnts.Add(new TrussRebarCodeEnt { CodeName = series.Name + height, TrussHeight = height, ShangXuanRebarDiameter = series.Top, XiaXuanRebarDiameter = 8, FuRebarDiameter = 6 });
                    }
                }
            }
            // If Truss_Refer matches no code, FirstOrDefault returns null and the setter ignores
            // it, so no code is selected here.
            SelectedTrussRebarCodeEnt = TrussRebarCodeEnts.FirstOrDefault(p => p.CodeName == Truss_Refer);
        }

        /// <summary>
        /// 读取族类型上存储的桁架型号列表（";" 分隔）；没有存储时返回 null
        /// </summary>
        private ObservableCollection<TrussRebarCodeEnt> ReadTrussCode()
        {
            // This uses the same key that WriteTrussCode writes to.
            var code = Fs.ReadSchemaPFromElement("TrussRebarCode");
            if (!string.IsNullOrWhiteSpace(code))
            {
                ObservableCollection<TrussRebarCodeEnt> codes = new ObservableCollection<TrussRebarCodeEnt>();
                // Split keeps empty pieces, so "a;;b" yields three codes, and the middle one is
                // built from an empty string.
                foreach (var t in code.Split(';'))
                {
                    TrussRebarCodeEnt trustcodeent = new TrussRebarCodeEnt();
                    trustcodeent.FromString(t);
                    codes.Add(trustcodeent);
                }
                return codes;
            }
            return null;
        }

        /// <summary>
        /// 把桁架型号列表存到族类型上，与 ReadTrussCode 用同一个键
        /// </summary>
        private void WriteTrussCode(ObservableCollection<TrussRebarCodeEnt> trusslist)
        {
            // A null list writes nothing, so whatever list is already stored is kept.
            if (trusslist == null) return;
            // string.Join calls each code's ToString. Each piece is later read back through
            // FromString in ReadTrussCode.
            var code = string.Join(";", trusslist);
            Fs.WriteSchemaPToElment("TrussRebarCode", code, false);
        }
        #endregion

        #region 1#~4#钢筋
        /// <summary>
        /// 1#筋（板底层，沿 Y 向，按 Level1_Distance 沿 X 排布）：两端边筋在距板端 Level3_Distance_Left/Right 处（可见性
        /// Level1_Visible_Left/Right），中间从 A1 起到 ActualSpan-A2 止（最后一根看 Level1_Visible_Last）；
        /// 下端伸出 Level1_DownOut、上端伸出 Level1_UpOut，XYZ1 为下端
        /// </summary>
        public IEnumerable<IBeePCChild_Rebar> GetLevel1Rebars()
        {
            // IDs restart on every call, so the rebar flags keep pointing at the same bars.
            BeePCChildEnt_Base_HaveID.IDCreator = 11000;
            List<IBeePCChild_Rebar> rebars = new List<IBeePCChild_Rebar>();
            // The bar centre sits one cover plus one radius above the slab bottom. With DH 60, YZ
            // 70, cover 15 and diameter 8, that is -130 + 15 + 4 = -111.
            double z = -DHThickness - YZThickness + ProtectedThickness + Level1_Diameter / 2;
            // Any hook angle type above 0 counts as a hook at that end.
            bool isHookDown = Level1_HookAngleType_Down > 0;
            bool isHookUp = Level1_HookAngleType_Up > 0;
            // Every bar spans the full width plus both projections, and only X changes between
            // bars.
            Action<double> add = x => rebars.Add(new BeePCChildEnt_Rebar(this, Level1_Diameter, new XYZ(x, -Level1_DownOut, z), new XYZ(x, ActualWidth + Level1_UpOut, z), isHookDown, isHookUp));

            // The left edge bar sits at the same X as the left 3# bar.
            if (Level1_Visible_Left == 1)
            {
                add(Level3_Distance_Left);
            }
            // Same count as in A2: the bars from A1 at Level1_Distance that stay short of the
            // right edge bar. The last of them is at ActualSpan - A2.
            int count = (int)Math.Ceiling((ActualSpan - A1 - Level3_Distance_Right) / Level1_Distance);
            for (int i = 0; i < count; i++)
            {
                // Only the final regular bar can be dropped. The edge bars are controlled by their
                // own flags.
                if (i == count - 1 && Level1_Visible_Last != 1)
                {
                    break;
                }
                add(A1 + Level1_Distance * i);
            }
            if (Level1_Visible_Right == 1)
            {
                add(ActualSpan - Level3_Distance_Right);
            }
            return rebars;
        }

        /// <summary>
        /// 2#筋（压在1#筋上，沿 X 向，按 Level2_Distance 沿 Y 排布）：两端边筋在距板边 Level4_Distance_Bottom/Top 处（可见性
        /// Level2_Visible_Down/Up），中间从 B1 起到 ActualWidth-B2 止（最后一根看 Level2_Last_IsVisible）；
        /// 左端伸出 Level2_LeftOut、右端伸出 Level2_RightOut，XYZ1 为左端
        /// </summary>
        public IEnumerable<IBeePCChild_Rebar> GetLevel2Rebars()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 12000;
            List<IBeePCChild_Rebar> rebars = new List<IBeePCChild_Rebar>();
            // This layer sits on top of the 1# bars, so the full Level1_Diameter is added. With
            // the numbers above and a 2# diameter of 8, z is -130 + 15 + 8 + 4 = -103.
            double z = -DHThickness - YZThickness + ProtectedThickness + Level1_Diameter + Level2_Diameter / 2;
            bool isHookLeft = Level2_HookAngleType_Left > 0;
            bool isHookRight = Level2_HookAngleType_Right > 0;
            Action<double> add = y => rebars.Add(new BeePCChildEnt_Rebar(this, Level2_Diameter, new XYZ(-Level2_LeftOut, y, z), new XYZ(ActualSpan + Level2_RightOut, y, z), isHookLeft, isHookRight));

            if (Level2_Visible_Down == 1)
            {
                add(Level4_Distance_Bottom);
            }
            // Same count as in B2 and CalcTruss_Hollow; the last regular bar is at ActualWidth - B2.
            int count = (int)Math.Ceiling((ActualWidth - B1 - Level4_Distance_Top) / Level2_Distance);
            for (int i = 0; i < count; i++)
            {
                // When Level2_Last_IsVisible is 0, the bar at B1 + Level2_Distance * (count - 1)
                // is skipped.
                if (i == count - 1 && Level2_Last_IsVisible == 0)
                {
                    break;
                }
                // Each bar runs along X from -Level2_LeftOut to ActualSpan + Level2_RightOut at
                // its own Y.
                add(B1 + Level2_Distance * i);
            }
            if (Level2_Visible_Up == 1)
            {
                add(ActualWidth - Level4_Distance_Top);
            }
            return rebars;
        }

        /// <summary>
        /// 3#筋：代替两端的1#边筋（Level3_Visible_Left/Right），在距板端 Level3_Distance_Left/Right 处沿 Y 向贯通板宽，不伸出
        /// </summary>
        public IEnumerable<IBeePCChild_Rebar> GetLevel3Rebars()
        {
            // Each rebar level starts IDs from its own base value: 11000, 12000, 13000 or 14000.
            BeePCChildEnt_Base_HaveID.IDCreator = 13000;
            List<IBeePCChild_Rebar> rebars = new List<IBeePCChild_Rebar>();
            // These bars lie in the bottom layer, like the 1# bars, but are placed by their own
            // diameter.
            double z = -DHThickness - YZThickness + ProtectedThickness + Level3_Diameter / 2;
            if (Level3_Visible_Left == 1)
            {
                // The bar runs exactly from Y 0 to ActualWidth, with no projection and no hook
                // flags passed.
                rebars.Add(new BeePCChildEnt_Rebar(this, Level3_Diameter, new XYZ(Level3_Distance_Left, 0, z), new XYZ(Level3_Distance_Left, ActualWidth, z)));
            }
            if (Level3_Visible_Right == 1)
            {
                // This is placed at the same X as the right 1# edge bar, measured in from the far
                // end of the span.
                rebars.Add(new BeePCChildEnt_Rebar(this, Level3_Diameter, new XYZ(ActualSpan - Level3_Distance_Right, 0, z), new XYZ(ActualSpan - Level3_Distance_Right, ActualWidth, z)));
            }
            return rebars;
        }

        /// <summary>
        /// 4#筋：代替上下两侧的2#边筋（Level4_Visible_Bottom/Top），在距板边 Level4_Distance_Bottom/Top 处沿 X 向贯通跨度，不伸出
        /// </summary>
        public IEnumerable<IBeePCChild_Rebar> GetLevel4Rebars()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 14000;
            List<IBeePCChild_Rebar> rebars = new List<IBeePCChild_Rebar>();
            // These bars lie in the second layer, resting on the 1# bars, at the same height rule
            // as the 2# bars.
            double z = -DHThickness - YZThickness + ProtectedThickness + Level1_Diameter + Level4_Diameter / 2;
            if (Level4_Visible_Bottom == 1)
            {
                // The bar runs exactly from X 0 to ActualSpan, with no projection and no hook
                // flags.
                rebars.Add(new BeePCChildEnt_Rebar(this, Level4_Diameter, new XYZ(0, Level4_Distance_Bottom, z), new XYZ(ActualSpan, Level4_Distance_Bottom, z)));
            }
            if (Level4_Visible_Top == 1)
            {
                // This is placed at the same Y as the top 2# edge bar, measured down from
                // ActualWidth.
                rebars.Add(new BeePCChildEnt_Rebar(this, Level4_Diameter, new XYZ(0, ActualWidth - Level4_Distance_Top, z), new XYZ(ActualSpan, ActualWidth - Level4_Distance_Top, z)));
            }
            return rebars;
        }
        #endregion
    }
}
