/*
 * Groups rebars by SameModel and renames them in place. A rebar that matches none kept so far
 * starts a new group and gets a suffix, while a rebar that matches an earlier one copies that
 * rebar's name. The three methods differ only in the suffix: a fixed dash with a number, a chosen
 * separator with a number, or a separator with a letter. The returned list holds the same objects
 * in input order.
 */
using BeePC_BraleNo_UI.GemotryAssits;
using BeePC_Model.PCDataModel.BaseRaberData;
using BeePC_Model.PCDataModel.CommonTool;
using BeePC_ResourceLibrary.RevitLibrary;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.PCDataModel.CommonTool
{
  public  class DataChangeAssist
    {
        /// <summary>
        /// 归类钢筋
        /// </summary>
        /// <param name="lineRebars"></param>
        public static List<WallSpecialLineRebar> AssortmentRebars(List<WallSpecialLineRebar> lineRebars)
        {
            List<WallSpecialLineRebar> lineRebars1 = new List<WallSpecialLineRebar>();
            int count = 0;
            foreach (var slrebar in lineRebars)
            {
                // The first kept rebar, in input order, whose SameModel accepts the current one
                // decides its group; later matches are ignored.
                var rebar = lineRebars1.FirstOrDefault(x => x.SameModel(slrebar));
                if (rebar == null)
                {
                    // The suffix is appended to the existing name. If every name starts as A, the
                    // first new group stays A, the second becomes A-1 and the third A-2.
                    slrebar.Name += count == 0 ? "" : "-" + count;
                    count++;
                }
                else
                {
                    slrebar.Name = rebar.Name;
                }
                lineRebars1.Add(slrebar);
            }
            return lineRebars1;
        }
        public static List<T> AssortmentRebars<T>(List<T> lineRebars, string decollator = "_") where T : absSubModel
        {
            List<T> lineRebars1 = new List<T>();
            int count = 0;
            foreach (var slrebar in lineRebars)
            {
                var rebar = lineRebars1.FirstOrDefault(x => x.SameModel(slrebar));
                if (rebar == null)
                {
                    slrebar.Name += count == 0 ? "" : decollator + count;
                    count++;
                }
                else
                {
                    slrebar.Name = rebar.Name;
                }
                lineRebars1.Add(slrebar);
            }
            return lineRebars1;
        }

        public static List<T> AssortmentRebarsBya_z<T>(IEnumerable<T> lineRebars, string decollator = "_") where T : absSubModel
        {
            List<T> lineRebars1 = new List<T>();
            int count = 0;
            char charnumber = 'a';
            foreach (var slrebar in lineRebars)
            {
                var rebar = lineRebars1.FirstOrDefault(x => x.SameModel(slrebar));
                if (rebar == null)
                {
                    // Letters start at a for the second group: count 1 gives (char)('a'+0), which
                    // is a, and count 2 gives b, so the names run A, A_a, A_b.
                    slrebar.Name += count == 0 ? "" : decollator + (char)(charnumber + count - 1);
                    count++;
                }
                else
                {
                    slrebar.Name = rebar.Name;
                }
                lineRebars1.Add(slrebar);
            }
            return lineRebars1;
        }




        /// <summary>
        /// 归类钢筋
        /// </summary>
        /// <param name="lineRebars"></param>
        public delegate List<T> AssortmentRebar<T>(List<T> lineRebars, string decollator = "_");
    }
}
