/*
 * Describes a dimension annotation attached to a host. It holds a line between two Revit points,
 * settings for where the text goes and how it looks, and the Revit parameter whose value it shows.
 * The constructor fixes the line, the parameter and the value, and it makes the host the default
 * Target. Lock support is optional and is switched on by SetLock, which records three host
 * property names. After that, IsLocked, HookLength and HookLength_Locked read and write those
 * properties on the host by reflection. So they work only after SetLock has been called with names
 * of properties that exist on the host's runtime type.
 */
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;
using System;
using System.Windows.Media;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Dimension : BeePCChildEnt_Base, IBeePCChild_Dimension, IBeePCChild
    {
        private string isLockedParamName;                  //是否锁定属性名
        private string hookLengthParamName;                //弯钩长度属性名
        private string hookLength_LockedParamName;         //锁定弯钩长度属性名

        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Dimension;

        public BeePCLine BeePCLine { get; private set; }

        public DimensionTextLocationModeENUM DimensionTextLocationMode { get; set; }        //标注文字定位模式
        public DimensionTextOffsetModeENUM DimensionTextOffsetMode { get; set; }            //标注文字偏移模式

        public Brush LineBrush { get; set; } = Brushes.Black;
        public double Distance_First { get; set; } = 50;                                    //到端点xyz1的距离1
        public double Distance_Second { get; set; } = 50;                                   //到端点xyz2的距离2           xyz1```Distance_First``↓Content↓``Distance_Second``````xyz2
        public bool IsDistance_Second_Percent { get; set; } = true;                         //是否使用百分比作为距离2
        /// <summary>
        /// Filled from the constructor's distance_Percent argument, whereas Distance_Second keeps
        /// its default of 50 unless changed.
        /// </summary>
        public double Distance_Second_Percent { get; set; }                                 //距离2所占百分比（如果启用百分比作为距离2）
        public double Distance_Third { get; } = 25;                                         //文字Content左右两侧横线的长度，如果为0则不绘制

        public RevitParamProperty RevitParamProperty { get; private set; }
        public string Prefix { get; set; }                                                  //标注前缀
        public string Suffix { get; set; }                                                  //标注后缀
        /// <summary>
        /// Only the constructor assigns this, so the shown value stays the one the dimension was
        /// built with.
        /// </summary>
        public object Value { get; private set; }                                           //标注参数值

        public object Target { get; set; }                                                  //作用目标
        public bool IsEditable { get; set; } = true;                                        //标注参数值是否可更改
        public string TipInfoEx { get; set; }                                               //更改参数前的提示消息
        public double FontSize { get; set; } = 40;                                          //标注文字大小
        public double MinFontSize { get; set; } = 40;                                       //标注文字的最小大小

        //下面就代表需要锁定功能
        public bool IsNeedLock { get; private set; }                                        //是否需要锁定功能
        public int IsLocked
        {
            get
            {
                // Before SetLock runs the name is null, so a read reports 0 (unlocked) instead of
                // attempting a reflection lookup.
                if (String.IsNullOrEmpty(isLockedParamName)) return 0;
                // Finds the property by name on the host's runtime type and unboxes it, so that
                // property must exist and hold an Int32 for the cast to succeed.
                return (Int32)BeePCHost.GetType().GetProperty(this.isLockedParamName).GetValue(BeePCHost);
            }
            // The setter has no empty-name check, so assigning IsLocked requires SetLock to have
            // supplied a valid property name first.
            set { BeePCHost.GetType().GetProperty(this.isLockedParamName).SetValue(BeePCHost, value); }
        }                         //是否锁定属性 0未锁定 1锁定
        public string HookLength_Locked
        {
            // Same reflection pattern as IsLocked, but with no guard at all: reading or writing
            // needs SetLock first, and the host property must hold a string.
            get { return (String)BeePCHost.GetType().GetProperty(this.hookLength_LockedParamName).GetValue(BeePCHost); }
            set { BeePCHost.GetType().GetProperty(this.hookLength_LockedParamName).SetValue(BeePCHost, value); }
        }                         //弯钩长度的锁定值
        public double HookLength
        {
            // The host property named by SetLock must hold a Double, because the getter unboxes it
            // directly.
            get { return (Double)BeePCHost.GetType().GetProperty(this.hookLengthParamName).GetValue(BeePCHost); }
            set { BeePCHost.GetType().GetProperty(this.hookLengthParamName).SetValue(BeePCHost, value); }
        }                         //弯钩长度

        /// <summary>
        /// Turns on lock support and records which host properties back IsLocked, HookLength and
        /// HookLength_Locked. A second call replaces all three names.
        /// </summary>
        public void SetLock(string isLockedParamName, string hookLengthParamName, string hookLength_LockedParamName)
        {
            this.IsNeedLock = true;
            this.isLockedParamName = isLockedParamName;
            this.hookLengthParamName = hookLengthParamName;
            this.hookLength_LockedParamName = hookLength_LockedParamName;
        }

        public BeePCChildEnt_Dimension(IBeePCHost host, Autodesk.Revit.DB.XYZ xyz1, Autodesk.Revit.DB.XYZ xyz2, double distance_Percent, RevitParamProperty revitParamProperty, object value, DimensionTextLocationModeENUM dimensionTextLocationMode = DimensionTextLocationModeENUM.Auto) : base(host)
        {
            // Target starts as the host but stays publicly settable, so the parameter edit can be
            // aimed at another object.
            this.Target = host;
            this.BeePCLine = new BeePCLine(xyz1, xyz2);
            this.Distance_Second_Percent = distance_Percent;
            this.RevitParamProperty = revitParamProperty;
            this.Value = value;
            this.DimensionTextLocationMode = dimensionTextLocationMode;

            // A parameter property without a name makes the dimension read-only; otherwise
            // IsEditable keeps its default of true.
            if(this.RevitParamProperty.ParamName == null)
            {
                this.IsEditable = false;
            }
        }
    }
}
