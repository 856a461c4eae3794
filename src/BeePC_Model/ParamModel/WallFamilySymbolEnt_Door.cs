/*
 * Holds the parameter model for a door-opening wall family type, on top of WallFamilySymbolEnt:
 * fixed option lists feed the choices, and each public property reads or writes a stored value
 * through GetValue and SetValue. During initialisation, OnInit_FamilySymbol fills each parameter
 * it covers that still holds the -1 or "-1" marker, either with a fixed default or by working out
 * which preset the current lengths match. It sets the seismic grade and concrete strength before
 * the anchorage-length lookups that read them, and it calls InitHoist last. After rule adjustment
 * the sleeve collections are initialised. On Apply, the change check throws if sleeve selections
 * or the chosen embedded hoist part are missing. WallNamePrefix and Weight are computed from the
 * wall and door dimensions.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace BeePC_Model.ParamModel
{
  /// <summary>
  /// 门墙类型的墙面族类型实体
  /// </summary>
  public partial class WallFamilySymbolEnt_Door
    : WallFamilySymbolEnt, IBeePCHost_Wall_Door
  {
    /// <summary>
    /// 设置可以选择的抗震等级
    /// </summary>
    public override List<string> AseismaticLevels { get; } =
      new List<string>() { "一级抗震", "二级抗震", "三级抗震", "四级抗震", "非抗震" };
    /// <summary>
    /// 现浇环拉伸钢筋
    /// </summary>

    public List<RingEnt> RingEnts { get; set; } = new List<RingEnt>();
    /// <summary>
    /// 套筒类型的选择集合
    /// </summary>
    public List<string> Sleeve_Types { get; } = new List<string>() { "半灌浆", "全灌浆" };

    /// <summary>
    /// Six backing collections, one per sleeve position: left, left upper, right, right upper, body
    /// and body upper. Each one starts empty, not null.
    /// </summary>
    private ObservableCollection<SleeveProductEnt> sleeveProductEnts_Left = new ObservableCollection<SleeveProductEnt>();

    private ObservableCollection<SleeveProductEnt> sleeveProductEnts_Left_Up = new ObservableCollection<SleeveProductEnt>();

    private ObservableCollection<SleeveProductEnt> sleeveProductEnts_Right = new ObservableCollection<SleeveProductEnt>();

    private ObservableCollection<SleeveProductEnt> sleeveProductEnts_Right_Up = new ObservableCollection<SleeveProductEnt>();

    private ObservableCollection<SleeveProductEnt> sleeveProductEnts_Body = new ObservableCollection<SleeveProductEnt>();

    private ObservableCollection<SleeveProductEnt> sleeveProductEnts_Body_Up = new ObservableCollection<SleeveProductEnt>();

    /// <summary>
    /// H-out锚固类型和相关配置部分 外侧弯折长度等于
    /// </summary>
    public List<string> RebarH_OutTypes { get; } = new List<string>() { "直锚", "弯锚" };
    /// <summary>
    /// H-1Za个数设置
    /// </summary>
    public List<int> RebarH_1Za_Counts { get; } = new List<int>() { 2, 3, 4 };
    /// <summary>
    /// 拉筋类型设置
    /// </summary>
    public List<string> Hooping_Types { get; } = new List<string>() { "封闭箍", "135度", "直筋" };
    /// <summary>
    /// 水平箍护设置
    /// </summary>
    public List<int> Sleeve_HoopingH_Counts { get; } = new List<int>() { 1, 2 };
    /// <summary>
    /// A*系数 RebarV_3a_Bottom
    /// </summary>
    public int Relation_HookLength_RebarV_Bottom { get; } = 12;
    /// <summary>
    /// B*系数 RebarV_3a_Top
    /// </summary>
    public int Relation_HookLength_RebarV_Top { get; } = 12;
    /// <summary>
    /// C*系数 
    /// </summary>
    public int Relation_HookLength_Hooping { get; } = 5;
    /// <summary>
    /// D*系数
    /// </summary>
    public int Relation_HookLength_Lacing { get; } = 5;
    /// <summary>
    /// D*系数
    /// </summary>
    public int Relation_HookLength_Lacing1 { get; } = 10;

    /// <summary>
    /// 构造方法
    /// </summary>
    public WallFamilySymbolEnt_Door(FamilySymbol fs, WallFamilyEnt familyEnt) : base(fs, familyEnt)
    {
    }

    #region  -- 构的内建参数 --    

    /// <summary>
    /// 不同参数生成墙名的前缀
    /// </summary>
    public override string WallNamePrefix
    {
      get
      {
        // Builds the prefix from four parts: a type code, wall width and full height in hundreds,
        // a dash, then door width and height as two-digit hundreds and a final dash. The int casts
        // truncate, so 2950 gives 29. Example: WallBodyType 2, Width_Wall 3000, Height_All 2900,
        // Width_Door 900 and Height_Door 2100 give NQM1-3029-0921-.
        var builder = new StringBuilder();
        // 类型名称
        if (this.WallBodyType == 1)
        {
          builder.Append("NQM2-");
        }
        else if (this.WallBodyType == 2 || this.WallBodyType == 3 || this.WallBodyType == 4)
        {
          builder.Append("NQM1-");
        }
        else
        {
          // Any WallBodyType outside 1 to 4, including the unset -1, falls here.
          builder.Append("NQM3-");
        }
        // 墙长宽高
        builder.Append((int)(this.Width_Wall / 100));
        builder.Append((int)(this.Height_All / 100));
        builder.Append("-");
        // 门长宽
        builder.Append(((int)(this.Width_Door / 100)).ToString("D2"));
        builder.Append(((int)(this.Height_Door / 100)).ToString("D2"));
        builder.Append("-");
        return builder.ToString();
      }
    }

    #endregion

    #region -- 构件初始化和与规则关联的自动代配处理 --

    /// <summary>
    /// 墙面族被插入时候设置初始化数值（没有必要设置初始化的可以不写）
    /// </summary>
    protected override void OnInit_FamilySymbol()
    {
      // Base initialisation runs before any check below reads a parameter. Each block acts only
      // while its value is still the -1 or "-1" marker, so values already saved on the type are
      // kept. These writes pass false, false, while the public setters pass true, true.
      base.OnInit_FamilySymbol();
      // 抗震等级的参数初始化
      if (this.AseismaticLevel == "-1")
      {
        // Seismic grade and concrete strength are filled before the hooping blocks below, because
        // those blocks pass both values to the anchorage-length lookups.
        this.SetValue(AseismaticLevelProperty, "三级抗震", false, false);
      }
      // 粗糙面初始化
      if (this.IsRoughFace == -1)
      {
        this.SetValue(IsRoughFaceProperty, 1, false, false);
      }
      // 暗槽初始化
      if (this.KeySlot_IsNeed == -1)
      {
        this.SetValue(KeySlot_IsNeedProperty, 0, false, false);
      }
      // 自动初始化混凝土选择值
      if (this.ConcreteStrength == "-1")
      {
        // Defaults concrete strength to C30 only when it is still unset.
        this.SetValue(ConcreteStrengthProperty, "C30", false, false);
      }

      // 左侧水平筋外伸类型
      if (this.HoopingH_OutType_Left == -1)
      {
        // 210 is the fallback length. It is kept whenever the lookup throws, because the empty
        // catch leaves len untouched.
        double len = 210;
        try
        {
          // Grade four and non-seismic use GetLength_La without a grade. Any other grade text uses
          // GetLength_LaE with Anti, which turns the text into a number from 1 to 4.
          if (this.AseismaticLevel == "四级抗震" || this.AseismaticLevel == "非抗震")
          {
            len = AnchorageLengthUtils.Instance.GetLength_La(this.Level_Hooping, this.ConcreteStrength, this.Diameter_Hooping);
          }
          else
          {
            len = AnchorageLengthUtils.Instance.GetLength_LaE(this.Level_Hooping, this.ConcreteStrength, this.Diameter_Hooping, this.Anti);
          }
        }
        catch { }
        // rLen is zero when Hooping_Type_Left is 3 and half the left hooping diameter otherwise.
        double rLen = this.Hooping_Type_Left == 3 ? 0 : this.Hooping_Diameter_Left / 2;
        // Compares HoopingH_b2_Left, within 0.00328, against factor × len + 10 − rLen for factors
        // 0.6, 0.8, 1.0 and 1.2, giving out type 0 to 3. Example: len 300, diameter 10 and a type
        // other than 3 give rLen 5, so the targets are 185, 245, 305 and 365. A b2 of 245
        // therefore records 1.
        if (this.HoopingH_b2_Left.IsAlmostEqualTo(0.6 * len + 10 - rLen, 0.00328))
        {
          this.SetValue(HoopingH_OutType_LeftProperty, 0, false, false);
        }
        else if (this.HoopingH_b2_Left.IsAlmostEqualTo(0.8 * len + 10 - rLen, 0.00328))
        {
          this.SetValue(HoopingH_OutType_LeftProperty, 1, false, false);
        }
        else if (this.HoopingH_b2_Left.IsAlmostEqualTo(len + 10 - rLen, 0.00328))
        {
          this.SetValue(HoopingH_OutType_LeftProperty, 2, false, false);
        }
        else if (this.HoopingH_b2_Left.IsAlmostEqualTo(1.2 * len + 10 - rLen, 0.00328))
        {
          this.SetValue(HoopingH_OutType_LeftProperty, 3, false, false);
        }
        else
        {
          // A length that matches none of the four presets is recorded as 4.
          this.SetValue(HoopingH_OutType_LeftProperty, 4, false, false);
        }
      }
      // 与上面相同，配置右侧代码
      if (this.HoopingH_OutType_Right == -1)
      {
        // Same recognition as the left side, using the right hooping type, diameter and b2. len
        // still comes from the shared Level_Hooping and Diameter_Hooping.
        double len = 210;
        try
        {
          if (this.AseismaticLevel == "四级抗震" || this.AseismaticLevel == "非抗震")
          {
            len = AnchorageLengthUtils.Instance.GetLength_La(this.Level_Hooping, this.ConcreteStrength, this.Diameter_Hooping);
          }
          else
          {
            len = AnchorageLengthUtils.Instance.GetLength_LaE(this.Level_Hooping, this.ConcreteStrength, this.Diameter_Hooping, this.Anti);
          }
        }
        catch { }
        double rLen = this.Hooping_Type_Right == 3 ? 0 : this.Hooping_Diameter_Right / 2;
        if (this.HoopingH_b2_Right.IsAlmostEqualTo(0.6 * len + 10 - rLen, 0.00328))
        {
          this.SetValue(HoopingH_OutType_RightProperty, 0, false, false);
        }
        else if (this.HoopingH_b2_Right.IsAlmostEqualTo(0.8 * len + 10 - rLen, 0.00328))
        {
          this.SetValue(HoopingH_OutType_RightProperty, 1, false, false);
        }
        else if (this.HoopingH_b2_Right.IsAlmostEqualTo(len + 10 - rLen, 0.00328))
        {
          this.SetValue(HoopingH_OutType_RightProperty, 2, false, false);
        }
        else if (this.HoopingH_b2_Right.IsAlmostEqualTo(1.2 * len + 10 - rLen, 0.00328))
        {
          this.SetValue(HoopingH_OutType_RightProperty, 3, false, false);
        }
        else
        {
          this.SetValue(HoopingH_OutType_RightProperty, 4, false, false);
        }
      }
      // 暗槽是否为通长配置
      if (this.KeySlot_IsThrough == -1)
      {
        // Through (1) is chosen when the slot is wider than the wall thickness plus twice
        // KeySlot_ThicknessDiff. Example: Thickness 200 and a difference of 20 give 240, so a
        // width of 250 sets 1 and a width of exactly 240 sets 0.
        if (this.KeySlot_Width > this.Thickness + 2 * this.KeySlot_ThicknessDiff)
        {
          this.SetValue(KeySlot_IsThroughProperty, 1, false, false);
        }
        else
        {
          this.SetValue(KeySlot_IsThroughProperty, 0, false, false);
        }
      }
      // 配置墙顶部截面形式
      if (this.WallTopType == -1)
      {
        // 组合式
        if
          (this.RebarV_3a_Top_OutType == 1 &&
          this.RebarV_3a_Bottom_OutType == 1 &&

          this.RebarV_2ZaL_Top_OutType == 1 &&
          this.RebarV_2ZaL_Bottom_OutType == 1 &&

          this.RebarV_R3a_Top_OutType == 1 &&
          this.RebarV_R3a_Bottom_OutType == 1 &&

          this.RebarV_R2ZaL_Top_OutType == 1 &&
          this.RebarV_R2ZaL_Bottom_OutType == 1
          )
        {
          // Code 2 only when all eight top and bottom out types, covering 3a, 2ZaL, R3a and R2ZaL,
          // equal 1.
          this.SetValue(WallTopTypeProperty, 2, false, false);
        }
        // 非组合式
        else if
          (
          this.RebarV_3a_Top_OutType == 2 &&
          this.RebarV_3a_Bottom_OutType == 2 &&

          this.RebarV_2ZaL_Top_OutType == 2 &&
          this.RebarV_2ZaL_Bottom_OutType == 2 &&

          this.RebarV_R3a_Top_OutType == 2 &&
          this.RebarV_R3a_Bottom_OutType == 2 &&

          this.RebarV_R2ZaL_Top_OutType == 2 &&
          this.RebarV_R2ZaL_Bottom_OutType == 2
          )
        {
          // Code 3 only when all eight out types equal 2.
          this.SetValue(WallTopTypeProperty, 3, false, false);
        }
        // 普通式
        else if (
          this.RebarV_3a_Top_OutType == 1 &&
          this.RebarV_3a_Bottom_OutType == 2 &&

          this.RebarV_2ZaL_Top_OutType == 1 &&
          this.RebarV_2ZaL_Bottom_OutType == 2 &&

          this.RebarV_R3a_Top_OutType == 1 &&
          this.RebarV_R3a_Bottom_OutType == 2 &&

          this.RebarV_R2ZaL_Top_OutType == 1 &&
          this.RebarV_R2ZaL_Bottom_OutType == 2
          )
        {
          // Code 1 when every Top out type is 1 and every Bottom out type is 2.
          this.SetValue(WallTopTypeProperty, 1, false, false);
        }
        else
        {
          // Any mixed combination gives 0. OnJudgeIsChnaged_FamilySymbol then requires the upper
          // sleeve selections as well.
          this.SetValue(WallTopTypeProperty, 0, false, false);
        }
      }

      // 锁定拉筋的弯折长度
      if (this.IsLock_HookLength_Hooping == -1)
      {
        // Locked (1) only when two sets of hook lengths match, each within 0.00328. The three left
        // hooping hook lengths must equal the left diameter × Relation_HookLength_Hooping (5), and
        // the three R ones must equal the right diameter × 5. Example: a left diameter of 8 needs
        // 40 on each left hook.
        if (
          this.HoopingH_2GcL_HookLength.IsAlmostEqualTo(this.Hooping_Diameter_Left * this.Relation_HookLength_Hooping, 0.00328) &&
          this.HoopingH_2GbL_HookLength.IsAlmostEqualTo(this.Hooping_Diameter_Left * this.Relation_HookLength_Hooping, 0.00328) &&
          this.HoopingH_2GdL_HookLength.IsAlmostEqualTo(this.Hooping_Diameter_Left * this.Relation_HookLength_Hooping, 0.00328) &&

          this.HoopingH_R2GcL_HookLength.IsAlmostEqualTo(this.Hooping_Diameter_Right * this.Relation_HookLength_Hooping, 0.00328) &&
          this.HoopingH_R2GbL_HookLength.IsAlmostEqualTo(this.Hooping_Diameter_Right * this.Relation_HookLength_Hooping, 0.00328) &&
          this.HoopingH_R2GdL_HookLength.IsAlmostEqualTo(this.Hooping_Diameter_Right * this.Relation_HookLength_Hooping, 0.00328)
          )
          this.SetValue(IsLock_HookLength_HoopingProperty, 1, false, false);
        else
          this.SetValue(IsLock_HookLength_HoopingProperty, 0, false, false);
      }

      // 锁定暗扣拉筋 [1] 和 [2] 部分
      if (this.IsLock_HookLength_Lacing == -1)
      {
        // Uses Relation_HookLength_Lacing (5). The 2LcL term is tested only for WallBodyType 1, 2
        // or 5 and skipped for 3, 4 or 6. The R2LcL term is tested for 1, 3 or 6 and skipped for
        // 2, 4 or 5. A body type outside 1 to 6 fails both terms, so the result is 0.
        if (
          this.Lacing_3La_HookLength.IsAlmostEqualTo(this.Lacing_3La_Diameter * this.Relation_HookLength_Lacing, 0.00328) &&
          this.Lacing_3Lc_HookLength.IsAlmostEqualTo(this.Lacing_3Lc_Diameter * this.Relation_HookLength_Lacing, 0.00328) &&
          this.Lacing_2LbL_HookLength.IsAlmostEqualTo(this.Lacing_2LbL_Diameter * this.Relation_HookLength_Lacing, 0.00328) &&
          (((this.WallBodyType == 1 || this.WallBodyType == 2 || this.WallBodyType == 5) && this.Lacing_2LcL_HookLength.IsAlmostEqualTo(this.Lacing_2LcL_Diameter * this.Relation_HookLength_Lacing, 0.00328)) || (this.WallBodyType == 3 || this.WallBodyType == 4 || this.WallBodyType == 6)) &&
          this.Lacing_R3La_HookLength.IsAlmostEqualTo(this.Lacing_R3La_Diameter * this.Relation_HookLength_Lacing, 0.00328) &&
          this.Lacing_R3Lc_HookLength.IsAlmostEqualTo(this.Lacing_R3Lc_Diameter * this.Relation_HookLength_Lacing, 0.00328) &&
          this.Lacing_R2LbL_HookLength.IsAlmostEqualTo(this.Lacing_R2LbL_Diameter * this.Relation_HookLength_Lacing, 0.00328) &&
          (((this.WallBodyType == 1 || this.WallBodyType == 3 || this.WallBodyType == 6) && this.Lacing_R2LcL_HookLength.IsAlmostEqualTo(this.Lacing_R2LcL_Diameter * this.Relation_HookLength_Lacing, 0.00328)) || (this.WallBodyType == 2 || this.WallBodyType == 4 || this.WallBodyType == 5)))
        {
          this.SetValue(IsLock_HookLength_LacingProperty, 1, false, false);
        }
        else
        {
          this.SetValue(IsLock_HookLength_LacingProperty, 0, false, false);
        }
      }
      // [3],[4] 部分
      if (this.IsLock_HookLength_Lacing1 == -1)
      {
        // Uses Relation_HookLength_Lacing1 (10). Here 2LcL is tested only for body types 3 and 4,
        // and R2LcL only for 2 and 4; every other type skips those terms. Unlike the block above,
        // an unexpected body type therefore does not force 0. Example: Lacing_3Lb_Diameter 6 needs
        // a hook length of 60.
        if (
          this.Lacing_3Lb_HookLength.IsAlmostEqualTo(this.Lacing_3Lb_Diameter * this.Relation_HookLength_Lacing1, 0.00328) &&
          this.Lacing_2LaL_HookLength.IsAlmostEqualTo(this.Lacing_2LaL_Diameter * this.Relation_HookLength_Lacing1, 0.00328) &&
          (((this.WallBodyType == 3 || this.WallBodyType == 4) && this.Lacing_2LcL_HookLength.IsAlmostEqualTo(this.Lacing_2LcL_Diameter * this.Relation_HookLength_Lacing1, 0.00328)) || this.WallBodyType != 3 && this.WallBodyType != 4) &&
          this.Lacing_R3Lb_HookLength.IsAlmostEqualTo(this.Lacing_R3Lb_Diameter * this.Relation_HookLength_Lacing1, 0.00328) &&
          this.Lacing_R2LaL_HookLength.IsAlmostEqualTo(this.Lacing_R2LaL_Diameter * this.Relation_HookLength_Lacing1, 0.00328) &&
          (((this.WallBodyType == 2 || this.WallBodyType == 4) && this.Lacing_R2LcL_HookLength.IsAlmostEqualTo(this.Lacing_R2LcL_Diameter * this.Relation_HookLength_Lacing1, 0.00328)) || this.WallBodyType != 2 && this.WallBodyType != 4))
        {
          this.SetValue(IsLock_HookLength_Lacing1Property, 1, false, false);
        }
        else
        {
          this.SetValue(IsLock_HookLength_Lacing1Property, 0, false, false);
        }
      }

      // 锁定墙面纵筋弯折 RebarV_3a_Bottom
      if (this.IsLock_HookLength_RebarV_Bottom == -1)
      {
        // Target is diameter × (Relation_HookLength_RebarV_Bottom − 3), that is 12 − 3 = 9, so a
        // 2ZaL diameter of 16 needs 144. The condition compares the 2ZaL, 3a and R2ZaL bottom hook
        // lengths.
        if (
          this.RebarV_2ZaL_Bottom_HookLength.IsAlmostEqualTo(this.RebarV_2ZaL_Diameter * (this.Relation_HookLength_RebarV_Bottom - 3), 0.00328) &&
          this.RebarV_3a_Bottom_HookLength.IsAlmostEqualTo(this.RebarV_3a_Diameter * (this.Relation_HookLength_RebarV_Bottom - 3), 0.00328) &&
          this.RebarV_R2ZaL_Bottom_HookLength.IsAlmostEqualTo(this.RebarV_R2ZaL_Diameter * (this.Relation_HookLength_RebarV_Bottom - 3), 0.00328) &&
          this.RebarV_R2ZaL_Bottom_HookLength.IsAlmostEqualTo(this.RebarV_R2ZaL_Diameter * (this.Relation_HookLength_RebarV_Bottom - 3), 0.00328)
          )
        {
          this.SetValue(IsLock_HookLength_RebarV_BottomProperty, 1, false, false);
        }
        else
        {
          this.SetValue(IsLock_HookLength_RebarV_BottomProperty, 0, false, false);
        }
      }
      // 锁定墙面纵筋弯折 RebarV_3a_Top
      if (this.IsLock_HookLength_RebarV_Top == -1)
      {
        // Same test for the top hook lengths, using Relation_HookLength_RebarV_Top, which is also
        // 12 − 3.
        if (
          this.RebarV_2ZaL_Top_HookLength.IsAlmostEqualTo(this.RebarV_2ZaL_Diameter * (this.Relation_HookLength_RebarV_Top - 3), 0.00328) &&
          this.RebarV_3a_Top_HookLength.IsAlmostEqualTo(this.RebarV_3a_Diameter * (this.Relation_HookLength_RebarV_Top - 3), 0.00328) &&
          this.RebarV_R2ZaL_Top_HookLength.IsAlmostEqualTo(this.RebarV_R2ZaL_Diameter * (this.Relation_HookLength_RebarV_Top - 3), 0.00328) &&
          this.RebarV_R2ZaL_Top_HookLength.IsAlmostEqualTo(this.RebarV_R2ZaL_Diameter * (this.Relation_HookLength_RebarV_Top - 3), 0.00328)
          )
        {
          this.SetValue(IsLock_HookLength_RebarV_TopProperty, 1, false, false);
        }
        else
        {
          this.SetValue(IsLock_HookLength_RebarV_TopProperty, 0, false, false);
        }
      }
      // 判断吊装点配筋模式是否为核心配筋
      if (this.Hoist_IsAssignCore == -1)
      {
        //吊装孔个数为2时
        if (this.Hoist_Count == 2 &&
          this.Hoist_Distance1_ToLeft.IsAlmostEqualTo(Math.Round(this.Hoist_Core_Left - 0.60 * this.Hoist_Core_a1), 0.00328) &&
          this.Hoist_Distance1_ToRight.IsAlmostEqualTo(Math.Round(this.Hoist_Core_Right - 0.60 * this.Hoist_Core_a1), 0.00328)
          )
        {
          // Two hoist points count as a core layout when both edge distances equal the core
          // distance minus 0.6 × Hoist_Core_a1, rounded. Example: Hoist_Core_Left 1000 and a1 500
          // need Distance1_ToLeft 700. Math.Round here rounds exact halves to the even neighbour.
          this.SetValue(Hoist_IsAssignCoreProperty, 1, false, false);
        }
        else if (
          this.Hoist_Count == 3
          && this.Hoist_Distance1_ToLeft.IsAlmostEqualTo(Math.Round(this.Hoist_Core_Left - 0.70 * this.Hoist_Core_a1), 0.00328)
          && this.Hoist_Distance1_ToRight.IsAlmostEqualTo(Math.Round(this.Hoist_Core_Right - 0.70 * this.Hoist_Core_a1), 0.00328)
          && this.Hoist_Distance2_ToLeft.IsAlmostEqualTo(Math.Round(this.Hoist_Core_Left - this.Hoist_Distance1_ToLeft), 0.00328)
          )
        {
          // First three-point pattern: edge distances use 0.7 × a1, and Distance2_ToLeft equals
          // the core distance minus Distance1_ToLeft. Example: core 1000 and a1 500 give 650, then
          // 350. Distance2_ToRight is not tested in this pattern.
          this.SetValue(Hoist_IsAssignCoreProperty, 1, false, false);
        }
        else if (
          this.Hoist_Count == 3
          && this.Hoist_Distance1_ToLeft.IsAlmostEqualTo(Math.Round(this.Hoist_Core_Left - 0.80 * this.Hoist_Core_a1), 0.00328)
          && this.Hoist_Distance1_ToRight.IsAlmostEqualTo(Math.Round(this.Hoist_Core_Right - 0.80 * this.Hoist_Core_a1), 0.00328)
          && this.Hoist_Distance2_ToLeft.IsAlmostEqualTo(Math.Round(this.Hoist_Core_Left - 0.20 * this.Hoist_Core_a1 - this.Hoist_Distance1_ToLeft), 0.00328)
          && this.Hoist_Distance2_ToRight.IsAlmostEqualTo(Math.Round(this.Hoist_Core_Right - 0.20 * this.Hoist_Core_a1 - this.Hoist_Distance1_ToRight), 0.00328)
          )
        {
          // Second three-point pattern: edges use 0.8 × a1, and each second distance is the core
          // distance minus 0.2 × a1 minus the first distance. Example: core 1000 and a1 500 give
          // 600, then 300.
          this.SetValue(Hoist_IsAssignCoreProperty, 1, false, false);
        }
        else
        {
          // Any other spacing, or a hoist count other than 2 or 3, is recorded as 0.
          this.SetValue(Hoist_IsAssignCoreProperty, 0, false, false);
        }
      }

      //套筒类型
      if (this.Sleeve_Type == "-1")
      {
        // Defaults the sleeve type to 半灌浆, the first entry of Sleeve_Types.
        SetValue(Sleeve_TypeProperty, "半灌浆", false, false);
      }

      //初始化吊装孔选择
      this.InitHoist();
    }

    /// <summary>
    /// OnAdjustToRule完成之后的处理，初始化套筒集合。
    /// </summary>
    protected override void OnAdjustToRule_AfterInit()
    {
      // Base after-init work finishes first; the sleeve collections are set up only after it.
      base.OnAdjustToRule_AfterInit();
      //初始化套筒
      InitSleeveProductEnt();
    }

    /// <summary>
    /// 在应用之前判断是否设置参数，未设置的话报错，禁止生成。
    /// </summary>
    /// <param name="judgeIsChnagedType"></param>
    /// <returns></returns>
    protected override bool OnJudgeIsChnaged_FamilySymbol(BeePC_Model.ParamModel.Base.JudgeIsChnagedTypeENUM judgeIsChnagedType)
    {
      // Checks run only for the Apply judgment. Other judgment types go straight to returning
      // false, and Apply also returns false when nothing throws.
      if (judgeIsChnagedType == JudgeIsChnagedTypeENUM.Apply)
      {
        //判断套筒选型是否报错
        string msg = "";
        // Missing selections are gathered into one message. Left checks are skipped for
        // WallBodyType 6 and right checks for 5. Up selections are required only when WallTopType
        // is 0, and the body selection is always required. Example: WallTopType 0, WallBodyType 5
        // and every selection empty list left, left upper, body and body upper.
        if (string.IsNullOrEmpty(this.Left_Sleeve_Type) && WallBodyType != 6)
        {
          msg += "    左侧门垛套筒选型\r\n";
        }
        if (string.IsNullOrEmpty(this.Left_Sleeve_Type_Up) && this.WallTopType == 0 && WallBodyType != 6)
        {
          msg += "    左侧上层套筒选型\r\n";
        }
        if (string.IsNullOrEmpty(this.Right_Sleeve_Type) && WallBodyType != 5)
        {
          msg += "    右侧门垛套筒选型\r\n";
        }
        if (string.IsNullOrEmpty(this.Right_Sleeve_Type_Up) && this.WallTopType == 0 && WallBodyType != 5)
        {
          msg += "    右侧上层套筒选型\r\n";
        }
        if (string.IsNullOrEmpty(this.Body_Sleeve_Type))
        {
          msg += "    墙身门垛套筒选型\r\n";
        }
        if (string.IsNullOrEmpty(this.Body_Sleeve_Type_Up) && this.WallTopType == 0)
        {
          msg += "    墙身上层套筒选型\r\n";
        }
        if (msg != "")
        {
          msg += "需要以上参数设置后才可使用";
          // Throwing is what blocks generation, and the caller gets every missing item in one
          // message.
          throw new Exception(msg);
        }
        // For Hoist_Type 3, Nut_ElementId must match the Fs id of some entry in
        // FamilyEnt.WallViewModel.HoistProductEnts; entries with a null Fs never match.
        if (Hoist_Type == 3 && FamilyEnt.WallViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == Nut_ElementId) == null)
        {
          msg = "当前内埋式螺母未在预埋件选型中，需重新选择";
          throw new Exception(msg);
        }
        // Same check for Hoist_Type 2, against Sling_ElementId.
        if (Hoist_Type == 2 && FamilyEnt.WallViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == Sling_ElementId) == null)
        {
          msg = "当前吊钉未在预埋件选型中，需重新选择";
          throw new Exception(msg);
        }
      }
      return false;
    }

    #endregion

    #region -- 构件的外部参数属性 --    

    /// <summary>
    /// [正] 创建墙身类型
    /// </summary>
    public int WallBodyType
    {
      // Each property below keeps its value in the base store under the matching Property key. The
      // cast assumes the stored object already has that type.
      get { return (int)this.GetValue(WallBodyTypeProperty); }
      set { this.SetValue(WallBodyTypeProperty, value, true, true); }
    }
    /// <summary>
    /// [长度] 墙高: 全高
    /// </summary>
    public double Height_All
    {
      get { return (double)this.GetValue(Height_AllProperty); }
      set { this.SetValue(Height_AllProperty, value, true, true); }
    }
    /// <summary>
    /// [长度] 墙高: 层高
    /// </summary>
    public double Height_Floor
    {
      get { return (double)this.GetValue(Height_FloorProperty); }
      set { this.SetValue(Height_FloorProperty, value, true, true); }
    }
    /// <summary>
    /// [长度] 墙高: 修改
    /// </summary>
    public double Height_Modify
    {
      get { return (double)this.GetValue(Height_ModifyProperty); }
      set { this.SetValue(Height_ModifyProperty, value, true, true); }
    }
    /// <summary>
    /// [长度] 墙高: 墩台
    /// </summary>
    public double Height_Pedestal
    {
      get { return (double)this.GetValue(Height_PedestalProperty); }
      set { this.SetValue(Height_PedestalProperty, value, true, true); }
    }
    /// <summary>
    /// [长度] 墙厚
    /// </summary>
    public double Thickness
    {
      get { return (double)this.GetValue(ThicknessProperty); }
      set { this.SetValue(ThicknessProperty, value, true, true); }
    }
    /// <summary>
    /// [长度] 墙宽: 左侧宽
    /// </summary>
    public double Width_Left
    {
      get { return (double)this.GetValue(Width_LeftProperty); }
      set { this.SetValue(Width_LeftProperty, value, true, true); }
    }
    /// <summary>
    /// [长度] 墙宽: 右侧宽
    /// </summary>
    public double Width_Right
    {
      get { return (double)this.GetValue(Width_RightProperty); }
      set { this.SetValue(Width_RightProperty, value, true, true); }
    }
    /// <summary>
    /// [长度] 墙宽: 门宽
    /// </summary>
    public double Width_Door
    {
      get { return (double)this.GetValue(Width_DoorProperty); }
      set { this.SetValue(Width_DoorProperty, value, true, true); }
    }
    /// <summary>
    /// [长度] 门高: 高度
    /// </summary>
    public double Height_Door
    {
      get { return (double)this.GetValue(Height_DoorProperty); }
      set { this.SetValue(Height_DoorProperty, value, true, true); }
    }
    /// <summary>
    /// [长] 蒙皮厚度
    /// </summary>
    public double Thickness_Maskant
    {
      get { return (double)this.GetValue(Thickness_MaskantProperty); }
      set { this.SetValue(Thickness_MaskantProperty, value, true, true); }
    }
    /// <summary>
    /// [选] 设计抗震等级
    /// </summary>
    public override string AseismaticLevel
    {
      // Expected values are the AseismaticLevels entries, with "-1" as the unset marker that
      // initialisation replaces.
      get { return (string)this.GetValue(AseismaticLevelProperty); }
      set { this.SetValue(AseismaticLevelProperty, value, true, true); }
    }
    /// <summary>
    /// 用来传入公式的抗震等级
    /// </summary>
    public int Anti
    {
      get
      {
        // Maps grade text to 1 to 4 for the anchorage formulas. 非抗震, the "-1" marker and any other
        // text all return 1.
        if (this.AseismaticLevel == "一级抗震")
        {
          return 1;
        }
        else if (this.AseismaticLevel == "二级抗震")
        {
          return 2;
        }
        else if (this.AseismaticLevel == "三级抗震")
        {
          return 3;
        }
        else if (this.AseismaticLevel == "四级抗震")
        {
          return 4;
        }
        return 1;
      }
    }
    /// <summary>
    /// 左门垛横筋的-2Lb是否可见
    /// </summary>
    public int AseismaticLevel_IsVisible_2LbL
    {
      get { return (int)GetValue(AseismaticLevel_IsVisible_2LbLProperty); }
      set { SetValue(AseismaticLevel_IsVisible_2LbLProperty, value, true, true); }
    }
    /// <summary>
    /// 右门垛横筋的-2Lb是否可见
    /// </summary>
    public int AseismaticLevel_IsVisible_2LbR
    {
      get { return (int)GetValue(AseismaticLevel_IsVisible_2LbRProperty); }
      set { SetValue(AseismaticLevel_IsVisible_2LbRProperty, value, true, true); }
    }
    /// <summary>
    /// 左侧门洞-2G水平筋L段长度 是否可用
    /// </summary>
    public int AseismaticLevel_IsVisible_2GaL
    {
      get { return (int)GetValue(AseismaticLevel_IsVisible_2GaLProperty); }
      set { SetValue(AseismaticLevel_IsVisible_2GaLProperty, value, true, true); }
    }
    /// <summary>
    /// 右侧门洞-2G水平筋L段长度 是否可用
    /// </summary>
    public int AseismaticLevel_IsVisible_2GaR
    {
      get { return (int)GetValue(AseismaticLevel_IsVisible_2GaRProperty); }
      set { SetValue(AseismaticLevel_IsVisible_2GaRProperty, value, true, true); }
    }
    /// <summary>
    /// 左侧上层门洞-2G水平筋L段长度 是否可用
    /// </summary>
    public int AseismaticLevel_IsVisible_2GaL_Top
    {
      get { return (int)GetValue(AseismaticLevel_IsVisible_2GaL_TopProperty); }
      set { SetValue(AseismaticLevel_IsVisible_2GaL_TopProperty, value, true, true); }
    }
    /// <summary>
    /// 右侧上层门洞-2G水平筋L段长度 是否可用
    /// </summary>
    public int AseismaticLevel_IsVisible_2GaR_Top
    {
      get { return (int)GetValue(AseismaticLevel_IsVisible_2GaR_TopProperty); }
      set { SetValue(AseismaticLevel_IsVisible_2GaR_TopProperty, value, true, true); }
    }
    /// <summary>
    /// [选] 混凝土强度等级
    /// </summary>
    public string ConcreteStrength
    {
      get { return (string)this.GetValue(ConcreteStrengthProperty); }
      set { this.SetValue(ConcreteStrengthProperty, value, true, true); }
    }
    /// <summary>
    /// [仅显示] 墙宽度
    /// </summary>
    public double Width_Wall { get { return this.Width_Left + this.Width_Door + this.Width_Right; } }
    /// <summary>
    /// [仅显示] 墙高度
    /// </summary>
    public double Height_Wall { get { return this.Height_All - this.Height_Floor - this.Height_Modify - this.Height_Pedestal; } }
    /// <summary>
    /// [正][仅显示] 墙体重量
    /// </summary>
    public override double Weight
    {
      get
      {
        #region 获得项目信息中的容重
        // Density defaults to 2.5. It is replaced by the project's 容重 value only when the document
        // has a path and the reflective lookup succeeds; any exception leaves 2.5.
        double weight = 2.5;
        if (!string.IsNullOrEmpty(this.Fs.Document.PathName))
        {
          try
          {
            // Loads BeePC_Service.dll from RelatePathManager.CurrentDllPath and creates
            // BeePC_Service.DBFactoryService, passing the family's document as the constructor
            // argument.
            object factory = Assembly.LoadFrom(Path.Combine(RelatePathManager.CurrentDllPath, "BeePC_Service.dll")).CreateInstance("BeePC_Service.DBFactoryService"
            , false
            , BindingFlags.CreateInstance
            , null
            , new object[] { Fs.Document }
            , null
            , null);
            // Reads the IProjectSet property, calls its GetProjectInfo with 容重 and parses the
            // returned string as a double.
            object concrete = factory.GetType().GetProperty("IProjectSet").GetGetMethod().Invoke(factory, null);
            weight = double.Parse(concrete.GetType().GetMethod("GetProjectInfo").Invoke(concrete, new object[] { "容重" }) as string);

          }
          catch
          {

          }
        }
        #endregion
        // Wall volume minus door-opening volume, with each dimension divided by 1000, times
        // density, rounded to three places. Example: Width_Wall 3000, Height_Wall 2800, Thickness
        // 200 and a 900 by 2100 door give (1.68 − 0.378) × 2.5 = 3.255.
        return Math.Round(((double)this.Width_Wall / 1000 * (double)this.Height_Wall / 1000 * (double)this.Thickness / 1000 - (double)this.Width_Door / 1000 * (double)this.Height_Door / 1000 * (double)this.Thickness / 1000) * weight, 3);
      }
    }
    /// <summary>
    /// [长] 左暗槽尺寸: 左暗槽厚度
    /// </summary>
    public double LeftGrooveThickness
    {
      get { return (double)this.GetValue(LeftGrooveThicknessProperty); }
      set { this.SetValue(LeftGrooveThicknessProperty, value, true, true); }
    }
    /// <summary>
    /// [长] 左暗槽尺寸: 左暗槽宽度
    /// </summary>
    public double LeftGrooveWidth
    {
      get { return (double)this.GetValue(LeftGrooveWidthProperty); }
      set { this.SetValue(LeftGrooveWidthProperty, value, true, true); }
    }
    /// <summary>
    /// [长] 右暗槽尺寸: 右暗槽厚度
    /// </summary>
    public double RightGrooveThickness
    {
      get { return (double)this.GetValue(RightGrooveThicknessProperty); }
      set { this.SetValue(RightGrooveThicknessProperty, value, true, true); }
    }
    /// <summary>
    /// [长] 右暗槽尺寸: 右暗槽宽度
    /// </summary>
    public double RightGrooveWidth
    {
      get { return (double)this.GetValue(RightGrooveWidthProperty); }
      set { this.SetValue(RightGrooveWidthProperty, value, true, true); }
    }
    /// <summary>
    /// [长] 暗槽尺寸: 暗槽厚度
    /// </summary>
    public double GrooveThickness
    {
      // Reads only the left groove thickness; the right one can differ if it is set through
      // RightGrooveThickness.
      get { return this.LeftGrooveThickness; }
      // Writes the same value to both left and right inside one WantToModify call, passing false,
      // false on each SetValue.
      set { this.WantToModify(() => { this.SetValue(LeftGrooveThicknessProperty, value, false, false); this.SetValue(RightGrooveThicknessProperty, value, false, false); }); }
    }
    /// <summary>
    /// [长] 暗槽尺寸: 暗槽宽度
    /// </summary>
    public double GrooveWidth
    {
      // Same pairing as GrooveThickness, applied to the left and right widths.
      get { return this.LeftGrooveWidth; }
      set { this.WantToModify(() => { this.SetValue(LeftGrooveWidthProperty, value, false, false); this.SetValue(RightGrooveWidthProperty, value, false, false); }); }
    }


    #endregion

  }
}
