/*
 * Captures a rebar family instance as read-only values when it is constructed: the facing
 * orientation, five double parameters and one integer type looked up by name, and two strings read
 * through RevitExpand.ReadSchemaPFromElement. Nothing is read again later, so the values reflect
 * the instance as it was at construction time.
 */
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.PCDataModel.GjDataModel
{
    public class FsRebarModel : FSGjDataModel
    {
        private XYZ _rebarVec;
        private int _rebarType;
        private double _centerLength;
        private double _angleRad;
        private double _upendLength;
        private double _downendLength;
        private double _rebarDia;
        /// <summary>
        /// The constructor does not set this; callers assign it, and it defaults to false.
        /// </summary>
        public bool IsHoleSideRebar { get; set; }
        #region public prop
        public XYZ RebarVec { get { return _rebarVec; } }
        /// <summary>
        /// 1 同高，2同中，3全长
        /// </summary>
        public int RebarType { get { return _rebarType; } }
        /// <summary>
        /// 钢筋中段长度
        /// </summary>
        public double CenterLength { get { return _centerLength; } }

        /// <summary>
        /// 钢筋弯折半径
        /// </summary>
        public double AngleRad { get { return _angleRad; } }

        /// <summary>
        /// 上钢筋平直段长度
        /// </summary>
        public double UpendLength { get { return _upendLength; } }

        /// <summary>
        /// 下钢筋平直段长度
        /// </summary>
        public double DownendLength { get { return _downendLength; } }


        /// <summary>
        /// 钢筋直径
        /// </summary>
        public double RebarDia { get { return _rebarDia; } }
        /// <summary>
        /// 上钢筋配筋方式
        /// </summary>
        public string UpType { get; private set; }
        /// <summary>
        /// 下钢筋配筋方式
        /// </summary> 
        public string DownType { get; private set; }

        #endregion
        public FsRebarModel(FamilyInstance instance)
            : base(instance)
        {
            _rebarVec = instance.FacingOrientation;
            // GetParameters can return several parameters with this name, and only the first is
            // used; when none exists, the field keeps its default of 0. The same pattern repeats
            // for every parameter below, and the double values stay in Revit's internal units.
            var x = instance.GetParameters("上钢筋平直段长度").FirstOrDefault();
            if (x != null)
            {
                _upendLength = x.AsDouble();
            }
            x = instance.GetParameters("下钢筋平直段长度").FirstOrDefault();
            if (x != null)
            {
                _downendLength = x.AsDouble();
            }
            x = instance.GetParameters("钢筋转弯半径").FirstOrDefault();
            if (x != null)
            {
                _angleRad = x.AsDouble();
            }
            x = instance.GetParameters("钢筋直径").FirstOrDefault();
            if (x != null)
            {
                _rebarDia = x.AsDouble();
            }
            x = instance.GetParameters("钢筋长度").FirstOrDefault();
            if (x != null)
            {
                _centerLength = x.AsDouble();
            }
            // Read as an integer rather than a double, so RebarType is whatever integer the family
            // stores, or 0 when the parameter is missing.
            x = instance.GetParameters("钢筋类型").FirstOrDefault();
            if (x != null)
            {
                _rebarType = x.AsInteger();
            }
            // Both values are kept as the raw strings returned for the two keys; no parsing
            // happens here.
            UpType = RevitExpand.ReadSchemaPFromElement(instance, "IsSameToFloor_Top");
            DownType = RevitExpand.ReadSchemaPFromElement(instance, "IsSameToFloor_Bottom");


        }
    }
}
