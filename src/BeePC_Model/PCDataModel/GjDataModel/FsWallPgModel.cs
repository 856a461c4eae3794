/*
 * Models a group of parallel pipes set in a wall. The constructor reads the sizes, spacing and
 * count, and GetPGCenterLine lays out one centre line per pipe. GetPGProfile widens each centre
 * line into a four-line outline. SameFsGj compares total length and diameter after the base test.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.CommonLibrary;

using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.PCDataModel.GjDataModel
{
    public  class FSWallPgModel:FSGjDataModel
    {
        private XYZ _faceVec;
        private double _upExpendL;
        private double _downExpendL;
        private double _disToWall;
        private double _pgLength;
        private double _disStepPg;
        private double _pgDia;
        private int _pgCount;

        public double Length => _pgLength+_upExpendL+_downExpendL;

        public double PgDia => _pgDia;

        public int PgCount => _pgCount;


        public FSWallPgModel(FamilyInstance instance):base(instance)
        {
            _faceVec = instance.FacingOrientation;
            _upExpendL = instance.ReadParamers("配管上突出长度");
            _downExpendL = instance.ReadParamers("配管下突出长度");
            _disToWall = instance.ReadParamers("配管离墙距离");
            _pgLength = instance.ReadParamers("配管长度");
            _disStepPg = instance.ReadParamers("配管间距");
            _pgDia = instance.ReadParamers("配管直径");
            _pgCount = instance.ReadParamersInt("配管数量");
        }
        

        /// <summary>
        /// 获取配管中心线
        /// </summary>
        /// <returns></returns>
        public List<Line> GetPGCenterLine()
        {
            var resultLinelist = new List<Line>();
            // Each line starts the pipe length plus the lower protrusion behind Location along
            // FacingOrientation and ends the upper protrusion past it. The row is centred by
            // shifting (count−1)/2 spacings along −Parent.VecX, and 2d keeps this division
            // fractional. So 3 pipes at 0.5 sit at −0.5, 0 and 0.5, and 2 pipes sit at ±0.25. A
            // count of 0 or less yields no lines.
            var startPt = Location - _faceVec*(_pgLength+ _downExpendL);
            startPt = startPt - Parent.VecX * ((PgCount-1)/2d *_disStepPg);
            for (int i = 0; i < PgCount; i++)
            {
                XYZ ept = startPt + _faceVec * (_pgLength +_downExpendL+_upExpendL);
               var cline= Line.CreateBound(startPt, ept);
                resultLinelist.Add(cline);
                startPt = startPt + Parent.VecX * _disStepPg;
            }
            return resultLinelist;
        }

        /// <summary>
        /// 得到配管轮廓
        /// </summary>
        /// <returns></returns>
        public List<Line> GetPGProfile()
        {
            var resultCurveList = new List<Line>();
            foreach (Line pgLine in GetPGCenterLine())
            {
                var sPt = pgLine.GetEndPoint(0);
                var ePt = pgLine.GetEndPoint(1);
                // Each pipe gives four lines: two sides half the diameter either side along
                // Parent.VecX and two end caps joining them. So the list holds four lines per
                // pipe.
                var tSPt = sPt -  Parent.VecX  * _pgDia / 2;
                var tEpt = ePt -  Parent.VecX  * _pgDia / 2;
                resultCurveList.Add(Line.CreateBound(tSPt, tEpt));
                var rSPt = sPt + Parent.VecX * _pgDia / 2;
                var rEpt = ePt + Parent.VecX * _pgDia / 2;
                resultCurveList.Add(Line.CreateBound(rSPt, rEpt));

                resultCurveList.Add(Line.CreateBound(tSPt, rSPt));
                resultCurveList.Add(Line.CreateBound(tEpt, rEpt));
            }
            return resultCurveList;
        }
        public override bool SameFsGj(FSGjDataModel tagerFs)
        {
            if (!(tagerFs is FSWallPgModel targerBanPg))
            {
                return false;
            }
            bool sameResult = base.SameFsGj(tagerFs);
            // Length and diameter are compared within 0.00328, and only when the base test has
            // already matched.
            if (sameResult)
                sameResult &= Length.IsAlmostEqualTo(targerBanPg.Length, 0.00328) && PgDia.IsAlmostEqualTo(targerBanPg.PgDia, 0.00328);


            return sameResult;
        }
    }
}
