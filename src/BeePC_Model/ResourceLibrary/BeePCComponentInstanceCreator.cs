/*
 * Base class for attached-component instance settings that hold a rotation angle and a parent
 * number. Subclasses read their values from a placed FamilyInstance through the protected readers
 * and supply GetCopy, while mirroring and the parent check are shared here.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Attached;

namespace BeePC_ResourceLibrary.RevitLibrary
{
    /// <summary>
    /// 附属构件实例设置的基类：子类从已放置的实例读回设置，或以缺省值新建
    /// </summary>
    public abstract class BeePCComponentInstanceCreator : IComponentInstanceCreator
    {
        protected BeePCComponentInstanceCreator()
        {
        }

        /// <summary>
        /// 由已放置的实例构造；读参数由子类完成
        /// </summary>
        protected BeePCComponentInstanceCreator(FamilyInstance fi)
        {
        }

        /// <summary>
        /// 相对主体的转角（弧度）
        /// </summary>
        public double GlobalAngle { get; set; }

        /// <summary>
        /// 父构件编号，0 为没有
        /// </summary>
        public int Parent { get; set; }

        public virtual bool IsHasParent
        {
            // Any nonzero number, including a negative one, counts as having a parent.
            get { return Parent != 0; }
        }

        /// <summary>
        /// 镜像转角：水平镜像（关于 X 轴，y→-y）θ→-θ，竖直镜像（关于 Y 轴，x→-x）θ→π-θ
        /// </summary>
        public virtual void Mirror(bool isHorizontal)
        {
            // For example, with GlobalAngle π/6, a horizontal mirror gives -π/6 and a vertical
            // mirror gives 5π/6. The result is not normalized into any range.
            GlobalAngle = isHorizontal ? -GlobalAngle : Math.PI - GlobalAngle;
        }

        public abstract IComponentInstanceCreator GetCopy();

        /// <summary>
        /// 读实例的 double 参数（内部单位），参数须存在
        /// </summary>
        protected double GetValue_Double(FamilyInstance fi, string name)
        {
            // First() throws InvalidOperationException when no parameter has this name. If several
            // parameters share the name, only the first one returned is read.
            return fi.GetParameters(name).First().AsDouble();
        }

        /// <summary>
        /// 读实例的整数参数，参数须存在
        /// </summary>
        protected int GetValue_Int(FamilyInstance fi, string name)
        {
            return fi.GetParameters(name).First().AsInteger();
        }
    }
}
