/*
 * Holds the parameter model for an exterior wall family type with a door opening in a Revit
 * family, and layers this variant's defaults, naming and validation over its base exterior-wall
 * entity. OnInit_FamilySymbol fills every parameter still holding the -1 or "-1" sentinel,
 * deriving some from others, so later steps see complete values. Each lifecycle override first
 * delegates to the base class, where it does, and then walks the bottom and lumbar rebar rows,
 * handling each row and then each entry inside it. WallNamePrefix builds a type name from the
 * wall's sizes, and IsSameTo compares two types while skipping a fixed set of dimension keys.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace BeePC_Model.ParamModel
{
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door
    {

        /// <summary>
        /// The five strings here are the same literals that Anti and OnInit_FamilySymbol compare
        /// against, so editing one without the others silently changes those lookups.
        /// </summary>
        public override List<string> AseismaticLevels { get; } = new List<string>()
        {
            "一级抗震",
            "二级抗震",
            "三级抗震",
            "四级抗震",
            "非抗震"
        };

        /// <summary>
        /// Private setters with an empty list as the starting value mean callers never see null
        /// unless code inside this class assigns it.
        /// </summary>
        public IEnumerable<BeamFamilySymbolEnt.IBeamRebar_Bottom_Lumbar> Selected_BottomRebars { get; private set; } = new List<BeamFamilySymbolEnt.IBeamRebar_Bottom_Lumbar>();

        public IEnumerable<BeamFamilySymbolEnt.IBeamRebar_Bottom_Lumbar> Selected_LumbarRebars { get; private set; } = new List<BeamFamilySymbolEnt.IBeamRebar_Bottom_Lumbar>();

        /// <summary>
        /// Every change-tracking, reload, write, default, history and copy override below iterates
        /// these rows and then each row's Reber_Bottoms, in that order.
        /// </summary>
        public List<RebarBottomRowEnt> Rebar_Bottom_Rows { get; set; } = new List<RebarBottomRowEnt>();

        /// <summary>
        /// Traversed right after Rebar_Bottom_Rows in every lifecycle override, each row followed
        /// by its Reber_Lumbars.
        /// </summary>
        public List<RebarLumbarRowEnt> Rebar_Lumbar_Rows { get; set; } = new List<RebarLumbarRowEnt>();

        public List<RingEnt> RingEnts { get; set; } = new List<RingEnt>();

        private AnchorageTypeEntCollection anchorageTypeEnts;

        #region 钢筋连接套筒规格
        /// <summary>
        /// Offered as the sleeve choices; OnInit_FamilySymbol defaults Sleeve_Type to the first
        /// entry when it is still "-1".
        /// </summary>
        public List<string> Sleeve_Types { get; } = new List<string>() { "半灌浆", "全灌浆" };
        //当前选定的套筒类型详情
        private ObservableCollection<SleeveProductEnt> sleeveProductEnts_Left = new ObservableCollection<SleeveProductEnt>();
        private ObservableCollection<SleeveProductEnt> sleeveProductEnts_Left_Up = new ObservableCollection<SleeveProductEnt>();
        private ObservableCollection<SleeveProductEnt> sleeveProductEnts_Right = new ObservableCollection<SleeveProductEnt>();
        private ObservableCollection<SleeveProductEnt> sleeveProductEnts_Right_Up = new ObservableCollection<SleeveProductEnt>();
        private ObservableCollection<SleeveProductEnt> sleeveProductEnts_Body = new ObservableCollection<SleeveProductEnt>();
        private ObservableCollection<SleeveProductEnt> sleeveProductEnts_Body_Up = new ObservableCollection<SleeveProductEnt>();
        #endregion

        public List<string> RebarH_OutTypes { get; } = new List<string>()
        {
            "直锚",
            "弯锚",
            "末端带螺栓锚头"
        };

        public List<string> Hooping_Types { get; } = new List<string>()
        {
            "封闭箍",
            "135度",
            "直筋"
        };

        public List<int> Sleeve_HoopingH_Counts { get; } = new List<int>()
        {
            1,
            2
        };

        /// <summary>
        /// These relation values are getter-only with fixed initializers, so every instance reports
        /// the same numbers and nothing can change them at run time.
        /// </summary>
        public int Relation_HookLength_RebarV_Bottom { get; } = 12;
        public int Relation_HookLength_RebarV_Top { get; } = 12;

        public int Relation_HookLength_Hooping { get; } = 5;

        public int Relation_HookLength_Lacing { get; } = 5;

        public int Relation_HookLength_Lacing1 { get; } = 10;

        /// <summary>
        /// Construction only forwards the family type and its owning family entity to the base;
        /// defaults are filled later by OnInit_FamilySymbol.
        /// </summary>
        public ExteriorWallFamilySymbolEnt_Door(FamilySymbol fs, ExteriorWallFamilyEnt familyEnt) : base(fs, familyEnt)
        {

        }

        public override string WallNamePrefix
        {
            get
            {
                // Builds the name from the wall type code, the truncated hundreds of outer-leaf
                // width and floor height, then hole sizes. For example, WallType 1, width 3000,
                // floor height 2800, left hole 900x2100 and right hole 1000x2100 gives
                // "WQD1-3028-0921-1021-".
                StringBuilder sb = new StringBuilder();
                if (FamilyEnt.WallType == 1)
                {
                    sb.Append("WQD1-");
                }
                else if (FamilyEnt.WallType == 2)
                {
                    sb.Append("WQD2-");
                }
                else
                {
                    sb.Append("WQ2-");
                }
                // The cast truncates rather than rounds, so 2850 yields 28; values are appended
                // without padding here, unlike the hole sizes below.
                sb.Append((int)(this.OuterleafWidth / 100d));
                sb.Append((int)(this.Height_Floor / 100d));
                sb.Append("-");
                // Hole segments are added only for wall types 1 and 2; any other type ends right
                // after the first dash.
                if (FamilyEnt.WallType == 1 || FamilyEnt.WallType == 2)
                {
                    // A left-hole width within 0.00328 of zero is treated as no left hole, so that
                    // segment is omitted and only the right hole appears.
                    if (!CommonExpand.IsAlmostEqualTo(this.Hole_Width_Left, 0d, 0.00328))
                    {
                        // "D2" pads to at least two digits, so 900 becomes "09"; a value of 10000
                        // or more still prints three digits.
                        sb.Append(((int)(this.Hole_Width_Left / 100d)).ToString("D2"));
                        sb.Append(((int)(this.Hole_Height_Left / 100d)).ToString("D2"));
                        sb.Append("-");
                    }
                    sb.Append(((int)(this.Hole_Width_Right / 100d)).ToString("D2"));
                    sb.Append(((int)(this.Hole_Height_Right / 100d)).ToString("D2"));
                    sb.Append("-");
                }
                return sb.ToString();
            }
        }

        #region 功能区域

        /// <summary>
        /// 初始化族实体内容
        /// </summary>
        protected override void OnInit_FamilySymbol()
        {
            // The base initialization runs first so that the inherited parameters read below
            // already hold their stored values.
            base.OnInit_FamilySymbol();

            // Rebar rows and levels are initialized before the sentinel checks, which then read
            // the now-populated parameters.
            this.InitRebar_Bottom();
            this.InitRebar_Lumbar();

            this.Level_Init();
            this.Checked_Init();

            // Each -1 or "-1" marks a parameter never set; only those are replaced, so stored user
            // values are left untouched.
            if (AseismaticLevel == "-1")
            {
                SetValue(AseismaticLevelProperty, "三级抗震");
            }
            if (IsRoughFace == -1)
            {
                SetValue(IsRoughFaceProperty, 1);
            }
            if (KeySlot_IsNeed == -1)
            {
                SetValue(KeySlot_IsNeedProperty, 0);
            }
            if (Hoist_IsAssignCore == -1)
            {
                SetValue(Hoist_IsAssignCoreProperty, 0);
            }

            // AseismaticLevel and ConcreteStrength are defaulted before the hook-length block
            // below because the anchorage lookup reads both.
            if (ConcreteStrength == "-1")
            {
                SetValue(ConcreteStrengthProperty, "C30");
            }
            //拉结筋弯钩
            if (HoopingH_OutType_Left == -1)
            {
                // 210 is the fallback kept when the anchorage lookup throws, because the empty
                // catch leaves the variable unchanged.
                double la = 210;
                try
                {
                    // The fourth seismic grade and the non-seismic grade use the plain anchorage
                    // length; every other grade uses the seismic lookup with the Anti grade
                    // number.
                    if (AseismaticLevel == "四级抗震" || AseismaticLevel == "非抗震")
                    {
                        la = AnchorageLengthUtils.Instance.GetLength_La(Level_Hooping, ConcreteStrength, Diameter_Hooping);
                    }
                    else
                    {
                        la = AnchorageLengthUtils.Instance.GetLength_LaE(Level_Hooping, ConcreteStrength, Diameter_Hooping, Anti);
                    }
                }
                catch
                {
                }
                // Hooping type 3 contributes no radius; otherwise half the left diameter is
                // subtracted from each candidate length.
                double rr = Hooping_Type_Left == 3 ? 0 : Hooping_Diameter_Left / 2d;
                // Matches the stored b2 against 0.6, 0.8, 1.0 and 1.2 times la plus 10 minus rr,
                // in that order, storing index 0 to 3, or 4 when none matches. With la 210 and
                // diameter 8 (rr 4) the candidates are 132, 174, 216 and 258.
                if (CommonExpand.IsAlmostEqualTo(HoopingH_b2_Left, 0.6 * la + 10 - rr, 0.00328))
                {
                    SetValue(HoopingH_OutType_LeftProperty, 0);
                }
                else if (CommonExpand.IsAlmostEqualTo(HoopingH_b2_Left, 0.8 * la + 10 - rr, 0.00328))
                {
                    SetValue(HoopingH_OutType_LeftProperty, 1);
                }
                else if (CommonExpand.IsAlmostEqualTo(HoopingH_b2_Left, la + 10 - rr, 0.00328))
                {
                    SetValue(HoopingH_OutType_LeftProperty, 2);
                }
                else if (CommonExpand.IsAlmostEqualTo(HoopingH_b2_Left, 1.2 * la + 10 - rr, 0.00328))
                {
                    SetValue(HoopingH_OutType_LeftProperty, 3);
                }
                else
                {
                    SetValue(HoopingH_OutType_LeftProperty, 4);
                }
            }
            // Same derivation as the left side, using the right hooping type, diameter and b2, so
            // both sides must be kept in step when editing.
            if (HoopingH_OutType_Right == -1)
            {
                double la = 210;
                try
                {
                    if (AseismaticLevel == "四级抗震" || AseismaticLevel == "非抗震")
                    {
                        la = AnchorageLengthUtils.Instance.GetLength_La(Level_Hooping, ConcreteStrength, Diameter_Hooping);
                    }
                    else
                    {
                        la = AnchorageLengthUtils.Instance.GetLength_LaE(Level_Hooping, ConcreteStrength, Diameter_Hooping, Anti);
                    }
                }
                catch
                {
                }
                double rr = Hooping_Type_Right == 3 ? 0 : Hooping_Diameter_Right / 2d;
                if (CommonExpand.IsAlmostEqualTo(HoopingH_b2_Right, 0.6 * la + 10 - rr, 0.00328))
                {
                    SetValue(HoopingH_OutType_RightProperty, 0);
                }
                else if (CommonExpand.IsAlmostEqualTo(HoopingH_b2_Right, 0.8 * la + 10 - rr, 0.00328))
                {
                    SetValue(HoopingH_OutType_RightProperty, 1);
                }
                else if (CommonExpand.IsAlmostEqualTo(HoopingH_b2_Right, la + 10 - rr, 0.00328))
                {
                    SetValue(HoopingH_OutType_RightProperty, 2);
                }
                else if (CommonExpand.IsAlmostEqualTo(HoopingH_b2_Right, 1.2 * la + 10 - rr, 0.00328))
                {
                    SetValue(HoopingH_OutType_RightProperty, 3);
                }
                else
                {
                    SetValue(HoopingH_OutType_RightProperty, 4);
                }
            }
            //键槽是否通长
            if (KeySlot_IsThrough == -1)
            {
                // The key slot is marked through-length when its width exceeds the thickness plus
                // twice the thickness difference. With thickness 200 and difference 10 the
                // threshold is 220, so width 230 gives 1 and 220 gives 0.
                if (KeySlot_Width > Thickness + 2 * KeySlot_ThicknessDiff)
                {
                    SetValue(KeySlot_IsThroughProperty, 1);
                }
                else
                {
                    SetValue(KeySlot_IsThroughProperty, 0);
                }
            }
            //墙顶抗剪类型
            if (WallTopType == -1)
            {
                // The eight vertical-rebar out types, four per side, decide the wall-top type: all
                // 1 gives 2, all 2 gives 3, every top 1 with every bottom 2 gives 1, and any other
                // mix gives 0.
                if (RebarV_3a_OutTypeTop_Left == 1 && RebarV_3a_OutTypeBottom_eft == 1 && RebarV_2ZaL_OutTypeTop_Left == 1 && RebarV_2ZaL_OutTypeBottom_Left == 1 &&
                    RebarV_3a_OutTypeTop_Right == 1 && RebarV_3a_OutTypeBottom_Right == 1 && RebarV_2ZaL_OutTypeTop_Right == 1 && RebarV_2ZaL_OutTypeBottom_Right == 1)
                {
                    SetValue(WallTopTypeProperty, 2);
                }
                else if (RebarV_3a_OutTypeTop_Left == 2 && RebarV_3a_OutTypeBottom_eft == 2 && RebarV_2ZaL_OutTypeTop_Left == 2 && RebarV_2ZaL_OutTypeBottom_Left == 2 &&
                    RebarV_3a_OutTypeTop_Right == 2 && RebarV_3a_OutTypeBottom_Right == 2 && RebarV_2ZaL_OutTypeTop_Right == 2 && RebarV_2ZaL_OutTypeBottom_Right == 2)
                {
                    SetValue(WallTopTypeProperty, 3);
                }
                else if (RebarV_3a_OutTypeTop_Left == 1 && RebarV_3a_OutTypeBottom_eft == 2 && RebarV_2ZaL_OutTypeTop_Left == 1 && RebarV_2ZaL_OutTypeBottom_Left == 2 &&
                    RebarV_3a_OutTypeTop_Right == 1 && RebarV_3a_OutTypeBottom_Right == 2 && RebarV_2ZaL_OutTypeTop_Right == 1 && RebarV_2ZaL_OutTypeBottom_Right == 2)
                {
                    SetValue(WallTopTypeProperty, 1);
                }
                else
                {
                    SetValue(WallTopTypeProperty, 0);
                }
            }
            if (Sleeve_Type == "-1")
            {
                SetValue(Sleeve_TypeProperty, "半灌浆");
            }
            if (RebarV_3d_Length_Out == -1)
            {
                // Derived as RebarV_3d_Length plus Protect_Thickness minus the right hole's
                // location and height. With 3000, 20, 0 and 2100 this stores 920.
                SetValue(RebarV_3d_Length_OutProperty, RebarV_3d_Length + Protect_Thickness - Hole_Location_Right - Hole_Height_Right);
            }
            // Hoist initialization runs last, after all other sentinels are resolved.
            this.InitHoist();
        }

        protected override void OnAdjustToRule_AfterInit()
        {
            base.OnAdjustToRule_AfterInit();
            // Sleeve products are initialized only after the base rule adjustment has run.
            this.InitSleeveProductEnt();
        }

        protected override bool OnJudgeIsChnaged_FamilySymbol(JudgeIsChnagedTypeENUM judgeIsChnagedType)
        {
            // The hoist checks run only for Apply; any other judge type goes straight to the rebar
            // comparison.
            if (judgeIsChnagedType == JudgeIsChnagedTypeENUM.Apply)
            {
                // Hoist type 3 requires the nut's element id and type 2 requires the sling's
                // element id to be among the wall view model's hoist products; a missing match
                // throws with a message asking for reselection instead of returning a result.
                if (Hoist_Type == 3 && FamilyEnt.WallViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == this.Nut_ElementId) == null)
                {
                    throw new Exception("当前内埋式螺母未在预埋件选型中，需重新选择");
                }
                if (Hoist_Type == 2 && FamilyEnt.WallViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == this.Sling_ElementId) == null)
                {
                    throw new Exception("当前吊钉未在预埋件选型中，需重新选择");
                }
            }
           
            // Returns true at the first row or entry reporting a change, bottom rows before lumbar
            // rows; false only when every one reports no change, including when both row lists are
            // empty.
            foreach (RebarBottomRowEnt rr in this.Rebar_Bottom_Rows)
            {
                if (rr.JudgeIsChanged() == true)
                {
                    return true;
                }
                foreach (RebarBottomEnt rrr in rr.Reber_Bottoms)
                {
                    if (rrr.JudgeIsChanged() == true)
                    {
                        return true;
                    }
                }
            }
            foreach (RebarLumbarRowEnt rr in this.Rebar_Lumbar_Rows)
            {
                if (rr.JudgeIsChanged() == true)
                {
                    return true;
                }
                foreach (RebarLumbarEnt rrr in rr.Reber_Lumbars)
                {
                    if (rrr.JudgeIsChanged() == true)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        protected override void OnReloadPropertyDefaultValues_FamilySymbol(Element element)
        {
            // The base reload runs first, then every row and each of its entries reloads from the
            // same element.
            base.OnReloadPropertyDefaultValues_FamilySymbol(element);
            
            foreach (RebarBottomRowEnt rr in this.Rebar_Bottom_Rows)
            {
                rr.ReloadPropertyDefaultValues(element);
                foreach (RebarBottomEnt rrr in rr.Reber_Bottoms)
                {
                    rrr.ReloadPropertyDefaultValues(element);
                }
            }
            foreach (RebarLumbarRowEnt rr in this.Rebar_Lumbar_Rows)
            {
                rr.ReloadPropertyDefaultValues(element);
                foreach (RebarLumbarEnt rrr in rr.Reber_Lumbars)
                {
                    rrr.ReloadPropertyDefaultValues(element);
                }
            }
        }

        protected override void OnWriteParamValues_FamilySymbol()
        {
            base.OnWriteParamValues_FamilySymbol();
            
            // Rows and entries all write into this instance's family type after the base
            // parameters are written.
            foreach (RebarBottomRowEnt rr in this.Rebar_Bottom_Rows)
            {
                rr.WriteParamValues(this.Fs);
                foreach (RebarBottomEnt rrr in rr.Reber_Bottoms)
                {
                    rrr.WriteParamValues(this.Fs);
                }
            }
            foreach (RebarLumbarRowEnt rr in this.Rebar_Lumbar_Rows)
            {
                rr.WriteParamValues(this.Fs);
                foreach (RebarLumbarEnt rrr in rr.Reber_Lumbars)
                {
                    rrr.WriteParamValues(this.Fs);
                }
            }
        }
        protected override void OnSetDefaultValues_FamilySymbol()
        {
            base.OnSetDefaultValues_FamilySymbol();
            // Defaults are applied to every row and entry before UpdateAnchorageValue runs, so the
            // anchorage update reads the reset values.
            foreach (RebarBottomRowEnt rr in this.Rebar_Bottom_Rows)
            {
                rr.SetDefaultValues();
                foreach (RebarBottomEnt rrr in rr.Reber_Bottoms)
                {
                    rrr.SetDefaultValues();
                }
            }
            foreach (RebarLumbarRowEnt rr in this.Rebar_Lumbar_Rows)
            {
                rr.SetDefaultValues();
                foreach (RebarLumbarEnt rrr in rr.Reber_Lumbars)
                {
                    rrr.SetDefaultValues();
                }
            }
            UpdateAnchorageValue();
        }

        protected override void OnRestoreToDefaultValues_FamilySymbol()
        {
            base.OnRestoreToDefaultValues_FamilySymbol();
            // After every row and entry is restored, Update is called on each entry (rows
            // themselves are not updated) to refresh them from the restored values.
            foreach (RebarBottomRowEnt rr in this.Rebar_Bottom_Rows)
            {
                rr.RestoreToDefaultValues();
                foreach (RebarBottomEnt rrr in rr.Reber_Bottoms)
                {
                    rrr.RestoreToDefaultValues();
                }
            }
            foreach (RebarLumbarRowEnt rr in this.Rebar_Lumbar_Rows)
            {
                rr.RestoreToDefaultValues();
                foreach (RebarLumbarEnt rrr in rr.Reber_Lumbars)
                {
                    rrr.RestoreToDefaultValues();
                }
            }
            this.Rebar_Bottom_Rows.ForEach(p => { p.Reber_Bottoms.ForEach(pp => pp.Update()); });
            this.Rebar_Lumbar_Rows.ForEach(p => { p.Reber_Lumbars.ForEach(pp => pp.Update()); });
        }

        protected override IEnumerable<KeyValuePair<string, object>> OnGetValues_FamilySymbol()
        {
            // Produces a flat list in a fixed order: each bottom row followed by its entries, then
            // each lumbar row followed by its entries; empty row lists yield an empty list.
            List<KeyValuePair<string, object>> pairs = new List<KeyValuePair<string, object>>();
            foreach (RebarBottomRowEnt rr in this.Rebar_Bottom_Rows)
            {
                pairs.AddRange(rr.GetKeyValues());
                foreach (RebarBottomEnt rrr in rr.Reber_Bottoms)
                {
                    pairs.AddRange(rrr.GetKeyValues());
                }
            }
            foreach (RebarLumbarRowEnt rr in this.Rebar_Lumbar_Rows)
            {
                pairs.AddRange(rr.GetKeyValues());
                foreach (RebarLumbarEnt rrr in rr.Reber_Lumbars)
                {
                    pairs.AddRange(rrr.GetKeyValues());
                }
            }
            return pairs;
        }

        protected override void OnPasteValues_FamilySymbol(IEnumerable<KeyValuePair<string, object>> pairs)
        {
            // Index loops over the same order as OnGetValues_FamilySymbol; every row and entry
            // receives the whole pair set and picks its own keys from it.
            for (int i = 0; i < this.Rebar_Bottom_Rows.Count; i++)
            {
                this.Rebar_Bottom_Rows[i].PasteValues(pairs);
                for (int j = 0; j < this.Rebar_Bottom_Rows[i].Reber_Bottoms.Count; j++)
                {
                    this.Rebar_Bottom_Rows[i].Reber_Bottoms[j].PasteValues(pairs);
                }
            }
            for (int i = 0; i < this.Rebar_Lumbar_Rows.Count; i++)
            {
                this.Rebar_Lumbar_Rows[i].PasteValues(pairs);
                for (int j = 0; j < this.Rebar_Lumbar_Rows[i].Reber_Lumbars.Count; j++)
                {
                    this.Rebar_Lumbar_Rows[i].Reber_Lumbars[j].PasteValues(pairs);
                }
            }
        }

        protected override Dictionary<RevitParamProperty, RevitParamValue> OnGetKeyValueDic_FamilySymbol()
        {
            // Dictionary.Add throws an ArgumentException on a repeated key, so the parameter
            // properties across all rows and entries must be distinct or this method fails.
            Dictionary<RevitParamProperty, RevitParamValue> dictionary = new Dictionary<RevitParamProperty, RevitParamValue>();
            foreach (RebarBottomRowEnt rr in this.Rebar_Bottom_Rows)
            {
                foreach (KeyValuePair<RevitParamProperty, RevitParamValue> kv in rr.GetKeyValueDic())
                {
                    dictionary.Add(kv.Key, kv.Value);
                }
                foreach (RebarBottomEnt rrr in rr.Reber_Bottoms)
                {
                    foreach (KeyValuePair<RevitParamProperty, RevitParamValue> kv in rrr.GetKeyValueDic())
                    {
                        dictionary.Add(kv.Key, kv.Value);
                    }
                }
            }
            foreach (RebarLumbarRowEnt rr in this.Rebar_Lumbar_Rows)
            {
                foreach (KeyValuePair<RevitParamProperty, RevitParamValue> kv in rr.GetKeyValueDic())
                {
                    dictionary.Add(kv.Key, kv.Value);
                }
                foreach (RebarLumbarEnt rrr in rr.Reber_Lumbars)
                {
                    foreach (KeyValuePair<RevitParamProperty, RevitParamValue> kv in rrr.GetKeyValueDic())
                    {
                        dictionary.Add(kv.Key, kv.Value);
                    }
                }
            }

            return dictionary;
        }

        protected override bool OnIsSimilarTo_FamilySymbol(IEnumerable<KeyValuePair<string, object>> pairs)
        {
            // Returns false at the first row or entry not similar to the pairs, and true when all
            // are similar or both row lists are empty.
            for (int i = 0; i < this.Rebar_Bottom_Rows.Count; i++)
            {
                if (!this.Rebar_Bottom_Rows[i].IsSimilarTo(pairs))
                {
                    return false;
                }
                for (int j = 0; j < this.Rebar_Bottom_Rows[i].Reber_Bottoms.Count; j++)
                {
                    if (!this.Rebar_Bottom_Rows[i].Reber_Bottoms[j].IsSimilarTo(pairs))
                    {
                        return false;
                    }
                }
            }
            for (int i = 0; i < this.Rebar_Lumbar_Rows.Count; i++)
            {
                if (!this.Rebar_Lumbar_Rows[i].IsSimilarTo(pairs))
                {
                    return false;
                }
                for (int j = 0; j < this.Rebar_Lumbar_Rows[i].Reber_Lumbars.Count; j++)
                {
                    if (!this.Rebar_Lumbar_Rows[i].Reber_Lumbars[j].IsSimilarTo(pairs))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        protected override IEnumerable<KeyValuePair<string, object>> OnSaveHistory_FamilySymbol()
        {
            // Mirrors OnGetValues_FamilySymbol but gathers history key values, in the same
            // row-then-entry order.
            List<KeyValuePair<string, object>> pairs = new List<KeyValuePair<string, object>>();
            foreach (RebarBottomRowEnt rr in this.Rebar_Bottom_Rows)
            {
                pairs.AddRange(rr.GetHistoryKeyValues());
                foreach (RebarBottomEnt rrr in rr.Reber_Bottoms)
                {
                    pairs.AddRange(rrr.GetHistoryKeyValues());
                }
            }
            foreach (RebarLumbarRowEnt rr in this.Rebar_Lumbar_Rows)
            {
                pairs.AddRange(rr.GetHistoryKeyValues());
                foreach (RebarLumbarEnt rrr in rr.Reber_Lumbars)
                {
                    pairs.AddRange(rrr.GetHistoryKeyValues());
                }
            }
            return pairs;
        }

        protected override void OnRevokeHistory_FamilySymbol()
        {
            base.OnRevokeHistory_FamilySymbol();
            // Anchorage values are recomputed after the base revert so they match the restored
            // parameters.
            this.UpdateAnchorageValue();
        }

        #region 区分不同版本的同名构件

        public override bool IsSameTo(ExteriorWallFamilySymbolEnt ent)
        {
            // Only keys reported by the other entity are checked; the six keys listed below are
            // skipped, so types differing only in those dimensions can still count as the same
            // here.
            foreach (KeyValuePair<string, object> kv in ent.GetKeyValues())
            {
                if (kv.Key == "墙长L" || kv.Key == "座浆厚度" || kv.Key == "调节高度△"
                    || kv.Key == "板厚" || kv.Key == "外叶板左突出" || kv.Key == "外叶板右突出")
                {
                    continue;
                }
                else
                {
                    // The inner search stops at the first property whose Revit name equals the
                    // key; two nulls or Equals-equal values move on to the next key, any other
                    // value returns false, and a key with no matching property is ignored.
                    foreach (KeyValuePair<RevitParamProperty, RevitParamValue> pp in this.propertyValueDic)
                    {
                        if (pp.Key.RevitParamName == kv.Key)
                        {
                            if (pp.Value.Value == null && kv.Value == null)
                            {
                                break;
                            }
                            else if (pp.Value.Value != null && pp.Value.Value.Equals(kv.Value))
                            {
                                break;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            // Reaching this line means no compared key differed, so the final verdict comes from
            // the base comparison.
            return base.IsSameTo(ent);
        }

        #endregion

        #endregion

        #region 基本
        public double Height_Wall
        {
            get
            {
                return (double)this.GetValue(ExteriorWallFamilySymbolEnt_Door.Height_WallProperty);
            }
            set
            {
                // The setter rejects a height not above the right hole's location plus height: it
                // shows a message and returns without storing. With location 0 and hole height
                // 2100, 2100 is refused and 2101 is kept.
                if ((value - this.Hole_Location_Right - Hole_Height_Right) <= 0)
                {
                    BeePCMessageBox.Show("墙高不得低于洞口高度");
                    return;
                }
                this.SetValue(ExteriorWallFamilySymbolEnt_Door.Height_WallProperty, value, true, true);
            }
        }

        public double Floor_Thickness
        {
            get
            {
                // Each getter unboxes the stored object with a direct cast, so a value stored as a
                // different type, such as a boxed int, throws InvalidCastException.
                return (double)this.GetValue(ExteriorWallFamilySymbolEnt_Door.Floor_ThicknessProperty);
            }
            set
            {
                this.SetValue(ExteriorWallFamilySymbolEnt_Door.Floor_ThicknessProperty, value, true, true);
            }
        }

        public double Height_Modify
        {
            get
            {
                return (double)this.GetValue(ExteriorWallFamilySymbolEnt_Door.Height_ModifyProperty);
            }
            set
            {
                this.SetValue(ExteriorWallFamilySymbolEnt_Door.Height_ModifyProperty, value, true, true);
            }
        }

        public double Pedestal_Thickness
        {
            get
            {
                return (double)this.GetValue(ExteriorWallFamilySymbolEnt_Door.Pedestal_ThicknessProperty);
            }
            set
            {
                this.SetValue(ExteriorWallFamilySymbolEnt_Door.Pedestal_ThicknessProperty, value, true, true);
            }
        }

        public double Thickness
        {
            get
            {
                return (double)this.GetValue(ExteriorWallFamilySymbolEnt_Door.ThicknessProperty);
            }
            set
            {
                this.SetValue(ExteriorWallFamilySymbolEnt_Door.ThicknessProperty, value, true, true);
            }
        }

        public double Width_Left
        {
            get
            {
                return (double)this.GetValue(ExteriorWallFamilySymbolEnt_Door.Width_LeftProperty);
            }
            set
            {
                this.SetValue(ExteriorWallFamilySymbolEnt_Door.Width_LeftProperty, value, true, true);
            }
        }

        public double Width_Right
        {
            get
            {
                return (double)this.GetValue(ExteriorWallFamilySymbolEnt_Door.Width_RightProperty);
            }
            set
            {
                this.SetValue(ExteriorWallFamilySymbolEnt_Door.Width_RightProperty, value, true, true);
            }
        }

        public double Qr_Left
        {
            get
            {
                return (double)this.GetValue(ExteriorWallFamilySymbolEnt_Door.Qr_LeftProperty);
            }
            set
            {
                this.SetValue(ExteriorWallFamilySymbolEnt_Door.Qr_LeftProperty, value, true, true);
            }
        }

        public double Qr_Right
        {
            get
            {
                return (double)this.GetValue(ExteriorWallFamilySymbolEnt_Door.Qr_RightProperty);
            }
            set
            {
                this.SetValue(ExteriorWallFamilySymbolEnt_Door.Qr_RightProperty, value, true, true);
            }
        }
        public double Protect_Thickness
        {
            get
            {
                return (double)this.GetValue(ExteriorWallFamilySymbolEnt_Door.Protect_ThicknessProperty);
            }
            set
            {
                this.SetValue(ExteriorWallFamilySymbolEnt_Door.Protect_ThicknessProperty, value, true, true);
            }
        }
        #endregion
        #region 配筋
        public override string AseismaticLevel
        {
            get
            {
                return (string)this.GetValue(ExteriorWallFamilySymbolEnt_Door.AseismaticLevelProperty);
            }
            set
            {
                this.SetValue(ExteriorWallFamilySymbolEnt_Door.AseismaticLevelProperty, value, true, true);
            }
        }

        public int Anti
        {
            get
            {
                // Maps the first four seismic grades to 1 to 4; any other string, including the
                // non-seismic grade and the "-1" sentinel, returns 1.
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

        #endregion
        #region 剪力墙
        public int AseismaticLevel_IsVisible_2LbL
        {
            get
            {
                // Read as an int flag; like the other int-backed properties, the cast throws if
                // the stored value is not a boxed int.
                return (int)this.GetValue(ExteriorWallFamilySymbolEnt_Door.AseismaticLevel_IsVisible_2LbLProperty);
            }
            set
            {
                this.SetValue(ExteriorWallFamilySymbolEnt_Door.AseismaticLevel_IsVisible_2LbLProperty, value, true, true);
            }
        }

        public int AseismaticLevel_IsVisible_2LbR
        {
            get
            {
                return (int)this.GetValue(ExteriorWallFamilySymbolEnt_Door.AseismaticLevel_IsVisible_2LbRProperty);
            }
            set
            {
                this.SetValue(ExteriorWallFamilySymbolEnt_Door.AseismaticLevel_IsVisible_2LbRProperty, value, true, true);
            }
        }

        public int IsVisible_2GaL_Left
        {
            get
            {
                return (int)this.GetValue(ExteriorWallFamilySymbolEnt_Door.IsVisible_2GaL_LeftProperty);
            }
            set
            {
                this.SetValue(ExteriorWallFamilySymbolEnt_Door.IsVisible_2GaL_LeftProperty, value, true, true);
            }
        }

        public int IsVisible_2GaL_Right
        {
            get
            {
                return (int)this.GetValue(ExteriorWallFamilySymbolEnt_Door.IsVisible_2GaL_RightProperty);
            }
            set
            {
                this.SetValue(ExteriorWallFamilySymbolEnt_Door.IsVisible_2GaL_RightProperty, value, true, true);
            }
        }

        public int IsVisible_2GcL_Left
        {
            get
            {
                return (int)this.GetValue(ExteriorWallFamilySymbolEnt_Door.IsVisible_2GcL_LeftProperty);
            }
            set
            {
                this.SetValue(ExteriorWallFamilySymbolEnt_Door.IsVisible_2GcL_LeftProperty, value, true, true);
            }
        }

        public int IsVisible_2GcL_Right
        {
            get
            {
                return (int)this.GetValue(ExteriorWallFamilySymbolEnt_Door.IsVisible_2GcL_RightProperty);
            }
            set
            {
                this.SetValue(ExteriorWallFamilySymbolEnt_Door.IsVisible_2GcL_RightProperty, value, true, true);
            }
        }

        public int IsVisible_2GaLTop_Left
        {
            get
            {
                return (int)this.GetValue(ExteriorWallFamilySymbolEnt_Door.IsVisible_2GaLTop_LeftProperty);
            }
            set
            {
                this.SetValue(ExteriorWallFamilySymbolEnt_Door.IsVisible_2GaLTop_LeftProperty, value, true, true);
            }
        }

        public int IsVisible_2GaLTop_Right
        {
            get
            {
                return (int)this.GetValue(ExteriorWallFamilySymbolEnt_Door.IsVisible_2GaLTop_RightProperty);
            }
            set
            {
                this.SetValue(ExteriorWallFamilySymbolEnt_Door.IsVisible_2GaLTop_RightProperty, value, true, true);
            }
        }

        public int IsVisible_2GdLast_Left
        {
            get
            {
                return (int)this.GetValue(ExteriorWallFamilySymbolEnt_Door.IsVisible_2GdLast_LeftProperty);
            }
            set
            {
                this.SetValue(ExteriorWallFamilySymbolEnt_Door.IsVisible_2GdLast_LeftProperty, value, true, true);
            }
        }

        public int IsVisible_2GdLast_Right
        {
            get
            {
                return (int)this.GetValue(ExteriorWallFamilySymbolEnt_Door.IsVisible_2GdLast_RightProperty);
            }
            set
            {
                this.SetValue(ExteriorWallFamilySymbolEnt_Door.IsVisible_2GdLast_RightProperty, value, true, true);
            }
        }

        public int IsVisible_Edge2ZbL_Left
        {
            get
            {
                return (int)this.GetValue(ExteriorWallFamilySymbolEnt_Door.IsVisible_Edge2ZbL_LeftProperty);
            }
            set
            {
                this.SetValue(ExteriorWallFamilySymbolEnt_Door.IsVisible_Edge2ZbL_LeftProperty, value, true, true);
            }
        }

        public int IsVisible_Edge2ZbL_Right
        {
            get
            {
                return (int)this.GetValue(ExteriorWallFamilySymbolEnt_Door.IsVisible_Edge2ZbL_RightProperty);
            }
            set
            {
                this.SetValue(ExteriorWallFamilySymbolEnt_Door.IsVisible_Edge2ZbL_RightProperty, value, true, true);
            }
        }
        #endregion
    }
}
