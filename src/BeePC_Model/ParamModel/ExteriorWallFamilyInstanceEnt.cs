/*
 * Models an exterior wall family instance whose outer-leaf board holes drive the size and position
 * of matching holes in the insulation layer. Fourteen double parameters are registered statically,
 * seven for the board holes and seven for the insulation holes, and each instance property reads
 * or writes its value through the inherited GetValue and SetValue. Apply zeroes the insulation
 * values, asks GetInstance_Holes for the left, centre and right board holes, and shifts or trims
 * each present hole by the difference between outer-leaf and insulation offsets taken from the
 * symbol entity. The resulting values are then written back to the family instance in a single
 * call.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_ResourceLibrary.RevitLibrary;
using System.Collections.Generic;
using static BeePC_Model.ParamModel.Base.BaseElementParamEnt;
using static System.Math;

namespace BeePC_Model.ParamModel
{
    public class ExteriorWallFamilyInstanceEnt : BaseElementParamEnt, IBeePCFamilyInstanceEnt
    {
        #region RevitParam
        /// <summary>
        /// Board hole parameters; the left, centre and right width and height pairs, plus the
        /// centre location, are what GetInstance_Holes hands to the child hole entities.
        /// </summary>
        public static RevitParamProperty Board_Hole_Left_WidthProperty = RevitParamProperty.Register_Double("Board_Hole_Left_Width", "外叶板洞口宽度左上", -10000, 100000);
        public static RevitParamProperty Board_Hole_Center_WidthProperty = RevitParamProperty.Register_Double("Board_Hole_Center_Width", "外叶板中间洞口宽度", -10000, 100000);
        public static RevitParamProperty Board_Hole_Right_WidthProperty = RevitParamProperty.Register_Double("Board_Hole_Right_Width", "外叶板洞口宽度右上", -10000, 100000);
        public static RevitParamProperty Board_Hole_Left_HeightProperty = RevitParamProperty.Register_Double("Board_Hole_Left_Height", "外叶板洞口高度左上", -10000, 100000);
        public static RevitParamProperty Board_Hole_Center_HeightProperty = RevitParamProperty.Register_Double("Board_Hole_Center_Height", "外叶板中间洞口高度", -10000, 100000);
        public static RevitParamProperty Board_Hole_Right_HeightProperty = RevitParamProperty.Register_Double("Board_Hole_Right_Height", "外叶板洞口高度右上", -10000, 100000);
        public static RevitParamProperty Board_Hole_Center_LocationProperty = RevitParamProperty.Register_Double("Board_Hole_Center_Location", "外叶板中间洞口位置", -10000, 100000);
        
        /// <summary>
        /// Insulation hole parameters mirror the board set one for one, but Apply is the only code
        /// here that assigns them, always deriving them from the board holes.
        /// </summary>
        public static RevitParamProperty Insulation_Hole_Left_WidthProperty = RevitParamProperty.Register_Double("Insulation_Hole_Left_Width", "保温层洞口宽度左上", -10000, 100000);
        public static RevitParamProperty Insulation_Hole_Center_WidthProperty = RevitParamProperty.Register_Double("Insulation_Hole_Center_Width", "保温层中间洞口宽度", -10000, 100000);
        public static RevitParamProperty Insulation_Hole_Right_WidthProperty = RevitParamProperty.Register_Double("Insulation_Hole_Right_Width", "保温层洞口宽度右上", -10000, 100000);
        public static RevitParamProperty Insulation_Hole_Left_HeightProperty = RevitParamProperty.Register_Double("Insulation_Hole_Left_Height", "保温层洞口高度左上", -10000, 100000);
        public static RevitParamProperty Insulation_Hole_Center_HeightProperty = RevitParamProperty.Register_Double("Insulation_Hole_Center_Height", "保温层中间洞口高度", -10000, 100000);
        public static RevitParamProperty Insulation_Hole_Right_HeightProperty = RevitParamProperty.Register_Double("Insulation_Hole_Right_Height", "保温层洞口高度右上", -10000, 100000);
        public static RevitParamProperty Insulation_Hole_Center_LocationProperty = RevitParamProperty.Register_Double("Insulation_Hole_Center_Location", "保温层中间洞口位置", -10000, 100000);
        #endregion
        public FamilyInstance Fi { get; private set; }
        public ExteriorWallFamilySymbolEnt FamilySymbolEnt { get; private set; }
        public double Board_Hole_Left_Width { get => (double)GetValue(Board_Hole_Left_WidthProperty); set => SetValue(Board_Hole_Left_WidthProperty, value); }
        public double Board_Hole_Center_Width { get => (double)GetValue(Board_Hole_Center_WidthProperty); set => SetValue(Board_Hole_Center_WidthProperty, value); }
        public double Board_Hole_Right_Width { get => (double)GetValue(Board_Hole_Right_WidthProperty); set => SetValue(Board_Hole_Right_WidthProperty, value); }

        public double Board_Hole_Left_Height { get => (double)GetValue(Board_Hole_Left_HeightProperty); set => SetValue(Board_Hole_Left_HeightProperty, value); }
        public double Board_Hole_Center_Height { get => (double)GetValue(Board_Hole_Center_HeightProperty); set => SetValue(Board_Hole_Center_HeightProperty, value); }
        public double Board_Hole_Right_Height { get => (double)GetValue(Board_Hole_Right_HeightProperty); set => SetValue(Board_Hole_Right_HeightProperty, value); }
        public double Board_Hole_Center_Location { get => (double)GetValue(Board_Hole_Center_LocationProperty); set => SetValue(Board_Hole_Center_LocationProperty, value); }
        public double Insulation_Hole_Left_Width { get => (double)GetValue(Insulation_Hole_Left_WidthProperty); set => SetValue(Insulation_Hole_Left_WidthProperty, value); }
        public double Insulation_Hole_Center_Width { get => (double)GetValue(Insulation_Hole_Center_WidthProperty); set => SetValue(Insulation_Hole_Center_WidthProperty, value); }
        public double Insulation_Hole_Right_Width { get => (double)GetValue(Insulation_Hole_Right_WidthProperty); set => SetValue(Insulation_Hole_Right_WidthProperty, value); }

        public double Insulation_Hole_Left_Height { get => (double)GetValue(Insulation_Hole_Left_HeightProperty); set => SetValue(Insulation_Hole_Left_HeightProperty, value); }
        public double Insulation_Hole_Center_Height { get => (double)GetValue(Insulation_Hole_Center_HeightProperty); set => SetValue(Insulation_Hole_Center_HeightProperty, value); }
        public double Insulation_Hole_Right_Height { get => (double)GetValue(Insulation_Hole_Right_HeightProperty); set => SetValue(Insulation_Hole_Right_HeightProperty, value); }
        public double Insulation_Hole_Center_Location { get => (double)GetValue(Insulation_Hole_Center_LocationProperty); set => SetValue(Insulation_Hole_Center_LocationProperty, value); }

        /// <summary>
        /// The instance is passed to the base and also kept as Fi, because Apply writes back to it;
        /// the symbol entity supplies the offsets that Apply subtracts.
        /// </summary>
        public ExteriorWallFamilyInstanceEnt(FamilyInstance element, ExteriorWallFamilySymbolEnt exteriorWallFamilySymbolEnt) : base(element)
        {
            Fi = element;
            FamilySymbolEnt = exteriorWallFamilySymbolEnt;
        }
        public void Apply()
        {
            // Every insulation value is cleared before the loop, so a board hole whose IsHas is
            // false leaves its insulation hole at zero instead of a value from an earlier call.
            Insulation_Hole_Left_Width = 0;
            Insulation_Hole_Left_Height = 0;
            Insulation_Hole_Center_Location = 0;
            Insulation_Hole_Center_Width = 0;
            Insulation_Hole_Center_Height = 0;
            Insulation_Hole_Right_Width = 0;
            Insulation_Hole_Right_Height = 0;

            foreach (var item in GetInstance_Holes())
            {
                if (item.IsHas)
                {
                    // Side codes -1, 0 and 1 match the last argument used for each hole in
                    // GetInstance_Holes.
                    if (item.HoleLocation == -1)//左边
                    {
                        // The symbol entity is read as dynamic, so Outerleaf_OutLeft and
                        // KeepWarm_OutLeft are resolved only at run time, and a missing member
                        // throws a binder exception here rather than failing to compile.
                        dynamic unit = FamilySymbolEnt;
                        // The left insulation hole is narrower by the gap between the outer-leaf
                        // and insulation left offsets, clamped at zero. For example, width 600
                        // with offsets 50 and 20 gives 600 - 30 = 570, while width 20 gives -10
                        // and is stored as 0. The height is copied unchanged.
                        Insulation_Hole_Left_Width = Max(item.Width - (unit.Outerleaf_OutLeft - unit.KeepWarm_OutLeft), 0);
                        Insulation_Hole_Left_Height = item.Height;
                    }
                    else if (item.HoleLocation == 0)//中间
                    {
                        dynamic unit = FamilySymbolEnt;
                        // For the centre hole only the position is shifted by the left offset
                        // difference, again not going below zero. Its width and height carry over
                        // as they are, so location 1000 with offsets 50 and 20 becomes 970.
                        Insulation_Hole_Center_Location = Max(item.Location_X - (unit.Outerleaf_OutLeft - unit.KeepWarm_OutLeft), 0);
                        Insulation_Hole_Center_Width = item.Width;
                        Insulation_Hole_Center_Height = item.Height;
                    }
                    else if (item.HoleLocation == 1)//右边
                    {
                        dynamic unit = FamilySymbolEnt;
                        // The right hole is trimmed the same way as the left one, but it uses the
                        // right-hand offsets of the symbol entity.
                        Insulation_Hole_Right_Width = Max(item.Width - (unit.Outerleaf_OutRight - unit.KeepWarm_OutRight), 0);
                        Insulation_Hole_Right_Height = item.Height;
                    }
                }

            }


            // The write happens once, after all seven insulation values have been settled,
            // including any that were left at zero.
            WriteParamValues(Fi);
        }
        /// <summary>
        /// A new list of three child entities is built on every call, one per side, so each time
        /// the loop runs it works on fresh objects. Only the centre hole gets a location property;
        /// left and right pass null along with their side code.
        /// </summary>
        public IEnumerable<IBeePCChild_Instance_Hole_ExteriorWall> GetInstance_Holes()
        {
            return new List<BeePCChildEnt_Instance_Hole_ExteriorWall>() {
                new BeePCChildEnt_Instance_Hole_ExteriorWall(FamilySymbolEnt,this,Board_Hole_Left_WidthProperty,Board_Hole_Left_HeightProperty,null,-1),
                new BeePCChildEnt_Instance_Hole_ExteriorWall(FamilySymbolEnt,this,Board_Hole_Center_WidthProperty,Board_Hole_Center_HeightProperty,Board_Hole_Center_LocationProperty,0),
                new BeePCChildEnt_Instance_Hole_ExteriorWall(FamilySymbolEnt,this,Board_Hole_Right_WidthProperty,Board_Hole_Right_HeightProperty,null,1)};
        }
    }
}
