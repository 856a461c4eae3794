/*
 * Models a column lacing bar from XYZ1 to XYZ2 whose position can step to neighbouring candidate
 * values. Init must run before SetLeft or SetRight, because it stores the candidate list, offset
 * and host property name and sets the IsCan flags. The Set methods write the chosen candidate plus
 * locationDis into a host property located by reflection.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Lacing_Column : BeePCChildEnt_Base_HaveID, IBeePCChild_Lacing_Column
    {
        /// <summary>
        /// This is null until Init runs, so SetLeft or SetRight before Init throws.
        /// </summary>
        List<double> locations;
        string locationParamName;
        double locationDis;

        public override BeePCChildModeEnum BeePCChildModeEnum { get => BeePCChildModeEnum.Lacing; }

        public XYZ XYZ1 { get; private set; }

        public XYZ XYZ2 { get; private set; }

        public double Diameter { get; private set; }

        public double TurnDiameter { get; private set; }

        public double EndLength { get; private set; }

        public double Angle { get; private set; } = 135;

        public Column_HoopingModifyTypeENUM Column_HoopingModifyType { get; private set; }

        public bool IsCanLeft { get; private set; }

        public bool IsCanRight { get; private set; }

        /// <summary>
        /// Publicly settable and not read anywhere in this class.
        /// </summary>
        public bool IsLeft { get; set; }

        public BeePCChildEnt_Lacing_Column(IBeePCHost host, XYZ xyz1, XYZ xyz2, double diameter, double turnDiameter, double hookLength) : base(host)
        {
            XYZ1 = xyz1;
            XYZ2 = xyz2;
            Diameter = diameter;
            TurnDiameter = turnDiameter;
            EndLength = hookLength;
        }

        public void Init(Column_HoopingModifyTypeENUM modifyType, List<double> locations, string locationParamName, double locationDis)
        {
            this.Column_HoopingModifyType = modifyType;
            this.locations = locations;
            this.locationParamName = locationParamName;
            this.locationDis = locationDis;

            // Only XYZ1 defines the current position: its X for Horizontal, otherwise its Y.
            var location = Column_HoopingModifyType == Column_HoopingModifyTypeENUM.Horizontal ? XYZ1.X : XYZ1.Y;
            var templocations = this.locations.Where(p => !p.IsAlmostEqualTo(location, 0.00328) && p < location);
            IsCanLeft = templocations.Count() != 0;
            // There is no upper bound here, unlike the hoop's location test; any candidate above
            // the position counts.
            templocations = this.locations.Where(p => !p.IsAlmostEqualTo(location, 0.00328) && p > location);
            IsCanRight = templocations.Count() != 0;
        }

        public void SetLeft()
        {
            var location = Column_HoopingModifyType == Column_HoopingModifyTypeENUM.Horizontal ? XYZ1.X : XYZ1.Y;
            // Candidates within 0.00328 of the position are skipped. Last is the nearest one below
            // only for an ascending list, and it throws if none exists, the case IsCanLeft reports
            // as false. Example: locations {0, 50, 100}, XYZ1.X = 50 gives 0.
            double canLocation = locations.Last(p => !p.IsAlmostEqualTo(location, 0.00328) && p < location);
            BeePCHost?.GetType().GetProperty(locationParamName)?.SetMethod?.Invoke(BeePCHost, new object[] { canLocation + locationDis });
        }

        public void SetRight()
        {
            var location = Column_HoopingModifyType == Column_HoopingModifyTypeENUM.Horizontal ? XYZ1.X : XYZ1.Y;
            // In the same example First gives 100. A missing host, property or setter makes the
            // write a silent no-op.
            double canLocation = locations.First(p => !p.IsAlmostEqualTo(location, 0.00328) && p > location);
            BeePCHost?.GetType().GetProperty(locationParamName)?.SetMethod?.Invoke(BeePCHost, new object[] { canLocation + locationDis });
        }
    }
}
