/*
 * Holds one schedule row for a bar whose weight combines its main length, scaled by the per-metre
 * coefficient given to the constructor, with the two extensions XXJExpLeft and XXJExpRight, each
 * counted twice at diameter XiaXJDia. Both weights are rounded to two decimals.
 */
using System;

namespace BeePC_Model.PCDataModel.DetailTable
{
    public class BanHjRebarItem
    {
        private double _dcoefficient;
        public string HjRebarIdName { get; set; }
        public string HjSpec { get; set; }
        public int Count { get; set; }
        public double Length { get; set; }

        public double SingleWeight
        {
            get
            {
                // Example: Length 3000, coefficient 0.888, extensions 50+50, XiaXJDia 8 gives
                // 2.664 + 200·0.00617·64/1000 ≈ 2.664 + 0.079, which rounds to 2.74.
                return Math.Round(Length / 1000.0 * _dcoefficient + (XXJExpLeft+ XXJExpRight)*2*0.00617* XiaXJDia* XiaXJDia/1000,2);
                // 长度*质量重量系数
            }

        }

   

        public double TotalWeight
        {
            get
            {
                // Rounds only after multiplying by Count, so this can differ slightly from
                // SingleWeight × Count.
                return Math.Round(((Length / 1000.0* _dcoefficient + (XXJExpLeft + XXJExpRight) * 2 * 0.00617 * XiaXJDia * XiaXJDia / 1000) * Count*(1)),2);

            }
        }

        public double TotalLength
        {
            get { return Length * Count; }
        }

        public double XiaXJDia { get; set; }
        public double XXJExpLeft { get; set; }
        public double XXJExpRight { get; set; }

        public BanHjRebarItem(double coefficient)
        {
            _dcoefficient = coefficient;
        }
        
    }
}
