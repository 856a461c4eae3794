/*
 * Describes a beam hoop: its diameter, a min–max extent, a closing type, an angle, an end length
 * and branch data. The two constructors differ in how they fill in the branch points and the flip
 * flag. The four BeePC_Param properties are not set by either constructor and stay null until a
 * caller assigns them.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Hooping_Beam : BeePCChildEnt_Base_HaveID, IBeePCChild_Hooping_Beam
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Hooping;
        public double Diameter { get; private set; }
        public int CloseType { get; private set; }
        public double Angle { get; private set; }
        public double EndLength { get; private set; }
        public int BruchCount { get; private set; }

        public XYZ Min { get; private set; }
        public XYZ Max { get; private set; }
        public XYZ BruchXYZ1 { get; private set; }
        public XYZ BruchXYZ2 { get; private set; }

        public bool HoopFlip { get; private set; }

        public BeePC_Param Hooping_Branch3_Direction { get; set; }

        public BeePC_Param Hooping_Branch_Distance3 { get; set; }

        public BeePC_Param Hooping_Branch_Distance4_Left { get; set; }

        public BeePC_Param Hooping_Branch_Distance4_Right { get; set; }

        /// <summary>
        /// Branch points are measured along global Y, inward from each end. BruchXYZ1 is Min moved
        /// +bruchDistance1 and BruchXYZ2 is Max moved -bruchDistance2. For example, Min (0,0,0),
        /// Max (0,1000,0) and distances 100 and 200 give (0,100,0) and (0,800,0). HoopFlip is
        /// always false here.
        /// </summary>
        public BeePCChildEnt_Hooping_Beam(IBeePCHost host, double diameter, XYZ min, XYZ max, int closeType, double angle, double endLength, int bruchCount, double bruchDistance1, double bruchDistance2) : base(host)
        {
            Diameter = diameter;
            Min = min;
            Max = max;
            CloseType = closeType;
            Angle = angle;
            EndLength = endLength;
            BruchCount = bruchCount;
            BruchXYZ1 = Min.Add(new XYZ(0, bruchDistance1, 0));
            BruchXYZ2 = Max.Add(new XYZ(0, -bruchDistance2, 0));
            HoopFlip = false;
        }

        /// <summary>
        /// This constructor always sets the branch count to 2 and places both branch points at
        /// XYZ.Zero. Only this constructor lets the caller choose HoopFlip.
        /// </summary>
        public BeePCChildEnt_Hooping_Beam(IBeePCHost host, double diameter, XYZ min, XYZ max, int closeType, double angle, double endLength, bool hoopFlip = false) : base(host)
        {
            Diameter = diameter;
            Min = min;
            Max = max;
            CloseType = closeType;
            Angle = angle;
            EndLength = endLength;
            BruchCount = 2;
            BruchXYZ1 = XYZ.Zero;
            BruchXYZ2 = XYZ.Zero;
            HoopFlip = hoopFlip;
        }
    }
}
