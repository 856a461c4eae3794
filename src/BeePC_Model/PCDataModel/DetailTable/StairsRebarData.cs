/*
 * Holds one stair rebar's data for a detail table: an element id, a rebar kind, a running number,
 * segment lengths, a point list, a count, grade text, a diameter and two angles. RebarName is the
 * only computed member; every other property is a plain settable value. StairRebarItem adds
 * nothing to BeamRebarItem.
 */
using System.Collections.Generic;
using System.Windows;

namespace BeePC_Model.PCDataModel.DetailTable
{
    public class StairsRebarImageData
    {

        public int ElementId { get; set; }


        public StairsRebar RebarType { get; set; }

        /// <summary>
        /// Built on each read from RebarType and Number: each listed kind gives its own two-letter
        /// prefix, a hyphen and the number, so StrongRebar with Number 3 reads "XQ-3". Any kind not
        /// listed returns an empty string.
        /// </summary>
        public string RebarName
        {
            get
            {
                switch (RebarType)
                {

                    case StairsRebar.EdgeStrongRebar:
                        return $"BQ-{Number}";
                    case StairsRebar.StrongRebar:
                        return $"XQ-{Number}";
                    case StairsRebar.HighPointStrongRebar:
                        return $"DQ-{Number}";
                    case StairsRebar.ButtomVerRebar:
                        return $"XZ-{Number}";
                    case StairsRebar.TopVerRebar:
                        return $"SZ-{Number}";
                    case StairsRebar.EdgeVerRebar:
                        return $"BZ-{Number}";
                    case StairsRebar.EdgeFillRebar:
                        return $"BG-{Number}";
                    case StairsRebar.TopButtomDistributeRebar:
                        return $"FB-{Number}";
                    default:
                        return "";
                }

            }
        }

        public int Number { get; set; }

        public int LeftEdgeLength { get; set; }

        public int LeftVerLength { get; set; }

        public int Length { get; set; }

        public int RightVerLength { get; set; }

        public int RightEdgeLength { get; set; }

        public int Protrudlength { get; set; }

        public List<Point> PointSet { get; set; }

        public int Count { get; set; }

        public string RebarLevel { get; set; }

        public double Dia { get; set; }

        public double Angle { get; set; }

        public double Angle1 { get; set; }
    }

    public class StairRebarItem:BeamRebarItem
    {
      


    }
}
