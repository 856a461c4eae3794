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

            var text = new CADTextModel("标注,KL1,304.8,609.6,0", trans);
            Assert.Equal("标注", text.Layer);
            Assert.Equal("KL1", text.Text);
            Assert.True(text.BasePoint.IsAlmostEqualTo(new XYZ(11, 2, 0)));
            Assert.Null(new CADTextModel("标注,KL1,304.8,609.6", trans).BasePoint);

            var insert = new CADInsertModel("7,柱,Z1,3,1.5,2,0,3048,0", trans);
            Assert.Equal(7, insert.Parentid);
            Assert.Equal("Z1", insert.Name);
            Assert.Equal(3, insert.Color);
            Assert.Equal(2, insert.Yscale);
            Assert.True(insert.BasePoint.IsAlmostEqualTo(new XYZ(10, 10, 0)));
        }
    }
}
