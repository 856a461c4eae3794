/*
 * Models a column hoop inside a Min–Max box and lets the caller move the hoop's position or size
 * to neighbouring candidate values. The constructor stores the geometry. Init must run before any
 * Set method, because it stores the candidate lists, offsets and host property names those methods
 * read. It also computes the four IsCan flags. Each Set method picks a candidate on the axis
 * chosen by the modify type and writes it, plus an offset, into a host property found by
 * reflection.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Hooping_Column : BeePCChildEnt_Base_HaveID, IBeePCChild_Hooping_Column
    {
        /// <summary>
        /// These stay null until Init runs; calling a Set method before that throws
        /// ArgumentNullException from Last or First.
        /// </summary>
        List<double> locations;
        List<double> sizeLocations;
        string locationParamName;
        string sizeLocationParamName;
        double locationDis;
        double sizeLocationDis;

        public override BeePCChildModeEnum BeePCChildModeEnum { get => BeePCChildModeEnum.Hooping; }

        public Column_HoopingTypeENUM HoopingType { get; private set; }

        public XYZ Min { get; private set; }

        public XYZ Max { get; private set; }

        public double Diameter { get; private set; }

        public double TurnDiameter { get; private set; }

        public double EndLength { get; private set; }

        /// <summary>
        /// Starts at 135 and is never reassigned in this class.
        /// </summary>
        public double Angle { get; private set; } = 135;

        public Column_HoopingModifyTypeENUM Column_HoopingModifyType { get; private set; }

        public bool IsCanLeft_Location { get; private set; }
        public bool IsCanRight_Location { get; private set; }
        public bool IsCanLeft_SizeLocation { get; private set; }
        public bool IsCanRight_SizeLocation { get; private set; }

        public BeePCChildEnt_Hooping_Column(IBeePCHost host, XYZ min, XYZ max, double diameter, double turnDiameter, double hookLength, Column_HoopingTypeENUM hoopingType) : base(host)
        {
            Min = min;
            Max = max;
            Diameter = diameter;
            TurnDiameter = turnDiameter;
            EndLength = hookLength;
            HoopingType = hoopingType;
        }

        public void Init(Column_HoopingModifyTypeENUM modifyType, List<double> locations, List<double> sizeLocations
            , string locationParamName, string sizeLocationParamName, double locationDis, double sizeLocationDis)
        {
            this.Column_HoopingModifyType = modifyType;
            this.locations = locations;
            this.sizeLocations = sizeLocations;
            this.locationParamName = locationParamName;
            this.sizeLocationParamName = sizeLocationParamName;
            this.locationDis = locationDis;
            this.sizeLocationDis = sizeLocationDis;

            // Horizontal compares X coordinates; any other modify type compares Y.
            var location = Column_HoopingModifyType == Column_HoopingModifyTypeENUM.Horizontal ? Min.X : Min.Y;
            var nextLocation = Column_HoopingModifyType == Column_HoopingModifyTypeENUM.Horizontal ? Max.X : Max.Y;
            // Values within 0.00328 of the current position count as equal to it and are excluded
            // from every candidate test.
            var templocations = this.locations.Where(p => !p.IsAlmostEqualTo(location, 0.00328) && p < location);
            IsCanLeft_Location = templocations.Count() != 0;
            // Unlike SetRight_Location, this flag only counts candidates strictly between Min and
            // Max on the axis.
            templocations = this.locations.Where(p => !p.IsAlmostEqualTo(location, 0.00328)
                        && p > location && !p.IsAlmostEqualTo(nextLocation, 0.00328) && p < nextLocation);
            IsCanRight_Location = templocations.Count() != 0;

            // This flag counts size candidates strictly between Min and Max, while
            // SetLeft_SizeLocation takes the last one below Max with no lower bound.
            var templocations2 = this.sizeLocations.Where(p => !p.IsAlmostEqualTo(nextLocation, 0.00328) && p < nextLocation
                        && !p.IsAlmostEqualTo(location, 0.00328) && p > location);
            IsCanLeft_SizeLocation = templocations2.Count() != 0;

            var templocations3 = this.sizeLocations.Where(p => !p.IsAlmostEqualTo(nextLocation, 0.00328) && p > nextLocation);
            IsCanRight_SizeLocation = templocations3.Count() != 0;
        }

        public void SetLeft_Location()
        {
            var location = Column_HoopingModifyType == Column_HoopingModifyTypeENUM.Horizontal ? Min.X : Min.Y;
            // Last takes the final qualifying value in list order, which is the nearest one below
            // only if locations is sorted ascending. It throws InvalidOperationException when none
            // qualifies. Example: locations {0, 50, 100, 150} with Min.X = 100 gives 50.
            double canLocation = locations.Last(p => !p.IsAlmostEqualTo(location, 0.00328) && p < location);
            // If the host is null, has no property by that name, or the property has no setter,
            // nothing is written. The property must accept a double.
            BeePCHost?.GetType().GetProperty(locationParamName)?.SetMethod?.Invoke(BeePCHost, new object[] { canLocation + locationDis });
        }

        public void SetRight_Location()
        {
            var location = Column_HoopingModifyType == Column_HoopingModifyTypeENUM.Horizontal ? Min.X : Min.Y;
            // With the sorted example above, First gives 150. It throws when nothing lies above
            // the current position.
            double canLocation = locations.First(p => !p.IsAlmostEqualTo(location, 0.00328) && p > location);
            BeePCHost?.GetType().GetProperty(locationParamName)?.SetMethod?.Invoke(BeePCHost, new object[] { canLocation + locationDis });
        }

        public void SetLeft_SizeLocation()
        {
            var location = Column_HoopingModifyType == Column_HoopingModifyTypeENUM.Horizontal ? Min.X : Min.Y;
            var sizeLocation = Column_HoopingModifyType == Column_HoopingModifyTypeENUM.Horizontal ? Max.X : Max.Y;
            double canLocation = sizeLocations.Last(p => !p.IsAlmostEqualTo(sizeLocation, 0.00328) && p < sizeLocation);
            // The size is written relative to Min. Example: Min.X = 100, Max.X = 400,
            // sizeLocations {250, 300, 500} picks 300 and writes 200 + sizeLocationDis.
            BeePCHost?.GetType().GetProperty(sizeLocationParamName)?.SetMethod?.Invoke(BeePCHost, new object[] { canLocation - location + sizeLocationDis });
        }

        public void SetRight_SizeLocation()
        {
            var location = Column_HoopingModifyType == Column_HoopingModifyTypeENUM.Horizontal ? Min.X : Min.Y;
            var sizeLocation = Column_HoopingModifyType == Column_HoopingModifyTypeENUM.Horizontal ? Max.X : Max.Y;
            double canLocation = sizeLocations.First(p => !p.IsAlmostEqualTo(sizeLocation, 0.00328) && p > sizeLocation);
            // With the same example this picks 500 and writes 400 + sizeLocationDis.
            BeePCHost?.GetType().GetProperty(sizeLocationParamName)?.SetMethod?.Invoke(BeePCHost, new object[] { canLocation - location + sizeLocationDis });
        }
    }
}
