/*
 * Describes one slab bar by segment lengths (hooks, laps, centre), bend angles and diameter, and
 * derives its length, total length and weight from them. GetRebarImage turns the nonzero segments
 * into BanRebarInfoStyle flags and passes the five values to BanRebarImageInfo for the shape
 * sketch. RebarSpec builds a separate label of grade, count and diameter around the origin.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.CommonModel;
using BeePC_BraleNo_UI.AtlaView.ViewAssists;
using BeePC_BraleNo_UI.GemotryAssits;
using BeePC_ResourceLibrary.RevitLibrary;
using System;

namespace BeePC_Model.PCDataModel.DetailTable
{
    public class BanRebarItem
    {
        public string RebarLevel { get; set; }
        public string RebarIdName { get; set; }
        public string Spec { get { return Dia .ToString();} }
        public  int Count { get; set; }
        public double Length
        {
            get
            {

                // Adds all five segments minus OutLen, then adds an arc length for each hook
                // present, using radius 2.5 × Dia. Math.Round without arguments rounds to a whole
                // number, with ties going to even.
                double len = LeftWg + LeftSc + RightSc + RightWg + CenLength-OutLen;
                if (LeftWg!=0)
                {
                    len += GemotryXYAssits.RadLength(LeftRad, 2.5*Dia);
                }
                if (RightWg != 0)
                {
                    len += GemotryXYAssits.RadLength(RightRad, 2.5 * Dia);
                }
                
                return Math.Round(len);
            }
        }
        public double TotalLength
        {
            get { return Length * Count; }
        }
        public double TotalWeight
        {
            // Example: Length 3000, Count 2, Dia 8 gives 6000 · 0.00617 · 64 / 1000 ≈ 2.369, which
            // becomes 2.37.
            get { return Math.Round(TotalLength * 0.00617*Dia*Dia/1000,2 ); }
        }
        public double LeftWg { get; set; }
        public  double CenLength { get; set; }
        public  double RightWg { get; set; }
        public  double LeftSc { get; set; }
        public  double RightSc { get; set; }
        public  double LeftRad { get; set; }
        public  double RightRad { get; set; }
        public  double Dia { get; set; }
        public  double OutLen { get; set; }
        public CustomTextTagType GetRebarImage(Document doc)
        {
            // Starts with no flags. A bar with only CenLength therefore draws just the host line
            // and the centre label.
            BanRebarInfoStyle barRebarInfo = 0;
            if (LeftWg!=0)
            {
                barRebarInfo = barRebarInfo | BanRebarInfoStyle.LeftWG;
            }
            if (LeftSc != 0)
            {
                barRebarInfo = barRebarInfo | BanRebarInfoStyle.LeftSC;
            }
            if (RightSc != 0)
            {
                barRebarInfo = barRebarInfo | BanRebarInfoStyle.RightSC;
            }
            if (RightWg != 0)
            {
                barRebarInfo = barRebarInfo | BanRebarInfoStyle.RightWG;
            }
            // The order must match the slots BanRebarImageInfo reads: left hook, left lap, centre,
            // right lap, right hook. The centre value is rounded to an integer with ties to even.
            BanRebarImageInfo rebarTestImage = new BanRebarImageInfo(doc, barRebarInfo,new string[] { LeftWg.ToString(), LeftSc.ToString(), Math.Round(CenLength,MidpointRounding.ToEven).ToString(), RightSc.ToString(), RightWg.ToString()
            ,},LeftRad,RightRad);
            return rebarTestImage.CustomImage;
        }
        
        /// <summary>
        /// Builds a new tag on every read.
        /// </summary>
        public CustomTextTagType RebarSpec
        {
            get
            {
                CustomTextTagType customTextTag = new CustomTextTagType();
                string rebarLevel = RebarLevel;
                rebarLevel = RevitGlobalUtils.RebarLevelChar(rebarLevel);
                // For grade "E", adds a small "R" offset 0.9 (through MMToFeet) along X rotated by
                // π/4, then shows "A" as the main grade letter.
                if (rebarLevel == "E")
                {
                    XYZ vec = GemotryXYAssits.VecForAngle(XYZ.BasisX, Math.PI / 4);
                    TextTag Rlable = new TextTag("R", TextInsertPtMode.RightDown, XYZ.Zero + vec * RoutineMathod.MMToFeet(0.9), FontSize.Sixty);
                    customTextTag.AddTag(Rlable);
                    rebarLevel = "A";
                }
               
                TextTag insideLevel = new TextTag(rebarLevel, TextInsertPtMode.CenterDown, XYZ.Zero, FontSize.OneHundred);
                customTextTag.AddTag(insideLevel);
                // The count sits 1 (through MMToFeet) left of the origin and the diameter 1 to the
                // right, flanking the grade letter.
                TextTag insideCout = new TextTag(Count.ToString(), TextInsertPtMode.LeftUp, XYZ.Zero - XYZ.BasisX * RoutineMathod.MMToFeet(1), FontSize.SeventyFive);
                customTextTag.AddTag(insideCout);
                TextTag insideSpec = new TextTag(Spec, TextInsertPtMode.RightUp, XYZ.Zero + XYZ.BasisX * RoutineMathod.MMToFeet(1), FontSize.SeventyFive);
                customTextTag.AddTag(insideSpec);
                return customTextTag;
            }
        }
    }
}
