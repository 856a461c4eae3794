/*
 * Models an exterior-wall precast panel on top of PCBaseModel, holding the panel's family symbol
 * so rebar lookups and geometry queries can be answered from it. BoundBoxDataIni derives the
 * panel's box from the base point and the height, width and length values, and stores it in
 * _boundBox and art; CenLine and CenterP read art afterwards, so they depend on that box having
 * been built first. Weight subtracts the insulation-layer volume, read from the panel's
 * sub-components in the Revit document, from the base volume. Compare decides whether two panels
 * count as alike by symbol type and parts.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_BaseModel.CommonInterface.Serial;
using BeePC_BaseModel.CommonModel;
using BeePC_BaseModel.Enum;
using BeePC_Model.ParamModel;
using BeePC_Model.ParamModel.Interface;
using BeePC_Model.PCDataModel.BaseRaberData;
using BeePC_Model.PCDataModel.GjDataModel;
using BeePC_Model.PCDataModel.Interface;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.PCDataModel
{
    /// <summary>
    /// 外墙PC构件基础信息类
    /// </summary>
    public class ExteriorWallBaseDataModel : PCBaseModel, IPCSerialNum<ExteriorWallBaseDataModel>, IOrderpcData
    {
        /// <summary>
        /// 外墙PC构件族类型
        /// </summary>
        protected ExteriorWallFamilySymbolEnt _mexteriorWallSymbol;

        public FamilyInstance instances;//移动构件到指定位置用
        /// <summary>
        /// The base constructor is always given FMode.外墙. The instance and symbol are kept for the
        /// moving and rebar-lookup members below.
        /// </summary>
        public ExteriorWallBaseDataModel(FamilyInstance instance, FMode fmode, ExteriorWallFamilySymbolEnt exteriorWallSymbol)
            : base(instance, FMode.外墙, exteriorWallSymbol)
        {
            this.instances = instance;//移动构件到指定位置用
            _mexteriorWallSymbol = exteriorWallSymbol;
        }

        /// <summary>
        /// 反坎厚度
        /// </summary>
        public virtual double BanThickness => 0;

        #region 调整边距高度
        public virtual double AdjustHeight => 0;
        #endregion
        #region 构件上部支座厚度
        public virtual double PedestalThickness => 0;
        #endregion

        #region 构件总包围盒信息
        public virtual ModelBoundBox KeepWarmBox { get; }
        public virtual ModelBoundBox OuterLeafBox { get; }
        public virtual ModelBoundBox MaxBoundBox { get; }
        #endregion

        #region 构件的洞口信息

        public virtual List<SleeveInfo> Sleeves { get; }
        #endregion

        #region 吊点信息

        public virtual List<HoistModel> LsHoist { get; }

        #endregion

        #region 墙洞口的信息

        /// <summary>
        /// 洞口类型（圆/方）
        /// </summary>
        public string SleeveType => "";

        #endregion

        /// <summary>
        /// 构件外叶墙板横向钢筋
        /// </summary>
        public virtual List<LineRaber> OutLeafLineRebarH { get; }

        /// <summary>
        /// 构件外叶墙板竖向钢筋
        /// </summary>
        public virtual List<LineRaber> OutLeafLineRebarV { get; }

        #region 单降螺栓两层钢筋暗柱
        /// <summary>
        /// 单降螺栓两层钢筋暗柱的情况
        /// </summary>
        public virtual string DHRebarLevel => null;

        /// <summary>
        /// 暗柱套筒的直径
        /// </summary>
        public virtual double DHDiameter => 0;
        #endregion

        #region 锚栓信息 
        public virtual List<AnchorPlate> LsAnchorPlate { get; }
        #endregion

        /// <summary>
        /// 构件的包围盒信息
        /// </summary>
        protected override void BoundBoxDataIni()
        {
            // Drops the base point straight down by the full height plus curb and margin, then
            // shifts by half the width along -_vecY so the wall thickness is centred on the base
            // point. For example, with the base at (0,0,3), Height 3, the other two heights 0,
            // Width 0.2, Length 4 and the axes along X and Y, the corners are (0,-0.1,0),
            // (4,-0.1,0), (4,0.1,0) and (0,0.1,0).
            var ptsz1 = _basePt - XYZ.BasisZ * (Height + BanThickness + AdjustHeight);
            var ptsz = ptsz1 - _vecY * (Width / 2);
            var ptxz = ptsz + _vecX * Length;
            var ptyz = ptxz + _vecY * Width;
            var ptdz = ptyz - _vecX * Length;

            _boundBox = new ModelBoundBox(ptsz, ptxz, ptyz, ptdz, Height);
            // art is built from corner points of the new box, so it must be set after _boundBox.
            art = new Bound(_boundBox.BLUPt, _boundBox.BLDPt, _boundBox.BRUPt, _boundBox.BRDPt);
        }

        /// <summary>
        /// Volume is taken as a metric figure, so the insulation volume, which is read from a Revit
        /// parameter, goes through CubeFeetToRice before it is subtracted.
        /// </summary>
        public override double Weight => _bulkdesityP * (Volume - RoutineMathod.CubeFeetToRice(GetKeepWarmVolumn()));

        /// <summary>
        /// 查找构件有无此id的钢筋
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected override string FindRebarName(int id)
        {
            //初始default
            if (_mexteriorWallSymbol is ExteriorWallFamilySymbolEnt_UnHole)
            {
                // Takes the first flag whose related ids include the given id. Only the UnHole and
                // Door symbol kinds are searched.
                var flag = ((ExteriorWallFamilySymbolEnt_UnHole)_mexteriorWallSymbol).GetRebarFlags_All().FirstOrDefault(x => x.RelationIds.Contains(id));
                if (flag != null) return flag.Text;
            }
            //房门窗
            else if (_mexteriorWallSymbol is ExteriorWallFamilySymbolEnt_Door)
            {
                var flag = ((ExteriorWallFamilySymbolEnt_Door)_mexteriorWallSymbol).GetRebarFlags_All().FirstOrDefault(x => x.RelationIds.Contains(id));
                if (flag != null) return flag.Text;
            }
            // An empty string means that no flag matched, or that the symbol is of another kind.
            return "";
        }

        /// <summary>
        /// 根据钢筋名字获取钢筋
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        protected List<IBeePCChild_HaveID> FindAllRebarByName(string name)
        {
            //房门窗
            if (_mexteriorWallSymbol is ExteriorWallFamilySymbolEnt_Door)
            {
                var family = (ExteriorWallFamilySymbolEnt_Door)_mexteriorWallSymbol;

                // Matches on the exact flag text, and only the first flag with that text is used.
                var flag = family.GetRebarFlags_All().FirstOrDefault(x => x.Text == name);
                if (flag != null)
                {
                    // Returns every rebar of the symbol whose ID is listed on that flag.
                    return family.GetRebars_All().ToList().FindAll(x => flag.RelationIds.Contains(x.ID));
                }
            }
            // Null, not an empty list, is returned for non-door symbols and for unknown names, so
            // callers must check for it.
            return null;
        }

        #region 获取内叶墙体积
        /// <summary>
        /// 获取内叶墙体积
        /// </summary>
        /// <returns></returns>
        public double GetInsideWallVolumn()
        {
            var volumn = 0.0;
            Element wall = null;

            // Returns 0 when the element is missing or is not a FamilyInstance.
            var familyInstance = Doc.GetElement(PCEleId) as FamilyInstance;
            if (familyInstance != null)
                foreach (var elementId in familyInstance.GetSubComponentIds())
                {
                    var wa = Doc.GetElement(elementId);
                    // The loop does not stop at a match, so if several sub-components contain this
                    // name, the last one is used.
                    if (wa.Name.IndexOf("外墙混凝土") != -1)
                    {
                        wall = wa;
                    }
                }

            if (wall != null)
            {
                var opt = new Options();
                // A detail level is set on the Options before get_Geometry is called.
                opt.DetailLevel = ViewDetailLevel.Fine;//初始化获取几何信息
                var geoms = wall.get_Geometry(opt);
                foreach (var geom in geoms)
                {
                    if (geom is GeometryInstance)
                    {
                        var instance = geom as GeometryInstance;
                        // Only solids nested in GeometryInstances are examined, and they are
                        // placed by the instance transform. Solids at the top level of the element
                        // are ignored.
                        var instanceGeometry = instance.GetSymbolGeometry(instance.Transform);
                        foreach (var obj in instanceGeometry)
                        {
                            if (obj is Solid)
                            {
                                var s = obj as Solid;
                                // Keeps the largest single solid rather than adding them up, so
                                // for solids of 2.0 and 0.5 the result is 2.0.
                                if (s.Volume > volumn)
                                    volumn = s.Volume;
                            }
                        }
                    }
                }
            }

            // The value is in Revit internal units, and it is 0 when no matching sub-component or
            // solid is found.
            return volumn;
        }
        #endregion

        #region 获取构件保温层体积
        public double GetKeepWarmVolumn()
        {
            var familyInstance = Doc.GetElement(PCEleId) as FamilyInstance;
            if (familyInstance != null)
                foreach (var elementId in familyInstance.GetSubComponentIds())
                {
                    var ele = Doc.GetElement(elementId);
                    // The first sub-component whose name contains this text is returned at once.
                    if (ele.Name.IndexOf("保温层") != -1)
                    {
                        // The volume comes from the element's parameter through ReadParamers, not
                        // from its geometry.
                        return ele.ReadParamers("体积");
                    }
                }
            return 0;
        }
        #endregion

        /// <summary>
        /// 构造中轴线
        /// </summary>
        public Line CenLine => Line.CreateBound(art.LBpoint, art.RTpoint);
        /// <summary>
        /// 获取板中心点
        /// </summary>
        public XYZ CenterP => CenLine.Evaluate(0.5, true);
        /// <summary>
        /// Reads the first hoist point, so LsHoist must be non-null and non-empty.
        /// </summary>
        public int DDType => (int)LsHoist[0].EHoist;
        public int DDType1 => 0;
        public string GjName => GJName;
        /// <summary>
        /// LsHoist is a virtual property with no setter in this class, so it must not be null when
        /// this count is read.
        /// </summary>
        public int MJCount => LsHoist.Count;
        public int MJCount1 => 0;
        public ElementId PCEleId => Id;

        public bool Compare(ExteriorWallBaseDataModel Model)
        {
            // The cheap checks come first: symbol type, then the number of parts, then the counts
            // of 桁架筋 and 防水台 parts.
            if (Model.SymbolTypeID() != this.SymbolTypeID())
            {
                return false;
            }
            if (Model.FsGj.Count != FsGj.Count)
            {
                return false;
            }
            var fes = Model.FsGj.Where(x => x.GJType == EFSGj.桁架筋 || x.GJType == EFSGj.防水台).ToList();
            var bfsg = FsGj.Where(x => x.GJType == EFSGj.桁架筋 || x.GJType == EFSGj.防水台).ToList();
            if (fes.Count != bfsg.Count)
            {
                return false;
            }
            // Only the 桁架筋 count is compared on its own. The 防水台 count follows from it, because
            // the combined totals are already equal.
            var aflx = fes.Where(x => x.GJType == EFSGj.桁架筋).ToList();
            var bflx = bfsg.Where(x => x.GJType == EFSGj.桁架筋).ToList();
            if (aflx.Count != bflx.Count)
            {
                return false;
            }
            // Every part of one panel must match some part of the other, not pairwise by
            // position, so a single part without a match makes the panels unlike.
            foreach (var a in Model.FsGj)
            {
                if (!FsGj.Any(b => a.Compare(b)))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
