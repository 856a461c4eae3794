/*
 * Places a row of balcony-floor stirrup family instances on a face of a host balcony instance and
 * records the settings used. The nested creator class holds the stirrup dimensions, the count and
 * a list of per-stirrup offsets. GetInstanceCreator builds the creator from JSON or from defaults,
 * GetCopy clones it and Mirror adjusts its offsets. OnCreateInstance picks a host face by layout
 * mode and creates HoopingCount face-based instances at one shared insertion point, each differing
 * only in its position parameter. It then saves the creator against the host through
 * SaveMultiComponent.
 */
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.RevitLibrary;
using System.Linq;
using System.Collections.Generic;
using BeePC_BaseModel.Enum;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.RevitUICommand._04_DistributeReinforcement;
using Newtonsoft.Json;
using static BeePC_Model.RevitUICommand._04_DistributeReinforcement.EdgeReinforcementCreator;


namespace BeePC_Model.ParamModel.Attached
{
    public class BeePCComponentSymbol_BalconyFloor_Hooping : BeePCComponentSymbolBase
    {
        /// <summary>
        /// Parameter set for one placement call; it is serialized to and from JSON, so each public
        /// property here round-trips through GetInstanceCreator.
        /// </summary>
        public class BeePCComponentInstance_BalconyFloor_Hooping: BeePCComponentInstanceCreator
        {
            /// <summary>
            /// Values start at 1, so Left=1, Bottom=2, Right=3; OnCreateInstance only tests for
            /// Bottom, so Left and Right take the same placement path.
            /// </summary>
            public enum HoopingPositonModeENUM
            {
                Left = 1,//左侧
                Bottom,//底边
                Right//右侧
            }
            /// <summary>
            /// 箍筋布置模式
            /// </summary>
            public HoopingPositonModeENUM HoopingPositonMode { get ;set;} = HoopingPositonModeENUM.Bottom;
            /// <summary>
            /// 箍筋宽度
            /// </summary>
            public double Width { get; set; } = 142;
            /// <summary>
            /// 上箍筋高度
            /// </summary>
            public double Height_Top { get; set; } = 130;
            /// <summary>
            /// 下箍筋高度
            /// </summary>
            public double Height_Bottom { get; set; } = 400;
            /// <summary>
            /// 上箍筋弯勾平直段长度
            /// </summary>
            public double HookLength_Top { get; set; } = 40;
            /// <summary>
            /// 下箍筋弯勾平直段长度
            /// </summary>
            public double HookLength_Bottom { get; set; } = 40;
            /// <summary>
            /// 箍筋直径
            /// </summary>
            public double Diameter { get; set; } = 8;
            /// <summary>
            /// 箍筋间距位置列表
            /// </summary>
            public List<double> Distances { get; set; }
            /// <summary>
            /// 第一次布置箍筋位置
            /// </summary>
            public double Position { get; set; } = 100;
            /// <summary>
            /// 上箍筋可见性
            /// </summary>
            public int IsVisible_Top { get; set; } = 1;
            /// <summary>
            /// 箍筋数量
            /// </summary>
            public int HoopingCount { get; set; } = 6;
            /// <summary>
            /// 是否锁定间距
            /// </summary>
            public int IsLocked_Distance { get; set; } = 1;
            /// <summary>
            /// 布置间距
            /// </summary>
            public double Distance_Locked { get; set; } = 60;

            /// <summary>
            /// Mirrors through the base class, then flips the offset order for bottom layouts only;
            /// Distances must be non-null here or Reverse throws.
            /// </summary>
            public override void Mirror(bool isHorizontal)
            {
                base.Mirror(isHorizontal);
                if(HoopingPositonMode == HoopingPositonModeENUM.Bottom)
                {
                    // List.Reverse works in place, so index i in OnCreateInstance now pairs with
                    // the mirrored offset, e.g. the defaults [-150,-90,-30,30,90,150] become
                    // [150,90,30,-30,-90,-150].
                    Distances.Reverse();
                }
            }
            /// <summary>
            /// Distances is copied into a new list so that mirroring the copy leaves this creator's
            /// offsets unchanged; a null Distances makes the List constructor throw.
            /// </summary>
            public override IComponentInstanceCreator GetCopy()
            {
                var creator = new BeePCComponentInstance_BalconyFloor_Hooping
                {
                    HoopingPositonMode = HoopingPositonMode,
                    Width = Width,
                    Height_Top = Height_Top,
                    Height_Bottom = Height_Bottom,
                    HookLength_Top = HookLength_Top,
                    HookLength_Bottom = HookLength_Bottom,
                    Diameter = Diameter,
                    Distances = new List<double>(Distances),
                    Position = Position,
                    IsVisible_Top = IsVisible_Top,
                    HoopingCount = HoopingCount,
                    IsLocked_Distance = IsLocked_Distance,
                    Distance_Locked = Distance_Locked
                };
                return creator;
            }
        }

        public override GJTypeEume GJType => GJTypeEume.阳台阳台板箍筋;
        /// <summary>
        /// 构件类型
        /// </summary>
        public override ComponentypeENUM ComponentType => ComponentypeENUM.Adjust;
        /// <summary>
        /// One placement call creates several instances, which are then recorded together by
        /// SaveMultiComponent.
        /// </summary>
        public override bool IsMultiCreator => true;
        public BeePCComponentSymbol_BalconyFloor_Hooping(FamilySymbol fs) : base(fs)
        {
        }
        public override void Init()
        {
            ComponentOrientation = ComponentOrientationENUM.Vertical;
        }
        /// <summary>
        /// Returns only the last instance created; it returns null when no matching face is found
        /// or HoopingCount is zero or less.
        /// </summary>
        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, IComponentInstanceCreator componentInstanceCreator, BaseElementParamEnt baseElementParamEnt)
        {
            FamilyInstance BeePC_FamilyInstance_Result = null;
            var hoopingCreator = componentInstanceCreator as BeePCComponentInstance_BalconyFloor_Hooping;
            var balconyEnt = baseElementParamEnt as BalconyFloorFamilySymbolEnt;
            // Host location point; every insertion offset below is rotated about the origin first
            // and then added to this point, so xyz acts as an offset in the host's own frame.
            var PointZero = ((fi.Location as LocationPoint).Point);
            // Copied before xyz is shifted below, so the saved position is the unshifted input
            // point.
            XYZ originPoint = new XYZ(xyz.X, xyz.Y, xyz.Z);
            Face BeePC_Face_Hooping = null;
            if (hoopingCreator.HoopingPositonMode == BeePCComponentInstance_BalconyFloor_Hooping.HoopingPositonModeENUM.Bottom)
            {
                // Rotating BasisX by the angle from BasisX to the host's HandOrientation turns the
                // face normal toward the host's hand direction.
                var normal = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfVector(XYZ.BasisX);//平面法线向量
                BeePC_Face_Hooping = fi.GetFace_ByFaceNormalAndOrigin(normal, new XYZ(balconyEnt.BalconyWidth.ConvertToInternalUnits(), 0, 0));//获得面
                // Shifts by half the stirrup width across the row so the stirrup is centred on the
                // input point; with the default Width 142 this is 71 before unit conversion.
                xyz = xyz + new XYZ(0, -hoopingCreator.Width.ConvertToInternalUnits() / 2, 0);//位置向量对齐箍筋的设置规则;
            }
            else
            {
                // Same rotation applied to -BasisY, so side layouts look for the face
                // perpendicular to the hand direction, searched from mid-width instead of full
                // width.
                var normal = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfVector(-XYZ.BasisY);//平面法线向量
                BeePC_Face_Hooping = fi.GetFace_ByFaceNormalAndOrigin(normal, new XYZ(balconyEnt.BalconyWidth.ConvertToInternalUnits() / 2, 0, 0));//获得面
                xyz = xyz + new XYZ(-hoopingCreator.Width.ConvertToInternalUnits() / 2, 0, 0);//位置向量对齐箍筋的设置规则;
            }
            if (BeePC_Face_Hooping!=null)
            {
                int id = 0;
                // Reads the host's stored counter under "<type name>-Count"; if it is missing or
                // not an integer, TryParse leaves id at 0.
                int.TryParse(fi.ReadSchemaPFromElement(this.GetType().Name + "-Count"),out id);
                // Distances must hold at least HoopingCount entries; indexing past its end throws
                // partway through, after some instances already exist.
                for (int i = 0; i < hoopingCreator.HoopingCount; i++)
                {
                    if (hoopingCreator.HoopingPositonMode == BeePCComponentInstance_BalconyFloor_Hooping.HoopingPositonModeENUM.Bottom)
                    {
                        // Distance along the row measured from the far edge; e.g. with
                        // BalconyWidth 1200 and xyz.X 200 in the same units it is 1000, and a
                        // Distances entry of -150 sets the position to 1150.
                        var positionParameter = balconyEnt.BalconyWidth.ConvertToInternalUnits() - xyz.X;//位置画布参数
                        var insertPoint = new XYZ(xyz.X, xyz.Y, xyz.Z);//放置构件的起始基点
                        var axis = XYZ.BasisY;//旋转轴
                        // The insertion point never changes inside the loop; stirrups are spread
                        // only through the "箍筋位置" parameter.
                        insertPoint = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfPoint(insertPoint);//旋转向量
                        axis = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfVector(axis);//旋转轴
                        // Face-based placement on the chosen face, with the reference direction
                        // taken from the rotated Y axis.
                        BeePC_FamilyInstance_Result = fi.Document.Create.NewFamilyInstance(BeePC_Face_Hooping.Reference, PointZero+insertPoint, axis, Fs);//~构造阳台箍筋
                        WriteGjType(BeePC_FamilyInstance_Result, ((int)GJType).ToString());
                        //~~设置箍筋参数
                        BeePC_FamilyInstance_Result.SetParamValue("箍筋位置", positionParameter - hoopingCreator.Distances[i].ConvertToInternalUnits());
                        BeePC_FamilyInstance_Result.SetParamValue("箍筋直径", hoopingCreator.Diameter.ConvertToInternalUnits());
                        BeePC_FamilyInstance_Result.SetParamValue("箍筋宽度", hoopingCreator.Width.ConvertToInternalUnits());
                        BeePC_FamilyInstance_Result.SetParamValue("上箍筋高度", hoopingCreator.Height_Top.ConvertToInternalUnits());
                        BeePC_FamilyInstance_Result.SetParamValue("下箍筋高度", hoopingCreator.Height_Bottom.ConvertToInternalUnits());
                        BeePC_FamilyInstance_Result.SetParamValue("上箍筋弯勾平直段长度", hoopingCreator.HookLength_Top.ConvertToInternalUnits());
                        BeePC_FamilyInstance_Result.SetParamValue("下箍筋弯勾平直段长度", hoopingCreator.HookLength_Bottom.ConvertToInternalUnits());
                        BeePC_FamilyInstance_Result.SetParamValue("上箍筋可见性", hoopingCreator.IsVisible_Top);
                        BeePC_FamilyInstance_Result.SetParamValue("箍筋材质", balconyEnt.Hooping_Material);
                        // Every instance from one call gets the same HoopingId, taken from the
                        // host counter, which this code does not increment.
                        BeePC_FamilyInstance_Result.WriteSchemaPToElment("HoopingId", id.ToString(),false);
                    }
                    else
                    {
                        // Side layouts measure from the balcony length plus xyz.Y, and offsets are
                        // added, not subtracted as in the bottom layout.
                        var positionParameter = balconyEnt.BalconyLength.ConvertToInternalUnits()+xyz.Y;//位置画布参数
                        var insertPoint = new XYZ(xyz.X, xyz.Y, xyz.Z);//放置构件的起始基点
                        // Side layouts use the rotated X axis as the reference direction,
                        // perpendicular to the bottom layout's.
                        var axis = XYZ.BasisX;//旋转轴
                        insertPoint = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfPoint(insertPoint);//旋转向量
                        axis = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfVector(axis);//旋转轴
                        BeePC_FamilyInstance_Result = fi.Document.Create.NewFamilyInstance(BeePC_Face_Hooping.Reference, PointZero+insertPoint, axis, Fs);//~构造阳台箍筋
                        WriteGjType(BeePC_FamilyInstance_Result, ((int)GJType).ToString());
                        //~~设置箍筋参数
                        BeePC_FamilyInstance_Result.SetParamValue("箍筋位置", positionParameter + hoopingCreator.Distances[i].ConvertToInternalUnits());
                        BeePC_FamilyInstance_Result.SetParamValue("箍筋直径", hoopingCreator.Diameter.ConvertToInternalUnits());
                        BeePC_FamilyInstance_Result.SetParamValue("箍筋宽度", hoopingCreator.Width.ConvertToInternalUnits());
                        BeePC_FamilyInstance_Result.SetParamValue("上箍筋高度", hoopingCreator.Height_Top.ConvertToInternalUnits());
                        BeePC_FamilyInstance_Result.SetParamValue("下箍筋高度", hoopingCreator.Height_Bottom.ConvertToInternalUnits());
                        BeePC_FamilyInstance_Result.SetParamValue("上箍筋弯勾平直段长度", hoopingCreator.HookLength_Top.ConvertToInternalUnits());
                        BeePC_FamilyInstance_Result.SetParamValue("下箍筋弯勾平直段长度", hoopingCreator.HookLength_Bottom.ConvertToInternalUnits());
                        BeePC_FamilyInstance_Result.SetParamValue("上箍筋可见性", hoopingCreator.IsVisible_Top);
                        BeePC_FamilyInstance_Result.SetParamValue("箍筋材质", balconyEnt.Hooping_Material);
                        BeePC_FamilyInstance_Result.WriteSchemaPToElment("HoopingId", id.ToString(),false);
                    }
                }
                // Runs even when HoopingCount is zero; the point is converted back out of Revit
                // internal units before it is stored.
                BeePCComponentCreator.SaveMultiComponent(fi,this.GetType().Name, originPoint.ConvertFromInternalUnits(), hoopingCreator);//保存多箍筋信息
            }
            return BeePC_FamilyInstance_Result;//返回族实例
        }
        /// <summary>
        /// An empty or null string yields defaults; otherwise properties missing from the JSON keep
        /// their initializer values, except Distances, which has no initializer and stays null.
        /// </summary>
        public override IComponentInstanceCreator GetInstanceCreator(string objectStr)
        {
            if (string.IsNullOrEmpty(objectStr))
            {
                // Six offsets 60 apart and centred on zero, matching the default HoopingCount of 6
                // and Distance_Locked of 60.
                return new BeePCComponentInstance_BalconyFloor_Hooping()
                {
                    Distances = new List<double>
                    {
                        -150,
                        -90,
                        -30,
                        30,
                        90,
                        150
                    }
                };
            }
            else
            {
                return JsonConvert.DeserializeObject<BeePCComponentInstance_BalconyFloor_Hooping>(objectStr);
            }
        }
    }
}
