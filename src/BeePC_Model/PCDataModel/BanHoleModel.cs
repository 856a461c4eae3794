/*
 * Models a rectangular hole in a precast host as a Bound of four corner points, placed against one
 * corner of a bound or at a given point. The first constructor lays the rectangle out in plan from
 * the host's XYBound, rotation and mirroring. The second lays it out along chosen axes from a
 * supplied Bound, enlarges it by a margin, and copies it to RebarHole. Both set Location to the
 * lower-left corner. CenterPt, the closed loop from HoleProfile, and the edge pairs from GetLineH
 * and GetLineV are all built from these corners; the two Get methods pick HoleBound or RebarHole
 * by a mode number.
 */
using BeePC_BaseModel.CommonModel;
using BeePC_ResourceLibrary.RevitLibrary;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_BraleNo_UI.GemotryAssits;


namespace BeePC_Model.PCDataModel
{
    /// <summary>
    /// Width and height are fixed at construction, and one of two BHoleIni overloads fills in the
    /// corner box. When the first constructor gets a zero width or height, HoleBound stays null.
    /// </summary>
    public class BanHoleModel : FamilyTypeGjModel
    {
        double _width;
        double _height;
        Bound _bound;
        PCBaseModel _mmodel;
        BHoleLocationMode _holeMode;

        public BHoleLocationMode HoleLMode { get { return _holeMode; } set { _holeMode = value; } }
        public bool IsCircle { get; set; }
        public Bound HoleBound { get { return _bound; } set { _bound = value; } }
        public Bound RebarHole { get; set; }

        /// <summary>
        /// Anchor point for the Center and BalconyHJHole modes; it is stored only when the
        /// constructor receives a non-null point.
        /// </summary>
        XYZ _bigHolePt;
        public double HoleWidth
        {
            get
            {
                return _width;
            }
        }
        public double HoleHeight
        {
            get
            {
                return _height;
            }
        }
        /// <summary>
        /// Averages the four corners, taking them from HoleBound first, then RebarHole, and
        /// otherwise returns the origin; corners (0,0), (0,2), (4,0), (4,2) give (2,1).
        /// </summary>
        public XYZ CenterPt
        {
            get
            {
                if (_bound != null)
                {
                    return (_bound.LBpoint + _bound.LTpoint + _bound.RBpoint + _bound.RTpoint) / 4;
                }
                else if (RebarHole != null)
                {
                    return (RebarHole.LBpoint + RebarHole.LTpoint + RebarHole.RBpoint + RebarHole.RTpoint) / 4;
                }
                return XYZ.Zero;
            }
        }
        public double CutExlength_Rebar1 { get; set; }
        public double CutExlength_Rebar2 { get; set; }
        public double CutExlength_HJ { get; set; }
        public double CutExlength_Rebar3 { get; set; }
        /// <summary>
        /// Plan-placement constructor: HostId is taken from the host's Id, then BHoleIni() builds
        /// HoleBound from the host's XYBound. RebarHole is left unset.
        /// </summary>
        public BanHoleModel(PCBaseModel baseModel, double wid, double hig, BHoleLocationMode lMode, XYZ bigholept = null)
        {
            _width = wid;
            _height = hig;
            _holeMode = lMode;
            _mmodel = baseModel;
            this.HostId = _mmodel.Id.IntegerValue;
            if (bigholept != null)
            {
                _bigHolePt = bigholept;
            }
            BHoleIni();
        }

        /// <summary>
        /// Axis-placement constructor: Dmode picks the pair of axes, boundbox supplies the anchor
        /// corner, and BhcWih widens the box. HoleBound and RebarHole then share the same result.
        /// </summary>
        public BanHoleModel(PCBaseModel baseModel, double wid, double hig, BHoleLocationMode lMode, BHoleDirection Dmode, double BhcWih, Bound boundbox, XYZ bigholept = null)
        {
            _width = wid;
            _height = hig;
            _holeMode = lMode;
            _mmodel = baseModel;
            this.HostId = _mmodel.Id.IntegerValue;
            if (bigholept != null)
            {
                _bigHolePt = bigholept;
            }
            BHoleIni(Dmode, baseModel, boundbox, BhcWih);
        }

        private void BHoleIni(BHoleDirection Dmode, PCBaseModel baseModel, Bound boundbox, double BhcWih)
        {
            // UP lays the rectangle in the host's VecX/VecY plane. Left and Front stand it up
            // along Z, with VecY or VecX as the horizontal edge.
            if (Dmode == BHoleDirection.UP)
            {
                _bound = HoleBoundBox(baseModel.VecY, baseModel.VecX, boundbox, BhcWih);
                RebarHole = _bound;
            }
            if (Dmode == BHoleDirection.Left)
            {
                _bound = HoleBoundBox(XYZ.BasisZ, baseModel.VecY, boundbox, BhcWih);
                RebarHole = _bound;
            }
            if (Dmode == BHoleDirection.Front)
            {
                _bound = HoleBoundBox(XYZ.BasisZ, baseModel.VecX, boundbox, BhcWih);
                RebarHole = _bound;
            }
            Location = _bound.LBpoint;
        }
        /// <summary>
        /// Starts at the corner chosen by HoleLMode and walks Hdirect by width plus BhcWih and
        /// Vdirect by height plus BhcWih. Example for LB with width 1, height 2 and BhcWih 0.1: LT
        /// = LB + 2.1·Vdirect, RB = LB + 1.1·Hdirect, RT = RB + 2.1·Vdirect.
        /// </summary>
        private Bound HoleBoundBox(XYZ Vdirect, XYZ Hdirect, Bound bound, double BhcWih)
        {
            XYZ LTp = XYZ.Zero;
            XYZ LBp = XYZ.Zero;
            XYZ RTp = XYZ.Zero;
            XYZ RBp = XYZ.Zero;
            // In the corner modes the margin is added once on each axis, on the side away from the
            // anchor corner.
            if (HoleLMode == BHoleLocationMode.Lt)
            {
                LTp = bound.LTpoint;
                LBp = LTp - Vdirect * (_height + BhcWih);
                RBp = LBp + Hdirect * (_width + BhcWih);
                RTp = RBp + Vdirect * (_height + BhcWih);
            }
            else if (BHoleLocationMode.LB == HoleLMode)
            {
                LBp = bound.LBpoint;
                LTp = LBp + Vdirect * (_height + BhcWih);
                RBp = LBp + Hdirect * (_width + BhcWih);
                RTp = RBp + Vdirect * (_height + BhcWih);
            }
            else if (BHoleLocationMode.RB == HoleLMode)
            {
                RBp = bound.RBpoint;
                RTp = RBp + Vdirect * (_height + BhcWih);
                LTp = RTp - Hdirect * (_width + BhcWih);
                LBp = LTp - Vdirect * (_height + BhcWih);
            }
            else if (BHoleLocationMode.RT == HoleLMode)
            {
                RTp = bound.RTpoint;
                RBp = RTp - Vdirect * (_height + BhcWih);
                LBp = RBp - Hdirect * (_width + BhcWih);
                LTp = LBp + Vdirect * (_height + BhcWih);
            }
            else if (BHoleLocationMode.Center == HoleLMode || BHoleLocationMode.BalconyHJHole == HoleLMode)
            {
                LBp = _bigHolePt - Hdirect * BhcWih;
                RBp = LBp + Hdirect * (_width + (BhcWih * 2));
                RTp = RBp + Vdirect * (_height + BhcWih);
                LTp = RTp - Hdirect * (_width + (BhcWih * 2));
            }
            // Bound takes the corners in the order LT, LB, RT, RB.
            return new Bound(LTp, LBp, RTp, RBp);
        }
        /// <summary>
        /// 获取剪力墙开口的封闭线型
        /// </summary>
        /// <returns></returns>
        public CurveArray HoleProfile()
        {
            // The edges run LB→RB→RT→LT→LB, each starting where the previous one ends, so the
            // array forms one closed loop. HoleBound must therefore be set before this is called.
            CurveArray shapeArray = new CurveArray();
            Line shapeL1 = GemotryXYAssits.CreateZZeroLine(_bound.LBpoint, _bound.RBpoint);
            Line shapeL2 = GemotryXYAssits.CreateZZeroLine(_bound.RBpoint, _bound.RTpoint);
            Line shapeL3 = GemotryXYAssits.CreateZZeroLine(_bound.RTpoint, _bound.LTpoint);
            Line shapeL4 = GemotryXYAssits.CreateZZeroLine(_bound.LTpoint, _bound.LBpoint);
            shapeArray.Append(shapeL1);
            shapeArray.Append(shapeL2);
            shapeArray.Append(shapeL3);
            shapeArray.Append(shapeL4);
            return shapeArray;
        }

        /// <summary>
        /// Returns the bottom edge, then the top edge. Mode 2 reads RebarHole and mode 1 reads
        /// HoleBound; any other mode, or a null box, gives an empty list with no fallback to the
        /// other box.
        /// </summary>
        public List<Line> GetLineH(int mode)
        {
            List<Line> list = new List<Line>();
            if (mode == 2 && RebarHole != null)
            {
                Line line = Line.CreateBound(RebarHole.LBpoint, RebarHole.RBpoint);
                list.Add(line);
                line = Line.CreateBound(RebarHole.LTpoint, RebarHole.RTpoint);
                list.Add(line);
            }
            else if (mode == 1 && HoleBound != null)
            {
                Line line = Line.CreateBound(HoleBound.LBpoint, HoleBound.RBpoint);
                list.Add(line);
                line = Line.CreateBound(HoleBound.LTpoint, HoleBound.RTpoint);
                list.Add(line);
            }

            return list;
        }

        /// <summary>
        /// Returns the left edge (bottom to top), then the right edge (top to bottom), with the
        /// same mode and null rules as GetLineH.
        /// </summary>
        public List<Line> GetLineV(int mode)
        {
            List<Line> list = new List<Line>();
            if (mode == 2 && RebarHole != null)
            {
                Line line = Line.CreateBound(RebarHole.LBpoint, RebarHole.LTpoint);
                list.Add(line);
                line = Line.CreateBound(RebarHole.RTpoint, RebarHole.RBpoint);
                list.Add(line);
            }
            else if (mode == 1 && HoleBound!=null)
            {
                Line line = Line.CreateBound(HoleBound.LBpoint, HoleBound.LTpoint);
                list.Add(line);
                line = Line.CreateBound(HoleBound.RTpoint, HoleBound.RBpoint);
                list.Add(line);
            }
            return list;
        }




        /// <summary>
        /// Plan placement from the host. A zero width or height returns at once and leaves
        /// HoleBound and Location unset.
        /// </summary>
        private void BHoleIni()
        {
            if (_height == 0 || _width == 0)
            {
                return;
            }

            XYZ LTp = XYZ.Zero;
            XYZ LBp = XYZ.Zero;
            XYZ RTp = XYZ.Zero;
            XYZ RBp = XYZ.Zero;

            // The height axis starts as world Y and is reversed when the host is mirrored, so
            // before rotation a mirrored host grows the hole toward −Y.
            XYZ CVe = XYZ.BasisY;
            XYZ CVo = XYZ.Zero;
            if (_mmodel.IsEirrored == true)
            {
                CVe = -CVe;
                CVo = -CVo;
            }

            XYZ VX = XYZ.BasisX;
            XYZ VXo = XYZ.Zero;

            // Both axes are then turned about Z by the host's rotation. For a rotation of π/2, X
            // becomes Y and Y becomes −X, so an unmirrored hole grows in width along world Y and
            // in height along −X.
            Transform r = Transform.CreateRotation(XYZ.BasisZ, _mmodel.Rotation);
            CVe = r.OfVector(CVe);
            CVo = r.OfVector(CVo);
            VX = r.OfVector(VX);
            VXo = r.OfVector(VXo);
            // Each corner mode takes that corner of the host's XYBound and reaches the other three
            // corners by walking the width along VX and the height along CVe.
            if (HoleLMode == BHoleLocationMode.Lt)
            {
                LTp = _mmodel.XYBound.LTpoint;
                LBp = LTp - CVe *_height- CVo * 0.06 ;
                RBp = LBp + VX * _width + VXo * 0.06;
                RTp = RBp + CVe * _height + CVo * 0.06 ;
            }
            else if (BHoleLocationMode.LB == HoleLMode)
            {
                LBp = _mmodel.XYBound.LBpoint;
                LTp = LBp + CVe * _height + CVo * 0.06 ;
                RBp = LBp + VX * _width + VXo * 0.06 ;
                RTp = RBp + CVe *_height + CVo * 0.06 ;
            }
            else if (BHoleLocationMode.RB == HoleLMode)
            {
                RBp = _mmodel.XYBound.RBpoint;
                RTp = RBp + CVe *_height + CVo * 0.06 ;
                LTp = RTp - VX * _width - VXo * 0.06 ;
                LBp = LTp - CVe * _height - CVo * 0.06 ;
            }
            else if (BHoleLocationMode.RT == HoleLMode)
            {
                RTp = _mmodel.XYBound.RTpoint;
                RBp = RTp - CVe * _height - CVo * 0.06 ;
                LBp = RBp - VX * _width - VXo * 0.06 ;
                LTp = LBp + CVe * _height + CVo * 0.06 ;
            }
            else if (BHoleLocationMode.Center == HoleLMode || BHoleLocationMode.BalconyHJHole == HoleLMode)
            {
                LBp = _bigHolePt;
                RBp = _bigHolePt + VX * _width;
                RTp = RBp + CVe *_height;
                LTp = RTp - VX * _width ;
            }
            _bound = new Bound(LTp, LBp, RTp, RBp);
            this.Location = _bound.LBpoint;
        }

    }
}
