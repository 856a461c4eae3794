/*
 * Checks edge-vector mirroring on a reference shape, the parsing of comma-separated CAD text and
 * block records into transformed points in feet, and how a beam profile picks its locating point
 * by shape type and mirroring, also after cloning.
 */
using Autodesk.Revit.DB;
using CadInfoModel;
using ShapeMatchModel;
using System.Collections.Generic;
using Xunit;

namespace BeePC.Tests
{
    public class ShapeAndCadTests
    {
        [Fact]
        public void ReferenceShape_MirrorsEdgeVectorsAcrossY()
        {
            // Mirroring negates only Y, so (-3, 0, 0), which has no Y part, stays the same.
            var shape = new ReferenceShape { LsVector = new List<XYZ> { new XYZ(1, 2, 0), new XYZ(-3, 0, 0), new XYZ(2, -2, 5) } };

            Assert.Equal(3, shape.EdgeCount);
            Assert.True(shape.LsMirroredVec[0].IsAlmostEqualTo(new XYZ(1, -2, 0)));
            Assert.True(shape.LsMirroredVec[1].IsAlmostEqualTo(new XYZ(-3, 0, 0)));
            Assert.True(shape.LsMirroredVec[2].IsAlmostEqualTo(new XYZ(2, 2, 5)));
        }

        [Fact]
        public void CadText_And_CadInsert_ParseMillimetresIntoTransformedFeet()
        {
            var trans = Transform.CreateTranslation(new XYZ(10, 0, 0));

            // Coordinates are millimetres: 304.8 and 609.6 become 1 and 2 feet, and the +10 X
            // translation gives (11, 2, 0).
            var text = new CADTextModel("标注,KL1,304.8,609.6,0", trans);
            Assert.Equal("标注", text.Layer);
            Assert.Equal("KL1", text.Text);
            Assert.True(text.BasePoint.IsAlmostEqualTo(new XYZ(11, 2, 0)));
            // With only two coordinates given, no base point is built.
            Assert.Null(new CADTextModel("标注,KL1,304.8,609.6", trans).BasePoint);

            // The last three fields, 0, 3048, 0 mm, are (0, 10, 0) feet, which the translation
            // moves to (10, 10, 0).
            var insert = new CADInsertModel("7,柱,Z1,3,1.5,2,0,3048,0", trans);
            Assert.Equal(7, insert.Parentid);
            Assert.Equal("Z1", insert.Name);
            Assert.Equal(3, insert.Color);
            Assert.Equal(2, insert.Yscale);
            Assert.True(insert.BasePoint.IsAlmostEqualTo(new XYZ(10, 10, 0)));
        }
    
        /// <summary>
        /// 柱梁切片的定位点：圆为圆心，矩形为第一条边的起点（镜像后为终点），其他形状为起点；复制后为不镜像的同类切片（梁仍为梁）
        /// </summary>
        [Fact]
        public void CadProfile_OriginPerShape_AndCloneIsAnUnmirroredBeam()
        {
            var edge = new List<Curve> { Line.CreateBound(new XYZ(1, 0, 0), new XYZ(4, 0, 0)) };
            var circle = new CADBeamModel { Shapetype = ShapeType.Circle, ModelProfile = new List<Curve> { Arc.Create(new XYZ(2, 3, 0), 1, 0, 6, XYZ.BasisX, XYZ.BasisY) } };
            var rect = new CADBeamModel { Shapetype = ShapeType.Rect, ModelProfile = edge, Mirrored = true, Name = "KL1" };

            Assert.True(circle.Orgion.IsAlmostEqualTo(new XYZ(2, 3, 0)));
            // The mirrored rectangle is located at the end of its edge, (4, 0, 0).
            Assert.True(rect.Orgion.IsAlmostEqualTo(new XYZ(4, 0, 0)));
            CADProfileModel copy = rect.Clone();
            Assert.IsType<CADBeamModel>(copy);
            Assert.Equal("KL1", copy.Name);
            // The clone is unmirrored, so its origin is the edge start, (1, 0, 0).
            Assert.True(copy.Orgion.IsAlmostEqualTo(new XYZ(1, 0, 0)));
        }
    }
}
