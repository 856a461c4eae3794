/*
 * Maps one row of the EyenutOtherParameter table to an object through PetaPoco, keyed by Id. It
 * can also produce a partial copy of itself.
 */
using PetaPoco;
using System;
using System.ComponentModel;

namespace BeePC_Model.IxvirioUIModel
{
    [TableName("EyenutOtherParameter")]
    [PrimaryKey("Id")]
    public class EyenutOtherParameter : INotifyPropertyChanged,ICloneable
    {
        /// <summary>
        /// Id
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 功能模块
        /// </summary>
        public int FMode { get; set; }
        /// <summary>
        /// 参数类型
        /// </summary>
        public int ParameterType { get; set; }
        /// <summary>
        /// 类型名称
        /// </summary>
        public string TypeName { get; set; }
        /// <summary>
        /// Clone gives the copy this same array instance rather than new bytes, so changing an
        /// element through either object shows in both.
        /// </summary>
        public byte[] Photo { get; set; }
        /// <summary>
        /// 列名1
        /// </summary>
        public string ColumnValue1 { get; set; }
        /// <summary>
        /// 列名2
        /// </summary>
        public string ColumnValue2 { get; set; }
        public string ColumnValue3 { get; set; }
        public string ColumnValue4 { get; set; }

        public int ProductId { get; set; }
        /// <summary>
        /// 排序Id
        /// </summary>
        public int SortId { get; set; }
        #region 实现Property Changed
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName = "")
        {
            // Reads the event into a local first, so the null check and the invocation use the
            // same delegate even if a handler is removed in between.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            { handler(this, new PropertyChangedEventArgs(propertyName)); }
        }
        #endregion

        /// <summary>
        /// The copy keeps the type, name, photo and four column values. Id, FMode, ProductId and
        /// SortId are not copied and start at 0 on the new object.
        /// </summary>
        public object Clone()
        {
            return new EyenutOtherParameter()
            {
                ParameterType = this.ParameterType,
                TypeName = this.TypeName,
                Photo = this.Photo,
                ColumnValue1 = this.ColumnValue1,
                ColumnValue2 = this.ColumnValue2,
                ColumnValue3 = this.ColumnValue3,
                ColumnValue4 = this.ColumnValue4
            };
        }
    }

}
