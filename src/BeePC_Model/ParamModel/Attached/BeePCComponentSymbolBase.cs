/*
 * Base for catalogue leaf nodes that each wrap one family type and place its instances on a host
 * sub-component. The CreateInstance overloads and CreateInstance_User all lead into the protected
 * OnCreateInstance overloads that subclasses override. When an instance comes back, they write the
 * GJType code onto it. CreateFamilyInstance turns a host-local point and directions into world
 * geometry for a face-based placement. SaveSymbolParams writes SymbolParams back to the type and
 * then raises ParamToSaved.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using BeePC_BaseModel.Enum;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace BeePC_Model.ParamModel.Attached
{
    /// <summary>
    /// 附属构件族类型生成器基类：构件目录树的族类型节点，按主体子构件上的局部坐标（内部单位）放置实例
    /// </summary>
    public abstract class BeePCComponentSymbolBase : IComponentSymbolCreator, IBeePCChildCreator
    {
        /// <summary>
        /// 构造：记下族类型，名称取族类型名，然后 Init
        /// </summary>
        protected BeePCComponentSymbolBase(FamilySymbol fs)
        {
            // Fs and Name are set before Init runs, so a subclass Init can already read them; as
            // with any virtual call from a constructor, the override runs before the subclass
            // constructor body.
            Fs = fs;
            Name = fs.Name;
            Init();
        }

        #region 属性
        /// <summary>
        /// 保存 Symbol参数
        /// </summary>
        public event Action<BeePCComponentSymbolBase> ParamToSaved;

        public FamilySymbol Fs { get; }

        public ChildCreatorLevelModeENUM ChildCreatorLevelMode => ChildCreatorLevelModeENUM.FamilySymbol;

        public string Name { get; set; }

        public IBeePCChildCreator Parent { get; set; }

        /// <summary>
        /// 族类型节点没有下级
        /// </summary>
        public ObservableCollection<IBeePCChildCreator> ChildCreators { get; set; } = new ObservableCollection<IBeePCChildCreator>();

        /// <summary>
        /// 部件类型，放置后写入实例
        /// </summary>
        public abstract GJTypeEume GJType { get; }

        public virtual ComponentypeENUM ComponentType => ComponentypeENUM.Attached;

        /// <summary>
        /// 一次放置生成多个实例，并按组保存在主体上（见 BeePCComponentCreator.SaveMultiComponent）
        /// </summary>
        public virtual bool IsMultiCreator => false;

        /// <summary>
        /// 是否需要设置FamilySymbol参数界面 默认否
        /// </summary>
        public virtual bool IsNeedFamilySymbolEdit => false;

        public ComponentOrientationENUM ComponentOrientation { get; protected set; }

        public RevitParamCollection SymbolParams { get; } = new RevitParamCollection();
        #endregion

        #region 子类实现
        /// <summary>
        /// 初始化：方向、族类型参数集合
        /// </summary>
        public abstract void Init();

        /// <summary>
        /// 新建族类型后调用；默认无需处理
        /// </summary>
        public virtual void Created()
        {
        }

        /// <summary>
        /// 按参数字典放置；默认用缺省的实例生成器放置
        /// </summary>
        protected virtual FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            // The two default overloads call each other, so every subclass has to override at
            // least one of them. This one tries the FamilyInstance overload of GetInstanceCreator
            // with null first, then the string one, and passes a null BaseElementParamEnt.
            return OnCreateInstance(fi, xyz, GetInstanceCreator((FamilyInstance)null) ?? GetInstanceCreator((string)null), null);
        }

        /// <summary>
        /// 按实例生成器放置；默认用缺省的实例参数放置
        /// </summary>
        protected virtual FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, IComponentInstanceCreator componentInstanceCreator, BaseElementParamEnt baseElementParamEnt)
        {
            // Defaults come from GetInstanceParams(null), the values used when no instance exists
            // yet.
            return OnCreateInstance(fi, xyz, GetInstanceParams(null));
        }

        /// <summary>
        /// 读实例参数（毫米），fi 为 null 时为缺省值；参数全部在实例生成器中的构件没有字典参数
        /// </summary>
        public virtual Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            return new Dictionary<string, double>();
        }

        /// <summary>
        /// 由保存的字符串重建实例生成器；没有实例生成器的构件为 null
        /// </summary>
        public virtual IComponentInstanceCreator GetInstanceCreator(string objectStr)
        {
            return null;
        }

        /// <summary>
        /// 由已放置的实例重建实例生成器；没有实例生成器的构件为 null
        /// </summary>
        public virtual IComponentInstanceCreator GetInstanceCreator(FamilyInstance fi)
        {
            return null;
        }
        #endregion

        #region 放置
        /// <summary>
        /// 在主体子构件 host 的局部坐标 xyz（内部单位）处放置，并写入部件类型
        /// </summary>
        public void CreateInstance(FamilyInstance host, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            // The host is passed through as the fi argument; a null result skips the GJType write.
            FamilyInstance fi = OnCreateInstance(host, xyz, instanceParams);
            if (fi != null)
                WriteGjType(fi, ((int)GJType).ToString());
        }

        /// <summary>
        /// 按附属构件对象放置：有实例生成器时按生成器，否则按参数字典；位置为毫米
        /// </summary>
        public void CreateInstance(FamilyInstance host, IBeePCChild_Attached instance, BaseElementParamEnt baseElementParamEnt)
        {
            // Saved positions are millimetres and are converted to Revit internal feet before
            // placement, e.g. 304.8 mm becomes 1 ft.
            XYZ xyz = instance.BeePCXYZ.XYZ.ConvertToInternalUnits();
            FamilyInstance fi = instance.InstanceCreator != null
                ? OnCreateInstance(host, xyz, instance.InstanceCreator, baseElementParamEnt)
                : OnCreateInstance(host, xyz, instance.InstanceParams);
            if (fi != null)
                WriteGjType(fi, ((int)GJType).ToString());
        }

        /// <summary>
        /// 用户在模型中点取主体上的一点放置（缺省实例参数）
        /// </summary>
        public void CreateInstance_User(UIApplication app)
        {
            Document doc = app.ActiveUIDocument.Document;
            // Pressing Escape makes PickObject throw Revit's operation-cancelled exception rather
            // than return.
            Reference reference = app.ActiveUIDocument.Selection.PickObject(ObjectType.PointOnElement, "选择[" + Name + "]的放置位置");
            // A point picked on an element that is not a family instance ends the command with
            // nothing placed.
            FamilyInstance host = doc.GetElement(reference.ElementId) as FamilyInstance;
            if (host == null)
                return;
            // CreateInstance takes host-local coordinates, which is why the picked world point
            // goes through ToLocal first.
            XYZ xyz = BeePCComponentCreator.ToLocal(host, reference.GlobalPoint);
            // Placement and the GJType write share this one transaction.
            TransactionUtils.InvokeTransaction(doc, "放置" + Name, () =>
            {
                CreateInstance(host, xyz, GetInstanceParams(null));
            });
        }

        /// <summary>
        /// 把 SymbolParams 中的值写回族类型
        /// </summary>
        public void SaveSymbolParams()
        {
            TransactionUtils.InvokeTransaction(Fs.Document, "保存" + Name, () =>
            {
                SymbolParams.WriteTo(Fs);
            });
            // Listeners are told after the transaction call returns.
            ParamToSaved?.Invoke(this);
        }
        #endregion

        #region 辅助方法
        /// <summary>
        /// 在主体子构件 fi 的面上放置族类型 fs。xyz、面法向 direction、参照方向 handOrientation 都在主体的局部坐标中
        /// （原点为父构件定位点，X 轴为 fi 的 HandOrientation）；handOrientation 为零向量时取 Z 轴与法向的叉积
        /// （法向为 ±Z 时取 X 轴）。angle（弧度）不为 0 时绕法向转动。isOnFace 为 false 时点沿法向投影到最近的面即可。
        /// 找不到面时为 null。
        /// </summary>
        protected static FamilyInstance CreateFamilyInstance(FamilySymbol fs, FamilyInstance fi, XYZ xyz, XYZ direction, XYZ handOrientation, double angle = 0, bool isOnFace = true)
        {
            // This is a rotation about Z through the origin, by the angle from world X to the
            // host's hand orientation, and it maps host-local vectors to world directions.
            // Example: a hand orientation of +Y gives 90°, so local +X becomes world +Y.
            Transform rotation = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero);
            XYZ normal = rotation.OfVector(direction);
            Face face = fi.GetFace_ByFaceNormalAndOrigin(normal, xyz, isOnFace);
            if (face == null)
                return null;

            // Fallback reference direction is Z × direction, e.g. direction -Y gives +X; for a ±Z
            // normal that product is zero, so +X is used.
            if (handOrientation.GetLength() < 1e-9)
            {
                handOrientation = XYZ.BasisZ.CrossProduct(direction);
                if (handOrientation.GetLength() < 1e-9)
                    handOrientation = XYZ.BasisX;
            }
            // The rotation is about the origin, so the local offset is rotated and then added to
            // the host origin to get the world point.
            XYZ point = BeePCComponentCreator.GetOrigin(fi) + rotation.OfPoint(xyz);
            // The hand direction is rotated into world the same way as the normal.
            FamilyInstance newFi = fi.Document.Create.NewFamilyInstance(face.Reference, point, rotation.OfVector(handOrientation), fs);
            if (Math.Abs(angle) > 1e-9)
            {
                // The axis runs through the placed point along the world normal; angles within
                // 1e-9 rad are skipped.
                ElementTransformUtils.RotateElement(fi.Document, newFi.Id, Line.CreateBound(point, point + normal), angle);
            }
            return newFi;
        }

        /// <summary>
        /// 读参数值（内部单位）；整数参数取整数值
        /// </summary>
        protected static double GetValue(FamilyInstance fi, string name)
        {
            // First throws when the element has no parameter of that name; an integer value comes
            // back as a double.
            Parameter parameter = fi.GetParameters(name).First();
            return parameter.StorageType == StorageType.Integer ? parameter.AsInteger() : parameter.AsDouble();
        }

        /// <summary>
        /// 给所有同名参数赋值（内部单位）；整数参数（含是/否）取四舍五入的整数
        /// </summary>
        protected static void SetValue(Element element, string name, double value)
        {
            foreach (Parameter parameter in element.GetParameters(name))
            {
                // Math.Round rounds halves to even, so 2.5 stores 2 and 0.6 stores 1 in an integer
                // or Yes/No parameter.
                if (parameter.StorageType == StorageType.Integer)
                    parameter.Set((int)Math.Round(value));
                else
                    parameter.Set(value);
            }
        }

        protected static void SetValue(Element element, string name, int value)
        {
            foreach (Parameter parameter in element.GetParameters(name))
            {
                // This int overload converts the other way: a double-storage parameter receives
                // the integer as a double, and any other storage gets the int itself.
                if (parameter.StorageType == StorageType.Double)
                    parameter.Set((double)value);
                else
                    parameter.Set(value);
            }
        }

        protected static void SetValue(Element element, string name, string value)
        {
            element.SetParamValue(name, value);
        }

        protected static void SetValue(Element element, string name, ElementId value)
        {
            element.SetParamValue(name, value);
        }

        /// <summary>
        /// 把部件类型码写入实例的扩展数据 "GJType"（在当前事务中）
        /// </summary>
        protected static void WriteGjType(FamilyInstance fi, string gjType)
        {
            fi.WriteSchemaPToElment("GJType", gjType, false);
        }
        #endregion
    }
}
