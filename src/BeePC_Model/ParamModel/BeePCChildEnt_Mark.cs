/*
 * Holds one rebar annotation attached to a balcony-floor host. It reads and writes the host's
 * parameter values through reflection instead of storing them itself. Chained constructors choose
 * which parameter bindings exist: type 1 binds diameter and level, type 2 adds the left hook
 * length and left lock, type 3 adds the row count, and type 4 binds everything. Every
 * parameter-backed property returns a default and ignores writes when its binding was not
 * supplied. OutType packs the left and right bar-end kinds into two decimal digits, and changing
 * it raises PropertyChanged so the option lists bound to each end refresh.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.RevitLibrary;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 钢筋标注子部件
    /// </summary>
    public class BeePCChildEnt_Mark : BeePCChildEnt_Base_HaveID, IBeePCChild_Mark
    {
        /// <summary>
        /// Bindings to host parameters. They stay null unless a constructor fills them, and their
        /// getters and setters then return 0 or "" and do nothing.
        /// </summary>
        private RevitParamProperty DiameterProperty;
        private RevitParamProperty RebarLevelProperty;

        /// <summary>
        /// Only the type 4 constructor sets the right-hand fields, RebarRowProperty and
        /// RightEndTypedProperty. Type 2 sets LeftHookingLineProperty and LeftLockedProperty, and
        /// type 3 sets RebarRowProperty.
        /// </summary>
        private RevitParamProperty RightHookingLineProperty;
        private RevitParamProperty LeftHookingLineProperty;
        private RevitParamProperty RightOutStyleProperty;
        private RevitParamProperty LeftOutStyleProperty;
        private RevitParamProperty RebarRowProperty;
        private RevitParamProperty LeftLockedProperty;
        private RevitParamProperty RightLockedProperty;
        private RevitParamProperty RightEndTypedProperty;

        /// <summary>
        /// The host cast with "as", so it is null when the host is not a BaseElementParamEnt. Every
        /// GetValue or SetValue call dereferences it, so any bound property would then throw.
        /// </summary>
        private BaseElementParamEnt _ent;
        /// <summary>
        /// Packed end kinds: the tens digit is the left end and the units digit is the right end.
        /// For example, 34 gives LeftOutType 3 and RightOutType 4.
        /// </summary>
        private int _outtype;
        private string _leftLockTxt;
        private string _rightLockTxt;

        #region IBeePCChild_Mark接口实现

        /// <summary>
        /// Defaults used when the mark is created. Only LineRadius is fixed, because it has no
        /// setter.
        /// </summary>
        public double Distance { get; set; } = 500;

        #endregion

        public double Width { get; set; } = 80;

        public double Height { get; set; } = 80;

        public double FontSize { get; set; } = 30;

        public double LineRadius { get; } = 2;

        /// <summary>
        /// Starts as an empty list rather than null, so callers can enumerate it without a null
        /// check.
        /// </summary>
        public IEnumerable<int> RelationIds { get; set; } = new List<int>();

        //构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="beepchost">宿主构件</param>
        /// <param name="title">标题</param>
        /// <param name="startPoints">标注起始点集合</param>
        /// <param name="markType">标注类型--1：基准面标注，2：基准面+相对距离标注，3：基准面+排数标注，4：基准面+相对距离+出筋类型标注</param>
        /// <param name="normalVector2">法向量</param>
        public BeePCChildEnt_Mark(IBeePCHost_BalconyFloor beepchost, string title, List<XYZ> startPoints,int markType, System.Windows.Vector normalVector2) : base(beepchost)
        {
            // Base constructor that every other overload chains into. It stores the geometry
            // inputs as given and binds no parameters, so a mark built only through this overload
            // reports 0 or "" for every parameter-backed property.
            this.Title = title;
            this.StartPoints = startPoints;
            // The first normal is always zero here, and only the second comes from the caller.
            this.NormalVector1 = new System.Windows.Vector(0, 0);
            this.NormalVector2 = normalVector2;
            this.MarkType = markType;
            // Cast kept for the reflection helpers. It is not checked for null.
            _ent = beepchost as BaseElementParamEnt;
            NormalPercent = 0.2;
        }

        /// <summary>
        /// 构造函数--基准面
        /// </summary>
        /// <param name="beepchost"></param>
        /// <param name="title"></param>
        /// <param name="startPoints"></param>
        /// <param name="diameter"></param>
        /// <param name="rebarlevel"></param>
        /// <param name="normalVector2"></param>
        public BeePCChildEnt_Mark(IBeePCHost_BalconyFloor beepchost,string title, List<XYZ> startPoints, RevitParamProperty diameter,
            RevitParamProperty rebarlevel,  System.Windows.Vector normalVector2)
            : this(beepchost,title, startPoints,1, normalVector2)
        {
            // Type 1 starts from the base constructor's markType 1 and then sets it again, so
            // MarkType is 1 even if the base overload changes.
            DiameterProperty = diameter;
            RebarLevelProperty = rebarlevel;
            MarkType = 1;
        }

        /// <summary>
        /// 构造函数--基准面+相对距离
        /// </summary>
        /// <param name="beepchost"></param>
        /// <param name="title"></param>
        /// <param name="startPoints"></param>
        /// <param name="diameter"></param>
        /// <param name="rebarlevel"></param>
        /// <param name="hookline"></param>
        /// <param name="normalVector2"></param>
        public BeePCChildEnt_Mark(IBeePCHost_BalconyFloor beepchost, string title, List<XYZ> startPoints, RevitParamProperty diameter,
            RevitParamProperty rebarlevel, RevitParamProperty hookline, RevitParamProperty leftLocked, System.Windows.Vector normalVector2)
            : this(beepchost, title, startPoints, diameter, rebarlevel, normalVector2)
        {
            // Builds on the type 1 constructor, which sets MarkType to 1, and then overrides it
            // with 2. Each level's assignment runs after its chained call, so the outermost
            // constructor's value wins.
            LeftHookingLineProperty = hookline;
            MarkType = 2;
            LeftLockedProperty = leftLocked;
        }

        /// <summary>
        /// 构造函数--基准面+排数
        /// </summary>
        /// <param name="beepchost"></param>
        /// <param name="title"></param>
        /// <param name="startPoints"></param>
        /// <param name="diameter"></param>
        /// <param name="rebarlevel"></param>
        /// <param name="rebarRow"></param>
        /// <param name="normalVector2"></param>
        public BeePCChildEnt_Mark(IBeePCHost_BalconyFloor beepchost, string title, List<XYZ> startPoints, RevitParamProperty diameter,
            RevitParamProperty rebarlevel, RevitParamProperty rebarRow, System.Windows.Vector normalVector2)
            : this(beepchost, title, startPoints, diameter, rebarlevel, normalVector2)
        {
            // Chains straight from type 1, so the hook and lock bindings stay null for type 3
            // marks.
            RebarRowProperty = rebarRow;
            MarkType = 3;
        }

        /// <summary>
        /// 构造函数--基准面+相对距离+出筋类型
        /// </summary>
        public BeePCChildEnt_Mark(IBeePCHost_BalconyFloor beepchost, string title, List<XYZ> startPoints, RevitParamProperty diameter,
            RevitParamProperty rebarlevel, RevitParamProperty rebarRow, RevitParamProperty lefthookline,
            RevitParamProperty righthookline, RevitParamProperty leftOutStyle, RevitParamProperty rightOutStyle,
            RevitParamProperty leftLocked, RevitParamProperty rightLocked, 
            System.Windows.Vector normalVector2,RevitParamProperty rightEndType=null)
            : this(beepchost, title, startPoints, diameter, rebarlevel, lefthookline, leftLocked,normalVector2)
        {
            // Type 4 chains through the type 2 constructor, not type 3, so it sets the row binding
            // itself. A null rightEndType simply disables the end-type write in the RightOutStyle
            // setter.
            RebarRowProperty = rebarRow;
            RightHookingLineProperty = righthookline;
            LeftOutStyleProperty = leftOutStyle;
            RightOutStyleProperty = rightOutStyle;
            RightLockedProperty = rightLocked;
            MarkType = 4;
            RightEndTypedProperty = rightEndType;
        }

        /// <summary>
        /// Tags this child as a rebar mark for code that switches on the child kind.
        /// </summary>
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.RebarFlag;
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; private set; }
        /// <summary>
        /// 第一法向量
        /// </summary>
        public System.Windows.Vector NormalVector1 { get; set; }
        /// <summary>
        /// 第二法向量
        /// </summary>
        public System.Windows.Vector NormalVector2 { get; set; }
        /// <summary>
        /// 起始点
        /// </summary>
        public List<XYZ> StartPoints { get; private set; }
        /// <summary>
        /// 标注类型---1：基准面标注，2：基准面+相对距离标注，3：基准面+排数标注，4：基准面+相对距离+出筋类型标注
        /// </summary>
        public int MarkType { get; set; }
        /// <summary>
        /// 局部法向量占比
        /// </summary>
        public double NormalPercent { get; set; }
        /// <summary>
        /// 直径
        /// </summary>
        public double Diameter
        {
            // Unboxes the host value as double. The host property must really be a double, because
            // a boxed int or float here would throw InvalidCastException.
            get
            {
                if (DiameterProperty == null)
                    return 0;
                return (double)GetValue(DiameterProperty);
            }
            set
            {
                if (DiameterProperty == null)
                    return;
                SetValue(DiameterProperty, value);
            }
        }
        /// <summary>
        /// 钢筋级别
        /// </summary>
        public string RebarLevel
        {
            get
            {
                if (RebarLevelProperty == null)
                    return "";
                // The cast passes a null host value through, so this can return null even though
                // an unbound property returns "".
                return (string)GetValue(RebarLevelProperty);
            }
            set
            {
                if (RebarLevelProperty == null)
                    return;
                SetValue(RebarLevelProperty, value);
            }
        }
        /// <summary>
        /// 行是否可见
        /// </summary>
        public Visibility RowVisible { get; set; }
        /// <summary>
        /// 排数
        /// </summary>
        public int RebarRow
        {
            get
            {
                if (RebarRowProperty == null)
                    return 0;
                // Unboxes as int, so the host property must be an int. RowsItems offers the values
                // 1 to 4 for it.
                return (int)GetValue(RebarRowProperty);
            }
            set
            {
                if (RebarRowProperty == null)
                    return;
                SetValue(RebarRowProperty, value);
            }
        }
        /// <summary>
        /// 出筋类型
        /// </summary>
        public int OutType
        {
            get
            {
                return _outtype;
            }
            set
            {
                // Only the two list names are raised, not OutType itself. A binding on OutType
                // alone will not see the change from this setter.
                _outtype = value;
                OnPropertyChanged("LeftOutItems");
                OnPropertyChanged("RightOutItems");
            }
        }
        /// <summary>
        /// 左端出筋类型
        /// </summary>
        public int LeftOutType
        {
            get
            {
                // Integer division keeps the tens digit. For 34 this gives 3, and for a single
                // digit such as 4 it gives 0, which LeftOutItems maps to OutItems1.
                return _outtype / 10;
            }
        }
        /// <summary>
        /// 右端出筋类型
        /// </summary>
        public int RightOutType
        {
            get
            {
                // The remainder keeps the units digit, so 34 gives 4. Values of 100 or more leave
                // the hundreds in LeftOutType, because only the units digit is taken here.
                return _outtype % 10;
            }
        }
        /// <summary>
        /// 左端出筋类型
        /// </summary>
        public double LeftOutStyle
        {
            get
            {
                if (LeftOutStyleProperty == null)
                    return 0;
                // Read as a double, although the UI offers string lists for it. The value is
                // stored on the host as given, with no mapping here to an item in LeftOutItems.
                return (double)GetValue(LeftOutStyleProperty);
            }
            set
            {
                if (LeftOutStyleProperty == null)
                    return;
                SetValue(LeftOutStyleProperty, value);
            }
        }
        /// <summary>
        ///右端出筋类型
        /// </summary>
        public double RightOutStyle
        {
            get
            {
                if (RightOutStyleProperty == null)
                    return 0;
                return (double)GetValue(RightOutStyleProperty);
            }
            set
            {
                if (RightOutStyleProperty == null)
                    return;
                // The end-type binding is written before the style itself. A value within 0.00328
                // of 360, as judged by IsAlmostEqualTo, writes 3, and any other value writes 0.
                // For example, 360.001 gives 3 and 90 gives 0. The boxed int must match the host
                // property's type.
                if(RightEndTypedProperty!=null)
                {
                    if(value.IsAlmostEqualTo(360, 0.00328))
                    {
                        SetValue(RightEndTypedProperty, 3);
                    }
                    else
                    {
                        SetValue(RightEndTypedProperty, 0);
                    }
                }
                // Stored even when no end-type binding exists. Only the end-type side-effect
                // depends on RightEndTypedProperty.
                SetValue(RightOutStyleProperty, value);
            }
        }
        /// <summary>
        /// 左端钩筋长度
        /// </summary>
        public double LeftHookingLine
        {
            get
            {
                if (LeftHookingLineProperty == null)
                    return 0;
                // Hook lengths are bound only for type 2 and type 4 marks on the left, and only
                // type 4 on the right. Other mark types read 0.
                return (double)GetValue(LeftHookingLineProperty);
            }
            set
            {
                if (LeftHookingLineProperty == null)
                    return;
                SetValue(LeftHookingLineProperty, value);
            }
        }
        /// <summary>
        /// 右端钩筋长度
        /// </summary>
        public double RightHookingLine
        {
            get
            {
                if (RightHookingLineProperty == null)
                    return 0;
                return (double)GetValue(RightHookingLineProperty);
            }
            set
            {
                if (RightHookingLineProperty == null)
                    return;
                SetValue(RightHookingLineProperty, value);
            }
        }
        /// <summary>
        /// 左端箍筋闭合类型
        /// </summary>
        public int LeftLocked
        {
            get
            {
                if (LeftLockedProperty == null)
                    return 0;
                // Lock values are ints. Setting them does not update LeftLockText or
                // RightLockText, which callers must set separately.
                return (int)GetValue(LeftLockedProperty);
            }
            set
            {
                if (LeftLockedProperty == null)
                    return;
                SetValue(LeftLockedProperty, value);
            }
        }
        /// <summary>
        /// 右端箍筋闭合类型
        /// </summary>
        public int RightLocked
        {
            get
            {
                if (RightLockedProperty == null)
                    return 0;
                return (int)GetValue(RightLockedProperty);
            }
            set
            {
                if (RightLockedProperty == null)
                    return;
                SetValue(RightLockedProperty, value);
            }
        }
        /// <summary>
        /// 行选项数据集
        /// </summary>
        public List<int> RowsItems
        {
            get
            {
                // A new list is built on every read, so two reads never return the same instance.
                return new List<int>() { 1, 2, 3, 4 };
            }
        }
        /// <summary>
        /// 左端出筋类型列表
        /// </summary>
        public List<string> LeftOutItems
        {
            get
            {
                // Digits 1 to 4 pick the matching list. Any other digit, including 0 and 5 to 9,
                // falls back to OutItems1. For example, OutType 52 shows OutItems1 on the left and
                // OutItems2 on the right.
                switch (LeftOutType)
                {
                    case 1:
                        return OutItems1;
                    case 2:
                        return OutItems2;
                    case 3:
                        return OutItems3;
                    case 4:
                        return OutItems4;
                    default:
                        return OutItems1;
                }
            }
        }
        /// <summary>
        /// 右端出筋类型列表
        /// </summary>
        public List<string> RightOutItems
        {
            get
            {
                // Same mapping as LeftOutItems, but it uses the units digit.
                switch (RightOutType)
                {
                    case 1:
                        return OutItems1;
                    case 2:
                        return OutItems2;
                    case 3:
                        return OutItems3;
                    case 4:
                        return OutItems4;
                    default:
                        return OutItems1;
                }
            }
        }
        /// <summary>
        /// 左端箍筋闭合类型文本
        /// </summary>
        public string LeftLockText
        {
            get
            {
                return _leftLockTxt;
            }
            set
            {
                // Unlike the parameter-backed properties, these texts are held only on this object
                // and raise their own change notification.
                _leftLockTxt = value;
                OnPropertyChanged("LeftLockText");
            }
        }
        /// <summary>
        /// 右端箍筋闭合类型文本
        /// </summary>
        public string RightLockText
        {
            get
            {
                return _rightLockTxt;
            }
            set
            {
                _rightLockTxt = value;
                OnPropertyChanged("RightLockText");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached. Callers pass property names as
        /// strings, so renaming a property needs the matching string updated as well.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// 标注出筋类型列表1
        /// </summary>
        public List<string> OutItems1
        {
            // Each OutItems getter builds a new list on every read. The order of entries matters
            // to anything that uses the selected index.
            get
            {
                return new List<string>() { "末端带90度弯钩(向下)","末端带90度弯钩(向上)"};
            }
        }
        /// <summary>
        /// 标注出筋类型列表2
        /// </summary>
        public List<string> OutItems2
        {
            get
            {
                return new List<string>() { "直筋", "末端带90度弯钩(向下)" };
            }
        }
        /// <summary>
        /// 标注出筋类型列表3
        /// </summary>
        public List<string> OutItems3
        {
            get
            {
                return new List<string>() { "直筋", "末端带90度弯钩(向下)", "末端带90度弯钩(向上)" };
            }
        }
        /// <summary>
        /// 标注出筋类型列表4
        /// </summary>
        public List<string> OutItems4
        {
            get
            {
                return new List<string>() { "直筋", "末端带90度弯钩(向下)", "末端带90度弯钩(向上)", "末端带螺栓锚头" };
            }
        }

        /// <summary>
        /// Looks up a public property on the host's runtime type by ParamName and invokes its
        /// public getter. A name that does not match such a property makes GetProperty return null
        /// and the call throws NullReferenceException, and a property with no public getter throws
        /// the same way.
        /// </summary>
        private object GetValue(RevitParamProperty property)
        {
            return _ent.GetType().GetProperty(property.ParamName).GetGetMethod().Invoke(_ent, null);
        }

        /// <summary>
        /// Counterpart of GetValue through the public setter. Invoke converts nothing, so the boxed
        /// value's type must be assignable to the host property's type or the call throws
        /// ArgumentException.
        /// </summary>
        private void SetValue(RevitParamProperty property, object value)
        {
            _ent.GetType().GetProperty(property.ParamName).GetSetMethod().Invoke(_ent, new object[] { value });
        }



    }
}
