/*
 * Models a precast stair flight as a Revit family type. Its many named parameters are registered
 * once as static descriptors and read or written through the base class's GetValue and SetValue.
 * From them it derives the slope geometry and lays out every rebar, hanging point, drip line,
 * anti-skid slot and dimension in one local frame: x runs up the flight with the lower landing at
 * negative x, y spans the width centred on zero, and z is height. Parameter edits pass through
 * OnPC_ParamChanging, which can veto a value, and OnPC_ParamChanged, which updates linked
 * parameters and renames the type as an LT- prefix plus a Jnn suffix. Each Get* method builds a
 * fresh list from the current values on every call. The GetRebarImageInfo_* methods call them
 * again and flatten the first child of each kind into 2D points and lengths, some of them picking
 * children by the ID bands that GetRebars_Strong_Straight sets through a static counter.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_Model.PCDataModel.DetailTable;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Media;
using Point = System.Windows.Point;
using Transform = Autodesk.Revit.DB.Transform;

namespace BeePC_Model.ParamModel
{
    public class StairFamilySymbolEnt : BeePCFamilySymbolEnt<StairFamilyEnt>, IBeePCHost_Stair
    {
        #region RevitParams

        #region 常用参数

        /// <summary>
        /// Main outline parameters. Each descriptor pairs a parameter name with a display label and
        /// two numbers, -100000 and 100000 for most. The typed properties further down read and
        /// write through these descriptors, and Cube, NamePrefix, D1, D2 and every layout method
        /// read those properties. Renaming a parameter string here therefore changes what all the
        /// geometry is built from.
        /// </summary>
        public static RevitParamProperty Stair_WidthProperty = RevitParamProperty.Register_Double("Stair_Width", "楼梯宽度", -100000, 100000);
        public static RevitParamProperty Stair_ThicknessProperty = RevitParamProperty.Register_Double("Stair_Thickness", "楼梯厚度", -100000, 100000);
        public static RevitParamProperty FirstStep_WidthProperty = RevitParamProperty.Register_Double("FirstStep_Width", "第一踏步宽", -100000, 100000);
        public static RevitParamProperty FirstStep_HeightProperty = RevitParamProperty.Register_Double("FirstStep_Height", "第一踏步高", -100000, 100000);
        public static RevitParamProperty EndStep_WidthProperty = RevitParamProperty.Register_Double("EndStep_Width", "休息平台宽度", -100000, 100000);
        public static RevitParamProperty EndStep_HeightProperty = RevitParamProperty.Register_Double("EndStep_Height", "休息平台厚度", -100000, 100000);
        /// <summary>
        /// The total run and total rise of the steps are registered with 1 as the lower figure
        /// instead of -100000. Step_Width, Step_Height and Angle divide by or through these totals,
        /// and Angle in turn feeds D1, D2 and every sloped bar and dimension.
        /// </summary>
        public static RevitParamProperty Steps_WidthProperty = RevitParamProperty.Register_Double("Steps_Width", "踏步总宽", 1, 100000);
        public static RevitParamProperty Steps_HeightProperty = RevitParamProperty.Register_Double("Steps_Height", "踏步总高", 1, 100000);
        /// <summary>
        /// The number of steps is an integer parameter. Step_Width divides the run by Steps_Count -
        /// 1 and Step_Height divides the rise by Steps_Count. OnPC_ParamChanging refuses any value
        /// below 1, and GetAntiSkidSlots emits one slot per step.
        /// </summary>
        public static RevitParamProperty Steps_CountProperty = RevitParamProperty.Register_Int("Steps_Count", "踏步数");

        /// <summary>
        /// Concrete cover is registered through the generic Register with typeof(double) rather
        /// than Register_Double. Every layout method subtracts it from each outer face before
        /// placing bars, so it shifts all rebar positions at once.
        /// </summary>
        public static RevitParamProperty MaskantThinknessProperty = RevitParamProperty.Register("MaskantThinkness", typeof(double), "保护层厚度");
        /// <summary>
        /// An expanded string parameter whose registered default is "-1". OnInit_FamilySymbol
        /// treats "-1" as unset and replaces it with the last entry of AseismaticLevels.
        /// </summary>
        public static RevitParamProperty AseismaticLevelProperty = RevitParamProperty.Register_ExpandParam_String("AseismaticLevel", null, "-1");


        /// <summary>
        /// Upper-landing ears. Ear_Type picks the sides: 1 adds Ear_Width1 on the negative-y side,
        /// 2 adds Ear_Width2 on the positive-y side, 3 adds both, and any other value adds neither.
        /// Hooping_Up_a2, GetHoopings_Up, GetRebars_Strong_Straight and GetDimension_FromTop all
        /// use this same test.
        /// </summary>
        public static RevitParamProperty Ear_Width1Property = RevitParamProperty.Register_Double("Ear_Width1", "挑耳宽度1", 1, 100000);
        public static RevitParamProperty Ear_Width2Property = RevitParamProperty.Register_Double("Ear_Width2", "挑耳宽度2", 1, 100000);
        public static RevitParamProperty Ear_TypeProperty = RevitParamProperty.Register_Int("Ear_Type", "挑耳位置");


        /// <summary>
        /// Lower-landing ear widths use 0 as their lower figure because OnPC_ParamChanged writes 0
        /// into the side that Ear_Type_Down leaves without an ear.
        /// </summary>
        public static RevitParamProperty Ear_Width1_DownProperty = RevitParamProperty.Register_Double("Ear_Width1_Down", "下挑耳宽度1", 0, 100000);
        public static RevitParamProperty Ear_Width2_DownProperty = RevitParamProperty.Register_Double("Ear_Width2_Down", "下挑耳宽度2", 0, 100000);
        /// <summary>
        /// An expanded int parameter whose default is -1. OnInit_FamilySymbol turns -1 into 0.
        /// Whenever this value changes, OnPC_ParamChanged presets both lower ear widths from it.
        /// </summary>
        public static RevitParamProperty Ear_Type_DownProperty = RevitParamProperty.Register_ExpandParam_Int("Ear_Type_Down", null, -1);


        //箍筋信息
        public static RevitParamProperty Hooping_Up_a1Property = RevitParamProperty.Register_Double("Hooping_Up_a1", "上箍筋a1", -100000, 100000);
        /// <summary>
        /// Distance from the negative-y edge of the landing, ears included, to the first regularly
        /// spaced lower hoop. The regular hoops then follow at Hooping_Down_Distance.
        /// </summary>
        public static RevitParamProperty Hooping_Down_a1Property = RevitParamProperty.Register_Double("Hooping_Down_a1", "下箍筋a1", -100000, 100000);
        /// <summary>
        /// Hoop spacings use 10 as their lower figure. They are divisors in Hooping_*_a2,
        /// GetHoopings_* and the rebar-mode top-view dimensions.
        /// </summary>
        public static RevitParamProperty Hooping_Up_DistanceProperty = RevitParamProperty.Register_Double("Hooping_Up_Distance", "上箍筋间距", 10, 100000);
        public static RevitParamProperty Hooping_Down_DistanceProperty = RevitParamProperty.Register_Double("Hooping_Down_Distance", "下箍筋间距", 10, 100000);
        public static RevitParamProperty Hooping_Up_DiameterProperty = RevitParamProperty.Register_Double("Hooping_Up_Diameter", "上箍筋直径", -100000, 100000);
        public static RevitParamProperty Hooping_Down_DiameterProperty = RevitParamProperty.Register_Double("Hooping_Down_Diameter", "下箍筋直径", -100000, 100000);
        /// <summary>
        /// Straight hook lengths are stored values, not derived on read. OnPC_ParamChanged rewrites
        /// both of them from the hoop diameters whenever Hooping_HookLengthType changes, and each
        /// hoop child receives them.
        /// </summary>
        public static RevitParamProperty Hooping_Up_HookLengthProperty = RevitParamProperty.Register_Double("Hooping_Up_HookLength", "上箍筋弯勾平直段长度", -100000, 100000);
        public static RevitParamProperty Hooping_Down_HookLengthProperty = RevitParamProperty.Register_Double("Hooping_Down_HookLength", "下箍筋弯勾平直段长度", -100000, 100000);

        /// <summary>
        /// Positions of the two extra end hoops on each landing. DistanceToDown is measured from
        /// the negative-y edge and DistanceToUp from the positive-y edge, both including ears.
        /// DistanceToUp is also subtracted from the width before the regular hoops are counted.
        /// </summary>
        public static RevitParamProperty Hooping_Up_DistanceToDownProperty = RevitParamProperty.Register_Double("Hooping_Up_DistanceToDown", "箍筋距梯上1", -100000, 100000);
        public static RevitParamProperty Hooping_Up_DistanceToUpProperty = RevitParamProperty.Register_Double("Hooping_Up_DistanceToUp", "箍筋距梯上2", -100000, 100000);
        public static RevitParamProperty Hooping_Down_DistanceToDownProperty = RevitParamProperty.Register_Double("Hooping_Down_DistanceToDown", "箍筋距梯下1", -100000, 100000);
        public static RevitParamProperty Hooping_Down_DistanceToUpProperty = RevitParamProperty.Register_Double("Hooping_Down_DistanceToUp", "箍筋距梯下2", -100000, 100000);

        /// <summary>
        /// Uses the same "-1" sentinel as AseismaticLevel. OnInit_FamilySymbol replaces it with
        /// "5d", the first entry of Hooping_HookLengthTypes.
        /// </summary>
        public static RevitParamProperty Hooping_HookLengthTypeProperty = RevitParamProperty.Register_ExpandParam_String("Hooping_HookLengthType", null, "-1");

        //纵筋信息
        public static RevitParamProperty Rebar_Vertical_Up_a1Property = RevitParamProperty.Register_Double("Rebar_Vertical_Up_a1", "上部纵筋a1", -100000, 100000);
        /// <summary>
        /// Offsets of the first top and bottom longitudinal bars from the -Stair_Width/2 edge. Ears
        /// are not counted here. The matching spacings further down have 10 as their lower figure
        /// and divide the remaining width in GetRebars_Vertical and GetDimension_FromTop.
        /// </summary>
        public static RevitParamProperty Rebar_Vertical_Down_a1Property = RevitParamProperty.Register_Double("Rebar_Vertical_Down_a1", "下部纵筋a1", -100000, 100000);
        public static RevitParamProperty Rebar_Vertical_Up_DiameterProperty = RevitParamProperty.Register_Double("Rebar_Vertical_Up_Diameter", "上部纵筋直径", -100000, 100000);
        public static RevitParamProperty Rebar_Vertical_Up_DistanceProperty = RevitParamProperty.Register_Double("Rebar_Vertical_Up_Distance", "上部纵筋间距", 10, 100000);
        public static RevitParamProperty Rebar_Vertical_Down_DiameterProperty = RevitParamProperty.Register_Double("Rebar_Vertical_Down_Diameter", "下部纵筋直径", -100000, 100000);
        public static RevitParamProperty Rebar_Vertical_Down_DistanceProperty = RevitParamProperty.Register_Double("Rebar_Vertical_Down_Distance", "下部纵筋间距", 10, 100000);

        /// <summary>
        /// The distribution bar spacing is measured along the slope in GetRebars_Step, not
        /// horizontally, and the same spacing is labelled in the rebar-mode front dimensions.
        /// </summary>
        public static RevitParamProperty Rebar_Step_DiameterProperty = RevitParamProperty.Register_Double("Rebar_Step_Diameter", "上，下分布筋直径", -100000, 100000);
        public static RevitParamProperty Rebar_Step_DistanceProperty = RevitParamProperty.Register_Double("Rebar_Step_Distance", "上，下分布筋间距", 10, 100000);
        /// <summary>
        /// Edge bar diameters. The two Rebar_Straight distances are the spacings handed to the
        /// layout helper for the straight bars that cross the upper landing (Top) and the lower
        /// landing (Bottom).
        /// </summary>
        public static RevitParamProperty Rebar_Edge_DiameterProperty = RevitParamProperty.Register_Double("Rebar_Edge_Diameter", "边缘加强筋直径", -100000, 100000);
        public static RevitParamProperty Rebar_Straight_DiameterProperty = RevitParamProperty.Register_Double("Rebar_Straight_Diameter", "边缘纵筋直径", -100000, 100000);
        public static RevitParamProperty Rebar_Straight_Distance_TopProperty = RevitParamProperty.Register_Double("Rebar_Straight_Distance_Top", "边缘纵筋1间距", -100000, 100000);
        public static RevitParamProperty Rebar_Straight_Distance_BottomProperty = RevitParamProperty.Register_Double("Rebar_Straight_Distance_Bottom", "边缘纵筋2间距", -100000, 100000);

        //销键信息
        public static RevitParamProperty PinKey_DiameterProperty = RevitParamProperty.Register_Double("PinKey_Diameter", "销键预留洞直径", 1, 100000);
        /// <summary>
        /// Pin key hole sizes and positions. The lower landing holes use PinKey_Up_Diameter and
        /// PinKey_Down_Diameter, while the upper landing holes use PinKey_Diameter for both. Top
        /// and Bottom are measured from the +y and -y edges, Left from the lower outer end, and
        /// Right from the upper outer end.
        /// </summary>
        public static RevitParamProperty PinKey_Up_DiameterProperty = RevitParamProperty.Register_Double("PinKey_Up_Diameter", "销键预留洞上直径", 1, 100000);
        public static RevitParamProperty PinKey_Down_DiameterProperty = RevitParamProperty.Register_Double("PinKey_Down_Diameter", "销键预留洞下直径", 1, 100000);
        public static RevitParamProperty PinKey_Top_DistanceProperty = RevitParamProperty.Register_Double("PinKey_Top_Distance", "销键预留洞距板侧上", 1, 100000);
        public static RevitParamProperty PinKey_Bottom_DistanceProperty = RevitParamProperty.Register_Double("PinKey_Bottom_Distance", "销键预留洞距板侧下", 1, 100000);
        public static RevitParamProperty PinKey_Left_DistanceProperty = RevitParamProperty.Register_Double("PinKey_Left_Distance", "销键预留洞距踏步左", 1, 100000);
        public static RevitParamProperty PinKey_Right_DistanceProperty = RevitParamProperty.Register_Double("PinKey_Right_Distance", "销键预留洞距踏步右", 1, 100000);
        /// <summary>
        /// U-bar parameters. OnPC_ParamChanged copies each new Rebar_PinKey_Length into
        /// Rebar_PinKey_Length_Up, so the two lengths stay equal after any edit of the first one.
        /// </summary>
        public static RevitParamProperty Rebar_PinKey_DiameterProperty = RevitParamProperty.Register_Double("Rebar_PinKey_Diameter", "U型加强筋直径", 1, 100000);
        public static RevitParamProperty Rebar_PinKey_LengthProperty = RevitParamProperty.Register_Double("Rebar_PinKey_Length", "U型加强筋平直段长度", 1, 100000);
        public static RevitParamProperty Rebar_PinKey_Length_UpProperty = RevitParamProperty.Register_Double("Rebar_PinKey_Length_Up", "U型加强筋平直段长度上", 1, 100000);
        public static RevitParamProperty Rebar_PinKey_TurnRadiusProperty = RevitParamProperty.Register_Double("Rebar_PinKey_TurnRadius", "U型加强筋转弯半径", 1, 100000);

        //MJ1信息
        public static RevitParamProperty MJ1_TypeProperty = RevitParamProperty.Register_Int("MJ1_Type", "MJ1类型");
        /// <summary>
        /// Hanging point placement. MJ1_DistanceToEdge is measured in from each side edge.
        /// MJ1_Down_Step counts steps up from the lower landing and MJ1_Up_Step counts steps down
        /// from the upper landing. An MJ1_Type of 2 selects CapNut, and any other value selects
        /// HangNail.
        /// </summary>
        public static RevitParamProperty MJ1_DistanceToEdgeProperty = RevitParamProperty.Register_Double("MJ1_DistanceToEdge", "MJ1位置", -100000, 100000);
        public static RevitParamProperty MJ1_Up_StepProperty = RevitParamProperty.Register_Int("MJ1_Up_Step", "MJ1位置踏步数上");
        public static RevitParamProperty MJ1_Down_StepProperty = RevitParamProperty.Register_Int("MJ1_Down_Step", "MJ1位置踏步数下");
        /// <summary>
        /// MJ1_Diameter sizes the bent bars that GetRebars_Strong_HangingPoint places around each
        /// hanging point. MJ1_Diameter_Stra sizes the straight bars that cross the width at the
        /// same two steps.
        /// </summary>
        public static RevitParamProperty MJ1_DiameterProperty = RevitParamProperty.Register_Double("MJ1_Diameter", "加强筋直径", -100000, 100000);
        public static RevitParamProperty MJ1_Diameter_StraProperty = RevitParamProperty.Register_Double("MJ1_Diameter_Stra", "加强筋直径-1", -100000, 100000);

        //MJ2信息
        public static RevitParamProperty MJ2_LocationProperty = RevitParamProperty.Register_Int("MJ2_Location", "MJ2左右位置");
        /// <summary>
        /// Single-point lifting. MJ2_Location 2 moves the point to the -y side and 1 keeps it on
        /// the +y side, MJ2_Type selects the fixing, and MJ2_DistanceToEdge is the perpendicular
        /// distance from the soffit.
        /// </summary>
        public static RevitParamProperty MJ2_TypeProperty = RevitParamProperty.Register_Int("MJ2_Type", "MJ2类型");
        public static RevitParamProperty MJ2_DistanceToEdgeProperty = RevitParamProperty.Register_Double("MJ2_DistanceToEdge", "MJ2距梯板面", -100000, 100000);

        //滴水线信息
        public static RevitParamProperty DripLine_TypeProperty = RevitParamProperty.Register_Int("DripLine_Type", "滴水线位置");
        /// <summary>
        /// The drip line starts this far in from each outer end. OnPC_ParamChanging refuses values
        /// that reach D1 or D2, so both drip segments keep a positive length.
        /// </summary>
        public static RevitParamProperty DripLine_DistanceToEdgeProperty = RevitParamProperty.Register_Double("DripLine_DistanceToEdge", "滴水线距梯边", -100000, 100000);

        //防滑槽信息
        public static RevitParamProperty AntiSkidSlot_TypeProperty = RevitParamProperty.Register_Int("AntiSkidSlot_Type", "是否需要防滑槽");
        /// <summary>
        /// An AntiSkidSlot_Type of 1 turns slots on. The two distances are passed to every slot
        /// child and are shown in the outline top view.
        /// </summary>
        public static RevitParamProperty AntiSkidSlot_DistanceToBottomProperty = RevitParamProperty.Register_Double("AntiSkidSlot_DistanceToBottom", "防滑槽距梯边右", -100000, 100000);
        public static RevitParamProperty AntiSkidSlot_DistanceToTopProperty = RevitParamProperty.Register_Double("AntiSkidSlot_DistanceToTop", "防滑槽距梯边左", -100000, 100000);

        /// <summary>
        /// Grade strings for the bar families. Each one is copied into RebarLevel of exactly one
        /// image-info entry, for example SZ_1 for the top longitudinal bars and XZ_1 for the bottom
        /// ones.
        /// </summary>
        public static RevitParamProperty BZ_1_LevelProperty = RevitParamProperty.Register("BZ_1_Level", typeof(string), "BZ-1钢筋等级");
        public static RevitParamProperty BZ_2_LevelProperty = RevitParamProperty.Register("BZ_2_Level", typeof(string), "BZ-2钢筋等级");
        public static RevitParamProperty DQ_1_LevelProperty = RevitParamProperty.Register("DQ_1_Level", typeof(string), "DQ-1钢筋等级");
        public static RevitParamProperty DQ_2_LevelProperty = RevitParamProperty.Register("DQ_2_Level", typeof(string), "DQ-2钢筋等级");
        public static RevitParamProperty XQ_1_LevelProperty = RevitParamProperty.Register("XQ_1_Level", typeof(string), "XQ-1钢筋等级");
        public static RevitParamProperty FB_1_LevelProperty = RevitParamProperty.Register("FB_1_Level", typeof(string), "FB-1钢筋等级");
        public static RevitParamProperty SZ_1_LevelProperty = RevitParamProperty.Register("SZ_1_Level", typeof(string), "SZ-1钢筋等级");
        public static RevitParamProperty XZ_1_LevelProperty = RevitParamProperty.Register("XZ_1_Level", typeof(string), "XZ-1钢筋等级");
        public static RevitParamProperty BG_1_LevelProperty = RevitParamProperty.Register("BG_1_Level", typeof(string), "BG-1钢筋等级");
        public static RevitParamProperty BG_2_LevelProperty = RevitParamProperty.Register("BG_2_Level", typeof(string), "BG-2钢筋等级");
        public static RevitParamProperty BQ_1_LevelProperty = RevitParamProperty.Register("BQ_1_Level", typeof(string), "BQ-1钢筋等级");
        public static RevitParamProperty BQ_2_LevelProperty = RevitParamProperty.Register("BQ_2_Level", typeof(string), "BQ-2钢筋等级");

        /// <summary>
        /// Materials are held as ElementId values. Every setter below turns a null argument into
        /// ElementId.InvalidElementId before storing it.
        /// </summary>
        public static RevitParamProperty Stair_MaterialProperty = RevitParamProperty.Register("Stair_Material", typeof(ElementId), "楼梯材质");
        public static RevitParamProperty Hooping_MaterialProperty = RevitParamProperty.Register("Hooping_Material", typeof(ElementId), "箍筋材质");
        public static RevitParamProperty Rebar_Vertical_Up_MaterialProperty = RevitParamProperty.Register("Rebar_Vertical_Up_Material", typeof(ElementId), "上部纵筋材质");
        public static RevitParamProperty Rebar_Vertical_Down_MaterialProperty = RevitParamProperty.Register("Rebar_Vertical_Down_Material", typeof(ElementId), "下部纵筋材质");
        public static RevitParamProperty Rebar_Step_MaterialProperty = RevitParamProperty.Register("Rebar_Step_Material", typeof(ElementId), "上，下分布筋材质");
        public static RevitParamProperty Rebar_Edge_MaterialProperty = RevitParamProperty.Register("Rebar_Edge_Material", typeof(ElementId), "边缘纵筋材质");
        public static RevitParamProperty Rebar_PinKey_MaterialProperty = RevitParamProperty.Register("Rebar_PinKey_Material", typeof(ElementId), "加强筋材质");
        public static RevitParamProperty Rebar_HangingPoint_MaterialProperty = RevitParamProperty.Register("Rebar_HangingPoint_Material", typeof(ElementId), "吊点加强筋材质");
        public static RevitParamProperty Rebar_BQ_MaterialProperty = RevitParamProperty.Register("Rebar_BQ_Material", typeof(ElementId), "边缘加强筋材质");

        #endregion

        #endregion

        #region 辅助属性

        /// <summary>
        /// Backing field for NameSuffix. It stays empty until OnInit_FamilySymbol or LinkSetName
        /// assigns a Jnn value.
        /// </summary>
        private string nameSuffix = "";
        /// <summary>
        /// Choice lists for two string parameters. The last AseismaticLevels entry is the default
        /// that OnInit_FamilySymbol writes. Only the exact text "5d" takes the 5d branch in
        /// OnPC_ParamChanged, and every other hook type string takes the max(10d, 75) branch.
        /// </summary>
        public List<string> AseismaticLevels { get; } = new List<string> { "一级抗震", "二级抗震", "三级抗震", "四级抗震", "非抗震" };
        public List<string> Hooping_HookLengthTypes { get; } = new List<string> { "5d", "max(10d,75)" };
        #endregion

        #region StairFamilySymbolEnt

        /// <summary>
        /// Wraps a Revit FamilySymbol together with its owning family wrapper. All parameter
        /// storage goes through the base class, and this constructor only sets ShowMode to 1.
        /// </summary>
        public StairFamilySymbolEnt(FamilySymbol fs, StairFamilyEnt familyEnt) : base(fs, familyEnt)
        {
            ShowMode = 1;
        }

        #endregion

        #region IBeePCHost

        /// <summary>
        /// The bounding box runs from the outer end of the lower landing to the outer end of the
        /// upper one, across the stair width without ears, and from the lower landing bottom up to
        /// the top of the flight. Example: FirstStep_Width 400, Steps_Width 2340, EndStep_Width
        /// 500, Stair_Width 1200, FirstStep_Height 200 and Steps_Height 1650 give x -400..2840, y
        /// -600..600 and z -200..1650.
        /// </summary>
        public override BeePCCube Cube => new BeePCCube(-FirstStep_Width, -Stair_Width / 2, -FirstStep_Height, EndStep_Width + Steps_Width, Stair_Width / 2, Steps_Height);

        /// <summary>
        /// The displayed name is the dimension-based prefix plus the Jnn suffix, for example
        /// "LT-1650/1200-J01".
        /// </summary>
        protected override string GetName()
        {
            return NamePrefix + NameSuffix;
        }

        public string NamePrefix
        {
            get
            {
                // Uses default double formatting, so a rise of 1650 prints as 1650 and 1650.5
                // prints as 1650.5. Changing either value changes the prefix, which is the key
                // LinkSetName groups sibling types by.
                return "LT-" + Steps_Height + "/" + Stair_Width + "-";
            }
        }

        /// <summary>
        /// The suffix is written only by OnInit_FamilySymbol and LinkSetName. LinkSetName also
        /// reads the suffixes of sibling symbols to reuse one or to find a free number.
        /// </summary>
        public string NameSuffix
        {
            get { return nameSuffix; }
            private set { nameSuffix = value; }
        }

        public override BeePCHostModeEnum BeePCHostMode
        {
            get { return BeePCHostModeEnum.Stair; }
        }

        #endregion

        #region 类型参数

        #region IStairType

        /// <summary>
        /// Every stored parameter follows the same pattern. The getter unboxes with a direct cast,
        /// so the stored object must be exactly the registered type. The setter writes through
        /// SetValue with both flags true, which routes the edit through the change handlers below.
        /// </summary>
        public double Stair_Width
        {
            get { return (double)GetValue(Stair_WidthProperty); }
            set { SetValue(Stair_WidthProperty, value, true, true); }
        }
        public double Stair_Thickness
        {
            get { return (double)GetValue(Stair_ThicknessProperty); }
            set { SetValue(Stair_ThicknessProperty, value, true, true); }
        }
        public double FirstStep_Width
        {
            get { return (double)GetValue(FirstStep_WidthProperty); }
            set { SetValue(FirstStep_WidthProperty, value, true, true); }
        }
        public double FirstStep_Height
        {
            get { return (double)GetValue(FirstStep_HeightProperty); }
            set { SetValue(FirstStep_HeightProperty, value, true, true); }
        }
        public double EndStep_Width
        {
            get { return (double)GetValue(EndStep_WidthProperty); }
            set { SetValue(EndStep_WidthProperty, value, true, true); }
        }
        public double EndStep_Height
        {
            get { return (double)GetValue(EndStep_HeightProperty); }
            set { SetValue(EndStep_HeightProperty, value, true, true); }
        }
        public double Steps_Width
        {
            get { return (double)GetValue(Steps_WidthProperty); }
            set { SetValue(Steps_WidthProperty, value, true, true); }
        }
        public double Steps_Height
        {
            get { return (double)GetValue(Steps_HeightProperty); }
            set { SetValue(Steps_HeightProperty, value, true, true); }
        }
        public int Steps_Count
        {
            get { return (int)GetValue(Steps_CountProperty); }
            set { SetValue(Steps_CountProperty, value, true, true); }
        }
        public double MaskantThinkness
        {
            get { return (double)GetValue(MaskantThinknessProperty); }
            set { SetValue(MaskantThinknessProperty, value, true, true); }
        }

        /// <summary>
        /// Tread width comes from the total run over Steps_Count - 1 intervals: a run of 2340 over
        /// 10 steps gives 2340 / 9 = 260. Setting it rescales the run instead, so 270 with 10 steps
        /// stores Steps_Width 2430.
        /// </summary>
        public double Step_Width
        {
            get { return (Steps_Width) / ((Steps_Count - 1)); }
            set { Steps_Width = (Steps_Count - 1) * value; }
        }

        /// <summary>
        /// Riser height is the total rise divided by Steps_Count, for example 1650 / 10 = 165. It
        /// has no setter.
        /// </summary>
        public double Step_Height
        {
            get { return Steps_Height / Steps_Count; }
        }

        /// <summary>
        /// Slope in radians, recomputed from the totals each time. With the numbers above, atan(165
        /// / 260) is about 0.5655 rad (32.4°), with sin 0.5358, cos 0.8443 and tan 0.6346.
        /// </summary>
        public double Angle
        {
            get { return Math.Atan(Steps_Height / Steps_Count / (Steps_Width / (Steps_Count - 1))); }
        }

        /// <summary>
        /// The soffit is the slope line through the origin shifted a perpendicular Stair_Thickness
        /// below it. D1 is the horizontal distance from the lower landing's outer end to where that
        /// soffit meets the landing bottom. Example: thickness 200, FirstStep_Width 400,
        /// FirstStep_Height 200 give 373.3 + 400 - 315.2 = 458.1. Hoops, drip lines and bottom
        /// dimensions stop at -FirstStep_Width + D1.
        /// </summary>
        public double D1
        {
            get { return Stair_Thickness / Math.Sin(Angle) + FirstStep_Width - FirstStep_Height / Math.Tan(Angle); }
        }

        /// <summary>
        /// D2 is the upper landing counterpart: the horizontal distance from the upper outer end
        /// back to where the soffit meets the landing bottom. The expression reduces to
        /// EndStep_Width - Step_Width + EndStep_Height / tan - Stair_Thickness / sin. Example:
        /// EndStep_Width 500, EndStep_Height 200 and thickness 200 give about 181.8.
        /// </summary>
        public double D2
        {
            get { return EndStep_Width - Stair_Thickness * Math.Sin(Angle) - (Stair_Thickness * Math.Cos(Angle) - (EndStep_Height - Step_Height)) / Math.Tan(Angle); }
        }

        /// <summary>
        /// Holds one of the AseismaticLevels strings once OnInit_FamilySymbol has run. Before that
        /// it holds the "-1" sentinel.
        /// </summary>
        public string AseismaticLevel
        {
            get { return (string)GetValue(AseismaticLevelProperty); }
            set { SetValue(AseismaticLevelProperty, value, true, true); }
        }
        public double Ear_Width1
        {
            get { return (double)GetValue(Ear_Width1Property); }
            set { SetValue(Ear_Width1Property, value, true, true); }
        }
        public double Ear_Width2
        {
            get { return (double)GetValue(Ear_Width2Property); }
            set { SetValue(Ear_Width2Property, value, true, true); }
        }
        public int Ear_Type
        {
            get { return (int)GetValue(Ear_TypeProperty); }
            set { SetValue(Ear_TypeProperty, value, true, true); }
        }
        public double Ear_Width1_Down
        {
            get { return (double)GetValue(Ear_Width1_DownProperty); }
            set { SetValue(Ear_Width1_DownProperty, value, true, true); }
        }
        public double Ear_Width2_Down
        {
            get { return (double)GetValue(Ear_Width2_DownProperty); }
            set { SetValue(Ear_Width2_DownProperty, value, true, true); }
        }
        /// <summary>
        /// Read as an int. After initialisation it is 0 or whatever the user set. Only 1, 2 and 3
        /// make OnPC_ParamChanged preset ear widths.
        /// </summary>
        public int Ear_Type_Down
        {
            get { return (int)GetValue(Ear_Type_DownProperty); }
            set { SetValue(Ear_Type_DownProperty, value, true, true); }
        }

        //箍筋信息
        public double Hooping_Up_a1
        {
            get { return (double)GetValue(Hooping_Up_a1Property); }
            set { SetValue(Hooping_Up_a1Property, value, true, true); }
        }
        public double Hooping_Down_a1
        {
            get { return (double)GetValue(Hooping_Down_a1Property); }
            set { SetValue(Hooping_Down_a1Property, value, true, true); }
        }
        /// <summary>
        /// Spacing of the regular upper hoops. It is a divisor in Hooping_Up_a2 and GetHoopings_Up.
        /// </summary>
        public double Hooping_Up_Distance
        {
            get { return (double)GetValue(Hooping_Up_DistanceProperty); }
            set { SetValue(Hooping_Up_DistanceProperty, value, true, true); }
        }
        public double Hooping_Down_Distance
        {
            get { return (double)GetValue(Hooping_Down_DistanceProperty); }
            set { SetValue(Hooping_Down_DistanceProperty, value, true, true); }
        }
        public double Hooping_Up_Diameter
        {
            get { return (double)GetValue(Hooping_Up_DiameterProperty); }
            set { SetValue(Hooping_Up_DiameterProperty, value, true, true); }
        }
        public double Hooping_Down_Diameter
        {
            get { return (double)GetValue(Hooping_Down_DiameterProperty); }
            set { SetValue(Hooping_Down_DiameterProperty, value, true, true); }
        }
        /// <summary>
        /// Set from the hook type rule rather than typed in. See OnPC_ParamChanged.
        /// </summary>
        public double Hooping_Up_HookLength
        {
            get { return (double)GetValue(Hooping_Up_HookLengthProperty); }
            set { SetValue(Hooping_Up_HookLengthProperty, value, true, true); }
        }
        public double Hooping_Down_HookLength
        {
            get { return (double)GetValue(Hooping_Down_HookLengthProperty); }
            set { SetValue(Hooping_Down_HookLengthProperty, value, true, true); }
        }

        public double Hooping_Up_DistanceToDown
        {
            get { return (double)GetValue(Hooping_Up_DistanceToDownProperty); }
            set { SetValue(Hooping_Up_DistanceToDownProperty, value, true, true); }
        }
        public double Hooping_Up_DistanceToUp
        {
            get { return (double)GetValue(Hooping_Up_DistanceToUpProperty); }
            set { SetValue(Hooping_Up_DistanceToUpProperty, value, true, true); }
        }
        public double Hooping_Down_DistanceToDown
        {
            get { return (double)GetValue(Hooping_Down_DistanceToDownProperty); }
            set { SetValue(Hooping_Down_DistanceToDownProperty, value, true, true); }
        }
        public double Hooping_Down_DistanceToUp
        {
            get { return (double)GetValue(Hooping_Down_DistanceToUpProperty); }
            set { SetValue(Hooping_Down_DistanceToUpProperty, value, true, true); }
        }
        /// <summary>
        /// Leftover distance between the last regularly spaced upper hoop and the far edge, ears
        /// included, using a floor count.
        /// </summary>
        public double Hooping_Up_a2
        {
            get
            {
                // Ear widths count only on the sides that Ear_Type selects. A width left over from
                // an earlier type is ignored here.
                double w1 = Ear_Type == 1 || Ear_Type == 3 ? Ear_Width1 : 0, w2 = Ear_Type == 2 || Ear_Type == 3 ? Ear_Width2 : 0;
                // Example: width 1200, no ears, a1 50 and spacing 200 give floor(1150 / 200) = 5
                // intervals, so a2 = 1200 - (50 + 1000) = 150.
                double num = Math.Floor((Stair_Width + w1 + w2 - (Hooping_Up_a1)) / Hooping_Up_Distance);
                return Stair_Width + w1 + w2 - (Hooping_Up_a1 + num * Hooping_Up_Distance);
            }
        }
        /// <summary>
        /// Same leftover calculation for the lower hoops, using the lower ear type, widths, a1 and
        /// spacing.
        /// </summary>
        public double Hooping_Down_a2
        {
            get
            {
                double w1 = Ear_Type_Down == 1 || Ear_Type_Down == 3 ? Ear_Width1_Down : 0, w2 = Ear_Type_Down == 2 || Ear_Type_Down == 3 ? Ear_Width2_Down : 0;
                double num = Math.Floor((Stair_Width + w1 + w2 - (Hooping_Down_a1)) / Hooping_Down_Distance);
                return Stair_Width + w1 + w2 - (Hooping_Down_a1 + num * Hooping_Down_Distance);
            }
        }

        /// <summary>
        /// Either "5d" or "max(10d,75)" once initialised. Changing it triggers the hook length
        /// recalculation in OnPC_ParamChanged.
        /// </summary>
        public string Hooping_HookLengthType
        {
            get { return (string)GetValue(Hooping_HookLengthTypeProperty); }
            set { SetValue(Hooping_HookLengthTypeProperty, value, true, true); }
        }
        //纵筋信息
        public double Rebar_Vertical_Up_a1
        {
            get { return (double)GetValue(Rebar_Vertical_Up_a1Property); }
            set { SetValue(Rebar_Vertical_Up_a1Property, value, true, true); }
        }
        public double Rebar_Vertical_Down_a1
        {
            get { return (double)GetValue(Rebar_Vertical_Down_a1Property); }
            set { SetValue(Rebar_Vertical_Down_a1Property, value, true, true); }
        }
        public double Rebar_Vertical_Up_Diameter
        {
            get { return (double)GetValue(Rebar_Vertical_Up_DiameterProperty); }
            set { SetValue(Rebar_Vertical_Up_DiameterProperty, value, true, true); }
        }
        public double Rebar_Vertical_Up_Distance
        {
            get { return (double)GetValue(Rebar_Vertical_Up_DistanceProperty); }
            set { SetValue(Rebar_Vertical_Up_DistanceProperty, value, true, true); }
        }
        public double Rebar_Vertical_Down_Diameter
        {
            get { return (double)GetValue(Rebar_Vertical_Down_DiameterProperty); }
            set { SetValue(Rebar_Vertical_Down_DiameterProperty, value, true, true); }
        }
        public double Rebar_Vertical_Down_Distance
        {
            get { return (double)GetValue(Rebar_Vertical_Down_DistanceProperty); }
            set { SetValue(Rebar_Vertical_Down_DistanceProperty, value, true, true); }
        }

        public double Rebar_Step_Diameter
        {
            get { return (double)GetValue(Rebar_Step_DiameterProperty); }
            set { SetValue(Rebar_Step_DiameterProperty, value, true, true); }
        }
        public double Rebar_Step_Distance
        {
            get { return (double)GetValue(Rebar_Step_DistanceProperty); }
            set { SetValue(Rebar_Step_DistanceProperty, value, true, true); }
        }
        public double Rebar_Edge_Diameter
        {
            get { return (double)GetValue(Rebar_Edge_DiameterProperty); }
            set { SetValue(Rebar_Edge_DiameterProperty, value, true, true); }
        }
        public double Rebar_Straight_Diameter
        {
            get { return (double)GetValue(Rebar_Straight_DiameterProperty); }
            set { SetValue(Rebar_Straight_DiameterProperty, value, true, true); }
        }
        public double Rebar_Straight_Distance_Top
        {
            get { return (double)GetValue(Rebar_Straight_Distance_TopProperty); }
            set { SetValue(Rebar_Straight_Distance_TopProperty, value, true, true); }
        }
        public double Rebar_Straight_Distance_Bottom
        {
            get { return (double)GetValue(Rebar_Straight_Distance_BottomProperty); }
            set { SetValue(Rebar_Straight_Distance_BottomProperty, value, true, true); }
        }

        //销键信息
        public double PinKey_Diameter
        {
            get { return (double)GetValue(PinKey_DiameterProperty); }
            set { SetValue(PinKey_DiameterProperty, value, true, true); }
        }
        public double PinKey_Up_Diameter
        {
            get { return (double)GetValue(PinKey_Up_DiameterProperty); }
            set { SetValue(PinKey_Up_DiameterProperty, value, true, true); }
        }
        public double PinKey_Down_Diameter
        {
            get { return (double)GetValue(PinKey_Down_DiameterProperty); }
            set { SetValue(PinKey_Down_DiameterProperty, value, true, true); }
        }
        public double PinKey_Top_Distance
        {
            get { return (double)GetValue(PinKey_Top_DistanceProperty); }
            set { SetValue(PinKey_Top_DistanceProperty, value, true, true); }
        }
        public double PinKey_Bottom_Distance
        {
            get { return (double)GetValue(PinKey_Bottom_DistanceProperty); }
            set { SetValue(PinKey_Bottom_DistanceProperty, value, true, true); }
        }
        public double PinKey_Left_Distance
        {
            get { return (double)GetValue(PinKey_Left_DistanceProperty); }
            set { SetValue(PinKey_Left_DistanceProperty, value, true, true); }
        }
        public double PinKey_Right_Distance
        {
            get { return (double)GetValue(PinKey_Right_DistanceProperty); }
            set { SetValue(PinKey_Right_DistanceProperty, value, true, true); }
        }
        public double Rebar_PinKey_Diameter
        {
            get { return (double)GetValue(Rebar_PinKey_DiameterProperty); }
            set { SetValue(Rebar_PinKey_DiameterProperty, value, true, true); }
        }
        public double Rebar_PinKey_Length
        {
            get { return (double)GetValue(Rebar_PinKey_LengthProperty); }
            set { SetValue(Rebar_PinKey_LengthProperty, value, true, true); }
        }
        public double Rebar_PinKey_Length_Up
        {
            get { return (double)GetValue(Rebar_PinKey_Length_UpProperty); }
            set { SetValue(Rebar_PinKey_Length_UpProperty, value, true, true); }
        }
        public double Rebar_PinKey_TurnRadius
        {
            get { return (double)GetValue(Rebar_PinKey_TurnRadiusProperty); }
            set { SetValue(Rebar_PinKey_TurnRadiusProperty, value, true, true); }
        }

        //MJ1信息
        public int MJ1_Type
        {
            get { return (int)GetValue(MJ1_TypeProperty); }
            set { SetValue(MJ1_TypeProperty, value, true, true); }
        }
        public double MJ1_DistanceToEdge
        {
            get { return (double)GetValue(MJ1_DistanceToEdgeProperty); }
            set { SetValue(MJ1_DistanceToEdgeProperty, value, true, true); }
        }
        public int MJ1_Up_Step
        {
            get { return (int)GetValue(MJ1_Up_StepProperty); }
            set { SetValue(MJ1_Up_StepProperty, value, true, true); }
        }
        public int MJ1_Down_Step
        {
            get { return (int)GetValue(MJ1_Down_StepProperty); }
            set { SetValue(MJ1_Down_StepProperty, value, true, true); }
        }
        public double MJ1_Diameter
        {
            get { return (double)GetValue(MJ1_DiameterProperty); }
            set { SetValue(MJ1_DiameterProperty, value, true, true); }
        }
        public double MJ1_Diameter_Stra
        {
            get { return (double)GetValue(MJ1_Diameter_StraProperty); }
            set { SetValue(MJ1_Diameter_StraProperty, value, true, true); }
        }

        //MJ2信息
        public int MJ2_Location
        {
            get { return (int)GetValue(MJ2_LocationProperty); }
            set { SetValue(MJ2_LocationProperty, value, true, true); }
        }
        public int MJ2_Type
        {
            get { return (int)GetValue(MJ2_TypeProperty); }
            set { SetValue(MJ2_TypeProperty, value, true, true); }
        }
        public double MJ2_DistanceToEdge
        {
            get { return (double)GetValue(MJ2_DistanceToEdgeProperty); }
            set { SetValue(MJ2_DistanceToEdgeProperty, value, true, true); }
        }

        //滴水线信息
        public int DripLine_Type
        {
            get { return (int)GetValue(DripLine_TypeProperty); }
            set { SetValue(DripLine_TypeProperty, value, true, true); }
        }
        public double DripLine_DistanceToEdge
        {
            get { return (double)GetValue(DripLine_DistanceToEdgeProperty); }
            set { SetValue(DripLine_DistanceToEdgeProperty, value, true, true); }
        }

        //防滑槽信息
        public int AntiSkidSlot_Type
        {
            get { return (int)GetValue(AntiSkidSlot_TypeProperty); }
            set { SetValue(AntiSkidSlot_TypeProperty, value, true, true); }
        }
        public double AntiSkidSlot_DistanceToBottom
        {
            get { return (double)GetValue(AntiSkidSlot_DistanceToBottomProperty); }
            set { SetValue(AntiSkidSlot_DistanceToBottomProperty, value, true, true); }
        }
        public double AntiSkidSlot_DistanceToTop
        {
            get { return (double)GetValue(AntiSkidSlot_DistanceToTopProperty); }
            set { SetValue(AntiSkidSlot_DistanceToTopProperty, value, true, true); }
        }

        public string BZ_1_Level
        {
            get { return (string)GetValue(BZ_1_LevelProperty); }
            set { SetValue(BZ_1_LevelProperty, value, true, true); }
        }
        public string BZ_2_Level
        {
            get { return (string)GetValue(BZ_2_LevelProperty); }
            set { SetValue(BZ_2_LevelProperty, value, true, true); }
        }
        public string DQ_1_Level
        {
            get { return (string)GetValue(DQ_1_LevelProperty); }
            set { SetValue(DQ_1_LevelProperty, value, true, true); }
        }
        public string DQ_2_Level
        {
            get { return (string)GetValue(DQ_2_LevelProperty); }
            set { SetValue(DQ_2_LevelProperty, value, true, true); }
        }
        public string XQ_1_Level
        {
            get { return (string)GetValue(XQ_1_LevelProperty); }
            set { SetValue(XQ_1_LevelProperty, value, true, true); }
        }
        public string FB_1_Level
        {
            get { return (string)GetValue(FB_1_LevelProperty); }
            set { SetValue(FB_1_LevelProperty, value, true, true); }
        }
        public string SZ_1_Level
        {
            get { return (string)GetValue(SZ_1_LevelProperty); }
            set { SetValue(SZ_1_LevelProperty, value, true, true); }
        }
        public string XZ_1_Level
        {
            get { return (string)GetValue(XZ_1_LevelProperty); }
            set { SetValue(XZ_1_LevelProperty, value, true, true); }
        }
        public string BG_1_Level
        {
            get { return (string)GetValue(BG_1_LevelProperty); }
            set { SetValue(BG_1_LevelProperty, value, true, true); }
        }
        public string BG_2_Level
        {
            get { return (string)GetValue(BG_2_LevelProperty); }
            set { SetValue(BG_2_LevelProperty, value, true, true); }
        }
        /// <summary>
        /// Setting BQ_1 writes BQ_2 first with the single-flag overload and then BQ_1 with the full
        /// write, so both grades end up equal. Setting BQ_2 directly leaves BQ_1 as it was.
        /// </summary>
        public string BQ_1_Level
        {
            get { return (string)GetValue(BQ_1_LevelProperty); }
            set
            {
                SetValue(BQ_2_LevelProperty, value, false);
                SetValue(BQ_1_LevelProperty, value, true, true);
            }
        }
        public string BQ_2_Level
        {
            get { return (string)GetValue(BQ_2_LevelProperty); }
            set { SetValue(BQ_2_LevelProperty, value, true, true); }
        }

        public ElementId Stair_Material
        {
            get { return (ElementId)GetValue(Stair_MaterialProperty); }
            // The null-to-InvalidElementId conversion means a value written through this setter is
            // never stored as null.
            set { SetValue(Stair_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true); }
        }
        public ElementId Hooping_Material
        {
            get { return (ElementId)GetValue(Hooping_MaterialProperty); }
            set { SetValue(Hooping_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true); }
        }
        /// <summary>
        /// A cascading setter. One assignment also copies the same material to the edge bars and
        /// the bottom longitudinal bars, and the top bar material is written last with the full
        /// write. Setting Rebar_Vertical_Down_Material or Rebar_Edge_Material directly changes only
        /// that one.
        /// </summary>
        public ElementId Rebar_Vertical_Up_Material
        {
            get { return (ElementId)GetValue(Rebar_Vertical_Up_MaterialProperty); }
            set
            {
                SetValue(Rebar_Edge_MaterialProperty, value == null ? ElementId.InvalidElementId : value, false);
                SetValue(Rebar_Vertical_Down_MaterialProperty, value == null ? ElementId.InvalidElementId : value, false);
                SetValue(Rebar_Vertical_Up_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true);
            }
        }
        public ElementId Rebar_Vertical_Down_Material
        {
            get { return (ElementId)GetValue(Rebar_Vertical_Down_MaterialProperty); }
            set { SetValue(Rebar_Vertical_Down_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true); }
        }
        public ElementId Rebar_Step_Material
        {
            get { return (ElementId)GetValue(Rebar_Step_MaterialProperty); }
            set { SetValue(Rebar_Step_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true); }
        }
        public ElementId Rebar_Edge_Material
        {
            get { return (ElementId)GetValue(Rebar_Edge_MaterialProperty); }
            set { SetValue(Rebar_Edge_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true); }
        }



        /// <summary>
        /// Also cascades. The hanging point bar material is written with the single-flag overload,
        /// then the pin key and BQ materials with full writes, so one assignment sets all three to
        /// the same id.
        /// </summary>
        public ElementId Rebar_PinKey_Material
        {
            get { return (ElementId)GetValue(Rebar_PinKey_MaterialProperty); }
            set
            {
                SetValue(Rebar_HangingPoint_MaterialProperty, value == null ? ElementId.InvalidElementId : value, false);
                SetValue(Rebar_PinKey_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true);
                SetValue(Rebar_BQ_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true);
            }
        }
        public ElementId Rebar_HangingPoint_Material
        {
            get { return (ElementId)GetValue(Rebar_HangingPoint_MaterialProperty); }
            set { SetValue(Rebar_HangingPoint_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true); }
        }
        public ElementId Rebar_BQ_Material
        {
            get { return (ElementId)GetValue(Rebar_BQ_MaterialProperty); }
            set { SetValue(Rebar_BQ_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true); }
        }


        #endregion

        #endregion

        #region 重写方法

        /// <summary>
        /// First-use setup. It replaces the "-1" and -1 sentinels with concrete defaults, then
        /// recovers the suffix from the Revit type name or, failing that, derives one from the
        /// sibling types.
        /// </summary>
        protected override void OnInit_FamilySymbol()
        {
            if (AseismaticLevel == "-1")
            {
                SetValue(AseismaticLevelProperty, "非抗震");
            }

            if (Hooping_HookLengthType == "-1")
            {
                SetValue(Hooping_HookLengthTypeProperty, "5d");
            }
            if (Ear_Type_Down == -1)
            {
                SetValue(Ear_Type_DownProperty, 0);
            }
            // Takes the first "J" followed by two digits anywhere in the name. "LT-1650/1200-J03"
            // gives "J03", and a run such as "J123" gives "J12".
            Regex regex = new Regex(@"J\d\d");
            Match match = regex.Match(Fs.Name);
            if (match.Success)
            {
                NameSuffix = match.Value;
            }
            else
            {
                // Names without a Jnn part get a suffix shared with a similar sibling or the first
                // free number.
                LinkSetName();
            }
        }
        /// <summary>
        /// No rule adjustment is needed after initialisation for this type, so the override is
        /// empty.
        /// </summary>
        protected override void OnAdjustToRule_AfterInit()
        {

        }

        #endregion

        #region PC_ParamChanging

        /// <summary>
        /// The parameter is matched by its name string, and only the two names below are checked.
        /// Any other parameter change passes through with Cancel untouched.
        /// </summary>
        protected override void OnPC_ParamChanging(ParamChangingEventArgs e)
        {
            if (e.RevitParamProperty.ParamName == "DripLine_DistanceToEdge")
            {
                e.Cancel = IsNeedCancel_DripLine_DistanceToEdge((double)e.Value);
            }
            if (e.RevitParamProperty.ParamName == "Steps_Count")
            {
                e.Cancel = IsNeedCancel_Steps_Count((int)e.Value);
            }
        }

        /// <summary>
        /// Returns true, after showing a message, when the new drip line distance is at least D1 or
        /// at least D2. The almost-equal test means a value equal to either one within tolerance is
        /// also refused. Example with D1 458.1 and D2 181.8: 200 passes the first test but is
        /// refused by the second, while 150 passes both.
        /// </summary>
        private bool IsNeedCancel_DripLine_DistanceToEdge(double value)
        {
            if (value.IsAlmostEqualTo(D1) || value > D1)
            {
                BeePCMessageBox.Show("滴水线距梯边值应小于[楼梯下悬挑端：" + D1.ToString("0.0") + "]");
                return true;
            }
            if (value.IsAlmostEqualTo(D2) || value > D2)
            {
                BeePCMessageBox.Show("滴水线距梯边值应小于[楼梯上悬挑端：" + D2.ToString("0.0") + "]");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Zero and negative step counts are refused with a message, and 1 or more is accepted.
        /// </summary>
        private bool IsNeedCancel_Steps_Count(int value)
        {
            if (value < 1)
            {
                BeePCMessageBox.Show("踏步个数需大于等于1个");
                return true;
            }
            return false;
        }
        #endregion

        #region PC_ParamChanged

        /// <summary>
        /// Runs after every accepted parameter change. It first syncs the dependent parameters for
        /// the specific parameter that changed, then for every change warns if the geometry has
        /// become invalid, and finally reruns the naming rule.
        /// </summary>
        protected override void OnPC_ParamChanged(ParamChangedEventArgs e)
        {
            // Keeps the two U-bar straight lengths equal by copying the new value into the _Up
            // variant.
            if (e.RevitParamProperty == Rebar_PinKey_LengthProperty)
            {
                SetValue(Rebar_PinKey_Length_UpProperty, Rebar_PinKey_Length, false);
            }
            //记录弯勾信息
            if (e.RevitParamProperty == Hooping_HookLengthTypeProperty)
            {
                // In the "5d" branch an 8 mm hoop gets a 40 hook. In the other branch it gets
                // max(80, 75) = 80, and a 6 mm hoop gets max(60, 75) = 75.
                if (Hooping_HookLengthType == "5d")
                {
                    SetValue(Hooping_Up_HookLengthProperty, Hooping_Up_Diameter * 5, false);
                    SetValue(Hooping_Down_HookLengthProperty, Hooping_Down_Diameter * 5, false);
                }
                else
                {
                    SetValue(Hooping_Up_HookLengthProperty, Math.Max(Hooping_Up_Diameter * 10, 75), false);
                    SetValue(Hooping_Down_HookLengthProperty, Math.Max(Hooping_Down_Diameter * 10, 75), false);
                }
            }

            // Presets the lower ear widths from the new type: 0 clears both, 1 gives side 1 a
            // width of 100, 2 gives side 2 a width of 100, and 3 gives both 100. Any other value
            // leaves the widths as they were. GetRebars_Strong_Straight reads these widths without
            // checking the type, so it depends on the zeros written here.
            if (e.RevitParamProperty == Ear_Type_DownProperty)
            {
                if (Ear_Type_Down == 0)
                {
                    SetValue(Ear_Width1_DownProperty, 0d, false);
                    SetValue(Ear_Width2_DownProperty, 0d, false);
                }
                else if (Ear_Type_Down == 1)
                {
                    SetValue(Ear_Width1_DownProperty, 100d, false);
                    SetValue(Ear_Width2_DownProperty, 0d, false);
                }
                else if (Ear_Type_Down == 2)
                {
                    SetValue(Ear_Width1_DownProperty, 0d, false);
                    SetValue(Ear_Width2_DownProperty, 100d, false);
                }
                else if (Ear_Type_Down == 3)
                {
                    SetValue(Ear_Width1_DownProperty, 100d, false);
                    SetValue(Ear_Width2_DownProperty, 100d, false);
                }
            }

            // Both landing undersides must have positive length. With the example numbers, raising
            // the thickness to 400 makes D2 = 500 - 746.6 + 315.2 - 260 ≈ -191, which shows this
            // warning without rejecting the edit.
            if (D1.IsLessThanEqualTo(0) || D2.IsLessThanEqualTo(0))
            {
                BeePCMessageBox.Show("楼梯厚度参数过大，可能无法正常生成该楼梯");
            }
            // Any parameter change may alter the prefix or the key values, so the suffix is
            // recomputed on every change.
            LinkSetName();
        }

        /// <summary>
        /// 取得名称
        /// </summary>
        private void LinkSetName()
        {
            // Chooses NameSuffix among the siblings in FamilyEnt that share this type's prefix. A
            // sibling whose family symbol key values are similar donates its suffix. Otherwise the
            // lowest unused J01..J100 number is taken.
            string namePre = NamePrefix;
            // This symbol itself is excluded, so a type never matches its own current suffix.
            var item1 = FamilyEnt.FirstOrDefault((p => (p != this) && (p.NamePrefix == namePre) && IsSimilarTo_FamilySymbol(p.GetKeyValues_FamilySymbol())));
            if (item1 != null)
            {
                NameSuffix = item1.NameSuffix;
            }
            else
            {
                // Only dissimilar siblings with the same prefix reserve numbers. Similar ones
                // would have been matched above.
                List<string> nameSuffixs = FamilyEnt.Where((p => (p != this) && (p.NamePrefix == namePre) && (!IsSimilarTo_FamilySymbol(p.GetKeyValues_FamilySymbol())))).Select(p => p.NameSuffix).ToList();
                // Sorting comes before Distinct, and Distinct keeps that order, so the loop below
                // can compare position by position.
                nameSuffixs.Sort();
                nameSuffixs = nameSuffixs.Distinct().ToList();
                string nameSuffix = "J01";
                // Walks J01, J02 and so on against the sorted list and stops at the first gap or
                // at the end of the list. Example: taken {J01, J02, J04} gives J03, and taken
                // {J01, J02} also gives J03. If J01..J100 are all taken in sequence, the initial
                // "J01" remains.
                for (var i = 0; i < 100; i++)
                {
                    string suffix = "J" + (i + 1).ToString("D2");
                    if (i == nameSuffixs.Count)
                    {
                        nameSuffix = suffix;
                        break;
                    }
                    if (suffix != nameSuffixs[i])
                    {
                        nameSuffix = suffix;
                        break;
                    }
                }
                NameSuffix = nameSuffix;
            }
            // Name is cleared after the suffix has been updated, since GetName builds the name
            // from NamePrefix and NameSuffix.
            Name = null;
        }

        #endregion

        #region IStair

        /// <summary>
        /// 上箍筋信息
        /// </summary>
        /// <returns></returns>
        public IEnumerable<BeePCChildEnt_Hooping> GetHoopings_Up()
        {
            // Lays out the hoops of the upper landing across its full width with ears. The list
            // holds one end hoop at DistanceToDown, the regular hoops, and one end hoop at
            // DistanceToUp, so it always has num + 2 entries.
            List<BeePCChildEnt_Hooping> list = new List<BeePCChildEnt_Hooping>();
            double w1 = Ear_Type == 1 || Ear_Type == 3 ? Ear_Width1 : 0, w2 = Ear_Type == 2 || Ear_Type == 3 ? Ear_Width2 : 0;
            // Example: width 1200, no ears, a1 50, DistanceToUp 50 and spacing 200 give ceil(1100
            // / 200) = 6 regular hoops, 8 in total.
            double num = Math.Ceiling((Stair_Width + w1 + w2 - Hooping_Up_a1 - Hooping_Up_DistanceToUp) / Hooping_Up_Distance);
            // The hoop box is the upper landing section, x from Steps_Width to Steps_Width +
            // EndStep_Width and z from its bottom to Steps_Height, shrunk by cover plus half a
            // bar. With cover 20 and an 8 mm bar, x runs 2364..2816 and z runs 1474..1626.
            double minx = Steps_Width + MaskantThinkness + Hooping_Up_Diameter / 2;
            double maxx = Steps_Width + EndStep_Width - MaskantThinkness - Hooping_Up_Diameter / 2;
            double minz = Steps_Height - EndStep_Height + MaskantThinkness + Hooping_Up_Diameter / 2;
            double maxz = Steps_Height - MaskantThinkness - Hooping_Up_Diameter / 2;

            // The end hoop is positioned from the negative-y outer edge including ear width1.
            list.Add(new BeePCChildEnt_Hooping(this, new XYZ(minx, Hooping_Up_DistanceToDown - Stair_Width / 2 - w1, minz), new XYZ(maxx, Hooping_Up_DistanceToDown - Stair_Width / 2 - w1, maxz), Hooping_Up_Diameter, Hooping_Up_HookLength));
            for (int i = 0; i < num; i++)
            {
                // Offsets are measured from the negative-y outer edge, so the edge and ear are
                // subtracted to reach the centred frame. With the example, the regular hoops fall
                // at y -550, -350 … 450.
                double y = Hooping_Up_a1 + i * Hooping_Up_Distance - Stair_Width / 2 - w1;
                list.Add(new BeePCChildEnt_Hooping(this, new XYZ(minx, y, minz), new XYZ(maxx, y, maxz), Hooping_Up_Diameter, Hooping_Up_HookLength));
            }
            // The closing hoop sits DistanceToUp inside the positive-y edge including ear width2,
            // which is 550 in the example.
            list.Add(new BeePCChildEnt_Hooping(this, new XYZ(minx, Stair_Width / 2 + w2 - Hooping_Up_DistanceToUp, minz), new XYZ(maxx, Stair_Width / 2 + w2 - Hooping_Up_DistanceToUp, maxz), Hooping_Up_Diameter, Hooping_Up_HookLength));
            return list;
        }

        /// <summary>
        /// 下箍筋信息
        /// </summary>
        /// <returns></returns>
        public IEnumerable<BeePCChildEnt_Hooping> GetHoopings_Down()
        {
            // Same layout for the lower landing, using the lower ear type and widths and the Down
            // hoop parameters. The list again has ceil(...) + 2 entries.
            List<BeePCChildEnt_Hooping> list = new List<BeePCChildEnt_Hooping>();
            double w1 = Ear_Type_Down == 1 || Ear_Type_Down == 3 ? Ear_Width1_Down : 0, w2 = Ear_Type_Down == 2 || Ear_Type_Down == 3 ? Ear_Width2_Down : 0;
            double num = Math.Ceiling((Stair_Width + w1 + w2 - Hooping_Down_a1 - Hooping_Down_DistanceToUp) / Hooping_Down_Distance);
            // The lower box runs in x from the outer end to -FirstStep_Width + D1, where the
            // soffit meets the landing bottom, and in z from -FirstStep_Height to 0. Example: D1
            // 458.1, cover 20 and an 8 mm bar give x -376..34.1 and z -176..-24.
            double minx = -FirstStep_Width + MaskantThinkness + Hooping_Down_Diameter / 2;
            double maxx = -FirstStep_Width + D1 - MaskantThinkness - Hooping_Down_Diameter / 2;
            double maxz = -MaskantThinkness - Hooping_Down_Diameter / 2;
            double minz = -FirstStep_Height + MaskantThinkness + Hooping_Down_Diameter / 2;

            list.Add(new BeePCChildEnt_Hooping(this, new XYZ(minx, Hooping_Down_DistanceToDown - Stair_Width / 2 - w1, minz), new XYZ(maxx, Hooping_Down_DistanceToDown - Stair_Width / 2 - w1, maxz), Hooping_Down_Diameter, Hooping_Down_HookLength));
            for (int i = 0; i < num; i++)
            {
                double y = Hooping_Down_a1 + i * Hooping_Down_Distance - Stair_Width / 2 - w1;
                list.Add(new BeePCChildEnt_Hooping(this, new XYZ(minx, y, minz), new XYZ(maxx, y, maxz), Hooping_Down_Diameter, Hooping_Down_HookLength));
            }
            list.Add(new BeePCChildEnt_Hooping(this, new XYZ(minx, Stair_Width / 2 + w2 - Hooping_Down_DistanceToUp, minz), new XYZ(maxx, Stair_Width / 2 + w2 - Hooping_Down_DistanceToUp, maxz), Hooping_Down_Diameter, Hooping_Down_HookLength));
            return list;
        }

        /// <summary>
        /// 纵筋信息
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Rebar_Vertical_Stair> GetRebars_Vertical()
        {
            // Builds one top and one bottom longitudinal bar template in the XZ plane, then copies
            // each template across the width at its own spacing. Top bars run straight along the
            // slope. Bottom bars run along the lower landing bottom and then up parallel to the
            // soffit.
            List<BeePCChildEnt_Rebar_Vertical_Stair> children = new List<BeePCChildEnt_Rebar_Vertical_Stair>();

            // Rotating -Z about -Y by Angle gives (sin, 0, -cos), a unit vector pointing
            // perpendicularly into the slab from the slope line through the origin. Rotating +X
            // gives (cos, 0, sin), the up-slope direction. So this is the slope line moved cover
            // plus half a top bar inside the slab.
            Line upDirection = Line.CreateUnbound(Transform.CreateRotation(-XYZ.BasisY, Angle).OfVector(-XYZ.BasisZ) * (MaskantThinkness + Rebar_Vertical_Up_Diameter / 2), Transform.CreateRotation(-XYZ.BasisY, Angle).OfVector(XYZ.BasisX));
            // Moved Stair_Thickness - cover - half a bottom bar instead, which puts it cover plus
            // half a bar inside the soffit.
            Line downDirection = Line.CreateUnbound(Transform.CreateRotation(-XYZ.BasisY, Angle).OfVector(-XYZ.BasisZ) * (Stair_Thickness - MaskantThinkness - Rebar_Vertical_Down_Diameter / 2), Transform.CreateRotation(-XYZ.BasisY, Angle).OfVector(XYZ.BasisX));
            // Intersect_BeePC supplies the point where the top bar line reaches the lower landing
            // bottom cover level.
            var up1 = upDirection.Intersect_BeePC(Autodesk.Revit.DB.Line.CreateUnbound(new XYZ(0, 0, -FirstStep_Height + MaskantThinkness), XYZ.BasisX));
            // Sliding along the line by (d/2) / sin raises the end by exactly d/2, so it sits at
            // cover plus half a bar above the landing bottom.
            up1 = up1 + upDirection.Direction * (Rebar_Vertical_Up_Diameter / 2) / Math.Sin(Angle);
            // The upper end is where the same line reaches the top cover level of the flight.
            var up2 = upDirection.Intersect_BeePC(Autodesk.Revit.DB.Line.CreateUnbound(new XYZ(0, 0, Steps_Height - MaskantThinkness - Rebar_Vertical_Up_Diameter / 2), XYZ.BasisX));
            // The bottom bar starts at the lower outer corner, cover in from the end and cover
            // plus half a bar up from the bottom.
            var down1 = new XYZ(-FirstStep_Width + MaskantThinkness, 0, -FirstStep_Height + MaskantThinkness + Rebar_Vertical_Down_Diameter / 2);
            // Bend point where the horizontal leg along the landing bottom meets the
            // soffit-parallel line.
            var down2 = downDirection.Intersect_BeePC(Autodesk.Revit.DB.Line.CreateUnbound(new XYZ(0, 0, -FirstStep_Height + MaskantThinkness + Rebar_Vertical_Down_Diameter / 2), XYZ.BasisX));
            // The far end is first taken where the soffit-parallel line reaches a vertical line
            // just inside the upper outer end.
            var down3 = downDirection.Intersect_BeePC(Autodesk.Revit.DB.Line.CreateUnbound(new XYZ(Steps_Width + EndStep_Width - MaskantThinkness - Rebar_Vertical_Down_Diameter / 2, 0, 0), XYZ.BasisZ));
            // If that end would rise above the top cover level, it is replaced by the point where
            // the line reaches that level, so the bar stays inside the landing.
            if (down3.Z > Steps_Height - MaskantThinkness - Rebar_Vertical_Down_Diameter / 2)
            {
                down3 = downDirection.Intersect_BeePC(Autodesk.Revit.DB.Line.CreateUnbound(new XYZ(0, 0, Steps_Height - MaskantThinkness - Rebar_Vertical_Down_Diameter / 2), XYZ.BasisX));
            }

            // Bar counts are the whole spacings that fit after a1, plus one. Example: width 1200,
            // a1 50 and spacing 150 give floor(1150 / 150) + 1 = 8 bars at y -550, -400 … 500.
            double num1 = Math.Floor((Stair_Width - Rebar_Vertical_Up_a1) / Rebar_Vertical_Up_Distance) + 1;
            double num2 = Math.Floor((Stair_Width - Rebar_Vertical_Down_a1) / Rebar_Vertical_Down_Distance) + 1;

            // Each bar is the template shifted by a pure Y vector, so all copies share the same XZ
            // shape.
            Action<XYZ> UpAct = (vector) =>
            {
                children.Add(new BeePCChildEnt_Rebar_Vertical_Stair((IBeePCHost)this, up1 + vector, up2 + vector, Rebar_Vertical_Up_Diameter));
            };
            for (int i = 0; i < num1; i++)
            {
                UpAct(XYZ.BasisY * (-Stair_Width / 2 + Rebar_Vertical_Up_a1 + i * Rebar_Vertical_Up_Distance));
            }
            Action<XYZ> DownAct = (vector) =>
            {
                children.Add(new BeePCChildEnt_Rebar_Vertical_Stair((IBeePCHost)this, down1 + vector, down2 + vector, down3 + vector, Rebar_Vertical_Down_Diameter));
            };
            for (int i = 0; i < num2; i++)
            {
                DownAct(XYZ.BasisY * (-Stair_Width / 2 + Rebar_Vertical_Down_a1 + i * Rebar_Vertical_Down_Distance));
            }

            return children;
        }

        /// <summary>
        /// 分布筋信息
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Rebar_Step_Stair> GetRebars_Step()
        {
            // Places distribution bars along the slope of the flight. The bars sit at full
            // spacings from the low end, with one bar at the high end. When the slope length is
            // not a whole number of spacings, the last one-and-a-bit gap is split by an extra bar
            // at its middle.
            List<BeePCChildEnt_Rebar_Step_Stair> children = new List<BeePCChildEnt_Rebar_Step_Stair>();
            // Slope length of the flight. Example: 2340 / 0.8443 ≈ 2771.5.
            double distance = Steps_Width / Math.Cos(Angle);
            double num = Math.Floor(distance / Rebar_Step_Distance);
            // With spacing 200 the example gives floor 13 and remainder 171.5. The remainder is
            // then folded into the last full gap, giving num 12 and specify 371.5.
            double specify = distance % Rebar_Step_Distance;
            if (!specify.IsAlmostEqualTo(0))
            {
                num--;
                specify += Rebar_Step_Distance;
            }
            // Unit up-slope direction, (cos, 0, sin), along which every bar origin is placed.
            XYZ vector = Transform.CreateRotation(-XYZ.BasisY, Angle).OfVector(XYZ.BasisX);
            // The loop is inclusive, so positions 0 through num × spacing are used. In the example
            // that is 13 bars from 0 to 2400.
            for (int i = 0; i <= num; i++)
            {
                children.Add(new BeePCChildEnt_Rebar_Step_Stair(this, XYZ.Zero + vector * Rebar_Step_Distance * i, Rebar_Step_Diameter,
                    Angle, Stair_Thickness, MaskantThinkness, Rebar_Vertical_Up_Diameter, Rebar_Vertical_Down_Diameter, Stair_Width));
            }
            // The extra bar sits at the middle of the widened last gap, 2400 + 185.75 = 2585.75 in
            // the example.
            if (!specify.IsAlmostEqualTo(0))
            {
                children.Add(new BeePCChildEnt_Rebar_Step_Stair(this, XYZ.Zero + vector * (Rebar_Step_Distance * num + specify / 2), Rebar_Step_Diameter,
                    Angle, Stair_Thickness, MaskantThinkness, Rebar_Vertical_Up_Diameter, Rebar_Vertical_Down_Diameter, Stair_Width));
            }
            // The final bar sits at the full slope length, 2771.5 in the example, so there are 15
            // bars.
            children.Add(new BeePCChildEnt_Rebar_Step_Stair(this, XYZ.Zero + vector * distance, Rebar_Step_Diameter,
                    Angle, Stair_Thickness, MaskantThinkness, Rebar_Vertical_Up_Diameter, Rebar_Vertical_Down_Diameter, Stair_Width));

            return children;
        }

        /// <summary>
        /// 边缘加强筋信息
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Rebar_Edge_Stair> GetRebars_Edge()
        {
            // Builds two edge reinforcing bars, one near each side. Each has an upper path of four
            // points (lower landing end, up the slope, top level, upper landing end) and a lower
            // path of three points along the landing bottom and the soffit, mirrored across y.
            List<BeePCChildEnt_Rebar_Edge_Stair> children = new List<BeePCChildEnt_Rebar_Edge_Stair>();
            // The upper path line sits inside the top longitudinal bars and the distribution bars,
            // offset by cover plus both of their diameters plus half the edge bar.
            Line upDirection = Line.CreateUnbound(Transform.CreateRotation(-XYZ.BasisY, Angle).OfVector(-XYZ.BasisZ)
                * (MaskantThinkness + Rebar_Vertical_Up_Diameter + Rebar_Step_Diameter + Rebar_Edge_Diameter / 2), Transform.CreateRotation(-XYZ.BasisY, Angle).OfVector(XYZ.BasisX));
            Line downDirection = Line.CreateUnbound(Transform.CreateRotation(-XYZ.BasisY, Angle).OfVector(-XYZ.BasisZ)
                * (Stair_Thickness - MaskantThinkness - Rebar_Vertical_Down_Diameter - Rebar_Step_Diameter - Rebar_Step_Diameter / 2), Transform.CreateRotation(-XYZ.BasisY, Angle).OfVector(XYZ.BasisX));

            // Starts one edge diameter higher than down11, which sits at cover plus half a bar, so
            // the two paths do not share the lower landing leg.
            XYZ up11 = new XYZ(-FirstStep_Width + MaskantThinkness, 0, -FirstStep_Height + MaskantThinkness + Rebar_Edge_Diameter * 3 / 2);
            XYZ up12 = upDirection.Intersect_BeePC(Autodesk.Revit.DB.Line.CreateUnbound(new XYZ(0, 0, -FirstStep_Height + MaskantThinkness + Rebar_Edge_Diameter * 3 / 2), XYZ.BasisX));
            // The upper path leaves the slope at the top cover level and runs horizontally to the
            // upper outer end minus cover.
            XYZ up21 = upDirection.Intersect_BeePC(Autodesk.Revit.DB.Line.CreateUnbound(new XYZ(0, 0, Steps_Height - MaskantThinkness - Rebar_Edge_Diameter / 2), XYZ.BasisX));
            XYZ up22 = new XYZ(Steps_Width + EndStep_Width - MaskantThinkness, 0, Steps_Height - MaskantThinkness - Rebar_Edge_Diameter / 2);
            // The lower path starts at the same lower corner and bends where it meets the
            // soffit-side line.
            XYZ down11 = new XYZ(-FirstStep_Width + MaskantThinkness, 0, -FirstStep_Height + MaskantThinkness + Rebar_Edge_Diameter / 2);
            XYZ down12 = downDirection.Intersect_BeePC(Autodesk.Revit.DB.Line.CreateUnbound(new XYZ(0, 0, -FirstStep_Height + MaskantThinkness + Rebar_Edge_Diameter / 2), XYZ.BasisX));
            XYZ down21 = downDirection.Intersect_BeePC(Autodesk.Revit.DB.Line.CreateUnbound(new XYZ(Steps_Width + EndStep_Width - MaskantThinkness - Rebar_Edge_Diameter / 2, 0, 0), XYZ.BasisZ));
            // Uses the same clamp as the bottom longitudinal bars: an end above the top cover
            // level is pulled back to that level.
            if (down21.Z > Steps_Height - MaskantThinkness - Rebar_Edge_Diameter / 2)
            {
                down21 = downDirection.Intersect_BeePC(Autodesk.Revit.DB.Line.CreateUnbound(new XYZ(0, 0, Steps_Height - MaskantThinkness - Rebar_Edge_Diameter / 2), XYZ.BasisX));
            }

            XYZ vector;

            // Placed cover plus three distribution bar diameters in from each side, for example
            // -600 + 20 + 24 = -556 with an 8 mm bar.
            vector = new XYZ(0, -Stair_Width / 2 + MaskantThinkness + Rebar_Step_Diameter * 3, 0);
            children.Add(new BeePCChildEnt_Rebar_Edge_Stair(this, up11 + vector, up12 + vector, up21 + vector, up22 + vector, down11 + vector, down12 + vector, down21 + vector, Rebar_Edge_Diameter));

            vector = new XYZ(0, Stair_Width / 2 - MaskantThinkness - Rebar_Step_Diameter * 3, 0);
            children.Add(new BeePCChildEnt_Rebar_Edge_Stair(this, up11 + vector, up12 + vector, up21 + vector, up22 + vector, down11 + vector, down12 + vector, down21 + vector, Rebar_Edge_Diameter));

            return children;
        }

        /// <summary>
        /// 锚固加强筋信息
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Rebar_HangingPoint_Stair> GetRebars_Strong_HangingPoint()
        {
            // Places eight bent bars around the hanging points: four at the MJ1_Down_Step tread
            // and four at the MJ1_Up_Step tread. At each step they form two pairs, 50 either side
            // of each hanging point's y.
            List<BeePCChildEnt_Rebar_HangingPoint_Stair> children = new List<BeePCChildEnt_Rebar_HangingPoint_Stair>();
            // The bar line runs parallel to the slope, just inside the bottom longitudinal bars:
            // thickness minus cover, minus the bottom bar diameter, minus half this bar.
            Line direction = Line.CreateUnbound(Transform.CreateRotation(-XYZ.BasisY, Angle)
                .OfVector(-XYZ.BasisZ) * (Stair_Thickness - MaskantThinkness - Rebar_Vertical_Down_Diameter - MJ1_Diameter / 2), Transform.CreateRotation(-XYZ.BasisY, Angle).OfVector(XYZ.BasisX));

            // Inner corner of the chosen step, moved in by cover and half a bar. Example: step 2,
            // tread 260, riser 165, cover 20 and a 10 mm bar give x 285 and z 305.
            double x = Step_Width * (MJ1_Down_Step - 1) + MaskantThinkness + MJ1_Diameter / 2;
            double z = Step_Height * MJ1_Down_Step - MaskantThinkness - MJ1_Diameter / 2;
            XYZ vector;

            // With width 1200 and an edge distance of 300, the four y values are -350, -250, 250
            // and 350, pairing around the hanging points at ±300.
            double y = -Stair_Width / 2 + MJ1_DistanceToEdge - 50;
            vector = new XYZ(x, y, z);
            children.Add(new BeePCChildEnt_Rebar_HangingPoint_Stair(this, vector, Line.CreateUnbound(direction.Origin + new XYZ(0, y, 0), direction.Direction), MJ1_Diameter, Angle));
            y = -Stair_Width / 2 + MJ1_DistanceToEdge + 50;
            vector = new XYZ(x, y, z);
            children.Add(new BeePCChildEnt_Rebar_HangingPoint_Stair(this, vector, Line.CreateUnbound(direction.Origin + new XYZ(0, y, 0), direction.Direction), MJ1_Diameter, Angle));
            y = Stair_Width / 2 - MJ1_DistanceToEdge - 50;
            // The point is written inline here but has the same value as y above.
            children.Add(new BeePCChildEnt_Rebar_HangingPoint_Stair(this, new XYZ(x, Stair_Width / 2 - MJ1_DistanceToEdge - 50, z), Line.CreateUnbound(direction.Origin + new XYZ(0, y, 0), direction.Direction), MJ1_Diameter, Angle));
            y = Stair_Width / 2 - MJ1_DistanceToEdge + 50;
            vector = new XYZ(x, y, z);
            children.Add(new BeePCChildEnt_Rebar_HangingPoint_Stair(this, vector, Line.CreateUnbound(direction.Origin + new XYZ(0, y, 0), direction.Direction), MJ1_Diameter, Angle));

            // The same corner for the step counted down from the top. Step 2 gives x 2340 - 520 +
            // 25 = 1845 and z 1650 - 330 - 25 = 1295.
            x = Steps_Width - Step_Width * MJ1_Up_Step + MaskantThinkness + MJ1_Diameter / 2;
            z = Steps_Height - Step_Height * MJ1_Up_Step - MaskantThinkness - MJ1_Diameter / 2;

            y = -Stair_Width / 2 + MJ1_DistanceToEdge - 50;
            vector = new XYZ(x, y, z);
            children.Add(new BeePCChildEnt_Rebar_HangingPoint_Stair(this, vector, Line.CreateUnbound(direction.Origin + new XYZ(0, y, 0), direction.Direction), MJ1_Diameter, Angle));
            y = -Stair_Width / 2 + MJ1_DistanceToEdge + 50;
            vector = new XYZ(x, y, z);
            children.Add(new BeePCChildEnt_Rebar_HangingPoint_Stair(this, vector, Line.CreateUnbound(direction.Origin + new XYZ(0, y, 0), direction.Direction), MJ1_Diameter, Angle));
            y = Stair_Width / 2 - MJ1_DistanceToEdge - 50;
            vector = new XYZ(x, y, z);
            children.Add(new BeePCChildEnt_Rebar_HangingPoint_Stair(this, vector, Line.CreateUnbound(direction.Origin + new XYZ(0, y, 0), direction.Direction), MJ1_Diameter, Angle));
            y = Stair_Width / 2 - MJ1_DistanceToEdge + 50;
            vector = new XYZ(x, y, z);
            children.Add(new BeePCChildEnt_Rebar_HangingPoint_Stair(this, vector, Line.CreateUnbound(direction.Origin + new XYZ(0, y, 0), direction.Direction), MJ1_Diameter, Angle));
            return children;
        }

        /// <summary>
        /// 加强筋信息
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Rebar> GetRebars_Strong_Straight()
        {
            // Produces the straight bars in three ID bands: bars across the upper landing from
            // 100, two bars across the width at the MJ1 steps from 200, and bars across the lower
            // landing from 300. The image-info methods later pick children by these bands.
            List<BeePCChildEnt_Rebar> children = new List<BeePCChildEnt_Rebar>();

            //箍筋区域的边缘纵筋
            double diameter = Rebar_Straight_Diameter;
            {
                // IDCreator is a static counter on BeePCChildEnt_Base_HaveID, shared with every
                // other user of that class. It is reset to each band base on every call, so
                // repeated calls from the image-info methods start from the same bases.
                BeePCChildEnt_Base_HaveID.IDCreator = 100;
                // Bars keep three hoop diameters plus cover from both landing ends.
                double x_Min = Steps_Width + MaskantThinkness + Hooping_Up_Diameter * 3;
                double x_Max = Steps_Width + EndStep_Width - MaskantThinkness - Hooping_Up_Diameter * 3;
                // The bars span the landing width between the cover lines, extended over the ears
                // that Ear_Type selects.
                double y_Min = -Stair_Width / 2 + MaskantThinkness - (Ear_Type == 1 || Ear_Type == 3 ? Ear_Width1 : 0);
                double y_Max = Stair_Width / 2 - MaskantThinkness + (Ear_Type == 2 || Ear_Type == 3 ? Ear_Width2 : 0);
                // Two layers, each just inside the hoops: one above the hoop bottom and one below
                // the hoop top.
                double z_Min = Steps_Height - EndStep_Height + MaskantThinkness + Hooping_Up_Diameter + diameter / 2;
                double z_Max = Steps_Height - MaskantThinkness - Hooping_Up_Diameter - diameter / 2;
                // The helper receives the clear span, the top spacing and the start x. Its
                // returned positions are added between the x_Min and x_Max bars in list order.
                var list = DigitalOperationUtils.Calc_两端等分_ReturnLocation(x_Max - x_Min, Rebar_Straight_Distance_Top, x_Min);
                // Bottom layer: the x_Min bar, the helper positions, then the x_Max bar. The top
                // layer below repeats the same sequence at z_Max.
                children.Add(new BeePCChildEnt_Rebar(this, diameter, new XYZ(x_Min, y_Min, z_Min), new XYZ(x_Min, y_Max, z_Min), false, false));
                list.ForEach((p) =>
                {
                    children.Add(new BeePCChildEnt_Rebar(this, diameter, new XYZ(p, y_Min, z_Min), new XYZ(p, y_Max, z_Min), false, false));
                });
                children.Add(new BeePCChildEnt_Rebar(this, diameter, new XYZ(x_Max, y_Min, z_Min), new XYZ(x_Max, y_Max, z_Min), false, false));

                children.Add(new BeePCChildEnt_Rebar(this, diameter, new XYZ(x_Min, y_Min, z_Max), new XYZ(x_Min, y_Max, z_Max), false, false));
                list.ForEach((p) =>
                {
                    children.Add(new BeePCChildEnt_Rebar(this, diameter, new XYZ(p, y_Min, z_Max), new XYZ(p, y_Max, z_Max), false, false));
                });
                children.Add(new BeePCChildEnt_Rebar(this, diameter, new XYZ(x_Max, y_Min, z_Max), new XYZ(x_Max, y_Max, z_Max), false, false));
            }

            // Band 200, the two straight bars across the width at the MJ1 steps.
            // GetRebarImageInfo_HighPointStrongRebar2 selects them by this band.
            BeePCChildEnt_Base_HaveID.IDCreator = 200;
            //第三根加强筋
            double y1 = -Stair_Width / 2 + MaskantThinkness, y2 = Stair_Width / 2 - MaskantThinkness;
            // Same corner as the lower hanging point bars in GetRebars_Strong_HangingPoint. The
            // straight bar sits 2.5 MJ1 diameters further up the run and is lowered by half of
            // each diameter so it lies under them.
            double x3_1 = Step_Width * (MJ1_Down_Step - 1) + MaskantThinkness + MJ1_Diameter / 2, z3_1 = Step_Height * MJ1_Down_Step - MaskantThinkness - MJ1_Diameter / 2;
            children.Add(new BeePCChildEnt_Rebar(this, MJ1_Diameter_Stra, new XYZ(x3_1 + MJ1_Diameter * 2.5, y1, z3_1 - MJ1_Diameter / 2 - MJ1_Diameter_Stra / 2),
                new XYZ(x3_1 + MJ1_Diameter * 2.5, y2, z3_1 - MJ1_Diameter / 2 - MJ1_Diameter_Stra / 2), false, false));

            // Same placement at the MJ1_Up_Step corner.
            double x4_1 = Steps_Width - Step_Width * MJ1_Up_Step + MaskantThinkness + MJ1_Diameter / 2, z4_1 = Steps_Height - Step_Height * MJ1_Up_Step - MaskantThinkness - MJ1_Diameter / 2;
            children.Add(new BeePCChildEnt_Rebar(this, MJ1_Diameter_Stra, new XYZ(x4_1 + MJ1_Diameter * 2.5, y1, z4_1 - MJ1_Diameter / 2 - MJ1_Diameter_Stra / 2),
                new XYZ(x4_1 + MJ1_Diameter * 2.5, y2, z4_1 - MJ1_Diameter / 2 - MJ1_Diameter_Stra / 2), false, false));

            {
                // Band 300, the bars across the lower landing, with x limited by D1 and the lower
                // hoop diameter.
                BeePCChildEnt_Base_HaveID.IDCreator = 300;
                double x_Min = -FirstStep_Width + MaskantThinkness + Hooping_Down_Diameter * 3;
                double x_Max = -FirstStep_Width + D1 - MaskantThinkness - Hooping_Down_Diameter * 3;
                // Uses the lower ear widths directly without testing Ear_Type_Down. It matches the
                // typed checks elsewhere only because OnPC_ParamChanged writes 0 into the unused
                // side.
                double y_Min = -Stair_Width / 2 + MaskantThinkness - Ear_Width1_Down;
                double y_Max = Stair_Width / 2 - MaskantThinkness + Ear_Width2_Down;
                double z_Min = -FirstStep_Height + MaskantThinkness + Hooping_Down_Diameter + diameter / 2;
                double z_Max = -MaskantThinkness - Hooping_Down_Diameter - diameter / 2;
                var list = DigitalOperationUtils.Calc_两端等分_ReturnLocation(x_Max - x_Min, Rebar_Straight_Distance_Bottom, x_Min);
                children.Add(new BeePCChildEnt_Rebar(this, diameter, new XYZ(x_Min, y_Min, z_Min), new XYZ(x_Min, y_Max, z_Min), false, false));
                list.ForEach((p) =>
                {
                    children.Add(new BeePCChildEnt_Rebar(this, diameter, new XYZ(p, y_Min, z_Min), new XYZ(p, y_Max, z_Min), false, false));
                });
                children.Add(new BeePCChildEnt_Rebar(this, diameter, new XYZ(x_Max, y_Min, z_Min), new XYZ(x_Max, y_Max, z_Min), false, false));

                children.Add(new BeePCChildEnt_Rebar(this, diameter, new XYZ(x_Min, y_Min, z_Max), new XYZ(x_Min, y_Max, z_Max), false, false));
                list.ForEach((p) =>
                {
                    children.Add(new BeePCChildEnt_Rebar(this, diameter, new XYZ(p, y_Min, z_Max), new XYZ(p, y_Max, z_Max), false, false));
                });
                children.Add(new BeePCChildEnt_Rebar(this, diameter, new XYZ(x_Max, y_Min, z_Max), new XYZ(x_Max, y_Max, z_Max), false, false));

            }
            return children;
        }

        /// <summary>
        /// U性筋上信息
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_PinKey_Stair> GetRebars_PinKey_Up()
        {
            // Two pin key holes through the lower landing, one near each side, each carrying a
            // U-bar. The final true argument marks this lower-landing set. GetRebars_PinKey_Down
            // passes false for the upper set.
            List<BeePCChildEnt_PinKey_Stair> list = new List<BeePCChildEnt_PinKey_Stair>();
            // The hole centre is PinKey_Left_Distance in from the lower outer end and
            // PinKey_Bottom_Distance in from the -y edge, on the landing top at z 0.
            XYZ xyz = new XYZ(-FirstStep_Width + PinKey_Left_Distance, -Stair_Width / 2 + PinKey_Bottom_Distance, 0);
            // The U-bar legs run vertically from cover + hoop + straight bar + half the U-bar
            // below the landing top, down to the same inset above the landing bottom.
            list.Add(new BeePCChildEnt_PinKey_Stair(this, xyz, PinKey_Up_Diameter, PinKey_Down_Diameter, FirstStep_Height, xyz - XYZ.BasisZ * (MaskantThinkness + Hooping_Down_Diameter + Rebar_Straight_Diameter + Rebar_PinKey_Diameter / 2),
                xyz - XYZ.BasisZ * FirstStep_Height + XYZ.BasisZ * (MaskantThinkness + Hooping_Down_Diameter + Rebar_Straight_Diameter + Rebar_PinKey_Diameter / 2), Rebar_PinKey_Diameter, Rebar_PinKey_Length, Rebar_PinKey_TurnRadius, true));
            xyz = new XYZ(-FirstStep_Width + PinKey_Left_Distance, Stair_Width / 2 - PinKey_Top_Distance, 0);
            list.Add(new BeePCChildEnt_PinKey_Stair(this, xyz, PinKey_Up_Diameter, PinKey_Down_Diameter, FirstStep_Height, xyz - XYZ.BasisZ * (MaskantThinkness + Hooping_Down_Diameter + Rebar_Straight_Diameter + Rebar_PinKey_Diameter / 2),
                xyz - XYZ.BasisZ * FirstStep_Height + XYZ.BasisZ * (MaskantThinkness + Hooping_Down_Diameter + Rebar_Straight_Diameter + Rebar_PinKey_Diameter / 2), Rebar_PinKey_Diameter, Rebar_PinKey_Length, Rebar_PinKey_TurnRadius, true));
            return list;
        }

        /// <summary>
        /// U性筋下信息
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_PinKey_Stair> GetRebars_PinKey_Down()
        {
            // Mirror of the lower set for the upper landing. The holes are measured from the upper
            // outer end and the bar is inset by the upper hoop diameter.
            List<BeePCChildEnt_PinKey_Stair> list = new List<BeePCChildEnt_PinKey_Stair>();
            // The hole starts on the top of the flight at z Steps_Height and runs through
            // EndStep_Height. Both hole diameters are PinKey_Diameter.
            XYZ xyz = new XYZ(Steps_Width + EndStep_Width - PinKey_Right_Distance, -Stair_Width / 2 + PinKey_Bottom_Distance, Steps_Height);
            list.Add(new BeePCChildEnt_PinKey_Stair(this, xyz, PinKey_Diameter, PinKey_Diameter, EndStep_Height, xyz - XYZ.BasisZ * (MaskantThinkness + Hooping_Up_Diameter + Rebar_Straight_Diameter + Rebar_PinKey_Diameter / 2),
                xyz - XYZ.BasisZ * EndStep_Height + XYZ.BasisZ * (MaskantThinkness + Hooping_Up_Diameter + Rebar_Straight_Diameter + Rebar_PinKey_Diameter / 2), Rebar_PinKey_Diameter, Rebar_PinKey_Length, Rebar_PinKey_TurnRadius, false));
            xyz = new XYZ(Steps_Width + EndStep_Width - PinKey_Right_Distance, Stair_Width / 2 - PinKey_Top_Distance, Steps_Height);
            list.Add(new BeePCChildEnt_PinKey_Stair(this, xyz, PinKey_Diameter, PinKey_Diameter, EndStep_Height, xyz - XYZ.BasisZ * (MaskantThinkness + Hooping_Up_Diameter + Rebar_Straight_Diameter + Rebar_PinKey_Diameter / 2),
                xyz - XYZ.BasisZ * EndStep_Height + XYZ.BasisZ * (MaskantThinkness + Hooping_Up_Diameter + Rebar_Straight_Diameter + Rebar_PinKey_Diameter / 2), Rebar_PinKey_Diameter, Rebar_PinKey_Length, Rebar_PinKey_TurnRadius, false));
            return list;
        }

        /// <summary>
        /// 马钩兜信息  （德国方整体吊装）
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_HangingPoint> GetMJ1s_Up()
        {
            // Two hanging points at the middle of the tread MJ1_Up_Step steps below the upper
            // landing, one near each side.
            List<BeePCChildEnt_HangingPoint> list = new List<BeePCChildEnt_HangingPoint>();
            HangingPointTypeENUM hangingPointTypeENUM = HangingPointTypeENUM.HangNail;
            if (MJ1_Type == 2)
            {
                hangingPointTypeENUM = HangingPointTypeENUM.CapNut;
            }
            // Example: step 2 of 10 with tread 260, riser 165 and edge distance 300 gives (1950,
            // -300, 1320).
            list.Add(new BeePCChildEnt_HangingPoint(this, new XYZ(Steps_Width - Step_Width * MJ1_Up_Step + Step_Width / 2, -Stair_Width / 2 + MJ1_DistanceToEdge, Steps_Height - Step_Height * MJ1_Up_Step), hangingPointTypeENUM));
            list.Add(new BeePCChildEnt_HangingPoint(this, new XYZ(Steps_Width - Step_Width * MJ1_Up_Step + Step_Width / 2, Stair_Width / 2 - MJ1_DistanceToEdge, Steps_Height - Step_Height * MJ1_Up_Step), hangingPointTypeENUM));
            return list;
        }

        /// <summary>
        /// 马钩兜信息  （德国方整体吊装）
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_HangingPoint> GetMJ1s_Down()
        {
            // Lower pair of hanging points at the middle of the tread MJ1_Down_Step steps above
            // the lower landing.
            List<BeePCChildEnt_HangingPoint> list = new List<BeePCChildEnt_HangingPoint>();
            HangingPointTypeENUM hangingPointTypeENUM = HangingPointTypeENUM.HangNail;
            if (MJ1_Type == 2)
            {
                hangingPointTypeENUM = HangingPointTypeENUM.CapNut;
            }
            // Example: step 2 gives x 260 × 1.5 = 390 and z 330, at y ±(600 - 300).
            list.Add(new BeePCChildEnt_HangingPoint(this, new XYZ(Step_Width * (MJ1_Down_Step - 0.5), -Stair_Width / 2 + MJ1_DistanceToEdge, Step_Height * MJ1_Down_Step), hangingPointTypeENUM));
            list.Add(new BeePCChildEnt_HangingPoint(this, new XYZ(Step_Width * (MJ1_Down_Step - 0.5), Stair_Width / 2 - MJ1_DistanceToEdge, Step_Height * MJ1_Down_Step), hangingPointTypeENUM));
            return list;
        }

        /// <summary>
        /// 马钩兜信息  （一字型单点吊装）
        /// </summary>
        /// <returns></returns>
        public IBeePCChild_HangingPoint GetMJ2_Up()
        {
            // MJ2_Type 2 gives HangNail, 3 gives CapNut, and any other value keeps HangRing.
            HangingPointTypeENUM hangingPointTypeENUM = HangingPointTypeENUM.HangRing;
            if (MJ2_Type == 2)
            {
                hangingPointTypeENUM = HangingPointTypeENUM.HangNail;
            }
            else if (MJ2_Type == 3)
            {
                hangingPointTypeENUM = HangingPointTypeENUM.CapNut;
            }

            // A vertical line through the middle of the lower MJ1 tread at the +y side.
            Line line1 = Line.CreateUnbound(new XYZ(Step_Width * (MJ1_Down_Step - 0.5), Stair_Width / 2, Step_Height * MJ1_Down_Step), -XYZ.BasisZ);
            // The soffit line: the slope line through the origin shifted perpendicularly by
            // Stair_Thickness along (sin, 0, -cos).
            Line line2 = Line.CreateUnbound(new XYZ(0, Stair_Width / 2, 0) + Transform.CreateRotation(XYZ.BasisY, Math.PI / 2 - Angle).OfVector(XYZ.BasisX) * Stair_Thickness,
                Transform.CreateRotation(-XYZ.BasisY, Angle).OfVector(XYZ.BasisX));
            // The point on the soffit directly below that tread.
            var intersectXYZ = line1.Intersect_BeePC(line2);
            // A vertical rise of d / cos leaves a perpendicular distance d from the soffit.
            // Example: d 100 and cos 0.8443 give a rise of 118.4.
            intersectXYZ = intersectXYZ + MJ2_DistanceToEdge / Math.Cos(Angle) * XYZ.BasisZ;

            // Location 2 moves the point to y = -Stair_Width / 2. Any other value keeps
            // +Stair_Width / 2, and IsUp is true only for location 1.
            if (MJ2_Location == 2)
            {
                intersectXYZ += new XYZ(0, -intersectXYZ.Y - Stair_Width / 2, 0);
            }
            return new BeePCChildEnt_HangingPoint(this, intersectXYZ, hangingPointTypeENUM)
            {
                IsUp = MJ2_Location == 1 ? true : false
            };
        }

        /// <summary>
        /// 马钩兜信息  （一字型单点吊装）
        /// </summary>
        /// <returns></returns>
        public IBeePCChild_HangingPoint GetMJ2_Down()
        {
            // Same construction as GetMJ2_Up, but under the tread used by the upper MJ1 pair
            // (MJ1_Up_Step). GetDimension_FromFront dimensions its result.
            HangingPointTypeENUM hangingPointTypeENUM = HangingPointTypeENUM.HangRing;
            if (MJ2_Type == 2)
            {
                hangingPointTypeENUM = HangingPointTypeENUM.HangNail;
            }
            else if (MJ2_Type == 3)
            {
                hangingPointTypeENUM = HangingPointTypeENUM.CapNut;
            }

            Line line1 = Line.CreateUnbound(new XYZ(Steps_Width - Step_Width * MJ1_Up_Step + Step_Width / 2, Stair_Width / 2, Steps_Height - Step_Height * MJ1_Up_Step), -XYZ.BasisZ);
            Line line2 = Line.CreateUnbound(new XYZ(0, Stair_Width / 2, 0) + Transform.CreateRotation(XYZ.BasisY, Math.PI / 2 - Angle).OfVector(XYZ.BasisX) * Stair_Thickness,
                Transform.CreateRotation(-XYZ.BasisY, Angle).OfVector(XYZ.BasisX));
            var intersectXYZ = line1.Intersect_BeePC(line2);
            intersectXYZ = intersectXYZ + MJ2_DistanceToEdge / Math.Cos(Angle) * XYZ.BasisZ;

            if (MJ2_Location == 2)
            {
                intersectXYZ += new XYZ(0, -intersectXYZ.Y - Stair_Width / 2, 0);
            }
            return new BeePCChildEnt_HangingPoint(this, intersectXYZ, hangingPointTypeENUM)
            {
                IsUp = MJ2_Location == 1 ? true : false
            };
        }

        /// <summary>
        /// 滴水线信息
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_DripLine_Stair> GetDripLines()
        {
            // Drip lines on the underside. DripLine_Type 1 places one near the -y side, 2 near the
            // +y side, 3 places both, and any other value none. Each line runs along both landing
            // undersides and the soffit between them.
            List<IBeePCChild_DripLine_Stair> list = new List<IBeePCChild_DripLine_Stair>();

            // Fixed profile: 15 wide and 10 high, with a gap of 25 from the side, so the
            // centreline is 32.5 inside the edge.
            double width = 15;
            double height = 10;
            double distance = 25;
            if (DripLine_Type == 1 || DripLine_Type == 3)
            {
                // Starts DripLine_DistanceToEdge in from the lower outer end, on the lower landing
                // bottom.
                XYZ xyz1 = new XYZ(-FirstStep_Width + DripLine_DistanceToEdge, -Stair_Width / 2 + distance + width / 2, -FirstStep_Height);
                // Adding D1 - distance puts this point at x = -FirstStep_Width + D1, where the
                // soffit meets the lower landing bottom.
                XYZ xyz2 = xyz1 + new XYZ(D1 - DripLine_DistanceToEdge, 0, 0);
                // The upper end sits on the upper landing bottom, DripLine_DistanceToEdge in from
                // the upper outer end.
                XYZ xyz3 = new XYZ(Steps_Width + EndStep_Width - DripLine_DistanceToEdge, -Stair_Width / 2 + distance + width / 2, Steps_Height - EndStep_Height);
                // Moved back to where the soffit meets the upper landing bottom, the upper
                // counterpart of xyz2.
                XYZ xyz4 = xyz3 + new XYZ(-D2 + DripLine_DistanceToEdge, 0, 0);
                // Points are passed as xyz1, xyz2, xyz4, xyz3, so the path runs from the lower end
                // along the soffit to the upper end.
                list.Add(new BeePCChildEnt_DripLine_Stair(this, xyz1, xyz2, xyz4, xyz3, width, height));
            }
            // The +y side line uses the same construction with the centreline mirrored.
            if (DripLine_Type == 2 || DripLine_Type == 3)
            {
                XYZ xyz1 = new XYZ(-FirstStep_Width + DripLine_DistanceToEdge, Stair_Width / 2 - distance - width / 2, -FirstStep_Height);
                XYZ xyz2 = xyz1 + new XYZ(D1 - DripLine_DistanceToEdge, 0, 0);
                XYZ xyz3 = new XYZ(Steps_Width + EndStep_Width - DripLine_DistanceToEdge, Stair_Width / 2 - distance - width / 2, Steps_Height - EndStep_Height);
                XYZ xyz4 = xyz3 + new XYZ(-D2 + DripLine_DistanceToEdge, 0, 0);
                list.Add(new BeePCChildEnt_DripLine_Stair(this, xyz1, xyz2, xyz4, xyz3, width, height));
            }
            return list;
        }

        /// <summary>
        /// 防滑槽信息
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_AntiSkidSlot_Stair> GetAntiSkidSlots()
        {
            // One slot per step, Steps_Count in total, each running across the full width at the
            // nosing of that step.
            List<IBeePCChild_AntiSkidSlot_Stair> children = new List<IBeePCChild_AntiSkidSlot_Stair>();
            if (AntiSkidSlot_Type == 1)
            {
                for (int i = 0; i < Steps_Count; i++)
                {
                    // Step i (from 0) has its nosing at (i × tread, (i + 1) × riser). The first is
                    // (0, 165) and, with 10 steps, the last is (2340, 1650) at the upper landing
                    // edge.
                    children.Add(new BeePCChildEnt_AntiSkidSlot_Stair(this, new XYZ(i * Step_Width, -Stair_Width / 2, Step_Height * (i + 1)), new XYZ(i * Step_Width, Stair_Width / 2, Step_Height * (i + 1)),
                        AntiSkidSlot_DistanceToBottom, AntiSkidSlot_DistanceToTop));
                }
            }
            return children;
        }

        /// <summary>
        /// 标注信息正面图
        /// </summary>
        /// <param name="showMode">九种配筋图</param>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Dimension> GetDimension_FromFront(int showMode)
        {
            // Front view dimensions. showMode 0 gives the outline set (landing lengths, step run,
            // heights, soffit and thickness, MJ2). Any other value gives the rebar set (cover and
            // spacing of the landing bars and distribution bars).
            List<BeePCChildEnt_Dimension> list = new List<BeePCChildEnt_Dimension>();

            double distance1 = 0.5, distance2 = 0.2, distance3 = 0.5;
            if (showMode == 0)
            {
                // Landing lengths run along the top at z = Steps_Height, in the same row as the
                // step run.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 0, Steps_Height), new XYZ(-FirstStep_Width, 0, Steps_Height), distance2, FirstStep_WidthProperty, FirstStep_Width, DimensionTextLocationModeENUM.Top));
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + EndStep_Width, 0, Steps_Height), new XYZ(Steps_Width, 0, Steps_Height), distance2, EndStep_WidthProperty, EndStep_Width, DimensionTextLocationModeENUM.Top));
                // The label reads as (Steps_Count - 1) × tread = run, for example "9x260=2340".
                // The descriptor is registered on the fly here rather than taken from the static
                // set.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 0, Steps_Height), new XYZ(Steps_Width, 0, Steps_Height), distance2,
                    RevitParamProperty.Register_Double("Step_Width", null, -100000, 100000), Step_Width, DimensionTextLocationModeENUM.Top)
                { Prefix = (Steps_Count - 1) + "x", Suffix = "=" + Steps_Width });

                // Overall length on a further row: FirstStep_Width + Steps_Width + EndStep_Width,
                // for example 3240.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width, 0, Steps_Height), new XYZ(Steps_Width + EndStep_Width, 0, Steps_Height), distance3,
                    RevitParamProperty.Register_Double(null, null, -100000, 100000), (Steps_Width + FirstStep_Width + EndStep_Width), DimensionTextLocationModeENUM.Top));
                // Half a tread, from the inner corner of the lower MJ1 step to its hanging point.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Step_Width * (MJ1_Down_Step - 1), 0, Step_Height * MJ1_Down_Step), new XYZ(Step_Width * (MJ1_Down_Step - 0.5), 0, Step_Height * MJ1_Down_Step), distance3,
                    RevitParamProperty.Register_Double(null, null, -100000, 100000), Step_Width / 2, DimensionTextLocationModeENUM.Top));

                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width, 0, 0), new XYZ(-FirstStep_Width, 0, -FirstStep_Height), distance1, FirstStep_HeightProperty, FirstStep_Height, DimensionTextLocationModeENUM.Left));
                // Spans the same two points as the rise dimension next, which carries the "x
                // per-step height =" prefix.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width, 0, 0), new XYZ(-FirstStep_Width, 0, Steps_Height), distance1, Steps_CountProperty, Steps_Count, DimensionTextLocationModeENUM.Left)
                { Suffix = "                        " });
                double singleHeight = (Steps_Height / Steps_Count);
                // A per-step height within tolerance of a whole number prints unformatted, and any
                // other prints with one decimal. 1650 / 10 gives "x165=", while 1600 / 9 gives
                // "x177.8=".
                bool isDouble = (Math.Round(singleHeight).IsAlmostEqualTo(singleHeight));
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width, 0, 0), new XYZ(-FirstStep_Width, 0, Steps_Height), distance1, Steps_HeightProperty, Steps_Height, DimensionTextLocationModeENUM.Left)
                { Prefix = "x" + (isDouble ? singleHeight.ToString() : singleHeight.ToString("0.0")) + "=" });

                // Upper landing thickness on the right side.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + EndStep_Width, 0, Steps_Height), new XYZ(Steps_Width + EndStep_Width, 0, Steps_Height - EndStep_Height), distance1, EndStep_HeightProperty, EndStep_Height, DimensionTextLocationModeENUM.Right));
                // Height from the lower landing bottom to the upper landing bottom: Steps_Height -
                // EndStep_Height + FirstStep_Height.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + EndStep_Width, 0, -FirstStep_Height), new XYZ(Steps_Width + EndStep_Width, 0, Steps_Height - EndStep_Height), distance1,
                    RevitParamProperty.Register_Double(null, null, -100000, 100000), (Steps_Height - EndStep_Height + FirstStep_Height), DimensionTextLocationModeENUM.Right));

                // The soffit line in the XZ plane, built as in GetMJ2_Up but at y 0.
                Line line2 = Line.CreateUnbound(XYZ.Zero + Transform.CreateRotation(XYZ.BasisY, Math.PI / 2 - Angle).OfVector(XYZ.BasisX) * Stair_Thickness, Transform.CreateRotation(-XYZ.BasisY, Angle)
                    .OfVector(XYZ.BasisX));
                Line line3 = Line.CreateUnbound(new XYZ(0, 0, -FirstStep_Height), XYZ.BasisX);
                Line line4 = Line.CreateUnbound(new XYZ(0, 0, Steps_Height - EndStep_Height), XYZ.BasisX);
                // Soffit meets the lower landing bottom and the upper landing bottom. These are
                // the same points that D1 and D2 measure to.
                var downInsect = line2.Intersect_BeePC(line3);
                var upInsect = line2.Intersect_BeePC(line4);
                // Horizontal distance from the lower outer end to the soffit foot, rounded. It
                // equals D1 in value.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width, 0, -FirstStep_Height), downInsect, distance2,
                      RevitParamProperty.Register_Double(null, null, -100000, 100000), (Math.Round(new XYZ(-FirstStep_Width, 0, -FirstStep_Height).DistanceTo(downInsect))), DimensionTextLocationModeENUM.Bottom));

                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(EndStep_Width + Steps_Width, 0, -FirstStep_Height), downInsect, distance2,
                      RevitParamProperty.Register_Double(null, null, -100000, 100000), (Math.Round(new XYZ(EndStep_Width + Steps_Width, 0, -FirstStep_Height).DistanceTo(downInsect))), DimensionTextLocationModeENUM.Bottom));
                // Upper landing underside length, labelled with D2 rounded.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(EndStep_Width + Steps_Width, 0, Steps_Height - EndStep_Height), upInsect, distance2,
                      RevitParamProperty.Register_Double(null, null, -100000, 100000), (Math.Round(D2)), DimensionTextLocationModeENUM.Bottom));

                // Thickness measured perpendicular to the slope at the middle of the run, from the
                // slope line down to the soffit.
                list.Add(new BeePCChildEnt_Dimension(this, XYZ.Zero + new XYZ(Steps_Width / 2, 0, Steps_Width / 2 * Math.Tan(Angle)), XYZ.Zero + new XYZ(Steps_Width / 2, 0, Steps_Width / 2 * Math.Tan(Angle)) + Transform.CreateRotation(XYZ.BasisY, Math.PI / 2 - Angle).OfVector(XYZ.BasisX) * Stair_Thickness, distance2
                   , Stair_ThicknessProperty, Stair_Thickness, DimensionTextLocationModeENUM.Auto)
                {
                    Distance_First = -50,
                    IsDistance_Second_Percent = false
                });
                // Calls GetMJ2_Down for its point, then measures from it toward the soffit by
                // MJ2_DistanceToEdge along (sin, 0, -cos).
                var line = GetMJ2_Down();
                list.Add(new BeePCChildEnt_Dimension(this, line.Origin, line.Origin + Transform.CreateRotation(XYZ.BasisY, Math.PI / 2 - Angle).OfVector(XYZ.BasisX) * MJ2_DistanceToEdge, distance2
                    , MJ2_DistanceToEdgeProperty, MJ2_DistanceToEdge, DimensionTextLocationModeENUM.Auto)
                {
                    Distance_First = -150,
                    IsDistance_Second_Percent = false
                });
            }
            else
            {
                //例如1号配筋
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width, 0, -FirstStep_Height), new XYZ(-FirstStep_Width, 0, -FirstStep_Height + (MaskantThinkness + Hooping_Down_Diameter + Rebar_Straight_Diameter / 2)), distance1,
                    RevitParamProperty.Register_Double(null, null, -100000, 100000), (MaskantThinkness + Hooping_Down_Diameter + Rebar_Straight_Diameter / 2), DimensionTextLocationModeENUM.Left)
                { DimensionTextOffsetMode = DimensionTextOffsetModeENUM.Right });
                // Rebar set, lower landing end. The first three dimensions split the landing
                // height into bottom inset, bar-to-bar span and top inset, each inset being cover
                // + hoop + half a straight bar.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width, 0, 0), new XYZ(-FirstStep_Width, 0, -(MaskantThinkness + Hooping_Down_Diameter + Rebar_Straight_Diameter / 2)), distance1,
                    RevitParamProperty.Register_Double(null, null, -100000, 100000), (MaskantThinkness + Hooping_Down_Diameter + Rebar_Straight_Diameter / 2), DimensionTextLocationModeENUM.Left)
                { DimensionTextOffsetMode = DimensionTextOffsetModeENUM.Left });
                // Middle segment: landing height minus twice the inset.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width, 0, -FirstStep_Height + (MaskantThinkness + Hooping_Down_Diameter + Rebar_Straight_Diameter / 2)),
                    new XYZ(-FirstStep_Width, 0, -(MaskantThinkness + Hooping_Down_Diameter + Rebar_Straight_Diameter / 2)), distance1,
                    RevitParamProperty.Register_Double(null, null, -100000, 100000), (FirstStep_Height - (MaskantThinkness + Hooping_Down_Diameter + Rebar_Straight_Diameter / 2) * 2), DimensionTextLocationModeENUM.Left));

                // Horizontal insets match x_Min and x_Max of the lower band in
                // GetRebars_Strong_Straight: cover plus three hoop diameters from each end of the
                // D1 span.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width, 0, 0), new XYZ(-FirstStep_Width + MaskantThinkness + Hooping_Down_Diameter * 3, 0, 0), distance2,
                    RevitParamProperty.Register_Double(null, null, -100000, 100000), (MaskantThinkness + Hooping_Down_Diameter * 3), DimensionTextLocationModeENUM.Top)
                { DimensionTextOffsetMode = DimensionTextOffsetModeENUM.Right });
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width + D1, 0, 0), new XYZ(-FirstStep_Width + D1 - (MaskantThinkness + Hooping_Down_Diameter * 3), 0, 0), distance2,
                    RevitParamProperty.Register_Double(null, null, -100000, 100000), (MaskantThinkness + Hooping_Down_Diameter * 3), DimensionTextLocationModeENUM.Top)
                { DimensionTextOffsetMode = DimensionTextOffsetModeENUM.Left });
                // The bar zone is labelled with its spacing value behind a text prefix.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width + MaskantThinkness + Hooping_Down_Diameter * 3, 0, 0),
                    new XYZ(-FirstStep_Width + D1 - (MaskantThinkness + Hooping_Down_Diameter * 3), 0, 0), distance2,
                    Rebar_Straight_Distance_BottomProperty, Rebar_Straight_Distance_Bottom, DimensionTextLocationModeENUM.Top)
                { Prefix = "间距=" });

                //例如2号配筋
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + EndStep_Width, 0, Steps_Height - EndStep_Height), new XYZ(Steps_Width + EndStep_Width, 0, Steps_Height - EndStep_Height + (MaskantThinkness + Hooping_Up_Diameter + Rebar_Straight_Diameter / 2)), distance1,
                    RevitParamProperty.Register_Double(null, null, -100000, 100000), (MaskantThinkness + Hooping_Up_Diameter + Rebar_Straight_Diameter / 2), DimensionTextLocationModeENUM.Right)
                { DimensionTextOffsetMode = DimensionTextOffsetModeENUM.Left });
                // Same three-part split for the upper landing at its outer end, using the upper
                // hoop diameter.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + EndStep_Width, 0, Steps_Height), new XYZ(Steps_Width + EndStep_Width, 0, Steps_Height - (MaskantThinkness + Hooping_Up_Diameter + Rebar_Straight_Diameter / 2)), distance1,
                    RevitParamProperty.Register_Double(null, null, -100000, 100000), (MaskantThinkness + Hooping_Up_Diameter + Rebar_Straight_Diameter / 2), DimensionTextLocationModeENUM.Right)
                { DimensionTextOffsetMode = DimensionTextOffsetModeENUM.Right });
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + EndStep_Width, 0, Steps_Height - EndStep_Height + (MaskantThinkness + Hooping_Up_Diameter + Rebar_Straight_Diameter / 2)), new XYZ(Steps_Width + EndStep_Width, 0, Steps_Height - (MaskantThinkness + Hooping_Up_Diameter + Rebar_Straight_Diameter / 2)), distance1,
                    RevitParamProperty.Register_Double(null, null, -100000, 100000), (EndStep_Height - (MaskantThinkness + Hooping_Up_Diameter + Rebar_Straight_Diameter / 2) * 2), DimensionTextLocationModeENUM.Right));

                // Insets match the upper band of GetRebars_Strong_Straight.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width, 0, Steps_Height), new XYZ(Steps_Width + MaskantThinkness + Hooping_Up_Diameter * 3, 0, Steps_Height), distance2,
                    RevitParamProperty.Register_Double(null, null, -100000, 100000), (MaskantThinkness + Hooping_Up_Diameter * 3), DimensionTextLocationModeENUM.Top)
                { DimensionTextOffsetMode = DimensionTextOffsetModeENUM.Right });
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + EndStep_Width, 0, Steps_Height), new XYZ(Steps_Width + EndStep_Width - (MaskantThinkness + Hooping_Up_Diameter * 3), 0, Steps_Height), distance2,
                    RevitParamProperty.Register_Double(null, null, -100000, 100000), (MaskantThinkness + Hooping_Up_Diameter * 3), DimensionTextLocationModeENUM.Top)
                { DimensionTextOffsetMode = DimensionTextOffsetModeENUM.Left });
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + MaskantThinkness + Hooping_Up_Diameter * 3, 0, Steps_Height),
                    new XYZ(Steps_Width + EndStep_Width - (MaskantThinkness + Hooping_Up_Diameter * 3), 0, Steps_Height), distance2,
                    Rebar_Straight_Distance_TopProperty, Rebar_Straight_Distance_Top, DimensionTextLocationModeENUM.Top)
                { Prefix = "间距=" });

                //例如3号配筋
                double distance = Steps_Width / Math.Cos(Angle);
                // Reproduces the GetRebars_Step layout. With slope length 2771.5 and spacing 200,
                // num is 12, and specify is (2771.5 - 2400) / 2 = 185.75, half of the widened last
                // gap.
                double num = Math.Floor(distance / Rebar_Step_Distance) - 1;
                double specify = (distance - num * Rebar_Step_Distance) / 2;
                XYZ vector = Transform.CreateRotation(-XYZ.BasisY, Angle).OfVector(XYZ.BasisX);
                // up is the soffit point below the origin. down is that point moved the full slope
                // length up the slope.
                var up = XYZ.Zero + Stair_Thickness * Transform.CreateRotation(XYZ.BasisY, Math.PI / 2 - Angle).OfVector(XYZ.BasisX);
                var down = up + distance * vector;
                // The two half-gaps at the high end, each specify long, drawn on the soffit line.
                list.Add(new BeePCChildEnt_Dimension(this, up + vector * (Rebar_Step_Distance * num + specify), up + vector * (Rebar_Step_Distance * num), distance2,
                    RevitParamProperty.Register_Double(null, null, -100000, 100000), specify, DimensionTextLocationModeENUM.Auto)
                {
                    IsDistance_Second_Percent = false,
                    Distance_Second = 150
                });
                list.Add(new BeePCChildEnt_Dimension(this, up + vector * (Rebar_Step_Distance * num + specify * 2), up + vector * (Rebar_Step_Distance * num + specify), distance2,
                    RevitParamProperty.Register_Double(null, null, -100000, 100000), specify, DimensionTextLocationModeENUM.Auto)
                {
                    IsDistance_Second_Percent = false,
                    Distance_Second = 150
                });
                // The repeated part, labelled for example "12*200=2400".
                list.Add(new BeePCChildEnt_Dimension(this, up + vector * Rebar_Step_Distance * num, up, distance2,
                    Rebar_Step_DistanceProperty, Rebar_Step_Distance, DimensionTextLocationModeENUM.Auto)
                {
                    IsDistance_Second_Percent = false,
                    Distance_Second = 150,
                    Prefix = num + "*",
                    Suffix = "=" + (Rebar_Step_Distance * num)
                });

                // Total slope length of the flight.
                list.Add(new BeePCChildEnt_Dimension(this, down, up, distance2,
                    RevitParamProperty.Register_Double(null, null, -100000, 100000), distance, DimensionTextLocationModeENUM.Auto)
                {
                    IsDistance_Second_Percent = false,
                    Distance_Second = 250
                });
            }
            return list;
        }

        /// <summary>
        /// 标注信息顶部视角图
        /// </summary>
        /// <param name="showMode">九种配筋图</param>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Dimension> GetDimension_FromTop(int showMode)
        {
            // Top view dimensions. showMode 0 gives landing and step runs, widths with ears and
            // pin keys, MJ1 positions, drip lines and slots. Any other value gives hoop,
            // longitudinal bar and U-bar spacings.
            List<BeePCChildEnt_Dimension> list = new List<BeePCChildEnt_Dimension>();

            double distance1 = 0.5, distance2 = 0.9, distance3 = 0.2, distance4 = 0.5;
            if (showMode == 0)
            {
                // Ear widths on each side push the dimension rows out by 50 plus the ear, clear of
                // the outline.
                double width2 = Ear_Type == 2 || Ear_Type == 3 ? Ear_Width2 : 0, width1 = Ear_Type == 1 || Ear_Type == 3 ? Ear_Width1 : 0;
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, Stair_Width / 2, Steps_Height), new XYZ(-FirstStep_Width, Stair_Width / 2, Steps_Height), distance3, FirstStep_WidthProperty, FirstStep_Width, DimensionTextLocationModeENUM.Top)
                { Distance_First = 50 + width2 });
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + EndStep_Width, Stair_Width / 2, Steps_Height), new XYZ(Steps_Width, Stair_Width / 2, Steps_Height), distance3, EndStep_WidthProperty, EndStep_Width, DimensionTextLocationModeENUM.Top)
                { Distance_First = 50 + width2 });
                // Same "9x260=2340" style label as in the front view.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, Stair_Width / 2, Steps_Height), new XYZ(Steps_Width, Stair_Width / 2, Steps_Height), distance3,
                    RevitParamProperty.Register_Double("Step_Width", null, -100000, 100000), Step_Width, DimensionTextLocationModeENUM.Top)
                {
                    Distance_First = 50 + width2,
                    Prefix = (Steps_Count - 1) + "x",
                    Suffix = "=" + Steps_Width
                });

                // At the lower end: full width, then pin key insets from both edges and the span
                // between them.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width, -Stair_Width / 2, 0), new XYZ(-FirstStep_Width, Stair_Width / 2, 0), distance2,
                    Stair_WidthProperty, Stair_Width, DimensionTextLocationModeENUM.Left));
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width, Stair_Width / 2, 0), new XYZ(-FirstStep_Width, Stair_Width / 2 - PinKey_Top_Distance, 0), distance1,
                    PinKey_Top_DistanceProperty, PinKey_Top_Distance, DimensionTextLocationModeENUM.Left));
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width, -Stair_Width / 2, 0), new XYZ(-FirstStep_Width, -Stair_Width / 2 + PinKey_Bottom_Distance, 0), distance1,
                    PinKey_Bottom_DistanceProperty, PinKey_Bottom_Distance, DimensionTextLocationModeENUM.Left));
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width, Stair_Width / 2 - PinKey_Top_Distance, 0), new XYZ(-FirstStep_Width, -Stair_Width / 2 + PinKey_Bottom_Distance, 0), distance1,
                    RevitParamProperty.Register_Double(null, null, -100000, 100000), (Stair_Width - PinKey_Top_Distance - PinKey_Bottom_Distance), DimensionTextLocationModeENUM.Left));

                // Lower ears appear only on the sides that Ear_Type_Down selects.
                if (Ear_Type_Down == 1 || Ear_Type_Down == 3)
                {
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width, -Stair_Width / 2, 0), new XYZ(-FirstStep_Width, -Stair_Width / 2 - Ear_Width1_Down, 0), distance1,
                    Ear_Width1_DownProperty, Ear_Width1_Down, DimensionTextLocationModeENUM.Left));
                }
                if (Ear_Type_Down == 2 || Ear_Type_Down == 3)
                {
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width, Stair_Width / 2, 0), new XYZ(-FirstStep_Width, Stair_Width / 2 + Ear_Width2_Down, 0), distance1,
                     Ear_Width2_DownProperty, Ear_Width2_Down, DimensionTextLocationModeENUM.Left));
                }

                // Full width at the upper end, including the upper ears.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + EndStep_Width, Stair_Width / 2 + width2, 0), new XYZ(Steps_Width + EndStep_Width, -Stair_Width / 2 - width1, 0), distance2
                    , RevitParamProperty.Register_Double(null, null, -100000, 100000), (Stair_Width + width2 + width1), DimensionTextLocationModeENUM.Right));
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + EndStep_Width, Stair_Width / 2, 0), new XYZ(Steps_Width + EndStep_Width, Stair_Width / 2 - PinKey_Top_Distance, 0), distance1,
                     PinKey_Top_DistanceProperty, PinKey_Top_Distance, DimensionTextLocationModeENUM.Right));
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + EndStep_Width, -Stair_Width / 2, 0), new XYZ(Steps_Width + EndStep_Width, -Stair_Width / 2 + PinKey_Bottom_Distance, 0), distance1,
                     PinKey_Bottom_DistanceProperty, PinKey_Bottom_Distance, DimensionTextLocationModeENUM.Right));
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + EndStep_Width, Stair_Width / 2 - PinKey_Top_Distance, 0), new XYZ(Steps_Width + EndStep_Width, -Stair_Width / 2 + PinKey_Bottom_Distance, 0), distance1,
                    RevitParamProperty.Register_Double(null, null, -100000, 100000), (Stair_Width - PinKey_Top_Distance - PinKey_Bottom_Distance), DimensionTextLocationModeENUM.Right));

                if (Ear_Type == 1 || Ear_Type == 3)
                {
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + EndStep_Width, -Stair_Width / 2, 0), new XYZ(Steps_Width + EndStep_Width, -Stair_Width / 2 - Ear_Width1, 0), distance1,
                      Ear_Width1Property, Ear_Width1, DimensionTextLocationModeENUM.Right));
                }
                if (Ear_Type == 2 || Ear_Type == 3)
                {
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + EndStep_Width, Stair_Width / 2, 0), new XYZ(Steps_Width + EndStep_Width, Stair_Width / 2 + Ear_Width2, 0), distance1,
                     Ear_Width2Property, Ear_Width2, DimensionTextLocationModeENUM.Right));
                }

                // Overall length along the -y edge.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + EndStep_Width, -Stair_Width / 2, 0), new XYZ(-FirstStep_Width, -Stair_Width / 2, 0), distance4
                    , RevitParamProperty.Register_Double(null, null, -100000, 100000), (FirstStep_Width + Steps_Width + EndStep_Width), DimensionTextLocationModeENUM.Bottom)
                { Distance_First = 50 + width1 });
                // MJ1 positions along the run. Example: lower end to lower point is 400 + 390 =
                // 790, upper end to upper point is 500 + 390 = 890, and between them 2340 - 260 ×
                // 3 = 1560, which sum to 3240.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Step_Width * (MJ1_Down_Step - 0.5), -Stair_Width / 2, 0), new XYZ(-FirstStep_Width, -Stair_Width / 2, 0), distance3
                    , RevitParamProperty.Register_Double(null, null, -100000, 100000), (FirstStep_Width + Step_Width * (MJ1_Down_Step - 0.5)), DimensionTextLocationModeENUM.Bottom) { Distance_First = 50 + width1 });
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width - Step_Width * (MJ1_Up_Step - 0.5), -Stair_Width / 2, 0), new XYZ(EndStep_Width + Steps_Width, -Stair_Width / 2, 0), distance3
                    , RevitParamProperty.Register_Double(null, null, -100000, 100000), (EndStep_Width + Step_Width * (MJ1_Up_Step - 0.5)), DimensionTextLocationModeENUM.Bottom) { Distance_First = 50 + width1 });
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width - Step_Width * (MJ1_Up_Step - 0.5), -Stair_Width / 2, 0), new XYZ(Step_Width * (MJ1_Down_Step - 0.5), -Stair_Width / 2, 0), distance3
                    , RevitParamProperty.Register_Double(null, null, -100000, 100000), (Steps_Width - Step_Width * (MJ1_Down_Step + MJ1_Up_Step - 1)), DimensionTextLocationModeENUM.Bottom) { Distance_First = 50 + width1 });

                // Pin key distances from both outer ends along the +y hole row.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width, Stair_Width / 2 - PinKey_Top_Distance, 0), new XYZ(-FirstStep_Width + PinKey_Left_Distance, Stair_Width / 2 - PinKey_Top_Distance, 0), distance3,
                    PinKey_Left_DistanceProperty, PinKey_Left_Distance, DimensionTextLocationModeENUM.Bottom));
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + EndStep_Width, Stair_Width / 2 - PinKey_Top_Distance, 0), new XYZ(Steps_Width + EndStep_Width - PinKey_Right_Distance, Stair_Width / 2 - PinKey_Top_Distance, 0), distance3,
                    PinKey_Right_DistanceProperty, PinKey_Right_Distance, DimensionTextLocationModeENUM.Bottom));

                // Drip line offsets are drawn 100 inside the matching side edge, at each end of
                // the stair.
                if (DripLine_Type == 1 || DripLine_Type == 3)
                {
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width, -Stair_Width / 2 + 100, 0), new XYZ(-FirstStep_Width + DripLine_DistanceToEdge, -Stair_Width / 2 + 100, 0), 0,
                        DripLine_DistanceToEdgeProperty, DripLine_DistanceToEdge, DimensionTextLocationModeENUM.Bottom)
                    {
                        Distance_First = -50,
                        IsDistance_Second_Percent = false,
                        Distance_Second = 50
                    });
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + EndStep_Width, -Stair_Width / 2 + 100, 0), new XYZ(Steps_Width + EndStep_Width - DripLine_DistanceToEdge, -Stair_Width / 2 + 100, 0), 0,
                     DripLine_DistanceToEdgeProperty, DripLine_DistanceToEdge, DimensionTextLocationModeENUM.Bottom)
                    {
                        Distance_First = -50,
                        IsDistance_Second_Percent = false,
                        Distance_Second = 50
                    });

                }
                if (DripLine_Type == 2 || DripLine_Type == 3)
                {
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width, Stair_Width / 2 - 100, 0), new XYZ(-FirstStep_Width + DripLine_DistanceToEdge, Stair_Width / 2 - 100, 0), 0,
                        DripLine_DistanceToEdgeProperty, DripLine_DistanceToEdge, DimensionTextLocationModeENUM.Bottom)
                    {
                        Distance_First = -50,
                        IsDistance_Second_Percent = false,
                        Distance_Second = 50
                    });
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + EndStep_Width, Stair_Width / 2 - 100, 0), new XYZ(Steps_Width + EndStep_Width - DripLine_DistanceToEdge, Stair_Width / 2 - 100, 0), 0,
                     DripLine_DistanceToEdgeProperty, DripLine_DistanceToEdge, DimensionTextLocationModeENUM.Bottom)
                    {
                        Distance_First = -50,
                        IsDistance_Second_Percent = false,
                        Distance_Second = 50
                    });
                }

                // Slot distances from both sides, drawn at the middle of the first tread.
                if (AntiSkidSlot_Type == 1)
                {
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Step_Width / 2, Stair_Width / 2, 0), new XYZ(Step_Width / 2, Stair_Width / 2 - AntiSkidSlot_DistanceToTop, 0), 0,
                         AntiSkidSlot_DistanceToTopProperty, AntiSkidSlot_DistanceToTop, DimensionTextLocationModeENUM.Right)
                    {
                        Distance_First = -50,
                        IsDistance_Second_Percent = false,
                        Distance_Second = 50
                    });
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Step_Width / 2, -Stair_Width / 2, 0), new XYZ(Step_Width / 2, -Stair_Width / 2 + AntiSkidSlot_DistanceToBottom, 0), 0,
                         AntiSkidSlot_DistanceToBottomProperty, AntiSkidSlot_DistanceToBottom, DimensionTextLocationModeENUM.Right)
                    {
                        Distance_First = -50,
                        IsDistance_Second_Percent = false,
                        Distance_Second = 50
                    });
                }
                // Edge distance of the hanging points, drawn 150 past the lower MJ1 tread middle.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ((MJ1_Down_Step - 0.5) * Step_Width + 150, Stair_Width / 2, 0), new XYZ((MJ1_Down_Step - 0.5) * Step_Width + 150, Stair_Width / 2 - MJ1_DistanceToEdge, 0), 0,
                   MJ1_DistanceToEdgeProperty, MJ1_DistanceToEdge, DimensionTextLocationModeENUM.Right)
                {
                    Distance_First = -50,
                    IsDistance_Second_Percent = false,
                    Distance_Second = 50
                });
            }
            else
            {
                //例如4号配筋
                double width2 = Ear_Type_Down == 2 || Ear_Type_Down == 3 ? Ear_Width2_Down : 0,
                    width1 = Ear_Type_Down == 1 || Ear_Type_Down == 3 ? Ear_Width1_Down : 0;
                // Rebar set at the lower end. The end hoop offsets and a1 are measured from the
                // ear-inclusive edges, using the lower ear type.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width, -width1 - Stair_Width / 2, 0), new XYZ(-FirstStep_Width, -width1 - Stair_Width / 2 + Hooping_Down_DistanceToDown, 0), distance1,
                    Hooping_Down_DistanceToDownProperty, Hooping_Down_DistanceToDown, DimensionTextLocationModeENUM.Left));
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width, width2 + Stair_Width / 2, 0), new XYZ(-FirstStep_Width, width2 + Stair_Width / 2 - Hooping_Down_DistanceToUp, 0), distance1,
                    Hooping_Down_DistanceToUpProperty, Hooping_Down_DistanceToUp, DimensionTextLocationModeENUM.Left));
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width, -width1 - Stair_Width / 2, 0), new XYZ(-FirstStep_Width, -width1 - Stair_Width / 2 + Hooping_Down_a1, 0), distance2,
                    Hooping_Down_a1Property, Hooping_Down_a1, DimensionTextLocationModeENUM.Left));

                // Example: width 1200, a1 50, DistanceToUp 50 and spacing 200 give ceil(5.5) - 1 =
                // 5 repeated gaps and a remainder of 1200 - 50 - 1000 = 150.
                double num = Math.Ceiling((Stair_Width + width1 + width2 - Hooping_Down_a1 - Hooping_Down_DistanceToUp) / Hooping_Down_Distance) - 1;
                double specify = Stair_Width + width2 + width1 - Hooping_Down_a1 - num * Hooping_Down_Distance;
                // Labelled "5x200=1000" in the example. It spans from a1 to the remainder mark.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width, -width1 - Stair_Width / 2 + Hooping_Down_a1, 0), new XYZ(-FirstStep_Width, width2 + Stair_Width / 2 - specify, 0), distance2,
                    Hooping_Down_DistanceProperty, Hooping_Down_Distance, DimensionTextLocationModeENUM.Left)
                { Prefix = num + "x", Suffix = "=" + num * Hooping_Down_Distance });
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-FirstStep_Width, width2 + Stair_Width / 2, 0), new XYZ(-FirstStep_Width, width2 + Stair_Width / 2 - specify, 0), distance2,
                    RevitParamProperty.Register_Double(null, null, -100000, 100000), specify, DimensionTextLocationModeENUM.Left));

                // The same chain at the upper end, using the upper ear type and the Up hoop
                // parameters.
                double width4 = Ear_Type == 2 || Ear_Type == 3 ? Ear_Width2 : 0,
                  width3 = Ear_Type == 1 || Ear_Type == 3 ? Ear_Width1 : 0;
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + EndStep_Width, -width3 - Stair_Width / 2, 0), new XYZ(Steps_Width + EndStep_Width, -width3 - Stair_Width / 2 + Hooping_Up_DistanceToDown, 0), distance1,
                    Hooping_Up_DistanceToDownProperty, Hooping_Up_DistanceToDown, DimensionTextLocationModeENUM.Right));
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + EndStep_Width, width4 + Stair_Width / 2, 0), new XYZ(Steps_Width + EndStep_Width, width4 + Stair_Width / 2 - Hooping_Up_DistanceToUp, 0), distance1,
                    Hooping_Up_DistanceToUpProperty, Hooping_Up_DistanceToUp, DimensionTextLocationModeENUM.Right));
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + EndStep_Width, -width3 - Stair_Width / 2, 0), new XYZ(Steps_Width + EndStep_Width, -width3 - Stair_Width / 2 + Hooping_Up_a1, 0), distance2,
                    Hooping_Up_a1Property, Hooping_Up_a1, DimensionTextLocationModeENUM.Right));

                num = Math.Ceiling((Stair_Width + width3 + width4 - Hooping_Up_a1 - Hooping_Up_DistanceToUp) / Hooping_Up_Distance) - 1;
                specify = Stair_Width + width4 + width3 - Hooping_Up_a1 - num * Hooping_Up_Distance;
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + EndStep_Width, -width3 - Stair_Width / 2 + Hooping_Up_a1, 0), new XYZ(Steps_Width + EndStep_Width, width4 + Stair_Width / 2 - specify, 0), distance2,
                    Hooping_Up_DistanceProperty, Hooping_Up_Distance, DimensionTextLocationModeENUM.Right)
                { Prefix = num + "x", Suffix = "=" + num * Hooping_Up_Distance });
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + EndStep_Width, width4 + Stair_Width / 2, 0), new XYZ(Steps_Width + EndStep_Width, width4 + Stair_Width / 2 - specify, 0), distance2,
                    RevitParamProperty.Register_Double(null, null, -100000, 100000), specify, DimensionTextLocationModeENUM.Right));

                // Overall length, offset past ear width3 on the -y side.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width + EndStep_Width, -Stair_Width / 2, 0), new XYZ(-FirstStep_Width, -Stair_Width / 2, 0), distance4
                    , RevitParamProperty.Register_Double(null, null, -100000, 100000), (FirstStep_Width + Steps_Width + EndStep_Width), DimensionTextLocationModeENUM.Bottom)
                { Distance_First = 50 + width3 });

                // Top bar chain at half a tread in from the start of the run: a1 first.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Step_Width / 2, -Stair_Width / 2 + Rebar_Vertical_Up_a1, 0), new XYZ(Step_Width / 2, -Stair_Width / 2, 0), distance2,
                               Rebar_Vertical_Up_a1Property, Rebar_Vertical_Up_a1, DimensionTextLocationModeENUM.Right)
                {
                    Distance_First = -50,
                    IsDistance_Second_Percent = false,
                    Distance_Second = 50
                });
                // Example: width 1200, a1 50 and spacing 150 give 7 gaps, "7x150=1050", and a
                // remaining 1200 - 50 - 1050 = 100.
                num = Math.Floor((Stair_Width - Rebar_Vertical_Up_a1) / Rebar_Vertical_Up_Distance);
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Step_Width / 2, -Stair_Width / 2 + Rebar_Vertical_Up_a1, 0), new XYZ(Step_Width / 2, -Stair_Width / 2 + Rebar_Vertical_Up_a1 + num * Rebar_Vertical_Up_Distance, 0), distance2,
                         Rebar_Vertical_Up_DistanceProperty, Rebar_Vertical_Up_Distance, DimensionTextLocationModeENUM.Right)
                {
                    Distance_First = -50,
                    IsDistance_Second_Percent = false,
                    Distance_Second = 50,
                    Prefix = num + "x",
                    Suffix = "=" + num * Rebar_Vertical_Up_Distance
                });
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Step_Width / 2, -Stair_Width / 2 + Rebar_Vertical_Up_a1 + num * Rebar_Vertical_Up_Distance, 0), new XYZ(Step_Width / 2, Stair_Width / 2, 0), distance2,
                        RevitParamProperty.Register_Double(null, null, -100000, 100000), (Stair_Width - Rebar_Vertical_Up_a1 - num * Rebar_Vertical_Up_Distance), DimensionTextLocationModeENUM.Right)
                {
                    Distance_First = -50,
                    IsDistance_Second_Percent = false,
                    Distance_Second = 50
                });

                // The bottom bar chain has the same three parts, drawn half a tread before the end
                // of the run.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width - Step_Width / 2, -Stair_Width / 2 + Rebar_Vertical_Down_a1, 0), new XYZ(Steps_Width - Step_Width / 2, -Stair_Width / 2, 0), distance2,
                               Rebar_Vertical_Down_a1Property, Rebar_Vertical_Down_a1, DimensionTextLocationModeENUM.Right)
                {
                    Distance_First = -50,
                    IsDistance_Second_Percent = false,
                    Distance_Second = 50
                });
                num = Math.Floor((Stair_Width - Rebar_Vertical_Down_a1) / Rebar_Vertical_Down_Distance);
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width - Step_Width / 2, -Stair_Width / 2 + Rebar_Vertical_Down_a1, 0), new XYZ(Steps_Width - Step_Width / 2, -Stair_Width / 2 + Rebar_Vertical_Down_a1 + num * Rebar_Vertical_Down_Distance, 0), distance2,
                         Rebar_Vertical_Down_DistanceProperty, Rebar_Vertical_Down_Distance, DimensionTextLocationModeENUM.Right)
                {
                    Distance_First = -50,
                    IsDistance_Second_Percent = false,
                    Distance_Second = 50,
                    Prefix = num + "x",
                    Suffix = "=" + num * Rebar_Vertical_Down_Distance
                });
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Steps_Width - Step_Width / 2, -Stair_Width / 2 + Rebar_Vertical_Down_a1 + num * Rebar_Vertical_Down_Distance, 0), new XYZ(Steps_Width - Step_Width / 2, Stair_Width / 2, 0), distance2,
                        RevitParamProperty.Register_Double(null, null, -100000, 100000), (Stair_Width - Rebar_Vertical_Down_a1 - num * Rebar_Vertical_Down_Distance), DimensionTextLocationModeENUM.Right)
                {
                    Distance_First = -50,
                    IsDistance_Second_Percent = false,
                    Distance_Second = 50
                });


                // U-bar turn radius and straight length, drawn at the lower -y pin key hole.
                var up = new XYZ(-FirstStep_Width + PinKey_Left_Distance, -Stair_Width / 2 + PinKey_Bottom_Distance, 0);
                list.Add(new BeePCChildEnt_Dimension(this, up, up + new XYZ(0, Rebar_PinKey_TurnRadius, 0), 0,
                    Rebar_PinKey_TurnRadiusProperty, Rebar_PinKey_TurnRadius, DimensionTextLocationModeENUM.Right)
                {
                    Distance_First = -25,
                    IsDistance_Second_Percent = false,
                    Distance_Second = 25
                });
                list.Add(new BeePCChildEnt_Dimension(this, up + new XYZ(Rebar_PinKey_Length, -Rebar_PinKey_TurnRadius, 0), up + new XYZ(0, -Rebar_PinKey_TurnRadius, 0), 0,
                  Rebar_PinKey_LengthProperty, Rebar_PinKey_Length, DimensionTextLocationModeENUM.Bottom)
                {
                    Distance_First = 10,
                    IsDistance_Second_Percent = false,
                    Distance_Second = 50
                });
            }
            return list;
        }


        /// <summary>
        /// Thirteen entries in a fixed order. Any entry is null when its source method produced no
        /// children.
        /// </summary>
        public IEnumerable<StairsRebarImageData> GetRebarImageInfos()
        {
            return new List<StairsRebarImageData>()
            {
                GetRebarImageInfo_TopVerRebar(),
                GetRebarImageInfo_BottomVerRebar(),
                GetRebarImageInfo_EdgeStrongRebar1(),
                GetRebarImageInfo_EdgeStrongRebar2(),
                GetRebarImageInfo_HighPointStrongRebar1(),
                GetRebarImageInfo_HighPointStrongRebar2(),
                GetRebarImageInfo_EdgeVerRebar1(),
                GetRebarImageInfo_EdgeVerRebar2(),
                GetRebarImageInfo_EdgeFillRebar1(),
                GetRebarImageInfo_EdgeFillRebar2(),
                GetRebarImageInfo_StrongRebar1(),
                GetRebarImageInfo_StrongRebar2(),
                GetRebarImageInfo_TopButtomDistributeRebar(),
            };
        }

        public StairsRebarImageData GetRebarImageInfo_TopVerRebar()
        {
            // Each call regenerates the whole set of longitudinal bars, then keeps only the top
            // ones.
            var rebars = GetRebars_Vertical().Where((p) => p.IsUp);
            var rebar = rebars.FirstOrDefault();
            if (rebar == null)
            {
                return null;
            }
            List<Point> list = new List<Point>();
            // The normal BasisY selects the front view, (x, z).
            var xy1 = TransformXYZ(rebar.Up1, XYZ.BasisY);
            var xy2 = TransformXYZ(rebar.Up2, XYZ.BasisY);
            list.Add(xy1);
            list.Add(xy2);

            // A top bar is straight, so its length is the plain distance between its two projected
            // ends. Count covers every top bar across the width.
            StairsRebarImageData data = new StairsRebarImageData()
            {
                Number = 1,
                RebarType = StairsRebar.TopVerRebar,
                PointSet = list,
                Length = (int)Math.Round(xy1.DistanceTo(xy2)),
                Count = rebars.Count(),
                Dia = Rebar_Vertical_Up_Diameter,
                RebarLevel = SZ_1_Level
            };
            return data;
        }

        public StairsRebarImageData GetRebarImageInfo_BottomVerRebar()
        {
            // Bottom bars bend once where the landing leg meets the slope leg.
            var rebars = GetRebars_Vertical().Where((p) => !p.IsUp);
            var rebar = rebars.FirstOrDefault();
            if (rebar == null)
            {
                return null;
            }
            List<Point> list = new List<Point>();
            var xy1 = TransformXYZ(rebar.Down1, XYZ.BasisY);
            var xy2 = TransformXYZ(rebar.Down2, XYZ.BasisY);
            var xy3 = TransformXYZ(rebar.Down3, XYZ.BasisY);

            // Unit vectors from the bend point back along the landing leg and forward along the
            // slope leg.
            var vectMoveLast = xy1 - xy2;
            vectMoveLast.Normalize();
            var vectMoveFuture = xy3 - xy2;
            vectMoveFuture.Normalize();
            // Adds the two signed AngleBetween results measured against +X in degrees. A direction
            // exactly along -X is pinned to 180 so the sum does not flip sign.
            double angle = (vectMoveLast.IsAlmostEqualTo(new Vector(-1, 0)) ? 180 : Vector.AngleBetween(vectMoveLast, new Vector(1, 0))) + (vectMoveFuture.IsAlmostEqualTo(new Vector(-1, 0)) ? 180 : Vector.AngleBetween(vectMoveFuture, new Vector(1, 0)));
            // Rotating (-2.5 × diameter, 0) by -angle/2 gives an offset of 2.5 diameters lying on
            // the line that bisects the two leg directions.
            Vector specify = (new RotateTransform(-angle / 2).Transform(new Point(-rebar.Down_Diameter * 2.5, 0)) - new Point(0, 0));
            Point XY2 = specify + xy2;
            var line1 = new BeePC_ResourceLibrary.CommonLibrary.Calculation_Two.Line(xy1, xy2);
            var line2 = new BeePC_ResourceLibrary.CommonLibrary.Calculation_Two.Line(xy3, xy2);
            // Projecting that offset point onto each leg gives where the straight parts end. Each
            // reported leg length therefore stops short of the bend.
            var insect1 = line1.GetProjectPoint(XY2);
            var insect2 = line2.GetProjectPoint(XY2);
            list.Add(xy1);
            list.Add(xy2);
            list.Add(xy3);
            // LeftEdgeLength is the landing leg and Length is the slope leg, each rounded to an
            // int. Angle is converted from degrees to radians.
            StairsRebarImageData data = new StairsRebarImageData()
            {
                Number = 1,
                RebarType = StairsRebar.ButtomVerRebar,
                PointSet = list,
                LeftEdgeLength = (int)Math.Round(xy1.DistanceTo(insect1)),
                Length = (int)Math.Round(xy3.DistanceTo(insect2)),
                Count = rebars.Count(),
                Dia = Rebar_Vertical_Down_Diameter,
                RebarLevel = XZ_1_Level,
                Angle = Vector.AngleBetween(vectMoveLast, vectMoveFuture) / 180 * Math.PI
            };
            return data;
        }


        /// <summary>
        /// Uses the upper three points of the first edge bar with the same bend-shortening
        /// construction as the bottom longitudinal bar. Count is the number of edge bars from
        /// GetRebars_Edge.
        /// </summary>
        public StairsRebarImageData GetRebarImageInfo_EdgeStrongRebar1()
        {
            var rebars = GetRebars_Edge();
            var rebar = rebars.FirstOrDefault();

            if (rebar == null)
            {
                return null;
            }
            List<Point> list = new List<Point>();
            var xy1 = TransformXYZ(rebar.Up1, XYZ.BasisY);
            var xy2 = TransformXYZ(rebar.Up2, XYZ.BasisY);
            var xy3 = TransformXYZ(rebar.Up3, XYZ.BasisY);

            var vectMoveLast = xy1 - xy2;
            vectMoveLast.Normalize();
            var vectMoveFuture = xy3 - xy2;
            vectMoveFuture.Normalize();
            double angle = (vectMoveLast.IsAlmostEqualTo(new Vector(-1, 0)) ? 180 : Vector.AngleBetween(vectMoveLast, new Vector(1, 0))) + (vectMoveFuture.IsAlmostEqualTo(new Vector(-1, 0)) ? 180 : Vector.AngleBetween(vectMoveFuture, new Vector(1, 0)));
            Vector specify = (new RotateTransform(-angle / 2).Transform(new Point(-rebar.Diameter * 2.5, 0)) - new Point(0, 0));
            Point XY2 = specify + xy2;
            var line1 = new BeePC_ResourceLibrary.CommonLibrary.Calculation_Two.Line(xy1, xy2);
            var line2 = new BeePC_ResourceLibrary.CommonLibrary.Calculation_Two.Line(xy3, xy2);
            var insect1 = line1.GetProjectPoint(XY2);
            var insect2 = line2.GetProjectPoint(XY2);
            list.Add(xy1);
            list.Add(xy2);
            list.Add(xy3);

            StairsRebarImageData data = new StairsRebarImageData()
            {
                Number = 1,
                LeftEdgeLength = (int)Math.Round(xy1.DistanceTo(insect1)),
                Length = (int)Math.Round(xy3.DistanceTo(insect2)),
                Count = rebars.Count(),
                Dia = rebar.Diameter,
                RebarLevel = BQ_1_Level,
                Angle = Vector.AngleBetween(vectMoveLast, vectMoveFuture) / 180 * Math.PI,

                RebarType = StairsRebar.EdgeStrongRebar,
                PointSet = list,
            };
            return data;
        }

        /// <summary>
        /// The lower path of the same first edge bar, numbered 2 and given the BQ_2 grade.
        /// </summary>
        public StairsRebarImageData GetRebarImageInfo_EdgeStrongRebar2()
        {
            var rebars = GetRebars_Edge();
            var rebar = rebars.FirstOrDefault();
            if (rebar == null)
            {
                return null;
            }
            List<Point> list = new List<Point>();
            var xy1 = TransformXYZ(rebar.Down1, XYZ.BasisY);
            var xy2 = TransformXYZ(rebar.Down2, XYZ.BasisY);
            var xy3 = TransformXYZ(rebar.Down3, XYZ.BasisY);

            var vectMoveLast = xy1 - xy2;
            vectMoveLast.Normalize();
            var vectMoveFuture = xy3 - xy2;
            vectMoveFuture.Normalize();
            double angle = (vectMoveLast.IsAlmostEqualTo(new Vector(-1, 0)) ? 180 : Vector.AngleBetween(vectMoveLast, new Vector(1, 0))) + (vectMoveFuture.IsAlmostEqualTo(new Vector(-1, 0)) ? 180 : Vector.AngleBetween(vectMoveFuture, new Vector(1, 0)));
            Vector specify = (new RotateTransform(-angle / 2).Transform(new Point(-rebar.Diameter * 2.5, 0)) - new Point(0, 0));

            Point XY2 = specify + xy2;
            var line1 = new BeePC_ResourceLibrary.CommonLibrary.Calculation_Two.Line(xy1, xy2);
            var line2 = new BeePC_ResourceLibrary.CommonLibrary.Calculation_Two.Line(xy3, xy2);
            var insect1 = line1.GetProjectPoint(XY2);
            var insect2 = line2.GetProjectPoint(XY2);
            list.Add(xy1);
            list.Add(xy2);
            list.Add(xy3);
            StairsRebarImageData data = new StairsRebarImageData()
            {
                Number = 2,
                LeftEdgeLength = (int)Math.Round(xy1.DistanceTo(insect1)),
                Length = (int)Math.Round(xy3.DistanceTo(insect2)),
                Count = rebars.Count(),
                Dia = rebar.Diameter,
                RebarLevel = BQ_2_Level,
                Angle = Vector.AngleBetween(vectMoveLast, vectMoveFuture) / 180 * Math.PI,

                RebarType = StairsRebar.EdgeStrongRebar,
                PointSet = list,
            };
            return data;
        }


        /// <summary>
        /// The first hanging point bar has five points, and so four straight legs joined by three
        /// bends.
        /// </summary>
        public StairsRebarImageData GetRebarImageInfo_HighPointStrongRebar1()
        {
            var rebars = GetRebars_Strong_HangingPoint();
            var rebar = rebars.FirstOrDefault();

            if (rebar == null)
            {
                return null;
            }
            // Projected into the front view, (x, z).
            var xy1 = TransformXYZ(rebar.XYZ1, XYZ.BasisY);
            var xy2 = TransformXYZ(rebar.XYZ2, XYZ.BasisY);
            var xy3 = TransformXYZ(rebar.XYZ3, XYZ.BasisY);
            var xy4 = TransformXYZ(rebar.XYZ4, XYZ.BasisY);
            var xy5 = TransformXYZ(rebar.XYZ5, XYZ.BasisY);
            // Each bend takes 2.5 × diameter × tan of half the turn off both legs meeting there.
            double leftLength1 = GetLength(xy1, xy2, xy3, rebar.Diameter);
            double leftLength2 = GetLength(xy2, xy3, xy4, rebar.Diameter);
            double leftLength3 = GetLength(xy3, xy4, xy5, rebar.Diameter);
            // End legs lose one deduction and middle legs lose two. Example: a 200 end leg with a
            // 25 deduction reports 175.
            double leftEdgeLength = xy1.DistanceTo(xy2) - (leftLength1);
            double leftVerLength = xy2.DistanceTo(xy3) - (leftLength1) - leftLength2;
            double length = xy3.DistanceTo(xy4) - (leftLength3) - leftLength2;
            double rightEdgeLength = xy4.DistanceTo(xy5) - (leftLength3);

            Vector vect1 = xy1 - xy2;
            vect1.Normalize();
            Vector vect2 = xy3 - xy2;
            vect2.Normalize();
            Vector vect3 = xy3 - xy4;
            vect1.Normalize();
            Vector vect4 = xy5 - xy4;
            vect2.Normalize();
            List<Point> list = new List<Point>();
            list.Add(xy1);
            list.Add(xy2);
            list.Add(xy3);
            list.Add(xy4);
            list.Add(xy5);

            // Angle is the turn at the second point and Angle1 the turn at the fourth, both in
            // radians.
            StairsRebarImageData data = new StairsRebarImageData()
            {
                Number = 1,
                RebarType = StairsRebar.HighPointStrongRebar,
                PointSet = list,
                LeftEdgeLength = (int)Math.Round(leftEdgeLength),
                LeftVerLength = (int)Math.Round(leftVerLength),
                Length = (int)Math.Round(length),
                RightEdgeLength = (int)Math.Round(rightEdgeLength),
                Count = rebars.Count(),
                Dia = rebar.Diameter,
                RebarLevel = DQ_1_Level,
                Angle = Vector.AngleBetween(vect1, vect2) / 180 * Math.PI,
                Angle1 = Vector.AngleBetween(vect3, vect4) / 180 * Math.PI,
            };
            return data;
        }

        public StairsRebarImageData GetRebarImageInfo_HighPointStrongRebar2()
        {
            var children = GetRebars_Strong_Straight();
            // Band 200 from GetRebars_Strong_Straight holds the straight bars at the MJ1 steps.
            var rebars = children.Where((p) => p.ID >= (int)p.BeePCChildModeEnum + 200 && p.ID < (int)p.BeePCChildModeEnum + 300);
            var rebar = rebars.FirstOrDefault();
            if (rebar == null)
            {
                return null;
            }
            // Projected into the top view, (x, y). These bars run across the width, so Length is
            // about Stair_Width - 2 × cover.
            var xy1 = TransformXYZ(rebar.BeePCLine.XYZ1, XYZ.BasisZ);
            var xy2 = TransformXYZ(rebar.BeePCLine.XYZ2, XYZ.BasisZ);

            List<Point> list = new List<Point>();
            list.Add(xy1);
            list.Add(xy2);

            StairsRebarImageData data = new StairsRebarImageData()
            {
                Number = 2,
                RebarType = StairsRebar.HighPointStrongRebar,
                PointSet = list,
                Length = (int)Math.Round(xy1.DistanceTo(xy2)),
                Count = rebars.Count(),
                Dia = rebar.Diameter,
                RebarLevel = DQ_2_Level
            };
            return data;
        }

        public StairsRebarImageData GetRebarImageInfo_EdgeVerRebar1()
        {
            // Band 300 and above holds the lower landing straight bars, which get grade BZ_1.
            var rebars = GetRebars_Strong_Straight().Where((p) => p.ID >= (int)p.BeePCChildModeEnum + 300);
            var rebar = rebars.FirstOrDefault();
            if (rebar == null)
            {
                return null;
            }
            var xy1 = TransformXYZ(rebar.BeePCLine.XYZ1, XYZ.BasisZ);
            var xy2 = TransformXYZ(rebar.BeePCLine.XYZ2, XYZ.BasisZ);

            List<Point> list = new List<Point>();
            list.Add(xy1);
            list.Add(xy2);

            StairsRebarImageData data = new StairsRebarImageData()
            {
                Number = 1,
                RebarType = StairsRebar.EdgeVerRebar,
                PointSet = list,
                Length = (int)Math.Round(xy1.DistanceTo(xy2)),
                Count = rebars.Count(),
                Dia = rebar.Diameter,
                RebarLevel = BZ_1_Level
            };
            return data;
        }

        public StairsRebarImageData GetRebarImageInfo_EdgeVerRebar2()
        {
            // Band 100–200 holds the upper landing straight bars, which get grade BZ_2 and number
            // 2.
            var rebars = GetRebars_Strong_Straight().Where((p) => p.ID >= (int)p.BeePCChildModeEnum + 100 && p.ID < (int)p.BeePCChildModeEnum + 200);
            var rebar = rebars.FirstOrDefault();
            if (rebar == null)
            {
                return null;
            }
            var xy1 = TransformXYZ(rebar.BeePCLine.XYZ1, XYZ.BasisZ);
            var xy2 = TransformXYZ(rebar.BeePCLine.XYZ2, XYZ.BasisZ);

            List<Point> list = new List<Point>();
            list.Add(xy1);
            list.Add(xy2);
            int num = 2;
            StairsRebarImageData data = new StairsRebarImageData()
            {
                Number = num,
                RebarType = StairsRebar.EdgeVerRebar,
                PointSet = list,
                Length = (int)Math.Round(xy1.DistanceTo(xy2)),
                Count = rebars.Count(),
                Dia = rebar.Diameter,
                RebarLevel = BZ_2_Level
            };
            return data;
        }


        /// <summary>
        /// The first upper hoop is drawn as a rectangle in the front view from its Min and Max
        /// corners.
        /// </summary>
        public StairsRebarImageData GetRebarImageInfo_EdgeFillRebar1()
        {
            var rebars = GetHoopings_Up();
            var rebar = rebars.FirstOrDefault();
            if (rebar == null)
            {
                return null;
            }
            var p1 = TransformXYZ(rebar.Min, XYZ.BasisY);
            var p2 = TransformXYZ(rebar.Max, XYZ.BasisY);
            List<Point> list = new List<Point>();
            // Corners are listed around the rectangle: bottom-left, bottom-right, top-right,
            // top-left.
            list.Add(new Point(p1.X, p1.Y));
            list.Add(new Point(p2.X, p1.Y));
            list.Add(new Point(p2.X, p2.Y));
            list.Add(new Point(p1.X, p2.Y));
            // Each side is reduced by 5 hoop diameters. Example: a 452 by 152 box with an 8 mm bar
            // reports 412 and 112. Protrudlength carries the child's EndLength.
            StairsRebarImageData data = new StairsRebarImageData()
            {
                Number = 2,
                RebarType = StairsRebar.EdgeFillRebar,
                PointSet = list,
                LeftVerLength = (int)Math.Round(p2.Y - p1.Y - 5 * Hooping_Up_Diameter),
                RightVerLength = (int)Math.Round(p2.Y - p1.Y - 5 * Hooping_Up_Diameter),
                LeftEdgeLength = (int)Math.Round(p2.X - p1.X - 5 * Hooping_Up_Diameter),
                RightEdgeLength = (int)Math.Round(p2.X - p1.X - 5 * Hooping_Up_Diameter),
                Length = (int)Math.Round(p2.X - p1.X - 5 * Hooping_Up_Diameter),
                Protrudlength = (int)Math.Round(rebar.EndLength),
                Count = rebars.Count(),
                Dia = rebar.Diameter,
                RebarLevel = BG_1_Level,
                Angle = Math.PI / 2
            };
            return data;
        }

        /// <summary>
        /// Same rectangle for the first lower hoop, numbered 1 and given the BG_2 grade.
        /// </summary>
        public StairsRebarImageData GetRebarImageInfo_EdgeFillRebar2()
        {
            var rebars = GetHoopings_Down();
            var rebar = rebars.FirstOrDefault();
            if (rebar == null)
            {
                return null;
            }
            var p1 = TransformXYZ(rebar.Min, XYZ.BasisY);
            var p2 = TransformXYZ(rebar.Max, XYZ.BasisY);
            List<Point> list = new List<Point>();
            list.Add(new Point(p1.X, p1.Y));
            list.Add(new Point(p2.X, p1.Y));
            list.Add(new Point(p2.X, p2.Y));
            list.Add(new Point(p1.X, p2.Y));
            StairsRebarImageData data = new StairsRebarImageData()
            {
                Number = 1,
                RebarType = StairsRebar.EdgeFillRebar,
                PointSet = list,
                LeftVerLength = (int)Math.Round(p2.Y - p1.Y - 5 * Hooping_Down_Diameter),
                RightVerLength = (int)Math.Round(p2.Y - p1.Y - 5 * Hooping_Down_Diameter),
                LeftEdgeLength = (int)Math.Round(p2.X - p1.X - 5 * Hooping_Down_Diameter),
                RightEdgeLength = (int)Math.Round(p2.X - p1.X - 5 * Hooping_Down_Diameter),
                Length = (int)Math.Round(p2.X - p1.X - 5 * Hooping_Down_Diameter),
                Protrudlength = (int)Math.Round(rebar.EndLength),
                Count = rebars.Count(),
                Dia = rebar.Diameter,
                RebarLevel = BG_2_Level,
                Angle = Math.PI / 2
            };
            return data;
        }

        public StairsRebarImageData GetRebarImageInfo_StrongRebar1()
        {
            var rebars = GetRebars_PinKey_Up();
            var rebar = rebars.FirstOrDefault();
            if (rebar == null)
            {
                return null;
            }
            // The U-bar's five points from the first lower-landing pin key, projected into the top
            // view.
            var p1 = TransformXYZ(rebar.XYZ1_U_Down, XYZ.BasisZ);
            var p2 = TransformXYZ(rebar.XYZ2_U_Down, XYZ.BasisZ);
            var p3 = TransformXYZ(rebar.XYZ3_U_Down, XYZ.BasisZ);
            var p4 = TransformXYZ(rebar.XYZ4_U_Down, XYZ.BasisZ);
            var p5 = TransformXYZ(rebar.XYZ5_U_Down, XYZ.BasisZ);

            List<Point> list = new List<Point>();
            list.Add(p1);
            list.Add(p2);
            list.Add(p3);
            list.Add(p4);
            list.Add(p5);
            // Length is the first straight leg, from p1 to p2.
            StairsRebarImageData data = new StairsRebarImageData()
            {
                Number = 1,
                RebarType = StairsRebar.StrongRebar,
                PointSet = list,
                Length = (int)Math.Round(p1.DistanceTo(p2)),
                Count = 4,
                Dia = Rebar_PinKey_Diameter,
                RebarLevel = XQ_1_Level,
                Angle = Math.PI
            };
            return data;
        }

        /// <summary>
        /// Same as GetRebarImageInfo_StrongRebar1, but for the upper landing pin keys, with the
        /// same grade and number.
        /// </summary>
        public StairsRebarImageData GetRebarImageInfo_StrongRebar2()
        {
            var rebars = GetRebars_PinKey_Down();
            var rebar = rebars.FirstOrDefault();
            if (rebar == null)
            {
                return null;
            }
            var p1 = TransformXYZ(rebar.XYZ1_U_Down, XYZ.BasisZ);
            var p2 = TransformXYZ(rebar.XYZ2_U_Down, XYZ.BasisZ);
            var p3 = TransformXYZ(rebar.XYZ3_U_Down, XYZ.BasisZ);
            var p4 = TransformXYZ(rebar.XYZ4_U_Down, XYZ.BasisZ);
            var p5 = TransformXYZ(rebar.XYZ5_U_Down, XYZ.BasisZ);

            List<Point> list = new List<Point>();
            list.Add(p1);
            list.Add(p2);
            list.Add(p3);
            list.Add(p4);
            list.Add(p5);
            StairsRebarImageData data = new StairsRebarImageData()
            {
                Number = 1,
                RebarType = StairsRebar.StrongRebar,
                PointSet = list,
                Length = (int)Math.Round(p1.DistanceTo(p2)),
                Count = 4,
                Dia = Rebar_PinKey_Diameter,
                RebarLevel = XQ_1_Level,
                Angle = Math.PI
            };
            return data;
        }

        public StairsRebarImageData GetRebarImageInfo_TopButtomDistributeRebar()
        {
            var rebars = GetRebars_Step();
            var rebar = rebars.FirstOrDefault();
            if (rebar == null)
            {
                return null;
            }
            // The normal BasisX selects a section across the width, (y, z).
            var p1 = TransformXYZ(rebar.Min, XYZ.BasisX);
            var p2 = TransformXYZ(rebar.Max, XYZ.BasisX);
            // Legs of rebar.Length hang below both ends of the top run, forming a U.
            var p3 = p1 + new Vector(0, -rebar.Length);
            var p4 = new Point(p2.X, p1.Y) + new Vector(0, -rebar.Length);
            var p5 = p1;
            var p6 = new Point(p2.X, p1.Y);
            // Points go leg, top, top, leg. Count doubles the child count, one for each of the
            // upper and lower distribution layers.
            StairsRebarImageData data = new StairsRebarImageData()
            {
                Number = 1,
                RebarType = StairsRebar.TopButtomDistributeRebar,
                PointSet = new List<Point>() { p3, p5, p6, p4 },

                LeftVerLength = (int)Math.Round(rebar.Length),
                Length = (int)Math.Round(p5.DistanceTo(p6) - 5 * Rebar_Step_Diameter),
                RightVerLength = (int)Math.Round(rebar.Length),

                Count = rebars.Count() * 2,
                Dia = rebar.Diameter,
                RebarLevel = FB_1_Level,
                Angle = Math.PI / 2
            };
            return data;
        }

        private double GetLength(System.Windows.Point preview, System.Windows.Point now, System.Windows.Point next, double diameter)
        {
            // Unit directions entering and leaving the corner. Their signed angle in degrees is
            // the turn at that corner.
            Vector vector1 = now - preview;
            vector1.Normalize();
            Vector vector2 = next - now;
            vector2.Normalize();
            double angle = Vector.AngleBetween(vector1, vector2);
            double tan = 0;
            // A straight run or a full reversal (a multiple of 180°) takes no deduction. A
            // multiple of 90° takes exactly 1, avoiding floating error from tan(45°). Any other
            // turn uses tan of half its absolute size.
            if ((angle % 180).IsAlmostEqualTo(0))
            {
                tan = 0;
            }
            else if ((angle % 90).IsAlmostEqualTo(0))
            {
                tan = 1;
            }
            else
            {
                tan = Math.Tan((Math.Abs(angle / 2) / 180 * Math.PI));
            }
            // Example: a 12 mm bar turning 60° gives 2.5 × 12 × tan 30° ≈ 17.3, and a 90° turn
            // gives 30.
            return (2.5 * diameter) * tan;
        }

        /// <summary>
        /// Flattens a 3D point for the image data. Normal Y keeps (x, z) for the front view, normal
        /// Z keeps (x, y) for the top view, and any other normal keeps (y, z).
        /// </summary>
        private Point TransformXYZ(XYZ xyz, XYZ normal)
        {
            if (normal.IsAlmostEqualTo(XYZ.BasisY))
            {
                return new Point(xyz.X, xyz.Z);
            }
            else if (normal.IsAlmostEqualTo(XYZ.BasisZ))
            {
                return new Point(xyz.X, xyz.Y);
            }
            return new Point(xyz.Y, xyz.Z);
        }
        #endregion
    }
}
