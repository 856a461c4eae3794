/*
 * Holds CAD drawing elements for use with the Revit API. A shared base carries layer, name, mirror
 * flag, angle and colour. Text and block-insert records are built by parsing comma-separated
 * strings: each coordinate is converted with RoutineMathod.MMToFeet, and trans.OfPoint then maps
 * the point into BasePoint. Line-based profile records add a curve list, a parameter dictionary
 * and a shape type. Columns and beams share CADProfileCurveModel, which picks a locating point
 * from the first profile curve and makes unmirrored copies that share the original's curve list
 * and dictionary.
 */
using Autodesk.Revit.DB;
using ShapeMatchModel;
using System;
using System.Collections.Generic;
using System.Windows.Annotations;
using BeePC_ResourceLibrary.RevitLibrary;
using BeePC_BaseModel;

namespace CadInfoModel
{
    //CAD基本配件模型
    public abstract class CADBaseModel : ICADModel
    {
        //CAD图层名
        public string Layer
        {
            get;
            set;
        }

        //CAD图元名
        public string Name
        {
            get;
            set;
        }

        //是否被镜像
        public bool Mirrored
        {
            get;
            set;
        }

        //旋转角度
        public double Angle
        {
            get;
            set;
        }

        //颜色
        public int Color
        {
            get;
            set;
        }

        //自身模型
        public CADBaseModel SelfModel
        {
            // Typed as the base class, so it can hold any of the models below; nothing in these
            // classes sets it.
            get;
            set;
        }
    }

    //CAD点模型
    public class CADPointModel : CADBaseModel
    {
        /// <summary>
        /// Protected so that CADInsertModel's parsing constructor can fill the scales directly,
        /// without going through the properties.
        /// </summary>
        protected double _xscale;
        protected double _yscale;
        protected double _zscale;
        //基准点
        public XYZ BasePoint
        {
            get;
            set;
        }
        //X比例
        public double Xscale
        {
            get
            {
                return _xscale;
            }
            set { _xscale = value; }
        }

        //Y比例
        public double Yscale
        {
            get
            {
                return _yscale;
            }
            set { _yscale = value; }
        }

        //Z比例
        public double Zscale
        {
            get
            {
                return _zscale;
            }
            set { _zscale = value; }
        }

        //BaseX方向
        public XYZ BaseX
        {
            get;
            set;
        }

        //BaseY 方向
        public XYZ BaseY
        {
            get;
            set;
        }

        //BaseZ ,方向
        public XYZ BaseZ
        {
            get;
            set;
        }
    }

    //CAD文字模型
    public class CADTextModel : CADPointModel
    {
        private string _text;
        public string Text
        {
            get
            {
                return _text;
            }
            set { _text = value; }
        }

        public CADTextModel()
        {

        }

        /// <summary>
        /// Expects at least five comma-separated fields: layer, text, then x, y and z. With four or
        /// fewer fields every member keeps its default, and BasePoint stays null. The text cannot
        /// contain a comma, because each comma starts a new field and shifts the coordinates. For
        /// example, "A,Tag,1000,0,0" gives Layer A, Text Tag and the point (MMToFeet(1000), 0, 0)
        /// mapped by trans.
        /// </summary>
        public CADTextModel(string modelstr,Transform trans)
        {
            string[] arry = modelstr.Split(',');
            if (arry.Length > 4)
            {
                Layer = arry[0];
                _text = arry[1];
                // The transform is applied to the converted values, not to the raw numbers from
                // the string.
                var x = RoutineMathod.MMToFeet(double.Parse(arry[2]));
                var y = RoutineMathod.MMToFeet(double.Parse(arry[3]));
                var z = RoutineMathod.MMToFeet(double.Parse(arry[4]));
                BasePoint = trans.OfPoint(new XYZ(x, y, z));
            }
        }

    }

    //CAD块模型
    public class CADInsertModel : CADPointModel
    {
        public CADInsertModel()
        {

        }

        /// <summary>
        /// Reads nine fields by position with no length check: parent id, layer, name, colour, x
        /// scale, y scale, then x, y and z. Fewer than nine fields throws IndexOutOfRangeException,
        /// and a non-numeric field throws FormatException from Parse. Zscale is not read and stays
        /// 0.
        /// </summary>
        public CADInsertModel(string str,Transform trans)
        {
            string[] arry = str.Split(',');
            // Parsed with int.Parse although the field is a long, so ids outside the Int32 range
            // throw OverflowException.
            _parentid = int.Parse(arry[0]);
            Layer = arry[1];
            Name = arry[2];
            Color = int.Parse(arry[3]);
            _xscale = double.Parse(arry[4]);
            _yscale = double.Parse(arry[5]);
            var x = RoutineMathod.MMToFeet(double.Parse(arry[6]));
            var y = RoutineMathod.MMToFeet(double.Parse(arry[7]));
            var z = RoutineMathod.MMToFeet(double.Parse(arry[8]));
            BasePoint = trans.OfPoint(new XYZ(x, y, z));
        }
        private long _parentid;
        public long Parentid
        {
            get
            {
                return _parentid;
            }
            set { _parentid = value; }
        }

        //模型轮廓
        public List<Autodesk.Revit.DB.Curve> LsProfile
        {
            get;
            set;
        }

        private XYZ _headdir;
        //块定义前方方向
        public XYZ Headdir
        {
            get { return _headdir; }
            set { _headdir = value; }
        }

    }

    public class CADLineModel : CADBaseModel
    {
        private XYZ _sxyz;
        private XYZ _exyz;

        public CADLineModel()
        {
            _sxyz = XYZ.Zero;
            _exyz = XYZ.Zero;
        }

        //起点
        public XYZ Sxyz
        {
            get
            {
                return _sxyz;
            }
            set { _sxyz = value; }
        }

        //终点
        public XYZ Exyz
        {
            get
            {
                return _exyz;
            }
            set { _exyz = value; }
        }

    }

    //CAD形状模型，从CAD中直接拾取过来的，只有某些特征且没有任何qt关联的信息
    public class CADProfileModel : CADLineModel
    {
        /// <summary>
        /// Created on the first read of Params, so Params never returns null. Assigning null makes
        /// the next read create a new empty dictionary.
        /// </summary>
        private Dictionary<string, double> _param;

        public CADProfileModel()
        {
        }

        //构件轮廓定位点,比如Rect为定位点 Circle和arc 为圆心
        public virtual XYZ Orgion
        {
            // Base profiles report XYZ.Zero; CADProfileCurveModel overrides this with a point
            // taken from its curves.
            get
            {
                return XYZ.Zero;
            }
        }

        //构件轮廓
        public List<Curve> ModelProfile
        {
            get;
            set;
        }
        //参数字典
        public Dictionary<string, double> Params
        {
            get
            {
                if (_param == null)
                {
                    _param = new Dictionary<string, double>();
                }
                return _param;
            }

            set
            {
                _param = value;
            }
        }

        //类型
        public ShapeType Shapetype
        {
            get;
            set;
        }

        //用于镜像时拷贝
        public virtual CADProfileModel Clone()
        {
            // Base profiles have no copy, so callers get null unless the instance is a
            // CADProfileCurveModel.
            return null;
        }
    }

    //CAD切片，柱或者梁
    public class CADProfileCurveModel : CADProfileModel
    {
        public CADProfileCurveModel()
            : base()
        {
        }

        /// <summary>
        /// Reads only ModelProfile[0], so an empty or null ModelProfile throws. Circle takes the
        /// centre of the first curve, which must be an Arc; otherwise the as cast yields null and
        /// reading Center throws. Rect takes end point 1 when Mirrored and end point 0 otherwise,
        /// and every other shape takes end point 0.
        /// </summary>
        public override XYZ Orgion
        {
            get
            {
                if (this.Shapetype == ShapeType.Circle)
                {
                    return (ModelProfile[0] as Autodesk.Revit.DB.Arc).Center;
                }
                else
                {
                    if (ShapeType.Rect == this.Shapetype)
                    {
                        if (this.Mirrored)
                        {
                            return ModelProfile[0].GetEndPoint(1);
                        }
                        else
                        {
                            return ModelProfile[0].GetEndPoint(0);
                        }
                    }
                    else
                    {
                        return ModelProfile[0].GetEndPoint(0);
                    }
                }

            }
        }

        //复制
        public override CADProfileModel Clone()
        {
            // Builds a CADBeamModel when cloning a beam and a CADColumnModel otherwise.
            CADProfileCurveModel cADProfileCurveModel = this is CADBeamModel ? new CADBeamModel() : new CADColumnModel();
            cADProfileCurveModel.Angle = this.Angle;
            cADProfileCurveModel.Exyz = this.Exyz;
            cADProfileCurveModel.Sxyz = this.Sxyz;
            cADProfileCurveModel.Layer = this.Layer;
            cADProfileCurveModel.Shapetype = this.Shapetype;
            // The copy is always unmirrored, whatever this instance holds, which also makes a Rect
            // copy use end point 0 in Orgion.
            cADProfileCurveModel.Mirrored = false;
            // ModelProfile and Params are assigned by reference, so the copy shares the same curve
            // list and dictionary, and changes made through one show in the other.
            cADProfileCurveModel.ModelProfile = this.ModelProfile;
            cADProfileCurveModel.Name = this.Name;
            cADProfileCurveModel.Params = this.Params;
            // Color and SelfModel are not copied and keep their defaults.
            return cADProfileCurveModel;
        }
    }

    /// <summary>
    /// Adds no members; Clone checks the runtime type to decide whether a copy becomes a beam or a
    /// column.
    /// </summary>
    public class CADColumnModel : CADProfileCurveModel
    {
    }

    public class CADBeamModel : CADProfileCurveModel
    {
    }
}
