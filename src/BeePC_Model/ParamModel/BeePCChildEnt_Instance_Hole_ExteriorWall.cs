/*
 * Models one hole in a host as an on/off child whose width, height and X position are stored in
 * parameters of a family-instance parameter entity. Each value is read and written through an
 * optional parameter descriptor. The constructor takes the three descriptors and switches the hole
 * on only when the current width and height are both nonzero, and in that case it remembers those
 * values. Toggling IsHas then moves the instance between the remembered values and zero size.
 */
using Autodesk.Revit.UI;
using BeePC_BaseModel.Enum;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 预留洞
    /// </summary>
    public class BeePCChildEnt_Instance_Hole_ExteriorWall : BeePCChildEnt_Base_HaveID, IBeePCChild_Instance_Hole_ExteriorWall
    {
        /// <summary>
        /// 附属模式
        /// </summary>
        public override BeePCChildModeEnum BeePCChildModeEnum
        {
            get { return BeePCChildModeEnum.Instance_Hole; }
        }

        /// <summary>
        /// 当前对应的参数实体
        /// </summary>
        public BaseElementParamEnt FamilyInstanceEnt { get; private set; }

        /// <summary>
        /// Remembered values that are written back when the hole is switched on. These defaults
        /// stay in use if the instance starts with a zero width or height.
        /// </summary>
        private double preWidth = 100;
        private double preHeight = 100;
        private double preLocation_X = 1000;

        /// <summary>
        /// The constructor writes this backing field directly, so construction never runs the
        /// setter's writes to the instance.
        /// </summary>
        private bool isHas = false;
        public bool IsHas 
        {
            get { return isHas; }
            set 
            {
                bool wasHas = isHas;
                isHas = value;
                // Turning on writes the remembered size and position back to the instance, and
                // turning off stashes the current size before zeroing it. The stash is only taken
                // when the hole was on, so setting false twice in a row keeps the stored size.
                if (isHas)
                {
                    Width = preWidth;
                    Height = preHeight;
                    Location_X = preLocation_X;
                }
                else
                {
                    if (wasHas)
                    {
                        preWidth = Width;
                        preHeight = Height;
                    }

                    // Only the size is zeroed, so the X position stays on the instance while the
                    // hole is off.
                    Width = 0;
                    Height = 0;
                }
            }
        }

        /// <summary>
        /// 洞位置
        /// </summary>
        public int HoleLocation { get; set; }

        private RevitParamProperty widthProperty;
        public double Width 
        {
            get 
            {
                // With no descriptor, the width reads as NaN and the setter ignores writes.
                if(widthProperty == null)
                {
                    return double.NaN;
                }
                // The unboxing cast needs GetValue to return a boxed double, or it throws
                // InvalidCastException.
                return (double)FamilyInstanceEnt.GetValue(widthProperty); 
            }
            set 
            {
                if (widthProperty != null)
                {
                    FamilyInstanceEnt.SetValue(widthProperty, value);
                }
            }
        }

        private RevitParamProperty heightProperty;
        public double Height 
        {
            get 
            {
                if(heightProperty == null)
                {
                    return double.NaN;
                }
                return (double)FamilyInstanceEnt.GetValue(heightProperty); 
            }
            set 
            {
                if (heightProperty != null)
                {
                    FamilyInstanceEnt.SetValue(heightProperty, value);
                }
            }
        }

        private RevitParamProperty location_XProperty;
        public double Location_X 
        {
            get 
            {
                if(location_XProperty == null)
                {
                    return double.NaN;
                }
                return (double)FamilyInstanceEnt.GetValue(location_XProperty); 
            }
            set 
            {
                if(location_XProperty != null)
                {
                    FamilyInstanceEnt.SetValue(location_XProperty, value);
                }
                // This runs even without a descriptor, so the last assigned position is the one
                // reapplied when the hole is switched back on.
                preLocation_X = value;
            }
        }

        public BeePCChildEnt_Instance_Hole_ExteriorWall(IBeePCHost host, BaseElementParamEnt familyInstanceEnt, 
            RevitParamProperty widthProperty, RevitParamProperty heightProperty, RevitParamProperty location_XProperty, int holeLocation) : base(host)
        {
            FamilyInstanceEnt = familyInstanceEnt;

            HoleLocation = holeLocation;

            // The descriptors must be stored before the check below, because the Width and Height
            // getters read them.
            this.widthProperty = widthProperty;
            this.heightProperty = heightProperty;
            this.location_XProperty = location_XProperty;

            // For example, width 300 and height 150 switch the hole on and remember 300, 150 and
            // the current X. Width 200 and height 0 leave it off, with the defaults 100, 100 and
            // 1000.
            if(CommonExpand.IsAlmostEqualTo(Width, 0) == false && CommonExpand.IsAlmostEqualTo(Height, 0) == false)
            {
                isHas = true;
                preWidth = Width;
                preHeight = Height;
                preLocation_X = Location_X;
            }
        }
    }
}
